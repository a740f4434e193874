/*
 * Edits one link entry: a header line, a rich-text body, substitution fields and toolbar buttons,
 * kept in step with a LinkItem. Data comes in through layout_refresh, which fills the controls
 * from the item while UdatingMode is raised so the change handlers ignore it. User edits set
 * m_header_changed or m_text_changed. Validation, a caret line change or footer-mode typing then
 * sets m_write_pending, and WriteData copies the edits back to the item. Height is computed
 * bottom-up from the rich text box's content size through SetCoreHeight, and focus and caret moves
 * are reported to the parent PageView and as messages so neighbouring views can hand the caret
 * across.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using CALVETO;
using CALVETO.Framework;
using CALVETO.Localization;

namespace WebLinkCollection
{
    public class LinkView: BaseBoxView, IComponentsPublisher
    {
        /// <summary>
        /// Message ids passed to RaiseMessage when the caret leaves the first line upward, leaves
        /// the last line downward, or the caret position changes; handlers elsewhere match on these
        /// values.
        /// </summary>
        public const int EventID_FirstLineKeyUp = 1598432010;
        public const int EventID_LastLineKeyDown = 191899289;
        public const int EventID_CaretPosition = 293663676;

        const string write_trigger_chars = "";

        /// <summary>
        /// Supplies the default font, default browser and main form menus; only the full
        /// constructor sets it.
        /// </summary>
        Controller controller;
        /// <summary>
        /// Set when edits should be committed; WriteData does nothing unless it is true and clears
        /// it when done, as does layout_refresh.
        /// </summary>
        internal bool m_write_pending;
        /// <summary>
        /// Nesting counter raised around programmatic text changes; while it is above zero the
        /// TextChanged and EditValueChanged handlers do not mark the view as edited, and WriteData
        /// refuses to run.
        /// </summary>
        public int UdatingMode;
        bool m_footer_mode;
        Browsers.BrowsersEnum last_preferred_browser;
        Browsers.BrowsersEnum last_actual_browser;
        /// <summary>
        /// True once the user has typed in the header; it stops layout_refresh from overwriting
        /// that text until WriteData has stored it.
        /// </summary>
        bool m_header_changed;
        bool m_text_changed;
        /// <summary>
        /// Caret line and last text line as found by update_first_last_lines; last_line is read
        /// later by ReceiveFocusOnFirstLineKeyUp, so it reflects the last time the selection or
        /// contents changed.
        /// </summary>
        int caret_line;
        int last_caret_line;
        /// <summary>
        /// Counts nested RTB_ContentsResized calls so that only the outermost one recomputes the
        /// control height.
        /// </summary>
        int resize_depth;
        int last_line;
        bool m_detectUrls = true;
        /// <summary>
        /// The constructor suspends layout and leaves it suspended; the first SetBounds call clears
        /// this flag and resumes layout once.
        /// </summary>
        bool m_layout_pending = true;
        bool m_on_first_line = true;
        bool m_on_last_line = true;

        private IContainer components;
        private BarManager barManager;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private StandaloneBarDockControl header_standaloneBarDockControl;
        private Bar header_bar;
        private BarButtonItem delete_BarButtonItem;
        private StandaloneBarDockControl browsers_standaloneBarDockControl;
        private Bar Bar_linkview_browsers;
        internal TextEdit TB_Header;
        internal RichTextBoxOverride RTB;
        internal SubstsControl substs_control;
        private BarButtonItem dockbottom_BarButtonItem;
        private BarButtonItem float_BarButtonItem;
        private BarButtonItem drag_BarButtonItem;
        private BarButtonItem browser_BarButtonItem;
        private BarButtonItem editmode_BarButtonItem;

        /// <summary>
        /// Parameterless constructor that only builds the child controls and does none of the item,
        /// controller or event wiring.
        /// </summary>
        public LinkView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The order matters: LinkItem is assigned before InitializeComponent so the
        /// PropertyChanged subscription exists early, and layout_refresh runs only after the
        /// controls are built and handlers are attached. Because layout_refresh raises UdatingMode,
        /// its text loading leaves the change flags clear, and they are reset again right after for
        /// safety against other events.
        /// </summary>
        public LinkView(Controller controller, PageView pageview, LinkItem linkitem, bool footer_mode = false)
        {
            this.controller = controller;
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SuspendLayout();
            this.LinkItem = linkitem;
            this.LinkItem.LinkView = this;
            InitializeComponent();
            this.Height = 73;
            Raise_ChangedCoreHeight = true;
            this.PageView = pageview;

            // Makes this view's toolbars use the shared bar and docking controller that the view's
            // service lookup returns.
            this.barManager.Controller = this.ServiceRequest<BarAndDockingController>(0);

            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.DoubleBuffered = true;
            this.FooterMode = footer_mode;

            // Every view shares the browser drop-down menu owned by the page's message source;
            // browser_BarButtonItem_ItemClick records which view opened it.
            this.browser_BarButtonItem.DropDownControl = pageview.GetMessageSource().BrowserMenu;
            this.substs_control.HistoryRequest += this.SessionHistoryRequest;
            this.TB_Header.BackColor = LinkViewPaint.HeaderBackColor;
            this.TB_Header.GotFocus += TB_Header_GotFocus;
            this.RTB.Font = controller.DefaultFont.StyledFont;
            // The header font follows the body font family, two points larger and bold;
            // ApplySettings repeats this rule.
            this.TB_Header.Font = new Font(this.RTB.Font.FontFamily, this.RTB.Font.Size + 2, FontStyle.Bold);

            this.RTB.AllowDrop = true;
            this.RTB.DetectUrls = true;
            this.RTB.DragEnter += DragDropHelper.RichTextBox_DragEnter;
            this.RTB.DragOver += DragDropHelper.RichTextBox_DragEnter;
            this.RTB.DragDrop += DragDropHelper.RichTextBox_DragDrop;
            this.RTB.GotFocus += RTB_GotFocus;        

            // Attaches the main form's text box context menu to the body editor.
            this.controller.MainForm.ContextMenuController.SetPopupContextMenu(RTB, this.controller.MainForm.Context_Menu_TextBox);          

            layout_refresh();

            this.m_text_changed = false;
            this.m_header_changed = false;

            this.SetCoreHeight();

            // A nonzero Dock value opens the item in a dockable window right away. Left, Top,
            // Right and Float map to the matching DevExpress style, and any other nonzero value
            // falls back to Bottom.
            if (linkitem.Dock != 0)
            {
                DevExpress.XtraBars.Docking.DockingStyle dock_style = DevExpress.XtraBars.Docking.DockingStyle.Float;
                if (linkitem.Dock == DockEnum.Left)
                {
                    dock_style = DevExpress.XtraBars.Docking.DockingStyle.Left;
                }
                else if (linkitem.Dock == DockEnum.Top)
                {
                    dock_style = DevExpress.XtraBars.Docking.DockingStyle.Top;
                }
                else if (linkitem.Dock == DockEnum.Right)
                {
                    dock_style = DevExpress.XtraBars.Docking.DockingStyle.Right;
                }
                else if (linkitem.Dock == DockEnum.Float)
                {
                    dock_style = DevExpress.XtraBars.Docking.DockingStyle.Float;
                }
                else
                {
                    dock_style = DevExpress.XtraBars.Docking.DockingStyle.Bottom;
                }
                this.get_DockableLinkView(dock_style);
            }
        }

        LinkItem m_linkitem;
        /// <summary>
        /// Switching items moves the PropertyChanged subscription from the old item to the new one,
        /// so only the current item can trigger refreshes. Setting null also disposes any dockable
        /// window, which Dispose relies on.
        /// </summary>
        public LinkItem LinkItem
        {
            get { return m_linkitem; }
            set
            {
                if (value == m_linkitem)
                {
                    return;
                }
                LinkItem vold = m_linkitem;
                m_linkitem = value; 
                if (vold != null)
                {
                    vold.PropertyChanged -= OnLinkItem_PropertyChanged;
                }
                if (m_linkitem != null)
                {
                    m_linkitem.PropertyChanged += OnLinkItem_PropertyChanged;
                }
                else
                {
                    dispose_dockable_linkview();
                }
            }          
        }

        /// <summary>
        /// A CodePage change reloads only the substitution fields. The other branch is a substring
        /// test on the combined name list, so a property name of SessionSubstValues or LocalSubsts,
        /// or any part of that text, triggers a full layout_refresh.
        /// </summary>
        void OnLinkItem_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "CodePage")
            {
                LinkItem li = (LinkItem)sender;
                this.substs_control.LoadSubsts(li.LocalSubsts, li.SessionSubstValues);
            }
            else if ("SessionSubstValues,LocalSubsts".Contains(e.PropertyName))
            {
                layout_refresh();
            }
        }

        internal DockableLinkView dockable_linkview;
        /// <summary>
        /// Reuses the existing dockable window and just changes its docking when it is still alive;
        /// otherwise it creates a new one. The controller for the new one is reached through the
        /// item's page, collection and index owner.
        /// </summary>
        DockableLinkView get_DockableLinkView(DevExpress.XtraBars.Docking.DockingStyle docking_style)
        {
            if (dockable_linkview == null || dockable_linkview.IsDisposed)
            {
                dockable_linkview = new DockableLinkView((Controller)this.LinkItem.PageItem.Collection.IndexItem.Owner.Controller, this, docking_style);
            }
            else
            {
                dockable_linkview.Dock = docking_style;
            }
            return dockable_linkview;
        }

        internal void dispose_dockable_linkview()
        {
            if (dockable_linkview != null && !dockable_linkview.IsDisposed)
            {
                dockable_linkview.Dispose();
            }
        }

        /// <summary>
        /// The page is simply the parent control when that parent is a PageView. Removing the view
        /// from its parent also disposes its dockable window.
        /// </summary>
        public PageView PageView 
        {
            get { return this.Parent as PageView; } 
            set 
            {
                this.Parent = value;
                if (this.Parent == null)
                {
                    dispose_dockable_linkview();
                }
            } 
        }

        Control m_control;
        Control last_control;
        /// <summary>
        /// Tracks which child last took focus, among header, body and substitutions. last_control
        /// keeps the most recent non-null choice, and each change asks the page to re-check
        /// autoscroll so the focused part can be brought into view.
        /// </summary>
        public Control SelectedControl
        {
            get
            {
                return m_control;
            }
            set
            {
                if (value == m_control)
                {
                    return;
                }
                m_control = value;
                if (m_control != null)
                {
                    last_control = m_control;
                }
                if (this.PageView != null)
                {
                    this.PageView.CheckAutoscroll();
                }
            }
        }

        public bool DetectUrls
        {
            get { return m_detectUrls; }
            // The new value is not applied to RTB at once. Both the DetectUrls update and the step
            // that makes RTB visible again are queued through CALVETO.Defer, so they run after the
            // current call returns.
            set
            {
                if (value == m_detectUrls)
                {
                    return;
                }
                m_detectUrls = value;
                CALVETO.Defer.BeginInvoke(delegate
                {
                    this.RTB.DetectUrls = value;
                });         
                CALVETO.Defer.Post(delegate
                {
                    this.RTB.Visible = true;
                }, 0); 
            }
        }

        internal bool FooterMode
        {
            get { return m_footer_mode; }
            // In footer mode the header toolbar is hidden, and RTB_TextChanged writes each edit
            // through immediately.
            set
            {
                if (value == m_footer_mode)
                {
                    return;
                }
                m_footer_mode = value;
                this.header_standaloneBarDockControl.Visible = !m_footer_mode;
            }
        }

        public LinkTextFragment GetSelectedFragment()
        {
            return this.LinkItem.Fragments.GetSelectedFragment(this.RTB);
        }

        /// <summary>
        /// A fragment with a Link searches the item's stored text for that link, starting at the
        /// fragment's Position, and puts the caret just after it. For example, Position 10 with
        /// link "abc" found at 14 puts the caret at 17. If the link is not found the selection does
        /// not change. A fragment without a Link puts the caret at Position.
        /// </summary>
        public void SelectFragment(LinkTextFragment value)
        {
            if (value == null)
            {
                return;
            }
            if (value.Link != null)
            {
                string text = this.LinkItem.Text;
                int position = text.IndexOf(value.Link, value.Position);
                if (position >= 0)
                {
                    RTB.Select(position + value.Link.Length, 0);
                }
            }
            else
            {             
                RTB.Select(value.Position, 0);
            }
        }

        /// <summary>
        /// Fits the body editor to the given width, leaving 2 pixels on the right. For example, a
        /// width of 541 with RTB.Left at 47 gives 492.
        /// </summary>
        protected internal override int SetCoreWidth(int value)
        {
            int max_text_width = value - this.RTB.Left - 2;
            if (this.RTB.Width != max_text_width)
            {
                this.RTB.Width = max_text_width;
            }            
            return base.SetCoreWidth(value);
        }

        /// <summary>
        /// The value argument is ignored; the height is always derived from the children. RTB is
        /// placed below the header plus its top margin. The total is RTB.Bottom plus the
        /// substitution strip when visible plus 10, at least 64. For example, RTB bottom 73 with no
        /// substitutions gives 83. The base is only told when the height actually differs.
        /// </summary>
        protected internal override int SetCoreHeight(int value = -1)
        {
            int text_top = this.TB_Header.Bottom + this.RTB.Margin.Top;
            if (this.RTB.Top != text_top)
            {
                this.RTB.Top = text_top;
            }           

            int substs_height = this.substs_control.Visible ? substs_control.Height : 0;

            int control_height = this.RTB.Bottom + substs_height + 10;
            if (control_height < 64)
            {
                control_height = 64;
            }
            if (control_height != this.CoreHeight)
            {
                base.SetCoreHeight(control_height);
            }
            return this.CoreHeight;
        }

        /// <summary>
        /// Skips the base call when the bounds are unchanged. Each call keeps the header toolbar
        /// flush with the right edge. The first call also ends the layout suspension begun in the
        /// constructor.
        /// </summary>
        public void SetBounds(int x, int y, int width, int height)
        {
            if (x != this.Left || y != this.Top || width != this.Width || height != this.Height)
            { 
                base.SetBounds(x, y, width, height);
            }
            if (this.header_standaloneBarDockControl.Left != this.Width - this.header_standaloneBarDockControl.Width)
            {
                this.header_standaloneBarDockControl.Left = this.Width - this.header_standaloneBarDockControl.Width;
            }
            if (m_layout_pending)
            {
                m_layout_pending = false;
                base.ResumeLayout(true);
            }
        }

        /// <summary>
        /// Caches the last pair so the glyph is rebuilt only when a browser choice changes or no
        /// glyph exists yet. A chosen browser shows its normal 20-pixel icon; with none chosen, the
        /// actual browser's disabled icon is shown instead.
        /// </summary>
        internal void SetBrowserGlyph(Browsers.BrowsersEnum preferred_browser, Browsers.BrowsersEnum actual_browser)
        {
            if (preferred_browser == this.last_preferred_browser && actual_browser == this.last_actual_browser && this.browser_BarButtonItem.Glyph != null)
            {
                return;
            }
            this.last_preferred_browser = preferred_browser;
            this.last_actual_browser = actual_browser;
            if (this.last_preferred_browser != Browsers.BrowsersEnum.None)
            {
                Browsers.BrowserItem bi = Browsers.GetBrowser(this.last_preferred_browser);
                this.browser_BarButtonItem.Glyph = bi.x20;
            }
            else
            {
                Browsers.BrowserItem bi = Browsers.GetBrowser(last_actual_browser);
                this.browser_BarButtonItem.Glyph = bi.x20_disabled;
            }           
        }

        /// <summary>
        /// Applies the default font while trying to keep mixed formatting. An empty box just gets
        /// the font. Otherwise each character from index 1 up to TextLength-2 is compared with
        /// character 1 by size, style and name; with TextLength 5 that checks indexes 1 to 3. If
        /// they differ, the RTF is saved, the font is set and the RTF is restored, so per-character
        /// formatting survives the font change. The item is then marked modified.
        /// </summary>
        public void ApplySettings()
        {
            if (RTB.TextLength == 0)
            {
                RTB.Font = controller.DefaultFont.StyledFont;
                return;
            }

            bool mixed_fonts = false;
            RTB.Select(1, 1);
            Font first_font = RTB.SelectionFont;
            int end = RTB.TextLength - 1;
            for (int i = 1; i < end && !mixed_fonts; ++i)
            {
                RTB.Select(i, 1);
                Font font = RTB.SelectionFont;
                mixed_fonts = font.Size != first_font.Size || font.Style != first_font.Style || font.Name != first_font.Name;
            }
            // Clears the scanning selection so the caret is left at the start.
            RTB.Select(0, 0);

            if (mixed_fonts)
            {
                string rtf = RTB.Rtf;
                RTB.Font = controller.DefaultFont.StyledFont;
                TB_Header.Font = new Font(RTB.Font.FontFamily, RTB.Font.Size + 2f, FontStyle.Bold);
                RTB.Rtf = rtf;
            }
            else
            {
                RTB.Font = controller.DefaultFont.StyledFont;
                TB_Header.Font = new Font(RTB.Font.FontFamily, RTB.Font.Size + 2f, FontStyle.Bold);
            }
            this.LinkItem.Modified = true;
        }

        public void ProcessHotkey(Keys keys)
        {
        }

        /// <summary>
        /// Loads item data into the controls, skipping any part the user has edited but not yet
        /// written. RTF takes precedence over plain text, and if both are null the box is cleared.
        /// Each assignment is wrapped in UdatingMode so it is not taken as a user edit. The browser
        /// glyph and substitutions are always refreshed.
        /// </summary>
        void layout_refresh()
        {
            if (!this.m_header_changed)
            {
                string header = this.LinkItem.Header;
                if (this.TB_Header.Text != header)
                {
                    UdatingMode++;
                    this.TB_Header.Text = this.LinkItem.Header;
                    UdatingMode--;
                }
            }

            if (!this.m_text_changed)
            {
                string rtf = this.LinkItem.RTF;
                string text = this.LinkItem.Text;
                if (rtf != null)
                {
                    if (rtf != RTB.Rtf)
                    {
                        UdatingMode++;
                        RTB.Rtf = rtf;
                        UdatingMode--;
                    }
                }
                else if (text != null)
                {
                    if (text != RTB.Text)
                    {
                        UdatingMode++;
                        this.RTB.Text = text;
                        UdatingMode--;
                    }
                }
                else if (RTB.Rtf != null)
                {
                    UdatingMode++;
                    this.RTB.Rtf = null;
                    UdatingMode--;
                }
            }

            Browsers.BrowsersEnum preferred_browser = this.LinkItem.PreferredBrowser;
            // When a preferred browser is set, None is passed as the actual browser; otherwise the
            // controller's default browser is shown with its disabled icon.
            SetBrowserGlyph(preferred_browser, preferred_browser != Browsers.BrowsersEnum.None ? Browsers.BrowsersEnum.None : this.controller.DefaultFont.DefaultBrowser);

            this.substs_control.LoadSubsts(this.LinkItem.LocalSubsts, this.LinkItem.SessionSubstValues);            

            this.m_write_pending = false;
        }

        /// <summary>
        /// Commits pending edits to the item. It returns without writing while nothing is pending,
        /// during a programmatic update, or with no item. The header and body are written only if
        /// flagged, and every buffered substitution value is written by key and code page.
        /// </summary>
        public void WriteData()
        {
            if (!this.m_write_pending)
            {
                return;
            }
            if (UdatingMode > 0)
            {
                return;
            }
            if (this.LinkItem == null)
            {
                return;
            }

            if (this.m_header_changed)
            {
                this.LinkItem.Header = this.TB_Header.Text;
                this.m_header_changed = false;
            }

            if (this.m_text_changed)
            {
                this.LinkItem.SetText(this.RTB.Rtf, this.RTB.Text);
                this.m_text_changed = false;
            }

            if (substs_control.SubstValuesBuffer.Count > 0)
            {
                foreach (SubstValueRecord val in substs_control.SubstValuesBuffer)
                {
                    this.LinkItem.SetSubstValue(val.Key, val.Codepage, val.Value);
                }
            }

            this.m_write_pending = false;
        }

        /// <summary>
        /// Called from the view's Validating event and before docking or opening a link.
        /// Substitution input is validated first when that strip has focus, so its buffered values
        /// are ready for WriteData.
        /// </summary>
        public void Validate()
        {
            if (this.SelectedControl == this.substs_control)
            {
                this.substs_control.ValidateInput();
            }
            if (m_text_changed || m_header_changed)
            {
                this.m_write_pending = true;
            }
            if (this.m_write_pending)
            {
                this.WriteData();
            }
        }

        /// <summary>
        /// The text refresh is posted to run later rather than done inside the visibility change.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (this.Visible)
            {
                CALVETO.Defer.Post(show_text, 0);
            }
        }

        protected override void OnGotFocus(EventArgs e)
        {
            if (this.PageView != null)
            {
                this.PageView.SelectedBox = this;
            }
            base.OnGotFocus(e);
        }

        /// <summary>
        /// Besides selecting this box on the page, entering reports the caret position. Handler
        /// exceptions are swallowed so a failing listener cannot break focus handling.
        /// </summary>
        protected override void OnEnter(EventArgs e)
        {
            if (this.PageView != null)
            {
                this.PageView.SelectedBox = this;
            }
            base.OnEnter(e);
            try
            {
                this.RaiseMessage(new MessageInfo
                {
                    Id = EventID_CaretPosition,
                    Object = this,
                    OneHandler = false,
                });
            }
            catch
            {
            }
        }

        /// <summary>
        /// Focus moving to one of this view's own children keeps it selected; only losing focus
        /// entirely clears the page selection.
        /// </summary>
        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            if (this.PageView != null && this.PageView.SelectedBox == this && !this.ContainsFocus)
            {
                this.PageView.SelectedBox = null;
            }
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            if (this.PageView != null && this.PageView.SelectedBox == this)
            {
                this.PageView.SelectedBox = null;
            }
        }

        /// <summary>
        /// Draws a separator along the top edge, inset 6 pixels each side, and a 5-pixel bullet 8
        /// pixels left of the header, centred vertically. With the header at (65, 7) and height 24
        /// the bullet sits at (57, 17).
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.DrawLine(LinkViewPaint.SeparatorPen, new Point(6, 0), new Point(this.Width - 6, 0));
            e.Graphics.FillEllipse(LinkViewPaint.BulletBrush, new Rectangle(this.TB_Header.Left - 8, this.TB_Header.Top + this.TB_Header.Height / 2 - 2, 5, 5));
        }

        /// <summary>
        /// Keeps the substitution strip pinned to the bottom of the client area after each resize.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            if (this.substs_control.Top != this.ClientSize.Height - this.substs_control.Height)
            {
                this.substs_control.Top = this.ClientSize.Height - this.substs_control.Height;
            }
        }

        void editmode_BarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            RTB.context_menu_Text_ItemClick(null);
        }

        void TB_Header_GotFocus(object sender, EventArgs e)
        {
            this.SelectedControl = TB_Header;            
        }

        void TB_Header_Enter(object sender, EventArgs e)
        {
            this.SelectedControl = TB_Header;
        }

        /// <summary>
        /// Only user typing marks the header as edited; changes made while UdatingMode is raised do
        /// not.
        /// </summary>
        void TB_Header_EditValueChanged(object sender, EventArgs e)
        {
            if (UdatingMode <= 0)
            {
                this.m_header_changed = true;
            }
        }

        void TB_Header_Validating(object sender, CancelEventArgs e)
        {
            if (this.m_header_changed)
            {
                this.m_write_pending = true;
            }
        }

        void dockbottom_BarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            Validate();
            get_DockableLinkView(DockingStyle.Bottom);
        }

        void float_BarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            Validate();
            get_DockableLinkView(DockingStyle.Float);
        }

        /// <summary>
        /// Asks for confirmation; on Yes, and only if the collection allows removal, the item is
        /// detached from its page by clearing PageItem.
        /// </summary>
        void delete_BarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            DialogResult result = MessageBox.Show(this, "", "", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            if (result != DialogResult.Yes)
            {
                return;
            }
            LinkCollection collection = this.LinkItem.PageItem.Collection;
            if (collection.AllowRemove)
            {
                this.LinkItem.PageItem = null;
            }
        }

        /// <summary>
        /// Hands RTB flags telling whether the caret is on the first or last line. When the caret
        /// moves to another line while the body has unsaved edits, it marks a write as pending, so
        /// the next Validate commits them.
        /// </summary>
        void update_first_last_lines()
        {
            last_line = RTB.GetLineFromCharIndex(RTB.TextLength);
            caret_line = RTB.GetLineFromCharIndex(RTB.SelectionStart);
            RTB.FirstLine = m_on_first_line = caret_line <= 0;
            RTB.LastLine = m_on_last_line = caret_line >= last_line;
            if (caret_line != last_caret_line)
            {
                if (m_text_changed)
                {
                    m_write_pending = true;
                }
                last_caret_line = caret_line;
            }
        }

        /// <summary>
        /// Resizes the body editor to its content. A shrink report on an empty box is ignored.
        /// Otherwise the height is content height plus 2, at least 36: content 50 gives 52, content
        /// 20 gives 36. Changing RTB.Height can raise this event again, so resize_depth lets only
        /// the outermost call run SetCoreHeight.
        /// </summary>
        void RTB_ContentsResized(object sender, ContentsResizedEventArgs e)
        {
            update_first_last_lines();
            if (e.NewRectangle.Height < this.RTB.Size.Height && this.RTB.TextLength == 0)
            {
                return;
            }
            resize_depth++;
            int text_height = e.NewRectangle.Height + 2;
            if (text_height < 36)
            {
                text_height = 36;
            }
            if (this.RTB.Height != text_height)
            {
                this.RTB.Height = text_height;
                if (resize_depth <= 1)
                {
                    SetCoreHeight();
                }
            }
            resize_depth--;
        }

        void RTB_KeyPress(object sender, KeyPressEventArgs e)
        {
            // A key press sets the pending flag only when its character appears in
            // write_trigger_chars.
            if (!m_write_pending && write_trigger_chars.Contains(e.KeyChar))
            {
                m_write_pending = true;
            }
        }

        /// <summary>
        /// Normal mode only flags the edit. Footer mode also writes it through at once, but only
        /// outside programmatic updates.
        /// </summary>
        void RTB_TextChanged(object sender, EventArgs e)
        {
            if (UdatingMode <= 0)
            {
                m_text_changed = true;
            }
            if (UdatingMode == 0 && this.FooterMode)
            {
                m_write_pending = true;
                WriteData();
            }
        }

        void RTB_Validating(object sender, CancelEventArgs e)
        {
            if (this.m_text_changed)
            {
                this.m_write_pending = true;
            }
        }

        void RTB_GotFocus(object sender, EventArgs e)
        {
            this.SelectedControl = RTB;
        }

        void RTB_Enter(object sender, EventArgs e)
        {
            this.SelectedControl = RTB;
        }

        void RTB_SelectionChanged(object sender, EventArgs e)
        {
            update_first_last_lines(); 
            if (this.RTB.SelectionLength == 0)
            {
                try
                { 
                    this.RaiseMessage(new MessageInfo
                    {
                        Id = EventID_CaretPosition,
                        Object = this,
                        OneHandler = false,
                    });
                }
                catch
                {
                }
            }
            if (this.RTB.SelectionLength == 0 && this.PageView != null)
            { 
                this.PageView.CheckAutoscroll();
            }
        }

        /// <summary>
        /// Commits edits and focuses the view before the link is opened, so the item holds the
        /// current text when the link is used.
        /// </summary>
        void RTB_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            Validate();
            this.Focus();
            this.RTB.OpenLink(e, this.controller, this.LinkItem);
        }

        /// <summary>
        /// Raised when the caret moves up from the first line; OneHandler is true, so the message
        /// is meant for one receiver, such as the view above.
        /// </summary>
        void RTB_FirstLineKeyUp()
        {
            try
            {
                this.RaiseMessage(new MessageInfo
                {
                    Id = EventID_FirstLineKeyUp,
                    Object = this,
                    OneHandler = true,
                });
            }
            catch
            {
            }           
        }

        /// <summary>
        /// Moves the caret into this view's last line at the same column as in the previous view.
        /// For example, a previous caret at 25 on a line starting at 20 gives column 5; if the last
        /// line starts at 40 the caret goes to 45. It relies on last_line set by
        /// update_first_last_lines.
        /// </summary>
        public void ReceiveFocusOnFirstLineKeyUp(LinkView prev_linkview)
        {
            int column = 0;
            if (prev_linkview != null)
            {
                RichTextBoxOverride prev_c = prev_linkview.RTB;
                column = prev_c.SelectionStart - prev_c.GetFirstCharIndexOfCurrentLine();
            }
            int last_line_start = RTB.GetFirstCharIndexFromLine(this.last_line);

            RTB.Select(last_line_start + column, 0);
            RTB.Focus();
        }

        void RTB_LastLineKeyDown()
        {
            try
            {
                this.RaiseMessage(new MessageInfo
                {
                    Id = EventID_LastLineKeyDown,
                    Object = this,
                    OneHandler = true,
                });
            }
            catch
            {
            }           
        }

        /// <summary>
        /// The downward counterpart: the column from the previous view is used as a character index
        /// on this view's first line.
        /// </summary>
        public void ReceiveFocusOnLastLineKeyDown(LinkView prev_linkview)
        {
            int column = 0;
            if (prev_linkview != null)
            {
                RichTextBoxOverride prev_c = prev_linkview.RTB;
                column = prev_c.SelectionStart - prev_c.GetFirstCharIndexOfCurrentLine();
            }
            RTB.Select(column, 0);
            RTB.Focus();
        }

        /// <summary>
        /// F2 in the body moves focus to the header.
        /// </summary>
        void RTB_HotKey(Keys hotkey)
        {
            if (hotkey == Keys.F2)
            {
                this.TB_Header.Focus();
            }
        }

        void substs_control_Enter(object sender, EventArgs e)
        {
            SelectedControl = this.substs_control;
        }

        /// <summary>
        /// Serves substitution history requests by delegating to the item's ForceHistory; the
        /// constructor subscribes it to the substitution control.
        /// </summary>
        SerializableList<string> SessionHistoryRequest(string key)
        {
            return this.LinkItem.ForceHistory(key);
        }       

        void substs_control_SubstValueChanged()
        {
            this.m_write_pending = true;
        }

        void substs_control_HeightChanged()
        {
            SetCoreHeight();
        }

        void LinkView_Validating(object sender, CancelEventArgs e)
        {
            this.Validate();
        }

        /// <summary>
        /// DoDragDrop blocks until the drag ends. Afterwards, a queued step inserts a new link for
        /// the drag button at the clicked link's place and removes the old one.
        /// </summary>
        void drag_BarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.PageView.DoDragDrop(this, DragDropEffects.Move);
            CALVETO.Defer.BeginInvoke(delegate()
            {
                this.header_bar.InsertItem(e.Link, this.drag_BarButtonItem);
                this.header_bar.RemoveLink(e.Link);
            });
        }

        void barManager_QueryShowPopupMenu(object sender, DevExpress.XtraBars.QueryShowPopupMenuEventArgs e)
        {
            RTB.QueryShowPopupMenu(e);
        }

        /// <summary>
        /// Records this view as the owner of the shared browser menu so its later choice applies to
        /// this view.
        /// </summary>
        void browser_BarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.PageView.GetMessageSource().linkview_browser_menu_activated = this;
        }

        /// <summary>
        /// Creates the component container on first use, so the list is never null.
        /// </summary>
        public ComponentCollection Components
        {
            get
            {
                if (components == null)
                {
                    components = new Container();
                }
                return components.Components;
            }
        }

        /// <summary>
        /// Clearing LinkItem first unsubscribes from the item and disposes any dockable window
        /// before the child components go.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            this.LinkItem = null;
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Queued from OnVisibleChanged: shows the body, recomputes the height and repaints.
        /// </summary>
        void show_text()
        {
            this.RTB.Visible = true;
            SetCoreHeight();
            this.Refresh();
        }

        /// <summary>
        /// Builds the child controls and toolbars and wires the handlers used above. The header is
        /// bold with ellipsis trimming, RTB has no scroll bars so its height follows
        /// ContentsResized, and the substitution strip starts hidden and docked at the bottom.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.header_standaloneBarDockControl = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.TB_Header = new DevExpress.XtraEditors.TextEdit();
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.header_bar = new DevExpress.XtraBars.Bar();
            this.drag_BarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.dockbottom_BarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.float_BarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.delete_BarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.Bar_linkview_browsers = new DevExpress.XtraBars.Bar();
            this.browser_BarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.editmode_BarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.browsers_standaloneBarDockControl = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.RTB = new RichTextBoxOverride();
            this.substs_control = new SubstsControl();
            ((System.ComponentModel.ISupportInitialize)(this.TB_Header.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            this.SuspendLayout();
            // 
            // header_standaloneBarDockControl
            // 
            this.header_standaloneBarDockControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.header_standaloneBarDockControl.AutoSize = true;
            this.header_standaloneBarDockControl.CausesValidation = false;
            this.header_standaloneBarDockControl.IsVertical = false;
            this.header_standaloneBarDockControl.Location = new System.Drawing.Point(423, 1);
            this.header_standaloneBarDockControl.Margin = new System.Windows.Forms.Padding(0);
            this.header_standaloneBarDockControl.MinimumSize = new System.Drawing.Size(116, 23);
            this.header_standaloneBarDockControl.Name = "header_standaloneBarDockControl";
            this.header_standaloneBarDockControl.Size = new System.Drawing.Size(140, 31);
            this.header_standaloneBarDockControl.Text = "";
            // 
            // TB_Header
            // 
            this.TB_Header.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.TB_Header.EnterMoveNextControl = true;
            this.TB_Header.Location = new System.Drawing.Point(65, 7);
            this.TB_Header.Margin = new System.Windows.Forms.Padding(8, 7, 0, 2);
            this.TB_Header.MenuManager = this.barManager;
            this.TB_Header.Name = "TB_Header";
            this.TB_Header.Properties.Appearance.Font = new System.Drawing.Font("", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.TB_Header.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this.TB_Header.Properties.Appearance.Options.UseFont = true;
            this.TB_Header.Properties.Appearance.Options.UseForeColor = true;
            this.TB_Header.Properties.Appearance.Options.UseTextOptions = true;
            this.TB_Header.Properties.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.TB_Header.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.TB_Header.Properties.AppearanceDisabled.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.TB_Header.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.TB_Header.Properties.AppearanceFocused.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.TB_Header.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.TB_Header.Size = new System.Drawing.Size(358, 24);
            this.TB_Header.TabIndex = 0;
            this.TB_Header.TabStop = false;
            this.TB_Header.EditValueChanged += new System.EventHandler(this.TB_Header_EditValueChanged);
            this.TB_Header.Enter += new System.EventHandler(this.TB_Header_Enter);
            this.TB_Header.Validating += new System.ComponentModel.CancelEventHandler(this.TB_Header_Validating);
            // 
            // barManager
            // 
            this.barManager.AllowCustomization = false;
            this.barManager.AllowQuickCustomization = false;
            this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.header_bar,
            this.Bar_linkview_browsers});
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.DockControls.Add(this.header_standaloneBarDockControl);
            this.barManager.DockControls.Add(this.browsers_standaloneBarDockControl);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.delete_BarButtonItem,
            this.dockbottom_BarButtonItem,
            this.float_BarButtonItem,
            this.drag_BarButtonItem,
            this.browser_BarButtonItem,
            this.editmode_BarButtonItem});
            this.barManager.MaxItemId = 39;
            this.barManager.ShowFullMenus = true;
            this.barManager.QueryShowPopupMenu += new DevExpress.XtraBars.QueryShowPopupMenuEventHandler(this.barManager_QueryShowPopupMenu);
            // 
            // header_bar
            // 
            this.header_bar.BarName = "header_bar";
            this.header_bar.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Standalone;
            this.header_bar.DockCol = 0;
            this.header_bar.DockRow = 0;
            this.header_bar.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.header_bar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.drag_BarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.dockbottom_BarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.float_BarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.delete_BarButtonItem)});
            this.header_bar.OptionsBar.AllowQuickCustomization = false;
            this.header_bar.OptionsBar.DisableClose = true;
            this.header_bar.OptionsBar.DisableCustomization = true;
            this.header_bar.OptionsBar.DrawDragBorder = false;
            this.header_bar.StandaloneBarDockControl = this.header_standaloneBarDockControl;
            this.header_bar.Text = "header_bar";
            // 
            // drag_BarButtonItem
            // 
            this.drag_BarButtonItem.ActAsDropDown = true;
            this.drag_BarButtonItem.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.drag_BarButtonItem.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.drag_BarButtonItem.Caption = "";
            this.drag_BarButtonItem.CausesValidation = false;
            this.drag_BarButtonItem.Glyph = link_resources.drag_16;
            this.drag_BarButtonItem.Id = 32;
            this.drag_BarButtonItem.ItemClickFireMode = DevExpress.XtraBars.BarItemEventFireMode.Immediate;
            this.drag_BarButtonItem.Name = "drag_BarButtonItem";
            this.drag_BarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.drag_BarButtonItem_ItemClick);
            // 
            // dockbottom_BarButtonItem
            // 
            this.dockbottom_BarButtonItem.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.dockbottom_BarButtonItem.Caption = "";
            this.dockbottom_BarButtonItem.Glyph = link_resources.dock_bottom_16;
            this.dockbottom_BarButtonItem.Id = 25;
            this.dockbottom_BarButtonItem.Name = "dockbottom_BarButtonItem";
            this.dockbottom_BarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.dockbottom_BarButtonItem_ItemClick);
            // 
            // float_BarButtonItem
            // 
            this.float_BarButtonItem.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.float_BarButtonItem.Caption = "";
            this.float_BarButtonItem.Glyph = link_resources.float_16;
            this.float_BarButtonItem.Id = 26;
            this.float_BarButtonItem.Name = "float_BarButtonItem";
            this.float_BarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.float_BarButtonItem_ItemClick);
            // 
            // delete_BarButtonItem
            // 
            this.delete_BarButtonItem.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.delete_BarButtonItem.Caption = "";
            this.delete_BarButtonItem.Glyph = link_resources.delete_16;
            this.delete_BarButtonItem.Id = 4;
            this.delete_BarButtonItem.Name = "delete_BarButtonItem";
            this.delete_BarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.delete_BarButtonItem_ItemClick);
            // 
            // Bar_linkview_browsers
            // 
            this.Bar_linkview_browsers.BarAppearance.Normal.BackColor = System.Drawing.Color.Transparent;
            this.Bar_linkview_browsers.BarAppearance.Normal.BackColor2 = System.Drawing.Color.Transparent;
            this.Bar_linkview_browsers.BarAppearance.Normal.BorderColor = System.Drawing.Color.Transparent;
            this.Bar_linkview_browsers.BarAppearance.Normal.Options.UseBackColor = true;
            this.Bar_linkview_browsers.BarAppearance.Normal.Options.UseBorderColor = true;
            this.Bar_linkview_browsers.BarName = "Bar_linkview_browsers";
            this.Bar_linkview_browsers.DockCol = 0;
            this.Bar_linkview_browsers.DockRow = 0;
            this.Bar_linkview_browsers.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.Bar_linkview_browsers.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.browser_BarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.editmode_BarButtonItem)});
            this.Bar_linkview_browsers.OptionsBar.AllowQuickCustomization = false;
            this.Bar_linkview_browsers.OptionsBar.DisableClose = true;
            this.Bar_linkview_browsers.OptionsBar.DisableCustomization = true;
            this.Bar_linkview_browsers.OptionsBar.DrawDragBorder = false;
            this.Bar_linkview_browsers.OptionsBar.RotateWhenVertical = false;
            this.Bar_linkview_browsers.OptionsBar.UseWholeRow = true;
            this.Bar_linkview_browsers.StandaloneBarDockControl = this.browsers_standaloneBarDockControl;
            this.Bar_linkview_browsers.Text = "";
            // 
            // browser_BarButtonItem
            // 
            this.browser_BarButtonItem.ActAsDropDown = true;
            this.browser_BarButtonItem.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.browser_BarButtonItem.Id = 35;
            this.browser_BarButtonItem.Name = "browser_BarButtonItem";
            this.browser_BarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.browser_BarButtonItem_ItemClick);
            // 
            // editmode_BarButtonItem
            // 
            this.editmode_BarButtonItem.Caption = "";
            this.editmode_BarButtonItem.Glyph = dialog_resources.edit_mode_30x16;
            this.editmode_BarButtonItem.Hint = "";
            this.editmode_BarButtonItem.Id = 38;
            this.editmode_BarButtonItem.Name = "editmode_BarButtonItem";
            this.editmode_BarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.editmode_BarButtonItem_ItemClick);
            // 
            // browsers_standaloneBarDockControl
            // 
            this.browsers_standaloneBarDockControl.AutoSize = true;
            this.browsers_standaloneBarDockControl.CausesValidation = false;
            this.browsers_standaloneBarDockControl.IsVertical = true;
            this.browsers_standaloneBarDockControl.Location = new System.Drawing.Point(2, 5);
            this.browsers_standaloneBarDockControl.Margin = new System.Windows.Forms.Padding(0);
            this.browsers_standaloneBarDockControl.Name = "browsers_standaloneBarDockControl";
            this.browsers_standaloneBarDockControl.Size = new System.Drawing.Size(43, 70);
            this.browsers_standaloneBarDockControl.Text = "";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(541, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 152);
            this.barDockControlBottom.Size = new System.Drawing.Size(541, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 152);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(541, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 152);
            // 
            // RTB
            // 
            this.RTB.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.RTB.EnableAutoDragDrop = true;
            this.RTB.FormattingShortcuts = true;
            this.RTB.Location = new System.Drawing.Point(47, 34);
            this.RTB.Margin = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.RTB.MinimumSize = new System.Drawing.Size(200, 32);
            this.RTB.Name = "RTB";
            this.RTB.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.RTB.ShowSelectionMargin = true;
            this.RTB.Size = new System.Drawing.Size(494, 32);
            this.RTB.TabIndex = 1;
            this.RTB.HotKey += new System.Action<System.Windows.Forms.Keys>(this.RTB_HotKey);
            this.RTB.FirstLineKeyUp += new System.Action(this.RTB_FirstLineKeyUp);
            this.RTB.LastLineKeyDown += new System.Action(this.RTB_LastLineKeyDown);
            this.RTB.ContentsResized += new System.Windows.Forms.ContentsResizedEventHandler(this.RTB_ContentsResized);
            this.RTB.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.RTB_LinkClicked);
            this.RTB.SelectionChanged += new System.EventHandler(this.RTB_SelectionChanged);
            this.RTB.TextChanged += new System.EventHandler(this.RTB_TextChanged);
            this.RTB.Enter += new System.EventHandler(this.RTB_Enter);
            this.RTB.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.RTB_KeyPress);
            this.RTB.Validating += new System.ComponentModel.CancelEventHandler(this.RTB_Validating);
            // 
            // substs_control
            // 
            this.substs_control.Appearance.BackColor = System.Drawing.SystemColors.Window;
            this.substs_control.Appearance.BackColor2 = System.Drawing.SystemColors.Window;
            this.substs_control.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.substs_control.Appearance.Options.UseBackColor = true;
            this.substs_control.AutoSize = true;
            this.substs_control.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.substs_control.ClientRightBound = 0;
            this.substs_control.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.substs_control.Location = new System.Drawing.Point(0, 148);
            this.substs_control.LookAndFeel.SkinName = "";
            this.substs_control.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.substs_control.MinimumSize = new System.Drawing.Size(200, 0);
            this.substs_control.Name = "substs_control";
            this.substs_control.Padding = new System.Windows.Forms.Padding(6, 2, 4, 2);
            this.substs_control.Size = new System.Drawing.Size(541, 4);
            this.substs_control.TabIndex = 2;
            this.substs_control.TabStop = false;
            this.substs_control.Visible = false;
            this.substs_control.SubstValueChanged += new System.Action(this.substs_control_SubstValueChanged);
            this.substs_control.HeightChanged += new System.Action(this.substs_control_HeightChanged);
            this.substs_control.Enter += new System.EventHandler(this.substs_control_Enter);
            // 
            // LinkView
            // 
            this.Controls.Add(this.substs_control);
            this.Controls.Add(this.RTB);
            this.Controls.Add(this.header_standaloneBarDockControl);
            this.Controls.Add(this.TB_Header);
            this.Controls.Add(this.browsers_standaloneBarDockControl);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.LookAndFeel.SkinName = "";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.MinimumSize = new System.Drawing.Size(200, 64);
            this.Name = "LinkView";
            this.Size = new System.Drawing.Size(541, 152);
            this.Validating += new System.ComponentModel.CancelEventHandler(this.LinkView_Validating);
            ((System.ComponentModel.ISupportInitialize)(this.TB_Header.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
