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
