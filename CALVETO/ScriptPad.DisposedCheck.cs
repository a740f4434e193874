using System.Windows.Forms;

namespace CALVETO
{
    public partial class ScriptPad
    {
        /// <summary>
        /// True when the control has been disposed.
        /// </summary>
        internal static bool Ⴄ(Control control, int key1, int key2)
        {
            while ((key2 ^ key1) != 56)
            {
            }
            return control.IsDisposed;
        }
    }
}
