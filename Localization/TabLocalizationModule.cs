/*
 * Builds a locale-specific table of key/value strings for tab controls when the module is
 * constructed. The constructor asks KeepOnlyLastCommitDeletionPolicy.GetCurrentLocale for the
 * current locale, compares it with two locale values produced by Strings, and fills the inherited
 * BaseDictionary for whichever one matches. Every key and text comes from a Strings method called
 * with a numeric argument.
 */
using System.Collections.Generic;
using CALVETO.Localization;
using Lucene.Net.Index;
using Strings = Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication;

namespace Localization
{
    internal sealed partial class TabLocalizationModule : WinFormsDevExpressLocalizationModule
    {
        public TabLocalizationModule()
        {
            // The two numeric arguments are passed as they stand; the result is only compared,
            // never parsed.
            string locale = KeepOnlyLastCommitDeletionPolicy.GetCurrentLocale(888, 851);
            // A null locale ends construction early, so BaseDictionary stays as the base class
            // left it.
            if (locale == null)
                return;

            // String == compares contents ordinally and case-sensitively, so a locale differing
            // only in case matches neither branch.
            if (locale == Strings.DecodeString2(2134921546))
            {
                // A new dictionary replaces whatever the base class held, so only the pairs added
                // below remain.
                BaseDictionary = new Dictionary<string, string>();
                // Dictionary.Add throws ArgumentException if two calls yield the same key, so
                // every decoded key in a branch must stay distinct.
                BaseDictionary.Add(Strings.GetCachedString(329906922), Strings.DecodeString(320167225));
                BaseDictionary.Add(Strings.DecodeString3(1512833480), Strings.DecodeString4(1169477266));
                BaseDictionary.Add(Strings.GetDecodedString(257379864), Strings.DecodeLiteral(703277283));
                BaseDictionary.Add(Strings.DecryptString(1613836440), Strings.DecodeString2(2134921688));
                BaseDictionary.Add(Strings.GetCachedString2(1875512662), Strings.DecryptString2(1569802095));
                BaseDictionary.Add(Strings.GetCachedString(329906923), Strings.DecodeString(320167224));
                BaseDictionary.Add(Strings.DecodeString3(1512833483), Strings.DecodeString4(1169477267));
                BaseDictionary.Add(Strings.GetDecodedString(257379865), Strings.DecodeLiteral(703277292));
                BaseDictionary.Add(Strings.DecryptString(1613836443), Strings.DecodeString2(2134921689));
                BaseDictionary.Add(Strings.GetCachedString2(1875512663), Strings.DecryptString2(1569802088));
                BaseDictionary.Add(Strings.GetCachedString(329906924), Strings.DecodeString(320167227));
                BaseDictionary.Add(Strings.DecodeString3(1512833482), Strings.DecodeString4(1169477264));
                BaseDictionary.Add(Strings.GetDecodedString(257379866), Strings.DecodeLiteral(703277293));
            }
            else if (locale == Strings.DecodeString3(1512833462))
            {
                // This branch adds twelve pairs against thirteen above; a locale matching neither
                // branch leaves BaseDictionary unchanged.
                BaseDictionary = new Dictionary<string, string>();
                BaseDictionary.Add(Strings.GetDecodedString(257379867), Strings.DecodeLiteral(703277294));
                BaseDictionary.Add(Strings.DecryptString(1613836442), Strings.DecodeString2(2134921690));
                BaseDictionary.Add(Strings.GetCachedString2(1875512656), Strings.DecryptString2(1569802089));
                BaseDictionary.Add(Strings.GetCachedString(329906925), Strings.DecodeString(320167226));
                BaseDictionary.Add(Strings.DecodeString3(1512833333), Strings.DecodeString4(1169477265));
                BaseDictionary.Add(Strings.GetDecodedString(257379860), Strings.DecodeLiteral(703277295));
                BaseDictionary.Add(Strings.DecryptString(1613836445), Strings.DecodeString2(2134921691));
                BaseDictionary.Add(Strings.GetCachedString2(1875512657), Strings.DecryptString2(1569802090));
                BaseDictionary.Add(Strings.GetCachedString(329906926), Strings.DecodeString(320167221));
                BaseDictionary.Add(Strings.DecodeString3(1512833332), Strings.DecodeString4(1169477270));
                BaseDictionary.Add(Strings.GetDecodedString(257379861), Strings.DecodeLiteral(703277288));
                BaseDictionary.Add(Strings.DecryptString(1613836444), Strings.DecodeString2(2134921692));
            }
        }
    }
}
