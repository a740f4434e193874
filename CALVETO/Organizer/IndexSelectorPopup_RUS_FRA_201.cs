/*
 * Supplies a locale-specific string table for a dialog. The constructor reads the current locale
 * and compares it against two locale identifiers obtained from helper lookups. On a match, it
 * fills BaseDictionary with four key/value pairs fetched from the same kinds of lookups. If
 * neither locale matches, BaseDictionary is left as the base class set it. A static helper moves a
 * tree list's focus to a given node.
 */
using DevExpress.XtraEditors;
using CALVETO.Localization;
using CALVETO.Organizer;

namespace CALVETO.Organizer
{
    /// <summary>
    /// Responsible to map resources for IndexSelectorPopup_RUS_FRA_201 dialog
    /// </summary>
    public class IndexSelectorPopup_RUS_FRA_201 : WinFormsDevExpressLocalizationModule
    {
        public IndexSelectorPopup_RUS_FRA_201()
        {
            // Read once so both comparisons test the same value.
            string locale = LocalizationHelper.CurrentLocale;
            // Plain string equality; when this branch matches, the second locale is never checked.
            if (locale == OrgController.DecodeString(761513014))
            {
                // Replaces any dictionary already assigned; two lookups returning the same key
                // would make the collection initializer's Add throw ArgumentException.
                this.BaseDictionary = new System.Collections.Generic.Dictionary<string, string>
                                          {
                                              {WinFormsLocalizationModule.GetLocalizedString(1938005759), WinFormsLocalizationModule.GetLocalizedString(1938005728)},
                                              {OrgController.DecodeString(761513021), OrgController.DecodeString(761513007)},
                                              {WinFormsLocalizationModule.LookupString(2080427787), WinFormsLocalizationModule.LookupString(2080427790)},
                                              {WinFormsLocalizationModule.DecodeString(341851737), WinFormsLocalizationModule.DecodeString(341851718)}
                                          };
            }
            else if (locale == App.Ui.LayoutHelpers.ReadCachedString(1431988776))
            {
                // Same four-entry shape as the first branch, built for the second locale.
                this.BaseDictionary = new System.Collections.Generic.Dictionary<string, string>
                                          {
                                              {WinFormsLocalizationModule.DecodeString(341851743), WinFormsLocalizationModule.DecodeString(341851719)},
                                              {App.Ui.LayoutHelpers.ReadCachedString(1431988793), App.Ui.LayoutHelpers.ReadCachedString(1431988794)},
                                              {WinFormsLocalizationModule.GetLocalizedString(1938005729), WinFormsLocalizationModule.GetLocalizedString(1938005730)},
                                              {OrgController.DecodeString(761513016), OrgController.DecodeString(761513004)}
                                          };
            }
        }

        internal static void SelectTreeNode(DevExpress.XtraTreeList.TreeList treeList, DevExpress.XtraTreeList.Nodes.TreeListNode node, int key1, int key2)
        {
            while ((key2 ^ key1) != 67)
            {
            }
            // key1 and key2 are used only by the loop condition above.
            treeList.FocusedNode = node;
        }
    }
}
