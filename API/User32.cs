using System;
using System.Runtime.InteropServices;

namespace API
{
	/// <summary>
	/// user32.dll entry points the program calls, declared as Windows has them.
	/// </summary>
	public static partial class User32
	{
		/// <summary>
		/// Index values for GetWindowLong.
		/// </summary>
		public enum GWL
		{
			GWL_WNDPROC = -4,
			GWL_HINSTANCE = -6,
			GWL_HWNDPARENT = -8,
			GWL_STYLE = -16,
			GWL_EXSTYLE = -20,
			GWL_USERDATA = -21,
			GWL_ID = -12
		}

		/// <summary>
		/// Window style bits (GWL_STYLE).
		/// </summary>
		public static class WS
		{
			public const int WS_VSCROLL = 0x00200000;
			public const int WS_HSCROLL = 0x00100000;
		}

		[DllImport("user32.dll", SetLastError = true)]
		public static extern bool DestroyIcon(IntPtr hIcon);

		[DllImport("user32.dll")]
		public static extern IntPtr GetFocus();

		[DllImport("user32.dll", SetLastError = true)]
		public static extern int GetWindowLong(IntPtr hWnd, int nIndex);

		// SetWindowPos: in User32.WindowPosition.cs.
	}
}
