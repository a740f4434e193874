using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CALVETO.Framework;
using CALVETO.Localization;
using System.Windows.Forms;
using DevExpress.XtraTab;

namespace WebLinkCollection
{
    public partial class CollectionView
    {
        #region Designer fields (CollectionView.Designer.cs)

        private DevExpress.XtraBars.BarButtonItem _OpenCollectionButton;
        private DevExpress.XtraBars.BarButtonItem _NewCollectionButton;
        private DevExpress.XtraBars.BarButtonItem _CollectionPropertiesButton;
        private DevExpress.XtraBars.BarButtonItem _tCancelButton;
        private DevExpress.XtraBars.BarButtonItem _SaveCollectionButton;
        private DevExpress.XtraBars.BarButtonItem _DeleteButton;
        private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit popupContainerEdit02;
        internal XXtraTabControl documentsTab;
        private DevExpress.XtraTab.XtraTabPage XtraTabPage1;
        private CALVETO.PersistentWindow _persistentWindow;
        private DevExpress.XtraBars.PopupMenu popupMenu5;
        internal DevExpress.XtraBars.BarManager bs;
        private DevExpress.XtraBars.Bar m_FileBar;
        private DevExpress.XtraBars.BarButtonItem _Paste;
        private DevExpress.XtraBars.BarButtonItem _tCut;
        private DevExpress.XtraBars.BarButtonItem _Sort;
        private DevExpress.XtraBars.BarButtonItem _Delete;
        private DevExpress.XtraBars.BarEditItem m_ShowImageCheckEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemColorPickEdit m_ShowImageCheck;
        private DevExpress.XtraBars.BarEditItem m_BackColorEdit;
        private DevExpress.XtraBars.BarButtonItem _Refresh;
        private DevExpress.XtraBars.BarButtonItem _Export;
        private DevExpress.XtraBars.BarButtonItem _Import;
        private DevExpress.XtraBars.BarLargeButtonItem barButtonItem12;
        private DevExpress.XtraBars.BarLargeButtonItem _ToolsButton;
        private DevExpress.XtraBars.BarLargeButtonItem barButtonItem14;
        private DevExpress.XtraBars.BarLargeButtonItem _SettingsButton;
        private DevExpress.XtraBars.BarSubItem barSubItem2;
        private DevExpress.XtraBars.BarLargeButtonItem _InfoButton;
        private DevExpress.XtraBars.Bar m_NavigationBar;
        private DevExpress.XtraBars.BarButtonItem _New;
        private DevExpress.XtraBars.BarButtonItem _Copy;
        private DevExpress.XtraBars.BarButtonItem _MoveFirst;
        private DevExpress.XtraBars.BarButtonItem _MoveLast;
        private DevExpress.XtraBars.BarButtonItem _PageUp;
        private DevExpress.XtraBars.BarButtonItem _PageDown;
        private DevExpress.XtraBars.BarButtonItem _Find;
        private DevExpress.XtraBars.BarButtonItem _FindNext;
        private DevExpress.XtraBars.BarButtonItem _MoveUp;
        private DevExpress.XtraBars.BarButtonItem _MoveDown;
        private DevExpress.XtraBars.BarButtonItem _ChangeDescription;
        private DevExpress.XtraBars.BarDockControl barDockControl4;
        private DevExpress.XtraBars.BarDockControl barDockControl1;
        private DevExpress.XtraBars.BarDockControl barDockControl3;
        private DevExpress.XtraBars.BarDockControl barDockControl2;
        internal DevExpress.XtraBars.Docking.DockManager _dm;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem18;
        private DevExpress.XtraBars.BarButtonItem barButtonItem105;
        private DevExpress.XtraBars.BarButtonItem barButtonItem106;
        private DevExpress.XtraBars.BarButtonItem barButtonItem107;
        private DevExpress.XtraBars.BarButtonItem barButtonItem108;
        private DevExpress.XtraBars.BarButtonItem barButtonItem109;
        private DevExpress.XtraBars.BarButtonItem barButtonItem110;
        private DevExpress.XtraBars.BarSubItem barWindowMenuItem;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1110;
        private DevExpress.XtraBars.BarAndDockingController barAndDockingController2;
        private DevExpress.XtraBars.PopupMenu popupMenu3;
        private SubstsControl m_ControlPanel;
        internal FindToolbar m_FindToolbar;
        private DevExpress.XtraBars.PopupMenu popupMenu4;

        #endregion

        #region Open collections, pages and the selection

        /// <summary>
        /// The form of this window that has focus (the window itself or one of its float windows).
        /// </summary>
        public Form SelectedForm { get; set; }

        /// <summary>
        /// The link view last selected in this window, while it still exists.
        /// </summary>
        internal Localization.PageEditorForm SelectedLinkView
        {
            get
            {
                if (LastSelectedLinkView != null && !LastSelectedLinkView.IsDisposed)
                    return LastSelectedLinkView;
                return SelectedBox != null && !SelectedBox.IsDisposed ? SelectedBox : null;
            }
        }

        /// <summary>
        /// The box (PageEditorForm) last selected in a page of this window.
        /// </summary>
        internal Localization.PageEditorForm SelectedBox { get; private set; }

        /// <summary>
        /// The collection of the selected collection tab, or null.
        /// </summary>
        public IndexItem CurrentCollection()
        {
            return xtraTabControl1.SelectedTabPage == null ? null : xtraTabControl1.SelectedTabPage.Tag as IndexItem;
        }

        /// <summary>
        /// The page view of the selected page tab, or null.
        /// </summary>
        public PageView CurrentPageView()
        {
            return documentsTab.SelectedTabPage as PageView;
        }

        /// <summary>
        /// The page (group of links) shown in the selected page tab, or null.
        /// </summary>
        public PageItem CurrentPage
        {
            get
            {
                PageView view = CurrentPageView();
                return view == null ? null : view.PageItem;
            }
        }

        /// <summary>
        /// The page the pages' boxes report as current (PageView asks before it reports its
        /// selected box).
        /// </summary>
        internal PageItem GetCurrentItem()
        {
            return CurrentPage;
        }

        /// <summary>
        /// Takes the box a page reports as selected.
        /// </summary>
        internal void SetCurrentPage(Localization.PageEditorForm box)
        {
            SelectedBox = box;
            // The box stays the last selected one when the focus moves on (to the find bar, for
            // example): searches start from it.
            if (box != null)
                LastSelectedLinkView = box;
        }

        /// <summary>
        /// Shows the collection in this window: a tab for it (made on first use, its file read
        /// then), selected, and the window brought to the front.
        /// </summary>
        public void ShowCollection(IndexItem item)
        {
            if (item == null)
                return;
            XtraTabPage tab = xtraTabControl1.TabPages.Cast<XtraTabPage>().FirstOrDefault(t => t.Tag == item);
            if (tab == null)
            {
                LinkCollection collection = item.GetLinkCollection();
                if (collection == null)
                    return;
                // A collection without any group gets a first one, so there is a page to put
                // links in.
                if (collection.Count == 0 && !collection.ReadOnly)
                {
                    PageItem first = new PageItem((LinkCollection)null);
                    first.Text = LocalizationHelper.Localize("NewGroup.Text");
                    first.Collection = collection;
                }
                openCollections.Add(item);
                collection.EventRaiseMessage += Collection_RaiseMessage;
                tab = new XtraTabPage();
                tab.Text = item.Title;
                tab.Tag = item;
                xtraTabControl1.TabPages.Add(tab);
            }
            if (xtraTabControl1.SelectedTabPage != tab)
                xtraTabControl1.SelectedTabPage = tab;
            else
                SelectCollection(item);
            FormOperations.ShowForm(this, 1);
        }

        /// <summary>
        /// Fills the page tabs with the groups of the collection (none for null). The last tab
        /// (XtraTabPage1) stays: clicking it offers the page menu.
        /// </summary>
        private void SelectCollection(IndexItem item)
        {
            documentsTab.SuspendLayout();
            try
            {
                foreach (PageView old in documentsTab.TabPages.OfType<PageView>().ToArray())
                {
                    documentsTab.TabPages.Remove(old);
                    old.Dispose();
                }
                currentPageView = null;
                currentPageItem = null;
                LinkCollection collection = item == null ? null : item.GetLinkCollection();
                if (collection != null)
                {
                    int index = 0;
                    foreach (PageItem page in collection)
                        documentsTab.TabPages.Insert(index++, new PageView(this, page));
                    if (index > 0)
                        documentsTab.SelectedTabPageIndex = 0;
                }
            }
            finally
            {
                documentsTab.ResumeLayout();
            }
            PageView view = CurrentPageView();
            if (view != null)
                ShowPageView(view);
            SelectPageItem(view == null ? null : view.PageItem);
            UpdateStatus();
        }

        /// <summary>
        /// Closes the collection's tab; its changes are written first.
        /// </summary>
        public void CloseCollection(IndexItem item)
        {
            if (item == null)
                return;
            LinkCollection collection = item.GetLinkCollection(false);
            if (collection != null)
            {
                collection.EventRaiseMessage -= Collection_RaiseMessage;
                collection.SaveInBackground();
            }
            bool current = CurrentCollection() == item;
            XtraTabPage tab = xtraTabControl1.TabPages.Cast<XtraTabPage>().FirstOrDefault(t => t.Tag == item);
            openCollections.Remove(item);
            if (tab != null)
            {
                xtraTabControl1.TabPages.Remove(tab);
                tab.Dispose();
            }
            if (current)
                SelectCollection(CurrentCollection());
            UpdateToolbar();
        }

        /// <summary>
        /// Adds a tab for a page that has just joined the current collection and selects it.
        /// </summary>
        private void AddNewPage(PageItem page)
        {
            if (page == null)
                return;
            int index = documentsTab.TabPages.OfType<PageView>().Count();
            PageView view = new PageView(this, page);
            documentsTab.TabPages.Insert(index, view);
            documentsTab.SelectedTabPage = view;
        }

        private void ShowPageView(PageView view)
        {
            currentPageView = view;
            currentPageItem = view == null ? null : view.PageItem;
        }

        /// <summary>
        /// The page becomes the current one: the value boxes under the pages show its shared
        /// placeholders ([[Name]]) with their values for this session.
        /// </summary>
        private void SelectPageItem(PageItem page)
        {
            currentPageItem = page;
            if (page == null)
                m_ControlPanel.LoadSubsts(null, null);
            else
                m_ControlPanel.LoadSubsts(page.SharedSubsts, page.SessionSubstValues);
        }

        /// <summary>
        /// Puts the focus back into the current page.
        /// </summary>
        private void RestorePageFocus()
        {
            PageView view = CurrentPageView();
            if (view != null && !view.IsDisposed)
            {
                if (SelectedBox != null && !SelectedBox.IsDisposed && SelectedBox.Parent == view)
                    SelectedBox.Focus();
                else
                    view.Focus();
            }
        }

        /// <summary>
        /// The window's caption names the current collection.
        /// </summary>
        private void UpdateStatus()
        {
            IndexItem item = CurrentCollection();
            Text = item == null ? string.Empty : item.Title;
            UpdateToolbar();
        }

        /// <summary>
        /// Commands that change a collection are offered only for one that may be changed.
        /// </summary>
        private void UpdateToolbar()
        {
            IndexItem item = CurrentCollection();
            LinkCollection collection = item == null ? null : item.GetLinkCollection(false);
            bool open = collection != null;
            bool writable = open && !collection.ReadOnly;
            _SaveCollectionButton.Enabled = writable;
            _tCancelButton.Enabled = open;
            _Delete.Enabled = writable && collection.Count > 1;
            barButtonItem1.Enabled = writable && CurrentPage != null;
            barButtonItem2.Enabled = writable;
            barButtonItem3.Enabled = writable && CurrentPage != null;
            _ChangeDescription.Enabled = CurrentPage != null;
        }

        /// <summary>
        /// Follows a change of the program's set-up: the commands and the caption are worked out
        /// again, and every box and its docked view take the editor font.
        /// </summary>
        private void ChangeSetup(object setup)
        {
            UpdateStatus();
            foreach (DevExpress.XtraTab.XtraTabPage page in documentsTab.TabPages)
                foreach (Localization.PageEditorForm linkView in page.Controls.OfType<Localization.PageEditorForm>())
                {
                    linkView.RefreshContent();
                    if (linkView.dockableView != null)
                        linkView.dockableView.ApplySettings();
                }
        }

        /// <summary>
        /// Runs on each tick of the shared timer: after a pause of idleInterval in the user's
        /// input the edited boxes are written to their links (Controller.Activator then saves the
        /// collections that changed).
        /// </summary>
        public void Activator()
        {
            if (IsDisposed)
                return;
            try
            {
                if (GetLastInputInfo(out lastInput))
                {
                    TimeSpan idle = TimeSpan.FromMilliseconds(unchecked((uint)Environment.TickCount - lastInput.dwTime));
                    if (idle >= idleInterval)
                        InputIdle();
                }
            }
            catch (Exception)
            {
                // No input timer on this system: the boxes are written by their own validation.
            }
        }

        private void PersistentWindow_SavePosition(string positionId, string position)
        {
            crController.GetSettings().SetSetting(positionId, position, null);
        }

        private void pw2_SavePosition(string positionId, string position)
        {
            crController.GetSettings().SetSetting(positionId, position, null);
        }

        #endregion

        #region Toolbar and menu commands (CollectionView.Designer.cs)

        private void DocumentsTabMouseDown(object sender, MouseEventArgs e)
        {
            // A left click on the empty strip adds a group, a right click offers the page menu.
            NewPageMouseDown(sender, e);
            PageTabsMenu(sender, e);
        }

        private void DocumentsTabMouseMove(object sender, MouseEventArgs e)
        {
            // The designer subscribes the pointer's moves over the page strip; nothing is done
            // with them.
        }

        private void xtraTabControl1_MouseMove(object sender, MouseEventArgs e)
        {
            // The designer subscribes the pointer's moves over the collection strip; nothing is
            // done with them.
        }

        /// <summary>
        /// "Open...": a collection file picked by the user is opened (main window selects it and
        /// shows it here).
        /// </summary>
        private void _OpenCollectionButton_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "*" + Index.CollectionFileExtension + "|*" + Index.CollectionFileExtension;
                IndexItem current = CurrentCollection();
                if (current != null && current.Index is Index)
                    dialog.InitialDirectory = ((Index)current.Index).LinkDirectoryFullName;
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;
                string path = dialog.FileName;
                wbForm.CommandOpenFile(new ShellPathInfo(path, path, path, null));
            }
        }

        /// <summary>
        /// "Save": writes the current collection now.
        /// </summary>
        private void _SaveCollectionButton_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            IndexItem item = CurrentCollection();
            LinkCollection collection = item == null ? null : item.GetLinkCollection(false);
            if (collection != null)
                collection.SaveInBackground();
        }

        /// <summary>
        /// The text box of this window that has the focus, if any.
        /// </summary>
        private TextBoxBase FocusedTextBox()
        {
            Control control = ActiveControl;
            while (control is ContainerControl && ((ContainerControl)control).ActiveControl != null)
                control = ((ContainerControl)control).ActiveControl;
            return control as TextBoxBase;
        }

        /// <summary>
        /// "Paste" into the focused text box.
        /// </summary>
        private void barButtonItem11_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            TextBoxBase box = FocusedTextBox();
            if (box != null && !box.ReadOnly)
                box.Paste();
        }

        /// <summary>
        /// "Cut" from the focused text box.
        /// </summary>
        private void _tCut_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            TextBoxBase box = FocusedTextBox();
            if (box != null && !box.ReadOnly)
                box.Cut();
        }

        /// <summary>
        /// "Sort": orders the links of the current page by their headers.
        /// </summary>
        private void _Sort_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            PageItem page = CurrentPage;
            if (page == null || (page.Collection != null && page.Collection.ReadOnly))
                return;
            page.SortComparator = (a, b) => string.Compare(a.Header, b.Header, StringComparison.CurrentCultureIgnoreCase);
            page.SortAll();
        }

        /// <summary>
        /// "Export": writes the current collection to a file the user picks.
        /// </summary>
        private void _Export_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            IndexItem item = CurrentCollection();
            LinkCollection collection = item == null ? null : item.GetLinkCollection(false);
            if (collection == null)
                return;
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = "*" + Index.CollectionFileExtension + "|*" + Index.CollectionFileExtension;
                dialog.FileName = item.File.FileName;
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;
                collection.SaveInBackground();
                if (System.IO.File.Exists(item.File.Path))
                    System.IO.File.Copy(item.File.Path, dialog.FileName, true);
            }
        }

        /// <summary>
        /// "Import": the groups of a collection file the user picks are added to the current
        /// collection.
        /// </summary>
        private void _Import_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            IndexItem item = CurrentCollection();
            LinkCollection collection = item == null ? null : item.GetLinkCollection(false);
            if (collection == null || collection.ReadOnly)
                return;
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "*" + Index.CollectionFileExtension + "|*" + Index.CollectionFileExtension;
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;
                LinkCollection imported = CALVETO.Framework.BaseDataList<PageItem>.ReadFromFile<LinkCollection>(dialog.FileName, 1731716983);
                if (imported == null)
                    return;
                imported.RestoreAfterDeserialize();
                foreach (PageItem page in imported.ToArray())
                {
                    page.Collection = collection;
                    AddNewPage(page);
                }
            }
        }

        /// <summary>
        /// "Tools": shows or hides the navigation bar.
        /// </summary>
        private void _ToolsButton_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            m_NavigationBar.Visible = _ToolsButton.Down;
        }

        /// <summary>
        /// "Info" / "About": the About box.
        /// </summary>
        private void _InfoButton_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            using (Localization.AboutForm form = new Localization.AboutForm(this, crController))
                form.ShowDialog(this);
        }

        private void barButtonItem109_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            _InfoButton_Click(sender, e);
        }

        /// <summary>
        /// "Back": the page before the current one.
        /// </summary>
        private void barButtonItem18_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (documentsTab.SelectedTabPageIndex > 0)
                documentsTab.SelectedTabPageIndex -= 1;
        }

        /// <summary>
        /// "Forward": the page after the current one.
        /// </summary>
        private void barButtonItem105_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (documentsTab.SelectedTabPageIndex < documentsTab.TabPages.OfType<PageView>().Count() - 1)
                documentsTab.SelectedTabPageIndex += 1;
        }

        /// <summary>
        /// "Revert": drops the unsaved changes of the current collection and reads its file again.
        /// </summary>
        private void barButtonItem106_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            IndexItem item = CurrentCollection();
            if (item == null)
                return;
            LinkCollection collection = item.GetLinkCollection(false);
            if (collection == null || !collection.Modified)
                return;
            SelectCollection(null);
            item.Collection = null;
            collection.Dispose();
            SelectCollection(item);
        }

        /// <summary>
        /// "Options" and "Setup": the program's settings.
        /// </summary>
        private void barButtonItem107_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Settings_ItemClick(sender, e);
        }

        private void barButtonItem110_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Settings_ItemClick(sender, e);
        }

        /// <summary>
        /// "Exit": closes this window (its collections are closed with it).
        /// </summary>
        private void barButtonItem108_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// "Cancel": closes the current collection.
        /// </summary>
        private void barButtonItem1110_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CloseCollectionItem(sender, e);
        }

        /// <summary>
        /// "Add link to collection": a new empty link at the end of the current page.
        /// </summary>
        private void _AddLinkToCollectionClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            PageItem page = CurrentPage;
            if (page == null || (page.Collection != null && page.Collection.ReadOnly))
                return;
            new LinkItem { PageItem = page };
        }

        /// <summary>
        /// "Delete link from collection": the link of the box last selected leaves its page, after
        /// the user agrees.
        /// </summary>
        private void _DeleteLinkClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Localization.PageEditorForm box = SelectedLinkView;
            LinkItem link = box == null ? null : box.CurrentLink;
            if (link == null || link.PageItem == null)
                return;
            LinkCollection collection = link.PageItem.Collection;
            if (collection != null && (collection.ReadOnly || !collection.AllowRemove))
                return;
            if (MessageBox.Show(this, LocalizationHelper.Localize("Asks1.Text"), link.Header, MessageBoxButtons.YesNo,
                MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1) != DialogResult.Yes)
                return;
            link.PageItem = null;
        }

        private void _FindNext_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            FindNext();
        }

        /// <summary>
        /// A colour picked in "Image" colours the selected text of the box.
        /// </summary>
        private void m_ShowImageCheckEdit_EditValueChanged(object sender, EventArgs e)
        {
            ႳႣ();
        }

        /// <summary>
        /// A colour picked in "Background" highlights the selected text of the box.
        /// </summary>
        private void m_BackColorEdit_EditValueChanged(object sender, EventArgs e)
        {
            ႳႼ();
        }

        /// <summary>
        /// A browser picked in the browsers menu becomes the preferred one of the selected link.
        /// </summary>
        private void DefaultBrowser_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Localization.PageEditorForm box = TargetEditor ?? SelectedBox;
            if (box != null && !box.IsDisposed && box.CurrentLink != null)
                box.CurrentLink.PreferredBrowser = (Browsers.BrowsersEnum)e.Item.Tag;
        }

        #endregion

        /// <summary>
        /// Moves the overlay over the pages (se) so that its left edge is at the given screen
        /// position.
        /// </summary>
        private void Ⴈ(int screenX)
        {
            if (se == null || se.Parent == null)
                return;
            se.Left = se.Parent.PointToClient(new System.Drawing.Point(screenX, 0)).X;
        }

        /// <summary>
        /// The box whose browser button opened the browsers menu: the menu's choice is for its
        /// link.
        /// </summary>
        internal Localization.PageEditorForm TargetEditor { get; set; }

        /// <summary>
        /// The menu of browsers a link can be given as its preferred one.
        /// </summary>
        internal DevExpress.XtraBars.PopupMenu BrowserMenu
        {
            get { return popupMenu4; }
        }

        /// <summary>
        /// Shows the page that holds the link and puts the focus into the link's box.
        /// </summary>
        internal void NavigateToLink(LinkItem link)
        {
            if (link == null || link.PageItem == null)
                return;
            PageView view = documentsTab.TabPages.OfType<PageView>().FirstOrDefault(p => p.PageItem == link.PageItem);
            if (view == null)
                return;
            documentsTab.SelectedTabPage = view;
            Control box = link.View;
            if (box != null && !box.IsDisposed)
            {
                view.ScrollControlIntoView(box);
                box.Focus();
            }
        }

        /// <summary>
        /// The text boxes of the current page, in the order of the boxes (tab order); with
        /// noChilds a text box's own inner controls are left out.
        /// </summary>
        private IEnumerable<Control> ႤႰ(bool noChilds)
        {
            PageView view = CurrentPageView();
            if (view == null)
                yield break;
            Stack<Control> pending = new Stack<Control>();
            foreach (Control child in view.Controls.Cast<Control>().OrderBy(c => c.Top).ThenBy(c => c.TabIndex).Reverse())
                pending.Push(child);
            while (pending.Count > 0)
            {
                Control control = pending.Pop();
                if (!control.Visible)
                    continue;
                bool text = control is RichTextBox || control is TextBox || control is DevExpress.XtraEditors.TextEdit;
                if (text)
                    yield return control;
                if (text && noChilds)
                    continue;
                foreach (Control child in control.Controls.Cast<Control>().OrderBy(c => c.TabIndex).Reverse())
                    pending.Push(child);
            }
        }

        #region IMessages

        private Action<CALVETO.Framework.MessageInfo> eventRaiseMessage;

        /// <summary>
        /// Messages of the window's pages and boxes, passed on to whoever listens.
        /// </summary>
        public event Action<CALVETO.Framework.MessageInfo> EventRaiseMessage
        {
            add { lock (this) { eventRaiseMessage += value; } }
            remove { lock (this) { eventRaiseMessage -= value; } }
        }

        /// <summary>
        /// Takes a message of a page or box: a box that says it is selected becomes the current
        /// box; then the message goes on, unless it is limited to one level or it wants one
        /// handler and has been handled.
        /// </summary>
        public void RaiseMessage(CALVETO.Framework.MessageInfo info)
        {
            Localization.PageEditorForm box = info.Object as Localization.PageEditorForm;
            if (box != null && info.Id == BaseBoxView.EventID_Select)
                SelectedBox = box;
            // The changes of the pages and links reach their collection this way: it counts
            // them in its revision and is then saved (LinkCollection.RaiseMessage).
            IndexItem item = CurrentCollection();
            LinkCollection collection = item == null ? null : item.GetLinkCollection(false);
            if (collection != null)
                collection.RaiseMessage(info);
            Action<CALVETO.Framework.MessageInfo> handler = eventRaiseMessage;
            if (handler != null && !(info.OneHandler && info.Handled) && !info.OneLevel)
                handler(info);
        }

        /// <summary>
        /// A page that left its collection (deleted) leaves the page tabs, as a link that left its
        /// page leaves the page (PageView.PageItem_ListChanged).
        /// </summary>
        private void Collection_RaiseMessage(CALVETO.Framework.MessageInfo info)
        {
            ListChangedEventArgs e = info.Data as ListChangedEventArgs;
            if (info.Id != 571614343 || e == null || e.ListChangedType != ListChangedType.ItemDeleted)
                return;
            PageView[] gone = documentsTab.TabPages.OfType<PageView>().Where(view => view.PageItem.Collection == null).ToArray();
            PageView stay = documentsTab.TabPages.OfType<PageView>().FirstOrDefault(view => !gone.Contains(view));
            if (gone.Contains(documentsTab.SelectedTabPage) && stay != null)
                documentsTab.SelectedTabPage = stay;
            foreach (PageView view in gone)
            {
                documentsTab.TabPages.Remove(view);
                view.Dispose();
            }
        }

        #endregion

        #region State of the window's commands

        /// <summary>Overlay laid over the pages (see ႨႣ).</summary>
        private Control se;
        /// <summary>Link-menu item shown only for a box docked outside its page.</summary>
        private DevExpress.XtraBars.BarItem rh;
        /// <summary>Focus was inside the pages when the page tab changed.</summary>
        private bool sl;
        /// <summary>A float window asks for one refresh on its first activation.</summary>
        private bool sm;
        /// <summary>Text of the last search.</summary>
        private string so;
        private Func<XtraTabPage, bool> sq;
        private Func<Control, IEnumerable<Control>> sr;
        private Func<Control, IEnumerable<Control>> ss;

        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
        private struct LASTINPUTINFO
        {
            public uint cbSize;
            public uint dwTime;
        }

        #endregion

        /// <summary>
        /// Notes which window the user works in: this one, or the toolbox window that follows it.
        /// </summary>
        public void TrackActiveForm(Form form)
        {
            if (form is Localization.MainForm3)
                ActiveForm_CollectionViewVsFormFiller = false;
            else if (form == this)
                ActiveForm_CollectionViewVsFormFiller = true;
        }

        /// <summary>
        /// Opens the link at the caret of the selected box in the given browser.
        /// </summary>
        private void OpenInBrowser(Browsers.BrowsersEnum browser)
        {
            LinkTextFragment fragment = SelectedBox == null ? null : SelectedBox.GetCurrentFragment();
            if (fragment == null || fragment.Link == null)
                return;
            Localization.OpenUrlForm.OpenUrl((URLInfo)fragment.Link, browser, null, null, crController.GetSettings(), crController);
        }
    }
}
