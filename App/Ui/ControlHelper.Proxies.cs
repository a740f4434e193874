/*
 * Each method forwards one operation on a DevExpress bar, tree list, panel or WinForms object to
 * another helper, or does it directly. Before that, it waits in a loop until the XOR of its two
 * integer arguments equals the method's own constant. A caller must pass a matching pair, because
 * the arguments never change inside the loop and a wrong pair makes the call never return. Each
 * forwarded call supplies its own fixed pair to the callee.
 */
namespace App.Ui
{
	internal sealed partial class ControlHelper
	{
		internal static void ConfigureBarManager(DevExpress.XtraBars.BarManager manager, bool value, int key1, int key2)
		{
			// For example, key1 = 1 and key2 = 61 give 1 ^ 61 = 60, so the loop exits at once and
			// the flag is set.
			while ((key2 ^ key1) != 60)
			{
			}
			SetBarManagerFlag(manager, value, 117, 100);
		}

		internal static DevExpress.XtraBars.LinksInfo GetBarLinksInfo(DevExpress.XtraBars.Bar bar, int key1, int key2)
		{
			while ((key2 ^ key1) != 19)
			{
			}
			return GetLinksPersistInfo(bar, 474, 494);
		}

		internal static void SetBarItemCaption(DevExpress.XtraBars.BarItem item, string caption, int key1, int key2)
		{
			while ((key2 ^ key1) != 63)
			{
			}
			CALVETO.Framework.ComponentAccessors.SetBarItemCaption(item, caption, 53, 54);
		}

		internal static void SetDockControlSize(DevExpress.XtraBars.BarDockControl dockControl, System.Drawing.Size size, int key1, int key2)
		{
			while ((key2 ^ key1) != 26)
			{
			}
			ControlHelpers.SetSize(dockControl, size, 242, 231);
		}

		internal static int ComputeSizeMetric(ref System.Drawing.Size size, int key1, int key2)
		{
			while ((key2 ^ key1) != 48)
			{
			}
			return ControlHelpers.GetSizeDimension(ref size, 888, 794);
		}

		internal static long ComputeHandleValue(System.IntPtr handle, int key1, int key2)
		{
			while ((key2 ^ key1) != 59)
			{
			}
			return UiHelpers2.IntPtrToLong(handle, 325, 338);
		}

		internal static void AttachFocusedNodeChanged(DevExpress.XtraTreeList.TreeList treeList, DevExpress.XtraTreeList.FocusedNodeChangedEventHandler handler, int key1, int key2)
		{
			while ((key2 ^ key1) != 2)
			{
			}
			CALVETO.Framework.ComponentAccessors.AddFocusedNodeChangedHandler(treeList, handler, 368, 348);
		}

		internal static void ApplyColumnSetting(DevExpress.XtraTreeList.Columns.TreeListColumn column, int value, int key1, int key2)
		{
			while ((key2 ^ key1) != 53)
			{
			}
			UiHelpers2.SetColumnLayout(column, value, 191, 232);
		}

		internal static void ApplyColumnFilterOption(DevExpress.XtraTreeList.Columns.TreeListOptionsColumnFilter options, bool value, int key1, int key2)
		{
			while ((key2 ^ key1) != 118)
			{
			}
			SetAllowFilter(options, value, 664, 717);
		}

		internal static void SetPanelImage(DevExpress.XtraEditors.PanelControl panel, System.Drawing.Image image, int key1, int key2)
		{
			while ((key2 ^ key1) != 60)
			{
			}
			CALVETO.Framework.ComponentAccessors.SetPanelContentImage(panel, image, 606, 589);
		}

		internal static void AttachBarToManager(DevExpress.XtraBars.BarManager manager, DevExpress.XtraBars.Bar bar, int key1, int key2)
		{
			while ((key2 ^ key1) != 117)
			{
			}
			ControlHelpers.SetMainMenu(manager, bar, 744, 679);
		}

		/// <summary>
		/// Chooses a path from key1 ^ key2. The values 126 to 128 each forward to
		/// UiHelpers.GetCharAt with a different fixed pair, and 129 reads the character itself. Any
		/// other value matches no case, so the outer loop repeats forever.
		/// </summary>
		internal static char GetCharAt(string text, int index, int key1, int key2)
		{
			while (true)
			{
				switch (key2 ^ key1)
				{
					case 126:
						return UiHelpers.GetCharAt(text, index, 862, 871);
					case 127:
						return UiHelpers.GetCharAt(text, index, 214, 239);
					case 128:
						return UiHelpers.GetCharAt(text, index, 329, 368);
					case 129:
						// For example, key1 = 1 and key2 = 128 give 129, so the string is indexed
						// directly and throws IndexOutOfRangeException when index is out of range.
						return text[index];
				}
			}
		}

		internal static System.Windows.Forms.Control.ControlCollection GetControls(System.Windows.Forms.Control control, int key1, int key2)
		{
			while ((key2 ^ key1) != 61)
			{
			}
			return control.Controls;
		}

		internal static void ResumeControlLayout(System.Windows.Forms.Control control, bool performLayout, int key1, int key2)
		{
			while ((key2 ^ key1) != 40)
			{
			}
			// When performLayout is true, any layout requests that are still pending run now.
			control.ResumeLayout(performLayout);
		}

		internal static string GetRequestedName(System.ResolveEventArgs args, int key1, int key2)
		{
			while ((key2 ^ key1) != 76)
			{
			}
			// Returns the display name of the assembly the resolve event is asking for.
			return args.Name;
		}

		internal static void SetEditableOption(DevExpress.XtraTreeList.TreeListOptionsBehavior options, bool editable, int key1, int key2)
		{
			while ((key2 ^ key1) != 14)
			{
			}
			// Sets the option directly on the passed options object, without going through another
			// helper.
			options.Editable = editable;
		}
	}
}
