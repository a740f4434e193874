/*
 * Forwards tree list, popup, wizard, docking, process, folder, hashing and binary-write calls to
 * helper classes, passing each call its own fixed pair of integers. Most methods ignore their keyA
 * and keyB arguments, and only the tree list update method reads them to choose an action. The
 * methods share no state and need no call order.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Security.Cryptography;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Helpers.Docking;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraWizard;
using Environment = System.Environment;

namespace App.Ui
{
    internal sealed partial class UiHelpers2
    {
        /// <summary>
        /// Passes value through as the tree list's state image list, so the caller decides what
        /// object is supplied.
        /// </summary>
        internal static void ApplyTreeListState(TreeList treeList, object value, int keyA, int keyB)
        {
            ControlHelper.SetStateImageList(treeList, value, 910, 903);
        }

        internal static SHA256 CreateSha256(string name, int keyA, int keyB)
        {
            return ControlHelpers.CreateSha256(name, 682, 705);
        }

        /// <summary>
        /// The returned node is whatever ControlHelper.FindNodeByKey yields for the key.
        /// </summary>
        internal static TreeListNode FindTreeListNode(TreeList treeList, object key, int keyA, int keyB)
        {
            return ControlHelper.FindNodeByKey(treeList, key, 842, 853);
        }

        internal static string GetWizardPageText(WizardControl wizard, int keyA, int keyB)
        {
            return ControlHelpers.GetFinishText(wizard, 307, 288);
        }

        internal static void ClosePopupEdit(PopupBaseEdit edit, int keyA, int keyB)
        {
            ControlHelpers.ShowPopupEdit(edit, 771, 849);
        }

        /// <summary>
        /// Returns the helper's result as a native-sized integer.
        /// </summary>
        internal static nint GetControlHandle(Control control, int keyA, int keyB)
        {
            return UiHelpers.GetControlHandle(control, 473, 466);
        }

        internal static void SetBarDockStyle(BarDockControl dockControl, DockStyle dock, int keyA, int keyB)
        {
            ControlHelpers.SetDockStyle(dockControl, dock, 793, 768);
        }

        internal static Process[] GetProcessesByName(string name, int keyA, int keyB)
        {
            return CALVETO.Framework.ComponentAccessors.FindProcessesByName(name, 498, 439);
        }

        /// <summary>
        /// Hands the handler to ControlHelpers.SubscribeAfterExpand for this tree list.
        /// </summary>
        internal static void RemoveNodeHandler(TreeList treeList, NodeEventHandler handler, int keyA, int keyB)
        {
            ControlHelpers.SubscribeAfterExpand(treeList, handler, 280, 330);
        }

        internal static string GetSpecialFolderPath(Environment.SpecialFolder folder, int keyA, int keyB)
        {
            return ControlHelpers.GetSpecialFolderPath(folder, 13, 12);
        }

        internal static void EndTreeListUpdate(TreeList treeList, int keyA, int keyB)
        {
            // XOR of the keys picks the action. With keyA 1 and keyB 26 the result is 27, which
            // ends the batch update. With keyA 0 and keyB 26 the result is 26, which expands all
            // nodes through UiHelpers. Any other result does nothing.
            int selector = keyB ^ keyA;
            if (selector == 27)
            {
                treeList.EndUpdate();
            }
            else if (selector == 26)
            {
                UiHelpers.ExpandAllNodes(treeList, 930, 905);
            }
        }

        /// <summary>
        /// Returns the int produced by ControlHelpers.AddColumnStyle for this style and collection.
        /// </summary>
        internal static int IndexOfColumnStyle(TableLayoutColumnStyleCollection styles, ColumnStyle style, int keyA, int keyB)
        {
            return ControlHelpers.AddColumnStyle(styles, style, 354, 340);
        }

        internal static BarDockControls GetBarDockControls(BarManager manager, int keyA, int keyB)
        {
            return UiHelpers.GetDockControls(manager, 589, 521);
        }

        /// <summary>
        /// The writer is not flushed or disposed here, so the caller keeps that responsibility.
        /// </summary>
        internal static void WriteBinaryData(BinaryWriter writer, int value, int keyA, int keyB)
        {
            UiHelpers.WriteInt32(writer, value, 531, 625);
        }
    }
}
