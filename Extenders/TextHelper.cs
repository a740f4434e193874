using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;
using System.Text.RegularExpressions;
using WebLinkCollectionPart;

#pragma warning disable 162

namespace Extenders
{
    /// <summary>
    /// Extensions methods on System.String
    /// </summary>
    public static class TextHelper
    {
        /// <summary>
        /// Regular Expression for Web Links
        /// </summary>
        public const string GetLinksRegex =
        @"(?i)\b((file://[a-z0-9]{1,6}:(//|\\)|[a-z0-9]{1,6}://|www\d{0,3}[.]|[a-z0-9.\-]+[.][a-z]{2,4}/)(?:[^\s()<>]+|\(([^\s()<>]+|(\([^\s()<>]+\)))*\))+(?:\(([^\s()<>]+|(\([^\s()<>]+\)))*\)|[^\s`!();:'"".,<>?«»“”‘’]))";

        /// <summary>
        /// Includes both '\r','\n', plus '\n'.
        /// </summary>
        public static readonly string[] LineSeparators = new[] { "\r\n", "\n" };
        /// <summary>
        /// Includes both '\r','\n', plus '\n'.
        /// </summary>
        public static readonly char[] LineSeparatorsChars = new[] { '\r', '\n' };


        /// <summary>
        /// BlankSpace and /t.
        /// </summary>
        public static readonly string[] SpaceSeparators = new[] { " ", "\t" };
        /// <summary>
        /// BlankSpace and /t.
        /// </summary>
        public static readonly char[] SpaceSeparatorsChars = new[] { ' ', '\t' };

        /// <summary>
        /// Both "\r\n" and "\n" appear ahead of the newline string, so splitting on this list
        /// handles either line ending regardless of platform.
        /// </summary>
        public static readonly string[] LineAndSpaceSeparators = new[] { " ", "\t","\r\n", "\n", Environment.NewLine };

        public static readonly char[] LineAndSpaceSeparatorsChars = new[] { ' ', '\t' ,'\r','\n'};

        /// <summary>
        /// Return true if 'text' is null or blank.
        /// </summary>
        public static bool Empty(this string text) { return text == null || text.Trim().Length == 0; }

        /// <summary>
        /// Formats the text with the given parameters.
        /// </summary>
        public static string Fmt(this string text, params object[] parameters) { return string.Format(text, parameters); }

        /// <summary>
        /// The text as an integer (invariant culture, surrounding blanks allowed); 0 when it is
        /// null or not a number.
        /// </summary>
        public static int ToInt32(this string text)
        {
            int value;
            return int.TryParse(text, System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out value) ? value : 0;
        }

        /// <summary>
        /// A PascalCase name in lower case with an underscore before each word after the first,
        /// e.g. "OperaLocalProfile" gives "opera_local_profile".
        /// </summary>
        public static string LowerUnderscore(this string text)
        {
            var result = new StringBuilder(text.Length + 8);
            for (int i = 0; i < text.Length; i++)
            {
                if (i > 0 && char.IsUpper(text[i]))
                    result.Append('_');
                result.Append(char.ToLowerInvariant(text[i]));
            }
            return result.ToString();
        }

        /// <summary>
        /// Split String, removing empty entries and trimming each part.
        /// </summary>
        public static string[] Texts(this string text, params string[] separators)
        {
            // Null input gives an empty array instead of throwing.
            if (text == null) return new string[0];
            string[] texts = text.Split(separators, StringSplitOptions.RemoveEmptyEntries);
            // Trimming happens after empty entries are removed, so a part of only spaces survives
            // as an empty string.
            for (int i = 0; i < texts.Length; i++) texts[i] = texts[i].Trim();
            return texts;
        }

        /// <summary>
        /// Split String.
        /// </summary>
        public static string[] Parts(this string text, params string[] separators) { return text.Split(separators, StringSplitOptions.None); }

        /// <summary>
        /// Split and Expand String.
        /// </summary>
        public static string[] Parts(this string text, int expand_to, params string[] separators)
        {
            // A null text yields expand_to null entries rather than throwing; the other Parts
            // overload throws on null.
            if (text == null) return new string[expand_to];
            string[] parts = text.Split(separators, StringSplitOptions.None);
            // Padding only grows the array; a text with more parts than expand_to is returned
            // whole.
            if (expand_to > parts.Length)
            {
                string[] result = new string[expand_to];
                Array.Copy(parts, result, parts.Length);
                parts = result;
            }
            return parts;
        }

        /// <summary>
        /// Join Text Pieces.
        /// </summary>
        public static string TextsJoin(this string text1, string text2, string separator)
        {
            // Whichever piece is null is dropped along with the separator; two nulls give null.
            if (text1 == null) return text2;
            if (text2 == null) return text1;
            return string.Concat(text1, separator, text2);
        }

        /// <summary>
        /// Join Text Pieces, skipping empty ones.
        /// </summary>
        public static string TextsJoin(this IEnumerable<string> texts, string separator)
        {
            StringBuilder result = new StringBuilder();
            foreach(string text in texts)
            {
                // Null and empty pieces are skipped and add no separator, so ["a", "", "b"] joins
                // as "a,b".
                if (string.IsNullOrEmpty(text)) continue;
                if (result.Length > 0) result.Append(separator);
                result.Append(text);
            }
            return result.ToString();
        }

        /// <summary>
        /// Join Text Pieces.
        /// </summary>
        public static string PartsJoin(this string text1, string text2, string separator)
        {
            return String.Concat(text1, separator, text2);
        }

        /// <summary>
        /// Join Text Pieces.
        /// </summary>
        public static string PartsJoin(this string[] parts, string separator)
        {
            return String.Join(separator, parts);
        }

        /// <summary>
        /// Join Text Pieces.
        /// </summary>
        public static string PartsJoin(this IEnumerable<string> parts, string separator)
        {
            StringBuilder result = new StringBuilder();
            bool init = false;
            foreach (string part in parts)
            {
                // Unlike TextsJoin, empty and null parts are kept, so ["a", "", "b"] joins as
                // "a,,b" and part positions survive a Parts/PartsJoin round trip.
                if (init) result.Append(separator);
                result.Append(part);
                init = true;
            }
            return result.ToString();
        }

        /// <summary>
        /// Set Specific Part.
        /// </summary>
        public static string PartSet(this string text, int index, string part, string separator)
        {
            // Asking for index + 1 parts pads with nulls, so setting part 3 of "a,b" gives
            // "a,b,,X": missing parts join as empty strings.
            string[] parts = text.Parts(index + 1, separator);
            parts[index] = part;
            return parts.PartsJoin(separator);
        }
        
        /// <summary>
        /// Split String.
        /// </summary>
        public static string[] Lines(this string text){ return text.Split(LineSeparators, StringSplitOptions.None);}

        /// <summary>
        /// Get list of links found in this text.
        /// </summary>
        public static string[] GetLinks(this string text, bool remove_duplicates)
        {
            // The pattern already starts with (?i); IgnoreCase adds nothing but keeps matching
            // case-insensitive if the inline flag is removed.
            var pattern = new Regex(TextHelper.GetLinksRegex, RegexOptions.IgnoreCase);
            var result = new List<string>();
            foreach (Match match in pattern.Matches(text))
            {
                string link = match.Value;
                if (remove_duplicates && result.Contains(link)) continue;
                result.Add(link);
            }
            return result.ToArray();
        }

        /// <summary>
        /// Removes |#|xxx|#| and [#]xxx[#]
        /// </summary>
        public static string RemoveMarkAndPatterns(string text)
        {
            // Non-greedy matching pairs each opening marker with the next one; without Singleline
            // a pair split across lines is left in place.
            text = new Regex(@"\|#\|(.*?)\|#\|", RegexOptions.IgnoreCase).Replace(text,@"$1");
            text = new Regex(@"\[#\](.*?)\[#\]", RegexOptions.IgnoreCase).Replace(text, @"$1");
            return text;
        }

        /// <summary>
        /// Removes HTML Tags
        /// </summary>
        public static string RemoveHTMLTags(string text)
        {
            string pattern = @"<\/?[^>]*>|<\/?[^>]*>";
            text = Regex.Replace(text, pattern, string.Empty);
            // Only "&nbsp;" is decoded; other entities stay as written.
            text = text.Replace("&nbsp;", " ");
            return text;
        }

        /// <summary>
        /// Substitutes the following construction: |# mark_id content to be replaced #|.
        /// </summary>
        public static string ReplaceMark(string text, string mark_id, string replace)
        {
            StringBuilder result = new StringBuilder();
            string START = "|#" + mark_id;
            string END = mark_id + "#|";
            int ofs = 0;
            while (true)
            {
                // The mark spans from the first START at or after ofs to the first END after it;
                // the search for END also starts at ofs, so an END found before START stops the
                // loop and the rest is copied unchanged.
                int open = text.IndexOf(START, ofs);
                if (open < ofs) break;
                int close = text.IndexOf(END, ofs);
                // An END with no START before it, or a START with no END, stops substitution;
                // marks need mark_id at both ends, e.g. "|#a text a#|".
                if (close <= open) break;
                // keep the text before the mark:
                result.Append(text.Substring(ofs, open - ofs));
                // substitute replacement:
                result.Append(replace);
                // Resume after END so its text is not copied; with text "x|#a y a#|z" and replace
                // "R", the result is "xRz".
                ofs = close + END.Length;
            }
            // finish
            if (ofs < text.Length) result.Append(text.Remove(0, ofs));
            return result.ToString();
        }
    }
}
