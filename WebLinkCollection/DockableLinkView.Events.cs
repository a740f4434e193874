/*
 * Edits one link item of a page editor session: its header in a bar edit item, its rich-text body
 * in contentBox and its substitution values in linkPanel. LoadContent copies link data into the
 * controls while UdatingMode is raised, so the change handlers don't treat it as user input. User
 * edits set headerDirty or textDirty; validation and caret line changes promote these to
 * contentDirty, and WriteData then copies the dirty parts back to the link. SetCurrentSession
 * routes messages to the session and picks up its current link, whose property changes trigger a
 * reload. DockLinkView moves the control into a new panel of the browser form's dock manager, and
 * parent changes schedule UpdateDockState, which records the dock side on the link.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CALVETO;
using CALVETO.Framework;
using CALVETO.Framework.WinForms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using Localization;
using Lucene.Net.Index;

namespace WebLinkCollection
{
    public partial class DockableLinkView : DevExpress.XtraEditors.XtraUserControl, CALVETO.Localization.IComponentsPublisher, IMessages
    {
        /// <summary>
        /// Backing delegate for EventRaiseMessage; RaiseMessage invokes it directly.
        /// </summary>
        private Action<MessageInfo> _EventRaiseMessage; // this be a event, use as a event, only as a event, cause is a event...
        public event Action<MessageInfo> EventRaiseMessage
        {
            // Lock-free add: combine with the current list and retry if another thread replaced
            // the field between the read and the CompareExchange.
            add
            {
                Action<MessageInfo> eff_start = default(Action<MessageInfo>), eff_end;
                do
                {
                    eff_start = this._EventRaiseMessage;
                    eff_end = (Action<MessageInfo>)Delegate.Combine(eff_start, value);
                } while (Interlocked.CompareExchange(ref this._EventRaiseMessage, eff_end, eff_start) != eff_start);
            }
            // Lock-free remove, using the same retry loop as add.
            remove
            {
                Action<MessageInfo> eff_start = default(Action<MessageInfo>), eff_end;
                do
                {
                    eff_start = this._EventRaiseMessage;
                    eff_end = (Action<MessageInfo>)Delegate.Remove(eff_start, value);
                } while (Interlocked.CompareExchange(ref this._EventRaiseMessage, eff_end, eff_start) != eff_start);
            }
        }

        /// <summary>
        /// Forwards only when there are subscribers, the message is not OneLevel, and it is not
        /// both OneHandler and already Handled. For example, OneHandler true with Handled true is
        /// dropped, and any OneLevel message is dropped.
        /// </summary>
        public void RaiseMessage(MessageInfo info)
        {
            if (this._EventRaiseMessage != null)
                if ((info.OneHandler == false || info.Handled == false) && info.OneLevel == false)
                    this._EventRaiseMessage(info);
        }

        /// <summary>
        /// The link being edited; SetCurrentLink keeps the PropertyChanged subscription on exactly
        /// this instance.
        /// </summary>
        private LinkItem qaLink;
        internal LinkItem GetCurrentLink()
        {
            return this.qaLink;
        }

        /// <summary>
        /// Compares references, then unhooks the old link and hooks the new one, so only the
        /// current link's changes reach qaLink_PropertyChanged.
        /// </summary>
        private void SetCurrentLink(LinkItem value)
        {
            if ((object)value == (object)this.qaLink) return;
            LinkItem qcOld = this.qaLink;
            this.qaLink = value;
            if ((object)qcOld != null)
                qcOld.PropertyChanged -= qaLink_PropertyChanged;
            if ((object)this.qaLink != null)
                this.qaLink.PropertyChanged += qaLink_PropertyChanged;
        }

        private void qaLink_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // A LocalSubsts change only rebuilds the substitution editors, leaving the header and
            // text untouched.
            if (e.PropertyName == "LocalSubsts")
            {
                LinkItem qcLink = (LinkItem)sender;
                this.linkPanel.RebuildEditors(qcLink.LocalSubsts, qcLink.SessionSubstValues);
            }
            else if ("SessionSubstValues GlobalSubsts".Contains(e.PropertyName))
                this.LoadContent();
        }

        private PageEditorForm currentSession;
        internal PageEditorForm GetCurrentSession()
        {
            return this.currentSession;
        }

        /// <summary>
        /// The constructor calls this before InitializeComponent; that works because this method
        /// only touches the event field and the link subscription.
        /// </summary>
        internal void SetCurrentSession(PageEditorForm value)
        {
            if (value == this.currentSession) return;
            PageEditorForm qcOld = this.currentSession;
            this.currentSession = value;
            if (qcOld != null)
            {
                // Stops forwarding messages to the old session and drops its link before the new
                // session is attached.
                this.EventRaiseMessage -= qcOld.RaiseMessage;
                this.SetCurrentLink(null);
            }
            if (this.currentSession != null)
            {
                this.EventRaiseMessage += this.currentSession.RaiseMessage;
                // Adopts the session's current link, which subscribes to its PropertyChanged.
                this.SetCurrentLink(this.currentSession.CurrentLink);
            }
        }

        private Control selectedControl;
        private Control lastSelectedControl;

        public Control SelectedControl
        {
            get { return this.selectedControl; }
            // lastSelectedControl keeps the most recent non-null selection, even after
            // SelectedControl is set to null.
            set { if (value != this.selectedControl) { this.selectedControl = value; if (this.selectedControl != null) this.lastSelectedControl = this.selectedControl; } }
        }

        /// <summary>
        /// Pending-write flag: WriteData does nothing unless it is set, and LoadContent clears it.
        /// </summary>
        internal bool contentDirty;
        /// <summary>
        /// Counter raised around programmatic updates; change handlers ignore events while it is
        /// above zero, and WriteData refuses to write.
        /// </summary>
        public int UdatingMode;
        private CollectionView browserForm;
        private Controller controller;
        /// <summary>
        /// Set by user edits to the header or text, and cleared only by WriteData or the
        /// constructor.
        /// </summary>
        private bool headerDirty;
        private bool textDirty;
        private Control trackedParent;
        /// <summary>
        /// Last content height reported by ContentsResized; UpdateLayout compares it to the box
        /// height.
        /// </summary>
        private int contentHeight;
        /// <summary>
        /// Caret line seen by the last selection change.
        /// </summary>
        private int selectionLine;

        // helpers
        public LinkTextFragment SelectedFragment()
        {
            // Returns the first fragment that overlaps or touches the selection, with both ends
            // inclusive. For example, a caret at 10 (length 0) matches a fragment at 5 with length
            // 5, because 5 <= 10 and 10 >= 10. A current link is required.
            int assert_start = this.contentBox.SelectionStart;
            int assert_length = this.contentBox.SelectionLength;
            return this.GetCurrentLink().Fragments.FirstOrDefault(f => f.Position <= assert_start + assert_length && f.Position + f.Length >= assert_start);
        }

        private DockPanel GetParentDockPanel()
        {
            // Expects the layout built by DockLinkView: this control sits in a panel's
            // ControlContainer, so the grandparent is the DockPanel. The direct cast throws on any
            // other grandparent type.
            return this.Parent != null ? (DockPanel)this.Parent.Parent : null;
        }

        /// <summary>
        /// Does nothing for a null panel. The caption falls back from Header to the first fragment
        /// with non-null DisplayText, then to "Empty Link" if that is still empty, and is assigned
        /// only when it differs.
        /// </summary>
        private void UpdatePanelCaption(DockPanel dp)
        {
            if (dp != null)
            {
                string caption = this.GetCurrentLink().Header;
                if (string.IsNullOrEmpty(caption))
                {
                    LinkTextFragmentsCollection qcFragments = this.GetCurrentLink().Fragments;
                    for (int qcL = 0, qcCount = qcFragments.Count; qcL < qcCount; qcL++)
                    {
                        if (qcFragments[qcL].DisplayText != null)
                        {
                            caption = qcFragments[qcL].DisplayText;
                            break;
                        }
                    }
                }
                if (string.IsNullOrEmpty(caption))
                    caption = "Empty Link";
                if (dp.Text != caption)
                    dp.Text = caption;
            }
        }

        /// <summary>
        /// Re-hosts this control in a new dock panel of the browser form's dock manager with the
        /// requested style. Any exception is swallowed.
        /// </summary>
        internal void DockLinkView(DockingStyle Dst)
        {
            try
            {
                DockPanel dpOld = this.Parent != null ? this.Parent.Parent as DockPanel : null;
                DockPanel dpParent = dpOld != null ? dpOld.ParentPanel : null;
                FloatForm ffOld = null;
                if (dpParent != null && dpParent.Parent is FloatForm)
                    ffOld = (FloatForm)dpParent.Parent;
                if (dpOld != null)
                {
                    // Already floating and asked to float: nothing to do.
                    if (Dst == DockingStyle.Float && ffOld != null)
                        return;
                    // The attached parent panel already has the requested dock: nothing to do.
                    if (dpParent != null && dpParent.Parent != null && dpParent.Dock == Dst)
                        return;
                }

                DockPanel dpTarget = null;
                // Keeps the first root panel with the same dock; a Fill request also accepts a
                // Bottom panel.
                foreach (DockPanel dp in this.browserForm._dm.RootPanels)
                {
                    if (dpTarget != null)
                        continue;
                    if (dp.Dock == Dst || (Dst == DockingStyle.Fill && dp.Dock == DockingStyle.Bottom))
                        dpTarget = dp;
                }

                this.browserForm._dm.BeginUpdate();
                if (dpOld != null)
                {
                    // The ClosingPanel handler is removed before the old panel is disposed.
                    dpOld.ClosingPanel -= this.OnClosingPanel;
                    try
                    {
                        // Detaching this control first keeps it alive, because disposing a
                        // WinForms control also disposes its child controls.
                        this.Parent = null;
                        dpOld.Parent = null;
                        dpOld.Dispose();
                    }
                    catch
                    {
                    }
                }

                DockPanel dpNew = this.browserForm._dm.AddPanel(Dst);
                dpNew.ClosingPanel += this.OnClosingPanel;
                dpNew.ControlContainer.Controls.Add(this);
                // No existing panel on that side: the new panel stays where AddPanel put it.
                if (dpTarget == null)
                {
                    // EndUpdate, preceded by RestoreFloatWindows, is posted through Defer.Post
                    // instead of being run inline; the other branch posts the same action.
                    Defer.Post(() =>
                    {
                        this.browserForm.RestoreFloatWindows();
                        this.browserForm._dm.EndUpdate();
                    }, 0L);
                }
                else
                {
                    ControlContainer qcVc = dpTarget.Controls.OfType<ControlContainer>().FirstOrDefault();
                    DockPanel dpTab = qcVc != null ? qcVc.Controls.OfType<DockPanel>().FirstOrDefault() : null;
                    // Tabs into the first panel inside the target's container when there is one,
                    // otherwise into the target itself.
                    if (dpTab != null)
                        dpNew.DockAsTab(dpTab);
                    else
                        dpNew.DockAsTab(dpTarget);
                    Defer.Post(() =>
                    {
                        this.browserForm.RestoreFloatWindows();
                        this.browserForm._dm.EndUpdate();
                    }, 0L);
                    // Shows the new panel if it was docked hidden.
                    if (dpNew.Visibility == DockVisibility.Hidden)
                        dpNew.Show();
                }
                this.UpdatePanelCaption(dpNew);
            }
            catch
            {
            }
        }

        private void OnClosingPanel(object sender, DockPanelEventArgs e)
        {
        }

        /// <summary>
        /// Defers UpdateDockState through Defer.Post so it reads the parent chain later, not during
        /// the parent change.
        /// </summary>
        internal void ScheduleDockUpdate()
        {
            Defer.Post(new Action(this.UpdateDockState), 141771399L);
        }

        /// <summary>
        /// Applies the display font from the settings. When the content has mixed fonts, the RTF is
        /// saved and written back after the font change so that per-character formatting survives.
        /// In every case the link is marked modified.
        /// </summary>
        public void ApplySettings()
        {
            // Empty content needs no font check: just set the font.
            if (this.contentBox.TextLength == 0)
            {
                this.contentBox.Font = this.controller.GetSettings().DisplayFont;
                return;
            }

            bool mixedFonts = false;
            this.contentBox.Select(1, 1);
            Font qcFont = this.contentBox.SelectionFont;
            // Compares each character from index 1 up to TextLength-2 with the font of character
            // 1, stopping at the first difference. Characters 0 and last are never checked, so for
            // a text of length 3 only character 1 is compared, with itself.
            for (int qcL = 1, qcEnd = this.contentBox.TextLength - 1; qcL < qcEnd && mixedFonts == false; qcL++)
            {
                this.contentBox.Select(qcL, 1);
                Font qcCharFont = this.contentBox.SelectionFont;
                mixedFonts = qcCharFont.Size != qcFont.Size
                    || qcCharFont.Style != qcFont.Style
                    || qcCharFont.Name != qcFont.Name;
            }

            // Collapses the selection left by the scan.
            this.contentBox.Select(0, 0);
            if (mixedFonts == true)
            {
                string rtf = this.contentBox.Rtf;
                this.contentBox.Font = this.controller.GetSettings().DisplayFont;
                this.contentBox.Rtf = rtf;
                this.GetCurrentLink().Modified = true;
            }
            else
            {
                this.contentBox.Font = this.controller.GetSettings().DisplayFont;
                this.GetCurrentLink().Modified = true;
            }
        }

        private void UpdateLayout()
        {
            Size qcSize = this.ClientSize;
            // Pins linkPanel to the bottom edge at full client width.
            this.linkPanel.SetBounds(0, qcSize.Height - this.linkPanel.Height, qcSize.Width, this.linkPanel.Height);
            if (this.contentBox.Visible == false)
                this.contentBox.Visible = true;
            // Shows the vertical scrollbar only when the content is at least as tall as the box.
            // For example, a content height of 200 against a box height of 180 gives Vertical.
            this.contentBox.ScrollBars = this.contentHeight >= this.contentBox.Height ? RichTextBoxScrollBars.Vertical : RichTextBoxScrollBars.None;
        }

        public void ProcessHotkey(Keys keys)
        {
        }

        private void LoadContent()
        {
            // A dirty header is not overwritten, so unsaved user input survives a reload.
            if (this.headerDirty == false)
            {
                string qcHeader = this.GetCurrentLink().Header;
                if (this.headerEditItem.EditValue as string != qcHeader)
                {
                    // The counter keeps OnHeaderEditValueChanged from marking this assignment as a
                    // user edit.
                    this.UdatingMode++;
                    this.headerEditItem.EditValue = this.GetCurrentLink().Header;
                    this.UdatingMode--;
                    this.UpdatePanelCaption(this.GetParentDockPanel());
                }
            }

            // Likewise, dirty text is kept. RTF takes precedence over plain text, and the box is
            // cleared when the link has neither.
            if (this.textDirty == false)
            {
                string Rtf = this.GetCurrentLink().RTF;
                string Text = this.GetCurrentLink().Text;
                if (Rtf == null && Text == null)
                {
                    if (this.contentBox.Rtf != null)
                    {
                        this.UdatingMode++;
                        this.contentBox.Clear();
                        this.UdatingMode--;
                    }
                }
                else if (Rtf != null)
                {
                    if (Rtf != this.contentBox.Rtf)
                    {
                        this.UdatingMode++;
                        // URL detection is switched off during the assignment and restored
                        // afterwards.
                        bool Enabled = this.contentBox.DetectUrls;
                        this.contentBox.DetectUrls = false;
                        this.contentBox.Rtf = Rtf;
                        this.contentBox.DetectUrls = Enabled;
                        this.UdatingMode--;
                        // Posted through Defer.Post after the RTF load.
                        Defer.Post(() => this.contentBox.Visible = true, 0L);
                    }
                }
                else if (Text != this.contentBox.Text)
                {
                    this.UdatingMode++;
                    bool Enabled = this.contentBox.DetectUrls;
                    this.contentBox.DetectUrls = false;
                    this.contentBox.Text = Text;
                    this.contentBox.DetectUrls = Enabled;
                    this.UdatingMode--;
                }
                this.UpdatePanelCaption(this.GetParentDockPanel());
            }

            // The substitution editors are rebuilt on every load, dirty or not.
            this.linkPanel.RebuildEditors(this.GetCurrentLink().LocalSubsts, this.GetCurrentLink().SessionSubstValues);
            // Clears only contentDirty; headerDirty and textDirty remain, so a later Validate
            // promotes them again.
            this.contentDirty = false;
        }

        public void WriteData()
        {
            // Writes only when a write is pending, no programmatic update is in progress, and a
            // link exists.
            if (this.contentDirty == true && this.UdatingMode <= 0 && this.GetCurrentLink() != null)
            {
                if (this.headerDirty == true)
                {
                    this.GetCurrentLink().Header = (string)this.headerEditItem.EditValue;
                    this.headerDirty = false;
                }
                if (this.textDirty == true)
                {
                    // Stores both the RTF and the plain text together.
                    this.GetCurrentLink().SetText(this.contentBox.Rtf, this.contentBox.Text);
                    this.textDirty = false;
                }
                if (this.linkPanel.substitutions.Count > 0)
                {
                    // Every record in linkPanel is written, changed or not.
                    foreach (SubstValueRecord record in this.linkPanel.substitutions)
                        this.GetCurrentLink().SetSubstValue(record.Key, record.Codepage, record.Value);
                }
                this.contentDirty = false;
                this.UpdatePanelCaption(this.GetParentDockPanel());
            }
        }

        /// <summary>
        /// Hides Control.Validate. It commits the active substitution editor when linkPanel is
        /// selected, promotes header and text edits, and writes if anything is pending.
        /// </summary>
        public new void Validate()
        {
            if (this.SelectedControl == this.linkPanel)
                this.linkPanel.ValidateActiveEditor();
            if (this.textDirty == true || this.headerDirty == true)
                this.contentDirty = true;
            if (this.contentDirty == true)
                this.WriteData();
        }

        /// <summary>
        /// Parameterless constructor: only builds the controls; controller, browserForm and the
        /// session stay null.
        /// </summary>
        public DockableLinkView()
        {
            this.InitializeComponent();
        }

        internal DockableLinkView(Controller controller, PageEditorForm session, DockingStyle style)
        {
            this.browserForm = controller.BrowserForm;
            this.controller = controller;
            this.SuspendLayout();
            this.SetCurrentSession(session);
            this.InitializeComponent();
            this.Dock = DockStyle.Fill;
            // Passes the control and fixed arguments to ApplyFormTranslation.
            KeepOnlyLastCommitDeletionPolicy.ApplyFormTranslation(this, 89, 367, 324);
            ScrollHelper.Subscribe(this.contentBox, null, false, IntPtr.Zero);
            // Replaces the designer's controller with the browser form's shared one.
            this.barManager.Controller = this.browserForm.barAndDockingController1;
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.linkPanel.Resolver += new Func<string, SerializableList<string>>(this.GetHistory);
            this.headerEditItem.Edit.EditValueChanged += new EventHandler(this.OnHeaderEditValueChanged);
            this.headerEditItem.Edit.Validating += new CancelEventHandler(this.OnHeaderValidating);
            this.contentBox.Font = this.controller.GetSettings().DisplayFont;
            // The header font is the content font enlarged by 2 points and bold, e.g. 9pt regular
            // becomes 11pt bold.
            this.headerEditItem.Edit.Appearance.Font = new Font(this.contentBox.Font.FontFamily, this.contentBox.Font.Size + 2f, FontStyle.Bold);
            this.contentBox.AllowDrop = true;
            this.contentBox.DragEnter += new DragEventHandler(DragDropHelper.RichTextBox_DragEnter);
            // DragOver reuses the DragEnter handler.
            this.contentBox.DragOver += new DragEventHandler(DragDropHelper.RichTextBox_DragEnter);
            this.contentBox.DragDrop += new DragEventHandler(DragDropHelper.RichTextBox_DragDrop);
            this.contentBox.GotFocus += new EventHandler(this.OnContentGotFocus);
            this.LoadContent();
            // The flags are reset after the initial load, so nothing from construction counts as a
            // user edit.
            this.textDirty = false;
            this.headerDirty = false;
            // Docking runs last, after content is loaded, so UpdatePanelCaption sees the link's
            // header.
            this.DockLinkView(style);
            this.ResumeLayout();
            this.controller.BrowserForm.bs.SetPopupContextMenu(this.contentBox, this.controller.BrowserForm.popupMenu2);
        }

        private void OnAncestorParentChanged(object sender, EventArgs e)
        {
            try
            {
                // Exceptions while scheduling are swallowed.
                this.ScheduleDockUpdate();
            }
            catch
            {
            }
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            // Schedules a dock update on every parent change, even when the parent is unchanged.
            this.ScheduleDockUpdate();
            if (this.Parent == this.trackedParent)
                return;
            // Moves the ParentChanged subscription to the new parent, so re-parenting of the
            // container also schedules an update. Only this one level is tracked.
            Control qcOld = this.trackedParent;
            this.trackedParent = this.Parent;
            if (qcOld != null)
                qcOld.ParentChanged -= this.OnAncestorParentChanged;
            if (this.trackedParent != null)
                this.trackedParent.ParentChanged += this.OnAncestorParentChanged;
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (this.Visible == true)
                this.contentBox.Visible = true;
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            this.UpdateLayout();
        }

        //events:

        private void OnHeaderEditValueChanged(object sender, EventArgs e)
        {
            // Ignores changes made while UdatingMode is raised.
            if (this.UdatingMode > 0) return;
            this.headerDirty = true;
        }

        private void OnHeaderValidating(object sender, CancelEventArgs e)
        {
            // A header edit becomes a pending write only when the editor validates.
            if (this.headerDirty == false) return;
            this.contentDirty = true;
        }

        private void OnContentsResized(object sender, ContentsResizedEventArgs e)
        {
            this.contentHeight = e.NewRectangle.Height;
        }

        private void OnContentKeyPress(object sender, KeyPressEventArgs e)
        {
            // Typing one of ":_/@=." marks a pending write at once, before TextChanged sets
            // textDirty.
            if (this.contentDirty == false)
                if (":_/@=.".Contains(e.KeyChar))
                    this.contentDirty = true;
        }

        private void OnContentTextChanged(object sender, EventArgs e)
        {
            if (this.UdatingMode > 0) return;
            this.textDirty = true;
        }

        private void OnContentValidating(object sender, CancelEventArgs e)
        {
            // A text edit becomes a pending write when the box validates.
            if (this.textDirty == false) return;
            this.contentDirty = true;
        }

        private void OnContentGotFocus(object sender, EventArgs e)
        {
            this.SelectedControl = this.contentBox;
        }

        private void OnContentEnter(object sender, EventArgs e)
        {
            this.SelectedControl = this.contentBox;
        }

        private void OnContentSelectionChanged(object sender, EventArgs e)
        {
            int qcNewLine = this.contentBox.GetLineFromCharIndex(this.contentBox.SelectionStart);
            if (qcNewLine == this.selectionLine)
                return;
            if (this.textDirty == true)
                this.contentDirty = true;
            this.selectionLine = qcNewLine;
        }

        private void OnContentLinkClicked(object sender, LinkClickedEventArgs e)
        {
            // Commits pending edits before the click is handled, so HandleLinkClicked sees current
            // link data.
            if (this.SelectedControl == this.linkPanel)
                this.linkPanel.ValidateActiveEditor();
            if (this.contentDirty == true)
                this.WriteData();
            this.contentBox.HandleLinkClicked(e, this.controller, this.GetCurrentLink());
        }

        /// <summary>
        /// Handles PageUp and PageDown only while contentBox is the selected control, sending a
        /// window message with a different argument for each key; failures are swallowed.
        /// </summary>
        private void OnScrollKey(Keys key)
        {
            switch (key)
            {
                case Keys.PageUp:
                    try
                    {
                        if (this.SelectedControl == this.contentBox)
                            API.Messages.SendMessage(this.contentBox.Handle, 277, 2u, IntPtr.Zero);
                    }
                    catch
                    {
                    }
                    break;
                case Keys.PageDown:
                    try
                    {
                        if (this.SelectedControl == this.contentBox)
                            API.Messages.SendMessage(this.contentBox.Handle, 277, 3u, IntPtr.Zero);
                    }
                    catch
                    {
                    }
                    break;
            }
        }

        private void OnPanelEnter(object sender, EventArgs e)
        {
            this.SelectedControl = this.linkPanel;
        }

        /// <summary>
        /// Resolver for linkPanel: the history comes from ForceHistory on the current link.
        /// </summary>
        private SerializableList<string> GetHistory(string key)
        {
            return this.GetCurrentLink().ForceHistory(key);
        }

        private void OnSubstitutionsRefreshed()
        {
            // A refresh of the substitutions marks a pending write, so the next Validate writes
            // the values back.
            this.contentDirty = true;
        }

        private void OnSubstitutionsChanged()
        {
            // linkPanel sizes itself, so the layout is redone when it changes.
            this.UpdateLayout();
        }

        private void OnValidating(object sender, CancelEventArgs e)
        {
            // Validation of the whole control runs the full commit.
            this.Validate();
        }

        private void OnQueryShowPopupMenu(object sender, QueryShowPopupMenuEventArgs e)
        {
            this.contentBox.HandlePopupMenu(e);
        }

        private void OnHeaderItemClick(object sender, ItemClickEventArgs e)
        {
            this.contentBox.Focus();
        }

        /// <summary>
        /// Walks up from the parent's parent to the top-level control; each DockPanel or FloatForm
        /// overwrites the rule, so the outermost one wins. Docks other than Left, Top, Right or
        /// Float, including Fill, map to Bottom. For example, container, Fill panel, Right panel,
        /// form gives Right.
        /// </summary>
        private void UpdateDockState()
        {
            Control qcParent = this.Parent;
            DockEnum qcRule = DockEnum.None;
            while (qcParent != null && qcParent.Parent != null)
            {
                qcParent = qcParent.Parent;
                DockPanel qcOldDP = qcParent as DockPanel;
                if (qcOldDP != null)
                {
                    if (qcOldDP.Dock == DockingStyle.Left)
                        qcRule = DockEnum.Left;
                    else if (qcOldDP.Dock == DockingStyle.Top)
                        qcRule = DockEnum.Top;
                    else if (qcOldDP.Dock == DockingStyle.Right)
                        qcRule = DockEnum.Right;
                    else if (qcOldDP.Dock == DockingStyle.Float)
                        qcRule = DockEnum.Float;
                    else
                        qcRule = DockEnum.Bottom;
                }
                else if (qcParent is FloatForm)
                    qcRule = DockEnum.Float;
            }
            // The link's Dock is left unchanged when no panel or float form was found.
            if (qcRule != DockEnum.None)
                this.GetCurrentLink().Dock = qcRule;
        }
    }
}
