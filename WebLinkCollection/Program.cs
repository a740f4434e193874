/*
 * Starts the application. Main registers a crash handler, builds a ShellPathLoader with one
 * template per browser in Browsers.Found, and lets PreloadProcessCommandLine validate a base-path
 * option, which may end the process. A command line carrying a URL opens it, either directly in a
 * browser or through an OpenUrlForm. Otherwise the first instance hosts a named-pipe service and
 * runs MainForm, while later instances send their arguments to that service. InitializeGUI runs
 * once and must precede any window, because it sets the locale and fonts.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security;
using System.Security.Permissions;
using System.ServiceModel;
using System.Threading;
using System.Windows.Forms;

using CALVETO;
using CALVETO.Framework;
using CALVETO.Localization;

using DevExpress.XtraEditors;

using Localization;

using EncodedStrings = Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication;

namespace WebLinkCollection
{
	public static class Program
	{
		/// <summary> Command line. </summary>
		internal static ShellPathLoader CommandLine;

		/// <summary> GUI is initialized. </summary>
		private static Boolean gui_initialized;

		/// <summary>
		/// Three-letter Windows name of the UI language (e.g. "RUS", "FRA", "ENU"), upper case; null
		/// before the locale is set or when it names no known culture.
		/// </summary>
		internal static string CurrentLanguage
		{
			get
			{
				try
				{
					var locale = LocalizationHelper.CurrentLocale;
					// GetCultureInfo throws for an unknown name, and the catch turns that into
					// null; for example, "fr-FR" gives "FRA".
					return locale == null ? null : CultureInfo.GetCultureInfo(locale).ThreeLetterWindowsLanguageName.ToUpperInvariant();
				}
				catch
				{
					return null;
				}
			}
		}

		/// <summary> Main entry point. </summary>
		[STAThread, System.Security.SecuritySafeCritical]
		private static void Main(string[] args)
		{
			// ThrowException mode lets UI-thread exceptions reach the AppDomain handler below
			// instead of the WinForms error dialog.
			Application.SetUnhandledExceptionMode(UnhandledExceptionMode.ThrowException);
			AppDomain.CurrentDomain.UnhandledException += (sender, e) => UnhandledException_HandleException((Exception)e.ExceptionObject);

			ThreadPool.SetMinThreads(4, 4);

			#region Create command line

			CommandLine = new ShellPathLoader(args);

			#region Set filenames on argument structures

			// Each template's Tag holds the browser enum, so the loop that picks a browser can
			// recover which browser switch was given.
			foreach (var type in Browsers.Found)
			{
				var oa = new ShellPathLoader.PathTemplate();
				oa.Name = String.Concat(EncodedStrings.DecryptString2(1569802002), type.ToString().ToLowerInvariant());
				oa.Tag = type;

				ShellPathLoader.Templates.Add(oa);
			}

			#endregion

			// Paths are loaded only after the templates are registered, so the browser switches
			// are recognised.
			CommandLine.LoadPaths();

			#endregion

			// This runs before either mutex is taken and may exit the process.
			PreloadProcessCommandLine(CommandLine);

			try
			{
				if (CommandLine.UrlInfo != null)
				{
					#region Application initialization; first instance

					// If the mutex is not acquired within 200 ms, this run does nothing with the
					// URL.
					using (var mutex = new ApplicationInstanceMutex(EncodedStrings.DecryptString(1613836523), 200, true))
					{
						if (mutex.MutexOwned)
						{
							if (!CommandLine.HasTemplates)
							{
								try
								{
									var browser = Browsers.BrowsersEnum.None;

									// When several browser switches are given, the last one wins.
									if (CommandLine.TemplateNodes != null)
										foreach (var entry in CommandLine.TemplateNodes)
											if (entry.Parent.Tag is Browsers.BrowsersEnum)
												browser = (Browsers.BrowsersEnum)entry.Parent.Tag;

									// With no switch given, the browser comes from the saved
									// LinkSettings.
									if (browser == Browsers.BrowsersEnum.None)
										browser = new LinkSettings(null, IntPtr.Zero).Browser;

									// Any failure is swallowed, and no GUI is started in this
									// branch.
									OpenUrlForm.OpenUrl(CommandLine.UrlInfo, browser, null, null, null, null);
								}
								catch
								{
								}
							}
							else
							{
								InitializeGUI();

								new OpenUrlForm(CommandLine.UrlInfo, null, null).ShowDialog();
							}
						}
					}

					#endregion
				}
				else
				{
					#region Application instance

					// A different mutex name means URL-only runs do not count as the main
					// instance.
					using (var mutex = new ApplicationInstanceMutex(EncodedStrings.DecodeString(320167250), 200, true))
						if (mutex.MutexOwned)
						{
							using (var ApplicationServerContract_instance = new ApplicationServer())
							{
								#region Create service

								// The host uses the given ApplicationServer object as its single
								// service instance.
								using (var service = new ServiceHost(ApplicationServerContract_instance, new Uri[] { new Uri(EncodedStrings.DecodeString(320167085)) }))
								{
									service.AddServiceEndpoint(typeof(IApplicationServerContract), new NetNamedPipeBinding(), new Uri(EncodedStrings.GetDecodedString(257380228)));
									// If opening does not finish within 5 s, the exception reaches
									// the outer catch and CriticalErrorForm.
									service.Open(TimeSpan.FromMilliseconds(5000));

									#region Show main window

									InitializeGUI();

									var main = new MainForm();
									// Deferred so the file and folder commands run once MainForm
									// exists in Application.OpenForms.
									Defer.BeginInvoke(1, new Action(() =>
									{
										if (args.Length > 0)
											PostloadProcessCommandLine(CommandLine, false);
									}));
									Application.Run(main);

									#endregion
								}

								#endregion
							}
						}
						else
						{
							// A second instance only forwards its arguments to the first instance
							// and then ends.
							using (var client = new ServiceClient())
								client.SendCommandLine(args);
						}

					#endregion
				}
			}
			catch (Exception exc)
			{
				CriticalErrorForm.Show(exc);
			}
		}

		/// <summary> Processes command line cases that does not need further data loading. </summary>
		private static void PreloadProcessCommandLine(ShellPathLoader command_line)
		{
			if (!command_line.loaded)
				command_line.LoadPaths();

			try
			{
				if (command_line.TemplateNodes != null)
				{
					// Only the first item of the default-template option is used as the base path.
					var option = command_line.TemplateNodes.FirstOrDefault((opt) => opt.Parent == ShellPathLoader.DefaultTemplate);
					if (option != null)
					{
						var path = option.Items.FirstOrDefault();
						Boolean have_commands = false;

						if (Directory.Exists(path))
						{
							var base_path = new PathInfo(new string[] { path });
							var permissions = new PermissionSet(PermissionState.None);
							// The path is accepted only if the domain may write to the combined
							// file under it.
							permissions.AddPermission(new FileIOPermission(FileIOPermissionAccess.Write, base_path.Combine(new string[] { EncodedStrings.DecodeString4(1169477380) }).ToString()));

							if (permissions.IsSubsetOf(AppDomain.CurrentDomain.PermissionSet))
							{
								AppSettings.BaseInitPath = base_path;
								have_commands = true;
							}
						}

						// A missing or unwritable base path shows a localized message and ends
						// with exit code -1.
						if (!have_commands)
						{
							InitializeGUI();
							XtraMessageBox.Show(LocalizationHelper.Localize(EncodedStrings.DecodeString4(1169477381), 0, 0));
							Environment.Exit(-1);
						}
					}
				}
			}
			catch
			{
				// Any other error also ends the process with -1, without a message.
				Environment.Exit(-1);
			}
		}

		/// <summary> Processes command line cases that need further data loading. </summary>
		internal static void PostloadProcessCommandLine(ShellPathLoader command_line, Boolean external)
		{
			if (!command_line.loaded)
				command_line.LoadPaths();

			try
			{
				if (command_line.ShellPaths != null)
				{
					// Without an open MainForm, the paths are ignored.
					var main = Application.OpenForms.OfType<MainForm>().FirstOrDefault();

					if (main != null)
					{
						foreach (var shell in command_line.ShellPaths)
						{
							var path = shell.ToString();

							try
							{
								// Both extension checks are independent; a matching file is
								// selected first and then opened.
								if (Path.GetExtension(path) == EncodedStrings.DecodeString3(1512833329))
								{
									var ps = new ShellPathInfo(path, null, null, null);
									main.CommandSelect(new ShellPathInfo[] { ps });
									main.CommandOpenFile(ps, false);
								}

								// Paths with this extension open their parent folder.
								if (Path.GetExtension(path) == EncodedStrings.DecodeString2(2134921290))
									main.CommandOpenFolder(new ShellPathInfo(path, null, null, null).ShellParent);
							}
							catch
							{
							}
						}
					}
				}
			}
			catch
			{
			}
		}

		/// <summary> Initializes GUI. </summary>
		internal static void InitializeGUI()
		{
			if (!gui_initialized)
			{
				// The flag is set before the work, so repeated calls do nothing.
				gui_initialized = true;

				// A language given on the command line overrides the current UI culture.
				var locale = CommandLine.Language ?? CultureInfo.CurrentUICulture.Name;
				LocalizationHelper.SetCurrentLocale(locale, true, new LocalizableTypes(), null);

				AppSettings.UiFont = new System.Drawing.Font(EncodedStrings.DecodeLiteral(703277156), 9);
				DevExpress.Utils.AppearanceObject.DefaultFont = AppSettings.UiFont;

				Application.EnableVisualStyles();
				// SetCompatibleTextRenderingDefault throws once a window has been created, so that
				// case is ignored.
				try { Application.SetCompatibleTextRenderingDefault(false); }
				catch { }
			}
		}

		/// <summary> Handles exceptions for graphic user interface. </summary>
		private static void UnhandledException_HandleException(Exception e)
		{
			CriticalErrorForm.Show(e);
		}
	}
}
