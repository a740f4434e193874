/*
 * Hands each call on to a single helper in ControlHelpers, UiHelpers or UiHelpers2, or to an
 * unqualified helper method, and returns that helper's result. The callee gets a fixed int pair
 * written into the call, not the caller's key1 and key2. Only HandleWindowMessage reads its own
 * pair, to pick between two callees. No state is kept between calls.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList;

namespace App.Ui
{
    internal sealed partial class ControlHelper
    {
        internal static void SetPanelBorderStyle(DevExpress.XtraEditors.PanelControl panel, DevExpress.XtraEditors.Controls.BorderStyles borderStyle, int key1, int key2)
        {
            global::App.Ui.ControlHelpers.SetBorderStyle(panel, borderStyle, 824, 837);
        }

        internal static void SetPanelAlignment(DevExpress.XtraEditors.PanelControl panel, System.Drawing.ContentAlignment alignment, int key1, int key2)
        {
            global::App.Ui.ControlHelpers.SetContentImageAlignment(panel, alignment, 87, 95);
        }

        internal static System.Drawing.Point GetMouseLocation(System.Windows.Forms.MouseEventArgs args, int key1, int key2)
        {
            return global::App.Ui.ControlHelpers.GetMouseLocation(args, 857, 776);
        }

        internal static DevExpress.XtraTreeList.TreeListOptionsBehavior GetTreeListBehavior(DevExpress.XtraTreeList.TreeList treeList, int key1, int key2)
        {
            return global::App.Ui.UiHelpers2.GetTreeListBehaviorOptions(treeList, 29, 89);
        }

        internal static System.Collections.IEnumerator GetCollectionEnumerator(System.Collections.CollectionBase collection, int key1, int key2)
        {
            return GetCollectionEnumerator2(collection, 992, 934);
        }

        internal static IntPtr HandleWindowMessage(ref System.Windows.Forms.Message message, int key1, int key2)
        {
            // The keys are XORed and compared with 25. For example, key1 10 and key2 19 give 01010
            // XOR 10011 = 11001, which is 25, so the call goes to UiHelpers.GetMessageParameter.
            // Any pair with another XOR goes to UiHelpers2.GetMessageWParam.
            if ((key2 ^ key1) == 25)
            {
                return global::App.Ui.UiHelpers.GetMessageParameter(ref message, 343, 327);
            }

            return global::App.Ui.UiHelpers2.GetMessageWParam(ref message, 878, 879);
        }

        internal static object GetEditValue(DevExpress.XtraEditors.BaseEdit edit, int key1, int key2)
        {
            return GetEditValue2(edit, 897, 929);
        }

        internal static int ProcessIntReference(ref int value, int key1, int key2)
        {
            // Because value is passed by reference, any change the callee makes reaches the
            // caller's variable.
            return global::App.Ui.UiHelpers.IncrementCounter(ref value, 205, 155);
        }

        internal static void SetStateImageHandler(DevExpress.XtraTreeList.TreeList treeList, DevExpress.XtraTreeList.GetStateImageEventHandler handler, int key1, int key2)
        {
            AddGetStateImageHandler(treeList, handler, 416, 455);
        }

        internal static string[] SplitByDelimiter(string first, string second, int key1, int key2)
        {
            // Both strings go to UiHelpers2.ListFileSystemEntries in their original order, and its
            // array is returned unchanged.
            return global::App.Ui.UiHelpers2.ListFileSystemEntries(first, second, 240, 158);
        }

        internal static void SetBarDockStyle(DevExpress.XtraBars.Bar bar, DevExpress.XtraBars.BarDockStyle dockStyle, int key1, int key2)
        {
            SetDockStyle(bar, dockStyle, 260, 316);
        }

        internal static System.Drawing.Color CreateColor(int key1, int key2)
        {
            // No color is built here; the result is whatever UiHelpers.GetWindowColor returns.
            return global::App.Ui.UiHelpers.GetWindowColor(389, 454);
        }

        internal static object CreateDefaultInstance(System.Type type, int key1, int key2)
        {
            return global::App.Ui.UiHelpers2.CreateInstanceOf(type, 498, 419);
        }

        internal static int GetStringBuilderLength(System.Text.StringBuilder builder, int key1, int key2)
        {
            // The length returned is the value GetBuilderCapacity yields for the builder; this
            // method reads nothing from the builder itself.
            return GetBuilderCapacity(builder, 165, 169);
        }

        internal static System.Windows.Forms.ContextMenuStrip GetControlContextMenu(System.Windows.Forms.Control control, int key1, int key2)
        {
            return global::App.Ui.UiHelpers2.GetContextMenuStrip(control, 274, 352);
        }
    }
}
