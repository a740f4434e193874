using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CALVETO.Localization;

namespace WebLinkCollection
{
	public class PluginCollectionsStatusPanel_RUS_FRA_103 : WinFormsDevExpressLocalizationModule
	{
		public PluginCollectionsStatusPanel_RUS_FRA_103()
		{

			string rcultureName;

			rcultureName = System.Configuration.ConfigurationManager.AppSettings["FormCultureName"];

			if (rcultureName == "ru-RU")
			{
				BaseDictionary = new Dictionary<string, string>() {
					{"Loading..", "Подождите..."},
					{"Layer Hints", "Указатели слоя"},
					{"Updating Folders", "Обновление папки"},																				
													};
			}
			else if (rcultureName == "fr-FR")
			{
				BaseDictionary = new Dictionary<string, string>() {
					{"Loading..", "Patientez..."},
					{"Layer Hints", "Conseils de couche"},
					{"Updating Folders", "Mise à jour des dossiers"},

												};
			} 			
		}


		public override String TranslateText(string text, int context_id = 0, int variant = 0)
		{
			string rcultureName;

			rcultureName = System.Configuration.ConfigurationManager.AppSettings["FormCultureName"];

			if (rcultureName == "ru-RU" && variant != 0)
			{
				switch (text)
				{
					case "web page":
						if (variant == 1)
							return "Вебстраница";
						switch (variant % 10)
						{
							case 1:
							case 2:
							case 3:
							case 4: return "Вебстраницы"; 
							default:return "Вебстраниц"; 
						}
					case "Print web page":
						if (variant == 1)
							return "Печататьвебстраницу";
						switch (variant % 10)
						{
							case 1:
							case 2:
							case 3:
							case 4: return "Печатьвебстраницы";
							default: return "Печатьвебстраниц";
						}
				}
			}

			return base.TranslateText(text, context_id, variant);
		}

	}
}
