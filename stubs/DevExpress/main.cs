// Stand-in for the DevExpress WinForms suite (not served by any registry): only the members this program calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.Utils
{
    /// <summary>A tooltip made of items (title, text, separator); it is shown as the text of its items, one a line.</summary>
    public partial class SuperToolTip
    {
        public ToolTipItemCollection Items { get; } = new ToolTipItemCollection();

        public override string ToString()
        {
            var text = new StringBuilder();
            foreach (var item in Items.OfType<ToolTipItem>())
            {
                if (string.IsNullOrEmpty(item.Text)) continue;
                if (text.Length > 0) text.AppendLine();
                text.Append(item.Text);
            }
            return text.ToString();
        }
    }

    public partial class ToolTipItemCollection : List<BaseToolTipItem>
    {
        public ToolTipTitleItem AddTitle(string text) { var item = new ToolTipTitleItem { Text = text }; Add(item); return item; }
        public ToolTipSeparatorItem AddSeparator() { var item = new ToolTipSeparatorItem(); Add(item); return item; }
    }

    public partial class BaseToolTipItem { }
    public partial class ToolTipItem : BaseToolTipItem
    {
        public string Text { get; set; }
        public Image Image { get; set; }
    }
    public partial class ToolTipTitleItem : ToolTipItem { }
    public partial class ToolTipSeparatorItem : BaseToolTipItem { }
}

namespace DevExpress.XtraBars
{
    public partial class BarItem
    {
        private SuperToolTip superTip;
        private int imageIndex = -1;

        /// <summary>The item's tooltip; its text becomes the hint of the item's links.</summary>
        public SuperToolTip SuperTip
        {
            get => superTip;
            set { superTip = value; if (value != null) Hint = value.ToString(); }
        }

        /// <summary>The index of the item's glyph in the manager's Images (an ImageList or an ImageCollection).</summary>
        public int ImageIndex
        {
            get => imageIndex;
            set
            {
                imageIndex = value;
                Image image = null;
                if (Manager?.Images is ImageList list && value >= 0 && value < list.Images.Count) image = list.Images[value];
                else if (Manager?.Images is ImageCollection collection && value >= 0 && value < collection.Images.Count) image = collection.Images[value];
                if (image != null) Glyph = image;
            }
        }
    }

    public partial class BarButtonItem
    {
        public BorderStyles Border { get; set; }
    }

    public partial class BarItemLink
    {
        /// <summary>The alignment of the link's item in its bar.</summary>
        public BarItemLinkAlignment Alignment
        {
            get => Item.Alignment;
            set { Item.Alignment = value; Item.UpdateShown(); }
        }
    }

    public partial class BarButtonItemLink
    {
        /// <summary>Opens the drop-down of the link's button, where the link is shown.</summary>
        public void ShowPopup()
        {
            var button = (BarButtonItem)Item;
            var split = Shown.OfType<ToolStripSplitButton>().FirstOrDefault(s => s.Owner != null && s.Owner.Visible);
            if (split != null) { split.ShowDropDown(); return; }
            Point below = ScreenBounds.IsEmpty ? Control.MousePosition : new Point(ScreenBounds.Left, ScreenBounds.Bottom);
            if (button.DropDownControl is PopupMenu menu) menu.ShowPopup(below);
            else if (button.DropDownControl is PopupControlContainer container) container.ShowPopup(button.Manager, below);
        }
    }

    public partial class QueryShowPopupMenuEventArgs
    {
        /// <summary>Where the menu is to open, in screen coordinates.</summary>
        public Point Point => Position;
    }

    public partial class Bar
    {
        private readonly List<BarItemLink> mergedLinks = new List<BarItemLink>();

        /// <summary>Adds the links of another bar (a child's bar) after this bar's own links; UnMerge takes them out again.</summary>
        public void Merge(Bar bar)
        {
            if (bar == null || bar == this) return;
            foreach (BarItemLink link in bar.ItemLinks)
                mergedLinks.Add(ItemLinks.Add(link.Item, link.BeginGroup));
        }

        /// <summary>Removes the links that Merge added.</summary>
        public void UnMerge()
        {
            foreach (var link in mergedLinks) ItemLinks.Remove(link);
            mergedLinks.Clear();
        }
    }
}

namespace DevExpress.XtraBars.Ribbon
{
    public enum RibbonControlColorScheme { Default, Yellow, Blue, Green, Orange, DarkBlue, Teal, Purple, Red }

    public partial class BackstageViewControl
    {
        public RibbonControlColorScheme ColorScheme { get; set; }
        public BarAndDockingController Controller { get; set; }
    }

    public partial class BackstageViewTabItem
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public DevExpress.Utils.Drawing.ItemVerticalAlignment CaptionVerticalAlignment { get; set; }
        public DevExpress.Utils.Drawing.ItemHorizontalAlignment GlyphHorizontalAlignment { get; set; }
        public DevExpress.Utils.Drawing.ItemVerticalAlignment GlyphVerticalAlignment { get; set; }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public partial class GridColumn
    {
        private int minWidth = 20;

        /// <summary>The column's least width.</summary>
        public int MinWidth
        {
            get => minWidth;
            set { minWidth = value; if (Shown != null) Shown.MinimumWidth = Math.Max(2, value); }
        }
    }
}

namespace DevExpress.XtraEditors
{
    public partial class ScrollBarBase
    {
        private Point? pointer;
        private bool pointerDown;
        private bool tracking;

        protected virtual void OnValueChanged(EventArgs e) => ValueChanged?.Invoke(this, e);

        /// <summary>The parts of the scroll bar (buttons, thumb) and which of them the pointer is over, as the inner bar lays them out.</summary>
        public DevExpress.XtraEditors.ViewInfo.ScrollBarViewInfo ViewInfo
        {
            get
            {
                if (!tracking)
                {
                    tracking = true;
                    Bar.MouseMove += (s, e) => { pointer = e.Location; };
                    Bar.MouseLeave += (s, e) => { pointer = null; };
                    Bar.MouseDown += (s, e) => { pointerDown = true; };
                    Bar.MouseUp += (s, e) => { pointerDown = false; };
                }
                var info = new DevExpress.XtraEditors.ViewInfo.ScrollBarViewInfo();
                Rectangle client = ClientRectangle;
                bool vertical = Bar is System.Windows.Forms.VScrollBar;
                int length = vertical ? client.Height : client.Width;
                int thickness = vertical ? client.Width : client.Height;
                int button = Math.Min(vertical ? SystemInformation.VerticalScrollBarArrowHeight : SystemInformation.HorizontalScrollBarArrowWidth, length / 2);
                Func<int, int, Rectangle> part = (start, size) => vertical ? new Rectangle(client.X, client.Y + start, thickness, size) : new Rectangle(client.X + start, client.Y, size, thickness);
                info.TopButtonBounds = part(0, button);
                info.BottomButtonBounds = part(length - button, button);
                int track = length - 2 * button;
                int range = Maximum - Minimum + 1;
                info.IsThumbVisible = Enabled && track > 0 && range > LargeChange && LargeChange > 0;
                if (info.IsThumbVisible)
                {
                    int thumb = Math.Max(Math.Min(8, track), track * LargeChange / range);
                    int scrollable = Math.Max(1, range - LargeChange);
                    int offset = (int)((long)(track - thumb) * (Value - Minimum) / scrollable);
                    info.ThumbButtonBounds = part(button + offset, thumb);
                }
                if (pointer.HasValue)
                {
                    Point p = pointer.Value;
                    if (info.BottomButtonBounds.Contains(p)) info.State |= DevExpress.XtraEditors.ViewInfo.ScrollBarState.IncButtonHot;
                    if (info.TopButtonBounds.Contains(p)) info.State |= DevExpress.XtraEditors.ViewInfo.ScrollBarState.DecButtonHot;
                    if (info.IsThumbVisible && info.ThumbButtonBounds.Contains(p)) info.State |= DevExpress.XtraEditors.ViewInfo.ScrollBarState.ThumbHot;
                    if (pointerDown) info.State |= DevExpress.XtraEditors.ViewInfo.ScrollBarState.Pressed;
                }
                return info;
            }
        }
    }
}

namespace DevExpress.XtraEditors.ViewInfo
{
    [Flags]
    public enum ScrollBarState
    {
        Normal = 0,
        DecButtonHot = 1,
        IncButtonHot = 2,
        ThumbHot = 4,
        Pressed = 8
    }

    /// <summary>The bounds of a scroll bar's buttons and thumb, and its state.</summary>
    public partial class ScrollBarViewInfo
    {
        public Rectangle TopButtonBounds { get; internal set; }
        public Rectangle BottomButtonBounds { get; internal set; }
        public Rectangle ThumbButtonBounds { get; internal set; }
        public bool IsThumbVisible { get; internal set; }
        public ScrollBarState State { get; internal set; }
    }
}

namespace DevExpress.XtraEditors
{
    public partial class ComboBoxEdit
    {
        private ToolStrip extraButtonStrip;
        private string extraButtonsShown;
        private ButtonPressedEventHandler buttonClick;

        /// <summary>
        /// Raised when one of the buttons after the drop-down button (Properties.Buttons[1] and
        /// on, shown at the editor's right) is clicked.
        /// </summary>
        public event ButtonPressedEventHandler ButtonClick
        {
            add { EnsureExtraButtons(); buttonClick += value; }
            remove { buttonClick -= value; }
        }

        /// <summary>When set, the editor shows its text as a tooltip.</summary>
        public bool ShowToolTips
        {
            get => showToolTips;
            set { showToolTips = value; combo.TextChanged -= ShowTextTip; if (value) { combo.TextChanged += ShowTextTip; ShowTextTip(combo, EventArgs.Empty); } }
        }
        private bool showToolTips;
        private void ShowTextTip(object sender, EventArgs e) => ToolTip = combo.Text;

        private void EnsureExtraButtons()
        {
            if (extraButtonStrip != null) return;
            extraButtonStrip = new ToolStrip { Dock = DockStyle.Right, GripStyle = ToolStripGripStyle.Hidden, AutoSize = true, Padding = Padding.Empty, RenderMode = ToolStripRenderMode.System, CanOverflow = false };
            Controls.Add(extraButtonStrip);
            extraButtonStrip.SendToBack();
            Properties.Buttons.Changed += (s, e) => RebuildExtraButtons();
            Layout += (s, e) => RebuildExtraButtons();
            RebuildExtraButtons();
        }

        /// <summary>Shows the visible buttons after the first; rebuilt only when that set or their captions change.</summary>
        private void RebuildExtraButtons()
        {
            var shown = new System.Text.StringBuilder();
            for (int i = 1; i < Properties.Buttons.Count; i++)
            {
                var b = Properties.Buttons[i];
                if (b.Visible) shown.Append(i).Append(':').Append(b.Caption).Append(';');
            }
            if (shown.ToString() == extraButtonsShown) return;
            extraButtonsShown = shown.ToString();
            extraButtonStrip.Items.Clear();
            for (int i = 1; i < Properties.Buttons.Count; i++)
            {
                var button = Properties.Buttons[i];
                if (!button.Visible) continue;
                var item = new ToolStripButton(string.IsNullOrEmpty(button.Caption) ? "\u2026" : button.Caption, button.Image) { ToolTipText = button.ToolTip, Enabled = button.Enabled };
                item.Click += (s, e) =>
                {
                    var args = new ButtonPressedEventArgs(button);
                    buttonClick?.Invoke(this, args);
                    Properties.RaiseButtonClick(this, args);
                };
                extraButtonStrip.Items.Add(item);
            }
            extraButtonStrip.Visible = extraButtonStrip.Items.Count > 0;
        }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public partial class RepositoryItemComboBox
    {
        /// <summary>Whether the items' text may hold HTML tags.</summary>
        public DefaultBoolean AllowHtmlDraw { get; set; }
    }
}

namespace DevExpress.XtraEditors
{
    /// <summary>The vertical scroll bar of a scrollable control, over the control's own scroll properties.</summary>
    public partial class VerticalScroll
    {
        private readonly ScrollProperties properties;
        internal VerticalScroll(ScrollProperties properties) { this.properties = properties; }

        public int Minimum { get => properties.Minimum; set => properties.Minimum = value; }
        public int Maximum { get => properties.Maximum; set => properties.Maximum = value; }
        public int SmallChange { get => properties.SmallChange; set => properties.SmallChange = value; }
        public int LargeChange { get => properties.LargeChange; set => properties.LargeChange = value; }
        public bool Visible { get => properties.Visible; set => properties.Visible = value; }

        /// <summary>The scroll position, kept between Minimum and Maximum.</summary>
        public int Value
        {
            get => properties.Value;
            set => properties.Value = Math.Max(properties.Minimum, Math.Min(properties.Maximum, value));
        }
    }
}

namespace DevExpress.XtraTab
{
    public partial class XtraTabPage
    {
        public new DevExpress.XtraEditors.VerticalScroll VerticalScroll => new DevExpress.XtraEditors.VerticalScroll(base.VerticalScroll);
    }
}
