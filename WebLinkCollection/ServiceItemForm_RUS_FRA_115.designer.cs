#pragma warning disable 1591

namespace WebLinkCollection {
	using System.Collections.Generic;
	using DevExpress.XtraEditors.Repository;
	using CALVETO;
		public class ServiceItemForm_RUS_FRA_115 : CALVETO.Localization.WinFormsDevExpressLocalizationModule {
		public ServiceItemForm_RUS_FRA_115() {
			string locale = MedFileConstants.LocalizationClient.CurrentLanguage;
			if (locale == MedFileConstants.LocalizationClient.RUS) {
				this.BaseDictionary = new Dictionary<string, string> {
					{ @"Accept", @"Принять" },
					{ @"Cancel", @"Отменить" },
					{ @"Xml Files (*.xml)|*.xml", @"Файлы Xml (*.xml)|*.xml" },
					{ @"Import", @"Импортировать" },
					{ @"Ok", @"Нормально" },
					{ @"Overwrite?", @"Перезаписать?" },
					{ @"Overwrite &All", @"Перезаписать &Все" },
					{ @"Skip", @"Пропустить" },
					{ @"Overwrite", @"Перезаписать" },
					{ @"No", @"Пропустить" },
					{ @"Yes", @"Перезаписать" },
					{ @"Yes to All", @"Перезаписать Все" },
					{ @"Export", @"Экспортировать" },
					{ @"Reorder Services", @"Переупорядочить сервисы" },
				};

			}
			else if (locale == MedFileConstants.LocalizationClient.FRA) {
				this.BaseDictionary = new Dictionary<string, string> {
				};

			}
		}
	}
}

#pragma warning restore 1591
