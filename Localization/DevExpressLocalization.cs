/*
 * Builds the string table for a DevExpress WinForms localization module, choosing its entries from
 * the locale values returned by LocalePolicy.GetCurrentLocale. The constructor may replace
 * BaseDictionary with a new 15-entry table for one of two matching locales. It then runs three
 * group methods in a fixed order. Each group asks for the locale again with its own argument pair
 * and, on a match, writes more entries through the indexer, so a later group's value replaces an
 * earlier one for any key both set. Three static helpers set a tab page's size, read a culture's
 * identifier and set a grid's add-row option.
 */
namespace Localization {
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Globalization;
    using System.IO.IsolatedStorage;
    using System.Windows.Forms;
    using DevExpress.LookAndFeel;
    using DevExpress.Utils;
    using DevExpress.Utils.Menu;
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using CALVETO.Localization;
    using CALVETO.Framework;
    using DevExpress.XtraEditors.Container;
    using DevExpress.XtraTab;
    using DevExpress.XtraEditors.Popup;
    using DevExpress.XtraEditors.DXErrorProvider;
    using Strings = Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication;
    using LocalePolicy = Lucene.Net.Index.KeepOnlyLastCommitDeletionPolicy;

    /// <summary>
    /// Sealed subclass of WinFormsDevExpressLocalizationModule that fills the inherited
    /// BaseDictionary in its constructor; the static helpers at the end use no instance state.
    /// </summary>
    internal sealed class DevExpressLocalization : WinFormsDevExpressLocalizationModule {
        /// <summary>
        /// The locale is read while the object is built, so the table matches what GetCurrentLocale
        /// returns at that moment.
        /// </summary>
        public DevExpressLocalization() {
            // Each call site in this class passes its own argument pair, and each result is
            // compared only with the strings in its own branches.
            string language = LocalePolicy.GetCurrentLocale(367, 324);
            // A null locale skips both table assignments and leaves BaseDictionary as the base
            // class set it; the group calls below still run and do their own null checks.
            if (language != null) {
                // String equality here is ordinal and case-sensitive, so the locale must exactly
                // match the value returned by Strings.DecodeString.
                if (language == Strings.DecodeString(320167186)) {
                    // Assigning a new dictionary drops any entries BaseDictionary held before. The
                    // collection initializer calls Add, so two equal keys among these 15 would
                    // throw ArgumentException during construction.
                    BaseDictionary = new Dictionary<string, string>() {
                        { Strings.DecodeString3(1512833296), Strings.DecodeString4(1169477311) },
                        { Strings.GetDecodedString(257379897), Strings.DecodeLiteral(703277265) },
                        { Strings.DecryptString(1613836457), Strings.DecodeString2(2134921716) },
                        { Strings.GetCachedString2(1875512771), Strings.DecryptString2(1569802076) },
                        { Strings.GetCachedString(329906748), Strings.DecodeString(320167277) },
                        { Strings.DecodeString3(1512833469), Strings.DecodeString4(1169477308) },
                        { Strings.GetDecodedString(257379898), Strings.DecodeLiteral(703277266) },
                        { Strings.DecryptString(1613836456), Strings.DecodeString2(2134921717) },
                        { Strings.GetCachedString2(1875512700), Strings.DecryptString2(1569802077) },
                        { Strings.GetCachedString(329906749), Strings.DecodeString(320167276) },
                        { Strings.DecodeString3(1512833463), Strings.DecodeString4(1169477309) },
                        { Strings.GetDecodedString(257379968), Strings.DecodeLiteral(703277267) },
                        { Strings.DecryptString(1613836459), Strings.DecodeString2(2134921718) },
                        { Strings.GetCachedString2(1875512701), Strings.DecryptString2(1569802078) },
                        { Strings.GetCachedString(329906750), Strings.DecodeString(320167279) },
                    };
                }
                else if (language == Strings.DecryptString(1613836454)) {
                    // Second candidate locale, with another 15-entry table built the same way; if
                    // neither string matches, BaseDictionary is not replaced.
                    BaseDictionary = new Dictionary<string, string>() {
                        { Strings.GetCachedString2(1875512702), Strings.DecryptString2(1569802079) },
                        { Strings.GetCachedString(329906751), Strings.DecodeString(320167278) },
                        { Strings.DecodeString3(1512833299), Strings.DecodeString4(1169477314) },
                        { Strings.GetDecodedString(257379899), Strings.DecodeLiteral(703277276) },
                        { Strings.DecryptString(1613836458), Strings.DecodeString2(2134921719) },
                        { Strings.GetCachedString2(1875512703), Strings.DecryptString2(1569802072) },
                        { Strings.GetCachedString(329906720), Strings.DecodeString(320167273) },
                        { Strings.DecodeString3(1512833298), Strings.DecodeString4(1169477315) },
                        { Strings.GetDecodedString(257379892), Strings.DecodeLiteral(703277277) },
                        { Strings.DecryptString(1613836461), Strings.DecodeString2(2134921608) },
                        { Strings.GetCachedString2(1875512782), Strings.DecryptString2(1569802097) },
                        { Strings.GetCachedString(329906924), Strings.DecodeString(320167272) },
                        { Strings.DecodeString3(1512833309), Strings.DecodeString4(1169477312) },
                        { Strings.GetDecodedString(257379893), Strings.DecodeLiteral(703277278) },
                        { Strings.DecryptString(1613836460), Strings.DecodeString2(2134921609) },
                    };
                }
            }
            // The groups must run after the assignments above, because a later new dictionary
            // would wipe out their writes, and their indexer writes need BaseDictionary to be
            // non-null here. For example, say the first call matches the first branch,
            // GetCurrentLocale(61, 22) matches group 3's first branch, and groups 1 and 2 match
            // nothing. The table then starts with 15 entries and gets 16 writes, ending with 16 to
            // 31 entries depending on how many keys are shared.
            SetLanguageGroup1();
            SetLanguageGroup2();
            SetLanguageGroup3();
        }

        #region Lanuages

        /// <summary>
        /// Rereads the locale with its own arguments, whatever the constructor matched, and applies
        /// one of two sets of seven writes; if nothing matches, the table is left unchanged.
        /// </summary>
        private void SetLanguageGroup1() {
            string language = LocalePolicy.GetCurrentLocale(141, 166);
            // With no locale string to compare, nothing is written.
            if (language == null)
                return;

            // Indexer assignment adds a missing key and overwrites an existing one, so unlike the
            // constructor's initializers these writes never throw on duplicates.
            if (language == Strings.DecryptString(1613836450)) {
                BaseDictionary[Strings.DecodeString2(2134921713)] = Strings.DecryptString(1613836453);
                BaseDictionary[Strings.GetCachedString2(1875512689)] = Strings.DecryptString2(1569802065);
                BaseDictionary[Strings.DecodeString(320167184)] = Strings.GetCachedString(329906746);
                BaseDictionary[Strings.DecodeString3(1512833303)] = Strings.DecodeString4(1169477304);
                BaseDictionary[Strings.DecodeLiteral(703277270)] = Strings.GetDecodedString(257379902);
                BaseDictionary[Strings.DecryptString(1613836452)] = Strings.DecodeString2(2134921714);
                BaseDictionary[Strings.DecryptString2(1569802066)] = Strings.GetCachedString2(1875512690);
            }
            else if (language == Strings.DecodeString4(1169477307)) {
                BaseDictionary[Strings.DecodeString4(1169477305)] = Strings.DecodeString3(1512833302);
                BaseDictionary[Strings.GetDecodedString(257379903)] = Strings.DecodeLiteral(703277271);
                BaseDictionary[Strings.DecodeString2(2134921715)] = Strings.DecryptString(1613836455);
                BaseDictionary[Strings.GetCachedString2(1875512691)] = Strings.DecryptString2(1569802067);
                BaseDictionary[Strings.DecodeString(320167187)] = Strings.GetCachedString(329906747);
                BaseDictionary[Strings.DecodeString3(1512833297)] = Strings.DecodeString4(1169477310);
                BaseDictionary[Strings.DecodeLiteral(703277264)] = Strings.GetDecodedString(257379896);
            }
        }

        /// <summary>
        /// Same pattern with a three-write set and a four-write set; it runs after group 1, so for
        /// any key both groups write, this group's value is the one kept.
        /// </summary>
        private void SetLanguageGroup2() {
            // Its own argument pair, so its result may differ from the strings returned to the
            // constructor and group 1.
            string language = LocalePolicy.GetCurrentLocale(16, 59);
            if (language == null)
                return;

            // These three writes leave every key not named here as it was.
            if (language == Strings.GetCachedString(329906938)) {
                BaseDictionary[Strings.GetDecodedString(257379894)] = Strings.DecodeLiteral(703277279);
                BaseDictionary[Strings.DecodeString2(2134921610)] = Strings.DecryptString(1613836463);
                BaseDictionary[Strings.GetCachedString2(1875512696)] = Strings.DecryptString2(1569802073);
            }
            else if (language == Strings.DecodeString2(2134921525)) {
                BaseDictionary[Strings.DecodeString3(1512833308)] = Strings.DecodeString4(1169477313);
                BaseDictionary[Strings.DecodeLiteral(703277272)] = Strings.GetDecodedString(257379895);
                BaseDictionary[Strings.DecryptString(1613836462)] = Strings.DecodeString2(2134921611);
                BaseDictionary[Strings.DecryptString2(1569802074)] = Strings.GetCachedString2(1875512697);
            }
        }

        /// <summary>
        /// Last group, with sixteen writes in one branch and seventeen in the other; it runs after
        /// the other two, so its values replace theirs and the constructor's for any key it sets.
        /// </summary>
        private void SetLanguageGroup3() {
            // Null locale returns before any comparison, as in the other groups.
            string language = LocalePolicy.GetCurrentLocale(61, 22);
            if (language == null)
                return;

            // Both branches compare against strings from the Strings helpers, and at most one
            // branch runs per call.
            if (language == Strings.DecodeLiteral(703277262)) {
                BaseDictionary[Strings.GetDecodedString(257379879)] = Strings.DecodeLiteral(703277263);
                BaseDictionary[Strings.DecodeString2(2134921723)] = Strings.DecryptString(1613836476);
                BaseDictionary[Strings.GetCachedString2(1875512683)] = Strings.DecryptString2(1569802059);
                BaseDictionary[Strings.DecodeString(320167212)] = Strings.GetCachedString(329906739);
                BaseDictionary[Strings.DecodeString3(1512833320)] = Strings.DecodeString4(1169477297);
                BaseDictionary[Strings.DecodeLiteral(703277256)] = Strings.GetDecodedString(257379872);
                BaseDictionary[Strings.DecryptString(1613836479)] = Strings.DecodeString2(2134921724);
                BaseDictionary[Strings.DecryptString2(1569802068)] = Strings.GetCachedString2(1875512692);
                BaseDictionary[Strings.GetCachedString(329906740)] = Strings.DecodeString(320167188);
                BaseDictionary[Strings.DecodeString4(1169477302)] = Strings.DecodeString3(1512833323);
                BaseDictionary[Strings.GetDecodedString(257379873)] = Strings.DecodeLiteral(703277257);
                BaseDictionary[Strings.DecodeString2(2134921725)] = Strings.DecryptString(1613836478);
                BaseDictionary[Strings.GetCachedString2(1875512693)] = Strings.DecryptString2(1569802069);
                BaseDictionary[Strings.DecodeString(320167376)] = Strings.GetCachedString(329906741);
                BaseDictionary[Strings.DecodeString3(1512833322)] = Strings.DecodeString4(1169477303);
                BaseDictionary[Strings.DecodeLiteral(703277258)] = Strings.GetDecodedString(257379874);
            }
            else if (language == Strings.GetCachedString(329906738)) {
                BaseDictionary[Strings.DecryptString2(1569802137)] = Strings.GetCachedString2(1875512694);
                BaseDictionary[Strings.GetCachedString(329906742)] = Strings.DecodeString(320167191);
                BaseDictionary[Strings.DecodeString4(1169477300)] = Strings.DecodeString3(1512833301);
                BaseDictionary[Strings.GetDecodedString(257379875)] = Strings.DecodeLiteral(703277259);
                BaseDictionary[Strings.DecodeString2(2134921726)] = Strings.DecryptString(1613836449);
                BaseDictionary[Strings.GetCachedString2(1875512695)] = Strings.DecryptString2(1569802070);
                BaseDictionary[Strings.DecodeString(320167190)] = Strings.GetCachedString(329906743);
                BaseDictionary[Strings.DecodeString3(1512833499)] = Strings.DecodeString4(1169477301);
                BaseDictionary[Strings.DecodeLiteral(703277268)] = Strings.GetDecodedString(257379900);
                BaseDictionary[Strings.DecryptString(1613836448)] = Strings.DecodeString2(2134921727);
                BaseDictionary[Strings.DecryptString2(1569802071)] = Strings.GetCachedString2(1875512688);
                BaseDictionary[Strings.GetCachedString(329906744)] = Strings.DecodeString(320167185);
                BaseDictionary[Strings.DecodeString4(1169477306)] = Strings.DecodeString3(1512833300);
                BaseDictionary[Strings.GetDecodedString(257379901)] = Strings.DecodeLiteral(703277269);
                BaseDictionary[Strings.DecodeString2(2134921712)] = Strings.DecryptString(1613836451);
                BaseDictionary[Strings.GetCachedString2(1875512767)] = Strings.DecryptString2(1569802064);
                BaseDictionary[Strings.DecodeString(320167379)] = Strings.GetCachedString(329906745);
            }
        }
        #endregion

        /// <summary>
        /// Writes the given size straight to the page's Size property; a null page throws
        /// NullReferenceException on that write.
        /// </summary>
        internal static void SetTabPageSize(XtraTabPage page, Size size, int first, int second) {
            page.Size = size;
        }

        /// <summary>
        /// Returns the culture's numeric identifier, for example 1033 for en-US; a null culture
        /// throws NullReferenceException.
        /// </summary>
        internal static int GetCultureLcid(CultureInfo culture, int first, int second) {
            return culture.LCID;
        }

        /// <summary>
        /// Stores the given DefaultBoolean in the behavior options' AllowAddRows as is; a null
        /// behavior throws NullReferenceException.
        /// </summary>
        internal static void SetAllowAddRows(ColumnViewOptionsBehavior behavior, DefaultBoolean value, int first, int second) {
            behavior.AllowAddRows = value;
        }
    }

}
