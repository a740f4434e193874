/*
 * Builds lookup tables from the platform's neutral cultures once, in the static constructor, and
 * uses them to turn language names and codes in many spellings into one canonical uppercase form.
 * Normalize is the core: it maps a bare code through To3LetterISOCode, handles "lang-REGION" tags
 * and comma lists, and the conversion and comparison helpers all call it. The tables are public
 * mutable statics, so anything written to them later changes every normalization.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;

namespace CALVETO.Localization
{
    public static class Languages
    {
        /// <summary>
        /// Maps a Windows three-letter language name to a localized display name; filled from the
        /// sorted display-name table, with one forced English entry.
        /// </summary>
        public static Dictionary<string, string> CodeToName = new Dictionary<string, string>();
        public static Dictionary<string, string> To3LetterISOCode = new Dictionary<string, string>();
        public static Dictionary<string, string> To2LetterISOCode = new Dictionary<string, string>();

        public static string TryTo2LetterISOCode(string language)
        {
            // TryGetValue sets the out argument to null on a miss, so an unknown language returns
            // null rather than its input.
            To2LetterISOCode.TryGetValue(Normalize(language), out language);
            return language;
        }

        public static string TryTo32LetterISOCode(string language)
        {
            language = Normalize(language);
            // Returns the normalized code only if some culture, or a forced entry, produced it as
            // a value; otherwise null.
            return To3LetterISOCode.ContainsValue(language) ? language : null;
        }

        static Languages()
        {
            // Both sorted tables are keyed by localized display name, so two cultures whose
            // display names coincide keep only the later one.
            SortedDictionary<string, string> to_2name_dict = new SortedDictionary<string, string>();
            SortedDictionary<string, string> to_2code_dict = new SortedDictionary<string, string>();

            foreach (CultureInfo culture_info in CultureInfo.GetCultures(CultureTypes.NeutralCultures))
            {
                string lang_name = culture_info.ThreeLetterWindowsLanguageName.ToUpperInvariant();
                string lang_code = culture_info.Name.ToUpperInvariant();

                // Each culture is registered under its localized name, culture name, English name
                // and ISO three-letter name, all uppercased except the sorted-table keys.
                to_2name_dict[LocalizationHelper.Localize(culture_info.EnglishName)] = lang_name;
                To3LetterISOCode[LocalizationHelper.Localize(culture_info.EnglishName).ToUpperInvariant()] = lang_name;
                To3LetterISOCode[culture_info.Name.ToUpperInvariant()] = lang_name;
                To3LetterISOCode[culture_info.EnglishName.ToUpperInvariant()] = lang_name;
                To3LetterISOCode[culture_info.ThreeLetterISOLanguageName.ToUpperInvariant()] = lang_name;

                to_2code_dict[LocalizationHelper.Localize(culture_info.EnglishName)] = lang_code;
                To2LetterISOCode[LocalizationHelper.Localize(culture_info.EnglishName).ToUpperInvariant()] = lang_code;
                To2LetterISOCode[culture_info.ThreeLetterWindowsLanguageName.ToUpperInvariant()] = lang_code;
                To2LetterISOCode[culture_info.EnglishName.ToUpperInvariant()] = lang_code;
                To2LetterISOCode[culture_info.ThreeLetterISOLanguageName.ToUpperInvariant()] = lang_code;
            }

            // The fixed entries below run after the culture loop, so they override culture-derived
            // values for the same keys.
            To3LetterISOCode["RUS"] = "RUS";
            To3LetterISOCode["rus"] = "RUS";
            To3LetterISOCode[LocalizationHelper.Localize("English (United States)").ToUpperInvariant()] = "ENU";
            To3LetterISOCode[CultureInfo.InvariantCulture.ThreeLetterWindowsLanguageName.ToUpperInvariant()] = "ENU";
            To3LetterISOCode[CultureInfo.InvariantCulture.Name.ToUpperInvariant()] = "ENU";
            To3LetterISOCode[CultureInfo.InvariantCulture.EnglishName.ToUpperInvariant()] = "ENU";
            To3LetterISOCode[LocalizationHelper.Localize(CultureInfo.InvariantCulture.EnglishName).ToUpperInvariant()] = "EN";
            To3LetterISOCode[CultureInfo.InvariantCulture.ThreeLetterISOLanguageName.ToUpperInvariant()] = "EN";
            To2LetterISOCode["EN"] = "EN";
            To2LetterISOCode["ENSAU"] = "EN";
            To2LetterISOCode[LocalizationHelper.Localize("English (United States)").ToUpperInvariant()] = "en";
            To2LetterISOCode[CultureInfo.InvariantCulture.EnglishName.ToUpperInvariant()] = "en";
            To2LetterISOCode[CultureInfo.InvariantCulture.Name.ToUpperInvariant()] = "en";
            To2LetterISOCode[CultureInfo.InvariantCulture.EnglishName.ToUpperInvariant()] = "en";
            To2LetterISOCode[LocalizationHelper.Localize(CultureInfo.InvariantCulture.EnglishName).ToUpperInvariant()] = "ENU";
            To2LetterISOCode[CultureInfo.InvariantCulture.ThreeLetterISOLanguageName.ToUpperInvariant()] = "ENU";
            CodeToName["ENU"] = LocalizationHelper.Localize("English (United States)");

            // These loops run last, so original-case display-name keys overwrite any earlier entry
            // with the same text.
            foreach (var item in to_2name_dict)
            {
                CodeToName[item.Value] = item.Key;
                To3LetterISOCode[item.Key] = item.Value;
            }

            foreach (var item in to_2code_dict)
            {
                To2LetterISOCode[item.Key] = item.Value;
            }
        }

        public static string Normalize(string language_tag)
        {
            int tire_pos;
            string main_lang;
            string region;

            // Null or empty input yields what "en" normalizes to rather than an empty string, so
            // callers never get null back from this overload.
            if (string.IsNullOrEmpty(language_tag))
            {
                return Normalize("en");
            }

            // A comma-separated list is normalized item by item and rejoined, keeping order and
            // count; an empty item between commas normalizes as "en" does.
            if (language_tag.Contains(","))
            {
                string[] lang = language_tag.Split(',');
                return string.Join(",", lang.Select(x => Normalize(x)).ToArray());
            }

            language_tag = language_tag.ToUpperInvariant();
            // Only the first hyphen splits the tag; anything after it, including further hyphens,
            // counts as the region.
            tire_pos = language_tag.IndexOf("-");

            if (tire_pos < 0)
            {
                // A code with no table entry comes back uppercased but otherwise unchanged, so
                // unknown codes still compare case-insensitively.
                if (To3LetterISOCode.ContainsKey(language_tag))
                {
                    return To3LetterISOCode[language_tag];
                }

                return language_tag;
            }

            // The main part goes through the same lookup, so "rus-ru" becomes "RUS" plus the
            // region, via the forced "RUS" entry.
            main_lang = Normalize(language_tag.Substring(0, tire_pos));

            // A tag starting with a hyphen has an empty main part, which Normalize turns into
            // English, so this branch only runs if a table maps a key to an empty value.
            if (string.IsNullOrEmpty(main_lang))
            {
                return "RUS";
            }

            region = language_tag.Substring(tire_pos + 1);

            try
            {
                // RegionInfo throws for names it does not know; the empty catch then keeps the
                // uppercased raw region, so "xx-abc" still yields a "-ABC" suffix.
                region = new RegionInfo(region).TwoLetterISORegionName.ToUpperInvariant();
            }
            catch
            {
            }

            return main_lang + "-" + region;
        }

        public static string[] Normalize(string[] languages)
        {
            string[] normalized_languages;
            int i;

            // A null array throws here; null or empty elements normalize as "en" does.
            normalized_languages = new string[languages.Length];

            for (i = 0; i < languages.Length; i++)
            {
                normalized_languages[i] = Normalize(languages[i]);
            }

            return normalized_languages;
        }

        public static bool ContainsLanguage(string language, string languages)
        {
            string lang1;
            string langs;

            lang1 = Normalize(language);
            // Only the language is normalized, not the list, so the list must already hold
            // normalized codes. Wrapping in commas makes matches whole-item: "RUS" matches
            // ",ENU,RUS," but not ",RUSX,".
            langs = "," + languages + ",";

            if (lang1.Length == 0)
            {
                // An empty normalized value matches only an empty item, such as a doubled comma or
                // an empty list.
                return langs.Contains(",,");
            }

            return langs.Contains("," + lang1 + ",");
        }

        public static bool ContainsLanguage(string language, string[] languages)
        {
            int i;

            // Matches by exact ordinal string equality with no normalization, so "en" and "EN"
            // differ; a null array throws.
            for (i = 0; i < languages.Length; i++)
            {
                if (string.Equals(language, languages[i]))
                {
                    return true;
                }
            }

            return false;
        }

        public static bool CompareLanguages(string lang1, string lang2)
        {
            string str1;
            string str2;

            if (lang1 == null && lang2 == null)
            {
                return true;
            }

            // Empty strings are folded to null so that null and "" count as equal without
            // normalizing.
            str1 = string.IsNullOrEmpty(lang1) ? null : lang1;
            str2 = string.IsNullOrEmpty(lang2) ? null : lang2;

            if (string.Equals(str1, str2))
            {
                return true;
            }

            // Null or empty normalizes as "en" does, so it matches "en" or anything that
            // normalizes to the same.
            return string.Equals(Normalize(lang1), Normalize(lang2));
        }
    }
}
