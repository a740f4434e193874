using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace API
{
	/// <summary>
	/// Wraps SHFileOperation so callers get the shell's progress, confirmation and undo handling;
	/// the return value is the shell's result code, 0 on success.
	/// </summary>
	public class ShellOperations
	{
		[Flags]
		public enum FILEOP_FLAGS : ushort
		{
			FOF_NONE                = 0x0000,
			FOF_MULTIDESTFILES      = 0x0001,
			FOF_CONFIRMMOUSE        = 0x0002,
			FOF_SILENT              = 0x0004,   // don't create progress/report
			FOF_RENAMEONCOLLISION   = 0x0008,
			FOF_NOCONFIRMATION      = 0x0010,   // Don't prompt the user.
			FOF_WANTMAPPINGHANDLE   = 0x0020,   // Fill in SHFILEOPSTRUCT.hNameMappings
												// Must be freed using SHFreeNameMappings
			FOF_ALLOWUNDO           = 0x0040,
			FOF_FILESONLY           = 0x0080,   // on *.*, do only files
			FOF_SIMPLEPROGRESS      = 0x0100,   // means don't show names of files
			FOF_NOCONFIRMMKDIR      = 0x0200,   // don't confirm making any needed dirs
			FOF_NOERRORUI           = 0x0400,   // don't put up error UI
			FOF_NOCOPYSECURITYATTRIBS = 0x0800, // dont copy NT file Security Attributes
			FOF_NORECURSION         = 0x1000,   // don't recurse into directories.
			FOF_NO_CONNECTED_ELEMENTS = 0x2000, // don't operate on connected file elements.
			FOF_WANTNUKEWARNING     = 0x4000,   // during delete operation, warn if nuking instead of recycling (partially overrides FOF_NOCONFIRMATION)
			FOF_NORECURSEREPARSE    = 0x8000,   // treat reparse points as objects, not containers

			/// <summary>
			/// Runs the operation without any shell UI: no progress, confirmation, mkdir
			/// confirmation or error dialogs.
			/// </summary>
			FOF_NO_UI               = FOF_SILENT | FOF_NOCONFIRMATION | FOF_NOERRORUI | FOF_NOCONFIRMMKDIR,
		}

		public enum FO_FUNC : uint
		{
			FO_MOVE = 0x0001,
			FO_COPY = 0x0002,
			FO_DELETE = 0x0003,
			FO_RENAME = 0x0004,
		}

		[StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
		private struct FileOperationUnicode
		{
			public IntPtr Hwnd;
            public UInt32 Function;
			[MarshalAs(UnmanagedType.LPWStr)]
			public string SourceFiles;
			[MarshalAs(UnmanagedType.LPWStr)]
			public string TargetFiles;
			public UInt16 Flags;
			public Int32 Aborted;
			public IntPtr NameMappings;
			[MarshalAs(UnmanagedType.LPWStr)]
			public string ProgressTitle;
		}

		// The path lists are wide text, as LPTStr is under CharSet.Unicode on Windows; Mono on Linux
		// would pass LPTStr as narrow text cut at the first of the list's zeros.
		[StructLayout(LayoutKind.Sequential, Pack = 8, CharSet = CharSet.Unicode)]
		private struct FileOperationNative
		{
			public IntPtr Hwnd;
			public UInt32 Function;
			[MarshalAs(UnmanagedType.LPWStr)]
			public string SourceFile;
			[MarshalAs(UnmanagedType.LPWStr)]
			public string TargetFile;
			public UInt16 Flags;
			public Int32 Aborted;
			public IntPtr NameMappings;
			[MarshalAs(UnmanagedType.LPWStr)]
			public string ProgressTitle;
		}

		[DllImport("shell32.dll", CharSet = CharSet.Unicode)]
		static extern int SHFileOperation(ref FileOperationUnicode FileOp);

		[DllImport("shell32.dll", CharSet = CharSet.Unicode)]
		static extern int SHFileOperation(ref FileOperationNative FileOp);

		public static int SHFileOperation(String source, String target, FO_FUNC opcode, FILEOP_FLAGS fFlags, IntPtr hwnd)
		{
			FileOperationNative fileop8 = new FileOperationNative();
			FileOperationUnicode fileop = new FileOperationUnicode();

			// On 64-bit the structure uses natural 8-byte alignment, while on 32-bit the shell
			// expects it packed to 1 byte; picking the wrong layout shifts every field after
			// Flags.
			switch (IntPtr.Size)
			{
				case 8:
					fileop8.Hwnd = hwnd;
					fileop8.Function = (uint)opcode;
					fileop8.Flags = (ushort)fFlags;
					// The shell reads the source as a list of paths each ending in a null, closed
					// by an extra null; the marshaller adds one terminator, so "a" becomes "a\0\0"
					// plus one more, which is harmless.
					fileop8.SourceFile = source + "\0\0";
					// Delete takes no destination, so the target pointer is left null instead of
					// an empty list.
					fileop8.TargetFile = (opcode == FO_FUNC.FO_DELETE) ? null : target + "\0\0";
					fileop8.Aborted = 0;
					fileop8.NameMappings = IntPtr.Zero;
					fileop8.ProgressTitle = null;
					return SHFileOperation(ref fileop8);
				default:
					fileop.Hwnd = hwnd;
					fileop.Function = (uint)opcode;
					fileop.Flags = (ushort)fFlags;
					fileop.SourceFiles = source + "\0\0";
					fileop.TargetFiles = (opcode == FO_FUNC.FO_DELETE) ? null : target + "\0\0";
					fileop.Aborted = 0;
					fileop.NameMappings = IntPtr.Zero;
					fileop.ProgressTitle = null;
					return SHFileOperation(ref fileop);
			}
		}

		public static int SHFileOperation(String[] sources, String[] targets, FO_FUNC opcode, FILEOP_FLAGS fFlags, IntPtr hwnd)
		{
			// Empty input is a no-op returning 0, so no dialog or shell call happens.
			if (sources.Length == 0) return 0;
			// With more than one target the shell pairs each source with the target at the same
			// position rather than copying all sources into one folder.
			if (targets.Length > 1) fFlags |= FILEOP_FLAGS.FOF_MULTIDESTFILES;

			StringBuilder sourceStr = new StringBuilder();
			for (int n = 0; n < sources.Length; n++)
			{
				string s = sources[n];
				// Every source is checked before any is passed on, so one missing path throws and
				// nothing is touched.
				if (!File.Exists(s) && !Directory.Exists(s)) throw new ArgumentException("Sources: source is wrong: " + s);

				sourceStr.Append(s);
				sourceStr.Append('\0');
			}
			// Closing null: for sources "a" and "b" the buffer becomes "a\0b\0\0".
			sourceStr.Append('\0');

			StringBuilder targetStr = new StringBuilder();
			for (int n = 0; n < targets.Length; n++)
			{
				targetStr.Append(targets[n]);
				targetStr.Append('\0');
			}
			// With no targets this leaves a lone "\0", an empty list rather than a null pointer,
			// even for delete.
			targetStr.Append('\0');

			switch (IntPtr.Size)
			{
				case 8:
					FileOperationNative fileop8 = new FileOperationNative
					{
						Hwnd = hwnd,
						Function = (uint)opcode,
						Flags = (ushort)fFlags,
						SourceFile = sourceStr.ToString(),
						TargetFile = targetStr.ToString(),
						Aborted = 0,
						NameMappings = IntPtr.Zero,
						ProgressTitle = null
					};
					return SHFileOperation(ref fileop8);
				default:
					FileOperationUnicode fileop = new FileOperationUnicode
					{
						Hwnd = hwnd,
						Function = (uint)opcode,
						Flags = (ushort)fFlags,
						SourceFiles = sourceStr.ToString(),
						TargetFiles = targetStr.ToString(),
						Aborted = 0,
						NameMappings = IntPtr.Zero,
						ProgressTitle = null
					};
					return SHFileOperation(ref fileop);
			}
		}
	}

	 //end of namespace API
}
