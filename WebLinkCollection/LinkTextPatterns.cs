using System;

namespace WebLinkCollection
{
    /// <summary>
    /// Regular expressions that split a link's text into fragments.
    /// </summary>
    internal static class VariablesManagement
    {
        /// <summary>
        /// A link: an address with a scheme (http, https, ftp, file, mailto) or starting with
        /// "www.", up to the next white space; it may hold {placeholders}.
        /// </summary>
        internal const string PatternForLinks = @"(?i)(?:\b(?:https?|ftp|file)://|\bmailto:|\bwww\.)[^\s<>""]+";
    }

    internal static class RegexHelper
    {
        /// <summary>
        /// Every line (its match starts at the line's first character).
        /// </summary>
        internal const string PatternForLines = @"(?m)^[^\r\n]*";
    }

    internal static class TextExtensions
    {
        /// <summary>
        /// The part of the text of the given length from the given position, or null when that
        /// part lies outside the text.
        /// </summary>
        internal static string SubstringCount(this string text, int start, int count)
        {
            if (text == null || start < 0 || count < 0 || start + count > text.Length)
                return null;
            return text.Substring(start, count);
        }

        /// <summary>
        /// The text from the given position to its end (empty past the end).
        /// </summary>
        internal static string TextTail(this string text, int start)
        {
            if (text == null)
                return null;
            if (start <= 0)
                return text;
            return start >= text.Length ? string.Empty : text.Substring(start);
        }
    }
}

namespace CALVETO
{
    /// <summary>
    /// Markers of the parameter exchange between links and the programs they start.
    /// </summary>
    internal static class ParametersExchangeSchema
    {
        /// <summary>
        /// Separates a macro's name from its value inside "&lt;% %&gt;".
        /// </summary>
        internal const string SCMacroIDValueSeparator = "=";
    }
}
