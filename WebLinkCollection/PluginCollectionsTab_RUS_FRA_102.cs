/*
 * Builds a French translation table for link, favourites, group, search and property captions,
 * keyed by Russian captions under the ru-RU culture and by English captions under fr-FR, with both
 * sets mapping to the same French texts. The table is chosen once, when the module is constructed,
 * and is stored in the inherited BaseDictionary.
 */
using System.Collections.Generic;

namespace WebLinkCollection
{
    public class PluginCollectionsTab_RUS_FRA_102 : CALVETO.Localization.WinFormsDevExpressLocalizationModule
    {
        public PluginCollectionsTab_RUS_FRA_102()
        {
            // Culture names are matched exactly, so names such as fr-CA or a neutral ru select
            // neither case, and with no default branch this constructor then does not assign
            // BaseDictionary.
            switch (System.Threading.Thread.CurrentThread.CurrentCulture.Name)
            {
                case "ru-RU":
                    {
                        // Lookups need keys that match character for character, including the
                        // trailing space of the default entry and the closing colon and space of
                        // the tab-properties entry. A repeated key would make the initializer
                        // throw ArgumentException.
                        BaseDictionary = new Dictionary<string, string>
                        {
                            {"Открыть в окне браузера", "Ouvrir dans une nouvelle Fenetre"},
                            {"Открыть в новой вкладке", "Ouvrir dans un nouvel Onglet"},
                            {"Добавить в Избранное", "Ajouter aux Favoris"},
                            {"Группы", "Groupes"},
                            {"Открыть Расположение Ссылки", "Ouvrir l'Emplacement du Raccourci"},
                            {"Свойства", "Propriétés"},
                            {"Поиск в ссылках", "Recherche dans les favoris"},
                            {"По умолчанию ", "Par défaut "},
                            {"Задачи портала", "Pannel du portail"},
                            {"Найти", "Rechercher"},
                            {"Свойства раздела: ", "Propriétés de l'onglet : "}
                        };
                    }
                    break;
                case "fr-FR":
                    {
                        // Here the default key and its French value have no trailing space.
                        BaseDictionary = new Dictionary<string, string>
                        {
                            {"Open in a new Window", "Ouvrir dans une nouvelle Fenetre"},
                            {"Open in a new Tab", "Ouvrir dans un nouvel Onglet"},
                            {"Add to Favorite Web Links", "Ajouter aux Favoris"},
                            {"Groups", "Groupes"},
                            {"Open file location", "Ouvrir l'Emplacement du Raccourci"},
                            {"Properties", "Propriétés"},
                            {"Search in web links", "Recherche dans les favoris"},
                            {"Default", "Par défaut"},
                            {"Portal tasks", "Pannel du portail"},
                            {"Search", "Rechercher"},
                            {"PROPERTIES OF TAB: ", "Propriétés de l'onglet : "}
                        };
                    }
                    break;
            }
        }
    }
}
