/*
 * Supplies language-specific replacements for the "[" string in the speed dial form: "[ " for
 * "rus" and "Menu Feu" for "fra".
 */
using System.Collections.Generic;
using CALVETO.Localization;
using CALVETO.Framework;

namespace WebLinkCollection
{
    public class PluginSpeedDialForm_RUS_FRA_74 : WinFormsDevExpressLocalizationModule
    {
        public PluginSpeedDialForm_RUS_FRA_74()
        {
            // A missing Language value defaults to an empty string, which matches no case, so
            // BaseDictionary is left unset.
            switch (PluginResources.Component("Language").InvariantTextOrDefault(""))
            {
                case "rus":
                    //ru - RU
                    this.BaseDictionary = new Dictionary<string, string> {
                        { "[" , "[ " }
                    };
                    break;
                case "fra":
                    //fr - FR
                    this.BaseDictionary = new Dictionary<string, string> 
                    { 
                        { "[" , "Menu Feu" }
                    };
                    break;
            }
        }
    }
}
