/*
 * Supplies captions for DevExpress message box buttons, choosing a table once at construction from
 * the application's current culture name. One table is Chinese; the other is English with
 * access-key markers.
 */
using System.Collections.Generic;
using CALVETO.Localization;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Localization {
    sealed class DevExpressLocalizationTable : WinFormsDevExpressLocalizationModule {
        public DevExpressLocalizationTable() {
            // The culture name must equal one of the two language constants exactly. Any other
            // culture leaves BaseDictionary unassigned by this constructor.
            if(Application.CurrentCulture.Name == LocalizationConsts.LanguageNames.Chinese) {
                // Keys are XtraMessageBoxFormLocalizer identifiers, seven buttons in each table,
                // each mapped to its caption.
                BaseDictionary = new Dictionary<string, string>
                                     {{XtraMessageBoxFormLocalizer.Abort," 终止"}, {XtraMessageBoxFormLocalizer.Ignore, "忽略"},
                                      {XtraMessageBoxFormLocalizer.No, "否"}, {XtraMessageBoxFormLocalizer.Ok, "好"},
                                      {XtraMessageBoxFormLocalizer.Retry, "重试"}, {XtraMessageBoxFormLocalizer.Yes, "是"},
                                      {XtraMessageBoxFormLocalizer.Cancel, "取消"}};
            }
            else if(Application.CurrentCulture.Name == LocalizationConsts.LanguageNames.English) {
                // In WinForms an ampersand marks the next letter as the keyboard access key, so
                // "&Yes" shows Yes with Y underlined.
                BaseDictionary = new Dictionary<string, string>
                                     {{XtraMessageBoxFormLocalizer.Abort, "&Abort"}, {XtraMessageBoxFormLocalizer.Ignore, "&Ignore"},
                                      {XtraMessageBoxFormLocalizer.No, "&No"}, {XtraMessageBoxFormLocalizer.Ok, "&OK"},
                                      {XtraMessageBoxFormLocalizer.Retry, "&Retry"}, {XtraMessageBoxFormLocalizer.Yes, "&Yes"},
                                      {XtraMessageBoxFormLocalizer.Cancel, "&Cancel"}};
            }
        }
    }
}
