/*
 * Builds a translation table when the localization module is constructed. It reads the current
 * locale once and compares it against three locale values produced by the Strings helper. On the
 * first match it assigns BaseDictionary a fixed key-to-text map. Every key and value comes from
 * calls on Strings with integer arguments, so the table contents can't be read from this source.
 * When the locale is null or matches none of the three, BaseDictionary is not assigned here.
 */
using System.Collections.Generic;
using CALVETO.Localization;
using Strings = Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication;

namespace Localization
{
    /// <summary>
    /// Fills the BaseDictionary property that it inherits rather than declares.
    /// </summary>
    internal sealed class LocalizationDictionaryModule2 : WinFormsDevExpressLocalizationModule
    {
        public LocalizationDictionaryModule2()
        {
            #region Plugin Localization Module
            // The two integer arguments are passed on as they are. Only the returned locale string
            // matters here, and a null result means no table is chosen.
            string locale = Lucene.Net.Index.KeepOnlyLastCommitDeletionPolicy.GetCurrentLocale(200, 227);
            if (locale == null)
                return;

            // String == compares ordinally and case-sensitively. The branches are tested in order,
            // and only the first match assigns a table.
            if (locale == Strings.DecodeString2(2134921546))
            {
                // First locale, ten entries. A collection initializer calls Add for each pair, so
                // construction would throw ArgumentException if two keys produced the same text.
                BaseDictionary = new Dictionary<string, string>()
                {
                    { Strings.DecodeString3(1512833500), Strings.DecodeString4(1169477386) },
                    { Strings.GetDecodedString(257379973), Strings.DecodeLiteral(703277214) },
                    { Strings.DecryptString(1613836522), Strings.DecodeString2(2134921291) },
                    { Strings.GetCachedString2(1875512513), Strings.DecryptString2(1569802003) },
                    { Strings.GetCachedString(329906826), Strings.DecodeString(320167281) },
                    { Strings.DecodeString3(1512833345), Strings.DecodeString4(1169477387) },
                    { Strings.GetDecodedString(257379969), Strings.DecodeLiteral(703277215) },
                    { Strings.DecryptString(1613836525), Strings.DecodeString2(2134921292) },
                    { Strings.GetCachedString2(1875512514), Strings.DecryptString2(1569802012) },
                    { Strings.GetCachedString(329906928), Strings.DecodeString(320167084) }
                };
            }
            else if (locale == Strings.DecodeString3(1512833462))
            {
                // Second locale, also ten entries, built the same way from its own key and value
                // calls.
                BaseDictionary = new Dictionary<string, string>()
                {
                    { Strings.GetCachedString(329906832), Strings.DecodeString(320167087) },
                    { Strings.DecodeString3(1512833299), Strings.DecodeString4(1169477314) },
                    { Strings.GetDecodedString(257380230), Strings.DecodeLiteral(703277208) },
                    { Strings.DecryptString(1613836524), Strings.DecodeString2(2134921293) },
                    { Strings.GetCachedString2(1875512515), Strings.DecryptString2(1569802013) },
                    { Strings.GetCachedString(329906792), Strings.DecodeString(320167086) },
                    { Strings.DecodeString3(1512833296), Strings.DecodeString4(1169477384) },
                    { Strings.GetDecodedString(257380231), Strings.DecodeLiteral(703277209) },
                    { Strings.DecryptString(1613836527), Strings.DecodeString2(2134921294) },
                    { Strings.GetCachedString2(1875512524), Strings.DecryptString2(1569802014) }
                };
            }
            else if (locale == Strings.GetDecodedString(257380229))
            {
                // The third locale has nine entries rather than ten, so this table holds one key
                // fewer than the other two.
                BaseDictionary = new Dictionary<string, string>()
                {
                    { Strings.GetCachedString2(1875512525), Strings.DecryptString2(1569802015) },
                    { Strings.GetCachedString(329906793), Strings.DecodeString(320167081) },
                    { Strings.DecodeString3(1512833344), Strings.DecodeString4(1169477385) },
                    { Strings.GetDecodedString(257380230), Strings.DecodeLiteral(703277210) },
                    { Strings.DecryptString(1613836337), Strings.DecodeString2(2134921295) },
                    { Strings.GetCachedString2(1875512526), Strings.DecryptString2(1569802008) },
                    { Strings.GetCachedString(329906794), Strings.DecodeString(320167080) },
                    { Strings.DecodeString3(1512833347), Strings.DecodeString4(1169477390) },
                    { Strings.GetDecodedString(257380224), Strings.DecodeLiteral(703277211) }
                };
            }
            #endregion
        }
    }
}
