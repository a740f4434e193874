/*
 * A tool window listing collected web links and text fragments. Both lists are bound to data lists
 * built in the constructor, and the window reacts to controller messages and to the browser form
 * the controller exposes. It joins the Win32 clipboard viewer chain when constructed and leaves it
 * when its handle is destroyed; after the first clipboard notification, each later change queues
 * TryPasteClipboardUrl. Becoming visible sets isActiveLoaded, and the next activation consumes it.
 * Toolbar commands dispatch on the selected tab index and the focused control, and
 * LinkCommandHelper rebuilds the link context menu from the configured services on every call.
 */
namespace Localization
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using DevExpress.XtraTab;
    using API;
    using ShellProperties = Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties;
    using CALVETO;
    using CALVETO.Framework;

#pragma warning disable 612
    internal sealed partial class MainForm3 : DevExpress.XtraEditors.XtraForm, CALVETO.Localization.IComponentsPublisher
    {
        private WebLinkCollection.Controller controller;
        private bool isInitialized;
        internal static IntPtr TargetWindowHandle;
        private static int instanceCount;
        private bool isDirty;
        private bool busy;
        private bool isClosing;
        private bool isUpdating;
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.BarDockControl topDock;
        private DevExpress.XtraBars.BarDockControl bottomDock;
        private DevExpress.XtraBars.BarDockControl leftDock;
        private DevExpress.XtraBars.BarDockControl rightDock;
        private DevExpress.XtraBars.PopupMenu contextMenu;
        private DevExpress.XtraBars.BarAndDockingController barController;
        private DevExpress.XtraEditors.ListBoxControl fragmentListBox;
        private LinkRichTextBox editorLeft;
        private LinkRichTextBox editorRight;
        private DevExpress.XtraTab.XtraTabControl tabControl;
        private DevExpress.XtraTab.XtraTabPage linksTab;
        private DevExpress.XtraTab.XtraTabPage mainTabPage;
        private DevExpress.XtraBars.Bar mainBar;
        private DevExpress.XtraBars.BarButtonItem cutItem;
        private DevExpress.XtraBars.BarButtonItem copyItem;
        private DevExpress.XtraBars.BarSubItem pasteSubItem;
        private DevExpress.XtraBars.BarButtonItem pasteItem;
        private DevExpress.XtraBars.BarButtonItem deleteItem;
        private LinkRichTextBox inputBox;
        private DevExpress.XtraEditors.LabelControl statusLabel;
        private DevExpress.XtraEditors.PanelControl leftPanel;
        private DevExpress.XtraEditors.PanelControl rightPanel;
        private DevExpress.XtraEditors.LabelControl bottomLabel;
        private DevExpress.XtraEditors.LabelControl busyLabel;
        private DevExpress.XtraEditors.ListBoxControl linkListBox;
        private DevExpress.XtraEditors.PanelControl listPanel;
        private DevExpress.XtraEditors.PanelControl editPanel;
        private DevExpress.XtraEditors.PanelControl footerPanel;
        private CALVETO.PersistentWindow persistentWindow;
        private DevExpress.XtraBars.PopupMenu fileMenu;
        private DevExpress.XtraBars.PopupMenu editMenu;
        private DevExpress.XtraBars.BarButtonItem openItem;
        private DevExpress.XtraBars.PopupMenu helpMenu;
        private DevExpress.XtraBars.BarButtonItem helpItem;
        private DevExpress.XtraBars.BarButtonItem aboutItem;
        private DevExpress.XtraBars.BarButtonItem pasteItem2;
        private DevExpress.XtraBars.BarButtonItem copyLinkButton;
        private DevExpress.XtraBars.Bar statusBar;
        private DevExpress.XtraBars.BarButtonItem copyItem2;
        private DevExpress.XtraBars.BarButtonItem addLinkItem;
        private DevExpress.XtraBars.BarButtonItem removeLinkItem;
        private DevExpress.XtraBars.BarButtonItem moveUpItem;
        private DevExpress.XtraBars.BarButtonItem moveDownItem;
        private DevExpress.XtraBars.BarButtonItem saveItem;
        private DevExpress.XtraBars.BarButtonItem saveAsItem;
        private DevExpress.XtraBars.BarButtonItem printItem;
        private DevExpress.XtraBars.PopupMenu viewMenu;
        private DevExpress.XtraBars.PopupMenu toolsMenu;
        private DevExpress.XtraBars.BarButtonItem optionsItem;
        private DevExpress.XtraBars.BarButtonItem importItem;
        private DevExpress.XtraBars.BarButtonItem showToolbarItem;
        private DevExpress.XtraBars.PopupMenu linkContextMenu;
        private DevExpress.XtraBars.BarButtonItem openLinkItem;
        private DevExpress.XtraBars.BarButtonItem copyLinkItem;
        private DevExpress.XtraBars.BarButtonItem showStatusItem;
        private DevExpress.XtraBars.BarButtonItem renameItem;
        private DevExpress.XtraBars.BarButtonItem duplicateItem;
        private DevExpress.XtraBars.BarButtonItem sortItem;
        private DevExpress.XtraBars.BarButtonItem filterItem;
        private DevExpress.XtraBars.BarButtonItem exportItem;
        private DevExpress.XtraBars.BarButtonItem resetItem;
        private DevExpress.XtraBars.BarSubItem recentSubItem;
        private DevExpress.XtraBars.BarButtonItem recentItem;
        private DevExpress.XtraEditors.LabelControl countLabel;
        private DevExpress.XtraBars.BarButtonItem testItem;
        private DevExpress.XtraBars.BarButtonItem closeItem;
        private int initState;
        private double fillRatio;
        private bool hasPendingUrl;
        private bool hasPendingText;
        private WebLinkCollection.ToolboxListRecord selectedRecord;
        private static string clipboardText;
        private static bool hasClipboardText;
        private static int activeInstances;
        private double leftRatio;
        private double firstRatio;
        private WebLinkCollection.CollectionView currentPage;
        private WebLinkCollection.LinkTextFragment primaryFragment;
        private WebLinkCollection.LinkTextFragment previousFragment;
        private int retryCount;
        private FormFillerCustomizeMenuEnum customizeMenu;
        private Func<string, string> lineMapper;
        private Func<string, bool> lineFilter;
        private static Action deferredPaste;
        private bool shiftState;

        public MainForm3(WebLinkCollection.Controller DL)
        {
            // isWndProcReady starts true so that the WM_DRAWCLIPBOARD which SetClipboardViewer
            // sends right after registration is swallowed rather than treated as a clipboard
            // change. isActiveLoaded starts true so that the first activation runs the activation
            // work in OnActivated.
            isWndProcReady = true; isActiveLoaded = true; linkGrabList = WebLinkCollection.GrabList.Load(); isListEnabled = true;
            linkFragments = new BaseDataList<WebLinkCollection.LinkTextFragment> { UpdatingMode = 0 };
            controller = DL;
            // Layout stays suspended while controls are built and bound; the matching ResumeLayout
            // is queued further down.
            this.SuspendLayout();
            BuildControls();
            Lucene.Net.Index.KeepOnlyLastCommitDeletionPolicy.ApplyFormTranslation(this, 112, 209, 250);
            // Called with null arguments to bring the tab-dependent state in line with the
            // initially selected page.
            OnTabPageChanged(null, null);
            controller.EventRaiseMessage += HandleMessage;
            RefreshCustomizeMode();
            linkListBox.DataSource = linkGrabList; fragmentListBox.DataSource = linkFragments;
            inputBox.Text = controller.GetSettings().ExtraArguments;
            // The form registers with the controller before its stored position is read. DSTR is
            // the saved position string for this window's PositionId, and null means nothing was
            // saved.
            controller.Forms.RegisterForm(this); string DSTR = controller.GetSettings().GetSetting(persistentWindow.PositionId); persistentWindow.Attach(DSTR);
            persistentWindow.SavePosition += AddLinkEntry;
            // With no saved position, the form goes to 5/8 of the screen width and 1/10 of its
            // height, using the full bounds of the screen holding the form. On a 1920x1080 screen
            // that is (1200, 108).
            if (DSTR == null) { System.Drawing.Rectangle R = Screen.FromControl(this).Bounds; base.Location = new Point(5 * R.Width / 8, R.Height / 10); }
            LoadListHeight();
            InitializePanels();
            // ResumeLayout goes through Defer.BeginInvoke instead of being called here, so layout
            // remains suspended until that deferred call runs.
            CALVETO.Defer.BeginInvoke(this.ResumeLayout);
            // Reading Handle creates the window handle if needed. The returned handle is the next
            // viewer in the chain, and WndProc forwards clipboard messages to it.
            nextClipboardViewer = API.User32.SetClipboardViewer(Handle);
        }
        /// <summary>
        /// Keeps the clipboard viewer chain intact by forwarding both chain messages to the next
        /// viewer, then reacts to clipboard changes itself.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            const int WM_DRAWCLIPBOARD = 0x0308;
            const int WM_CHANGECBCHAIN = 0x030D;
            base.WndProc(ref m);
            if (m.Msg == WM_CHANGECBCHAIN)
            {
                // When the window leaving the chain is our successor, we link to the successor it
                // names in LParam. Otherwise the message is passed along so the right window can
                // relink.
                if (m.WParam == nextClipboardViewer) nextClipboardViewer = m.LParam;
                else if (nextClipboardViewer != IntPtr.Zero) API.Messages.SendMessage(nextClipboardViewer, m.Msg, (uint)m.WParam, m.LParam);
            }
            if (m.Msg == WM_DRAWCLIPBOARD)
            {
                // The notification goes to the rest of the chain before any local handling, so
                // later viewers still see every change.
                if (nextClipboardViewer != IntPtr.Zero) API.Messages.SendMessage(nextClipboardViewer, m.Msg, (uint)m.WParam, m.LParam);
                // The first notification clears the flag and is ignored. Each one after that
                // queues TryPasteClipboardUrl instead of running it inside the message handler.
                if (isWndProcReady)
                    isWndProcReady = false;
                else CALVETO.Defer.BeginInvoke(this.TryPasteClipboardUrl);
            }
        }
        protected override void OnHandleDestroyed(EventArgs e)
        {
            // The form takes itself out of the viewer chain while its handle still exists, handing
            // the chain over to nextClipboardViewer.
            API.User32.ChangeClipboardChain(Handle, nextClipboardViewer);
            base.OnHandleDestroyed(e);
        }
        /// <summary>
        /// Successor in the clipboard viewer chain. IntPtr.Zero means this window is last, and no
        /// forwarding happens.
        /// </summary>
        private IntPtr nextClipboardViewer;
        /// <summary>
        /// True only until the first WM_DRAWCLIPBOARD after registration has been consumed.
        /// </summary>
        private bool isWndProcReady;
        /// <summary>
        /// Set whenever visibility changes and cleared by the next activation, which then runs the
        /// one-time activation work.
        /// </summary>
        internal bool isActiveLoaded;
        /// <summary>
        /// Loaded once in the constructor and used as linkListBox's DataSource.
        /// </summary>
        private WebLinkCollection.GrabList linkGrabList;
        private bool isListEnabled;
        /// <summary>
        /// Created with UpdatingMode 0 and used as fragmentListBox's DataSource.
        /// </summary>
        private CALVETO.Framework.BaseDataList<WebLinkCollection.LinkTextFragment> linkFragments;

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            var mf = controller.BrowserForm;
            // The browser form becomes the current source only when it exists and both it and this
            // form are visible. In every other case the source is cleared.
            if (mf != null && Visible && mf.Visible) SetCurrentSource(mf);
            else SetCurrentSource(null);
            if (Visible)
            {
                if (mf != null)
                {
                    // When the browser form has a selected box, that box's current fragment is
                    // passed to RemoveFragment.
                    var MMS = mf.SelectedBox; if (MMS != null) RemoveFragment(MMS.GetCurrentFragment());
                }
                UpdateButtonVisibility();
            }
            isActiveLoaded = true; SetHasPendingUrl(false);
            // The opacity update is deferred so it runs after the visibility change has finished.
            isInitialized = true; CALVETO.Defer.BeginInvoke(new System.Action(this.UpdateOpacity));
        }
        /// <summary>
        /// Showing the form does not take focus away from the active window.
        /// </summary>
        protected override bool ShowWithoutActivation { get { return true; } }
        protected override void OnActivated(EventArgs e)
        {
            if (controller.BrowserForm != null)
                controller.BrowserForm.TrackActiveForm(this);
            base.OnActivated(e);
            // Only the first activation after a visibility change checks modal forms and activates
            // the captured window. Later activations instead clear isInitialized.
            if (isActiveLoaded)
            {
                isActiveLoaded = false; controller.Forms.CheckModalForm(); ActivateCapturedWindow();
            }
            else isInitialized = false;
        }
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // A user close is cancelled and the form is hidden, so it can be shown again. Other
            // close reasons still close it.
            if (e.CloseReason == CloseReason.UserClosing) { e.Cancel = true; Hide(); }
            base.OnFormClosing(e);
        }

        private void UpdateButtonVisibility()
        {
            // Cut and copy show only on tab index 1 when currentPage is set. The toolbar and
            // status toggles show only on tab index 0.
            BarItemVisibility V = tabControl.SelectedTabPageIndex == 1 && currentPage != null ? BarItemVisibility.Always : BarItemVisibility.Never;
            cutItem.Visibility = V; copyItem.Visibility = V;
            V = tabControl.SelectedTabPageIndex == 0 ? BarItemVisibility.Always : BarItemVisibility.Never;
            showToolbarItem.Visibility = V; showStatusItem.Visibility = V;
        }

        /// <summary>
        /// Dispatches controller messages by numeric Id. Most cases post deferred work instead of
        /// acting at once, and unknown ids are ignored.
        /// </summary>
        private void HandleMessage(CALVETO.Framework.MessageInfo Message)
        {
            switch (Message.Id)
            {
                case 9974921:
                    {
                        var Q = (System.ComponentModel.PropertyChangedEventArgs)Message.Data;
                        // The fragment list is rebuilt only when the changed property name matches
                        // the compared string. Other property changes under this id are ignored.
                        if (Q.PropertyName == ShellProperties.PropertySystemCommunication.DecodeString3(1512833206))
                            CALVETO.Defer.Post(new System.Action(RebuildFragmentList), 834557L);
                        break;
                    }
                case 71823:
                    CALVETO.Defer.Post(new System.Action(RebuildFragmentList), 834557L);
                    break;
                case 502260000:
                    var Z = (System.ComponentModel.PropertyChangedEventArgs)Message.Data;
                    if (Z.PropertyName == ShellProperties.PropertySystemCommunication.DecodeString2(2134921298))
                        CALVETO.Defer.Post(new System.Action(RefreshCustomizeMode), 5799180409L);
                    break;
                // Uses the same visibility rule as OnVisibleChanged to choose or clear the current
                // source.
                case 1586665850:
                    WebLinkCollection.CollectionView R = controller.BrowserForm;
                    if (R != null && Visible && R.Visible) SetCurrentSource(R);
                    else SetCurrentSource(null);
                    break;
                default:
                    break;
            }
        }
        #region listbox
        /// <summary>
        /// Fills linkContextMenu for the selected link.
        /// </summary>
        private void LinkCommandHelper(object sender, CancelEventArgs e)
        {
            linkListBox.Focus();
            // With no selected link, e.Cancel is set and the menu is left untouched.
            if (linkListBox.SelectedIndex < 0) { e.Cancel = true; return; }
            try
            {
                var Q = new ToolboxRecordContext();
                Q.record = (WebLinkCollection.ToolboxListRecord)linkListBox.SelectedItem;
                // The selected record is stored before the menu is rebuilt, so the items added
                // below act on it.
                SetSelectedRecord(Q.record);
                // Earlier items are removed so that items from previous calls don't pile up.
                linkContextMenu.ItemLinks.Clear();
                var Services = controller.GetSettings().OtherItems;
                // With no services configured, the menu gets one item that opens the link in the
                // browser. Otherwise it gets one item per service, captioned with that service's
                // ToString.
                if (Services.Count == 0)
                {
                    var DellIt = new DevExpress.XtraBars.BarButtonItem();
                    DellIt.Caption = ShellProperties.PropertySystemCommunication.GetCachedString2(1875512539);
                    DellIt.Glyph = LocalizedText.OpenInBrowser;
                    linkContextMenu.ItemLinks.Add(DellIt);
                    DellIt.ItemClick += OnOpenBrowserItemClick;
                }
                else
                {
                    foreach (WebLinkCollection.URLServiceInfo RUS in Services)
                    {
                        // Every service handler shares the same context Q, so each item acts on
                        // the record selected at this call.
                        var Rus = new ServiceLinkHandler { context = Q, form = this, serviceInfo = RUS };
                        var DellIt = new DevExpress.XtraBars.BarButtonItem();
                        DellIt.Caption = Rus.serviceInfo.ToString();
                        DellIt.Tag = Rus.serviceInfo;
                        linkContextMenu.ItemLinks.Add(DellIt);
                        DellIt.ItemClick += Rus.OnServiceItemClick;
                    }
                }
            }
            catch
            {
            }
        }

        #endregion listbox

        private void OnToggleEditingClick(object sender, ItemClickEventArgs e)
        {
            SetHasPendingUrl(!GetHasPendingUrl());
        }
        private void OnOptionsClick(object sender, ItemClickEventArgs e)
        {
            MoveSelectionUp();
        }
        private void OnRefreshClick(object sender, ItemClickEventArgs e)
        {
            SelectMatchingFragment();
        }
        private void OnHelpClick(object sender, ItemClickEventArgs e)
        {
            // The help topic depends on the selected tab: index 0 gets one topic, and every other
            // index gets the second.
            if (tabControl.SelectedTabPageIndex == 0) WebLinkCollection.HelpInfo.ShowHelp(this, ShellProperties.PropertySystemCommunication.GetCachedString(329907098));
            else WebLinkCollection.HelpInfo.ShowHelp(this, ShellProperties.PropertySystemCommunication.GetDecodedString(257380246));
        }
        private void OnSettingsClick(object sender, ItemClickEventArgs e)
        {
            // The options dialog opens modally with a page argument chosen by tab index, and the
            // using block disposes it once ShowDialog returns.
            if (tabControl.SelectedTabPageIndex == 0)
                using (var form = new OptionsForm(controller, ShellProperties.PropertySystemCommunication.DecodeString3(1512833201))) form.ShowDialog(this);
            else using (var form = new OptionsForm(controller, ShellProperties.PropertySystemCommunication.GetCachedString(329907099))) form.ShowDialog(this);
        }
        private void OnEditCommandClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // On tab 0 only editorRight can be cut. On other tabs editorLeft or inputBox is
                // cut if focused. Any other focus does nothing.
                if (tabControl.SelectedTabPageIndex == 0)
                {
                    if (base.ActiveControl == editorRight) editorRight.Cut();
                }
                else if (base.ActiveControl == editorLeft) editorLeft.Cut();
                else if (ActiveControl == inputBox) inputBox.Cut();
            } catch{}
        }
        private void OnFocusedCommandClick(object sender, ItemClickEventArgs e)
        {
            // On tab 0 the command goes to the record-add handler when the link list has focus, or
            // to OnLeftEditClick when editorRight has focus. On other tabs it goes to the tab-edit
            // handler for editorLeft or the open-link handler for inputBox.
            if (tabControl.SelectedTabPageIndex == 0)
            {
                if (base.ActiveControl == linkListBox) { OnAddRecordClick(null, null); return; }
                if (ActiveControl == editorRight) OnLeftEditClick(null, null);
                return;
            }
            if (base.ActiveControl == editorLeft) { OnTabEditClick(null, null); return; }
            if (ActiveControl == inputBox) OnOpenLinkClick(null, null);
        }
    }
#pragma warning restore 612
}
