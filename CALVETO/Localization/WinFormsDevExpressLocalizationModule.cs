/*
 * Translates the visible texts of a WinForms form built from DevExpress controls. Each current
 * text is looked up in BaseDictionary and replaced when a translation exists. TranslateForm walks
 * the form's control tree. If the form publishes its components, it then passes them to
 * TranslateDevExpress, which handles bar items and popup menus because those are components and
 * not controls. Both methods swallow every exception. The static helpers at the end each run a
 * key-check loop before doing one small operation.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CALVETO.Framework;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraWizard;

namespace CALVETO.Localization
{
    /// <summary>
    /// Matching uses the exact current value of each text, so a text that is missing from
    /// BaseDictionary keeps its value.
    /// </summary>
    public class WinFormsDevExpressLocalizationModule : WinFormsLocalizationModule
    {

        public override void TranslateForm(object form)
        {
            try
            {
                // The cast needs form to be a Control; if it is not, the cast throws and the empty
                // catch ends the whole pass without any sign.
                foreach (Control c in DescendantControls((Control)form))
                {
                    // The base translation runs for every control before the DevExpress-specific
                    // checks below, and those checks are not exclusive: a control matching several
                    // types goes through each block.
                    TranslateControl(c);
                    if (c is DevExpress.XtraEditors.BaseControl)
                    {
                        string text;
                        if (BaseDictionary.TryGetValue(((BaseControl) c).ToolTip, out text))
                        {
                            ((BaseControl)c).ToolTip = text;
                        }
                    }

                    // Backstage items are reached through the Items list rather than the control
                    // tree; any entry that is not a BackstageViewItem is skipped.
                    if(c is BackstageViewControl)
                    {
                        var bv = (BackstageViewControl) c;
                        
                        for (int i = 0; i < bv.Items.Count; i++)
                        {

                            var bvi = bv.Items[i] as BackstageViewItem;
                            if(bvi == null) continue;

                            string s;
                            if(BaseDictionary.TryGetValue(bvi.Caption, out s))
                            {
                                bvi.Caption = s;
                            }

                        }
                        
                    }

                    // For a backstage client control, this skips the wizard checks that follow.
                    if (c is BackstageViewClientControl) continue;

                    if (c is WizardControl)
                    {
                        String text;
                        var wc = (WizardControl) c;
                        // Each wizard property is looked up on its own, so a title can be
                        // translated while a button label stays unchanged.
                        if (BaseDictionary.TryGetValue(wc.Text, out text))
                        {
                            wc.Text = text;
                        }
                        if (BaseDictionary.TryGetValue(wc.CancelText, out text))
                        {
                            wc.CancelText = text;
                        }
                        if (BaseDictionary.TryGetValue(wc.FinishText, out text))
                        {
                            wc.FinishText = text;
                        }
                        if (BaseDictionary.TryGetValue(wc.NextText, out text))
                        {
                            wc.NextText = text;
                        }
                        if (BaseDictionary.TryGetValue(wc.NextText, out text))
                        {
                            wc.NextText = text;
                        }
                        if (BaseDictionary.TryGetValue(wc.PreviousText, out text))
                        {
                            wc.PreviousText = text;
                        }
                    }

                    if (c is WizardPage)
                    {
                        WizardPage wc = (WizardPage) c;

                        string text;
                        // DescriptionText is the subtitle shown under the page title.
                        if (BaseDictionary.TryGetValue(wc.DescriptionText, out text))
                        {
                            ((WizardPage)c).DescriptionText = text;
                        }
                    }

                    if (c is WelcomeWizardPage)
                    {
                        String text;
                        WelcomeWizardPage wc = (WelcomeWizardPage)c;

                        // Welcome and completion pages have extra text properties besides the page
                        // description.
                        if (BaseDictionary.TryGetValue(wc.IntroductionText, out text))
                        {
                            ((WelcomeWizardPage)c).IntroductionText = text;
                        }
                        if (BaseDictionary.TryGetValue(wc.ProceedText, out text))
                        {
                            ((WelcomeWizardPage)c).ProceedText = text;
                        }
                    }

                    if (c is CompletionWizardPage)
                    {
                        String text;
                        CompletionWizardPage wc = (CompletionWizardPage)c;
                        if (BaseDictionary.TryGetValue(wc.FinishText, out text))
                        {
                            ((CompletionWizardPage)c).FinishText = text;
                        }
                        if (BaseDictionary.TryGetValue(wc.ProceedText, out text))
                        {
                            ((CompletionWizardPage)c).ProceedText = text;
                        }
                    }
                }

                // BarManager and PopupMenu live in the form's component container, so they are
                // only translated when the form implements IComponentsPublisher.
                if (form is IComponentsPublisher)
                    TranslateDevExpress(((IComponentsPublisher) form).Components);
            }
            catch{}
        }

        public void TranslateDevExpress(ComponentCollection Components)
        {
            try
            {

                foreach (Component c in Components)
                {
                    // Caption and Hint are both replaced per bar item; a hint is only changed if
                    // its exact text is a dictionary key.
                    if (c is BarManager)
                    {
                        string text;
                        var b = (BarManager)c;
                        foreach (BarItem item in b.Items)
                        {
                            if (BaseDictionary.TryGetValue(item.Caption, out text))
                            {
                                item.Caption = text;
                            }
                            if (BaseDictionary.TryGetValue(item.Hint, out text))
                            {
                                item.Hint = text;
                            }
                        }
                    }
                    if (c is PopupMenu)
                    {
                        string text;
                        var b = (PopupMenu) c;
                        // The menu caption is replaced first, then each link's caption separately
                        // from the item it points to.
                        if (BaseDictionary.TryGetValue(b.MenuCaption, out text))
                        {
                            b.MenuCaption = text;
                        }
                        foreach(BarItemLink link in b.ItemLinks)
                        {
                            if (BaseDictionary.TryGetValue(link.Caption, out text))
                            {
                                link.Caption = text;
                            }
                        }
                    }
                }
            }
            catch{}
        }

        internal static string FormatText(string text, int startIndex, int length, int key1, int key2)
        {
            // The loop exits only when key2 XOR key1 is 119, and neither key changes inside it, so
            // callers must pass a matching pair, for example 112 and 7 (112 XOR 7 = 119).
            while ((key2 ^ key1) != 119)
            {
            }
            // This follows the usual Substring bounds rules, so an out-of-range startIndex or
            // length throws.
            return text.Substring(startIndex, length);
        }

        internal static string CombineStrings(string first, string separator, string second, int key1, int key2)
        {
            // The required XOR result here is 123, for example 120 and 3.
            while ((key2 ^ key1) != 123)
            {
            }
            return first + separator + second;
        }

        /// <summary>
        /// The value is passed by reference but only read; format is a standard or custom numeric
        /// format string for int.ToString.
        /// </summary>
        internal static string ExtractString(ref int value, string format, int key1, int key2)
        {
            while ((key2 ^ key1) != 123)
            {
            }
            return value.ToString(format);
        }

        /// <summary>
        /// This returns the calling thread, whatever the method's name says; the keys must XOR to
        /// 60, for example 56 and 4.
        /// </summary>
        internal static System.Threading.Thread GetCurrentAppDomain(int key1, int key2)
        {
            while ((key2 ^ key1) != 60)
            {
            }
            return System.Threading.Thread.CurrentThread;
        }

        internal static int ComputeHandleCode(IntPtr unknown, int key1, int key2)
        {
            // Marshal.Release decrements the COM reference count of the interface pointer and
            // returns the new count; the keys must XOR to 29.
            while ((key2 ^ key1) != 29)
            {
            }
            return System.Runtime.InteropServices.Marshal.Release(unknown);
        }
    }
}
