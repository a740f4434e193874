/*
 * Supplies Russian or French captions for a find tool's label, its Match case and Cyclic options,
 * its Close button and two result-matching messages, picked by the program's current language
 * code.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using CALVETO.Localization;
using DevExpress.XtraEditors;

namespace WebLinkCollection{
    public class ToolFind_RUS_FRA_88 : WinFormsDevExpressLocalizationModule{
        public ToolFind_RUS_FRA_88(){
            // Languages other than RUS and FRA leave BaseDictionary as the base constructor left
            // it.
            switch (Program.CurrentLanguage){
                case "RUS":
                    // The dictionary is built without a comparer, so its keys compare
                    // case-sensitively and must match the English captions exactly, including the
                    // colon in Find:.
                    BaseDictionary = new Dictionary<string, string>{
                        {"Find:", "Найти: "},
                        {"Match case", "Учитывать регистр"},
                        {"Cyclic", "Циклически"},
                        {"Close", "Закрыть"},
                        {"Results match this file mask", "Результат поиска соответствует маске"},
                        {"Results match this search pattern", "Результат поиска соответствует образцу"}
                    };
                    break;
                case "FRA":
                    // The French table uses the same six keys as the Russian one, so both
                    // languages cover the same captions.
                    BaseDictionary = new Dictionary<string, string>{
                        {"Find:", "Trouver:"},
                        {"Match case", "Match cas"},
                        {"Cyclic", "En forme pratique, sous forme d’un cercle"},
                        {"Close", "Près"},
                        {"Results match this file mask", "Résultats de la recherche correspondent au masque"},
                        {"Results match this search pattern", "Résultats de la recherche correspondent à l’échantillon"}
                    };
                    break;
            }
        }
    }
}
