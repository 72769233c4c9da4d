/*
 * Declares two user32.dll entry points, one to fetch a window's system menu and one to remove an
 * item from it. ProgressForm uses them to take out the Close command.
 */
namespace I0RLinkSoft
{
    using System;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    internal class DllApi
    {
        [DllImport("USER32.DLL")]
        public static extern IntPtr GetSystemMenu(IntPtr hWnd, uint bRevert);
        [DllImport("USER32.DLL")]
        public static extern uint RemoveMenu(IntPtr hMenu, uint nPosition, uint wFlags);
    }
}
