using System.Security.Principal;
using Microsoft.Win32;
using DevExpress.Utils;
using DevExpress.Utils.Paint;
using DevExpress.Skins;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using System.Windows.Forms;
using DevExpress.Utils.Menu;

namespace WebLinkCollection    
{
    /// <summary>
    /// The folder picker of the shortcut wizard.
    /// </summary>
    public class ClipboardHelper2
    {
        /// <summary>
        /// Asks the user for a folder with the shell's folder browser, owned by the given window;
        /// null when the user cancels.
        /// </summary>
        public static CALVETO.Framework.ShellPathInfo GetItem(System.IntPtr owner_window, string title)
        {
            return CALVETO.Framework.ShellPathInfo.BrowseFolder(owner_window, title);
        }
    }
}
