/*
 * Static forwarders that each pass one call or property access through to a .NET or DevExpress
 * member and return or assign its result, so callers reach these members only through this class.
 * Every method takes two trailing int arguments, and SetColumnLayout is the one whose behavior
 * depends on them.
 */
using System;
namespace App.Ui
{
    internal sealed partial class UiHelpers2
    {
        /// <summary>
        /// Uses static object.Equals: two nulls or the same reference give true, one null gives
        /// false, otherwise first.Equals(second) decides.
        /// </summary>
        internal static bool ObjectsEqual(object first, object second, int key1, int key2)
        {
            return object.Equals(first, second);
        }
        /// <summary>
        /// Returns -1 when no character from chars occurs in text; IndexOfAnyChar below follows the
        /// same rule but searches from the start.
        /// </summary>
        internal static int LastIndexOfAnyChar(string text, char[] chars, int key1, int key2)
        {
            return text.LastIndexOfAny(chars);
        }
        internal static System.Reflection.Assembly GetRequestingAssembly(System.ResolveEventArgs args, int key1, int key2)
        {
            return args.RequestingAssembly;
        }
        /// <summary>
        /// The XOR of the two keys picks which column property receives value.
        /// </summary>
        internal static void SetColumnLayout(DevExpress.XtraTreeList.Columns.TreeListColumn column, int value, int key1, int key2)
        {
            // With key1 = 80 and key2 = 7, 80 ^ 7 = 87, so MinWidth is set; any other pair, such
            // as 80 and 6 giving 86, sets VisibleIndex instead.
            if ((key2 ^ key1) == 87)
            {
                column.MinWidth = value;
            }
            else
            {
                column.VisibleIndex = value;
            }
        }
        internal static DevExpress.XtraBars.LinksInfo GetLinksPersistInfo(DevExpress.XtraBars.PopupMenu menu, int key1, int key2)
        {
            return menu.LinksPersistInfo;
        }
        internal static DevExpress.XtraBars.Ribbon.BackstageViewControlItemCollecton GetBackstageItems(DevExpress.XtraBars.Ribbon.BackstageViewControl backstage, int key1, int key2)
        {
            return backstage.Items;
        }
        internal static string GetCultureDisplayName(System.Globalization.CultureInfo culture, int key1, int key2)
        {
            return culture.DisplayName;
        }
        internal static char[] InvalidFileNameChars(int key1, int key2)
        {
            return System.IO.Path.GetInvalidFileNameChars();
        }
        internal static DevExpress.XtraEditors.Controls.EditorButtonCollection GetEditorButtons(DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit editor, int key1, int key2)
        {
            return editor.Buttons;
        }
        internal static int IndexOfAnyChar(string text, char[] chars, int key1, int key2)
        {
            return text.IndexOfAny(chars);
        }
        internal static string GetLinkCaption(DevExpress.XtraBars.BarItemLink link, int key1, int key2)
        {
            return link.Caption;
        }
        /// <summary>
        /// The returned pointer refers to unmanaged memory that stays allocated until
        /// Marshal.FreeHGlobal is called on it.
        /// </summary>
        internal static nint AllocAnsiString(string text, int key1, int key2)
        {
            return System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(text);
        }
        internal static void SetItemHint(DevExpress.XtraBars.BarItem item, string hint, int key1, int key2)
        {
            item.Hint = hint;
        }
        internal static object GetResourceObject(System.Resources.ResourceManager manager, string name, int key1, int key2)
        {
            return manager.GetObject(name);
        }
        internal static void SetItemGlyph(DevExpress.XtraBars.BarItem item, System.Drawing.Image glyph, int key1, int key2)
        {
            item.Glyph = glyph;
        }
        internal static System.Windows.Forms.TableLayoutControlCollection GetTableControls(System.Windows.Forms.TableLayoutPanel panel, int key1, int key2)
        {
            return panel.Controls;
        }
        internal static DevExpress.XtraTreeList.TreeListOptionsBehavior GetTreeListBehaviorOptions(DevExpress.XtraTreeList.TreeList treeList, int key1, int key2)
        {
            return treeList.OptionsBehavior;
        }
        /// <summary>
        /// Lists files and subdirectories matching searchPattern in path itself only, not in nested
        /// directories.
        /// </summary>
        internal static string[] ListFileSystemEntries(string path, string searchPattern, int key1, int key2)
        {
            return System.IO.Directory.GetFileSystemEntries(path, searchPattern);
        }
        /// <summary>
        /// Needs a public parameterless constructor on type, otherwise Activator throws
        /// MissingMethodException.
        /// </summary>
        internal static object CreateInstanceOf(System.Type type, int key1, int key2)
        {
            return System.Activator.CreateInstance(type);
        }
        internal static System.Windows.Forms.ContextMenuStrip GetContextMenuStrip(System.Windows.Forms.Control control, int key1, int key2)
        {
            return control.ContextMenuStrip;
        }
        /// <summary>
        /// The pointer is widened to long, so the value is kept whether the process is 32-bit or
        /// 64-bit.
        /// </summary>
        internal static long IntPtrToLong(nint pointer, int key1, int key2)
        {
            return (long)(System.IntPtr)pointer;
        }
        /// <summary>
        /// An index outside 0 to text.Length - 1 throws IndexOutOfRangeException.
        /// </summary>
        internal static char GetCharAt(string text, int index, int key1, int key2)
        {
            return text[index];
        }
    }
}
