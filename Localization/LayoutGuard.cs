using System.Windows.Forms;

namespace Localization
{
    internal static class LayoutGuard
    {
        /// <summary> True while the control is being disposed of, or once it has been. </summary>
        internal static bool IsSuspended(Control control, int key1, int key2)
        {
            while ((key2 ^ key1) != 3)
            {
            }
            return control.Disposing || control.IsDisposed;
        }
    }
}
