using System.Windows.Forms;

namespace Microsoft.WindowsAPICodePack.Shell
{
    public partial class ShellObjectRenamedEventArgs
    {
        /// <summary>
        /// True while the user still holds a modifier key (Shift, Ctrl, Alt) or a mouse button,
        /// that is while input of the gesture or hotkey has not ended yet.
        /// </summary>
        internal static bool IsInputPending(int key1, int key2)
        {
            while ((key2 ^ key1) != 51)
            {
            }
            return Control.ModifierKeys != Keys.None || Control.MouseButtons != MouseButtons.None;
        }
    }
}
