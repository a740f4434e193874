/*
 * Hosts one link's editable box on a page: a bold title editor, a rich-text content editor, a
 * substitution panel and two toolbars. User edits set titleModified or textModified; validation,
 * caret line moves, some key presses or sidebar mode then set pendingUpdate, and
 * ApplySubstitutions writes title, text and substitution values into the link. In the other
 * direction, the link's PropertyChanged events drive ReloadFromLink, which rewrites the editors
 * under updateDepth so those writes do not count as user edits, and skips any part with unpushed
 * edits. Box height follows the content through ContentsResized and SetHeight, and the box can
 * also be shown in a dock view that it creates and disposes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using StringTable = Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication;

namespace Localization
{
    internal sealed class PageEditorForm : MessageControl, CALVETO.Localization.IComponentsPublisher
    {
        private WebLinkCollection.Controller controller;
        private WebLinkCollection.LinkItem currentLink;
        /// <summary>
        /// Created lazily by ShowDockView and kept after disposal, so callers test IsDisposed as
        /// well as null before reusing it.
        /// </summary>
        internal WebLinkCollection.DockableLinkView dockableView;
        private Control focusedControl;
        /// <summary>
        /// Set when edits should be written into the link; ApplySubstitutions acts only while it is
        /// true and clears it, and ReloadFromLink also clears it.
        /// </summary>
        internal bool pendingUpdate;
        /// <summary>
        /// Counts nested programmatic writes to the editors; while above zero the change handlers
        /// leave the modified flags alone and ApplySubstitutions does nothing.
        /// </summary>
        public int updateDepth;
        private bool sidebarVisible;
        private WebLinkCollection.Browsers.BrowsersEnum preferredBrowser;
        private WebLinkCollection.Browsers.BrowsersEnum fallbackBrowser;
        /// <summary>
        /// True once the user changes the title and until it is pushed into the link; while true,
        /// ReloadFromLink keeps the user's title.
        /// </summary>
        private bool titleModified;
        /// <summary>
        /// Same as titleModified, but for the content editor's text and RTF.
        /// </summary>
        private bool textModified;
        /// <summary>
        /// Caret line and last text line, both zero-based, refreshed by UpdateCaretLine;
        /// previousLine is used to spot when the caret changes lines.
        /// </summary>
        private int currentLine;
        private int previousLine;
        /// <summary>
        /// Nesting count for ContentsResized, so only the outermost resize recomputes the box
        /// height.
        /// </summary>
        private int resizeDepth;
        private int lastLine;
        /// <summary>
        /// Starts true to match the SuspendLayout in the constructor; the first ApplyLayout call
        /// clears it and resumes layout.
        /// </summary>
        private bool layoutSuspended = true;

        private System.ComponentModel.IContainer components = null;
        internal global::DevExpress.XtraEditors.TextEdit titleEdit;

        private global::DevExpress.XtraBars.BarManager barManager1;

        private global::DevExpress.XtraBars.BarDockControl barDockControl1;
        private global::DevExpress.XtraBars.BarDockControl barDockControl2;
        private global::DevExpress.XtraBars.BarDockControl barDockControl3;
        private global::DevExpress.XtraBars.BarDockControl barDockControl4;
        private global::DevExpress.XtraBars.StandaloneBarDockControl standaloneBarDockControl1;
        private global::DevExpress.XtraBars.Bar bar2;
        private global::DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private global::DevExpress.XtraBars.StandaloneBarDockControl standaloneBarDockControl2;
        private global::DevExpress.XtraBars.Bar bar1;
        /// <summary>
        /// Content editor and substitution panel are internal so other boxes and the dock view can
        /// reach them, as FocusContentAtStart does.
        /// </summary>
        internal LinkRichTextBox contentEditor;
        internal SubstitutionPanel substitutionPanel;
        private global::DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private global::DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private global::DevExpress.XtraBars.BarButtonItem barButtonItem4;
        private global::DevExpress.XtraBars.BarButtonItem barButtonItem5;
        private global::DevExpress.XtraBars.BarButtonItem barButtonItem6;

        public PageEditorForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Order matters here: the link is attached before InitializeComponent, but fonts, handlers
        /// and the initial load need the designer controls, so they follow it. Layout stays
        /// suspended until the first ApplyLayout call.
        /// </summary>
        public PageEditorForm(WebLinkCollection.Controller controller, WebLinkCollection.PageView page, WebLinkCollection.LinkItem link, bool showSidebar = false)
        {
            this.controller = controller;
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SuspendLayout();
            // Goes through the setter, which subscribes to the link's PropertyChanged.
            CurrentLink = link;
            LinkEditorBinder.Attach(CurrentLink, this, 686, 745);
            InitializeComponent();
            Lucene.Net.Index.KeepOnlyLastCommitDeletionPolicy.ApplyFormTranslation(this, 73, 671, 692);
            NotifyHeight = true;
            ActivePage = page;
            barManager1.Controller = CALVETO.Framework.IMessagesExtensions.ServiceRequest<BarAndDockingController>(this, 0);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            DoubleBuffered = true;
            SidebarVisible = showSidebar;
            barButtonItem5.DropDownControl = page.GetMessageSource().BrowserMenu;
            substitutionPanel.Resolver += ResolveHistory;
            EditorStyler.Apply(titleEdit, AppSettings.TitleEditorStyle, 507, 493);
            titleEdit.GotFocus += titleEdit_GotFocus;
            contentEditor.Font = this.controller.GetSettings().DisplayFont;
            // Title font is the content font two points larger and bold; a 10 pt display font
            // gives a 12 pt title.
            titleEdit.Font = new Font(contentEditor.Font.FontFamily, contentEditor.Font.Size + 2f, FontStyle.Bold);
            contentEditor.DetectUrls = true;
            contentEditor.AllowDrop = true;
            contentEditor.DragEnter += WebLinkCollection.DragDropHelper.RichTextBox_DragEnter;
            contentEditor.DragOver += WebLinkCollection.DragDropHelper.RichTextBox_DragEnter;
            contentEditor.DragDrop += WebLinkCollection.DragDropHelper.RichTextBox_DragDrop;
            contentEditor.GotFocus += richTextBox1_GotFocus;
            this.controller.BrowserForm.bs.SetPopupContextMenu(contentEditor, this.controller.BrowserForm.popupMenu2);
            // Fills the editors from the link; because both modified flags are reset right after,
            // the loaded content counts as unedited.
            ReloadFromLink();
            textModified = false;
            titleModified = false;
            // -1 asks SetHeight to work out the height from the current child layout.
            SetHeight(-1);
            // None leaves the box inline. Left, Top, Right and Float map to the matching
            // DockingStyle, and any other value falls through to Bottom.
            if (link.Dock != WebLinkCollection.DockEnum.None)
            {
                DockingStyle style;
                if (link.Dock == WebLinkCollection.DockEnum.Left)
                {
                    style = DockingStyle.Left;
                }
                else if (link.Dock == WebLinkCollection.DockEnum.Top)
                {
                    style = DockingStyle.Top;
                }
                else if (link.Dock == WebLinkCollection.DockEnum.Right)
                {
                    style = DockingStyle.Right;
                }
                else if (link.Dock == WebLinkCollection.DockEnum.Float)
                {
                    style = DockingStyle.Float;
                }
                else
                {
                    style = DockingStyle.Bottom;
                }
                ShowDockView(style);
            }
        }

        /// <summary>
        /// Setting a new link moves the PropertyChanged subscription from the old link to the new
        /// one. Setting the same link does nothing, and setting null also closes the dock view,
        /// which Dispose relies on.
        /// </summary>
        public WebLinkCollection.LinkItem CurrentLink
        {
            get { return currentLink; }
            set
            {
                if (value == currentLink)
                {
                    return;
                }
                WebLinkCollection.LinkItem oldLink = currentLink;
                currentLink = value;
                if (oldLink != null)
                {
                    oldLink.PropertyChanged -= OnLinkPropertyChanged;
                }
                if (currentLink != null)
                {
                    currentLink.PropertyChanged += OnLinkPropertyChanged;
                    return;
                }
                CloseDockView();
            }
        }

        /// <summary>
        /// The page is simply the parent control; a parent of another type reads as null. Removing
        /// the box from its page closes its dock view.
        /// </summary>
        public WebLinkCollection.PageView ActivePage
        {
            get { return Parent as WebLinkCollection.PageView; }
            set
            {
                Parent = value;
                if (Parent == null)
                {
                    CloseDockView();
                }
            }
        }

        /// <summary>
        /// Changing the focused child asks the page to check autoscroll so the newly focused part
        /// can be scrolled into view.
        /// </summary>
        public Control FocusedControl
        {
            get { return focusedControl; }
            set
            {
                if (value == focusedControl)
                {
                    return;
                }
                focusedControl = value;
                if (ActivePage != null)
                {
                    ActivePage.CheckAutoscroll();
                }
            }
        }

        /// <summary>
        /// The standalone toolbar hosting the main menu bar is hidden while the sidebar is shown,
        /// and shown again when it is hidden. In sidebar mode each text change is pushed to the
        /// link at once.
        /// </summary>
        internal bool SidebarVisible
        {
            get { return sidebarVisible; }
            set
            {
                if (value == sidebarVisible)
                {
                    return;
                }
                sidebarVisible = value;
                standaloneBarDockControl1.Visible = !sidebarVisible;
            }
        }

        /// <summary>
        /// Creates the component container on first access, so the collection is never null.
        /// </summary>
        public System.ComponentModel.ComponentCollection Components
        {
            get
            {
                if (components == null)
                {
                    components = new System.ComponentModel.Container();
                }
                return components.Components;
            }
        }

        /// <summary>
        /// One property name only rebuilds the substitution editors from the link's local
        /// substitutions and session values. Any name in a second string-table set reloads the
        /// title, text, browser and substitutions. Other changes are ignored.
        /// </summary>
        private void OnLinkPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == StringTable.GetDecodedString(257379953))
            {
                WebLinkCollection.LinkItem link = (WebLinkCollection.LinkItem)sender;
                substitutionPanel.RebuildEditors(link.LocalSubsts, link.SessionSubstValues);
                return;
            }
            if (StringTable.DecodeString(320167253).Contains(e.PropertyName))
            {
                ReloadFromLink();
            }
        }

        /// <summary>
        /// Builds a new dock view when none exists or the old one was disposed, and otherwise
        /// re-docks the existing view with the new style; in both cases it returns the live view.
        /// </summary>
        private WebLinkCollection.DockableLinkView ShowDockView(DockingStyle style)
        {
            if (dockableView == null || dockableView.IsDisposed)
            {
                dockableView = new WebLinkCollection.DockableLinkView(
                    (WebLinkCollection.Controller)Microsoft.WindowsAPICodePack.Shell.PropertySystem.SystemProperties.System.Notifications.GetOwnerObject(
                        CurrentLink.PageItem.Collection.GetIndexItem().Index, 942, 1010),
                    this, style);
            }
            else
            {
                dockableView.DockLinkView(style);
            }
            return dockableView;
        }

        /// <summary>
        /// Disposes the view but leaves the field set, so ShowDockView's IsDisposed check is what
        /// tells it to build a new view.
        /// </summary>
        internal void CloseDockView()
        {
            if (dockableView != null && !dockableView.IsDisposed)
            {
                dockableView.Dispose();
            }
        }

        /// <summary>
        /// Returns null when there is no link, the link has no fragments or the editor is not built
        /// yet; otherwise the link's fragments pick the one matching the editor's selection.
        /// </summary>
        public WebLinkCollection.LinkTextFragment GetCurrentFragment()
        {
            if (CurrentLink == null || CurrentLink.Fragments == null || contentEditor == null)
            {
                return null;
            }
            return CurrentLink.Fragments.GetSelectedFragment(contentEditor);
        }

        public void SelectFragment(WebLinkCollection.LinkTextFragment fragment)
        {
            if (fragment == null)
            {
                return;
            }
            if (fragment.Link == null)
            {
                contentEditor.Select(fragment.Position, 0);
                return;
            }
            string text = CurrentLink.Text;
            int index = text.IndexOf(fragment.Link, fragment.Position);
            if (index >= 0)
            {
                contentEditor.Select(index + fragment.Link.Length, 0);
            }
        }

        protected internal override int SetWidth(int width)
        {
            // Stretches the editor to the right edge less 2 px; a width of 541 with the editor's
            // Left at 47 gives 492.
            int editorWidth = width - contentEditor.Left - 2;
            if (contentEditor.Width != editorWidth)
            {
                contentEditor.Width = editorWidth;
            }
            return base.SetWidth(width);
        }

        /// <summary>
        /// Puts the editor just below the title (title bottom plus the editor's top margin), then
        /// sizes the box to the editor bottom, the substitution panel height if visible, and 10 px,
        /// with a floor of 64. With the title at top 7 and 24 high, and an editor margin of 6 and
        /// height 32, the editor top is 37, its bottom 69, and the box 79. The base is called only
        /// when the height changes.
        /// </summary>
        protected internal override int SetHeight(int height = -1)
        {
            int top = titleEdit.Bottom + contentEditor.Margin.Top;
            if (contentEditor.Top != top)
            {
                contentEditor.Top = top;
            }
            int panelHeight = substitutionPanel.Visible ? substitutionPanel.Height : 0;
            int newHeight = contentEditor.Bottom + panelHeight + 10;
            if (newHeight < 64)
            {
                newHeight = 64;
            }
            if (newHeight != this.Height)
            {
                base.SetHeight(newHeight);
            }
            return this.Height;
        }

        /// <summary>
        /// Moves or resizes only when a value differs, to avoid needless layout passes, and keeps
        /// the main toolbar pinned to the right edge.
        /// </summary>
        public void ApplyLayout(int x, int y, int width, int height)
        {
            if (x != Left || y != Top || width != Width || height != Size.Height)
            {
                SetBounds(x, y, width, height);
            }
            if (standaloneBarDockControl1.Left != Width - standaloneBarDockControl1.Width)
            {
                standaloneBarDockControl1.Left = Width - standaloneBarDockControl1.Width;
            }
            // Layout is resumed only once, on the first call.
            if (layoutSuspended)
            {
                layoutSuspended = false;
                ResumeLayout(true);
            }
        }

        /// <summary>
        /// Returns early only when both browsers are unchanged and a glyph is already set, so the
        /// first call always sets one. With no preferred browser the button shows the fallback
        /// browser's disabled image.
        /// </summary>
        internal void SetBrowsers(WebLinkCollection.Browsers.BrowsersEnum preferred, WebLinkCollection.Browsers.BrowsersEnum fallback)
        {
            if (preferred == preferredBrowser && fallback == fallbackBrowser && barButtonItem5.Glyph != null)
            {
                return;
            }
            preferredBrowser = preferred;
            fallbackBrowser = fallback;
            if (preferredBrowser != WebLinkCollection.Browsers.BrowsersEnum.None)
            {
                WebLinkCollection.Browsers.BrowserItem browser = WebLinkCollection.Browsers.GetBrowser(preferredBrowser);
                barButtonItem5.Glyph = browser.Image20;
            }
            else
            {
                WebLinkCollection.Browsers.BrowserItem browser = WebLinkCollection.Browsers.GetBrowser(fallbackBrowser);
                barButtonItem5.Glyph = (Image)browser.x20_disabled;
            }
        }

        /// <summary>
        /// An empty editor only gets the display font. Otherwise it compares each character's font
        /// from index 1 up to TextLength - 2 with the font at index 1 and stops at the first
        /// difference. For mixed fonts the RTF is saved before setting Font and restored afterward,
        /// because setting Font on a RichTextBox restyles all of its text. Either way the title
        /// font is rebuilt and the link is marked modified.
        /// </summary>
        public void RefreshContent()
        {
            if (contentEditor.TextLength == 0)
            {
                contentEditor.Font = controller.GetSettings().DisplayFont;
                return;
            }
            bool mixedFonts = false;
            contentEditor.Select(1, 1);
            Font firstFont = contentEditor.SelectionFont;
            int end = contentEditor.TextLength - 1;
            for (int i = 1; i < end && !mixedFonts; i++)
            {
                contentEditor.Select(i, 1);
                Font font = contentEditor.SelectionFont;
                mixedFonts = font.Size != firstFont.Size || font.Style != firstFont.Style || font.Name != firstFont.Name;
            }
            // Collapses the selection to the start after the scan moved it character by character.
            contentEditor.Select(0, 0);
            if (mixedFonts)
            {
                string rtf = contentEditor.Rtf;
                contentEditor.Font = controller.GetSettings().DisplayFont;
                titleEdit.Font = new Font(contentEditor.Font.FontFamily, contentEditor.Font.Size + 2f, FontStyle.Bold);
                contentEditor.Rtf = rtf;
            }
            else
            {
                contentEditor.Font = controller.GetSettings().DisplayFont;
                titleEdit.Font = new Font(contentEditor.Font.FontFamily, contentEditor.Font.Size + 2f, FontStyle.Bold);
            }
            CurrentLink.Modified = true;
        }

        /// <summary>
        /// Parts the user has edited and not pushed are skipped, so a link change cannot overwrite
        /// them. RTF is preferred over plain text, and when the link has neither the editor is
        /// cleared. Each write is bracketed by updateDepth so the change handlers do not set the
        /// modified flags.
        /// </summary>
        private void ReloadFromLink()
        {
            if (!titleModified)
            {
                string header = CurrentLink.Header;
                if (titleEdit.Text != header)
                {
                    updateDepth++;
                    titleEdit.Text = CurrentLink.Header;
                    updateDepth--;
                }
            }
            if (!textModified)
            {
                string rtf = CurrentLink.RTF;
                string text = CurrentLink.Text;
                if (rtf == null && text == null)
                {
                    if (contentEditor.Rtf != null)
                    {
                        updateDepth++;
                        contentEditor.Clear();
                        updateDepth--;
                    }
                }
                else if (rtf != null)
                {
                    if (rtf != contentEditor.Rtf)
                    {
                        updateDepth++;
                        contentEditor.Rtf = rtf;
                        updateDepth--;
                    }
                }
                else if (text != contentEditor.Text)
                {
                    updateDepth++;
                    contentEditor.Text = text;
                    updateDepth--;
                }
            }
            WebLinkCollection.Browsers.BrowsersEnum browser = CurrentLink.PreferredBrowser;
            // A link with its own browser uses it with no fallback; otherwise the settings'
            // browser is passed as the fallback, and SetBrowsers shows it as disabled.
            SetBrowsers(browser, browser != WebLinkCollection.Browsers.BrowsersEnum.None ? WebLinkCollection.Browsers.BrowsersEnum.None : controller.GetSettings().Browser);
            substitutionPanel.RebuildEditors(CurrentLink.LocalSubsts, CurrentLink.SessionSubstValues);
            pendingUpdate = false;
        }

        /// <summary>
        /// Runs only when an update is pending, no programmatic write is in progress and a link is
        /// attached. It writes the title and the text (RTF and plain) only if modified, clearing
        /// each flag, and then writes every substitution record's key, codepage and value.
        /// </summary>
        public void ApplySubstitutions()
        {
            if (!pendingUpdate || updateDepth > 0 || CurrentLink == null)
            {
                return;
            }
            if (titleModified)
            {
                CurrentLink.Header = titleEdit.Text;
                titleModified = false;
            }
            if (textModified)
            {
                CurrentLink.SetText(contentEditor.Rtf, contentEditor.Text);
                textModified = false;
            }
            if (substitutionPanel.substitutions.Count > 0)
            {
                foreach (WebLinkCollection.SubstValueRecord record in substitutionPanel.substitutions)
                {
                    CurrentLink.SetSubstValue(record.Key, record.Codepage, record.Value);
                }
            }
            pendingUpdate = false;
        }

        /// <summary>
        /// A focused substitution editor is validated first so its value is in the panel's records
        /// before they are written. Modified title or text forces a pending update even if none was
        /// requested.
        /// </summary>
        public void CommitChanges()
        {
            if (FocusedControl == substitutionPanel)
            {
                substitutionPanel.ValidateActiveEditor();
            }
            if (textModified || titleModified)
            {
                pendingUpdate = true;
            }
            if (pendingUpdate)
            {
                ApplySubstitutions();
            }
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible)
            {
                // Shows the content after the current message is handled rather than inside the
                // visibility change itself.
                CALVETO.Defer.Post(new Action(ShowContent), 0L);
            }
        }

        protected override void OnGotFocus(EventArgs e)
        {
            if (ActivePage != null)
            {
                ActivePage.SetSelectedBox(this);
            }
            base.OnGotFocus(e);
        }

        /// <summary>
        /// Marks this box as the page's selected box, then raises a notification message;
        /// exceptions from its handlers are swallowed so focus changes never fail.
        /// </summary>
        protected override void OnEnter(EventArgs e)
        {
            if (ActivePage != null)
            {
                ActivePage.SetSelectedBox(this);
            }
            base.OnEnter(e);
            try
            {
                RaiseMessage(new CALVETO.Framework.MessageInfo() { Id = 293663676, Object = this, OneHandler = false });
            }
            catch
            {
            }
        }

        /// <summary>
        /// Clears the page's selection only if this box is still selected and focus has left it and
        /// all its children.
        /// </summary>
        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            if (ActivePage != null && ActivePage.GetSelectedBox() == this && !ContainsFocus)
            {
                ActivePage.SetSelectedBox(null);
            }
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            if (ActivePage != null && ActivePage.GetSelectedBox() == this)
            {
                ActivePage.SetSelectedBox(null);
            }
        }

        /// <summary>
        /// Draws a separator line across the top, inset 6 px from each side, and a 5 px dot 8 px
        /// left of the title. With the title at top 7 and 24 high, the dot's top is 7 + 12 - 2 =
        /// 17.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.DrawLine(AppSettings.SeparatorPen, new Point(6, 0), new Point(Width - 6, 0));
            e.Graphics.FillEllipse(AppSettings.MarkerBrush, new Rectangle(titleEdit.Left - 8, titleEdit.Top + titleEdit.Height / 2 - 2, 5, 5));
        }

        /// <summary>
        /// Keeps the substitution panel flush with the bottom after every resize.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            if (substitutionPanel.Top != ClientSize.Height - substitutionPanel.Height)
            {
                substitutionPanel.Top = ClientSize.Height - substitutionPanel.Height;
            }
        }

        private void barButtonItem6_ItemClick(object sender, ItemClickEventArgs e)
        {
            contentEditor.ToggleDetectUrls(null);
        }

        private void titleEdit_GotFocus(object sender, EventArgs e)
        {
            FocusedControl = titleEdit;
        }

        private void titleEdit_Enter(object sender, EventArgs e)
        {
            FocusedControl = titleEdit;
        }

        /// <summary>
        /// Ignores changes made while updateDepth is above zero, which are ReloadFromLink's own
        /// writes.
        /// </summary>
        private void titleEdit_EditValueChanged(object sender, EventArgs e)
        {
            if (updateDepth <= 0)
            {
                titleModified = true;
            }
        }

        /// <summary>
        /// Only requests the push here; CommitChanges or ApplySubstitutions performs it.
        /// </summary>
        private void titleEdit_Validating(object sender, CancelEventArgs e)
        {
            if (titleModified)
            {
                pendingUpdate = true;
            }
        }

        /// <summary>
        /// Pending edits are pushed into the link before it is docked.
        /// </summary>
        private void barButtonItem2_ItemClick(object sender, ItemClickEventArgs e)
        {
            CommitChanges();
            ShowDockView(DockingStyle.Bottom);
        }

        private void barButtonItem3_ItemClick(object sender, ItemClickEventArgs e)
        {
            CommitChanges();
            ShowDockView(DockingStyle.Float);
        }

        /// <summary>
        /// After a Yes, the link is detached from its page item only if the collection allows
        /// removal; otherwise nothing happens.
        /// </summary>
        private void barButtonItem1_ItemClick(object sender, ItemClickEventArgs e)
        {
            DialogResult result = MessageBox.Show(this,
                Lucene.Net.Search.FilteredTermEnum.Translate(StringTable.GetDecodedString(257379954), 73, 0, 24, 65),
                Lucene.Net.Search.FilteredTermEnum.Translate(StringTable.DecodeString(320167341), 0, 0, 839, 798),
                MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            if (result != DialogResult.Yes)
            {
                return;
            }
            WebLinkCollection.LinkCollection collection = CurrentLink.PageItem.Collection;
            if (collection.AllowRemove)
            {
                CurrentLink.PageItem = null;
            }
        }

        private void UpdateCaretLine()
        {
            lastLine = contentEditor.GetLineFromCharIndex(contentEditor.TextLength);
            currentLine = contentEditor.GetLineFromCharIndex(contentEditor.SelectionStart);
            contentEditor.showLinkTooltips = currentLine <= 0;
            contentEditor.highlightLinks = currentLine >= lastLine;
            if (currentLine == previousLine)
            {
                return;
            }
            if (textModified)
            {
                pendingUpdate = true;
            }
            previousLine = currentLine;
        }

        /// <summary>
        /// Grows or shrinks the editor to its content height plus 2 px, with a floor of 36: content
        /// 50 px high gives 52, content 20 px high gives 36.
        /// </summary>
        private void richTextBox1_ContentsResized(object sender, ContentsResizedEventArgs e)
        {
            UpdateCaretLine();
            // An empty editor whose content is shorter than the editor keeps its current size.
            if (e.NewRectangle.Height < contentEditor.Size.Height && contentEditor.TextLength == 0)
            {
                return;
            }
            resizeDepth++;
            int height = e.NewRectangle.Height + 2;
            if (height < 36)
            {
                height = 36;
            }
            if (contentEditor.Height != height)
            {
                contentEditor.Height = height;
                // Resizing the editor can raise ContentsResized again; only the outermost call
                // recomputes the box height.
                if (resizeDepth <= 1)
                {
                    SetHeight(-1);
                }
            }
            resizeDepth--;
        }

        private void richTextBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Typing one of the characters in the string-table set requests a push of the edits.
            if (!pendingUpdate && StringTable.GetDecodedString(257379955).Contains(e.KeyChar))
            {
                pendingUpdate = true;
            }
        }

        /// <summary>
        /// A user edit marks the text modified. In sidebar mode the edit is pushed into the link at
        /// once, but only outside programmatic writes.
        /// </summary>
        private void richTextBox1_TextChanged(object sender, EventArgs e)
        {
            if (updateDepth <= 0)
            {
                textModified = true;
            }
            if (updateDepth == 0 && SidebarVisible)
            {
                pendingUpdate = true;
                ApplySubstitutions();
            }
        }

        private void richTextBox1_Validating(object sender, CancelEventArgs e)
        {
            if (textModified)
            {
                pendingUpdate = true;
            }
        }

        private void richTextBox1_GotFocus(object sender, EventArgs e)
        {
            FocusedControl = contentEditor;
        }

        private void richTextBox1_Enter(object sender, EventArgs e)
        {
            FocusedControl = contentEditor;
        }

        /// <summary>
        /// With a collapsed caret it raises the same notification as OnEnter, swallowing handler
        /// exceptions, and asks the page to keep the caret in view.
        /// </summary>
        private void richTextBox1_SelectionChanged(object sender, EventArgs e)
        {
            UpdateCaretLine();
            if (contentEditor.SelectionLength == 0)
            {
                try
                {
                    RaiseMessage(new CALVETO.Framework.MessageInfo() { Id = 293663676, Object = this, OneHandler = false });
                }
                catch
                {
                }
            }
            if (contentEditor.SelectionLength == 0 && ActivePage != null)
            {
                ActivePage.CheckAutoscroll();
            }
        }

        /// <summary>
        /// Edits are pushed and focus taken back before the link is handled, so the handler works
        /// with the link's current text.
        /// </summary>
        private void richTextBox1_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            CommitChanges();
            Focus();
            contentEditor.HandleLinkClicked(e, controller, CurrentLink);
        }

        /// <summary>
        /// Attached as the editor's open-link handler; raises a message meant for a single handler
        /// and swallows any exception.
        /// </summary>
        private void OnRichTextBoxEmbeddedKeyPress()
        {
            try
            {
                RaiseMessage(new CALVETO.Framework.MessageInfo() { Id = 1598432010, Object = this, OneHandler = true });
            }
            catch
            {
            }
        }

        /// <summary>
        /// Carries the column from the other box's caret, or 0 without one, onto this editor's last
        /// line. For another box whose caret is at 25 on a line starting at 20, the caret here goes
        /// 5 characters into the last line.
        /// </summary>
        public void FocusContentAtStart(PageEditorForm other)
        {
            int column = 0;
            if (other != null)
            {
                LinkRichTextBox otherEditor = other.contentEditor;
                column = otherEditor.SelectionStart - otherEditor.GetFirstCharIndexOfCurrentLine();
            }
            int lineStart = contentEditor.GetFirstCharIndexFromLine(lastLine);
            contentEditor.Select(lineStart + column, 0);
            contentEditor.Focus();
        }

        /// <summary>
        /// Attached as the editor's copy handler; raises a single-handler message and swallows any
        /// exception.
        /// </summary>
        private void OnEditbarOpen()
        {
            try
            {
                RaiseMessage(new CALVETO.Framework.MessageInfo() { Id = 191899289, Object = this, OneHandler = true });
            }
            catch
            {
            }
        }

        /// <summary>
        /// Uses the other box's column as an absolute index, which puts the caret that far into the
        /// first line; with a column of 5 the caret goes to index 5.
        /// </summary>
        public void FocusContentAtCaret(PageEditorForm other)
        {
            int column = 0;
            if (other != null)
            {
                LinkRichTextBox otherEditor = other.contentEditor;
                column = otherEditor.SelectionStart - otherEditor.GetFirstCharIndexOfCurrentLine();
            }
            contentEditor.Select(column, 0);
            contentEditor.Focus();
        }

        /// <summary>
        /// F2 in the content editor moves focus to the title.
        /// </summary>
        private void OnRichTextBoxEmbeddedKeyDown(Keys key)
        {
            if (key == Keys.F2)
            {
                titleEdit.Focus();
            }
        }

        private void OnListBoxEnter(object sender, EventArgs e)
        {
            FocusedControl = substitutionPanel;
        }

        /// <summary>
        /// Resolver for the substitution panel: the link supplies the value history for a key.
        /// </summary>
        private WebLinkCollection.SerializableList<string> ResolveHistory(string key)
        {
            return CurrentLink.ForceHistory(key);
        }

        /// <summary>
        /// A panel refresh means its values changed and should be pushed.
        /// </summary>
        private void OnListBoxForceDisplayText()
        {
            pendingUpdate = true;
        }

        /// <summary>
        /// Panel option changes can change its height, so the box height is recomputed.
        /// </summary>
        private void OnListBoxOptionsChanged()
        {
            SetHeight(-1);
        }

        /// <summary>
        /// Leaving the box pushes any outstanding edits into the link.
        /// </summary>
        private void OnModuleValidating(object sender, CancelEventArgs e)
        {
            CommitChanges();
        }

        /// <summary>
        /// Starts a move drag of this box through the page. Afterward, the clicked link is
        /// re-inserted before its own item and the original link removed, in a deferred call.
        /// </summary>
        private void barButtonItem4_ItemClick(object sender, ItemClickEventArgs e)
        {
            ActivePage.DoDragDrop(this, DragDropEffects.Move);
            CALVETO.Defer.BeginInvoke(new Action(() =>
            {
                bar2.InsertItem(e.Link, barButtonItem4);
                bar2.RemoveLink(e.Link);
            }));
        }

        private void barManager1_QueryShowPopupMenu(object sender, QueryShowPopupMenuEventArgs e)
        {
            contentEditor.HandlePopupMenu(e);
        }

        private void OnButtonItem5Click(object sender, ItemClickEventArgs e)
        {
            // Tells the page's message source that this box is the target for the browser menu.
            ActivePage.GetMessageSource().TargetEditor = this;
        }

        /// <summary>
        /// Makes the content editor visible, then recomputes the height and repaints, because the
        /// editor's size counts toward the box height.
        /// </summary>
        private void ShowContent()
        {
            contentEditor.Visible = true;
            SetHeight(-1);
            Refresh();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Unhooks the link's PropertyChanged handler and closes the dock view before the
            // control is disposed; a box finalized (at exit) leaves its dock view alone.
            if (disposing)
            {
                // Clearing the link happens before the components are disposed.
                CurrentLink = null;
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.standaloneBarDockControl1 = new global::DevExpress.XtraBars.StandaloneBarDockControl();
            this.titleEdit = new global::DevExpress.XtraEditors.TextEdit();
            this.barManager1 = new global::DevExpress.XtraBars.BarManager(this.components);
            this.bar2 = new global::DevExpress.XtraBars.Bar();
            this.barButtonItem4 = new global::DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem2 = new global::DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem3 = new global::DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem1 = new global::DevExpress.XtraBars.BarButtonItem();
            this.bar1 = new global::DevExpress.XtraBars.Bar();
            this.barButtonItem5 = new global::DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem6 = new global::DevExpress.XtraBars.BarButtonItem();
            this.standaloneBarDockControl2 = new global::DevExpress.XtraBars.StandaloneBarDockControl();
            this.barDockControl1 = new global::DevExpress.XtraBars.BarDockControl();
            this.barDockControl2 = new global::DevExpress.XtraBars.BarDockControl();
            this.barDockControl3 = new global::DevExpress.XtraBars.BarDockControl();
            this.barDockControl4 = new global::DevExpress.XtraBars.BarDockControl();
            this.contentEditor = new LinkRichTextBox();
            this.substitutionPanel = new SubstitutionPanel();
            ((System.ComponentModel.ISupportInitialize)(this.titleEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            this.SuspendLayout();
            this.standaloneBarDockControl1.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right)));
            this.standaloneBarDockControl1.AutoSize = true;
            this.standaloneBarDockControl1.CausesValidation = false;
            this.standaloneBarDockControl1.IsVertical = false;
            this.standaloneBarDockControl1.Location = new global::System.Drawing.Point(423, 1);
            this.standaloneBarDockControl1.Margin = new global::System.Windows.Forms.Padding(0);
            this.standaloneBarDockControl1.MinimumSize = new global::System.Drawing.Size(116, 23);
            this.standaloneBarDockControl1.Name = "standaloneBarDockControl1";
            this.standaloneBarDockControl1.Size = new global::System.Drawing.Size(140, 31);
            this.standaloneBarDockControl1.Text = "standaloneBarDockControl1";
            this.titleEdit.Anchor = ((global::System.Windows.Forms.AnchorStyles)(((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left)
                        | global::System.Windows.Forms.AnchorStyles.Right)));
            this.titleEdit.EnterMoveNextControl = true;
            this.titleEdit.Location = new global::System.Drawing.Point(65, 7);
            this.titleEdit.Margin = new global::System.Windows.Forms.Padding(8, 7, 0, 2);
            this.titleEdit.MenuManager = this.barManager1;
            this.titleEdit.Name = "txt1";
            this.titleEdit.Properties.Appearance.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 12F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.titleEdit.Properties.Appearance.ForeColor = global::System.Drawing.Color.FromArgb(170, 170, 170);
            this.titleEdit.Properties.Appearance.Options.UseFont = true;
            this.titleEdit.Properties.Appearance.Options.UseForeColor = true;
            this.titleEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.titleEdit.Properties.Appearance.TextOptions.Trimming = global::DevExpress.Utils.Trimming.EllipsisCharacter;
            this.titleEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.titleEdit.Properties.AppearanceDisabled.TextOptions.Trimming = global::DevExpress.Utils.Trimming.EllipsisCharacter;
            this.titleEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.titleEdit.Properties.AppearanceFocused.TextOptions.Trimming = global::DevExpress.Utils.Trimming.EllipsisCharacter;
            this.titleEdit.Properties.BorderStyle = global::DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.titleEdit.Size = new global::System.Drawing.Size(358, 24);
            this.titleEdit.TabIndex = 0;
            this.titleEdit.TabStop = false;
            this.titleEdit.EditValueChanged += new global::System.EventHandler(this.titleEdit_EditValueChanged);
            this.titleEdit.Enter += new global::System.EventHandler(this.titleEdit_Enter);
            this.titleEdit.Validating += new global::System.ComponentModel.CancelEventHandler(this.titleEdit_Validating);
            this.barManager1.AllowCustomization = false;
            this.barManager1.AllowQuickCustomization = false;
            this.barManager1.Bars.AddRange(new global::DevExpress.XtraBars.Bar[] { this.bar2, this.bar1 });
            this.barManager1.DockControls.Add(this.barDockControl1);
            this.barManager1.DockControls.Add(this.barDockControl2);
            this.barManager1.DockControls.Add(this.barDockControl3);
            this.barManager1.DockControls.Add(this.barDockControl4);
            this.barManager1.DockControls.Add(this.standaloneBarDockControl1);
            this.barManager1.DockControls.Add(this.standaloneBarDockControl2);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new global::DevExpress.XtraBars.BarItem[] { this.barButtonItem1, this.barButtonItem2, this.barButtonItem3, this.barButtonItem4, this.barButtonItem5, this.barButtonItem6 });
            this.barManager1.MaxItemId = 39;
            this.barManager1.ShowFullMenus = true;
            this.barManager1.QueryShowPopupMenu += new global::DevExpress.XtraBars.QueryShowPopupMenuEventHandler(this.barManager1_QueryShowPopupMenu);
            this.bar2.BarName = "Main menu";
            this.bar2.CanDockStyle = global::DevExpress.XtraBars.BarCanDockStyle.Standalone;
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = global::DevExpress.XtraBars.BarDockStyle.Standalone;
            this.bar2.LinksPersistInfo.AddRange(new global::DevExpress.XtraBars.LinkPersistInfo[] { new global::DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem4), new global::DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem2), new global::DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem3), new global::DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem1) });
            this.bar2.OptionsBar.AllowQuickCustomization = false;
            this.bar2.OptionsBar.DisableClose = true;
            this.bar2.OptionsBar.DisableCustomization = true;
            this.bar2.OptionsBar.DrawDragBorder = false;
            this.bar2.StandaloneBarDockControl = this.standaloneBarDockControl1;
            this.bar2.Text = "Main menu";
            this.barButtonItem4.ActAsDropDown = true;
            this.barButtonItem4.Alignment = global::DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.barButtonItem4.ButtonStyle = global::DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.barButtonItem4.Caption = StringTable.DecodeLiteral(703277204);
            this.barButtonItem4.DropDownEnabled = false;
            this.barButtonItem4.Glyph = LocalizedText.GetDragGlyph();
            this.barButtonItem4.Id = 32;
            this.barButtonItem4.ItemClickFireMode = global::DevExpress.XtraBars.BarItemEventFireMode.Immediate;
            this.barButtonItem4.Name = "barButtonItem4";
            this.barButtonItem4.ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem4_ItemClick);
            this.barButtonItem2.Alignment = global::DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.barButtonItem2.Caption = StringTable.DecodeLiteral(703277200);
            this.barButtonItem2.Glyph = LocalizedText.GetDockGlyph();
            this.barButtonItem2.Id = 25;
            this.barButtonItem2.Name = "barButtonItem2";
            this.barButtonItem2.ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem2_ItemClick);
            this.barButtonItem3.Alignment = global::DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.barButtonItem3.Caption = StringTable.DecodeString2(2134921663);
            this.barButtonItem3.Glyph = LocalizedText.GetFloatGlyph();
            this.barButtonItem3.Id = 26;
            this.barButtonItem3.Name = "barButtonItem3";
            this.barButtonItem3.ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem3_ItemClick);
            this.barButtonItem1.Alignment = global::DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.barButtonItem1.Caption = StringTable.DecryptString2(1569802005);
            this.barButtonItem1.Glyph = LocalizedText.GetRemoveGlyph();
            this.barButtonItem1.Id = 4;
            this.barButtonItem1.Name = "barButtonItem1";
            this.barButtonItem1.ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem1_ItemClick);
            this.bar1.BarAppearance.Normal.BackColor = global::System.Drawing.SystemColors.Window;
            this.bar1.BarAppearance.Normal.BackColor2 = global::System.Drawing.SystemColors.Window;
            this.bar1.BarAppearance.Normal.BorderColor = global::System.Drawing.SystemColors.Window;
            this.bar1.BarAppearance.Normal.Options.UseBackColor = true;
            this.bar1.BarAppearance.Normal.Options.UseBorderColor = true;
            this.bar1.BarName = "Status bar";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = global::DevExpress.XtraBars.BarDockStyle.Standalone;
            this.bar1.LinksPersistInfo.AddRange(new global::DevExpress.XtraBars.LinkPersistInfo[] { new global::DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem5), new global::DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem6) });
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.DisableClose = true;
            this.bar1.OptionsBar.DisableCustomization = true;
            this.bar1.OptionsBar.DrawDragBorder = false;
            this.bar1.OptionsBar.RotateWhenVertical = false;
            this.bar1.OptionsBar.UseWholeRow = true;
            this.bar1.StandaloneBarDockControl = this.standaloneBarDockControl2;
            this.bar1.Text = "Custom 3";
            this.barButtonItem5.ActAsDropDown = true;
            this.barButtonItem5.ButtonStyle = global::DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.barButtonItem5.Id = 35;
            this.barButtonItem5.Name = "barButtonItem5";
            this.barButtonItem5.ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.OnButtonItem5Click);
            this.barButtonItem6.Caption = "Edit";
            this.barButtonItem6.Glyph = global::WebLinkCollection.dialog_resources.edit_mode_30x16;
            this.barButtonItem6.Hint = "Edit Mode";
            this.barButtonItem6.Id = 38;
            this.barButtonItem6.Name = "barButtonItem6";
            this.barButtonItem6.ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem6_ItemClick);
            this.standaloneBarDockControl2.AutoSize = true;
            this.standaloneBarDockControl2.CausesValidation = false;
            this.standaloneBarDockControl2.IsVertical = true;
            this.standaloneBarDockControl2.Location = new global::System.Drawing.Point(2, 5);
            this.standaloneBarDockControl2.Margin = new global::System.Windows.Forms.Padding(0);
            this.standaloneBarDockControl2.Name = "standaloneBarDockControl2";
            this.standaloneBarDockControl2.Size = new global::System.Drawing.Size(43, 70);
            this.standaloneBarDockControl2.Text = "standaloneBarDockControl2";
            this.barDockControl1.CausesValidation = false;
            this.barDockControl1.Dock = global::System.Windows.Forms.DockStyle.Top;
            this.barDockControl1.Location = new global::System.Drawing.Point(0, 0);
            this.barDockControl1.Size = new global::System.Drawing.Size(541, 0);
            this.barDockControl2.CausesValidation = false;
            this.barDockControl2.Dock = global::System.Windows.Forms.DockStyle.Bottom;
            this.barDockControl2.Location = new global::System.Drawing.Point(0, 152);
            this.barDockControl2.Size = new global::System.Drawing.Size(541, 0);
            this.barDockControl3.CausesValidation = false;
            this.barDockControl3.Dock = global::System.Windows.Forms.DockStyle.Left;
            this.barDockControl3.Location = new global::System.Drawing.Point(0, 0);
            this.barDockControl3.Size = new global::System.Drawing.Size(0, 152);
            this.barDockControl4.CausesValidation = false;
            this.barDockControl4.Dock = global::System.Windows.Forms.DockStyle.Right;
            this.barDockControl4.Location = new global::System.Drawing.Point(541, 0);
            this.barDockControl4.Size = new global::System.Drawing.Size(0, 152);
            this.contentEditor.BorderStyle = global::System.Windows.Forms.BorderStyle.None;
            this.contentEditor.EnableAutoDragDrop = true;
            this.contentEditor.IsSuspended = true;
            this.contentEditor.Location = new global::System.Drawing.Point(47, 34);
            this.contentEditor.Margin = new global::System.Windows.Forms.Padding(0, 6, 0, 0);
            this.contentEditor.MinimumSize = new global::System.Drawing.Size(200, 32);
            this.contentEditor.Name = "richTextBox1";
            this.contentEditor.ScrollBars = global::System.Windows.Forms.RichTextBoxScrollBars.None;
            this.contentEditor.ShowSelectionMargin = true;
            this.contentEditor.Size = new global::System.Drawing.Size(494, 32);
            this.contentEditor.TabIndex = 1;
            this.contentEditor.AttachKeyHandler(new Action<global::System.Windows.Forms.Keys>(OnRichTextBoxEmbeddedKeyDown));
            this.contentEditor.AttachOpenLinkHandler(new Action(OnRichTextBoxEmbeddedKeyPress));
            this.contentEditor.AttachCopyHandler(new Action(OnEditbarOpen));
            this.contentEditor.ContentsResized += new global::System.Windows.Forms.ContentsResizedEventHandler(this.richTextBox1_ContentsResized);
            this.contentEditor.LinkClicked += new global::System.Windows.Forms.LinkClickedEventHandler(this.richTextBox1_LinkClicked);
            this.contentEditor.SelectionChanged += new global::System.EventHandler(this.richTextBox1_SelectionChanged);
            this.contentEditor.TextChanged += new global::System.EventHandler(this.richTextBox1_TextChanged);
            this.contentEditor.Enter += new global::System.EventHandler(this.richTextBox1_Enter);
            this.contentEditor.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(this.richTextBox1_KeyPress);
            this.contentEditor.Validating += new global::System.ComponentModel.CancelEventHandler(this.richTextBox1_Validating);
            this.substitutionPanel.Appearance.BackColor = global::System.Drawing.SystemColors.Window;
            this.substitutionPanel.Appearance.BackColor2 = global::System.Drawing.SystemColors.Window;
            this.substitutionPanel.Appearance.GradientMode = global::System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.substitutionPanel.Appearance.Options.UseBackColor = true;
            this.substitutionPanel.AutoSize = true;
            this.substitutionPanel.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.substitutionPanel.SetSelectedIndex(0);
            this.substitutionPanel.Dock = global::System.Windows.Forms.DockStyle.Bottom;
            this.substitutionPanel.Location = new global::System.Drawing.Point(0, 148);
            this.substitutionPanel.LookAndFeel.SkinName = "Touch Glass";
            this.substitutionPanel.Margin = new global::System.Windows.Forms.Padding(6, 0, 0, 0);
            this.substitutionPanel.MinimumSize = new global::System.Drawing.Size(200, 0);
            this.substitutionPanel.Name = "lc";
            this.substitutionPanel.Padding = new global::System.Windows.Forms.Padding(6, 2, 4, 2);
            this.substitutionPanel.Size = new global::System.Drawing.Size(541, 4);
            this.substitutionPanel.TabIndex = 2;
            this.substitutionPanel.TabStop = false;
            this.substitutionPanel.Visible = false;
            this.substitutionPanel.Refreshed += new Action(OnListBoxForceDisplayText);
            this.substitutionPanel.Changed += new Action(OnListBoxOptionsChanged);
            this.substitutionPanel.Enter += new global::System.EventHandler(this.OnListBoxEnter);
            this.Controls.Add(this.substitutionPanel);
            this.Controls.Add(this.contentEditor);
            this.Controls.Add(this.standaloneBarDockControl1);
            this.Controls.Add(this.titleEdit);
            this.Controls.Add(this.standaloneBarDockControl2);
            this.Controls.Add(this.barDockControl3);
            this.Controls.Add(this.barDockControl4);
            this.Controls.Add(this.barDockControl2);
            this.Controls.Add(this.barDockControl1);
            this.LookAndFeel.SkinName = "Touch Glass";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Margin = new global::System.Windows.Forms.Padding(0);
            this.MinimumSize = new global::System.Drawing.Size(200, 64);
            this.Name = "PageView";
            this.Size = new global::System.Drawing.Size(541, 152);
            this.Validating += new global::System.ComponentModel.CancelEventHandler(this.OnModuleValidating);
            ((System.ComponentModel.ISupportInitialize)(this.titleEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
