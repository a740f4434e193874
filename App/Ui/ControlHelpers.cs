/*
 * Static pass-through helpers for tree lists, editors, controls, streams, collections and file
 * attributes. Each method hands its object arguments unchanged to another static helper and
 * returns that call's result, if any. Each ignores its two trailing int parameters and passes its
 * own fixed pair of integers instead, so a caller's values there have no effect. None of the
 * methods reads the class's static fields, and no call order is required.
 */
namespace App.Ui
{
    using System;
    using System.Collections;
    using System.Drawing;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;
    using System.Windows.Forms.Layout;
    using CALVETO.Framework;
    using DevExpress.LookAndFeel;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraTreeList;

    internal sealed partial class ControlHelpers
    {
        private static readonly char[] keyTokenChars;
        private static readonly string[] Labels;

        internal static IEnumerator GetItemEnumerator(ReadOnlyCollectionBase items, int check1, int check2)
        {
            // The helper's enumerator is returned as is; nothing here iterates over the items.
            return UiHelpers.GetItemEnumerator(items, 524, 578);
        }

        internal static void ApplyAttributes(FileSystemInfo info, FileAttributes attributes, int check1, int check2)
        {
            SetFileAttributes(info, attributes, 567, 526);
        }

        internal static int MeasureText(StringBuilder builder, int check1, int check2)
        {
            return ComponentAccessors.GetStringBuilderLength(builder, 10, 114);
        }

        internal static int CountArrangedElements(ArrangedElementCollection elements, int check1, int check2)
        {
            return UiHelpers.GetElementCount(elements, 379, 339);
        }

        internal static void WriteBuffer(Stream stream, byte[] buffer, int offset, int count, int check1, int check2)
        {
            // The offset and count are forwarded without checks, so any range checking against the
            // buffer is left to ComponentAccessors.WriteStreamBytes.
            ComponentAccessors.WriteStreamBytes(stream, buffer, offset, count, 220, 241);
        }

        internal static TreeListHitInfo HitTestNode(TreeList treeList, Point point, int check1, int check2)
        {
            return CalcHitInfo(treeList, point, 805, 831);
        }

        internal static void SetEditEnabled(BaseEdit edit, bool enabled, int check1, int check2)
        {
            SetBaseEditEnabled(edit, enabled, 991, 924);
        }

        internal static Keys ResolveKey(int check1, int check2)
        {
            // Takes no control or event argument, so the result comes only from
            // UiHelpers.GetModifierKeys.
            return UiHelpers.GetModifierKeys(884, 810);
        }

        internal static UserLookAndFeel GetLookAndFeel(RepositoryItem item, int check1, int check2)
        {
            return UiHelpers2.GetRepositoryLookAndFeel(item, 647, 713);
        }

        internal static OptionsLayoutTreeList GetLayoutOptions(TreeList treeList, int check1, int check2)
        {
            // Both constants here are 138, unlike the distinct pairs the other wrappers pass.
            return UiHelpers2.GetLayoutOptions(treeList, 138, 138);
        }

        internal static int CountItems(CollectionBase collection, int check1, int check2)
        {
            return UiHelpers.CollectionCount(collection, 420, 421);
        }

        internal static string[] SplitNames(string value, int check1, int check2)
        {
            // The string goes straight to UiHelpers2.GetSubdirectories, and this method does no
            // splitting of its own.
            return UiHelpers2.GetSubdirectories(value, 399, 424);
        }

        internal static IAsyncResult BeginInvokeOn(Control control, Delegate method, int check1, int check2)
        {
            // The IAsyncResult from ControlHelper.BeginInvokeDelegate is returned without this
            // method waiting on it.
            return ControlHelper.BeginInvokeDelegate(control, method, 9, 84);
        }

        internal static Keys TranslateKeyData(KeyEventArgs args, int check1, int check2)
        {
            return ControlHelper.GetKeyCode(args, 246, 217);
        }

        internal static void SetPopupEnabled(RepositoryItemPopupContainerEdit item, bool value, int check1, int check2)
        {
            // The bool is passed on as the value for ComponentAccessors.SetPopupCloseBehavior.
            ComponentAccessors.SetPopupCloseBehavior(item, value, 239, 144);
        }
    }
}
