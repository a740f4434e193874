/*
 * Chooses this localization module's string table once, in its constructor, from the current
 * locale that LocalizationHelper reports. Both tables fill the same six keys, so either branch
 * yields the same key set with different texts.
 */
using CALVETO.Localization;
using System.Collections.Generic;

namespace WebLinkCollection
{
    public partial class SearchTab_RUS_FRA_70 : WinFormsDevExpressLocalizationModule
    {
        public SearchTab_RUS_FRA_70()
        {
            // A null locale skips both checks and leaves BaseDictionary unassigned by this
            // constructor.
            if (LocalizationHelper.CurrentLocale != null)
            {
                // This form is tested first, so a locale containing both identifiers gets the A
                // texts.
                if (LocalizationHelper.CurrentLocale.Contains(SearchTab_First_Form))
                    BaseDictionary = new Dictionary<string, string> {
                        { SearchTab_Key_1, "Text_A_1" },
                        { SearchTab_Key_2, "Text_A_2" },
                        { SearchTab_Key_3, "Text_A_3" },
                        { SearchTab_Key_4, "Text_A_4" },
                        { SearchTab_Key_5, "Text_A_5" },
                        { SearchTab_Key_6, "Text_A_6" }
                    };
                else if (LocalizationHelper.CurrentLocale.Contains(SearchTab_Second_Form))
                    BaseDictionary = new Dictionary<string, string> {
                        { SearchTab_Key_1, "Text_B_1" },
                        { SearchTab_Key_2, "Text_B_2" },
                        { SearchTab_Key_3, "Text_B_3" },
                        { SearchTab_Key_4, "Text_B_4" },
                        { SearchTab_Key_5, "Text_B_5" },
                        { SearchTab_Key_6, "Text_B_6" }
                    };
            }
        }
    }
}
