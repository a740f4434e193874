/*
 * Thin forwarding methods on the partial UiHelpers class, each passing its arguments on to a
 * helper in ControlHelpers, ComponentAccessors, ControlHelper, UiHelpers2 or this class. Every
 * method ignores the key1 and key2 it receives and passes the callee its own fixed pair of
 * integers instead, so the caller's values never reach the target.
 */
namespace App.Ui
{
    using CALVETO.Framework;
    using DevExpress.Utils;
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    internal sealed partial class UiHelpers
    {
        internal static void SetAppearanceFont(AppearanceObject appearance, Font font, int key1, int key2)
        {
            // The font is passed straight through, and what gets applied depends entirely on
            // SetAppearanceFont2.
            SetAppearanceFont2(appearance, font, 24, 37);
        }

        internal static AppearanceOptions GetAppearanceOptions(AppearanceObject appearance, int key1, int key2)
        {
            return ControlHelpers.GetAppearanceOptions(appearance, 310, 357);
        }

        internal static bool AreTypesCompatible(Type sourceType, Type targetType, int key1, int key2)
        {
            // Compatibility is decided by AreTypesEqual, so this returns whatever that equality
            // check gives for the two types.
            return AreTypesEqual(sourceType, targetType, 862, 878);
        }

        internal static string[] BuildStringList(int key1, int key2)
        {
            // Returns the array from GetLogicalDriveNames unchanged; no list is built here.
            return ComponentAccessors.GetLogicalDriveNames(329, 351);
        }

        internal static int CompareWithComparison(string first, string second, StringComparison comparison, int key1, int key2)
        {
            // The comparison mode is forwarded as given, so the caller chooses ordinal or
            // culture-aware behaviour.
            return CompareStrings(first, second, comparison, 546, 535);
        }

        internal static string ResolveText(string text, int startIndex, int key1, int key2)
        {
            // The returned text comes from GetStringSuffix, starting at startIndex.
            return ComponentAccessors.GetStringSuffix(text, startIndex, 1010, 896);
        }

        internal static TimeSpan ConvertToTimeSpan(double milliseconds, int key1, int key2)
        {
            return ComponentAccessors.ConvertMillisecondsToTimeSpan(milliseconds, 637, 572);
        }

        internal static char GetPressedChar(KeyPressEventArgs e, int key1, int key2)
        {
            return ControlHelper.GetKeyChar(e, 938, 910);
        }

        internal static void ApplyPanelAutoSize(Panel panel, AutoSizeMode autoSizeMode, int key1, int key2)
        {
            ControlHelpers.SetPanelAutoSize(panel, autoSizeMode, 109, 68);
        }

        internal static void ApplyXtraPanelAutoSize(XtraPanel panel, AutoSizeMode autoSizeMode, int key1, int key2)
        {
            // This overload takes a DevExpress XtraPanel and routes to UiHelpers2, while the
            // WinForms Panel overload above routes to ControlHelpers.
            UiHelpers2.SetPanelAutoSizeMode(panel, autoSizeMode, 367, 358);
        }

        internal static string GetBarItemCaption(BarItem barItem, int key1, int key2)
        {
            return UiHelpers2.GetBarItemCaption(barItem, 273, 352);
        }

        internal static void ApplyBarOptions(BarOptions barOptions, bool value, int key1, int key2)
        {
            ControlHelpers.SetBarOptionValue(barOptions, value, 902, 927);
        }

        internal static void ConfigureBarManager(BarManager barManager, int maxItemId, int key1, int key2)
        {
            // This method only forwards maxItemId to SetMaxItemId.
            SetMaxItemId(barManager, maxItemId, 531, 596);
        }

        internal static BarItemLinkCollection GetPopupLinks(PopupMenu popupMenu, int key1, int key2)
        {
            // Returns the collection from GetPopupMenuItemLinks without wrapping or copying it
            // here.
            return ComponentAccessors.GetPopupMenuItemLinks(popupMenu, 877, 895);
        }
    }
}
