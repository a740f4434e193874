using System.Windows.Forms;
using CALVETO.Localization;

namespace Localization
{
    /// <summary>
    /// Sets the inherited BaseDictionary of display texts to match the application's current
    /// culture, once, when the object is built.
    /// </summary>
    internal sealed class WinFormsDictionaryLocalization : WinFormsDevExpressLocalizationModule
    {
        /// <summary>
        /// When the culture matches neither branch, BaseDictionary is not assigned here and keeps
        /// whatever the base class gives it.
        /// </summary>
        public WinFormsDictionaryLocalization()
        {
            // The full culture name is compared by exact string equality, so a neutral or sibling
            // culture such as cs or cs-SK matches neither branch.
            string culture = Application.CurrentCulture.Name;
            if (culture == "cs-CZ")
            {
                // Keys mix literal strings with SR constants; if two keys were equal, the
                // collection initializer's Add would throw ArgumentException during construction.
                BaseDictionary = new System.Collections.Generic.Dictionary<string, string>()
                {
                    {"Group_Header", "Nová Skupina"},
                    {SR.TextNewSubgroup, "Nový Podskupina"},
                    {SR.RollBackChanges, "Vrátit Změny"},
                    {SR.TitleWebLinkTabs, "OpenLinkTabs"},
                    {SR.DeleteTabCollection, "Smazat Teď"},
                    {"UNREADABLE_KEY", "UNREADABLE_TEXT"}
                };
            }
            else if (culture == "ENGLISH_CULTURE_NAME")
            {
                //English
                BaseDictionary = new System.Collections.Generic.Dictionary<string, string>
                {
                    {"Group_Header", "New Group"},
                    {SR.TextNewSubgroup, "New Subgroup"},
                    {SR.RollBackChanges, "Rollback Changes"},
                    {SR.TitleWebLinkTabs, "OpenLinkTabs"},
                    {SR.DeleteTabCollection, "Delete This Collection?"},
                    {"UNREADABLE_KEY", "UNREADABLE_TEXT"}
                };
            }
        }
    }
}
