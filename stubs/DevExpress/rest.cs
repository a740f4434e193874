// Stand-in for the DevExpress WinForms suite (not served by any registry): only the members this program calls.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Mask
{
    public partial class MaskProperties
    {
        public bool BeepOnError { get; set; }
        public bool SaveLiteral { get; set; }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public partial class RepositoryItemProgressBar
    {
        private BorderStyles borderStyle;
        private Color startColor, endColor;
        public BorderStyles BorderStyle { get => borderStyle; set { borderStyle = value; OnChanged(); } }
        public Color StartColor { get => startColor; set { startColor = value; OnChanged(); } }
        public Color EndColor { get => endColor; set { endColor = value; OnChanged(); } }
    }
}

namespace DevExpress.XtraEditors.DXErrorProvider
{
    public partial class DXErrorProvider
    {
        // The text of an error whose type was set to None, so that another type shows it again.
        private readonly Dictionary<Control, string> hiddenErrors = new Dictionary<Control, string>();

        /// <summary>None hides the control's error icon; any other type shows its error text again.</summary>
        public void SetErrorType(Control control, ErrorType errorType)
        {
            string text;
            if (errorType == ErrorType.None)
            {
                text = provider.GetError(control);
                if (!string.IsNullOrEmpty(text))
                {
                    hiddenErrors[control] = text;
                    provider.SetError(control, "");
                }
            }
            else if (hiddenErrors.TryGetValue(control, out text))
            {
                hiddenErrors.Remove(control);
                provider.SetError(control, text);
            }
        }

        public void SetIconAlignment(Control control, ErrorIconAlignment value) => provider.SetIconAlignment(control, value);
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    /// <summary>The behaviour settings every column view has; GridOptionsBehavior adds the grid's own.</summary>
    public partial class ColumnViewOptionsBehavior
    {
        public DevExpress.Utils.DefaultBoolean AllowAddRows { get; set; }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public partial class GridOptionsBehavior : DevExpress.XtraGrid.Views.Base.ColumnViewOptionsBehavior
    {
    }
}
