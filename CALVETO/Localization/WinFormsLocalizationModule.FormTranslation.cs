/*
 * Translates a Windows Forms form by walking its descendant controls and passing each one to
 * TranslateControl. DescendantControls wraps the form in a ControlEnumerator, which TranslateForm
 * iterates and then disposes; any exception ends the pass without reaching the caller.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using CALVETO.Framework;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList;

namespace CALVETO.Localization
{
    public partial class WinFormsLocalizationModule : LocalizationModule
    {
        [System.Security.SecuritySafeCritical]
        static WinFormsLocalizationModule()
        {
            // A static constructor runs once, before the first instance or static member is used,
            // so the resolver is registered before any translation.
            IMessagesExtensions.RegisterAssemblyResolver();
        }

        public WinFormsLocalizationModule()
        {
        }


        public static IEnumerable<Control> DescendantControls(Control control)
        {
            ControlEnumerator enumerator = new ControlEnumerator(-2);
            // Root is set before the enumerator is returned, so iteration starts from the given
            // control.
            enumerator.Root = control;
            return enumerator;
        }

        public override void TranslateForm(object form)
        {
            try
            {
                // The form must be a Control; any other object makes the cast throw, the catch
                // below swallows it, and nothing is translated.
                IEnumerator enumerator = DescendantControls((Control)form).GetEnumerator();
                try
                {
                    while (enumerator.MoveNext())
                    {
                        Control control = (Control)enumerator.Current;
                        TranslateControl(control);
                        continue;
                    }
                    return;
                }
                finally
                {
                    if (enumerator == null)
                    {
                    }
                    else
                    {
                        // The enumerator is disposed only if it implements IDisposable, as a
                        // foreach loop would do.
                        IDisposable disposable = enumerator as IDisposable;
                        if (disposable == null)
                        {
                        }
                        else
                        {
                            disposable.Dispose();
                        }
                    }
                }
            }
            catch
            {
            }
        }
    }
}
