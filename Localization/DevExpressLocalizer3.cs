/*
 * A WinForms localization module: the instance constructor fills BaseDictionary with one of two
 * six-entry tables, chosen by comparing the current locale string against two candidates. The
 * static constructor registers an assembly resolver first, and a separate static helper sets a
 * text box's read-only flag.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

using PropertySystemCommunication = Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication;

namespace Localization
{
    internal sealed class DevExpressLocalizer3 : CALVETO.Localization.WinFormsDevExpressLocalizationModule
    {
        /// <summary>
        /// The C# runtime runs a static constructor once, before the first instance is created or a
        /// static member is used, so the resolver is registered before the constructor or
        /// SetReadOnly runs.
        /// </summary>
        [System.Security.SecuritySafeCritical]
        static DevExpressLocalizer3() { CALVETO.Framework.IMessagesExtensions.RegisterAssemblyResolver(); }

        public DevExpressLocalizer3()
        {
            // A null result skips both branches, so this constructor assigns no dictionary.
            string client = Lucene.Net.Index.KeepOnlyLastCommitDeletionPolicy.GetCurrentLocale(357, 334);

            if (client != null)
            {
                // Ⴗ gets the locale, a candidate string and two numbers. If it returns true, the
                // first table is used and the second test is never made.
                if (Lucene.Net.Search.FilteredTermEnum.Ⴗ(client, PropertySystemCommunication.DecodeString2(2134921546), 19, 74))
                {
                    this.BaseDictionary = new Dictionary<string, string>()
                    {
                        { PropertySystemCommunication.DecodeLiteral(703277389), PropertySystemCommunication.GetDecodedString(257380280) },
                        { PropertySystemCommunication.DecodeString2(2134921341), PropertySystemCommunication.DecryptString(1613836598) },
                        { PropertySystemCommunication.DecryptString2(1569801940), PropertySystemCommunication.GetCachedString2(1875512562) },
                        { PropertySystemCommunication.DecodeString(320167070), PropertySystemCommunication.GetCachedString(329907133) },
                        { PropertySystemCommunication.DecodeString4(1169477120), PropertySystemCommunication.DecodeString3(1512833197) },
                        { PropertySystemCommunication.DecodeLiteral(703277390), PropertySystemCommunication.GetDecodedString(257380281) }
                    };
                }

                else if (Lucene.Net.Search.FilteredTermEnum.Ⴗ(client, PropertySystemCommunication.DecodeString3(1512833462), 610, 571))
                {
                    // Both tables use the same six keys. The fifth value is the same call in both,
                    // while the other five differ. If neither test matches, BaseDictionary is not
                    // assigned here.
                    this.BaseDictionary = new Dictionary<string, string>()
                    {
                        { PropertySystemCommunication.DecodeLiteral(703277389), PropertySystemCommunication.GetDecodedString(257380282) },
                        { PropertySystemCommunication.DecodeString2(2134921341), PropertySystemCommunication.DecryptString(1613836601) },
                        { PropertySystemCommunication.DecryptString2(1569801940), PropertySystemCommunication.GetCachedString2(1875512563) },
                        { PropertySystemCommunication.DecodeString(320167070), PropertySystemCommunication.GetCachedString(329907134) },
                        { PropertySystemCommunication.DecodeString4(1169477120), PropertySystemCommunication.DecodeString3(1512833197) },
                        { PropertySystemCommunication.DecodeLiteral(703277390), PropertySystemCommunication.GetDecodedString(257380283) }
                    };
                }
            }
        }
        /// <summary>
        /// key1 and key2 feed only the loop condition below and do not affect the value written.
        /// </summary>
        internal static void SetReadOnly(TextBoxBase textBox, bool readOnly, int key1, int key2)
        {
            while ((key2 ^ key1) != 99)
            {
            }
            // Setting ReadOnly is the method's only effect on the text box.
            textBox.ReadOnly = readOnly;
        }
    }
}
