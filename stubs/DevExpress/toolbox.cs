// Stand-in for the DevExpress WinForms suite (not served by any registry): only the members this program calls.
namespace DevExpress.XtraBars
{
    public partial class PopupMenu
    {
        /// <summary>Whether the menu is open on the screen.</summary>
        public bool Visible => Opened;
    }
}
