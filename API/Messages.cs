using System;
using System.Runtime.InteropServices;

namespace API
{
	/// <summary>
	/// Window messages sent to controls (user32.dll).
	/// </summary>
	public static partial class Messages
	{
		/// <summary>
		/// Sends the message to the window and returns its result.
		/// </summary>
		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		public static extern IntPtr SendMessage(IntPtr hWnd, int msg, uint wParam, IntPtr lParam);
	}
}
