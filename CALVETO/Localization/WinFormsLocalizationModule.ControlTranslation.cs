/*
 * Sets the display text of a Windows Forms control and its menu items from BaseDictionary entries.
 * A context menu attached to any control is translated first, including one level of its drop-down
 * items. Then one branch is chosen: a tool strip translates its items, a list view translates its
 * column headers, and any other control gets its own Text replaced. Any exception, including a
 * failed cast to Control, is swallowed and ends the call.
 */
using CALVETO.Framework;
using System.Windows.Forms;
using CALVETO.Organizer;

namespace CALVETO.Localization
{
	public partial class WinFormsLocalizationModule : LocalizationModule
	{
		public override void TranslateControl(object _control)
		{		
            try
            {
                Control ctrl = (Control)_control;

                // --- context menu strip ---
                ContextMenuStrip contextMenu = ctrl.ContextMenuStrip;
                if (contextMenu != null)
                {
                    foreach (ToolStripItem item in contextMenu.Items)
                    {
                        // Names with no entry keep their text. A value that is not a string makes
                        // the cast throw, and the remaining items are then left untranslated.
                        if (BaseDictionary.ContainsKey(item.Name))
                            item.Text = (string)BaseDictionary[item.Name];                        

                        if (item is ToolStripMenuItem)
                        {
                            ToolStripMenuItem menuItem = (ToolStripMenuItem)item;
                            // Only direct drop-down children are visited. Deeper submenus keep
                            // their text.
                            foreach (ToolStripItem subItem in menuItem.DropDownItems)
                            {
                                if (BaseDictionary.ContainsKey(subItem.Name))
                                    subItem.Text = (string)BaseDictionary[subItem.Name];
                            }
                        }
                    }
                }
                
                // --- tool strip ---
                ToolStrip toolStrip = ctrl as ToolStrip;
                if (toolStrip != null)
                {
                    foreach (ToolStripItem item in toolStrip.Items)
                    {
                        // Unnamed items are skipped together with their drop-down children. The
                        // context-menu loop has no such check.
                        if (string.IsNullOrEmpty(item.Name))
                            continue;

                        if (BaseDictionary.ContainsKey(item.Name))
                            item.Text = (string)BaseDictionary[item.Name];

                        if (item is ToolStripMenuItem)
                        {
                            ToolStripMenuItem menuItem = (ToolStripMenuItem)item;
                            foreach (ToolStripItem subItem in menuItem.DropDownItems)
                            {
                                if (BaseDictionary.ContainsKey(subItem.Name))
                                    subItem.Text = (string)BaseDictionary[subItem.Name];
                            }
                        }
                    }
                    // Returning here means the tool strip's own Text is never looked up.
                    return;
                }

                // --- list view ---
                ListView listView = ctrl as ListView;
                if (listView != null)
                {
                    foreach (ColumnHeader header in listView.Columns)
                    {
                        // Headers are keyed by their current Text, not a name. If "Name" maps to
                        // "Nom", a second call looks up "Nom".
                        if (BaseDictionary.ContainsKey(header.Text))
                            header.Text = (string)BaseDictionary[header.Text];
                    }
                    return;
                }

                // Controls without a Name keep their text.
                if (string.IsNullOrEmpty(ctrl.Name))
                    return;

                if (BaseDictionary.ContainsKey(ctrl.Name))
                    ctrl.Text = (string)BaseDictionary[ctrl.Name];                
            }
            catch
            { }
		}
	}    
}
