/*
 * Provides a DevExpress WinForms localization module whose constructor picks a base dictionary of
 * UI strings from the current thread's UI culture. It also offers two static helpers: one forwards
 * a message to a target as LinkCollection, the other returns a scroll bar's look-and-feel.
 */
using CALVETO.Framework;
using CALVETO.Localization;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using WebLinkCollection;

namespace Localization
{
    sealed class DevExpressLocalizer2 : WinFormsDevExpressLocalizationModule
    {
        public DevExpressLocalizer2()
            : base()
        {
            // The culture is read once, at construction, so later changes to CurrentUICulture do
            // not affect this instance; lowercasing makes "ENG" match "eng".
            switch (System.Threading.Thread.CurrentThread.CurrentUICulture.ThreeLetterISOLanguageName.ToLower())
            {
                case "eng":
                    // Each key maps to identical text; for a language matching no case,
                    // BaseDictionary keeps the value it already had.
                    BaseDictionary = new Dictionary<string, string> {
                        { "Uninitialized Data", "Uninitialized Data" },
                        { "Comment", "Comment" },
                        { "Filter", "Filter" },
                        { "Clear Filter", "Clear Filter" },
                        { "Watch", "Watch" },
                        { "View Stream", "View Stream" },
                        { "Save Reference", "Save Reference" },
                        { "Metadata Editor", "Metadata Editor" }
                    };
                    break;
                case "second_language":
                    BaseDictionary = new Dictionary<string, string> {
                        { "Uninitialized Data", "Uninitialized Data" },
                        { "Comment", "Comment" },
                        { "Filter", "Filter" },
                        { "Clear Filter", "Clear Filter" },
                        { "Watch", "Watch" },
                        { "View Stream", "View Stream" },
                        { "Save Reference", "Save Reference" },
                        { "Metadata Editor", "Metadata Editor" }
                    };
                    break;
            }
        }

        internal static void ForwardLinkCollectionMessage(IMessages target, object sender, MessageInfo e, int option, int key1, int key2)
        {
            // Passes sender, e and option through unchanged, with LinkCollection as the message
            // type argument.
            target.ReceiveMessage<LinkCollection>(sender, e, option);
        }

        internal static UserLookAndFeel GetLookAndFeel(ScrollBarBase obj, int key1, int key2)
        {
            return obj.LookAndFeel;
        }
    }
}
