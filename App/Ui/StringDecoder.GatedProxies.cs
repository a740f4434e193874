using System;
using System.IO;
using DevExpress.XtraWizard;

namespace App.Ui
{
    /// <summary>
    /// Proxies that the callers use but that the first commit does not hold. Each runs only when
    /// key1 XOR key2 equals the value of the callers' literal pairs; any other pair spins forever.
    /// Where a present proxy does the same thing, the member forwards to it with a pair that
    /// passes that proxy's gate.
    /// </summary>
    internal sealed partial class StringDecoder
    {
        /// <summary>
        /// Releases the COM pointer (ShellPathInfo.GetUIObjectOf, the parent folder) and returns
        /// the new reference count, through UiHelpers.ReleaseComObject.
        /// </summary>
        internal static int GetHandleValue(IntPtr handle, int key1, int key2)
        {
            while ((key2 ^ key1) != 70)
            {
            }
            return UiHelpers.ReleaseComObject(handle, 961, 1002);
        }

        /// <summary>
        /// The file open behind OrgLocationControl.OpenFile, which every data-file read and write
        /// uses.
        /// </summary>
        internal static FileStream OpenFile(string path, FileMode mode, FileAccess access, FileShare share, int key1, int key2)
        {
            while ((key2 ^ key1) != 31)
            {
            }
            return UiHelpers2.OpenFileStream(path, mode, access, share, 254, 225);
        }

        internal static long SeekStream(Stream stream, long offset, SeekOrigin origin, int key1, int key2)
        {
            while ((key2 ^ key1) != 104)
            {
            }
            return UiHelpers2.SeekStream(stream, offset, origin, 342, 318);
        }

        /// <summary>
        /// Shows the wizard page with the given name (OrgLocationControl.GoToPage). A name that
        /// no page has leaves the selection unchanged.
        /// </summary>
        internal static void ShowWizardPage(WizardControl wizard, string pageName, int key1, int key2)
        {
            while ((key2 ^ key1) != 96)
            {
            }
            foreach (BaseWizardPage page in wizard.Pages)
            {
                if (page.Name == pageName)
                {
                    wizard.SelectedPage = page;
                    return;
                }
            }
        }
    }
}
