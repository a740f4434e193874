/*
 * Keeps floating dock windows tied to saved positions and routes the shared text-box context menu
 * to the view under the cursor. After a dock or float change, RestoreFloatWindows gives each
 * untagged floating form a PersistentWindow in its Tag, loaded from controller settings, and hooks
 * its events. The Tag then marks the form as handled on later passes. linkview_browser_menu stores
 * the rich text box that opened popupMenu2 in browser_current_richtextbox. The item-click handlers
 * read that field to find the host view and its current link, so the query handler must run before
 * any item click.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using CALVETO;
using CALVETO.Localization;
using CALVETO.Framework;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraTreeList;
using DevExpress.XtraBars;


namespace WebLinkCollection
{
    public partial class CollectionView : XtraForm, IComponentsPublisher, IMessages
    {
        #region Window persisting support functions
        #region WindowPosition Handling support functions
        /// <summary>
        /// Scans the open forms and stops at the first FloatForm whose Tag is set. If that Tag
        /// holds a PersistentWindow, the window is asked to save its position. Untagged floating
        /// forms are passed over.
        /// </summary>
        private void SaveWindowPositions()
        {
            CALVETO.PersistentWindow pw;
            foreach (Form frm in Application.OpenForms)
            {
                FloatForm f = frm as FloatForm;
                if (f != null && f.Tag != null)
                {
                    pw = f.Tag as CALVETO.PersistentWindow;
                    if (pw != null)
                        pw.OnSavePosition();
                    break;
                }
            }
        }

        /// <summary>
        /// Called after a panel is docked. The loop climbs from the moved panel to its topmost
        /// parent panel and recaptions each level on the way. A container holding one child takes
        /// that child's text; one with several children gets no caption. For example, a tab
        /// container holding panels "Links" and "Notes" is cleared, and its parent with that one
        /// container is cleared as well.
        /// </summary>
        private void dockPanel_EndDocking(object sender, DevExpress.XtraBars.Docking.EndDockingEventArgs e)
        {
            try
            {
                DockPanel dp = e.Panel;
                DockPanel parent = dp.ParentPanel;
                while (parent != null)
                {
                    if (parent.Controls.Count == 1)
                        parent.Text = parent.Controls[0].Text;
                    else
                        parent.Text = null;
                    dp = parent;
                    parent = dp.ParentPanel;
                }
                // The walker delegate is built on first use and kept for later calls. It then
                // visits the whole control tree under the topmost panel, with no depth limit.
                if (sr == null)
                    sr = new Func<Control, IEnumerable<Control>>(ႤႨ);
                RecursivelyWalk.Go<Control>(dp, sr, int.MaxValue);
                // Runs after the tree walk so that a floating form created by this docking gets
                // its persistence and event hooks. Any exception is discarded and does not reach
                // the docking manager.
                RestoreFloatWindows();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Records the activated floating form as SelectedForm. When the boolean field is true, it
        /// is cleared and the main form repaints once.
        /// </summary>
        private void collection_tx_gotfocus(object sender, EventArgs ev)
        {
            SelectedForm = (FloatForm)sender;
            if (sm == true)
            {
                sm = false;
                this.Refresh();
            }
        }

        private void floatForm_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// Position restore applies only while at most one panel sits directly in a FloatForm. A
        /// second such panel clears the flag, even if it shares a form with the first. The flag
        /// does not depend on which forms are already tagged.
        /// </summary>
        internal void RestoreFloatWindows()
        {
            bool bRestorePos = true;
            FloatForm firstFloatForm = null;
            foreach (DockPanel dp in this._dm.Panels)
            {
                FloatForm f = dp.Parent as FloatForm;
                if (f != null)
                {
                    if (firstFloatForm == null)
                        firstFloatForm = f;
                    else
                        bRestorePos = false;
                }
            }
            #region GET PERSISTENT WINDOW POSITION FOR THIS DOCKMANAGER
            foreach (DockPanel dp in this._dm.Panels)
            {
                FloatForm f = dp.Parent as FloatForm;
                // The null Tag check means each floating form is set up once, so repeated calls
                // never stack duplicate Activated or FormClosing handlers.
                if (f != null && f.Tag == null)
                {
                    f.Activated += new EventHandler(collection_tx_gotfocus);
                    f.FormClosing += new FormClosingEventHandler(floatForm_FormClosing);
                    this.SelectedForm = f;
                    PersistentWindow pw2 = new PersistentWindow();
                    pw2.Window = f;
                    pw2.WindowId = this.Name + ".settings";
                    string strWindowPosition;
                    // With several floating panels, the form's current position is encoded and
                    // reused, not the stored setting. With a single one, the position saved under
                    // the window's PositionId is loaded from the controller settings.
                    if (bRestorePos == false)
                    {
                        strWindowPosition = pw2.EncodeWindowPosition();
                    }
                    else
                    {
                        strWindowPosition = crController.GetSettings().GetSetting(pw2.PositionId);
                    }
                    pw2.Attach(strWindowPosition);
                    pw2.Enabled = false;    //AVOID POSITION SAVING ON WINDOW CLOSE.
                    pw2.SavePosition += new PersistentWindow.Action<string, string>(pw2_SavePosition);
                    f.Tag = pw2;
                    // No stored position gives default bounds: at least 400 by 300, placed against
                    // the right edge of the working area and centered vertically. Example: a
                    // 1920x1040 area and a 350x500 form give width 400 and height 500, so x =
                    // 1920-400 = 1520 and y = 520-250 = 270.
                    if (strWindowPosition == null)
                    {
                        Rectangle rcScreen = Screen.GetWorkingArea(f);
                        int iWidth = f.Width < 400 ? 400 : f.Width;
                        int iHeight = f.Height < 300 ? 300 : f.Height;
                        f.SetBounds(rcScreen.Width - iWidth, rcScreen.Height / 2 - iHeight / 2, iWidth, iHeight);
                    }
                }
            }
            #endregion
            #region Set the position of ALL OTHER WINDOWS.
            // Disposes the first floating form that hosts no controls and stops there, so at most
            // one empty form is removed per call.
            foreach (System.Windows.Forms.Form f in Application.OpenForms)
            {
                FloatForm f2 = f as FloatForm;
                if (f2 != null)
                {
                    if (f2.Controls.Count == 0)
                    {
                        f2.Dispose();   //WINDOW NOT ACTIVE.
                        break;
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// Saves first so that the position of an already tagged floating form is stored before
        /// RestoreFloatWindows sets up any new forms. Exceptions are swallowed.
        /// </summary>
        private void RestoreWindowPosition(object sender, DevExpress.XtraBars.Docking.DockPanelEventArgs e)
        {
            try
            {
                SaveWindowPositions();
                RestoreFloatWindows();
            }
            catch
            {
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// Walks the full control tree of the closing panel with a second delegate, also built once
        /// and reused. The close is never cancelled here, and any exception is discarded.
        /// </summary>
        private void dockPanel_ClosingDockPanel(object sender, DevExpress.XtraBars.Docking.DockPanelCancelEventArgs e)
        {
            try
            {
                DockPanel dp = e.Panel;
                if (ss == null)
                    ss = new Func<Control, IEnumerable<Control>>(ႤႠ);
                RecursivelyWalk.Go<Control>(dp, ss, int.MaxValue);
            }
            catch
            {
            }
        }

        #region UI Generic Event Handlers

        /// <summary>
        /// Applies the clicked item's browser choice to the current link of the stored link view,
        /// unless that view is gone or disposed. The item's Tag must hold a Browsers.BrowsersEnum
        /// value, or the unboxing cast throws.
        /// </summary>
        private void linkview_browser_menu_activated_sync(object sender, DevExpress.XtraBars.ItemClickEventArgs ev)
        {
            #region BROWSER SWITCHING
            if (linkview_browser_menu_activated != null && !linkview_browser_menu_activated.IsDisposed)
            {
                linkview_browser_menu_activated.CurrentLink.PreferredBrowser = (Browsers.BrowsersEnum)((DevExpress.XtraBars.BarButtonItem)ev.Item).Tag;
            }
            #endregion

        }

        #endregion
        #region This list is used to sync realtime modifications made to the RichTextBOxOverride Links.

        /// <summary>
        /// Only popupMenu2 is handled. The rich text box under it is stored for the item handlers
        /// below; any other control stores null, and those handlers then do nothing.
        /// </summary>
        private void linkview_browser_menu(object sender, DevExpress.XtraBars.QueryShowPopupMenuEventArgs e)
        {
            if (e.Menu == this.popupMenu2)
            {
                browser_current_richtextbox = e.Control as RichTextBoxOverride;
                if (browser_current_richtextbox != null)
                {
                    browser_current_richtextbox.QueryShowPopupMenu(e);
                    var dkLinkView = browser_current_richtextbox.Parent as Localization.PageEditorForm;
                    // The rh item is hidden when the text box sits inside a PageEditorForm and
                    // shown for any other parent.
                    this.rh.Visibility = dkLinkView != null ? DevExpress.XtraBars.BarItemVisibility.Never : DevExpress.XtraBars.BarItemVisibility.Always;
                }
            }
        }
        #region All Event Handlers around Browser Context Menu Support
        /// <summary>
        /// Finds the host by checking for a PageEditorForm first, then a DockableLinkView. The
        /// host's Validate runs before its current link is read, and that link goes to
        /// OpenSelectedLinks. Any other parent is a no-op, and exceptions are swallowed.
        /// </summary>
        private void context_menu_item_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (browser_current_richtextbox != null)
            {
                try
                {
                    Localization.PageEditorForm lvw = browser_current_richtextbox.Parent as Localization.PageEditorForm;
                    if (lvw != null)
                    {
                        lvw.Validate();
                        browser_current_richtextbox.OpenSelectedLinks(e, this.crController, lvw.CurrentLink, null);
                    }
                    else
                    {
                        DockableLinkView llvw = browser_current_richtextbox.Parent as DockableLinkView;
                        if (llvw != null)
                        {
                            llvw.Validate();
                            browser_current_richtextbox.OpenSelectedLinks(e, this.crController, llvw.GetCurrentLink(), null);
                        }
                    }
                }
                catch { }
            }
        }
        /// <summary>
        /// Text, Cut and Paste pass the click straight to the stored text box; they need no link
        /// from the host.
        /// </summary>
        private void context_menu_Text_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (browser_current_richtextbox != null)
                browser_current_richtextbox.context_menu_Text_ItemClick(e);
        }
        private void context_menu_Cut_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (browser_current_richtextbox != null)
                browser_current_richtextbox.context_menu_Cut_ItemClick(e);
        }
        /// <summary>
        /// Copy passes the current link's fragments, found the same way as in
        /// context_menu_item_Click. No Validate call runs first.
        /// </summary>
        private void context_menu_Copy_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (browser_current_richtextbox != null)
            {
                try
                {
                    Localization.PageEditorForm lvw = browser_current_richtextbox.Parent as Localization.PageEditorForm;
                    if (lvw != null)
                        browser_current_richtextbox.context_menu_Copy_ItemClick(e, lvw.CurrentLink.Fragments);
                    else
                    {
                        DockableLinkView llvw = browser_current_richtextbox.Parent as DockableLinkView;
                        if (llvw != null)
                            browser_current_richtextbox.context_menu_Copy_ItemClick(e, llvw.GetCurrentLink().Fragments);
                    }
                }
                catch { }
            }
        }
        private void context_menu_Paste_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (browser_current_richtextbox != null)
                browser_current_richtextbox.context_menu_Paste_ItemClick(e);
        }
        /// <summary>
        /// Same host lookup and Validate-then-read order as context_menu_item_Click, but passes the
        /// link's fragments and the controller to the shortcut creator.
        /// </summary>
        private void context_menu_create_shortcut_to_url_item_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (browser_current_richtextbox != null)
            {
                try
                {
                    Localization.PageEditorForm lvw = browser_current_richtextbox.Parent as Localization.PageEditorForm;
                    if (lvw != null)
                    {
                        lvw.Validate();
                        browser_current_richtextbox.context_menu_create_shortcut_to_url_item_ItemClick(lvw.CurrentLink.Fragments, crController);
                    }
                    else
                    {
                        DockableLinkView llvw = browser_current_richtextbox.Parent as DockableLinkView;
                        if (llvw != null)
                        {
                            llvw.Validate();
                            browser_current_richtextbox.context_menu_create_shortcut_to_url_item_ItemClick(llvw.GetCurrentLink().Fragments, crController);
                        }
                    }
                }
                catch { }
            }

        }


        /// <summary>
        /// Same pattern, for creating a start menu item from the current link's fragments.
        /// </summary>
        private void context_menu_create_startmenu_item_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (browser_current_richtextbox != null)
            {
                try
                {
                    Localization.PageEditorForm lvw = browser_current_richtextbox.Parent as Localization.PageEditorForm;
                    if (lvw != null)
                    {
                        lvw.Validate();
                        browser_current_richtextbox.context_menu_create_startmenu_item_ItemClick(lvw.CurrentLink.Fragments, crController);
                    }
                    else
                    {
                        DockableLinkView llvw = browser_current_richtextbox.Parent as DockableLinkView;
                        if (llvw != null)
                        {
                            llvw.Validate();
                            browser_current_richtextbox.context_menu_create_startmenu_item_ItemClick(llvw.GetCurrentLink().Fragments, crController);
                        }
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Same pattern, for the service item action.
        /// </summary>
        private void context_menu_create_service_item_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (browser_current_richtextbox != null)
            {
                try
                {
                    Localization.PageEditorForm lvw = browser_current_richtextbox.Parent as Localization.PageEditorForm;
                    if (lvw != null)
                    {
                        lvw.Validate();
                        browser_current_richtextbox.context_menu_create_service_item_ItemClick(lvw.CurrentLink.Fragments, crController);
                    }
                    else
                    {
                        DockableLinkView llvw = browser_current_richtextbox.Parent as DockableLinkView;
                        if (llvw != null)
                        {
                            llvw.Validate();
                            browser_current_richtextbox.context_menu_create_service_item_ItemClick(llvw.GetCurrentLink().Fragments, crController);
                        }
                    }
                }
                catch { }
            }

        }

        #endregion

        /// <summary>
        /// Reads and writes one backing field; the setter stores the value only when it differs.
        /// </summary>
        public string FindText
        {
            get
            {
                return so;
            }
            set
            {
                if (so != value)
                {
                    so = value;
                }
            }
        }
        #endregion
    }
}
