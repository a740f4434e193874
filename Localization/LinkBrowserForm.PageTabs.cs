/*
 * Keeps the form's tab strips in step with the selected index item and its link collection.
 * ShowItem registers an item through EnsureTabPage and selects it through ApplySelectedItem, which
 * calls RefreshPages to rebuild MainTabs. RefreshPages shows either one host control on
 * contentPage, for two failure codes, or one PageView tab per page plus a trailing add tab.
 * titleMap, filled by SaveTabMapping, restores the selected page per collection name.
 * ResizeToolbar is queued after load to line contentTabs up with the right edge of the active
 * page.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using CALVETO;
using CALVETO.Framework;
using CALVETO.Localization;
using Lucene.Net.Search;
using Microsoft.WindowsAPICodePack.Shell.PropertySystem;
using WebLinkCollection;

namespace Localization
{
    internal sealed partial class LinkBrowserForm : XtraForm, IComponentsPublisher, IMessages
    {
        [DllImport("user32.dll", EntryPoint = "GetLastInputInfo")]
        private static extern bool GetLastInputInfo(out LastInputInfo info);

        /// <summary>
        /// Adds the item to indexItems and a matching XXtraTabPage to contentTabs only when each is
        /// missing, so repeated calls create no duplicates. It also sets this form as the View of
        /// the item's link collection.
        /// </summary>
        private void EnsureTabPage(IndexItem item)
        {
            if (!indexItems.Contains(item))
                indexItems.Add(item);

            // Only XXtraTabPage pages are searched, so ordinary tab pages never count as a match.
            XtraTabPage existing = contentTabs.TabPages.FirstOrDefault(page => page is XXtraTabPage && ((XXtraTabPage)page).IndexItem == item);
            if (existing == null)
            {
                XXtraTabPage tabPage = new XXtraTabPage();
                tabPage.IndexItem = item;
                tabPage.Text = item.Name;
                contentTabs.TabPages.Add(tabPage);
            }

            LinkCollection links = item.GetLinks(false);
            if (links != null)
                links.View = this;
        }

        internal IndexItem GetSelectedItem()
        {
            return currentIndexItem;
        }

        /// <summary>
        /// The early return for the already current item skips the refresh and deferred update. A
        /// null item clears the contentTabs selection, and RefreshPages then empties MainTabs.
        /// </summary>
        private void ApplySelectedItem(IndexItem item)
        {
            if (item == currentIndexItem)
                return;

            currentIndexItem = item;
            if (currentIndexItem == null)
            {
                if (contentTabs.SelectedTabPage != null)
                    contentTabs.SelectedTabPage = null;
            }
            else
            {
                if (((BaseDataObject)currentIndexItem).ErrorState as FailInfo == null)
                {
                    LinkCollection links = GetSelectedItem().GetLinks(false);
                    if (links != null && links.Count == 0)
                    {
                        PageItem page = new PageItem(links);
                        page.Text = FilteredTermEnum.Translate(ShellProperties.PropertySystemCommunication.GetDecodedString(257380078), 105, 0, 722, 651);
                    }
                }

                // When no page satisfies IsCurrentPage, selected is null and the selection is
                // cleared.
                XtraTabPage selected = contentTabs.TabPages.FirstOrDefault(IsCurrentPage);
                if (selected != contentTabs.SelectedTabPage)
                    contentTabs.SelectedTabPage = selected;
            }

            // This must follow the assignment of currentIndexItem, because RefreshPages reads the
            // item through GetSelectedItem.
            RefreshPages(true);
            PostDeferredUpdate();
        }

        /// <summary>
        /// Rebuilds MainTabs for the selected item in one of three ways: a failure view alone on
        /// contentPage with the header hidden, ordered PageView tabs for a link collection, or an
        /// empty contentPage. With no item, every tab is removed and layout is never suspended.
        /// </summary>
        internal void RefreshPages(bool force)
        {
            IndexItem item = GetSelectedItem();
            FailInfo failure = item != null ? ((BaseDataObject)item).ErrorState as FailInfo : null;
            LinkCollection links = item != null ? item.GetLinks(false) : null;

            if (item == null)
            {
                MainTabs.TabPages.Clear();
                return;
            }

            SuspendLayout();
            MainTabs.SuspendLayout();
            // nestingDepth stays raised while tabs are removed and inserted, and is lowered before
            // the final ApplyTabPage.
            nestingDepth++;

            // Walking backwards keeps the remaining indices valid during RemoveAt. contentPage and
            // non-PageView tabs such as the add tab are kept, and PageView tabs survive only if
            // they belong to the current collection.
            for (int index = MainTabs.TabPages.Count - 1; index >= 0; index--)
            {
                XtraTabPage page = MainTabs.TabPages[index];
                if (page == contentPage)
                    continue;
                if (page is PageView && ((PageView)page).PageItem.Collection != links)
                    MainTabs.TabPages.RemoveAt(index);
            }

            if (failure != null)
            {
                // A failure with any other code gets no view here, so only the stale-tab removal
                // and the final ApplyTabPage take effect.
                if (failure.Failure == 263551113)
                {
                    // The view is cached on the item through SetHostControl, so returning to the
                    // item reuses it. It is reparented to contentPage only when it sits elsewhere.
                    PointHelper errorView = item.GetHostControl() as PointHelper;
                    if (errorView == null)
                    {
                        errorView = new PointHelper();
                        item.SetHostControl(errorView);
                    }
                    if (errorView.Parent != contentPage)
                    {
                        errorView.Dock = DockStyle.Fill;
                        errorView.Parent = contentPage;
                    }
                    // Only one control, the one at index 0, is removed, and only when more than
                    // one is present.
                    if (contentPage.Controls.Count > 1)
                        contentPage.Controls.RemoveAt(0);
                    errorView.SetMessage(FilteredTermEnum.Translate(failure.TextPattern, 71, 0, 911, 982));
                    MainTabs.ShowTabHeader = DefaultBoolean.False;
                    ApplyTabPage(contentPage);
                }
                else if (failure.Failure == 867867995)
                {
                    LinkEditorControl editor = item.GetHostControl() as LinkEditorControl;
                    if (editor == null)
                    {
                        editor = new LinkEditorControl(item);
                        item.SetHostControl(editor);
                    }
                    if (editor.Parent != contentPage)
                    {
                        editor.Dock = DockStyle.Fill;
                        editor.Parent = contentPage;
                    }
                    if (contentPage.Controls.Count > 1)
                        contentPage.Controls.RemoveAt(0);
                    MainTabs.ShowTabHeader = DefaultBoolean.False;
                    ApplyTabPage(contentPage);
                }
            }
            else if (links != null)
            {
                // Drops the cached failure view now that the item has a collection to show.
                if (item.GetHostControl() != null)
                    item.SetHostControl(null);

                MainTabs.ShowTabHeader = DefaultBoolean.True;
                int count = links.Count;
                // Moves each page's view to the tab index equal to its position. For example, a
                // view for position 0 found at index 2 is removed there and inserted at 0, which
                // shifts the later tabs right. Views already in place are skipped.
                for (int position = 0; position < count; position++)
                {
                    PageView view = GetOrCreateView(links[position]);
                    int current = MainTabs.TabPages.IndexOf(view);
                    if (current == position)
                        continue;
                    if (current >= 0)
                        MainTabs.TabPages.RemoveAt(current);
                    MainTabs.TabPages.Insert(position, view);
                }

                int pageCount = MainTabs.TabPages.Count;
                // The add tab is appended only when the strip is empty or ends with a PageView, so
                // it stays last and single. With three page views, pageCount is 3 and index 2 is a
                // PageView, so a fourth tab is added.
                if (pageCount == 0 || MainTabs.TabPages[pageCount - 1] is PageView)
                {
                    XtraTabPage addPage = MainTabs.TabPages.Add();
                    addPage.Image = LocalizedText.AddPageImage;
                }

                // Reselects the page last saved for a collection of the same name, but only if its
                // view is still a tab in MainTabs.
                if (titleMap.TryGetValue(links.GetName(), out var savedId))
                {
                    PageItem saved = links.FirstOrDefault(candidate => Equals(candidate.Id, savedId));
                    if (saved != null && MainTabs.TabPages.Contains<Control>(saved.View))
                        MainTabs.SelectedTabPage = saved.View as XtraTabPage;
                }

                if (contentPage.Controls.Count > 0)
                    contentPage.Controls.Clear();
                // If contentPage is still selected from a failure view, the first tab is applied
                // instead. When only one tab exists, such as the add tab alone, null is applied.
                if (MainTabs.SelectedTabPage == contentPage)
                    ApplyTabPage(MainTabs.TabPages.Count > 1 ? MainTabs.TabPages[0] : null);
            }
            else
            {
                contentPage.Controls.Clear();
                MainTabs.ShowTabHeader = DefaultBoolean.False;
            }

            nestingDepth--;
            ApplyTabPage(MainTabs.SelectedTabPage);
            MainTabs.ResumeLayout();
            ResumeLayout();
            MainTabs.Update();
        }

        private void ResizeToolbar()
        {
            Defer.BeginInvoke(new Action(LayoutTabs));

            XtraTabPage page = MainTabs.SelectedTabPage;
            if (page == null && MainTabs.TabPages.Count > 0)
                page = MainTabs.TabPages[0];
            if (page == null)
                return;

            // The right edge of the page in screen coordinates is cached in activeIndex, so
            // nothing changes while the edge stays put. Otherwise contentTabs is resized so its
            // right bound sits 4 pixels past that edge. For example, if the edge maps to client X
            // 300 and the right bound is 290, delta is 14 and the width grows by 14.
            Point screenPoint = page.PointToScreen(new Point(page.Width, 0));
            int right = screenPoint.X;
            if (right == activeIndex)
                return;

            activeIndex = right;
            layoutTracker.SetSelectedIndex(activeIndex);
            Point clientPoint = contentPanel.PointToClient(new Point(activeIndex, 0));
            int delta = clientPoint.X + 4 - contentTabs.Bounds.Right;
            if (delta != 0)
                contentTabs.Width += delta;
        }

        private void OnFormLoaded(object sender, EventArgs e)
        {
            // Queued through Defer so the resize runs after this load handler returns, not inside
            // it.
            Defer.BeginInvoke(new Action(ResizeToolbar));
        }

        internal LinkCollection GetCurrentLinks()
        {
            IndexItem item = GetSelectedItem();
            if (item == null)
                return null;

            // Like EnsureTabPage, this sets the form as the collection's View on every fetch.
            LinkCollection links = item.GetLinks(false);
            if (links != null)
                links.View = this;
            return links;
        }

        public void ShowItem(IndexItem item)
        {
            // EnsureTabPage runs first, so the item's tab page exists before selection searches
            // contentTabs. After that, indexItems holds at least the item and the window is shown.
            if (item == null)
                return;

            EnsureTabPage(item);
            ApplySelectedItem(item);
            if (GetFallbackPage() != null)
                ConstantScoreRangeQuery.RefreshTabPage(GetFallbackPage(), 345, 365);
            if (indexItems.Count > 0)
                FormOperations.ShowWindow(this, 1);
        }

        public void NavigateToLink(LinkItem link)
        {
            // A null link, page or collection ends the call with no effect. Otherwise the owning
            // item is shown first, then the editor's active page is applied and the editor gets
            // focus.
            if (link == null || link.PageItem == null || link.PageItem.Collection == null)
                return;

            ShowItem(link.PageItem.Collection.GetIndexItem());
            PageEditorForm editor = link.View as PageEditorForm;
            if (editor == null || editor.ActivePage == null)
                return;

            ApplyTabPage(editor.ActivePage);
            editor.Select();
        }

        private PageView GetOrCreateView(PageItem page)
        {
            // One view is created per page and stored on the PageItem. Later refreshes reuse that
            // same tab, which is what lets the reorder loop find it with IndexOf.
            if (page.View == null)
                page.View = new PageView(this, page);
            return (PageView)page.View;
        }

        private void SaveTabMapping()
        {
            LinkCollection links = GetCurrentLinks();
            // Stores the Id of GetCurrentItem() under the collection name, where RefreshPages
            // later reads it to reselect that page.
            if (links != null && GetCurrentItem() != null)
                titleMap[links.GetName()] = GetCurrentItem().Id;
        }

        private XtraTabPage GetFallbackPage()
        {
            return currentTabPage;
        }
    }
}
