/*
 * Parses a URL for brace-delimited template placeholders, keeps the matches, and converts to and
 * from plain strings.
 */
using System.Text.RegularExpressions;

namespace WebLinkCollection
{
    public class URLInfo
    {
        /// <summary>
        /// Matches a brace pair with no braces inside, so "?q={term}" yields "{term}". An empty
        /// "{}" also matches.
        /// </summary>
        public const string ParametersRegexPattern = @"\{([^\{\}])*\}";
        public static Regex ParametersRegex = new Regex(ParametersRegexPattern);

        public string URL;
        public MatchCollection TemplateMatches;

        public static implicit operator URLInfo(string path)
        {
            return new URLInfo(path);
        }
        public static implicit operator string(URLInfo url_info)
        {
            // A null URLInfo converts to null rather than throwing.
            if (url_info != null)
                return url_info.URL;
            else
                return null;
        }

        public bool ContainsTemplates
        {
            get { return (TemplateMatches != null) && (TemplateMatches.Count > 0); }
        }

        public URLInfo(string url)
        {
            URL = url;
            TemplateMatches = ParametersRegex.Matches(url);
        }
    }
}
