/*
 * Wraps Windows shell and registry tasks for the rest of the program: opening Explorer at a path,
 * writing and reading .lnk shortcuts through the shell link COM object, and putting file lists on
 * the clipboard as copy or cut. It also fetches file icons and adds or removes file-type
 * associations. The desktop and Start menu helpers visit every profile folder under C:\Users and
 * call CreateShortcutFile for each one, reusing the folder names taken from the current user's
 * special folders. The registry methods write under HKEY_CLASSES_ROOT and then call SHChangeNotify
 * so Explorer picks up the change. Many methods swallow exceptions and report failure only through
 * a bool or null return, or not at all.
 */
using System;
using System.Linq;
using System.Text;

using System.IO;

using System.Drawing;


using CALVETO;

using System.Security;
using System.Runtime.InteropServices;

using System.Runtime.InteropServices.ComTypes;

using Microsoft.Win32;

namespace API
{
	public static partial class ShellHelper
	{
		public static int GetLastWin32Error;

		/// <summary>
		/// Shell notification import used after the association keys change; every caller here
		/// passes zero for both item pointers.
		/// </summary>
		[DllImport("shell32.dll")]
		private static extern void SHChangeNotify([In] uint wEventID, [In] uint uFlags, [In, Optional] IntPtr dwItem1, [In, Optional] IntPtr dwItem2);

		/// <summary>
		/// The path is wrapped in quotes so a path with spaces reaches explorer as one argument;
		/// true only means the process started, not that the path exists.
		/// </summary>
		public static bool OpenFolder(string path)
		{
			try
			{
				System.Diagnostics.Process.Start("explorer", String.Concat("\"", path, "\""));
				return true;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// The loop body always breaks on its first pass. A directory opens with the /e switch, and
		/// a file opens its parent folder with /select so the file is highlighted. A path that is
		/// neither returns true without starting anything, and a failure in the file branch is
		/// swallowed by the inner catch, so only the directory branch can return false.
		/// </summary>
		public static bool OpenExplorer(string path)
		{
			try
			{
				while (true)
				{
					if (System.IO.Directory.Exists(path) == true)
					{
						System.Diagnostics.Process.Start("explorer.exe", String.Concat("/e,\"", path, "\""));
						break;
					}
					else
					{
						if (System.IO.File.Exists(path) == true)
						{
							try
							{
								System.Diagnostics.Process.Start("explorer.exe", String.Concat("/select,\"", path, "\""));
							}
							catch
							{
							}
						}
						break;
					}
				}
				return true;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// The same COM object is used through two interfaces: IShellLinkW sets the target and
		/// optional fields, then IPersistFile writes the .lnk to save_path. Null description or
		/// arguments leave those fields unset. COM errors are not caught here; they propagate to
		/// the caller.
		/// </summary>
		public static void CreateShortcutFile(string save_path, string target_path, string arguments = null, string description = null, string icon_url = null, int icon_index = 0)
		{
			Shell32.CShellLink link = new Shell32.CShellLink();

			Shell32.IShellLinkW _link = (Shell32.IShellLinkW)link;

			_link.SetPath(target_path);

			if (description != null)
			{
				_link.SetDescription(description);
			}
			if (arguments != null)
			{
				_link.SetArguments(arguments);
			}

			IPersistFile file = (IPersistFile)link;

			file.Save(save_path, true);
		}

		/// <summary>
		/// Load must run before GetPath, because the link object is empty until the file is read. A
		/// missing file or a file that is not a link throws, and the catch turns that into null.
		/// The loop always returns on its first pass.
		/// </summary>
		public static string ResolveShortcut(string shortcut_file)
		{
			try
			{
				while (true)
				{
					Shell32.CShellLink link = new Shell32.CShellLink();

					IPersistFile file = (IPersistFile)link;

					file.Load(shortcut_file, 0);

					Shell32.IShellLinkW _link = (Shell32.IShellLinkW)link;

					// The builder capacity and the size argument passed to GetPath are both 2000,
					// so the call never writes past the builder.
					StringBuilder path = new StringBuilder(2000);

					_link.GetPath(path, 2000, IntPtr.Zero, 2U);

					return path.ToString();
				}
			}
			catch
			{
			}
			return null;
		}

		/// <summary>
		/// Paths that are neither an existing file nor an existing directory are dropped first; if
		/// none remain, the clipboard is left untouched. Otherwise the data object carries the
		/// FileDrop list plus a "Preferred DropEffect" stream that tells the pasting program
		/// whether to copy or move.
		/// </summary>
		public static void CopyCut(string[] paths, bool cut)
		{
			paths = paths.Where(f => System.IO.File.Exists(f) == true || System.IO.Directory.Exists(f) == true).ToArray();

			//copy
			if (paths.Length > 0)
			{
				var data_obj = new System.Windows.Forms.DataObject(System.Windows.Forms.DataFormats.FileDrop, paths);

				// The effect is stored as a four-byte little-endian integer, so only the first
				// byte varies between the copy and move cases below.
				var memo = new MemoryStream(4);

				var drag_effects_bytes = new Byte[] { 5, 0, 0, 0 }; // Copy

				if (cut)
				{
					drag_effects_bytes = new Byte[] { 2, 0, 0, 0 }; // Move
				}

				byte[] preferedDropEffect = drag_effects_bytes;

				memo.Write(preferedDropEffect, 0, preferedDropEffect.Length);
				// Rewinds to the start so whoever reads the stream gets the four bytes; without
				// this the position would sit at the end and a reader would see nothing.
				memo.Seek(0, SeekOrigin.Begin);

				data_obj.SetData("Preferred DropEffect", memo);

				System.Windows.Forms.Clipboard.SetDataObject(data_obj);
			}
		}

		/// <summary>
		/// Reads back the effect written by CopyCut as raw bytes, e.g. a first byte of 2 after a
		/// cut and 5 after a copy. When the entry is absent or is not a MemoryStream, four zero
		/// bytes come back, so callers can always index the first byte.
		/// </summary>
		public static Byte[] PreferrdDropEffect()
		{
			while (true)
			{
				var effect_obj = System.Windows.Forms.Clipboard.GetData("Preferred DropEffect");

				if(effect_obj is System.IO.MemoryStream)
				{
					return (effect_obj as System.IO.MemoryStream).ToArray();
				}

				return new byte[4] { 0, 0, 0, 0 };
			}
		}

		/// <summary>
		/// Small adds the 0x1 bit to the SHGetFileInfo flags in GetFileIcon; Large adds no bit.
		/// </summary>
		public enum IconSize
		{
			Large,
			Small
		}

		public enum FolderType
		{
			Open,
			Closed
		}

		/// <summary>
		/// Builds SHGetFileInfo flags from the arguments, e.g. Small with linkOverlay set and the
		/// rest false gives 0x10|0x100|0x1|0x8000 = 0x8111. The attribute argument is 0x80, or 0x90
		/// when folder is true. The result is a managed copy of the icon, or null when the call
		/// fails, yields no handle, or throws.
		/// </summary>
		public static Icon GetFileIcon(string name, IconSize size, bool folder = false, bool linkOverlay = false, bool open_icon = false, bool selected_icon = false)
		{
			try
			{
				while (true)
				{
					/// Flags for SHGetFileInfo
					uint flags = (uint)(0x10 | 0x100 |
						(size == IconSize.Small ? 0x1 : 0) |
						(linkOverlay ? 0x8000 : 0) |
						(open_icon ? 0x2 : 0) |
						(selected_icon ? 0x10000 : 0));

					var shfi = new Shell32.SHFILEINFO();

					/// Get the file icon
					var res = Shell32.SHGetFileInfo(name, (uint)(0x80 |
						(folder ? 0x10 : 0)), ref shfi, (uint)Marshal.SizeOf(shfi), flags);
					// A zero return means the shell call failed, so the loop is left and null is
					// returned.
					if (res == IntPtr.Zero)
					{
						break;
					}
					if (shfi.hIcon != IntPtr.Zero)
					{
						/// Load the icon from an HICON handle
						var icon = System.Drawing.Icon.FromHandle(shfi.hIcon);

						/// Now clone the icon, so that it can be successfully stored in an ImageList
						icon = (Icon)icon.Clone();

						// The native handle is destroyed only after the clone exists, because the
						// Icon made by FromHandle wraps the handle without owning it. Destroying
						// the handle first would leave nothing valid to clone.
						User32.DestroyIcon(shfi.hIcon);

						return icon;
					}
					break;
				}

				return null;
			}
			catch
			{
			}
			return null;
		}

		/// <summary>
		/// Takes the last segment of the current user's desktop path (e.g. "Desktop" from
		/// C:\Users\me\Desktop) and joins it to each folder under C:\Users. It writes name.lnk
		/// pointing at path_to, with the description, wherever that folder exists. An error in one
		/// profile skips only that profile; an unreadable C:\Users skips everything without notice.
		/// </summary>
		public static void CreateDesktopShortcuts(string name, string description, string path_to)
		{
			string desktop_name = null;

			while (true)
			{
				string path = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);

				desktop_name = System.IO.Path.GetFileName(path);

				break;
			}

			{
				// Only this fixed root is enumerated, so profiles stored elsewhere are not
				// visited.
				string user_path = @"C:\Users\";

				var user_dirs = new DirectoryInfo(user_path);

				try
				{
					#region ss
					var user_dirs_list = user_dirs.GetDirectories();

					for (int i = 0; i < user_dirs_list.Length; i++)
					{
						var dir = user_dirs_list[i];
						try
						{
							// Profile folders with no subfolders are skipped; a profile that
							// cannot be listed throws here and is skipped by the catch below.
							if(new DirectoryInfo(dir.FullName).GetDirectories().Length > 0)
							{
								while (true)
								{
									string desktop = System.IO.Path.Combine(dir.FullName, desktop_name);

									if (System.IO.Directory.Exists(desktop) == true)
									{
										string shortcut_path = System.IO.Path.Combine(desktop, name + ".lnk");

										CreateShortcutFile(shortcut_path, path_to, null, description);
									}
									break;
								}
							}

						}
						catch
						{

						}
					}
					#endregion
				}
				catch
				{

				}
			}
		}

		/// <summary>
		/// Walks the same profile folders as CreateDesktopShortcuts and deletes name.lnk from each
		/// desktop folder that exists. A failed delete is ignored, and the loop moves on to the
		/// next profile.
		/// </summary>
		public static void RemoveDesktopShortcuts(string name)
		{
			string desktop_name = null;

			while (true)
			{
				string path = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);

				desktop_name = System.IO.Path.GetFileName(path);

				break;
			}

			{
				string user_path = @"C:\Users\";

				var user_dirs = new DirectoryInfo(user_path);

				try
				{
					#region ss
					var user_dirs_list = user_dirs.GetDirectories();

					for (int i = 0; i < user_dirs_list.Length; i++)
					{
						var dir = user_dirs_list[i];
						try
						{
							if (new DirectoryInfo(dir.FullName).GetDirectories().Length > 0)
							{
								for (; ; )
								{
									string desktop = System.IO.Path.Combine(dir.FullName, desktop_name);

									if (System.IO.Directory.Exists(desktop) == true)
									{
										string shortcut_path = System.IO.Path.Combine(desktop, name + ".lnk");

										if (System.IO.File.Exists(shortcut_path) == true)
										{
											try
											{
												for (; ; )
												{
													// Existence is checked again right before the
													// delete; the loop makes a single pass either way.
													if (System.IO.File.Exists(shortcut_path) == false)
													{
														break;
													}
													System.IO.File.Delete(shortcut_path);
													break;
												}
											}
											catch
											{
											}
										}
									}

									break;
								}
							}

						}
						catch
						{

						}
					}
					#endregion
				}
				catch
				{

				}
			}
		}

		/// <summary>
		/// For each profile this can write two shortcuts. The first goes in the folder named after
		/// the last segment of the current Start Menu path, joined directly to the profile folder.
		/// The second goes in the profile folder joined with data_name. Each is written only when
		/// its folder exists, and an error skips the rest of that profile.
		/// </summary>
		public static void CreateApplicationStartShortcuts(string name, string description, string path_to)
		{
			string start_menu_name = null;

			string data_name = null;

			while (true)
			{
				string path = Environment.GetFolderPath(Environment.SpecialFolder.StartMenu);

				start_menu_name = System.IO.Path.GetFileName(path);

				string data_path = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

				// The roaming folder's path below the user's profile (such as AppData\Roaming), so that
				// it can be joined to each profile folder below.
				var data_relative = new CALVETO.Framework.PathInfo(data_path).RelativePath(new CALVETO.Framework.PathInfo(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile)));
				// When no relative path is available, only the last segment of the roaming folder
				// is used, so the second shortcut is looked for one level below the profile folder
				// instead of at the nested path.
				data_name = data_relative != null ? data_relative.Path : System.IO.Path.GetFileName(data_path);

				break;
			}

			{
				string user_path = @"C:\Users\";

				var user_dirs = new DirectoryInfo(user_path);

				try
				{
					#region ss
					var user_dirs_list = user_dirs.GetDirectories();

					for (int i = 0; i < user_dirs_list.Length; i++)
					{
						var dir = user_dirs_list[i];
						try
						{
							if (new DirectoryInfo(dir.FullName).GetDirectories().Length > 0)
							{
								while (true)
								{
									string start_menu = System.IO.Path.Combine(dir.FullName, start_menu_name);

									if (System.IO.Directory.Exists(start_menu) == true)
									{
										string shortcut_path = System.IO.Path.Combine(start_menu, name + ".lnk");

										CreateShortcutFile(shortcut_path, path_to, null, description);
									}

									// This builds a path from the roaming application data folder
									// relative to the current user's profile, joined to this
									// profile folder.
									string shortcut_path1 = System.IO.Path.Combine(dir.FullName, data_name);

									// The second shortcut is attempted only when its target
									// folder exists.
									if (System.IO.Directory.Exists(shortcut_path1) == true)
									{
										string shortcut1 = System.IO.Path.Combine(shortcut_path1, Extenders.TextHelper.Fmt("{0}.lnk", name));

										CreateShortcutFile(shortcut1, path_to, null, description);
									}
									break;
								}
							}

						}
						catch
						{

						}
					}
					#endregion
				}
				catch
				{

				}
			}
		}

		/// <summary>
		/// Mirrors CreateApplicationStartShortcuts by deleting name.lnk from the same two folders
		/// in each profile. Each delete has its own catch, so a failure on the Start Menu copy
		/// still lets the roaming copy be tried.
		/// </summary>
		public static void RemoveApplicationStartShortcuts(string name)
		{
			string start_menu_name = null;

			string data_name = null;

			while (true)
			{
				string path = Environment.GetFolderPath(Environment.SpecialFolder.StartMenu);

				start_menu_name = System.IO.Path.GetFileName(path);

				string data_path = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

				// The roaming folder's path below the user's profile (such as AppData\Roaming), so that
				// it can be joined to each profile folder below.
				var data_relative = new CALVETO.Framework.PathInfo(data_path).RelativePath(new CALVETO.Framework.PathInfo(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile)));
				data_name = data_relative != null ? data_relative.Path : System.IO.Path.GetFileName(data_path);

				break;
			}

			{
				string user_path = @"C:\Users\";

				var user_dirs = new DirectoryInfo(user_path);

				try
				{
					#region ss
					var user_dirs_list = user_dirs.GetDirectories();

					for (int i = 0; i < user_dirs_list.Length; i++)
					{
						var dir = user_dirs_list[i];
						try
						{
							if (new DirectoryInfo(dir.FullName).GetDirectories().Length > 0)
							{
								for (; ; )
								{
									string start_menu = System.IO.Path.Combine(dir.FullName, start_menu_name);

									if (System.IO.Directory.Exists(start_menu) == true)
									{
										string shortcut_path = System.IO.Path.Combine(start_menu, name + ".lnk");

										if (System.IO.File.Exists(shortcut_path) == true)
										{
											try
											{
												for (; ; )
												{
													if (System.IO.File.Exists(shortcut_path) == false)
													{
														break;
													}
													System.IO.File.Delete(shortcut_path);
													break;
												}
											}
											catch
											{
											}
										}
									}

									string shortcut_path1 = System.IO.Path.Combine(dir.FullName, data_name);

									if (System.IO.Directory.Exists(shortcut_path1) == true)
									{
										var file = System.IO.Path.Combine(shortcut_path1, Extenders.TextHelper.Fmt("{0}.lnk", name));

										if (System.IO.File.Exists(file) == true)
										{
											try
											{
												for (; ; )
												{
													if (System.IO.File.Exists(file) == false)
													{
														break;
													}
													System.IO.File.Delete(file);
													break;
												}
											}
											catch
											{
											}
										}
									}
									break;
								}
							}

						}
						catch
						{

						}
					}
					#endregion
				}
				catch
				{

				}
			}
		}

		/// <summary>
		/// Opens the extension key under HKEY_CLASSES_ROOT and compares its default value with
		/// check_default_value using an exact, case-sensitive match. A missing default value leaves
		/// value null, so Equals throws and the catch returns false. A registry access error also
		/// gives false.
		/// </summary>
		public static bool IsRegisteredFileType(string extension, string check_default_value)
		{
			try
			{
				using (var root = Microsoft.Win32.Registry.ClassesRoot.CreateSubKey(extension))
				{
					var value = root.GetValue(null) as string;

					return value.Equals(check_default_value);
				}
			}
			catch
			{
			}

			return false;
		}

		public static bool RegisterFileType(string extension, string FileTypeName, string MIME, string PerceivedType, string ProgID, string program_path, string DefaultIcon)
		{
			// Only the file name of the program is used for the OpenWithProgids entries, e.g.
			// "view.exe" from C:\Tools\view.exe.
			string program = System.IO.Path.GetFileName(program_path);

			{
				try
				{
					while (true)
					{
						using (var root = Microsoft.Win32.Registry.ClassesRoot.CreateSubKey(extension))
						{
							if (ProgID != null)
							{
								// The extension's default value points at ProgID, which links the
								// extension to the ProgID key written further down.
								root.SetValue(null, ProgID);
							}

							if (MIME != null)
							{
								root.SetValue("Content Type", MIME);
							}

							if (PerceivedType != null)
							{
								root.SetValue("PerceivedType", PerceivedType);
							}

							// Creates a subkey named after the program's file name under
							// OpenWithProgids, then adds ProgID as a value with empty data.
							using (var subkey = root.CreateSubKey("OpenWithProgids"))
							{
								using (var option = subkey.CreateSubKey(program))
								{

								}
							}

							using (var subkey = root.CreateSubKey("OpenWithProgids"))
							{
								subkey.SetValue(ProgID, String.Empty);
							}
						}

						using (var root = Microsoft.Win32.Registry.ClassesRoot.CreateSubKey(extension + "/OpenWithProgids"))
						{
							if (ProgID != null)
							{
								root.SetValue(null, ProgID);
							}

							if (MIME != null)
							{
								root.SetValue("Content Type", MIME);
							}

							if (PerceivedType != null)
							{
								root.SetValue("PerceivedType", PerceivedType);
							}

							using (var subkey = root.CreateSubKey("OpenWithProgids"))
							{
								using (var option = subkey.CreateSubKey(program))
								{

								}
							}

							using (var subkey = root.CreateSubKey("OpenWithProgids"))
							{
								subkey.SetValue(ProgID, "openwith");
							}
						}

						// The ProgID key holds the display name, the optional icon and the open
						// command that the shell runs for this type.
						using (var root = Microsoft.Win32.Registry.ClassesRoot.CreateSubKey(ProgID))
						{
							if (FileTypeName != null)
							{
								root.SetValue(null, FileTypeName);
							}

							if (DefaultIcon != null)
							{
								using (var subkey = root.CreateSubKey("DefaultIcon"))
								{
									subkey.SetValue(null, DefaultIcon);
								}
							}

							if (program_path != null)
							{
								using (var subkey = root.CreateSubKey(@"shell\open\command"))
								{
									// The program path is quoted and followed by the quoted "%1"
									// argument, so the opened file name is passed on.
									subkey.SetValue(null, "\"" + program_path + "\" \"%1\"");
								}
							}
						}

						// Runs only after every key above was written without an exception. Any
						// exception skips this notification and returns false, possibly with some
						// keys already written.
						SHChangeNotify(0x08000000, 0x2000, IntPtr.Zero, IntPtr.Zero);
						return true;
					}
				}
				catch
				{
				}
			}

			return false;
		}

		/// <summary>
		/// For the extension key, the program's value and the ProgID value are removed from
		/// OpenWithProgids. The first remaining value name then becomes the extension's default, or
		/// "openwith" if none remain. For example, with values {ProgA, MyProg}, removing MyProg
		/// makes ProgA the default.
		/// </summary>
		public static bool RemoveFileType(string extension, string ProgID, string program_path)
		{
			string program = System.IO.Path.GetFileName(program_path);

			// Set to false when either per-key block fails; a failure while deleting the ProgID
			// tree leaves it unchanged.
			var result = true;

			try
			{
				while (true)
				{
					using (var root = Microsoft.Win32.Registry.ClassesRoot.CreateSubKey(extension))
					{
						try
						{
							string ActiveProgramIdentifier = "openwith";

							using (var subkey = root.CreateSubKey("OpenWithProgids"))
							{
								if (subkey.GetValueNames().Contains(program))
								{
									subkey.DeleteValue(program);
								}
							}

							using (var subkey = root.CreateSubKey("OpenWithProgids"))
							{
								if (subkey.GetValueNames().Contains(ProgID))
								{
									subkey.DeleteValue(ProgID);
								}
								// Read after the deletes, so only the values that survive can
								// become the new default.
								ActiveProgramIdentifier = subkey.GetValueNames().FirstOrDefault();
							}

							root.SetValue(null, ActiveProgramIdentifier == null ? "openwith" : ActiveProgramIdentifier);
						}
						catch
						{
							result = false;
						}
					}
					break;
				}

				while (true)
				{
					using (var root = Microsoft.Win32.Registry.ClassesRoot.CreateSubKey(extension + "/OpenWithProgids"))
					{
						try
						{
							string ActiveProgramIdentifier = "openwith";

							using (var subkey = root.CreateSubKey("OpenWithProgids"))
							{
								if (subkey.GetValueNames().Contains(program))
								{
									subkey.DeleteValue(program);
								}
							}

							using (var subkey = root.CreateSubKey("OpenWithProgids"))
							{
								if (subkey.GetValueNames().Contains(ProgID))
								{
									subkey.DeleteValue(ProgID);
								}
								ActiveProgramIdentifier = subkey.GetValueNames().FirstOrDefault();
							}

							root.SetValue(null, ActiveProgramIdentifier == null ? "openwith" : ActiveProgramIdentifier);
						}
						catch
						{
							result = false;
						}
					}
					break;
				}

				// The ProgID tree is deleted only when it appears among the top-level names of
				// HKEY_CLASSES_ROOT.
				if (Microsoft.Win32.Registry.ClassesRoot.GetSubKeyNames().Contains(ProgID))
				{
					try
					{
						Microsoft.Win32.Registry.ClassesRoot.DeleteSubKeyTree(ProgID);
					}
					catch
					{
					}
				}
				// Tell explorer the file association has been changed
				SHChangeNotify(0x08000000, 0x2000, IntPtr.Zero, IntPtr.Zero);
				// The notification above is sent even when result is false, so Explorer still
				// refreshes after a partial removal.
				return result;
			}
			catch
			{
				// An exception outside the per-key catches, such as failing to open or create a
				// key, ends the method with false and skips the notification.
				result = false;
			}

			return result;
		}
	}
}
