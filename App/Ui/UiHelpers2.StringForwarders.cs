/*
 * Each method forwards its arguments to a helper on another class or on this partial class. It
 * hands over a fixed integer pair in place of its own trailing pair and returns the helper's
 * result unchanged. Only CompareStrings and TransformString read their own pair, using the XOR of
 * the two values to choose which fixed pair or which helper to call.
 */
using CALVETO.Framework;
namespace App.Ui
{
    internal sealed partial class UiHelpers2
    {
        internal static void SetBarItemVisibility(DevExpress.XtraBars.BarItem item, DevExpress.XtraBars.BarItemVisibility visibility, int keyA, int keyB)
        {
            ControlHelpers.SetBarItemVisibility(item, visibility, 983, 932);
        }

        internal static DevExpress.XtraBars.BarManagerProperties GetBarManagerProperties(DevExpress.XtraBars.BarAndDockingController controller, int keyA, int keyB)
        {
            return ComponentAccessors.GetBarProperties(controller, 594, 638);
        }

        internal static DevExpress.Utils.AppearanceObject GetControlAppearance(DevExpress.XtraEditors.XtraScrollableControl control, int keyA, int keyB)
        {
            return ComponentAccessors.GetScrollableAppearance(control, 208, 194);
        }

        internal static void ApplyBarManagerSetting(DevExpress.XtraBars.BarManagerProperties properties, bool value, int keyA, int keyB)
        {
            UiHelpers.SetAllowLinkLighting(properties, value, 250, 172);
        }

        internal static void ApplyQueryValue(DevExpress.XtraEditors.Controls.QueryResultValueEventArgs args, object value, int keyA, int keyB)
        {
            // SetQueryResultValue is called unqualified, so it resolves among this class's own
            // members.
            SetQueryResultValue(args, value, 354, 348);
        }

        internal static System.Text.Encoding GetTextEncoding(int keyA, int keyB)
        {
            return ControlHelper.GetUnicodeEncoding(761, 767);
        }

        /// <summary>
        /// Because value is passed by ref, anything FormatInt writes into it reaches the caller's
        /// variable.
        /// </summary>
        internal static string ResolveStringValue(ref int value, string format, int keyA, int keyB)
        {
            return FormatInt(ref value, format, 936, 919);
        }

        internal static int CompareStrings(string text, string value, int keyA, int keyB)
        {
            // The XOR picks the fixed pair: keyA 100 and keyB 23 give 115 and take the first call,
            // while any other result takes the second; both calls go to the same helper.
            if ((keyB ^ keyA) == 115)
            {
                return ControlHelper.FindTextPosition(text, value, 282, 334);
            }
            return ControlHelper.FindTextPosition(text, value, 141, 222);
        }

        internal static void BindTreeListData(DevExpress.XtraTreeList.TreeList treeList, object dataSource, int keyA, int keyB)
        {
            ComponentAccessors.SetTreeListDataSource(treeList, dataSource, 50, 28);
        }

        internal static string TransformString(string text, int keyA, int keyB)
        {
            // An XOR of 55, for example keyA 50 and keyB 5, sends text to GetPathPart, and every
            // other combination goes to GetNormalizedName.
            if ((keyB ^ keyA) == 55)
            {
                return ControlHelpers.GetPathPart(text, 294, 283);
            }
            return ComponentAccessors.GetNormalizedName(text, 756, 684);
        }

        internal static void ApplyStringPair(string source, string destination, int keyA, int keyB)
        {
            // Both strings go to ControlHelpers.MoveFile, source first and destination second.
            ControlHelpers.MoveFile(source, destination, 645, 667);
        }

        internal static string GetProcessName(System.Diagnostics.Process process, int keyA, int keyB)
        {
            return ControlHelper.GetProcessName(process, 275, 360);
        }

        internal static void AddBarItems2(DevExpress.XtraBars.BarItems items, DevExpress.XtraBars.BarItem[] newItems, int keyA, int keyB)
        {
            // AddBarItems is called unqualified, so it resolves among this class's own members.
            AddBarItems(items, newItems, 887, 880);
        }
    }
}
