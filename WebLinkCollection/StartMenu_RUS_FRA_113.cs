/*
 * Builds a French translation table for tool, view, grouping, identity and task-reassignment
 * captions. The current thread's culture is read at construction: Russian keys are used under
 * ru-RU and English keys under fr-FR, and the table is stored in the inherited BaseDictionary.
 */
using System.Collections.Generic;

namespace WebLinkCollection
{
    public class StartMenu_RUS_FRA_113 : CALVETO.Localization.WinFormsDevExpressLocalizationModule 
    {
        public StartMenu_RUS_FRA_113()
        {
            // Exact culture-name match with no default branch, so any other culture leaves
            // BaseDictionary unassigned by this constructor.
            switch (System.Threading.Thread.CurrentThread.CurrentCulture.Name)
            {
                case "ru-RU":
                {
                        BaseDictionary = new Dictionary<string, string>
                        {
                           { "Инструменты", "Outils" },
                           { "Вид", "Vue" },
                           { "Группы", "Groupes" },
                           { "Сгруппировать по процессу", "Grouper par processus" },
                           { "Сгруппировать по процессу в домене", "Grouper par processus au sein du domaine" },
                           { "Идентификация", "Identity" },
                           { "Переназначалка задач", string.Format("Changer les Responsables des Taches", CALVETO.Localization.Languages.TryTo2LetterISOCode(CALVETO.Localization.LocalizationHelper.CurrentLocale)) },
                        };
                     }
                   break;
                case "fr-FR":
                    {
                        // In the Task Reassign entry, {0} is filled only once, here, with what
                        // TryTo2LetterISOCode returns for LocalizationHelper.CurrentLocale. A
                        // later locale change does not update that stored text.
                        BaseDictionary = new Dictionary<string, string>
                        {
                           { "Tools", "Outils" },
                           { "View", "Vue" },
                           { "Groups", "Groupes" },
                           { "Group by process", "Grouper par processus" },
                           {"Group by process in domain", "Grouper par processus au sein du domaine"},
                           {"Identity", "Identité"},
                           { "Task Reassign", string.Format("Changer Les Responsables Des Tâches {0}", CALVETO.Localization.Languages.TryTo2LetterISOCode(CALVETO.Localization.LocalizationHelper.CurrentLocale)) }
                        };
                    }
                break;
            }
        }
    }
}
