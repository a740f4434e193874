using System.Drawing;
using System.Windows.Forms;

namespace CALVETO.Framework {

/// <summary>
/// The key-less forms that the key-less variant App/Ui/UiHelpers2.KeylessForwarders.cs calls. Each forwards to the
/// keyed accessor with a pair that passes its gate.
/// </summary>
internal sealed partial class ComponentAccessors {
    internal static ToolStripItemCollection GetDropDownMenuItems(ToolStripDropDownItem item)
    {
        return GetDropDownMenuItems(item, 748, 718);
    }

    /// <summary>
    /// Sets Padding (the XOR-53 branch of the keyed form). UiHelpers2.SetControlPadding and
    /// SetControlMargin both call this form, so the key-less variant cannot reach Margin.
    /// </summary>
    internal static void SetControlSpacing(Control control, Padding spacing)
    {
        SetControlSpacing(control, spacing, 641, 692);
    }

    internal static Point ConvertToClientPoint(Control control, Point point)
    {
        return ConvertToClientPoint(control, point, 529, 630);
    }
}
}
