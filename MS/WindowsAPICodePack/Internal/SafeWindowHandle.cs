/*
 * Wraps a native window handle whose ReleaseHandle skips handles judged invalid and closes the
 * rest, and adds two static helpers that set a layout property on a WinForms Panel or a DevExpress
 * EditorButton.
 */
using System.Runtime.ConstrainedExecution;
using System.Security;

namespace MS.WindowsAPICodePack.Internal
{
    /// <summary>
    /// Safe interop handle.
    /// </summary>
    public class SafeWindowHandle : ZeroInvalidHandle
    {
        #region Constructors

        public SafeWindowHandle() : base()
        {
        }
        #endregion

        #region Protected members

        /// <summary>
        /// Releases the window handle.
        /// </summary>
        protected override bool ReleaseHandle()
        {
            // An invalid handle has nothing to close, so release reports success without calling
            // CloseHandle.
            if (WebLinkCollection.SetPassword.IsInvalidHandle(this, 36, 36))
            {
                return true;
            }
            // A zero result from CloseHandle is reported as a failed release.
            if (Localization.HandleValidity.CloseHandle(handle) == 0)
            {
                return false;
            }
            return true;
        }
        #endregion

        internal static void SetPanelAutoSizeMode(System.Windows.Forms.Panel panel, System.Windows.Forms.AutoSizeMode mode, int key, int check)
        {
            panel.AutoSizeMode = mode;
        }
        internal static void SetButtonImageLocation(DevExpress.XtraEditors.Controls.EditorButton button, DevExpress.XtraEditors.ImageLocation location, int key, int check)
        {
            button.ImageLocation = location;
        }
    }
}
