using System;
using System.Runtime.InteropServices;

namespace API
{
	/// <summary>
	/// user32.dll entry points of the hotkey watcher (ToolboxDaemon) and the toolbox window
	/// (Localization.MainForm3), declared as Windows has them.
	/// </summary>
	public static partial class User32
	{
		[DllImport("user32.dll")]
		public static extern IntPtr GetForegroundWindow();

		[DllImport("user32.dll", SetLastError = true)]
		public static extern bool SetForegroundWindow(IntPtr hWnd);

		/// <summary>
		/// Returns the id of the thread that made the window; processId receives its process id.
		/// </summary>
		[DllImport("user32.dll", SetLastError = true)]
		public static extern uint GetWindowThreadProcessId(IntPtr hWnd, out uint processId);

		/// <summary>
		/// Joins (attach true) or parts the input queues of two threads, given by thread id.
		/// </summary>
		[DllImport("user32.dll", SetLastError = true)]
		public static extern bool AttachThreadInput(int idAttach, int idAttachTo, bool attach);

		/// <summary>
		/// The state of a virtual key: bit 0x8000 set while the key is down.
		/// </summary>
		[DllImport("user32.dll")]
		public static extern short GetKeyState(int virtualKey);

		[DllImport("user32.dll")]
		public static extern void SwitchToThisWindow(IntPtr hWnd, bool altTab);

		/// <summary>
		/// Adds the window to the clipboard viewer chain (it then gets WM_DRAWCLIPBOARD on each
		/// clipboard change); returns the next window of the chain.
		/// </summary>
		[DllImport("user32.dll", SetLastError = true)]
		public static extern IntPtr SetClipboardViewer(IntPtr hWndNewViewer);

		/// <summary>
		/// Takes the window out of the clipboard viewer chain; hWndNewNext is the window that followed it.
		/// </summary>
		[DllImport("user32.dll")]
		public static extern bool ChangeClipboardChain(IntPtr hWndRemove, IntPtr hWndNewNext);
	}
}
