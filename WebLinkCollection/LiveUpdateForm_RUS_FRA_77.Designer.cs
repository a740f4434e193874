namespace WebLinkCollection
{
    using CALVETO.Localization;
    using System.Collections.Generic;

    public class LiveUpdateForm_RUS_FRA_77 : WinFormsDevExpressLocalizationModule
    {
        public LiveUpdateForm_RUS_FRA_77()
        {
            string plugin;
            if ((plugin = Lucene.Net.Index.IndexModifier.Ⴐ(254, 179)) != null)
            {
                if (Microsoft.WindowsAPICodePack.Shell.PropertySystem.SystemProperties.System.Media.Ⴓ(plugin, Microsoft.WindowsAPICodePack.Dialogs.Controls.CommonFileDialogRadioButtonListItem.ႤႭ(1584678362), 805, 814))
                {
                    this.BaseDictionary = new Dictionary<string, string>
                    {
                        { Microsoft.WindowsAPICodePack.Dialogs.Controls.CommonFileDialogRadioButtonListItem.ႤႨ(1739011830), Microsoft.WindowsAPICodePack.Dialogs.Controls.CommonFileDialogRadioButtonListItem.ႳႣ(1541684099) },
                        { Microsoft.WindowsAPICodePack.Dialogs.Controls.CommonFileDialogRadioButtonListItem.ႤႭ(1584678361), Microsoft.WindowsAPICodePack.Dialogs.Controls.CommonFileDialogRadioButtonListItem.Ⴅ(499722936) },
                        { Microsoft.WindowsAPICodePack.Dialogs.Controls.CommonFileDialogRadioButtonListItem.ႳႠ(177919150), Microsoft.WindowsAPICodePack.Dialogs.Controls.CommonFileDialogRadioButtonListItem.ႤႼ(1813088855) }
                    };
                }
                else if (Microsoft.WindowsAPICodePack.Shell.PropertySystem.SystemProperties.System.Media.Ⴓ(plugin, Microsoft.WindowsAPICodePack.Dialogs.Controls.CommonFileDialogRadioButtonListItem.ႤႰ(822949612), 906, 897))
                {
                    this.BaseDictionary = new Dictionary<string, string>
                    {
                        { Microsoft.WindowsAPICodePack.Dialogs.Controls.CommonFileDialogRadioButtonListItem.ႳႠ(177919151), Microsoft.WindowsAPICodePack.Dialogs.Controls.CommonFileDialogRadioButtonListItem.ႤႼ(1813088852) },
                        { Microsoft.WindowsAPICodePack.Dialogs.Controls.CommonFileDialogRadioButtonListItem.Ⴄ(667610801), Microsoft.WindowsAPICodePack.Dialogs.Controls.CommonFileDialogRadioButtonListItem.Ⴗ(1208637062) },
                        { Microsoft.WindowsAPICodePack.Dialogs.Controls.CommonFileDialogRadioButtonListItem.ႳႳ(171697078), Microsoft.WindowsAPICodePack.Dialogs.Controls.CommonFileDialogRadioButtonListItem.ႤႰ(822949611) }
                    };
                }
            }
        }

        [System.Security.SecuritySafeCritical]
        static LiveUpdateForm_RUS_FRA_77()
        {
            Lucene.Net.Search.CachingWrapperFilter.Ⴄ();
        }
    }
}
