/*
 * Win32 system-command and menu-flag values; ProgressForm passes SC_CLOSE with MF_BYCOMMAND to
 * remove the Close menu item.
 */
namespace I0RLinkSoft
{
    internal class WINDOWS_DEF
    {
        public const int MF_BYCOMMAND = 0;
        public const int SC_CLOSE = 0xF060;
        public const int SC_MASK = 0xFFF0;
        public const int SC_MAXIMIZE = 0xF030;
        public const int SC_MINIMIZE = 0xF020;
        public const int SC_RESTORE = 0xF120;
        public const int WM_SYSCOMMAND = 0x112;
    }
}
