// Stand-in for the DevExpress WinForms suite (not served by any registry): only the members this program calls.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public enum HotTrackSelectMode { SelectItemOnHotTrack, SelectItemOnHotTrackEx, SelectItemOnClick }

    /// <summary>A list of items built on a ListBox: Items, or DataSource with DisplayMember.</summary>
    public partial class BaseListBoxControl : BaseControl
    {
        protected readonly ListBox List;

        public BaseListBoxControl() : this(new ListBox { IntegralHeight = false, BorderStyle = System.Windows.Forms.BorderStyle.None }) { }
        protected BaseListBoxControl(ListBox list)
        {
            List = list;
            Host(list);
            Items = new ListBoxItemCollection(list);
            Appearance.Changed += (s, e) => Appearance.ApplyTo(list);
            list.SelectedIndexChanged += (s, e) => SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
            list.SelectedValueChanged += (s, e) => SelectedValueChanged?.Invoke(this, EventArgs.Empty);
            list.MouseMove += (s, e) =>
            {
                if (!HotTrackItems || HotTrackSelectMode == HotTrackSelectMode.SelectItemOnClick) return;
                int i = list.IndexFromPoint(e.Location);
                if (i >= 0 && i != list.SelectedIndex) list.SelectedIndex = i;
            };
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public ListBoxItemCollection Items { get; }
        public bool HotTrackItems { get; set; }
        public HotTrackSelectMode HotTrackSelectMode { get; set; }
        public bool UseDisabledStatePainter { get; set; } = true;
        public BorderStyles BorderStyle
        {
            get => borderStyle;
            set { borderStyle = value; List.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
        }
        private BorderStyles borderStyle = BorderStyles.NoBorder;

        public event EventHandler SelectedIndexChanged;
        public event EventHandler SelectedValueChanged;

        public object DataSource { get => List.DataSource; set => List.DataSource = value; }
        public string DisplayMember { get => List.DisplayMember; set => List.DisplayMember = value; }
        public string ValueMember { get => List.ValueMember; set => List.ValueMember = value; }
        public int SelectedIndex { get => List.SelectedIndex; set => List.SelectedIndex = value; }
        public object SelectedItem { get => List.SelectedItem; set => List.SelectedItem = value; }
        public object SelectedValue { get => List.SelectedValue; set => List.SelectedValue = value; }
        public int ItemHeight { get => List.ItemHeight; set => List.ItemHeight = value; }
        public int ItemCount => List.Items.Count;
        public int IndexFromPoint(Point p) => List.IndexFromPoint(p);
        public object GetItem(int index) => List.Items[index];
        public string GetItemText(int index) => List.GetItemText(List.Items[index]);
        public void BeginUpdate() => List.BeginUpdate();
        public void EndUpdate() => List.EndUpdate();
    }

    public partial class ListBoxItemCollection : IEnumerable
    {
        private readonly ListBox list;
        internal ListBoxItemCollection(ListBox list) { this.list = list; }
        public int Count => list.Items.Count;
        public object this[int index] { get => list.Items[index]; set => list.Items[index] = value; }
        public int Add(object item) => list.Items.Add(item);
        public void AddRange(object[] items) => list.Items.AddRange(items);
        public void Insert(int index, object item) => list.Items.Insert(index, item);
        public void Remove(object item) => list.Items.Remove(item);
        public void RemoveAt(int index) => list.Items.RemoveAt(index);
        public void Clear() => list.Items.Clear();
        public int IndexOf(object item) => list.Items.IndexOf(item);
        public bool Contains(object item) => list.Items.Contains(item);
        public void BeginUpdate() => list.BeginUpdate();
        public void EndUpdate() => list.EndUpdate();
        public IEnumerator GetEnumerator() => list.Items.GetEnumerator();
    }

    public partial class ListBoxControl : BaseListBoxControl { }

    /// <summary>A list whose items show a picture from ImageList (index read from ImageIndexMember) before their text.</summary>
    public partial class BaseImageListBoxControl : BaseListBoxControl
    {
        public BaseImageListBoxControl() : base(new ListBox { IntegralHeight = false, BorderStyle = System.Windows.Forms.BorderStyle.None, DrawMode = DrawMode.OwnerDrawFixed })
        {
            List.DrawItem += DrawItem;
        }

        public object ImageList { get => imageList; set { imageList = value; if (Images?.ImageSize.Height + 2 > List.ItemHeight) List.ItemHeight = Images.ImageSize.Height + 2; List.Invalidate(); } }
        private object imageList;
        public string ImageIndexMember { get; set; }

        private ImageList Images => imageList as ImageList ?? (imageList as ImageCollection)?.ImageList;

        private void DrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index < 0 || e.Index >= List.Items.Count) return;
            var item = List.Items[e.Index];
            int x = e.Bounds.X + 2;
            var images = Images;
            if (images != null && !string.IsNullOrEmpty(ImageIndexMember))
            {
                var value = TypeDescriptor.GetProperties(item)[ImageIndexMember]?.GetValue(item);
                if (value is int index && index >= 0 && index < images.Images.Count)
                    e.Graphics.DrawImage(images.Images[index], x, e.Bounds.Y + (e.Bounds.Height - images.ImageSize.Height) / 2, images.ImageSize.Width, images.ImageSize.Height);
                x += images.ImageSize.Width + 4;
            }
            var textBounds = new Rectangle(x, e.Bounds.Y, e.Bounds.Right - x, e.Bounds.Height);
            TextRenderer.DrawText(e.Graphics, List.GetItemText(item), e.Font, textBounds, e.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
            e.DrawFocusRectangle();
        }
    }

    public partial class ImageListBoxControl : BaseImageListBoxControl { }

    /// <summary>A combo box whose items carry a value and a picture; EditValue is the chosen item's value.</summary>
    public partial class ImageComboBoxEdit : ComboBoxEdit
    {
        protected override RepositoryItem CreateProperties() => new RepositoryItemImageComboBox();
        public new RepositoryItemImageComboBox Properties => (RepositoryItemImageComboBox)base.Properties;
    }

    /// <summary>Picks a font family by name from the installed fonts.</summary>
    public partial class FontEdit : ComboBoxEdit
    {
        public FontEdit()
        {
            foreach (var family in FontFamily.Families) Properties.Items.Add(family.Name);
        }
    }

    /// <summary>A track bar (TrackBar) whose position is the EditValue.</summary>
    public partial class ZoomTrackBarControl : BaseEdit
    {
        private readonly TrackBar bar = new TrackBar { TickStyle = TickStyle.None, AutoSize = false };
        private bool showing;
        public ZoomTrackBarControl()
        {
            Host(bar);
            bar.ValueChanged += (s, e) => { if (!showing) EditValue = bar.Value; };
            Properties.Changed += (s, e) => { bar.Minimum = Properties.Minimum; bar.Maximum = Math.Max(Properties.Minimum, Properties.Maximum); bar.LargeChange = Properties.LargeChange; bar.SmallChange = Properties.SmallChange; };
        }
        protected override RepositoryItem CreateProperties() => new RepositoryItemZoomTrackBar();
        public new RepositoryItemZoomTrackBar Properties => (RepositoryItemZoomTrackBar)base.Properties;
        public int Value { get => bar.Value; set => EditValue = value; }
        protected override void ShowValue(object value)
        {
            showing = true;
            try
            {
                int v = Convert.ToInt32(value is float f ? Math.Round(f) : value is double d ? Math.Round(d) : value ?? 0);
                bar.Value = Math.Max(bar.Minimum, Math.Min(bar.Maximum, v));
            }
            finally { showing = false; }
        }
    }

    /// <summary>A progress bar (ProgressBar).</summary>
    public partial class ProgressBarControl : BaseEdit
    {
        private readonly ProgressBar bar = new ProgressBar();
        public ProgressBarControl() { Host(bar); Properties.Changed += (s, e) => { bar.Minimum = Properties.Minimum; bar.Maximum = Properties.Maximum; }; }
        protected override RepositoryItem CreateProperties() => new RepositoryItemProgressBar();
        public new RepositoryItemProgressBar Properties => (RepositoryItemProgressBar)base.Properties;
        public int Position { get => bar.Value; set => EditValue = value; }
        public void Increment(int value) => Position = Math.Min(bar.Maximum, bar.Value + value);
        protected override void ShowValue(object value) => bar.Value = Math.Max(bar.Minimum, Math.Min(bar.Maximum, Convert.ToInt32(value ?? 0)));
    }

    /// <summary>A scroll bar; VScrollBar is the vertical one (Windows Forms' VScrollBar).</summary>
    public partial class ScrollBarBase : BaseControl
    {
        protected readonly System.Windows.Forms.ScrollBar Bar;
        protected ScrollBarBase(System.Windows.Forms.ScrollBar bar)
        {
            Bar = bar;
            Host(bar);
            bar.Scroll += (s, e) => OnScroll(e);
            bar.ValueChanged += (s, e) => OnValueChanged(EventArgs.Empty);
        }
        public event ScrollEventHandler Scroll;
        public event EventHandler ValueChanged;
        protected virtual void OnScroll(ScrollEventArgs e) => Scroll?.Invoke(this, e);
        public int Value { get => Bar.Value; set => Bar.Value = value; }
        public int Minimum { get => Bar.Minimum; set => Bar.Minimum = value; }
        public int Maximum { get => Bar.Maximum; set => Bar.Maximum = value; }
        public int SmallChange { get => Bar.SmallChange; set => Bar.SmallChange = value; }
        public int LargeChange { get => Bar.LargeChange; set => Bar.LargeChange = value; }
    }

    public partial class VScrollBar : ScrollBarBase
    {
        public VScrollBar() : base(new System.Windows.Forms.VScrollBar()) { Width = SystemInformation.VerticalScrollBarWidth; }
    }

    public partial class ColorDialogOptions
    {
        public bool AllowTransparency { get; set; }
        public bool ShowTabs { get; set; } = true;
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public partial class ImageComboBoxItem
    {
        public ImageComboBoxItem() { }
        public ImageComboBoxItem(string description, object value, int imageIndex) { Description = description; Value = value; ImageIndex = imageIndex; }
        public string Description { get; set; }
        public object Value { get; set; }
        public int ImageIndex { get; set; } = -1;
        public override string ToString() => Description ?? Convert.ToString(Value);
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public enum ScrollThumbStyle { Rectangle, ArrowDownRight }

    public partial class RepositoryItemImageComboBox : RepositoryItemComboBox
    {
        public object SmallImages { get; set; }
    }

    public partial class RepositoryItemZoomTrackBar : RepositoryItem
    {
        private int minimum, maximum = 10, largeChange = 5, smallChange = 1;
        public int Minimum { get => minimum; set { minimum = value; OnChanged(); } }
        public int Maximum { get => maximum; set { maximum = value; OnChanged(); } }
        public int LargeChange { get => largeChange; set { largeChange = value; OnChanged(); } }
        public int SmallChange { get => smallChange; set { smallChange = value; OnChanged(); } }
        public ScrollThumbStyle ScrollThumbStyle { get; set; }
    }

    public partial class RepositoryItemProgressBar : RepositoryItem
    {
        private int minimum, maximum = 100;
        public int Minimum { get => minimum; set { minimum = value; OnChanged(); } }
        public int Maximum { get => maximum; set { maximum = value; OnChanged(); } }
    }

    /// <summary>A colour picker used as a bar editor; the colour is the EditValue, chosen in a ColorDialog.</summary>
    public partial class RepositoryItemColorPickEdit : RepositoryItemButtonEdit
    {
        public bool ShowWebColors { get; set; } = true;
        public bool ShowColorDialog { get; set; } = true;
        public DevExpress.XtraEditors.ColorDialogOptions ColorDialogOptions { get; } = new DevExpress.XtraEditors.ColorDialogOptions();
        public Color StartColor { get; set; }
    }
}
