/*
 * Each static method forwards its arguments to a helper in ControlHelpers, ControlHelper,
 * UiHelpers, an accessor class or this class, and returns that helper's result where there is one.
 * The check1 and check2 parameters are never read: each forward passes its own fixed pair of
 * integers instead. No state is kept here, so the methods can be called in any order.
 */
using System;
using System.Drawing;

namespace App.Ui {
    internal sealed partial class UiHelpers2 {
        internal static DevExpress.XtraTreeList.Columns.TreeListColumnCollection GetColumns(DevExpress.XtraTreeList.TreeList treeList, int check1, int check2) {
            // The caller's check values are dropped and the collection comes back exactly as
            // ControlHelpers.GetColumns returns it.
            return ControlHelpers.GetColumns(treeList, 651, 686);
        }

        internal static bool MatchesBinding(object first, object second, int check1, int check2) {
            return UiHelpers.AreSameReference(first, second, 240, 203);
        }

        internal static void ApplySize(System.Windows.Forms.Control control, Size size, int check1, int check2) {
            // The size is handed to SetMinimumSize on the control.
            ControlHelper.SetMinimumSize(control, size, 124, 3);
        }

        internal static int ReadPointValue(ref Point point, int check1, int check2) {
            // The result is whatever GetPointX returns, and point goes by ref, so that helper can
            // change the caller's Point.
            return ControlHelper.GetPointX(ref point, 974, 921);
        }

        internal static void SetVisibility(System.Windows.Forms.Control control, bool value, int check1, int check2) {
            // The value is handed to ControlHelpers.SetCausesValidation on the control, so the
            // effect is whatever that helper does with it.
            ControlHelpers.SetCausesValidation(control, value, 423, 404);
        }

        internal static void ApplyLayoutOptions(DevExpress.XtraTreeList.OptionsLayoutTreeList options, bool value, int check1, int check2) {
            CALVETO.Framework.ComponentAccessors.SetAddNewColumns(options, value, 1, 13);
        }

        internal static DevExpress.XtraEditors.Controls.EditorButtonCollection GetEditorButtons2(DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit item, int check1, int check2) {
            // Calls this class's own GetEditorButtons with a fixed pair rather than the caller's
            // values.
            return GetEditorButtons(item, 144, 154);
        }

        internal static int FindCharIndex(string text, char[] chars, int check1, int check2) {
            // Returns IndexOfAnyChar's index unchanged.
            return IndexOfAnyChar(text, chars, 573, 537);
        }

        internal static void HookAssemblyResolve(AppDomain domain, ResolveEventHandler handler, int check1, int check2) {
            CALVETO.Framework.ComponentAccessors.AddResourceResolveHandler(domain, handler, 47, 75);
        }

        internal static void RegisterMessageFilter(System.Windows.Forms.IMessageFilter filter, int check1, int check2) {
            ControlHelpers.AddMessageFilter(filter, 716, 645);
        }

        internal static void BindTreeListEvent(DevExpress.XtraTreeList.TreeList treeList, EventHandler handler, int check1, int check2) {
            // The handler is passed to AddSelectionChangedHandler for the tree list.
            ControlHelper.AddSelectionChangedHandler(treeList, handler, 590, 548);
        }

        internal static void BindKeyDown(System.Windows.Forms.Control control, System.Windows.Forms.KeyEventHandler handler, int check1, int check2) {
            ControlHelper.AddKeyDownHandler(control, handler, 695, 765);
        }

        internal static void BindKeyPress(System.Windows.Forms.Control control, System.Windows.Forms.KeyPressEventHandler handler, int check1, int check2) {
            UiHelpers.AddKeyPressHandler(control, handler, 199, 158);
        }
    }
}
