/*
 * Static helpers that forward event wiring, tree-node value reads and bar docking and option
 * settings to shared UI helper routines, each passing its own fixed pair of integers; only the
 * option-flag helper reads the caller's keys, to choose its target.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

using App.Ui;

using CALVETO.Localization;

namespace CALVETO.Organizer
{
    public partial class OrgLocationControl : XtraUserControl, IComponentsPublisher
    {
        internal static void AttachHandler(Control control, EventHandler handler, int key1, int key2)
        {
            UiHelpers2.ApplyControlEvent(control, handler, 882, 807);
        }

        internal static object ReadTreeNodeValue(TreeList treeList, TreeListNode node, int key1, int key2)
        {
            return UiHelpers2.GetNodeValue(treeList, node, 337, 279);
        }

        internal static void ApplyBarDockStyle(Bar bar, BarCanDockStyle dockStyle, int key1, int key2)
        {
            ControlHelper.ApplyBarDocking(bar, dockStyle, 128, 254);
        }

        internal static void ApplyBarOption(BarOptions options, bool value, int key1, int key2)
        {
            ControlHelper.ApplyBarOptions(options, value, 123, 108);
        }

        internal static void ApplyBarOptionFlags(BarOptions options, bool value, int key1, int key2)
        {
            // The XOR of the keys picks the target: equal keys give 0, and keys differing only in
            // the lowest bit (for example 3 and 2) give 1; any other result leaves the options
            // unchanged.
            switch (key2 ^ key1)
            {
                case 1:
                    UiHelpers.SetBarOptionFlag(options, value, 598, 564);
                    break;
                case 0:
                    StringDecoder.ApplyBarLayout(options, value, 841, 830);
                    break;
            }
        }
    }
}
