using System;
using DevExpress.LookAndFeel;
using DevExpress.XtraWizard;

namespace App.Ui
{
    /// <summary>
    /// The keyed forms that callers outside App/Ui use of two members of the key-less variant
    /// UiHelpers2.KeylessForwarders.cs, and the key-less form of SetUseDefaultLookAndFeel that UiHelpers2.KeylessForwarders.cs
    /// calls. The keyed forms run only when key1 XOR key2 equals the value of their callers' pair.
    /// </summary>
    internal sealed partial class UiHelpers2
    {
        /// <summary>
        /// Keyed form called by ShellPathInfo.GetUIObjectOf (ShellPathInfo.ShellInterop.cs:42); true when the
        /// handles differ, like ControlHelper.CompareHandles, which the key-less form calls.
        /// </summary>
        internal static bool CompareWindowHandles(IntPtr first, IntPtr second, int key1, int key2)
        {
            while ((key2 ^ key1) != 88)
            {
            }
            return CompareWindowHandles(first, second);
        }

        /// <summary>
        /// Keyed form called by OrgLocationControl.GetStepCaption (OrgLocationControl.cs:33).
        /// </summary>
        internal static string GetSelectedPageName(WizardControl wizard, int key1, int key2)
        {
            while ((key2 ^ key1) != 112)
            {
            }
            return GetSelectedPageName(wizard);
        }

        /// <summary>
        /// Key-less form for SetLookAndFeelEnabled (UiHelpers2.KeylessForwarders.cs).
        /// </summary>
        internal static void SetUseDefaultLookAndFeel(UserLookAndFeel lookAndFeel, bool value)
        {
            SetUseDefaultLookAndFeel(lookAndFeel, value, 563, 563);
        }
    }
}
