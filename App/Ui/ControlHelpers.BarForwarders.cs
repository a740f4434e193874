/*
 * Thin static forwarders on the ControlHelpers partial class cover bar, tree list, appearance,
 * mutex, hashing and text operations. Each one passes its real arguments to a helper in UiHelpers,
 * UiHelpers2, ControlHelper, ComponentAccessors or this class. The caller's firstKey and secondKey
 * are discarded everywhere except SetBarDockRow, and each call sends its own fixed pair of
 * integers in their place. No state is shared, so the methods can be called in any order.
 */
namespace App.Ui
{
    using CALVETO.Framework;
    using DevExpress.Utils;
    using DevExpress.XtraBars;
    using DevExpress.XtraTreeList;
    using DevExpress.XtraTreeList.Nodes;
    using System;
    using System.Drawing;
    using System.Security.Cryptography;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;

    internal sealed partial class ControlHelpers
    {
        /// <summary>
        /// The manager is the only caller value that reaches the helper, and its result is returned
        /// unchanged.
        /// </summary>
        internal static BarItems GetBarItems(BarManager manager, int firstKey, int secondKey)
        {
            return UiHelpers2.GetBarItems(manager, 58, 65);
        }

        internal static void ApplyControlState(Control control, bool value, int firstKey, int secondKey)
        {
            ControlHelper.SetAutoSize(control, value, 327, 365);
        }

        internal static void FreeHandle(IntPtr handle, int firstKey, int secondKey)
        {
            UiHelpers2.FreeGlobalMemory(handle, 128, 246);
        }

        internal static TreeListNode FindTreeNode(TreeList treeList, int firstKey, int secondKey)
        {
            return ComponentAccessors.GetFocusedTreeNode(treeList, 406, 442);
        }

        internal static char GetCharAt(string text, int index, int firstKey, int secondKey)
        {
            return UiHelpers.GetCharAt(text, index, 962, 1019);
        }

        internal static void SetItemAlignment(BarItem item, BarItemLinkAlignment alignment, int firstKey, int secondKey)
        {
            UiHelpers.SetBarItemAlignment(item, alignment, 589, 603);
        }

        /// <summary>
        /// This is the only method that reads its keys, and it uses the XOR of the two to choose
        /// between a direct assignment and the helper route.
        /// </summary>
        internal static void SetBarDockRow(Bar bar, int row, int firstKey, int secondKey)
        {
            // With firstKey 0 and secondKey 25 the XOR is 25, so DockRow is set here. With 3 and
            // 25 it is 26, so control falls through to the helper with the same row value.
            if ((secondKey ^ firstKey) == 25)
            {
                bar.DockRow = row;
                return;
            }
            // Reached for every key pair whose XOR is not 25, and only the fixed pair is passed
            // on, not the incoming keys.
            UiHelpers2.SetBarDockColumn(bar, row, 554, 571);
        }

        internal static void SetItemCaption(BarItem item, string text, int firstKey, int secondKey)
        {
            UiHelpers2.SetBarItemName(item, text, 314, 256);
        }

        internal static void ApplyAppearance(AppearanceOptions options, bool value, int firstKey, int secondKey)
        {
            ComponentAccessors.SetUseBackColor(options, value, 438, 411);
        }

        /// <summary>
        /// Forwards to CloseMutex in this partial class rather than to an outside helper.
        /// </summary>
        internal static void DisposeMutex(Mutex mutex, int firstKey, int secondKey)
        {
            CloseMutex(mutex, 732, 661);
        }

        internal static SHA512 CreateSha512(int firstKey, int secondKey)
        {
            return ControlHelper.CreateSha512(181, 255);
        }

        /// <summary>
        /// ResolveTextCore also lives in this class, and whatever string it returns is passed back
        /// unchanged.
        /// </summary>
        internal static string ResolveText(string text, int firstKey, int secondKey)
        {
            return ResolveTextCore(text, 156, 253);
        }

        internal static StringBuilder AppendText(StringBuilder builder, string text, int firstKey, int secondKey)
        {
            return ComponentAccessors.AppendStringText(builder, text, 1007, 983);
        }

        /// <summary>
        /// The location comes straight from the helper for the given event arguments, with no
        /// offset applied here.
        /// </summary>
        internal static Point GetToolTipLocation(ToolTipControllerGetActiveObjectInfoEventArgs e, int firstKey, int secondKey)
        {
            return UiHelpers2.GetControlMousePosition(e, 563, 567);
        }
    }
}
