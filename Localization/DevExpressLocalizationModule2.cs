/*
 * Picks a table of replacement strings for a WinForms localization module when the module is
 * constructed. The constructor reads the current locale through GetCurrentLocale and compares it
 * with two strings produced by PropertySystemCommunication helper calls. On a match it assigns
 * BaseDictionary, which is inherited from the base module, a new nine-entry key-to-text map whose
 * keys and values also come from those helpers. Any other locale, or a null one, leaves
 * BaseDictionary as the base class set it, so the base module's own behavior applies unchanged.
 */
using System;
using System.Collections.Generic;

namespace Localization
{
    /// <summary>
    /// Sealed, so the locale choice made in its constructor can't be extended by a subclass; apart
    /// from that constructor, all behavior is inherited.
    /// </summary>
    sealed class DevExpressLocalizationModule2 : CALVETO.Localization.WinFormsDevExpressLocalizationModule
    {   
        /// <summary>
        /// The base constructor has already run by the time this body executes, so on a locale
        /// match the map built here replaces whatever the base stored in BaseDictionary; without a
        /// match nothing is overwritten.
        /// </summary>
        public DevExpressLocalizationModule2()
        {   
            // This result is the only input that decides which map, if any, gets built.
            string currentLocale = Lucene.Net.Index.KeepOnlyLastCommitDeletionPolicy.GetCurrentLocale(440, 403);
            // A null locale returns early and leaves BaseDictionary untouched by this class; the
            // comparisons below would also be false for null, because string equality against null
            // is false.
            if (currentLocale == null)
            {
                return;
            }

            // String == compares ordinally and case-sensitively, so the locale must equal the
            // decoded value exactly, including case. If both decoded values were ever equal, this
            // first branch would always win.
            if (currentLocale == Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeString2(2134921546))
            {
                // The collection initializer calls Add once per pair, so if two helper calls yield
                // the same key the constructor throws ArgumentException and the module is never
                // created.
                BaseDictionary = new Dictionary<string, string>
                {
                    { Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.GetCachedString(329907155), Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeString(320167167) },
                    { Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeString3(1512833180), Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeString4(1169477454) },
                    { Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.GetDecodedString(257380288), Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeLiteral(703277347) },
                    { Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecryptString(1613836588), Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeString2(2134921221) },
                    { Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.GetCachedString2(1875512552), Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecryptString2(1569801891) },
                    { Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.GetCachedString(329907156), Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeString(320167166) },
                    { Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeString3(1512833446), Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeString4(1169477455) },
                    { Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.GetDecodedString(257380289), Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeLiteral(703277356) },
                    { Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecryptString(1613836519), Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeString2(2134921222) }
                };
            }
            else if (currentLocale == Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeString3(1512833462))
            {
                // The second locale gets its own nine-entry map, built the same way and bound by
                // the same duplicate-key rule; it is a separate object, so editing one branch's
                // entries never affects the other.
                BaseDictionary = new Dictionary<string, string>
                {
                    { Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecryptString(1613836407), Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeString2(2134921223) },
                    { Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.GetCachedString2(1875512471), Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecryptString2(1569801900) },
                    { Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.GetCachedString(329907157), Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeString(320167161) },
                    { Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeString3(1512833183), Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeString4(1169477452) },
                    { Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.GetDecodedString(257380240), Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeLiteral(703277357) },
                    { Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecryptString(1613836591), Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeString2(2134921240) },
                    { Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.GetCachedString2(1875512785), Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecryptString2(1569801901) },
                    { Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.GetCachedString(329907158), Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeString(320167160) },
                    { Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeString3(1512833182), Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeString4(1169477453) }
                };
            }
        }
    }
}
