using System.Windows.Forms;

namespace Localization
{
    public partial class MessageControl
    {
        /// <summary>
        /// Shows or hides the control (Control.Visible). Callers name it through LinkEditorForm, a
        /// MessageControl.
        /// </summary>
        internal static void SetControlVisible(Control control, bool visible, int key1, int key2)
        {
            while ((key2 ^ key1) != 51)
            {
            }
            control.Visible = visible;
        }
    }
}
