/*
 * Picks a base dictionary for the grid group panel text from the current locale string. Only the
 * Ukrainian and Russian locale names set it; any other locale or a null result leaves it
 * untouched.
 */
using System.Collections.Generic;

namespace Localization {
    internal sealed class WinFormsLocalization : CALVETO.Localization.WinFormsDevExpressLocalizationModule {
        public WinFormsLocalization() {
            string str;
            // A null locale returns at once, so BaseDictionary stays as the base constructor left
            // it.
            if ((str = Lucene.Net.Index.KeepOnlyLastCommitDeletionPolicy.GetCurrentLocale(737, 714)) == null)
                return;
            if (str == "Localization.Languages.Ukrainian") {
                this.BaseDictionary = new Dictionary<string, string>() { { "GridGroupPanelText", "GridGroupPanelText" } };
            }
            else if (str == "Localization.Languages.Russian")
                this.BaseDictionary = new Dictionary<string, string>() { { "GridGroupPanelText", "DrEndGroupPanel" } };
        }
    }
}
