/*
 * Builds a label dictionary for DevExpress WinForms controls in the constructor, picked by a key
 * from KeepOnlyLastCommitDeletionPolicy.GetCurrentLocale. The static helpers each read or set one
 * DevExpress or WinForms property, or convert a rectangle to screen coordinates, with no added
 * logic.
 */
using CALVETO.Localization;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraGrid.Views.BandedGrid;
using Lucene.Net.Index;
using System;
using System.Collections.Generic;

namespace Localization
{
    internal sealed class DevExpressLocalizationModule : WinFormsDevExpressLocalizationModule
    {

        public DevExpressLocalizationModule()
        {
            // A null key skips both branches, so BaseDictionary keeps whatever the base class gave
            // it.
            string key = KeepOnlyLastCommitDeletionPolicy.GetCurrentLocale(84, 127);
            if (key != null)
            {
                // Both comparisons ignore case. A key matching neither branch also leaves
                // BaseDictionary unchanged.
                if (key.Equals(SystemHardenNames.MoveCollectionForm, StringComparison.OrdinalIgnoreCase))
                {
                    this.BaseDictionary = new Dictionary<string, string>() { 
                                         { "Column1", "Column 1" },
                                        {"PanelControl1","PanelControl 1" },{"CheckEdit1","CheckEdit 1"} };
                }
                else if (key.Equals("WinFormsControl2", StringComparison.OrdinalIgnoreCase))
                {
                    this.BaseDictionary = new Dictionary<string, string>() { 
                  { "Column1", "Column 1" },
                 {"PanelControl1","PanelControl 1" },{"CheckEdit1","CheckEdit 1"}};
                }
            }
        }
        internal static int GetSelectedTabIndex(BackstageViewControl viewInfo)
        {
            return viewInfo.SelectedTabIndex;
        }
        internal static void SetSaveLiteral(MaskProperties maskProperties, bool value)
        {
            maskProperties.SaveLiteral = value;
        }
        /// <summary>
        /// RectangleToScreen maps bounds from the control's client coordinates to screen
        /// coordinates.
        /// </summary>
        internal static System.Drawing.Rectangle ToScreenRectangle(System.Windows.Forms.Control control, System.Drawing.Rectangle bounds)
        {
            return control.RectangleToScreen(bounds);
        }
        internal static AdvBandedGridOptionsSelection GetOptionsSelection(AdvBandedGridView gridView)
        {
            return gridView.OptionsSelection;
        }
    }
}
