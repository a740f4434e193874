using System;
using System.Drawing;
using System.IO;

using CALVETO.Framework;

using Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties;

namespace Localization
{
	/// <summary>
	/// Program-wide settings fixed at start-up: where the program keeps its data, and the fonts,
	/// colours and drawing tools its windows share.
	/// </summary>
	internal static class AppSettings
	{
		/// <summary>
		/// The data folder given on the command line (Program.PreloadProcessCommandLine), or null.
		/// </summary>
		public static PathInfo BaseInitPath;

		/// <summary> The UI font (Program.InitializeGUI). </summary>
		public static Font UiFont;

		/// <summary> Back colour of the program's forms when glass is off. </summary>
		public static Color DefaultFormColor = SystemColors.Control;

		/// <summary> True turns the DWM glass of the side window off. </summary>
		public static bool GlassDisabled;

		/// <summary> Skin of the page editors' title boxes: the program's default skin. </summary>
		public static string TitleEditorStyle
		{
			get { return DevExpress.LookAndFeel.UserLookAndFeel.Default.SkinName; }
		}

		/// <summary> Line drawn above a page editor. </summary>
		public static readonly Pen SeparatorPen = SystemPens.ControlDark;

		/// <summary> Dot drawn before a page editor's title. </summary>
		public static readonly Brush MarkerBrush = SystemBrushes.ControlDark;

		/// <summary>
		/// The data folder: the one given on the command line, else a folder of the program in the
		/// user's application-data folder. It is created when missing.
		/// </summary>
		public static PathInfo AppDataPath
		{
			get
			{
				string path = BaseInitPath != null
					? BaseInitPath.ToString()
					: Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), PropertySystemCommunication.DecodeString(320167250));
				try
				{
					Directory.CreateDirectory(path);
				}
				catch
				{
				}
				return new PathInfo(path);
			}
		}

		/// <summary> Folder of the settings file (GlobalProperties.serialized). </summary>
		public static PathInfo ConfigPath
		{
			get { return AppDataPath; }
		}

		/// <summary> Folder of the program's data files (locations, history, updates). </summary>
		public static PathInfo DataPath
		{
			get { return AppDataPath; }
		}

		/// <summary> Same as DataPath. </summary>
		public static PathInfo DataFolder
		{
			get { return AppDataPath; }
		}
	}
}
