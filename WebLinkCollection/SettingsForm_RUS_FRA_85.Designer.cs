using Microsoft.WindowsAPICodePack.Dialogs.Controls;
using Microsoft.WindowsAPICodePack.Shell.PropertySystem;
using Lucene.Net.Index;
using Lucene.Net.Search;
using System.Security;
using System.Resources;
using System.Collections.Generic;
namespace WebLinkCollection
{
    public class SettingsForm_RUS_FRA_85 : CALVETO.Localization.WinFormsDevExpressLocalizationModule
    {
        public SettingsForm_RUS_FRA_85()
        {
            string language;
            if ((language = IndexModifier.Ⴐ(409u, 468u)) != null)
            {
                if (SystemProperties.System.Media.Ⴓ(language, CommonFileDialogRadioButtonListItem.Ⴄ(667610628), 371, 376))
                {
                    BaseDictionary = new Dictionary<string, string>
                    {
                        { CommonFileDialogRadioButtonListItem.ႤႰ(822949450), CommonFileDialogRadioButtonListItem.ႳႳ(171696908) },
                        { CommonFileDialogRadioButtonListItem.ႳႣ(1541684002), CommonFileDialogRadioButtonListItem.ႤႨ(1739011678) },
                        { CommonFileDialogRadioButtonListItem.Ⴅ(499722775), CommonFileDialogRadioButtonListItem.ႤႭ(1584678256) },
                        { CommonFileDialogRadioButtonListItem.ႤႼ(1813088850), CommonFileDialogRadioButtonListItem.ႳႠ(177918978) },
                        { CommonFileDialogRadioButtonListItem.Ⴗ(1208636972), CommonFileDialogRadioButtonListItem.Ⴄ(667610629) },
                        { CommonFileDialogRadioButtonListItem.ႤႰ(822949609), CommonFileDialogRadioButtonListItem.ႳႳ(171696909) },
                        { CommonFileDialogRadioButtonListItem.ႳႣ(1541684005), CommonFileDialogRadioButtonListItem.ႤႨ(1739011677) },
                        { CommonFileDialogRadioButtonListItem.Ⴅ(499722772), CommonFileDialogRadioButtonListItem.ႤႭ(1584678257) },
                        { CommonFileDialogRadioButtonListItem.ႤႼ(1813089009), CommonFileDialogRadioButtonListItem.ႳႠ(177918979) },
                        { CommonFileDialogRadioButtonListItem.Ⴗ(1208636973), CommonFileDialogRadioButtonListItem.Ⴄ(667610634) },
                        { CommonFileDialogRadioButtonListItem.ႤႰ(822949613), CommonFileDialogRadioButtonListItem.ႳႳ(171696910) },
                        { CommonFileDialogRadioButtonListItem.ႳႣ(1541684105), CommonFileDialogRadioButtonListItem.ႤႨ(1739011676) },
                        { CommonFileDialogRadioButtonListItem.Ⴅ(499722773), CommonFileDialogRadioButtonListItem.ႤႭ(1584678258) },
                        { CommonFileDialogRadioButtonListItem.ႤႼ(1813089022), CommonFileDialogRadioButtonListItem.ႳႠ(177919004) },
                        { CommonFileDialogRadioButtonListItem.Ⴗ(1208636974), CommonFileDialogRadioButtonListItem.Ⴄ(667610635) }
                    };
                }
                else if (SystemProperties.System.Media.Ⴓ(language, CommonFileDialogRadioButtonListItem.Ⴅ(499722774), 962, 969))
                {
                    BaseDictionary = new Dictionary<string, string>
                    {
                        { CommonFileDialogRadioButtonListItem.ႤႼ(1813089023), CommonFileDialogRadioButtonListItem.ႳႠ(177919005) },
                        { CommonFileDialogRadioButtonListItem.Ⴗ(1208636975), CommonFileDialogRadioButtonListItem.Ⴄ(667610632) },
                        { CommonFileDialogRadioButtonListItem.ႤႰ(822949449), CommonFileDialogRadioButtonListItem.ႳႳ(171696911) },
                        { CommonFileDialogRadioButtonListItem.ႳႣ(1541684004), CommonFileDialogRadioButtonListItem.ႤႨ(1739011675) },
                        { CommonFileDialogRadioButtonListItem.Ⴅ(499722762), CommonFileDialogRadioButtonListItem.ႤႭ(1584678259) },
                        { CommonFileDialogRadioButtonListItem.ႤႼ(1813089020), CommonFileDialogRadioButtonListItem.ႳႠ(177919006) },
                        { CommonFileDialogRadioButtonListItem.Ⴗ(1208636968), CommonFileDialogRadioButtonListItem.Ⴄ(667610633) },
                        { CommonFileDialogRadioButtonListItem.ႤႰ(822949448), CommonFileDialogRadioButtonListItem.ႳႳ(171696904) },
                        { CommonFileDialogRadioButtonListItem.ႳႣ(1541684007), CommonFileDialogRadioButtonListItem.ႤႨ(1739011674) },
                        { CommonFileDialogRadioButtonListItem.Ⴅ(499722763), CommonFileDialogRadioButtonListItem.ႤႭ(1584678260) },
                        { CommonFileDialogRadioButtonListItem.ႤႼ(1813088849), CommonFileDialogRadioButtonListItem.ႳႠ(177919008) },
                        { CommonFileDialogRadioButtonListItem.Ⴗ(1208637180), CommonFileDialogRadioButtonListItem.Ⴄ(667610638) },
                        { CommonFileDialogRadioButtonListItem.ႤႰ(822949447), CommonFileDialogRadioButtonListItem.ႳႳ(171696905) },
                        { CommonFileDialogRadioButtonListItem.ႳႣ(1541684006), CommonFileDialogRadioButtonListItem.ႤႨ(1739011673) },
                        { CommonFileDialogRadioButtonListItem.Ⴅ(499722760), CommonFileDialogRadioButtonListItem.ႤႭ(1584678261) }
                    };
                }
            }
            AddEntriesPart1();
            AddEntriesPart2();
            AddEntriesPart3();
        }
        private void AddEntriesPart3()
        {
            string language;
            if ((language = IndexModifier.Ⴐ(606u, 531u)) == null)
            {
                return;
            }
            if (SystemProperties.System.Media.Ⴓ(language, CommonFileDialogRadioButtonListItem.ႤႨ(1739011689), 38, 45))
            {
                BaseDictionary[CommonFileDialogRadioButtonListItem.ႳႣ(1541683992)] = CommonFileDialogRadioButtonListItem.ႤႨ(1739011688);
                BaseDictionary[CommonFileDialogRadioButtonListItem.ႤႭ(1584678215)] = CommonFileDialogRadioButtonListItem.Ⴅ(499722776);
                BaseDictionary[CommonFileDialogRadioButtonListItem.ႤႼ(1813088968)] = CommonFileDialogRadioButtonListItem.ႳႠ(177918985);
                BaseDictionary[CommonFileDialogRadioButtonListItem.Ⴄ(667610828)] = CommonFileDialogRadioButtonListItem.Ⴗ(1208636955);
                BaseDictionary[CommonFileDialogRadioButtonListItem.ႤႰ(822949490)] = CommonFileDialogRadioButtonListItem.ႳႳ(171696923);
                BaseDictionary[CommonFileDialogRadioButtonListItem.ႤႨ(1739011671)] = CommonFileDialogRadioButtonListItem.ႳႣ(1541683995);
                BaseDictionary[CommonFileDialogRadioButtonListItem.Ⴅ(499722777)] = CommonFileDialogRadioButtonListItem.ႤႭ(1584678264);
                BaseDictionary[CommonFileDialogRadioButtonListItem.ႳႠ(177918986)] = CommonFileDialogRadioButtonListItem.ႤႼ(1813088969);
                BaseDictionary[CommonFileDialogRadioButtonListItem.Ⴗ(1208636964)] = CommonFileDialogRadioButtonListItem.Ⴄ(667610626);
                BaseDictionary[CommonFileDialogRadioButtonListItem.ႳႳ(171696900)] = CommonFileDialogRadioButtonListItem.ႤႰ(822949489);
                BaseDictionary[CommonFileDialogRadioButtonListItem.ႳႣ(1541683994)] = CommonFileDialogRadioButtonListItem.ႤႨ(1739011670);
                BaseDictionary[CommonFileDialogRadioButtonListItem.ႤႭ(1584678265)] = CommonFileDialogRadioButtonListItem.Ⴅ(499722782);
                BaseDictionary[CommonFileDialogRadioButtonListItem.ႤႼ(1813089014)] = CommonFileDialogRadioButtonListItem.ႳႠ(177918987);
                BaseDictionary[CommonFileDialogRadioButtonListItem.Ⴄ(667610824)] = CommonFileDialogRadioButtonListItem.Ⴗ(1208636965);
                BaseDictionary[CommonFileDialogRadioButtonListItem.ႤႰ(822949488)] = CommonFileDialogRadioButtonListItem.ႳႳ(171696901);
                BaseDictionary[CommonFileDialogRadioButtonListItem.ႤႨ(1739011669)] = CommonFileDialogRadioButtonListItem.ႳႣ(1541683997);
            }
            else if (SystemProperties.System.Media.Ⴓ(language, CommonFileDialogRadioButtonListItem.Ⴗ(1208636954), 264, 259))
            {
                BaseDictionary[CommonFileDialogRadioButtonListItem.ႳႠ(177919189)] = CommonFileDialogRadioButtonListItem.ႤႼ(1813089015);
                BaseDictionary[CommonFileDialogRadioButtonListItem.Ⴗ(1208636966)] = CommonFileDialogRadioButtonListItem.Ⴄ(667610627);
                BaseDictionary[CommonFileDialogRadioButtonListItem.ႳႳ(171696902)] = CommonFileDialogRadioButtonListItem.ႤႰ(822949455);
                BaseDictionary[CommonFileDialogRadioButtonListItem.ႳႣ(1541683996)] = CommonFileDialogRadioButtonListItem.ႤႨ(1739011668);
                BaseDictionary[CommonFileDialogRadioButtonListItem.ႤႭ(1584678266)] = CommonFileDialogRadioButtonListItem.Ⴅ(499722783);
                BaseDictionary[CommonFileDialogRadioButtonListItem.ႤႼ(1813089012)] = CommonFileDialogRadioButtonListItem.ႳႠ(177918980);
                BaseDictionary[CommonFileDialogRadioButtonListItem.Ⴄ(667610624)] = CommonFileDialogRadioButtonListItem.Ⴗ(1208636967);
                BaseDictionary[CommonFileDialogRadioButtonListItem.ႤႰ(822949533)] = CommonFileDialogRadioButtonListItem.ႳႳ(171696903);
                BaseDictionary[CommonFileDialogRadioButtonListItem.ႤႨ(1739011667)] = CommonFileDialogRadioButtonListItem.ႳႣ(1541683999);
                BaseDictionary[CommonFileDialogRadioButtonListItem.Ⴅ(499722780)] = CommonFileDialogRadioButtonListItem.ႤႭ(1584678267);
                BaseDictionary[CommonFileDialogRadioButtonListItem.ႳႠ(177918981)] = CommonFileDialogRadioButtonListItem.ႤႼ(1813089013);
                BaseDictionary[CommonFileDialogRadioButtonListItem.Ⴗ(1208636960)] = CommonFileDialogRadioButtonListItem.Ⴄ(667610625);
                BaseDictionary[CommonFileDialogRadioButtonListItem.ႳႳ(171696896)] = CommonFileDialogRadioButtonListItem.ႤႰ(822949454);
                BaseDictionary[CommonFileDialogRadioButtonListItem.ႳႣ(1541683998)] = CommonFileDialogRadioButtonListItem.ႤႨ(1739011666);
                BaseDictionary[CommonFileDialogRadioButtonListItem.ႤႭ(1584678268)] = CommonFileDialogRadioButtonListItem.Ⴅ(499722781);
                BaseDictionary[CommonFileDialogRadioButtonListItem.ႤႼ(1813088825)] = CommonFileDialogRadioButtonListItem.ႳႠ(177918982);
                BaseDictionary[CommonFileDialogRadioButtonListItem.Ⴄ(667610825)] = CommonFileDialogRadioButtonListItem.Ⴗ(1208636961);
            }
        }
        private void AddEntriesPart1()
        {
            string language;
            if ((language = IndexModifier.Ⴐ(653u, 704u)) == null)
            {
                return;
            }
            if (SystemProperties.System.Media.Ⴓ(language, CommonFileDialogRadioButtonListItem.Ⴅ(499722770), 766, 757))
            {
                BaseDictionary[CommonFileDialogRadioButtonListItem.ႤႭ(1584678269)] = CommonFileDialogRadioButtonListItem.Ⴅ(499722771);
                BaseDictionary[CommonFileDialogRadioButtonListItem.ႤႼ(1813089010)] = CommonFileDialogRadioButtonListItem.ႳႠ(177918983);
                BaseDictionary[CommonFileDialogRadioButtonListItem.Ⴄ(667610630)] = CommonFileDialogRadioButtonListItem.Ⴗ(1208636962);
                BaseDictionary[CommonFileDialogRadioButtonListItem.ႤႰ(822949453)] = CommonFileDialogRadioButtonListItem.ႳႳ(171696898);
                BaseDictionary[CommonFileDialogRadioButtonListItem.ႤႨ(1739011665)] = CommonFileDialogRadioButtonListItem.ႳႣ(1541684001);
                BaseDictionary[CommonFileDialogRadioButtonListItem.Ⴅ(499722768)] = CommonFileDialogRadioButtonListItem.ႤႭ(1584678270);
                BaseDictionary[CommonFileDialogRadioButtonListItem.ႳႠ(177918976)] = CommonFileDialogRadioButtonListItem.ႤႼ(1813089011);
            }
            else if (SystemProperties.System.Media.Ⴓ(language, CommonFileDialogRadioButtonListItem.ႳႳ(171696897), 316, 311))
            {
                BaseDictionary[CommonFileDialogRadioButtonListItem.ႳႳ(171697097)] = CommonFileDialogRadioButtonListItem.ႤႰ(822949452);
                BaseDictionary[CommonFileDialogRadioButtonListItem.ႳႣ(1541684000)] = CommonFileDialogRadioButtonListItem.ႤႨ(1739011664);
                BaseDictionary[CommonFileDialogRadioButtonListItem.ႤႭ(1584678271)] = CommonFileDialogRadioButtonListItem.Ⴅ(499722769);
                BaseDictionary[CommonFileDialogRadioButtonListItem.ႤႼ(1813089008)] = CommonFileDialogRadioButtonListItem.ႳႠ(177918977);
                BaseDictionary[CommonFileDialogRadioButtonListItem.Ⴄ(667610631)] = CommonFileDialogRadioButtonListItem.Ⴗ(1208636963);
                BaseDictionary[CommonFileDialogRadioButtonListItem.ႤႰ(822949451)] = CommonFileDialogRadioButtonListItem.ႳႳ(171696899);
                BaseDictionary[CommonFileDialogRadioButtonListItem.ႤႨ(1739011679)] = CommonFileDialogRadioButtonListItem.ႳႣ(1541684003);
            }
        }
        private void AddEntriesPart2()
        {
            string language;
            if ((language = IndexModifier.Ⴐ(212u, 153u)) == null)
            {
                return;
            }
            if (SystemProperties.System.Media.Ⴓ(language, CommonFileDialogRadioButtonListItem.Ⴗ(1208637166), 15, 4))
            {
                BaseDictionary[CommonFileDialogRadioButtonListItem.ႳႣ(1541684009)] = CommonFileDialogRadioButtonListItem.ႤႨ(1739011672);
                BaseDictionary[CommonFileDialogRadioButtonListItem.ႤႭ(1584678262)] = CommonFileDialogRadioButtonListItem.Ⴅ(499722761);
                BaseDictionary[CommonFileDialogRadioButtonListItem.ႤႼ(1813089021)] = CommonFileDialogRadioButtonListItem.ႳႠ(177919007);
            }
            else if (SystemProperties.System.Media.Ⴓ(language, CommonFileDialogRadioButtonListItem.ႤႭ(1584678313), 856, 851))
            {
                BaseDictionary[CommonFileDialogRadioButtonListItem.ႤႰ(822949446)] = CommonFileDialogRadioButtonListItem.ႳႳ(171696906);
                BaseDictionary[CommonFileDialogRadioButtonListItem.ႤႨ(1739011655)] = CommonFileDialogRadioButtonListItem.ႳႣ(1541684008);
                BaseDictionary[CommonFileDialogRadioButtonListItem.Ⴅ(499722766)] = CommonFileDialogRadioButtonListItem.ႤႭ(1584678263);
                BaseDictionary[CommonFileDialogRadioButtonListItem.ႳႠ(177919000)] = CommonFileDialogRadioButtonListItem.ႤႼ(1813089018);
            }
        }
        [SecuritySafeCritical]
        static SettingsForm_RUS_FRA_85()
        {
            CachingWrapperFilter.Ⴄ();
        }
        internal static object GetResourceObject(ResourceManager resourceManager, string resourceKey, int first, int second)
        {
            while ((second ^ first) != 34)
            {
            }
            return resourceManager.GetObject(resourceKey);
        }
    }
}
