/*
 * Builds a DevExpress form that shows link items in tabs, offers browser menus and routes toolbar,
 * tab and window events. The constructor fills two browser menus from the detected browsers,
 * subscribes to controller messages, the Defer timer and the window-position store, and registers
 * the form with the controller. Many click handlers only queue their action through Defer so it
 * runs after the current event has finished. The tab handlers share nestingDepth and isDirty: the
 * changing handler sets isDirty and may refuse the switch, and the changed handler applies the
 * page and clears isDirty. Closing passes every tracked index item to Ⴃ before the base close
 * runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using CALVETO;
using CALVETO.Framework;
using CALVETO.Organizer;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using DevExpress.XtraTab.ViewInfo;
using Lucene.Net.Index;
using Lucene.Net.Search;
using WebLinkCollection;

namespace Localization {
    internal sealed partial class LinkBrowserForm : XtraForm, CALVETO.Localization.IComponentsPublisher, CALVETO.Framework.IMessages {
        #region Field declaration

        /// <summary>
        /// Items tracked by the form. OnClosing passes each one to Ⴃ.
        /// </summary>
        private readonly List<WebLinkCollection.IndexItem> indexItems;
        private readonly Dictionary<string, string> titleMap;
        private TimeSpan deferInterval;
        /// <summary>
        /// Buffer for GetLastInputInfo. The constructor stores the struct's marshalled size in Ⴄ,
        /// because the Win32 call checks its size member before filling the struct.
        /// </summary>
        private LastInputInfo lastInputInfo;
        private bool initialized;
        #endregion

        /// <summary>
        /// Win32 call that fills the struct with the tick count of the last keyboard or mouse input
        /// and returns false if it fails.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "GetLastInputInfo")]
        private static extern bool GetLastInputInfo(out LastInputInfo info);

        #region Constructors

        public LinkBrowserForm(WebLinkCollection.Controller controller) : base() {
            this.indexItems = new List<WebLinkCollection.IndexItem>();
            this.titleMap = new Dictionary<string, string>();
            this.deferInterval = TimeSpan.FromSeconds(10D);
            lastInputInfo = new LastInputInfo { Ⴄ = (uint)Marshal.SizeOf(typeof(LastInputInfo)) };
            this.initialized = true;
            SetMessageSource(controller.ႣႭ());
            
            this.LinkController = controller;
            // Layout stays suspended while the controls and menus are built. ResumeLayout is
            // queued through Defer, so it runs after the constructor returns rather than partway
            // through setup.
            this.SuspendLayout();
            CALVETO.Defer.BeginInvoke(new Action(this.ResumeLayout));
            
            this.InitializeComponent();
            KeepOnlyLastCommitDeletionPolicy.ApplyFormTranslation(this, 105, 81, 122);

            // First menu: one button for each detected browser that has no local profile. The Tag
            // holds browser.Browser, which OnBrowserItemClicked casts back to BrowsersEnum.
            foreach (WebLinkCollection.Browsers.BrowsersEnum browserId in WebLinkCollection.Browsers.Found) {
                WebLinkCollection.Browsers.BrowserItem browser = WebLinkCollection.Browsers.GetBrowser(browserId);
                if (!browser.LocalProfile) {
                    var item = new BarButtonItem();
                    item.Caption = FilteredTermEnum.Ⴐ(browser.Title, 105, 0, 727, 654);
                    item.Glyph = browser.Image24;
                    item.PaintStyle = BarItemPaintStyle.CaptionGlyph;
                    item.ItemClick += new ItemClickEventHandler(this.OnBrowserItemClicked);
                    item.Tag = browser.Browser;
                    localBrowsersMenu.AddItem(item);
                }
            }

            // Second menu: the default enum value is put in front of Found. Union drops
            // duplicates, so it appears once and first. System is then excluded. Example: Found =
            // {System, X} gives {default, System, X}, and the menu shows default and X, unless
            // default is System itself.
            IEnumerable<WebLinkCollection.Browsers.BrowsersEnum> browsers = new WebLinkCollection.Browsers.BrowsersEnum[] { default(WebLinkCollection.Browsers.BrowsersEnum) }.Union(WebLinkCollection.Browsers.Found);
            foreach (WebLinkCollection.Browsers.BrowsersEnum browserId in browsers.Except(new WebLinkCollection.Browsers.BrowsersEnum[] { WebLinkCollection.Browsers.BrowsersEnum.System })) {
                WebLinkCollection.Browsers.BrowserItem browser = WebLinkCollection.Browsers.All[browserId];
                var item = new BarButtonItem();
                item.Caption = browser.Title;
                item.Glyph = browser.Image20;
                item.PaintStyle = BarItemPaintStyle.CaptionGlyph;
                item.ItemClick += new ItemClickEventHandler(this.OnPreferredBrowserClick);
                // The Tag holds the enum value, so OnPreferredBrowserClick can tell which entry
                // was chosen.
                item.Tag = browserId;
                BrowsersPopupMenu.AddItem(item);

            }
            this.ul(LinkController.ႣႣ().ႳႤ());
            // From here on the form receives timer ticks for CheckUserIdle and controller messages
            // for HandleMessage. Both continue until the subscriptions are removed.
            Defer.Timer += this.CheckUserIdle;
            ((BaseDataList<OrgIndex>)this.LinkController).EventRaiseMessage += this.HandleMessage;
            layoutTracker.Resolver += this.GetForcedHistory;
            findToolbar.searchHost = this;
            LinkController.aow.RegisterForm(this);
            // Restores the window position from the stored entry keyed by PositionId. Saving a
            // position later runs RunCommand.
            this.persistentWindow.Attach(LinkController.ႣႣ().pk(persistentWindow.PositionId));
            persistentWindow.SavePosition += this.RunCommand;
        }
        #endregion

        /// <summary>
        /// Checks only the direct child controls of each main tab page. For each PageEditorForm,
        /// pending substitutions are applied before the dockable view is written, so the written
        /// data includes them. The view is written only when its brj flag is set.
        /// </summary>
        public void SaveAllPages() {
            foreach (XtraTabPage page in MainTabs.TabPages) {
                foreach (object control in page.Controls) {
                    PageEditorForm editor = control as PageEditorForm;
                    if (editor == null) {
                        continue;
                    }

                    if (editor.pendingUpdate) {
                        editor.ApplySubstitutions();
                    }

                    if (editor.dockableView != null && editor.dockableView.brj) {
                        editor.dockableView.WriteData();
                    }
                }
            }
        }

        private void PostDeferredUpdate() {
            // Queues UpdateSubmitState through Defer.Post with the given value instead of running
            // it now.
            CALVETO.Defer.Post(new Action(this.UpdateSubmitState), 6585686404L);
        }

        /// <summary>
        /// Reacts to two message ids and ignores all others. The first id refreshes through ul when
        /// the property name matches, and leaves the message unhandled. The second id marks the
        /// message handled whether or not the name matched.
        /// </summary>
        private void HandleMessage(CALVETO.Framework.MessageInfo message) {
            int id = message.Id;
            if (id == 502260000) {
                // Data must be a PropertyChangedEventArgs; any other type makes the cast throw.
                PropertyChangedEventArgs args = (PropertyChangedEventArgs)message.Data;
                if (args.PropertyName == Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecryptString2(1569802233)) {
                    this.ul(LinkController.ႣႣ().ႳႤ());
                }
            } else if (id == 533651744) {
                PropertyChangedEventArgs args = (PropertyChangedEventArgs)message.Data;
                if (FilteredTermEnum.Ⴗ(args.PropertyName, Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.GetCachedString2(1875512729), 131, 218)) {
                    // Two-step deferral: BeginInvoke runs PostDeferredUpdate later, and that
                    // method posts UpdateSubmitState in turn.
                    CALVETO.Defer.BeginInvoke(new Action(this.PostDeferredUpdate));
                }

                message.Handled = true;
            }
        }

        private void QueueTabRefresh() {
            CALVETO.Defer.BeginInvoke(new Action(this.FocusEditor));
        }

        protected override void OnVisibleChanged(EventArgs e) {
            base.OnVisibleChanged(e);
            ((BaseDataList<OrgIndex>)this.LinkController).RaiseMessage(new CALVETO.Framework.MessageInfo(1586665850, 0, this, e, false, false));
        }

        protected override void OnActivated(EventArgs e) {
            base.OnActivated(e);
            // Records this form as the active one and refreshes the message source layout.
            // EnableScrollHelper is posted rather than called directly.
            TrackActiveForm(this);
            GetMessageSource().RefreshLayout();
            Defer.Post(this.EnableScrollHelper, 2273871735L);
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e) {
            // Iterates a copy, so the enumeration does not fail if Ⴃ removes items from
            // indexItems.
            foreach (WebLinkCollection.IndexItem item in this.indexItems.ToArray()) {
                this.Ⴃ(item);
            }

            base.OnClosing(e);
        }

        private void OnHelpClicked(object sender, ItemClickEventArgs e) {
            WebLinkCollection.HelpInfo.ShowHelp(this, Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecryptString2(1569802173));
        }

        private void OnBrowserItemClicked(object sender, ItemClickEventArgs e) {
            this.LinkController.ႣႣ().ႰႳ((WebLinkCollection.Browsers.BrowsersEnum)((BarButtonItem)e.Item).Tag);
        }

        private void OnOptionsClicked(object sender, ItemClickEventArgs e) {
            WebLinkCollection.FormOperations.Ⴄ(this.GetMessageSource(), 1);
        }

        /// <summary>
        /// Like the handlers below, this queues its action through Defer, so it runs after the bar
        /// item's click processing ends.
        /// </summary>
        private void OnAddClicked(object sender, ItemClickEventArgs e) {
            Defer.BeginInvoke(this.ToggleBold);
        }

        private void OnPropertiesClicked(object sender, ItemClickEventArgs e) {
            Defer.BeginInvoke(this.ToggleItalic);
        }

        private void OnRefreshLinksClicked(object sender, ItemClickEventArgs e) {
            Defer.BeginInvoke(this.ToggleUnderline);
        }

        private void OnFindClicked(object sender, ItemClickEventArgs e) {
            Defer.BeginInvoke(this.ToggleStrikeout);
        }

        private void OnFocusChanged(object sender, EventArgs e) {
            Defer.BeginInvoke(this.ApplyTextColor);
        }

        private void OnLayoutChanged(object sender, EventArgs e) {
            Defer.BeginInvoke(this.ApplyBackColor);
        }

        private void OnCopyClicked(object sender, ItemClickEventArgs e) {
            Defer.BeginInvoke(new Action(this.ႣႷ));
        }

        private void OnMoveClicked(object sender, ItemClickEventArgs e) {
            Defer.BeginInvoke(new Action(this.ႣႣ));
        }

        private void OnSyncClicked(object sender, ItemClickEventArgs e) {
            Defer.BeginInvoke(new Action(this.ႣႭ));
        }

        private void OnEditClicked(object sender, ItemClickEventArgs e) {
            // Gets the main form from the controller, switches it to its first tab, and then runs
            // the same operation with 1 that OnOptionsClicked uses.
            MainForm3 form = this.LinkController.ႣႷ().aau.ႷႣ();
            form.ActivateFirstTab();
            WebLinkCollection.FormOperations.Ⴄ(form, 1);
        }

        private void OnAddPageClicked(object sender, ItemClickEventArgs e) {
            AbstractAllTermDocs.Ⴄ(new OptionsForm(this.LinkController, (string)null), this, 906, 979);
        }

        private void OnActiveTabChanged(object sender, EventArgs e) {
            // The active page gets focus unless the findToolbar check returns true.
            if (!LogDocMergePolicy.Ⴄ(this.findToolbar, 179, 222) && this.ActivePage != null) {
                ((Control)this.ActivePage).Select();
            }
        }

        private void OnTabHeaderMouseUp(object sender, System.Windows.Forms.MouseEventArgs e) {
            // Acts only when the right button is released and no mouse button is still held. The
            // back item is shown only when the click hit a page header. The popup opens at the
            // screen position of the click.
            if (e.Button == System.Windows.Forms.MouseButtons.Right && Control.MouseButtons == System.Windows.Forms.MouseButtons.None) {
                DevExpress.XtraTab.ViewInfo.XtraTabHitInfo hitInfo = this.contentTabs.CalcHitInfo(e.Location);
                this.backItem.Visibility = hitInfo.HitTest == DevExpress.XtraTab.ViewInfo.XtraTabHitTest.PageHeader ? BarItemVisibility.Always : BarItemVisibility.Never;
                this.tabPopupMenu.ShowPopup(contentTabs.PointToScreen(e.Location));
            }
        }

        private void OnTabHeaderClick(object sender, EventArgs e) {
            DevExpress.XtraTab.ViewInfo.XtraTabHitInfo hitInfo = this.contentTabs.CalcHitInfo((e as MouseEventArgs).Location);
            // The create dialog opens only when the click hit no tab header and the extra hit-info
            // check passes.
            if (ႰႠႭ.Ⴓ(hitInfo, 968, 952) && hitInfo.HitTest == DevExpress.XtraTab.ViewInfo.XtraTabHitTest.None) {
                this.ShowCreateDialog(null, null);
            }
        }

        private void OnTabPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e) {
            // Each content tab's Tag holds its IndexItem. With no selected page, null is applied.
            this.ApplySelectedItem(this.contentTabs.SelectedTabPage == null ? null : (WebLinkCollection.IndexItem)this.contentTabs.SelectedTabPage.Tag);
            this.QueueTabRefresh();
        }

        private void OnOpenSelectedItem(object sender, EventArgs e) {
            // Any exception from opening the item is swallowed, so a failed open shows nothing.
            try {
                this.Ⴃ(this.GetSelectedItem());
            } catch {
            }
        }

        private void OnOpenItemClicked(object sender, ItemClickEventArgs e) {
            try {
                this.Ⴃ(this.GetSelectedItem());
            } catch {
            }
        }

        /// <summary>
        /// Default parameters let OnTabHeaderClick call this directly as well as from a bar item.
        /// Nothing happens when no item is selected.
        /// </summary>
        private void ShowCreateDialog(object sender = null, ItemClickEventArgs e = null) {
            CALVETO.Framework.ShellPathInfo path;
            try {
                if (this.GetSelectedItem() != null) {
                    path = WebLinkCollection.MoveCollectionForm.Ⴄ(this.LinkController, (WebLinkCollection.Index)TopScoreDocCollector.Ⴓ(this.GetSelectedItem(), 886, 833), null, WebLinkCollection.MoveCollectionForm.DialogModeEnum.Create, this);
                    // Only when the dialog's returned path passes this check is it selected and
                    // opened in the message source.
                    if (PageSettingsWatcher.SettingsDocument.SamePath(path, null, 607, 530)) {
                        this.GetMessageSource().SelectPaths(new CALVETO.Framework.ShellPathInfo[] { path });
                        this.GetMessageSource().OpenPath(path, true);
                    }
                }
            } catch {
            }
        }

        private void ShowRenameDialog(object sender, ItemClickEventArgs e) {
            try {
                if (this.GetSelectedItem() != null) {
                    WebLinkCollection.MoveCollectionForm.Ⴄ(this.LinkController, (WebLinkCollection.Index)TopScoreDocCollector.Ⴓ(this.GetSelectedItem(), 77, 122), this.GetSelectedItem(), WebLinkCollection.MoveCollectionForm.DialogModeEnum.RenameOrMove, this);
                }
            } catch {
            }
        }

        private void DeleteSelectedItem(object sender, ItemClickEventArgs e) {
            try {
                WebLinkCollection.IndexItem item = this.GetSelectedItem();
                if (item != null) {
                    // Builds a one-element array with the processed file path of the selected
                    // item.
                    string[] files = new string[] { Microsoft.WindowsAPICodePack.ApplicationServices.ApplicationRecoveryException.Ⴄ(KeepOnlyLastCommitDeletionPolicy.GetItemFile(item, 273, 314), 20, 1) };
                    // FOF_ALLOWUNDO lets the shell keep the operation undoable. When the call
                    // returns false, the item's index is updated instead.
                    if (!WebLinkCollection.FileOperations.TryShellFileOperation(this.GetMessageSource(), files, API.ShellOperations.FILEOP_FLAGS.FOF_ALLOWUNDO)) {
                        item.Index.Update();
                    }
                }
            } catch {
            }
        }

        private void OnTabPageChanging(object sender, DevExpress.XtraTab.TabPageChangingEventArgs e) {
            // Records whether MainTabs had focus when the switch began. OnTabPageChangedRefresh
            // clears it afterwards.
            this.isDirty = base.ActiveControl == this.MainTabs;
            // At nesting depth zero, only PageView pages may become active. Choosing any other
            // page cancels the switch and opens the bookmark menu at the cursor.
            if (this.nestingDepth == 0) {
                e.Cancel = !(e.Page is WebLinkCollection.PageView);
                if (e.Cancel) {
                    this.bookmarkMenu.ShowPopup(System.Windows.Forms.Control.MousePosition);
                }
            }
        }

        private void OnTabPageChangedRefresh(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e) {
            // The page is applied only at depth zero. The toolbar resize and tab refresh are
            // queued whatever the depth.
            if (this.nestingDepth == 0) {
                this.ApplyTabPage(this.MainTabs.SelectedTabPage);
            }

            Defer.BeginInvoke(this.ResizeToolbar);
            this.QueueTabRefresh();
            this.isDirty = false;
        }

        private void OnTabsMouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
            // Acts only while the right button is the single button held down.
            if (e.Button == System.Windows.Forms.MouseButtons.Right && Control.MouseButtons == System.Windows.Forms.MouseButtons.Right) {
                this.MainTabs.CalcHitInfo(e.Location);
                Point location = e.Location;
                // Opens the bookmark menu only past the page client width. Example: with a width
                // of 600, a click at x = 620 shows the menu and a click at x = 300 does nothing.
                if (location.X > this.MainTabs.GetTabControlViewInfo().PageClientBounds.Width) {
                    this.bookmarkMenu.ShowPopup(this.MainTabs.PointToScreen(e.Location));
                }
            }
        }
    }
}
