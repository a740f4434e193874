// Stand-in for the DevExpress WinForms suite (not served by any registry): only the members this program calls.
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public partial class XtraForm
    {
        /// <summary>
        /// A form shown without activation leaves the focus where it was, as on Windows; Mono moves it
        /// to the form that shows (the main window's side window took the keys from the main window).
        /// </summary>
        protected override void SetVisibleCore(bool value)
        {
            Control focused = value && !Visible && ShowWithoutActivation ? Focused(Application.OpenForms.Cast<Control>()) : null;
            base.SetVisibleCore(value);
            if (focused != null && !focused.IsDisposed)
                focused.Focus();
        }

        private static Control Focused(System.Collections.Generic.IEnumerable<Control> controls)
        {
            foreach (Control control in controls)
            {
                Control found = control.Focused ? control : Focused(control.Controls.Cast<Control>());
                if (found != null)
                    return found;
            }
            return null;
        }
    }
}

namespace DevExpress.XtraTab
{
    public partial class XtraTabControl
    {
        /// <summary>
        /// Ctrl+PageDown and Ctrl+PageUp select the next and the previous page while a control on a page
        /// has the focus, as the Windows Forms tab control does on Windows (Mono's does it only while the
        /// tab control itself has the focus). The main window reaches its Search page so, whose header it
        /// hides.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if ((keyData == (Keys.Control | Keys.Next) || keyData == (Keys.Control | Keys.Prior)) && TabCount > 1)
            {
                SelectedIndex = (SelectedIndex + (keyData == (Keys.Control | Keys.Next) ? 1 : TabCount - 1)) % TabCount;
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
