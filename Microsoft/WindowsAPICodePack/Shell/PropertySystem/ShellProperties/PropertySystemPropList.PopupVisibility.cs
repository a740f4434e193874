using DevExpress.XtraBars;

namespace Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties
{
    public partial class PropertySystemPropList
    {
        /// <summary> Whether the popup menu is open. </summary>
        internal static bool IsPopupOpen(PopupMenu menu, int key1, int key2)
        {
            while ((key2 ^ key1) != 35)
            {
            }
            return menu.Visible;
        }
    }
}
