using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Security.Cryptography;
using System.Security.Policy;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.Layout;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;

namespace App.Ui
{
	/// <summary>
	/// Proxies that the callers use but that the first commit does not hold. Each keeps the form
	/// of the gated leaves in ControlHelper.SelectorsAndProxies.cs: its body runs only when key1 XOR key2 equals the value of
	/// the callers' literal pairs, and any other pair spins forever. The selectors branch on the
	/// XOR instead and never hang.
	/// </summary>
	internal sealed partial class ControlHelper
	{
		internal static void AddBars(Bars bars, Bar[] items, int key1, int key2)
		{
			while ((key2 ^ key1) != 52)
			{
			}
			bars.AddRange(items);
		}

		internal static void AddColumns(TreeListColumnCollection columns, TreeListColumn[] newColumns, int key1, int key2)
		{
			while ((key2 ^ key1) != 103)
			{
			}
			columns.AddRange(newColumns);
		}

		internal static void AddDoubleClickHandler(Control control, EventHandler handler, int key1, int key2)
		{
			while ((key2 ^ key1) != 32)
			{
			}
			control.DoubleClick += handler;
		}

		internal static void AddQueryResultHandler(PopupContainerEdit edit, QueryResultValueEventHandler handler, int key1, int key2)
		{
			while ((key2 ^ key1) != 82)
			{
			}
			edit.QueryResultValue += handler;
		}

		/// <summary>
		/// Called without keys by the key-less variant UiHelpers2.PlaceControlInTable, so it has
		/// no gate; column comes before row, as in TableLayoutControlCollection.Add.
		/// </summary>
		internal static void AddTableControl(TableLayoutControlCollection controls, Control control, int column, int row)
		{
			controls.Add(control, column, row);
		}

		internal static IAsyncResult BeginInvokeDelegate(Control control, Delegate method, int key1, int key2)
		{
			while ((key2 ^ key1) != 93)
			{
			}
			return control.BeginInvoke(method);
		}

		/// <summary>
		/// True when the two handles differ. The keyed UiHelpers2.CompareWindowHandles reaches this
		/// through its key-less twin, and ShellPathInfo.GetUIObjectOf releases the parent folder
		/// only when the pointer is not IntPtr.Zero.
		/// </summary>
		internal static bool CompareHandles(IntPtr first, IntPtr second, int key1, int key2)
		{
			while ((key2 ^ key1) != 38)
			{
			}
			return first != second;
		}

		/// <summary>
		/// The key-less form called by UiHelpers2.CompareWindowHandles (UiHelpers2.KeylessForwarders.cs).
		/// </summary>
		internal static bool CompareHandles(IntPtr first, IntPtr second)
		{
			return CompareHandles(first, second, 914, 948);
		}

		internal static bool CompareText(string first, string second, int key1, int key2)
		{
			while ((key2 ^ key1) != 68)
			{
			}
			return string.Equals(first, second);
		}

		internal static SHA512 CreateSha512(int key1, int key2)
		{
			while ((key2 ^ key1) != 74)
			{
			}
			return SHA512.Create();
		}

		internal static string FormatString(string format, object[] args, int key1, int key2)
		{
			while ((key2 ^ key1) != 9)
			{
			}
			return string.Format(format, args);
		}

		internal static Evidence GetAssemblyEvidence(Assembly assembly, int key1, int key2)
		{
			while ((key2 ^ key1) != 118)
			{
			}
			return assembly.Evidence;
		}

		internal static BackstageViewItemBase GetBackstageItem(BackstageViewControlItemCollecton items, int index, int key1, int key2)
		{
			while ((key2 ^ key1) != 49)
			{
			}
			return items[index];
		}

		internal static Control.ControlCollection GetControls2(Control control, int key1, int key2)
		{
			while ((key2 ^ key1) != 25)
			{
			}
			return control.Controls;
		}

		internal static AppDomain GetCurrentDomain(int key1, int key2)
		{
			while ((key2 ^ key1) != 55)
			{
			}
			return AppDomain.CurrentDomain;
		}

		internal static IEnumerator GetElementEnumerator(ArrangedElementCollection elements, int key1, int key2)
		{
			while ((key2 ^ key1) != 70)
			{
			}
			return elements.GetEnumerator();
		}

		internal static string GetEnglishName(CultureInfo culture, int key1, int key2)
		{
			while ((key2 ^ key1) != 46)
			{
			}
			return culture.EnglishName;
		}

		/// <summary>
		/// The line spacing of the font in pixels (OrgLocationControl.MeasureFontHeight);
		/// GetFontSize2 already answers Font.Size.
		/// </summary>
		internal static float GetFontSize(Font font, int key1, int key2)
		{
			while ((key2 ^ key1) != 127)
			{
			}
			return font.GetHeight();
		}

		internal static char GetKeyChar(KeyPressEventArgs args, int key1, int key2)
		{
			while ((key2 ^ key1) != 36)
			{
			}
			return args.KeyChar;
		}

		internal static Keys GetKeyCode(KeyEventArgs args, int key1, int key2)
		{
			while ((key2 ^ key1) != 47)
			{
			}
			return args.KeyCode;
		}

		internal static Point GetMousePosition(int key1, int key2)
		{
			while ((key2 ^ key1) != 24)
			{
			}
			return Control.MousePosition;
		}

		internal static Control GetSelectedControl(ToolTipControllerEventArgsBase args, int key1, int key2)
		{
			while ((key2 ^ key1) != 46)
			{
			}
			return args.SelectedControl;
		}

		internal static string GetThreeLetterLanguageName(CultureInfo culture, int key1, int key2)
		{
			while ((key2 ^ key1) != 90)
			{
			}
			return culture.ThreeLetterISOLanguageName;
		}

		internal static string GetThreeLetterRegionName(RegionInfo region, int key1, int key2)
		{
			while ((key2 ^ key1) != 34)
			{
			}
			return region.ThreeLetterISORegionName;
		}

		internal static Encoding GetUnicodeEncoding(int key1, int key2)
		{
			while ((key2 ^ key1) != 6)
			{
			}
			return Encoding.Unicode;
		}

		internal static string JoinStrings(string separator, string[] values, int key1, int key2)
		{
			while ((key2 ^ key1) != 28)
			{
			}
			return string.Join(separator, values);
		}

		/// <summary>
		/// True when the strings are equal. Its one caller, UiHelpers2.AreNamesEqual, is named for
		/// equality, and LocalizationHelper.SetCurrentLocale's fallback retry ends only when it
		/// tests equality.
		/// </summary>
		internal static bool NotEqualStrings(string first, string second, int key1, int key2)
		{
			while ((key2 ^ key1) != 58)
			{
			}
			return first == second;
		}

		internal static void RaisePropertyChanged(PropertyChangedEventHandler handler, object sender, PropertyChangedEventArgs args, int key1, int key2)
		{
			while ((key2 ^ key1) != 62)
			{
			}
			handler.Invoke(sender, args);
		}

		internal static void SetAutoSize(Control control, bool value, int key1, int key2)
		{
			while ((key2 ^ key1) != 42)
			{
			}
			control.AutoSize = value;
		}

		/// <summary>
		/// A selector: an XOR of 17 (ControlHelper.Proxies.cs ConfigureBarManager) sets AllowCustomization, 16
		/// (UiHelpers2.SetManagerState) sets AllowQuickCustomization. Any other value takes the 17
		/// branch, so no pair hangs.
		/// </summary>
		internal static void SetBarManagerFlag(BarManager manager, bool value, int key1, int key2)
		{
			switch (key2 ^ key1)
			{
				case 16:
					manager.AllowQuickCustomization = value;
					return;
				case 17:
				default:
					manager.AllowCustomization = value;
					return;
			}
		}

		internal static void SetColumnName(TreeListColumn column, string caption, int key1, int key2)
		{
			while ((key2 ^ key1) != 18)
			{
			}
			column.Caption = caption;
		}

		internal static void SetDisableCustomization(BarOptions options, bool value, int key1, int key2)
		{
			while ((key2 ^ key1) != 79)
			{
			}
			options.DisableCustomization = value;
		}

		internal static void SetItemShortcut(BarItem item, BarShortcut shortcut, int key1, int key2)
		{
			while ((key2 ^ key1) != 68)
			{
			}
			item.ItemShortcut = shortcut;
		}

		internal static void SetManagerForm(BarManager manager, Control form, int key1, int key2)
		{
			while ((key2 ^ key1) != 3)
			{
			}
			manager.Form = form;
		}

		internal static void SetNodeImageIndex(GetStateImageEventArgs args, int state, int key1, int key2)
		{
			while ((key2 ^ key1) != 125)
			{
			}
			args.NodeImageIndex = state;
		}
	}
}
