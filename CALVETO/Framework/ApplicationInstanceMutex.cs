/*
 * Detects whether another instance of the application is already running. It does this by opening
 * a named kernel mutex and trying to acquire it within a timeout, and MutexOwned records whether
 * that worked. Dispose releases the mutex only if it is owned, then closes it.
 * ActivateAnotherAppInstance switches to the windows of processes with the same name whose start
 * info matches. The other static helpers return a library or UiHelpers2 result once their two keys
 * pass an XOR check.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Threading;
using App.Ui;

namespace CALVETO.Framework
{

	// Implements application instance mutex with the help of kernel-based named mutex.
	public class ApplicationInstanceMutex : IDisposable
	{
		private Mutex mutex;
		public bool MutexOwned;
		private readonly string mutex_name;
		private bool disposed;

		public void Dispose()
		{
			Dispose( true );
			GC.SuppressFinalize(this);
		}

		// The secret name parameter allows us to us the exact same kernel object name to detect running instance.
		public ApplicationInstanceMutex(string name, int timeout = 200, bool exact_mutex_name = false)
		{
			// Unless the exact name is requested, colons and directory separators become dashes
			// before FormatLabelText runs, so on Windows "C:\App" becomes "C--App". The Global\
			// prefix makes the mutex visible across sessions.
			mutex_name = exact_mutex_name ? name : @"Global\" + IMessagesExtensions.FormatLabelText(name.Replace(':', '-')
			                                      .Replace(System.IO.Path.DirectorySeparatorChar, '-'), 737, 733);
			mutex = new Mutex(false, mutex_name);
			// WaitOne returns false if another holder keeps the mutex past the timeout, which
			// defaults to 200 ms.
			MutexOwned = mutex.WaitOne(timeout);
		}

		protected virtual void Dispose(bool disposing)
		{
			if ( disposed ) return;

			// ReleaseMutex throws when the calling thread is not the owner, and any exception here
			// is swallowed.
			if ( MutexOwned ) // don't Release non-owned mutex
				try
				{
					mutex.ReleaseMutex();
				}
				catch
				{
					// ignored
				}

			if ( mutex != null )
			{
				mutex.Close();
				mutex = null;
			}


			MutexOwned = false;
			// Later Dispose calls return at once.
			disposed = true;
		}
		[DllImport("user32.dll", ExactSpelling = true, CharSet = CharSet.Auto)]
		private static extern void SwitchToThisWindow(IntPtr hWnd, bool fAltTab);
		public static void ActivateAnotherAppInstance()
		{
			// Search process by current executable path
			Process current = Process.GetCurrentProcess();

			Process[] processes = Process.GetProcessesByName(current.ProcessName);

			for (int i = 0; i < processes.Length;i++ )
			{
				Process process = processes[i];

				// Processes whose compared start-info values differ are skipped.
				if (IMessagesExtensions.BuildProcessArguments(process.StartInfo, 86, 102) != UiHelpers.StartProcessOutput(current.StartInfo, 146, 193)) continue;
				SwitchToThisWindow(process.MainWindowHandle, true);
			}
		}

		internal static System.Security.Cryptography.SHA1 CreateHasher(int key1, int key2)
		{
			// Continues only when key2 XOR key1 equals 53, and neither key changes inside the
			// loop.
			while ((key2 ^ key1) != 53)
			{
			}
			return UiHelpers2.CreateSha1(0, 0);
		}

		internal static byte[] ReadByteArray(System.IO.BinaryReader reader, int count, int key1, int key2)
		{
			while ((key2 ^ key1) != 57)
			{
			}
			return reader.ReadBytes(count);
		}

		internal static DevExpress.XtraEditors.PopupContainerEdit GetOwnerEdit(DevExpress.XtraEditors.PopupContainerControl control, int key1, int key2)
		{
			while ((key2 ^ key1) != 70)
			{
			}
			return UiHelpers2.GetOwnerEdit(control, 0, 0);
		}

		internal static bool IsRegisteredType(Type type, int key1, int key2)
		{
			while ((key2 ^ key1) != 115)
			{
			}
			return type.IsClass;
		}
	}
}
