/*
 * Forwards calls for bar managers, ribbon backstage items, tree lists, editor buttons, control
 * events, file reading and SHA-1 creation to helpers in ControlHelper, ControlHelpers, UiHelpers
 * and this class. Each forwarding call passes its own fixed pair of integers instead of the
 * caller's key1 and key2. SubscribeHandleDestroyed and SetShowColumns first compare the caller's
 * keys and, on a match, act on the control directly.
 */
using System;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

using DevExpress.XtraEditors;

namespace App.Ui
{
    internal sealed partial class UiHelpers2
    {
        /// <summary>
        /// The flag reaches ControlHelper.SetBarManagerFlag together with 110 and 126, whatever
        /// keys the caller supplied.
        /// </summary>
        internal static void SetManagerState(DevExpress.XtraBars.BarManager manager, bool value, int key1, int key2)
        {
            global::App.Ui.ControlHelper.SetBarManagerFlag(manager, value, 110, 126);
        }

        internal static void RestoreLinks(DevExpress.XtraBars.LinksInfo links, DevExpress.XtraBars.LinkPersistInfo[] items, int key1, int key2)
        {
            AddLinkRange(links, items, 585, 567);
        }

        /// <summary>
        /// The returned SHA1 object comes from CreateHashAlgorithm in this class, which receives
        /// the text with 547 and 626.
        /// </summary>
        internal static System.Security.Cryptography.SHA1 HashText(string text, int key1, int key2)
        {
            return CreateHashAlgorithm(text, 547, 626);
        }

        internal static void ApplyBackstageCaption(DevExpress.XtraBars.Ribbon.BackstageViewItem item, string caption, int key1, int key2)
        {
            global::App.Ui.ControlHelpers.SetBackstageItemCaption(item, caption, 380, 261);
        }

        internal static void ConfigureBars(DevExpress.XtraBars.Bars bars, DevExpress.XtraBars.Bar[] items, int key1, int key2)
        {
            global::App.Ui.ControlHelper.AddBars(bars, items, 928, 916);
        }

        internal static void AssignShortcut(DevExpress.XtraBars.BarItem item, DevExpress.XtraBars.BarShortcut shortcut, int key1, int key2)
        {
            global::App.Ui.ControlHelper.SetItemShortcut(item, shortcut, 395, 463);
        }

        /// <summary>
        /// CreateSha1 always receives 17 and 50, so every call makes the same request whatever keys
        /// are given.
        /// </summary>
        internal static System.Security.Cryptography.SHA1 CreateSha1Hasher(int key1, int key2)
        {
            return CreateSha1(17, 50);
        }

        internal static void SubscribeHandleDestroyed(System.Windows.Forms.Control control, System.EventHandler handler, int key1, int key2)
        {
            // The handler is attached here only when key1 XOR key2 is 4, for example key1 = 1 and
            // key2 = 5; any other pair falls through to ControlHelpers.AddHandleDestroyedHandler
            // with 999 and 989.
            if ((key2 ^ key1) == 4)
            {
                control.HandleDestroyed += handler;
                return;
            }
            global::App.Ui.ControlHelpers.AddHandleDestroyedHandler(control, handler, 999, 989);
        }

        internal static System.IO.FileStream OpenFileForRead(string path, int key1, int key2)
        {
            return global::App.Ui.UiHelpers.OpenFileForRead(path, 833, 861);
        }

        internal static void SetShowColumns(DevExpress.XtraTreeList.TreeListOptionsView options, bool value, int key1, int key2)
        {
            // ShowColumns is set here only when key1 XOR key2 equals 92, such as 0 and 92 or 100
            // and 56; otherwise ApplyTreeListViewOption gets the value with 171 and 221.
            if ((key2 ^ key1) == 92)
            {
                options.ShowColumns = value;
                return;
            }
            ApplyTreeListViewOption(options, value, 171, 221);
        }

        internal static void ApplyControlEvent(System.Windows.Forms.Control control, System.EventHandler handler, int key1, int key2)
        {
            global::App.Ui.ControlHelper.AddDoubleClickHandler(control, handler, 560, 528);
        }

        internal static object GetNodeValue(DevExpress.XtraTreeList.TreeList treeList, DevExpress.XtraTreeList.Nodes.TreeListNode node, int key1, int key2)
        {
            return global::App.Ui.UiHelpers.GetNodeDataRecord(treeList, node, 123, 74);
        }

        /// <summary>
        /// The caller's array goes unchanged to UiHelpers.AddEditorButtons, which adds the buttons
        /// to the collection.
        /// </summary>
        internal static void RestoreEditorButtons(DevExpress.XtraEditors.Controls.EditorButtonCollection buttons, DevExpress.XtraEditors.Controls.EditorButton[] items, int key1, int key2)
        {
            global::App.Ui.UiHelpers.AddEditorButtons(buttons, items, 349, 276);
        }
    }
}
