using System;
using System.Globalization;
using CALVETO.Localization;

namespace CALVETO.Framework
{
    /// <summary>
    /// The language the texts of a module (named by its file) are shown in: the program's current
    /// locale, else the user's interface language.
    /// </summary>
    public class LocalizationStrings
    {
        public LocalizationStrings(string moduleFileName)
        {
            ModuleFileName = moduleFileName;
        }

        public string ModuleFileName { get; private set; }

        /// <summary>
        /// Two-letter language code, e.g. "en" or "ru".
        /// </summary>
        public string Language
        {
            get
            {
                string locale = LocalizationHelper.CurrentLocale;
                if (string.IsNullOrEmpty(locale))
                    return CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;
                int dash = locale.IndexOfAny(new[] { '-', '_' });
                return (dash > 0 ? locale.Substring(0, dash) : locale).ToLowerInvariant();
            }
        }
    }
}
