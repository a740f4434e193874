/*
 * Supplies translated text for the link card form's OK and Cancel buttons and four layout items,
 * chosen when the object is built. For Russian or French the constructor fills the inherited
 * BaseDictionary with a six-entry table; null or any other language leaves it unset.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.ServiceModel;
using DevExpress.XtraEditors.DXErrorProvider;

using CALVETO.Organizer;
using CALVETO.Localization;

using MedFileConstants;

namespace WebLinkCollection
{
    /// <summary>
    /// Локализация формы-карточки справочника-ссылки
    /// </summary>
    public class LinkView_RUS_FRA_73 : WinFormsDevExpressLocalizationModule
    {

        #region Конструкторы

        /// <summary>
        /// Конструктор
        /// </summary>
        public LinkView_RUS_FRA_73()
        {
            string language;
            // The current language is read once; a null result returns at once and no table is
            // assigned.
            if ((language = LocalizationClient.CurrentLanguage) == null)
                return;

            // Exact string match against LocalizationClient.RUS; any other value falls through to
            // the French test.
            if (language == LocalizationClient.RUS)
            {
                // Six pairs added through Add, so a repeated key would throw when the form's
                // localization object is created.
                BaseDictionary = new Dictionary<string, string>
                {
                    { C_Controls.btOk, "_GENERATE_" },
                    { C_Controls.btCancel, "_GENERATE_" },
                    { C_Controls.lciDescription, "_GENERATE_" },
                    { C_Controls.lciLink, "_GENERATE_" },
                    { C_Controls.lciMemo, "_GENERATE_" },
                    { C_Controls.lciType, "_GENERATE_" }
                };
            }
            else if (language == LocalizationClient.FRA)
            {
                // Mirrors the Russian keys one for one; the two tables must be kept in step.
                BaseDictionary = new Dictionary<string, string>
                {
                    { C_Controls.btOk, "_GENERATE_" },
                    { C_Controls.btCancel, "_GENERATE_" },
                    { C_Controls.lciDescription, "_GENERATE_" },
                    { C_Controls.lciLink, "_GENERATE_" },
                    { C_Controls.lciMemo, "_GENERATE_" },
                    { C_Controls.lciType, "_GENERATE_" }
                };
            }
        }

        #endregion
    }

}
