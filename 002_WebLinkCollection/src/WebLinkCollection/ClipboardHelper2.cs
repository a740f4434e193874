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
    /// Declares no members; only its usings tie it to DevExpress and Windows Forms.
    /// </summary>
    public class ClipboardHelper2
    {
    }
}
