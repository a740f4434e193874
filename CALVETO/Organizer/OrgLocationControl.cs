/*
 * Static helpers that each XOR two integer keys and, when the result matches an expected value,
 * forward their other arguments to a single helper method. Any other result leaves the call in an
 * endless loop that never returns. A static constructor runs a registration call once before any
 * helper is first used. The helpers share no state, so their order does not matter.
 */
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using CALVETO.Localization;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraWizard;
using App.Ui;
namespace CALVETO.Organizer
{

    public partial class OrgLocationControl : XtraUserControl, IComponentsPublisher
    {

        /// <summary>
        /// The runtime runs this constructor once, before the first access to any static member, so
        /// the registration precedes every forwarding call.
        /// </summary>
        [System.Security.SecuritySafeCritical]
        static OrgLocationControl()
        {
            CALVETO.Framework.IMessagesExtensions.RegisterAssemblyResolver();
        }

        internal static string GetStepCaption(WizardControl wizard, int keyA, int keyB)
        {
            // Keys 3 and 10 give 3 ^ 10 = 9, which takes the first branch; keys 0 and 10 give 10,
            // which takes the second.
            switch (keyB ^ keyA)
            {
                case 9:
                    return UiHelpers2.GetSelectedPageName(wizard, 524, 636);

                case 10:
                    return ControlHelpers.GetWizardPageTitle(wizard, 417, 427);
            }
            // Reached only when the XOR matches neither case, so the method never returns.
            while (true)
            {
            }
        }

        internal static void GoToPage(WizardControl wizard, string pageName, int keyA, int keyB)
        {
            // Equal keys give 0; keys that differ only in the lowest bit give 1.
            switch (keyB ^ keyA)
            {
                case 0:
                    StringDecoder.ShowWizardPage(wizard, pageName, 725, 693);
                    return;

                case 1:
                    ControlHelpers.SetButtonText(wizard, pageName, 60, 54);
                    return;
            }
            while (true)
            {
            }
        }

        internal static System.IO.FileStream OpenFile(string path, System.IO.FileMode mode, System.IO.FileAccess access, System.IO.FileShare share, int keyA, int keyB)
        {
            // Keys 1 and 32 give 33, the only value that returns a stream.
            switch (keyB ^ keyA)
            {
                case 33:
                    return StringDecoder.OpenFile(path, mode, access, share, 254, 225);
            }
            while (true)
            {
            }
        }

        internal static DevExpress.XtraBars.BarItems FindBarItems(DevExpress.XtraBars.BarManager manager, int keyA, int keyB)
        {
            switch (keyB ^ keyA)
            {
                // Keys 2 and 4 give 6.
                case 6:
                    return ControlHelpers.GetBarItems(manager, 983, 960);
            }
            while (true)
            {
            }
        }

        internal static void WireCancelHandler(PopupBaseEdit edit, CancelEventHandler handler, int keyA, int keyB)
        {
            switch (keyB ^ keyA)
            {
                // Keys 64 and 2 give 66.
                case 66:
                    ControlHelper.DetachPopupClosing(edit, handler, 949, 974);
                    return;
            }
            while (true)
            {
            }
        }

        internal static float MeasureFontHeight(Font font, int keyA, int keyB)
        {
            switch (keyB ^ keyA)
            {
                // Keys 16 and 32 give 48, the only value that returns a size.
                case 48:
                    return ControlHelper.GetFontSize(font, 923, 996);
            }
            while (true)
            {
            }
        }
    }
}
