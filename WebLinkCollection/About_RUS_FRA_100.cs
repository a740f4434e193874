/*
 * Supplies translated text for the About form's caption, labels and two buttons, chosen once when
 * the object is built. The constructor reads LocalizationClient.CurrentLanguage and, for Russian
 * or French, assigns the inherited BaseDictionary a table keyed by C_Controls names; for null or
 * any other language it assigns nothing.
 */
using System.Collections.Generic;

using CALVETO.Localization;

using MedFileConstants;

namespace WebLinkCollection
{
    /// <summary>
    /// Локализация формы "О компоненте"
    /// </summary>
    public class About_RUS_FRA_100 : WinFormsDevExpressLocalizationModule
    {
        #region Конструкторы

        /// <summary>
        /// Конструктор
        /// </summary>
        public About_RUS_FRA_100()
        {
            string language;
            // The assignment inside the condition stores the language and tests it in one step; on
            // null the constructor returns and leaves BaseDictionary untouched.
            if ((language = LocalizationClient.CurrentLanguage) == null)
                return;

            // String == compares by exact ordinal value, so the language must match
            // LocalizationClient.RUS character for character.
            if (language == LocalizationClient.RUS)
            {
                // The collection initializer calls Add for each of the ten pairs, so two
                // C_Controls keys with equal values would throw ArgumentException here.
                BaseDictionary = new Dictionary<string, string>
                {
                    { C_Controls.About_Caption, "_GENERATE_" },
                    { C_Controls.About_lblName, "_GENERATE_" },
                    { C_Controls.About_lblVersion, "_GENERATE_" },
                    { C_Controls.About_lblDate, "_GENERATE_" },
                    { C_Controls.About_lblDescription, "_GENERATE_" },
                    { C_Controls.About_lblDeveloper, "_GENERATE_" },
                    { C_Controls.About_lblSupport, "_GENERATE_" },
                    { C_Controls.About_lblRights, "_GENERATE_" },
                    { C_Controls.About_btSysInfo, "_GENERATE_" },
                    { C_Controls.About_btOk, "_GENERATE_" }
                };
            }
            else if (language == LocalizationClient.FRA)
            {
                // Same ten keys as the Russian table; a key added to one branch must also be added
                // to the other, or that language's table lacks it.
                BaseDictionary = new Dictionary<string, string>
                {
                    { C_Controls.About_Caption, "_GENERATE_" },
                    { C_Controls.About_lblName, "_GENERATE_" },
                    { C_Controls.About_lblVersion, "_GENERATE_" },
                    { C_Controls.About_lblDate, "_GENERATE_" },
                    { C_Controls.About_lblDescription, "_GENERATE_" },
                    { C_Controls.About_lblDeveloper, "_GENERATE_" },
                    { C_Controls.About_lblSupport, "_GENERATE_" },
                    { C_Controls.About_lblRights, "_GENERATE_" },
                    { C_Controls.About_btSysInfo, "_GENERATE_" },
                    { C_Controls.About_btOk, "_GENERATE_" }
                };
            }
        }

        #endregion
    }
}
