/*
 * Supplies translated text for the main form's ribbon: four page groups (record, operation, panel,
 * help) and their buttons for create, edit, delete, refresh, ID panel and About. The constructor
 * reads LocalizationClient.CurrentLanguage once and assigns the inherited BaseDictionary a
 * ten-entry table for Russian, French or English. Unlike the About and link card modules in this
 * document, it also has an English branch; for null or any language other than these three,
 * BaseDictionary is not assigned. Group keys and button keys share one flat table, so the ribbon
 * structure is not represented here.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.ServiceModel;
using System.Security;
using System.Resources;

using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraBars;

using CALVETO;
using CALVETO.Framework;
using CALVETO.Organizer;
using CALVETO.Localization;

using WebLinkCollection.Subcomponents;

using MedFileConstants;

namespace WebLinkCollection
{
    /// <summary>
    /// Локализация главной формы компонента "Коллекция справочников-ссылок"
    /// </summary>
    public class MainForm_RUS_FRA_101 : WinFormsDevExpressLocalizationModule
    {
        #region Конструкторы

        /// <summary>
        /// Конструктор
        /// </summary>
        public MainForm_RUS_FRA_101()
        {
            string language;
            // Reading and null-testing happen together; on null the constructor exits before any
            // language branch is compared.
            if ((language = LocalizationClient.CurrentLanguage) == null)
                return;

            // Branches are tested in the order Russian, French, English, and the first exact
            // string match wins; at most one table is assigned.
            if (language == LocalizationClient.RUS)
            {
                // Each group key is followed by its buttons, such as rpgRecord with btnCreate,
                // btnEdit and btnDelete; the order is for reading only, since a Dictionary lookup
                // ignores it.
                BaseDictionary = new Dictionary<string, string>
                {
                    { C_Controls.rpgRecord, "_GENERATE_" },
                    { C_Controls.btnCreate, "_GENERATE_" },
                    { C_Controls.btnEdit, "_GENERATE_" },
                    { C_Controls.btnDelete, "_GENERATE_" },
                    { C_Controls.rpgOperation, "_GENERATE_" },
                    { C_Controls.btnRefresh, "_GENERATE_" },
                    { C_Controls.rpgPanel, "_GENERATE_" },
                    { C_Controls.btnIdPanel, "_GENERATE_" },
                    { C_Controls.rpgHelp, "_GENERATE_" },
                    { C_Controls.btnAbout, "_GENERATE_" }
                };
            }
            else if (language == LocalizationClient.FRA)
            {
                // French uses the same ten keys as Russian; Add throws ArgumentException if two
                // keys are equal.
                BaseDictionary = new Dictionary<string, string>
                {
                    { C_Controls.rpgRecord, "_GENERATE_" },
                    { C_Controls.btnCreate, "_GENERATE_" },
                    { C_Controls.btnEdit, "_GENERATE_" },
                    { C_Controls.btnDelete, "_GENERATE_" },
                    { C_Controls.rpgOperation, "_GENERATE_" },
                    { C_Controls.btnRefresh, "_GENERATE_" },
                    { C_Controls.rpgPanel, "_GENERATE_" },
                    { C_Controls.btnIdPanel, "_GENERATE_" },
                    { C_Controls.rpgHelp, "_GENERATE_" },
                    { C_Controls.btnAbout, "_GENERATE_" }
                };
            }
            else if (language == LocalizationClient.ENG)
            {
                // This English branch is the only place in the document where
                // LocalizationClient.ENG gets a table; its keys match the other two branches.
                BaseDictionary = new Dictionary<string, string>
                {
                    { C_Controls.rpgRecord, "_GENERATE_" },
                    { C_Controls.btnCreate, "_GENERATE_" },
                    { C_Controls.btnEdit, "_GENERATE_" },
                    { C_Controls.btnDelete, "_GENERATE_" },
                    { C_Controls.rpgOperation, "_GENERATE_" },
                    { C_Controls.btnRefresh, "_GENERATE_" },
                    { C_Controls.rpgPanel, "_GENERATE_" },
                    { C_Controls.btnIdPanel, "_GENERATE_" },
                    { C_Controls.rpgHelp, "_GENERATE_" },
                    { C_Controls.btnAbout, "_GENERATE_" }
                };
            }
        }
        #endregion

    }
}
