/*
 * Static forwarders that hand each argument, unchanged and in order, to a helper on
 * ComponentAccessors, ControlHelpers, ControlHelper or UiHelpers, or to SetUseDefaultLookAndFeel
 * on this same partial class. None keeps state or checks its inputs. Null, range and failure
 * handling is whatever the called helper does, and any return value comes back from it untouched.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using CALVETO.Framework;
using DevExpress.LookAndFeel;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraWizard;
using DevExpress.Utils;

namespace App.Ui
{
    internal sealed partial class UiHelpers2
    {
        internal static ToolStripItemCollection GetDropDownItems(ToolStripDropDownItem item)
        {
            return ComponentAccessors.GetDropDownMenuItems(item);
        }

        /// <summary>
        /// Makes the same SetControlSpacing call as SetControlMargin below, so both methods pass
        /// the padding to one helper.
        /// </summary>
        internal static void SetControlPadding(Control control, Padding padding)
        {
            ComponentAccessors.SetControlSpacing(control, padding);
        }

        internal static void ApplyAppearanceOptions(AppearanceOptions options, bool value)
        {
            ControlHelpers.SetUseFont(options, value);
        }

        internal static string GetSelectedPageName(WizardControl wizard)
        {
            return ControlHelpers.GetSelectedPageName(wizard);
        }

        internal static bool CompareWindowHandles(IntPtr first, IntPtr second)
        {
            return ControlHelper.CompareHandles(first, second);
        }

        /// <summary>
        /// Passes the index and text to UiHelpers.InsertText and returns the builder that call
        /// gives back.
        /// </summary>
        internal static StringBuilder AppendFormattedText(StringBuilder builder, int index, string text)
        {
            return UiHelpers.InsertText(builder, index, text);
        }

        internal static Control GetParentControl(Control control)
        {
            return ControlHelpers.GetParent(control);
        }

        /// <summary>
        /// The string returned here comes from UiHelpers.GetToolTip for this control.
        /// </summary>
        internal static string GetControlText(BaseControl control)
        {
            return UiHelpers.GetToolTip(control);
        }

        /// <summary>
        /// Column goes before row, in that order, to AddTableControl.
        /// </summary>
        internal static void PlaceControlInTable(TableLayoutControlCollection controls, Control control, int column, int row)
        {
            ControlHelper.AddTableControl(controls, control, column, row);
        }

        internal static Point ToClientPoint(Control control, Point point)
        {
            return ComponentAccessors.ConvertToClientPoint(control, point);
        }

        internal static void SetControlMargin(Control control, Padding padding)
        {
            ComponentAccessors.SetControlSpacing(control, padding);
        }

        internal static void SetBarText(Bar bar, string text)
        {
            ControlHelpers.SetBarText(bar, text);
        }

        /// <summary>
        /// Passes the flag to this partial class's SetUseDefaultLookAndFeel method.
        /// </summary>
        internal static void SetLookAndFeelEnabled(UserLookAndFeel lookAndFeel, bool value)
        {
            SetUseDefaultLookAndFeel(lookAndFeel, value);
        }
    }
}
