/* Stand-in for the two USER32.DLL functions that DllApi and MainForm declare.
   Mono has no USER32.DLL; it loads this library, built as libUSER32.DLL.so beside the exe.
   A window here has no system menu: the menu handle is 0 and nothing is removed. */
#include <stdint.h>

void *GetSystemMenu(void *hWnd, uint32_t bRevert)
{
    return 0;
}

uint32_t RemoveMenu(void *hMenu, uint32_t nPosition, uint32_t wFlags)
{
    return 0;
}
