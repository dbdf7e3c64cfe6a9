using System;
using System.Runtime.InteropServices;

namespace Melralia.Quamevel.Print.Extension.common
{
    /// <summary>The window calls the extension makes; where user32 is not there they do nothing.</summary>
    internal static class Win32ApiHelper
    {
        internal static readonly IntPtr HWND_TOPMOST = new IntPtr(-1);

        [DllImport("user32.dll", EntryPoint = "SetWindowPos")]
        private static extern bool NativeSetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int x, int y, int cx, int cy, uint flags);

        internal static bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int x, int y, int cx, int cy, uint flags)
        {
            try
            {
                return NativeSetWindowPos(hWnd, hWndInsertAfter, x, y, cx, cy, flags);
            }
            catch (Exception ex) when (ex is DllNotFoundException || ex is EntryPointNotFoundException)
            {
                return false;
            }
        }
    }
}
