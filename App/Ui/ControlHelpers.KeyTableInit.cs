/*
 * Builds a static character table from the running assembly's public key token, sets up a 137-slot
 * Labels array, and wraps WinForms, DevExpress and System.IO calls in thin internal helpers. Every
 * helper takes key and check integers, and most ignore them. Some pass fixed number pairs on to
 * ControlHelper or ComponentAccessors instead. Two choose what they do from check XOR key.
 */
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraWizard;
using CALVETO.Framework;

namespace App.Ui
{
	sealed partial class ControlHelpers
	{
		static ControlHelpers()
		{
			byte[] token = Assembly.GetExecutingAssembly().GetName().GetPublicKeyToken();
			char[] chars = new char[token.Length];
			for (int i = 0; i < token.Length; i++)
			{
				int value = token[i] & 255;
				// Each token byte v becomes v ^ (v << 4). For example, 1 becomes 1 ^ 16 = 17. The
				// result stays below 4096, so it fits in a char.
				chars[i] = (char)(value ^ value << 4);
			}
			keyTokenChars = chars;
			// All 137 entries start as null.
			Labels = new string[137];
		}
		internal static void ConfigureTreeList(TreeList treeList, int key, int check)
		{
			// The caller's key and check are ignored, and the fixed pair 127, 111 is passed
			// instead.
			BeginTreeListUpdate(treeList, 127, 111);
		}
		internal static void ConfigureScrollableControl(XtraScrollableControl control, bool value, int key, int check)
		{
			ControlHelper.SetAlwaysScrollActiveControl(control, value, 111, 0);
		}
		internal static void WaitOnHandle(WaitHandle handle, int key, int check)
		{
			ControlHelper.DisposeWaitHandle(handle, 757, 718);
		}
		internal static void ApplyViewOptions(TreeListOptionsView options, bool value, int key, int check)
		{
			ComponentAccessors.SetShowHorizontalLines(options, value, 799, 782);
		}
		internal static string[] SplitString(string text, char[] separators, int key, int check)
		{
			return ComponentAccessors.SplitStringByChars(text, separators, 607, 603);
		}
		internal static bool IsAssignable(Type type, Type baseType, int key, int check)
		{
			return ComponentAccessors.IsSubclassOfType(type, baseType, 321, 308);
		}
		internal static void SetButtonText(WizardControl wizard, string text, int key, int check)
		{
			// The XOR picks the button: 9 is Cancel, 10 is Finish and 11 is Next. For example, key
			// 3 with check 10 gives 9, which sets CancelText. Any other result changes nothing.
			switch (check ^ key)
			{
			case 9: wizard.CancelText = text; break;
			case 10: wizard.FinishText = text; break;
			case 11: wizard.NextText = text; break;
			}
		}
		internal static void SetControlName(Control control, string name, int key, int check)
		{
			control.Name = name;
		}
		internal static string GetPathPart(string path, int key, int check)
		{
			// Only an XOR of exactly 60, such as key 0 with check 60, returns the extension. Any
			// other XOR returns the directory name.
			if ((check ^ key) == 60)
			{
				return Path.GetExtension(path);
			}
			return Path.GetDirectoryName(path);
		}
		internal static void AddHandleCreatedHandler(Control control, EventHandler handler, int key, int check)
		{
			control.HandleCreated += handler;
		}
		internal static void SetBarItemEnabled(BarItem item, bool enabled, int key, int check)
		{
			item.Enabled = enabled;
		}
		internal static MouseButtons GetMouseButton(MouseEventArgs args, int key, int check)
		{
			return args.Button;
		}
		internal static AppearanceOptions GetAppearanceOptions(AppearanceObject appearance, int key, int check)
		{
			return appearance.Options;
		}
		internal static void SetUseFont(AppearanceOptions options, bool value, int key, int check)
		{
			options.UseFont = value;
		}
	}
}
