#pragma warning disable 1591

namespace WebLinkCollection {
	using System.Collections.Generic;
	using DevExpress.XtraEditors.Repository;
	using CALVETO;
		public class MoveCollectionForm_RUS_FRA_104 : CALVETO.Localization.WinFormsDevExpressLocalizationModule {
		public MoveCollectionForm_RUS_FRA_104() {
			string locale = MedFileConstants.LocalizationClient.CurrentLanguage;
			if (locale == MedFileConstants.LocalizationClient.RUS) {
				this.BaseDictionary = new Dictionary<string, string> {
					{ @"WeLo.WebAccess.xml", @"WeLo.WebAccess.xml" },
					{ @"ViewController.xml", @"ViewController.xml" },
					{ @"IModuleActions.xml", @"IModuleActions.xml" },
					{ @"GWMappingCtrl.xml", @"GWMappingCtrl.xml" },
					{ @"ModuleActionsCtrl.xml", @"ModuleActionsCtrl.xml" },
					{ @"LogCtrl.xml", @"LogCtrl.xml" },
					{ @"SettingsForm.xml", @"SettingsForm.xml" },
					{ @"MainForm.xml", @"MainForm.xml" },
					{ @"ItemFormNavigator.xml", @"ItemFormNavigator.xml" },
					{ @"ServiceItemForm.xml", @"ServiceItemForm.xml" },
					{ @"ExportImportForm.xml", @"ExportImportForm.xml" },
					{ @"PageHeaderForm.xml", @"PageHeaderForm.xml" },
					{ @"RelationAttrForm.xml", @"RelationAttrForm.xml" },
				};

			}
			else if (locale == MedFileConstants.LocalizationClient.FRA) {
				this.BaseDictionary = new Dictionary<string, string> {
					{ @"MoveCollectionForm.xml", @"MoveCollectionForm.xml" },
					{ @"AsyncJobProgress.xml", @"AsyncJobProgress.xml" },
					{ @"GetRequestForm.xml", @"GetRequestForm.xml" },
					{ @"MoveCollectionForm.Close.xml", @"MoveCollectionForm.Close.xml" },
					{ @"ModuleActionsCtrl.ShowLogForm.xml", @"ModuleActionsCtrl.ShowLogForm.xml" },
					{ @"MainForm.DefineModuleFunctions.xml", @"MainForm.DefineModuleFunctions.xml" },
					{ @"MainForm.ShowForm.xml", @"MainForm.ShowForm.xml" },
				};

			}
		}
	}
}

#pragma warning restore 1591
