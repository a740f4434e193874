using System;
using System.Runtime.InteropServices;

namespace Localization
{
    /// <summary>
    /// The native call that SafeWindowHandle releases its window handle with.
    /// </summary>
    internal static class HandleValidity
    {
        /// <summary>
        /// Destroys the window; returns zero on failure.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "DestroyWindow", SetLastError = true)]
        internal static extern int CloseHandle(IntPtr handle);
    }
}
