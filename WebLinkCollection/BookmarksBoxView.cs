/*
 * Shows one bookmark group as a DevExpress box: a read-only header above a read-only rich text
 * body of links, both indented by a nesting level. The constructor builds the controls, sets fonts
 * and assigns the text, which also refills the link fragment collection used by the context menu's
 * copy and open commands. The box height follows the body's content through ContentsResized and
 * SetCoreHeight, with depth counters stopping re-entry. Arrow keys at the body's first or last
 * line raise framework messages, and a neighbouring box takes the caret through the ReceiveFocus
 * methods.
 */
using CALVETO;
using CALVETO.Framework;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace WebLinkCollection
{
    public class BookmarksBoxView : BaseBoxView, CALVETO.Localization.IComponentsPublisher
    {
        /// <summary>
        /// Message ids sent through RaiseMessage when the caret tries to leave the body upward or
        /// downward; receivers tell the two cases apart by these values.
        /// </summary>
        public const int EventID_FirstLineKeyUp = 1598432010;
        public const int EventID_LastLineKeyDown = 191899289;

        private IContainer components;
        internal TextEdit textEditHeader;
        private PopupMenu popupMenuLink;
        private BarButtonItem barButtonItemCopy;
        private BarButtonItem barButtonItemDelete;
        private BarButtonItem barButtonItemOpen;
        internal RichTextBoxOverride richTextBoxOverrideBody;
        private BarAndDockingController barAndDockingController;
        private BarManager barManager;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;

        BookmarksVirtualCollection collection;
        BookmarksAdapter adapter;
        /// <summary>
        /// Last string given to the Text setter; the TextChanged handler puts it back whenever the
        /// body's content differs.
        /// </summary>
        string text;
        public int UdatingMode;
        LinkTextFragmentsCollection linkTextFragments;
        /// <summary>
        /// Line index of the selection start, set by UpdateCaretPosition together with last_row.
        /// </summary>
        int caret_row;
        int changed_caret_row;
        /// <summary>
        /// Nesting count of ContentsResized calls, so only the outermost one recomputes the box
        /// height.
        /// </summary>
        int resize_depth;
        int last_row;
        /// <summary>
        /// Header height seen by the last Resize event, so layout is redone only when the height
        /// changes.
        /// </summary>
        int oldHeight;
        /// <summary>
        /// Non-zero while TextChanged is restoring the text, so the restore's own TextChanged
        /// returns at once.
        /// </summary>
        int restore_depth;

        /// <summary>
        /// Starts at -1; the constructor overwrites it before any layout.
        /// </summary>
        int level = -1;
        /// <summary>
        /// Whether the caret is on the body's first or last line; UpdateCaretPosition copies both
        /// into the body's FirstLine and LastLine.
        /// </summary>
        bool first = true,
            last = true;

        /// <summary>
        /// Creates the container on first use, so callers get a collection even before
        /// InitializeComponent runs.
        /// </summary>
        public ComponentCollection Components
        {
            get
            {
                if (components == null)
                    components = new Container();
                return components.Components;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The event wiring here is what connects the body and menu handlers below; the body has no
        /// scroll bars, so its height must grow with its content.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.textEditHeader = new TextEdit();
            this.richTextBoxOverrideBody = new RichTextBoxOverride();
            this.popupMenuLink = new PopupMenu(this.components);
            this.barButtonItemCopy = new BarButtonItem();
            this.barButtonItemDelete = new BarButtonItem();
            this.barButtonItemOpen = new BarButtonItem();
            this.barManager = new BarManager(this.components);
            this.barAndDockingController = new BarAndDockingController(this.components);
            this.barDockControlTop = new BarDockControl();
            this.barDockControlBottom = new BarDockControl();
            this.barDockControlLeft = new BarDockControl();
            this.barDockControlRight = new BarDockControl();
            ((ISupportInitialize)(this.textEditHeader.Properties)).BeginInit();
            ((ISupportInitialize)(this.popupMenuLink)).BeginInit();
            ((ISupportInitialize)(this.barManager)).BeginInit();
            ((ISupportInitialize)(this.barAndDockingController)).BeginInit();
            this.SuspendLayout();
            // 
            // textEditHeader
            // 
            this.textEditHeader.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.textEditHeader.EditValue = "Header";
            this.textEditHeader.EnterMoveNextControl = true;
            this.textEditHeader.Location = new Point(19, 9);
            this.textEditHeader.Margin = new Padding(7, 9, 0, 3);
            this.textEditHeader.Name = "textEditHeader";
            this.textEditHeader.Properties.Appearance.BackColor = SystemColors.Window;
            this.textEditHeader.Properties.Appearance.Font = new Font("Tahoma", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.textEditHeader.Properties.Appearance.ForeColor = Color.FromArgb(170, 170, 170);
            this.textEditHeader.Properties.Appearance.Options.UseBackColor = true;
            this.textEditHeader.Properties.Appearance.Options.UseFont = true;
            this.textEditHeader.Properties.Appearance.Options.UseForeColor = true;
            this.textEditHeader.Properties.BorderStyle = BorderStyles.NoBorder;
            this.textEditHeader.Properties.ReadOnly = true;
            this.textEditHeader.Size = new Size(522, 24);
            this.textEditHeader.TabIndex = 0;
            this.textEditHeader.TabStop = false;
            this.textEditHeader.Enter += new EventHandler(this.textEditHeader_Enter);
            this.textEditHeader.Resize += new EventHandler(this.textEditHeader_Resize);
            this.textEditHeader.Validating += new CancelEventHandler(this.textEditHeader_Validating);
            // 
            // richTextBoxOverrideBody
            // 
            this.richTextBoxOverrideBody.BackColor = SystemColors.Window;
            this.richTextBoxOverrideBody.BorderStyle = BorderStyle.None;
            this.richTextBoxOverrideBody.DetectUrls = true;
            this.richTextBoxOverrideBody.Location = new Point(0, 39);
            this.richTextBoxOverrideBody.Margin = new Padding(0, 6, 0, 0);
            this.richTextBoxOverrideBody.MinimumSize = new Size(200, 32);
            this.richTextBoxOverrideBody.Name = "richTextBoxOverrideBody";
            this.barManager.SetPopupContextMenu(this.richTextBoxOverrideBody, this.popupMenuLink);
            this.richTextBoxOverrideBody.ReadOnly = true;
            this.richTextBoxOverrideBody.ScrollBars = RichTextBoxScrollBars.None;
            this.richTextBoxOverrideBody.ShowSelectionMargin = true;
            this.richTextBoxOverrideBody.Size = new Size(541, 32);
            this.richTextBoxOverrideBody.TabIndex = 1;
            this.richTextBoxOverrideBody.Text = "";
            this.richTextBoxOverrideBody.FirstLineKeyUp += new Action(this.richTextBoxOverrideBody_FirstLineKeyUp);
            this.richTextBoxOverrideBody.LastLineKeyDown += new Action(this.richTextBoxOverrideBody_LastLineKeyDown);
            this.richTextBoxOverrideBody.HotKey += new Action<Keys>(this.textEditHeader_HotKey);
            this.richTextBoxOverrideBody.ContentsResized += new ContentsResizedEventHandler(this.richTextBoxOverrideBody_ContentsResized);
            this.richTextBoxOverrideBody.LinkClicked += new LinkClickedEventHandler(this.LinkClicked);
            this.richTextBoxOverrideBody.SelectionChanged += new EventHandler(this.richTextBoxOverrideBody_SelectionChanged);
            this.richTextBoxOverrideBody.TextChanged += new EventHandler(this.richTextBoxOverrideBody_TextChanged);
            this.richTextBoxOverrideBody.Enter += new EventHandler(this.richTextBoxOverrideBody_Enter);
            // 
            // popupMenuLink
            // 
            this.popupMenuLink.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
                new LinkPersistInfo(this.barButtonItemCopy),
                new LinkPersistInfo(this.barButtonItemDelete, true),
                new LinkPersistInfo(this.barButtonItemOpen)});
            this.popupMenuLink.Manager = this.barManager;
            this.popupMenuLink.Name = "popupMenuLink";
            // 
            // barButtonItemCopy
            // 
            this.barButtonItemCopy.Caption = "Copy link";
            this.barButtonItemCopy.Glyph = Properties.Resources.CopyLink;
            this.barButtonItemCopy.Id = 20;
            this.barButtonItemCopy.Name = "barButtonItemCopy";
            this.barButtonItemCopy.ShortcutKeyDisplayString = "Ctrl+C";
            this.barButtonItemCopy.ItemClick += new ItemClickEventHandler(this.LinkCopy_ItemClick);
            // 
            // barButtonItemDelete
            // 
            this.barButtonItemDelete.Caption = "Delete link";
            this.barButtonItemDelete.Id = 27;
            this.barButtonItemDelete.Name = "barButtonItemDelete";
            this.barButtonItemDelete.Visibility = BarItemVisibility.Never;
            this.barButtonItemDelete.ItemClick += new ItemClickEventHandler(this.LinkDelete_ItemClick);
            // 
            // barButtonItemOpen
            // 
            this.barButtonItemOpen.Caption = "Open link";
            this.barButtonItemOpen.Id = 28;
            this.barButtonItemOpen.Name = "barButtonItemOpen";
            this.barButtonItemOpen.ItemClick += new ItemClickEventHandler(this.LinkNew_ItemClick);
            // 
            // barManager
            // 
            this.barManager.Controller = this.barAndDockingController;
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new BarItem[] {
                this.barButtonItemCopy,
                this.barButtonItemDelete,
                this.barButtonItemOpen});
            this.barManager.MaxItemId = 0;
            this.barManager.QueryShowPopupMenu += new QueryShowPopupMenuEventHandler(this.richTextBoxOverrideBody_QueryShowPopupMenu);
            // 
            // barAndDockingController
            // 
            this.barAndDockingController.LookAndFeel.SkinName = "Office 2010 Blue";
            this.barAndDockingController.LookAndFeel.UseDefaultLookAndFeel = false;
            this.barAndDockingController.PropertiesBar.AllowLinkLighting = false;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = DockStyle.Top;
            this.barDockControlTop.Location = new Point(0, 0);
            this.barDockControlTop.Size = new Size(541, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = DockStyle.Bottom;
            this.barDockControlBottom.Location = new Point(0, 71);
            this.barDockControlBottom.Size = new Size(541, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = DockStyle.Left;
            this.barDockControlLeft.Location = new Point(0, 0);
            this.barDockControlLeft.Size = new Size(0, 71);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = DockStyle.Right;
            this.barDockControlRight.Location = new Point(541, 0);
            this.barDockControlRight.Size = new Size(0, 71);
            // 
            // BookmarksBoxView
            // 
            this.Appearance.BackColor = SystemColors.Window;
            this.Appearance.Options.UseBackColor = true;
            this.Controls.Add(this.richTextBoxOverrideBody);
            this.Controls.Add(this.textEditHeader);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.LookAndFeel.SkinName = "Office 2010 Blue";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Margin = new Padding(0);
            this.MinimumSize = new Size(200, 64);
            this.Name = "BookmarksBoxView";
            this.Size = new Size(541, 71);
            ((ISupportInitialize)(this.textEditHeader.Properties)).EndInit();
            ((ISupportInitialize)(this.popupMenuLink)).EndInit();
            ((ISupportInitialize)(this.barManager)).EndInit();
            ((ISupportInitialize)(this.barAndDockingController)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Null when the box is not hosted directly in a TabPageView.
        /// </summary>
        public TabPageView TabPageView
        {
            get { return Parent as TabPageView; }
            set { Parent = value; }
        }

        /// <summary>
        /// The setter does nothing for an unchanged value; otherwise it lays the controls out again
        /// through ApplyLevel.
        /// </summary>
        public int Level { get { return level; } set { if (value == level) return; level = value; ApplyLevel(); } }
        public string Header { get { return textEditHeader.Text; } set { textEditHeader.Text = value; } }
        /// <summary>
        /// The getter reads the control, while the setter also keeps the string for later restores
        /// and rebuilds the link fragments from it.
        /// </summary>
        public string Text
        {
            get { return richTextBoxOverrideBody.Text; }
            set
            {
                // Bare line feeds become the platform newline; for example "a\nb" becomes "a\r\nb"
                // on Windows.
                text = value.Replace("\n", Environment.NewLine);
                richTextBoxOverrideBody.Text = text;
                linkTextFragments.Update(text);
            }
        }

        /// <summary>
        /// Returns the first fragment touching the selection, with both ends inclusive; a caret at
        /// 10 with no selection matches a fragment at Position 4 with Length 6. Returns null when
        /// none matches.
        /// </summary>
        LinkTextFragment FindLinkFragment()
        {
            int start = richTextBoxOverrideBody.SelectionStart;
            int length = richTextBoxOverrideBody.SelectionLength;
            return linkTextFragments.FirstOrDefault(e => e.Position <= start + length && e.Position + e.Length >= start);
        }
        /// <summary>
        /// Fits the body to the new width less its left offset and 2 pixels; for 541 with the body
        /// at left 0, the width becomes 539.
        /// </summary>
        protected internal override int SetCoreWidth(int value)
        {
            int newval = value - richTextBoxOverrideBody.Left - 2;
            if (richTextBoxOverrideBody.Width != newval) richTextBoxOverrideBody.Width = newval;
            return base.SetCoreWidth(value);
        }
        /// <summary>
        /// Ignores its argument: the height is the body bottom plus 10, never below 64. For a body
        /// at top 39 with height 36, the result is 85. The base is called only when this differs
        /// from CoreHeight.
        /// </summary>
        protected internal override int SetCoreHeight(int value = -1)
        {
            int newval = richTextBoxOverrideBody.Bottom + 10;
            if (newval < 64) newval = 64;
            if (newval != CoreHeight) base.SetCoreHeight(newval);
            return CoreHeight;
        }
        /// <summary>
        /// Indents 24 pixels per level. At level 2 the body goes to left 48 and the header to 48
        /// plus its left margin of 7, which is 55, with the width reduced to match.
        /// </summary>
        private void ApplyLevel()
        {
            int newLeft = Level * 24;
            int headerLeft = newLeft + textEditHeader.Margin.Left;
            if (textEditHeader.Left != headerLeft)
                textEditHeader.SetBounds(headerLeft, textEditHeader.Margin.Top, ClientSize.Width - headerLeft, textEditHeader.Height);
            if (richTextBoxOverrideBody.Left != newLeft + richTextBoxOverrideBody.Margin.Left)
                richTextBoxOverrideBody.Left = newLeft;
            // The body sits below the header's bottom plus its own top margin, so a taller header
            // pushes it down.
            if (richTextBoxOverrideBody.Top != ((Control)textEditHeader).Bottom + richTextBoxOverrideBody.Margin.Top)
                richTextBoxOverrideBody.Top = ((Control)textEditHeader).Bottom + richTextBoxOverrideBody.Margin.Top;
        }
        public void ProcessHotkey(Keys keys)
        {
        }

        public BookmarksBoxView(BookmarksVirtualCollection collection, BookmarksAdapter adapter, int level, string header, string text)
        {
            this.collection = collection;
            this.adapter = adapter;
            this.level = level;
            Raise_ChangedCoreHeight = true;
            // Must exist before Text is assigned, because the Text setter calls Update on it.
            linkTextFragments = new LinkTextFragmentsCollection(this);
            SuspendLayout();
            InitializeComponent();
            CALVETO.Localization.LocalizationHelper.TranslateForm(this, 111);
            Header = header;
            textEditHeader.ForeColor = BoxViewStyle.HeaderForeColor;
            textEditHeader.GotFocus += new EventHandler(textEditHeader_GotFocus);
            // Fonts are set several times in a row; the assignments on the following lines replace
            // these, so the later ones take effect.
            richTextBoxOverrideBody.Font = this.collection.Host.GetSettings().DisplayFont;
            this.textEditHeader.Font = new Font(richTextBoxOverrideBody.Font.FontFamily, richTextBoxOverrideBody.Font.Size + 2, FontStyle.Bold);
            this.textEditHeader.Font = new Font(BoxViewStyle.DialogsFont.FontFamily, BoxViewStyle.DefFont.Size + 1);
            this.richTextBoxOverrideBody.Font = new Font(BoxViewStyle.DefFont.FontFamily, BoxViewStyle.DefFont.Size + 1);
            // Drops into the body are handled by DragDropHelper; the TextChanged handler then
            // reverts any change to the stored text.
            richTextBoxOverrideBody.AllowDrop = true;
            richTextBoxOverrideBody.EnableAutoDragDrop = true;
            richTextBoxOverrideBody.DragEnter += DragDropHelper.RichTextBox_DragEnter;
            richTextBoxOverrideBody.DragOver += DragDropHelper.RichTextBox_DragEnter;
            richTextBoxOverrideBody.DragDrop += DragDropHelper.RichTextBox_DragDrop;
            richTextBoxOverrideBody.GotFocus += richTextBoxOverrideBody_GotFocus;
            Text = text;
            richTextBoxOverrideBody.GiveFeedback += new GiveFeedbackEventHandler(richTextBoxOverrideBody_GiveFeedback);
            // Cancels every drag that starts from the body, so its text is never dragged out.
            richTextBoxOverrideBody.QueryContinueDrag += new QueryContinueDragEventHandler(richTextBox_QueryContinueDrag);
            ResumeLayout();
        }

        /// <summary>
        /// When the box becomes visible, posts a height recalculation with a delay of 0 instead of
        /// running it inside the visibility change.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            Action action = null;
            base.OnVisibleChanged(e);
            if (Visible)
            {
                if (action == null)
                {
                    action = new Action(defer_CheckAutoscroll);
                }
                CALVETO.Defer.Post(action, 0);
            }
        }

        /// <summary>
        /// Draws a separator inset 6 pixels from each side along the top edge, and a 5x5 bullet 8
        /// pixels left of the header, centred on its height.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.DrawLine(BoxViewStyle.SeparatorPen, new Point(Width - 6, 0), new Point(6, 0));
            e.Graphics.FillEllipse(BoxViewStyle.BulletBrush, new Rectangle(this.textEditHeader.Left - 8, this.textEditHeader.Top + this.textEditHeader.Height / 2 - 2, 5, 5));
        }

        void textEditHeader_GotFocus(object sender, EventArgs e)
        {
            this.SelectedKeyControl = this.textEditHeader;
        }

        void textEditHeader_Enter(object sender, EventArgs e)
        {
            this.SelectedKeyControl = this.textEditHeader;
        }

        private void textEditHeader_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        void UpdateCaretPosition()
        {
            last_row = richTextBoxOverrideBody.GetLineFromCharIndex(richTextBoxOverrideBody.TextLength);
            caret_row = richTextBoxOverrideBody.GetLineFromCharIndex(richTextBoxOverrideBody.SelectionStart);
            first = richTextBoxOverrideBody.FirstLine = caret_row <= 0;
            last = richTextBoxOverrideBody.LastLine = caret_row >= last_row;
            if (caret_row != changed_caret_row) changed_caret_row = caret_row;
        }

        /// <summary>
        /// An empty body keeps its size when the content shrinks. Otherwise the height is the
        /// content height plus 2, at least 36: content of 17 gives 36 and content of 50 gives 52.
        /// Setting Height can raise this event again, so only depth 1 updates the box height.
        /// </summary>
        void richTextBoxOverrideBody_ContentsResized(object sender, ContentsResizedEventArgs e)
        {
            UpdateCaretPosition();
            if (e.NewRectangle.Height < richTextBoxOverrideBody.Size.Height && richTextBoxOverrideBody.TextLength == 0)
                return;
            resize_depth++;
            int h = e.NewRectangle.Height + 2;
            if (h < 36)
                h = 36;
            if (richTextBoxOverrideBody.Height != h)
            {
                richTextBoxOverrideBody.Height = h;
                if (resize_depth <= 1)
                    SetCoreHeight(-1);
            }
            resize_depth--;
        }

        void richTextBoxOverrideBody_GotFocus(object sender, EventArgs e)
        {
            this.SelectedKeyControl = this.richTextBoxOverrideBody;
        }
        void richTextBoxOverrideBody_Enter(object sender, EventArgs e)
        {
            this.SelectedKeyControl = this.richTextBoxOverrideBody;
        }
        /// <summary>
        /// A plain caret (no selection) asks the parent page to run CheckAutoscroll.
        /// </summary>
        void richTextBoxOverrideBody_SelectionChanged(object sender, EventArgs e)
        {
            UpdateCaretPosition();
            if (richTextBoxOverrideBody.SelectionLength == 0)
                if (TabPageView != null)
                TabPageView.CheckAutoscroll();
        }
        /// <summary>
        /// Any change to the body's text, such as an auto drag-drop insert, is replaced by the
        /// stored text.
        /// </summary>
        void richTextBoxOverrideBody_TextChanged(object sender, EventArgs e)
        {
            if (restore_depth != 0) return;
            restore_depth++;
            if (richTextBoxOverrideBody.Text != text)
                richTextBoxOverrideBody.Text = text;
            restore_depth--;
        }

        private void textEditHeader_Resize(object sender, EventArgs e)
        {
            if (textEditHeader.Height != oldHeight)
            {
                oldHeight = textEditHeader.Height;
                ApplyLevel();
            }
        }

        /// <summary>
        /// Finds the link from the mouse position rather than from the event. Every "http\S+" match
        /// containing that character index, with an inclusive end, is checked; the last one wins
        /// and the caret moves to its end. Opening is posted for later, and any exception it throws
        /// is swallowed.
        /// </summary>
        private void LinkClicked(object sender, LinkClickedEventArgs e)
        {
            Focus();
            string link = null;
            Point pt = richTextBoxOverrideBody.PointToClient(Control.MousePosition);
            int index = richTextBoxOverrideBody.GetCharIndexFromPosition(pt);
            Regex rx = new Regex(@"http\S+", RegexOptions.IgnoreCase);
            MatchCollection mCollection = rx.Matches(richTextBoxOverrideBody.Text);
            foreach (Match m in mCollection)
            {
                if (m.Index <= index && (m.Index + m.Length) >= index)
                {
                    richTextBoxOverrideBody.Select(m.Index + m.Length, 0);
                    link = m.Value;
                }
            }
            if (link != null)
                CALVETO.Defer.Post(new Action(
                    delegate()
                    {
                        try
                        {
                            URLHelper help = new URLHelper(link, collection.BrowserSelected, (string)null, (List<Browsers.SubstInfo>)null);
                            help.TryOpenLink();
                        }
                        catch { }
                    }), 0);
        }

        static void richTextBox_QueryContinueDrag(object sender, QueryContinueDragEventArgs e)
        {
            e.Action = DragAction.Cancel;
        }

        /// <summary>
        /// Asks the adapter to try a data update while a drag is giving feedback.
        /// </summary>
        void richTextBoxOverrideBody_GiveFeedback(object sender, GiveFeedbackEventArgs e)
        {
            adapter.TryDataUpdate();
        }

        void defer_CheckAutoscroll()
        {
            richTextBoxOverrideBody.Invalidate(true);
            SetCoreHeight(-1);
            this.Refresh();
        }

        /// <summary>
        /// Called when Up was pressed on the first line of the box below: the caret keeps that
        /// box's column on this box's last line. Column 5 gives the first character of last_row
        /// plus 5; last_row comes from the last UpdateCaretPosition.
        /// </summary>
        public void ReceiveFocusOnFirstLineKeyUp(BookmarksBoxView prev_linkview)
        {
            int prev_linkview_relative_col = 0;
            if (prev_linkview!=null)
                prev_linkview_relative_col = prev_linkview.richTextBoxOverrideBody.SelectionStart - prev_linkview.richTextBoxOverrideBody.GetFirstCharIndexOfCurrentLine();
            int new_row_pos = richTextBoxOverrideBody.GetFirstCharIndexFromLine(last_row);
            richTextBoxOverrideBody.Select(new_row_pos + prev_linkview_relative_col, 0);
            richTextBoxOverrideBody.Focus();
        }

        /// <summary>
        /// Called when Down was pressed on the last line of the box above: the caret keeps the same
        /// column on the first line, counted from offset 0.
        /// </summary>
        public void ReceiveFocusOnLastLineKeyDown(BookmarksBoxView prev_linkview)
        {
            int prev_linkview_relative_col = 0;
            if (prev_linkview!=null)
                prev_linkview_relative_col = prev_linkview.richTextBoxOverrideBody.SelectionStart - prev_linkview.richTextBoxOverrideBody.GetFirstCharIndexOfCurrentLine();
            richTextBoxOverrideBody.Select(prev_linkview_relative_col, 0);
            richTextBoxOverrideBody.Focus();
        }

        private void richTextBoxOverrideBody_FirstLineKeyUp()
        {
            try
            {
                // OneHandler is set on the message, and any exception from raising it is
                // swallowed.
                RaiseMessage(new CALVETO.Framework.MessageInfo(){ Id = EventID_FirstLineKeyUp, Object = this, OneHandler = true });
            }
            catch{}
        }
        private void richTextBoxOverrideBody_LastLineKeyDown()
        {
            try
            {
                RaiseMessage(new CALVETO.Framework.MessageInfo(){ Id = EventID_LastLineKeyDown, Object = this, OneHandler = true });
            }
            catch{}
        }

        /// <summary>
        /// F2 selects the whole header text.
        /// </summary>
        private void textEditHeader_HotKey(Keys keys)
        {
            if (keys == Keys.F2)
                textEditHeader.SelectAll();
        }

        /// <summary>
        /// An existing selection is copied as is. Otherwise only the link part of the fragment
        /// under the caret is copied, and only if the caret lies in it with inclusive ends. With
        /// Position 10, LinkStart 2 and LinkLength 20, a caret from 12 to 32 selects 20 characters
        /// from 12.
        /// </summary>
        private void LinkCopy_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (richTextBoxOverrideBody.SelectionLength != 0)
            {
                richTextBoxOverrideBody.Copy();
                return;
            }
            LinkTextFragment href = FindLinkFragment();
            if (href == null) return;
            if (richTextBoxOverrideBody.SelectionStart < href.Position + href.LinkStart) return;
            if (richTextBoxOverrideBody.SelectionStart > href.Position + href.LinkStart + href.LinkLength) return;
            richTextBoxOverrideBody.Select(href.Position + href.LinkStart, href.LinkLength);
            richTextBoxOverrideBody.Copy();
        }

        /// <summary>
        /// Opens the shortcut wizard with the link of the fragment at the caret, or with null when
        /// there is none.
        /// </summary>
        private void LinkNew_ItemClick(object sender, ItemClickEventArgs e)
        {
            LinkTextFragment href = FindLinkFragment();
            ShortcutWizard.OpenWizard(href == null ? null : href.Link, collection, collection.Host);
        }

        private void LinkDelete_ItemClick(object sender, ItemClickEventArgs e)
        {
        }

        /// <summary>
        /// A right click outside the current selection moves the caret to the clicked character, so
        /// the menu commands act on the link that was clicked.
        /// </summary>
        private void richTextBoxOverrideBody_QueryShowPopupMenu(object sender, QueryShowPopupMenuEventArgs e)
        {
            Point p = richTextBoxOverrideBody.PointToClient(e.Point);
            int res = richTextBoxOverrideBody.GetCharIndexFromPosition(p);

            // A click on the last character is treated as the end of the text, so the caret goes
            // after it.
            if (res == richTextBoxOverrideBody.TextLength - 1)
                res = richTextBoxOverrideBody.TextLength;

            if (res < richTextBoxOverrideBody.SelectionStart || res >= richTextBoxOverrideBody.SelectionStart + richTextBoxOverrideBody.SelectionLength)
                richTextBoxOverrideBody.Select(res, 0);

            richTextBoxOverrideBody.Focus();
        }
    }
}
