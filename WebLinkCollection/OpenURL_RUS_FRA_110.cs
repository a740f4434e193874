/*
 * Supplies the translation table for a dialog's OK, Cancel and New Tab captions, picking Russian
 * or French entries by the program's current language code.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using CALVETO.Localization;
using DevExpress.XtraEditors;

namespace WebLinkCollection{
    public class OpenURL_RUS_FRA_110 : WinFormsDevExpressLocalizationModule{
        public OpenURL_RUS_FRA_110(){
            // Any language code other than RUS or FRA leaves BaseDictionary as the base
            // constructor left it.
            switch (Program.CurrentLanguage){
                case "RUS":
                    BaseDictionary = new Dictionary<string, string>{
                        {"OK", "Открыть"},
                        {"Cancel", "Отмена"},
                        {"New Tab", "Новая вкладка"}
                    };
                    break;
                case "FRA":
                    BaseDictionary = new Dictionary<string, string>{
                        {"OK", "Ouvert"},
                        {"Cancel", "Annuler"},
                        {"New Tab", "Nouvel onglet"}
                    };
                    break;
            }
        }
    }
}
