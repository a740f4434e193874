/*
 * Supplies replacement strings for the bookmarks plugin when the configured language is "rus": it
 * swaps one label and drops the inner spaces of the "[ " and " ]" strings.
 */
using System.Collections.Generic;
using CALVETO.Localization;
using CALVETO.Framework;

namespace WebLinkCollection
{
    public class PluginBookmarks_RUS_FRA_34 : WinFormsDevExpressLocalizationModule
    {
        public PluginBookmarks_RUS_FRA_34()
        {
            // Any other or missing language leaves BaseDictionary unset.
            switch (PluginResources.Component("Language").InvariantTextOrDefault(""))
            {
                case "rus":
                    //ru - RU
                    this.BaseDictionary = new Dictionary<string, string> {
                        { "Избранное" , "Закладки" },
                        { "[ " , "[" },
                        { " ]" , "]" }
                    };
                    break;
            }
        }
    }
}
