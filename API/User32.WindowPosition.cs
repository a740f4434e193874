using System;
using System.Runtime.InteropServices;

namespace API
{
    /// <summary>
    /// Calls into user32.dll.
    /// </summary>
    public static partial class User32
    {
        /// <summary>
        /// Places the window hWnd after hWndInsertAfter in the Z order and moves and sizes it, as
        /// the SWP_* flags say (for example 19 = SWP_NOSIZE | SWP_NOMOVE | SWP_NOACTIVATE, 20 =
        /// SWP_NOZORDER | SWP_NOACTIVATE).
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        public static extern bool SetWindowPos(IntPtr hWnd, int hWndInsertAfter, int x, int y, int cx, int cy, int uFlags);
    }
}
