/*
 * Static methods that pass their arguments unchanged to a matching helper in UiHelpers2,
 * ControlHelper, ControlHelpers or ComponentAccessors and return its result. Each one ignores its
 * own keyA and keyB and passes a fixed pair of integers written in its body instead, so callers
 * cannot change those two values.
 */
using System.Collections;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.Layout;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using CALVETO.Framework;

namespace App.Ui
{
    internal sealed partial class StringDecoder
    {
        /// <summary>
        /// The result is whatever UiHelpers2.ReadNodeState returns for the node; 525 and 518 are
        /// sent regardless of keyA and keyB.
        /// </summary>
        internal static bool IsNodeExpanded(TreeListNode node, int keyA, int keyB)
        {
            return UiHelpers2.ReadNodeState(node, 525, 518);
        }

        internal static string GetRegionName(RegionInfo region, int keyA, int keyB)
        {
            return ControlHelper.GetThreeLetterRegionName(region, 713, 747);
        }

        internal static string CombinePaths(string first, string second, string third, string fourth, int keyA, int keyB)
        {
            return ControlHelpers.CombinePaths(first, second, third, fourth, 863, 768);
        }

        internal static string GetMemberDisplayName(MemberInfo member, int keyA, int keyB)
        {
            return ComponentAccessors.GetMemberName(member, 1009, 908);
        }

        internal static void SetColumnCaption(TreeListColumn column, string caption, int keyA, int keyB)
        {
            ControlHelper.SetColumnName(column, caption, 824, 810);
        }

        internal static TreeListOptionsColumnFilter GetColumnFilterOptions(TreeListColumn column, int keyA, int keyB)
        {
            return ControlHelpers.GetColumnFilterOptions(column, 232, 186);
        }

        internal static Control.ControlCollection GetChildControls(Control control, int keyA, int keyB)
        {
            return ControlHelper.GetControls2(control, 379, 354);
        }

        internal static IEnumerator GetArrangedElementEnumerator(ArrangedElementCollection elements, int keyA, int keyB)
        {
            return ControlHelper.GetElementEnumerator(elements, 334, 264);
        }

        /// <summary>
        /// There is no range check on index here, so any bounds handling rests with
        /// ControlHelper.GetBackstageItem.
        /// </summary>
        internal static BackstageViewItemBase GetBackstageItem(BackstageViewControlItemCollecton items, int index, int keyA, int keyB)
        {
            return ControlHelper.GetBackstageItem(items, index, 835, 882);
        }

        /// <summary>
        /// The value goes straight to UiHelpers2.SleepThread; no row or column object is touched
        /// here.
        /// </summary>
        internal static void ApplyRowHeight(int value, int keyA, int keyB)
        {
            UiHelpers2.SleepThread(value, 222, 250);
        }

        /// <summary>
        /// This returns what UiHelpers2.GetStringLength gives for text; the method does no index
        /// lookup itself.
        /// </summary>
        internal static int GetStringIndex(string text, int keyA, int keyB)
        {
            return UiHelpers2.GetStringLength(text, 324, 339);
        }
    }
}
