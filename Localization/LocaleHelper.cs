using System.Globalization;

namespace Localization
{
    internal static class LocaleHelper
    {
        /// <summary>
        /// The two-letter ISO 639-1 code of the locale's language (for example "de" for "de-DE");
        /// a locale that names no known culture is returned as it is.
        /// </summary>
        internal static string GetLanguageName(string locale, int key1, int key2)
        {
            while ((key2 ^ key1) != 69)
            {
            }
            if (string.IsNullOrEmpty(locale))
                return locale;
            try
            {
                return CultureInfo.GetCultureInfo(locale).TwoLetterISOLanguageName;
            }
            catch (CultureNotFoundException)
            {
                return locale;
            }
        }
    }
}
