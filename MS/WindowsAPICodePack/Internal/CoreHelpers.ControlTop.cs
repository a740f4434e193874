using System.Windows.Forms;

namespace MS.WindowsAPICodePack.Internal
{
    internal static partial class CoreHelpers
    {
        /// <summary>
        /// The control's top edge in its parent.
        /// </summary>
        internal static int Ⴄ(Control control, int key1, int key2)
        {
            while ((key2 ^ key1) != 101)
            {
            }
            return control.Top;
        }
    }
}
