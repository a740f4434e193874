/*
 * Static forwarders that pass a popup edit, bar manager, scrollable control, wait handle or value
 * on to shared UI helper classes. Each call is gated by XOR-ing its two key arguments and
 * comparing the result with a fixed constant. A mismatched pair makes the call do nothing, or
 * return null for the text method, so callers must supply matching keys.
 */
using System.Threading;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraBars;
using App.Ui;

namespace CALVETO.Organizer {
    using CALVETO.Localization;

    public partial class OrgIndexSelectorPopup : XtraUserControl, IComponentsPublisher
    {
        internal static void SetPopupEditState(RepositoryItemPopupContainerEdit edit, bool value, int key1, int key2)
        {
            // Only two XOR results do anything. For example, key1 3 and key2 116 give 119 and set
            // close-on-outer-click, while any other result leaves the edit untouched.
            switch (key2 ^ key1)
            {
                case 119:
                    UiHelpers2.SetCloseOnOuterMouseClick(edit, value, 856, 814);
                    break;
                case 118:
                    UiHelpers.ConfigurePopup(edit, value, 480, 414);
                    break;
            }
        }

        internal static void ResetBarLayout(BarManager manager, Bar bar, int key1, int key2)
        {
            if ((key2 ^ key1) == 41)
            {
                ControlHelper.AttachBarToManager(manager, bar, 23, 98);
            }
        }

        internal static void ApplyScrollState(XtraScrollableControl control, bool value, int key1, int key2)
        {
            if ((key2 ^ key1) == 102)
            {
                ControlHelpers.ConfigureScrollableControl(control, value, 64, 29);
            }
        }

        internal static void WaitOnHandle(WaitHandle handle, int key1, int key2)
        {
            if ((key2 ^ key1) == 65)
            {
                ControlHelpers.WaitOnHandle(handle, 222, 245);
            }
        }

        internal static string ResolveDisplayText(object value, int key1, int key2)
        {
            if ((key2 ^ key1) == 65)
            {
                return UiHelpers2.ConvertToText(value, 951, 950);
            }
            // Null here means the keys did not match, not that the value had no text.
            return null;
        }

        internal static void RunStateSequence(int milliseconds, int key1, int key2)
        {
            while ((key2 ^ key1) != 60)
            {
            }
            Thread.Sleep(milliseconds);
        }
    }
}
