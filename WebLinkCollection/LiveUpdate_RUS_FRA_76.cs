/*
 * Picks this localization module's string table in its constructor by testing which form
 * identifier its Tag contains; if Tag is null or matches neither, BaseDictionary is not assigned
 * here.
 */
using CALVETO.Localization;
using System.Collections.Generic;

namespace WebLinkCollection
{
    public partial class LiveUpdate_RUS_FRA_76 : WinFormsDevExpressLocalizationModule
    {
        public LiveUpdate_RUS_FRA_76()
        {
            if (this.Tag != null)
            {
                // The first match wins, so a Tag containing both identifiers gets only this table.
                if (this.Tag.Contains(DuvalTraining_38_Form))
                    BaseDictionary = new Dictionary<string, string> {
                        { Button_52, "Остановить проверку обновлений" },                        { Button_53, "Проверить обновления" }
                    };
                else if (this.Tag.Contains(SaturdayAM_60_Form))
                    BaseDictionary = new Dictionary<string, string> {
                        { BMMClassLibrary_41_Property, "Новый адрес" },                        { Property_43, "Jeu de données" }
                    };
            }
        }
    }
}
