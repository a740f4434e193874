using System.Windows.Forms;

namespace WebLinkCollection
{
    /// <summary>
    /// Showing and raising the program's windows.
    /// </summary>
    internal static partial class FormOperations
    {
        /// <summary>
        /// Shows the window: a minimized one is restored when showCommand is not 0; then it is
        /// activated.
        /// </summary>
        internal static void ShowForm(Form form, int showCommand)
        {
            if (form == null || form.IsDisposed)
                return;
            if (!form.Visible)
                form.Show();
            BringToFront(form, showCommand);
        }

        /// <summary>
        /// Brings the window to the front and activates it; a minimized one is restored first when
        /// showCommand is not 0.
        /// </summary>
        internal static void BringToFront(Form form, int showCommand)
        {
            if (form == null || form.IsDisposed)
                return;
            if (showCommand != 0 && form.WindowState == FormWindowState.Minimized)
                form.WindowState = FormWindowState.Normal;
            form.BringToFront();
            form.Activate();
        }
    }
}
