// Stand-in for the DevExpress WinForms suite (not served by any registry): only the members this program calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }
    public enum BarItemLinkAlignment { Default, Left, Right }
    public enum BarItemPaintStyle { Standard, Caption, CaptionInMenu, CaptionGlyph }
    public enum BarItemCaptionAlignment { Default, Left, Right, Top, Bottom }
    public enum BarButtonStyle { Default, Check, DropDown, CheckDropDown }
    public enum BarDockStyle { None, Left, Top, Right, Bottom, Standalone }
    [Flags] public enum BarCanDockStyle { Floating = 1, Left = 2, Top = 4, Right = 8, Bottom = 16, Standalone = 32, All = 63 }
    public enum BarItemEventFireMode { Default, Immediate, Postponed }
    public enum BarMenuMerge { Add, MergeItems, Remove, Replace }

    public partial class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item, BarItemLink link) { Item = item; Link = link; }
        public BarItem Item { get; }
        public BarItemLink Link { get; }
    }
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public partial class QueryShowPopupMenuEventArgs : CancelEventArgs
    {
        public QueryShowPopupMenuEventArgs(PopupMenu menu, Control control, Point position) { Menu = menu; Control = control; Position = position; }
        public PopupMenu Menu { get; }
        public Control Control { get; }
        public Point Position { get; }
    }
    public delegate void QueryShowPopupMenuEventHandler(object sender, QueryShowPopupMenuEventArgs e);

    /// <summary>A key combination that runs a bar item.</summary>
    public partial class BarShortcut
    {
        public static readonly BarShortcut Empty = new BarShortcut(Keys.None);
        public BarShortcut(Keys key) { Key = key; }
        public BarShortcut(Shortcut shortcut) { Key = (Keys)shortcut; }
        public Keys Key { get; }
        public bool IsExist => Key != Keys.None;
        public override string ToString() => IsExist ? TypeDescriptor.GetConverter(typeof(Keys)).ConvertToString(Key) : "";
    }

    public partial class BarManagerProperties
    {
        public bool AllowLinkLighting { get; set; } = true;
    }

    public partial class BarOptions
    {
        public bool AllowQuickCustomization { get; set; } = true;
        public bool AllowRename { get; set; }
        public bool DisableClose { get; set; }
        public bool DisableCustomization { get; set; }
        public bool DrawDragBorder { get; set; } = true;
        public bool DrawSizeGrip { get; set; }
        public bool MultiLine { get; set; }
        public bool RotateWhenVertical { get; set; } = true;
        public bool UseWholeRow { get; set; }
    }

    /// <summary>Shared paint settings of bar managers.</summary>
    public partial class BarAndDockingController : Component, ISupportInitialize
    {
        public BarAndDockingController() { }
        public BarAndDockingController(IContainer container) { container?.Add(this); }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public BarManagerProperties PropertiesBar { get; } = new BarManagerProperties();
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    /// <summary>
    /// A link of an item in a bar or a menu. Each link shows as a ToolStripItem; the item's changes of
    /// caption, picture, state and visibility are written into every one of its links' ToolStripItems.
    /// </summary>
    public partial class BarItemLink
    {
        private string caption;
        internal readonly List<ToolStripItem> Shown = new List<ToolStripItem>();

        internal BarItemLink(BarItem item, bool beginGroup) { Item = item; BeginGroup = beginGroup; }

        public BarItem Item { get; }
        public bool BeginGroup { get; set; }
        public string Caption
        {
            get => caption ?? Item.Caption;
            set { caption = value; Item.UpdateShown(); }
        }
        public bool Visible => Item.Visibility != BarItemVisibility.Never;
        public Rectangle ScreenBounds
        {
            get
            {
                var shown = Shown.FirstOrDefault(s => s.Owner != null && s.Owner.Visible);
                return shown == null ? Rectangle.Empty : shown.Owner.RectangleToScreen(shown.Bounds);
            }
        }
    }

    public partial class BarButtonItemLink : BarItemLink
    {
        internal BarButtonItemLink(BarItem item, bool beginGroup) : base(item, beginGroup) { }
    }

    public partial class BarEditItemLink : BarItemLink
    {
        internal BarEditItemLink(BarItem item, bool beginGroup) : base(item, beginGroup) { }
        public Control ActiveEditor => Shown.OfType<ToolStripControlHost>().Select(h => h.Control).FirstOrDefault();
    }

    /// <summary>The links of a bar, a sub-menu or a popup menu, in order.</summary>
    public partial class BarItemLinkCollection : IEnumerable
    {
        private readonly List<BarItemLink> list = new List<BarItemLink>();
        internal event EventHandler Changed;

        public int Count => list.Count;
        public BarItemLink this[int index] => list[index];

        public BarItemLink Add(BarItem item) => Add(item, false);
        public BarItemLink Add(BarItem item, bool beginGroup)
        {
            var link = item.CreateLink(beginGroup);
            list.Add(link);
            Changed?.Invoke(this, EventArgs.Empty);
            return link;
        }
        public void Remove(BarItemLink link) { if (list.Remove(link)) { link.Item.Links.Remove(link); Changed?.Invoke(this, EventArgs.Empty); } }
        public void Remove(BarItem item) { foreach (var l in list.Where(l => l.Item == item).ToList()) Remove(l); }
        public void Clear() { foreach (var l in list) l.Item.Links.Remove(l); list.Clear(); Changed?.Invoke(this, EventArgs.Empty); }
        public IEnumerator GetEnumerator() => list.ToList().GetEnumerator();
    }

    /// <summary>A designer-time description of a link: the item and whether a group begins before it.</summary>
    public partial class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) : this(item, false) { }
        public LinkPersistInfo(BarItem item, bool beginGroup) { Item = item; BeginGroup = beginGroup; }
        public BarItem Item { get; }
        public bool BeginGroup { get; }
    }

    /// <summary>LinkPersistInfo entries; each one added becomes a link of the owner.</summary>
    public partial class LinksInfo : CollectionBase
    {
        private readonly BarItemLinkCollection target;
        internal LinksInfo(BarItemLinkCollection target) { this.target = target; }
        public LinkPersistInfo this[int index] => (LinkPersistInfo)List[index];
        public int Add(LinkPersistInfo info) => List.Add(info);
        public void AddRange(LinkPersistInfo[] infos) { foreach (var i in infos) List.Add(i); }
        protected override void OnInsertComplete(int index, object value)
        {
            var info = (LinkPersistInfo)value;
            if (info.Item != null) target.Add(info.Item, info.BeginGroup);
        }
    }

    /// <summary>A command of a bar or a menu; clicking one of its links raises ItemClick here and on the manager.</summary>
    public partial class BarItem : Component
    {
        private string caption, hint;
        private Image glyph, largeGlyph;
        private bool enabled = true;
        private BarItemVisibility visibility;
        private BarShortcut itemShortcut = BarShortcut.Empty;
        private string shortcutKeyDisplayString;
        public readonly List<BarItemLink> Links = new List<BarItemLink>();

        public event ItemClickEventHandler ItemClick;
        public event ItemClickEventHandler ItemPress;

        public BarManager Manager { get; set; }
        public int Id { get; set; }
        public string Name { get; set; }
        public object Tag { get; set; }
        public string Description { get; set; }
        public BarItemLinkAlignment Alignment { get; set; }
        public BarItemPaintStyle PaintStyle { get; set; }
        public BarItemCaptionAlignment CaptionAlignment { get; set; }
        public BarMenuMerge MergeType { get; set; }
        public int MergeOrder { get; set; }

        public string Caption { get => caption ?? ""; set { caption = value; UpdateShown(); } }
        public string Hint { get => hint ?? ""; set { hint = value; UpdateShown(); } }
        public Image Glyph { get => glyph; set { glyph = value; UpdateShown(); } }
        public Image LargeGlyph { get => largeGlyph; set { largeGlyph = value; UpdateShown(); } }
        public bool Enabled { get => enabled; set { enabled = value; UpdateShown(); } }
        public BarItemVisibility Visibility { get => visibility; set { visibility = value; UpdateShown(); } }
        public BarShortcut ItemShortcut { get => itemShortcut; set { itemShortcut = value ?? BarShortcut.Empty; UpdateShown(); } }
        public string ShortcutKeyDisplayString { get => shortcutKeyDisplayString; set { shortcutKeyDisplayString = value; UpdateShown(); } }

        public BarItemLink[] LinksArray => Links.ToArray();

        internal BarItemLink CreateLink(bool beginGroup)
        {
            var link = NewLink(beginGroup);
            Links.Add(link);
            return link;
        }
        internal virtual BarItemLink NewLink(bool beginGroup) => new BarItemLink(this, beginGroup);

        public void PerformClick() => OnClick(Links.FirstOrDefault());

        internal void OnClick(BarItemLink link)
        {
            if (!Enabled) return;
            var e = new ItemClickEventArgs(this, link);
            ItemPress?.Invoke(this, e);
            ItemClick?.Invoke(this, e);
            Manager?.RaiseItemClick(e);
        }

        /// <summary>Makes the ToolStripItem that shows a link in a tool bar (inMenu false) or a menu (inMenu true).</summary>
        internal virtual ToolStripItem CreateToolStripItem(BarItemLink link, bool inMenu)
        {
            ToolStripItem t = inMenu ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton();
            t.Click += (s, e) => OnClick(link);
            return t;
        }

        internal void UpdateShown()
        {
            foreach (var link in Links)
                foreach (var t in link.Shown) Apply(link, t);
        }

        internal virtual void Apply(BarItemLink link, ToolStripItem t)
        {
            bool inMenu = t is ToolStripMenuItem;
            t.Text = link.Caption;
            t.Image = inMenu ? glyph : (largeGlyph ?? glyph);
            t.ToolTipText = string.IsNullOrEmpty(hint) ? link.Caption : hint;
            t.Enabled = enabled;
            t.Available = visibility != BarItemVisibility.Never && visibility != BarItemVisibility.OnlyInCustomizing;
            t.Alignment = Alignment == BarItemLinkAlignment.Right ? ToolStripItemAlignment.Right : ToolStripItemAlignment.Left;
            if (!inMenu)
            {
                bool caption = PaintStyle == BarItemPaintStyle.Caption || PaintStyle == BarItemPaintStyle.CaptionGlyph || t.Image == null
                    || (this is BarLargeButtonItem large && large.ShowCaptionOnBar);
                t.DisplayStyle = t.Image == null ? ToolStripItemDisplayStyle.Text : caption ? ToolStripItemDisplayStyle.ImageAndText : ToolStripItemDisplayStyle.Image;
                t.TextImageRelation = CaptionAlignment == BarItemCaptionAlignment.Bottom ? TextImageRelation.ImageAboveText : TextImageRelation.ImageBeforeText;
            }
            if (t is ToolStripMenuItem mi)
                mi.ShortcutKeyDisplayString = shortcutKeyDisplayString ?? (itemShortcut.IsExist ? itemShortcut.ToString() : null);
        }

        /// <summary>Runs the item when its shortcut is pressed on the manager's form.</summary>
        internal bool ProcessShortcut(Keys keyData)
        {
            if (!itemShortcut.IsExist || itemShortcut.Key != keyData || !enabled || visibility == BarItemVisibility.Never) return false;
            OnClick(Links.FirstOrDefault());
            return true;
        }
    }

    public partial class BarButtonItem : BarItem
    {
        private bool down;
        public BarButtonItem() { }
        public BarButtonItem(BarManager manager, string caption) { Caption = caption; manager?.Items.Add(this); }

        public BarButtonStyle ButtonStyle { get; set; }
        public int GroupIndex { get; set; }
        public bool AllowAllUp { get; set; }
        public bool ActAsDropDown { get; set; }
        /// <summary>A PopupMenu or a PopupControlContainer shown as the button's drop-down.</summary>
        public object DropDownControl { get; set; }
        public event ItemClickEventHandler DownChanged;

        public bool Down
        {
            get => down;
            set { if (down == value) return; down = value; UpdateShown(); DownChanged?.Invoke(this, new ItemClickEventArgs(this, Links.FirstOrDefault())); }
        }

        internal override BarItemLink NewLink(bool beginGroup) => new BarButtonItemLink(this, beginGroup);

        internal override ToolStripItem CreateToolStripItem(BarItemLink link, bool inMenu)
        {
            if ((ButtonStyle == BarButtonStyle.DropDown || ButtonStyle == BarButtonStyle.CheckDropDown) && !inMenu)
            {
                var split = new ToolStripSplitButton();
                split.ButtonClick += (s, e) => { if (ActAsDropDown) split.ShowDropDown(); else OnClick(link); };
                split.DropDownOpening += (s, e) => { if (DropDownControl is PopupMenu menu) { split.DropDown = menu.Opening() ? menu.BuildMenu() : new ToolStripDropDownMenu(); } else if (DropDownControl is PopupControlContainer container) { split.DropDown = container.BuildDropDown(); } };
                split.DropDownItems.Add(new ToolStripSeparator());
                return split;
            }
            return base.CreateToolStripItem(link, inMenu);
        }

        internal override void Apply(BarItemLink link, ToolStripItem t)
        {
            base.Apply(link, t);
            if (t is ToolStripButton b) b.Checked = down;
            else if (t is ToolStripMenuItem m) m.Checked = down;
        }

        internal void Toggle()
        {
            if (ButtonStyle != BarButtonStyle.Check && ButtonStyle != BarButtonStyle.CheckDropDown) return;
            if (GroupIndex != 0 && Manager != null)
            {
                if (down && !AllowAllUp) return;
                foreach (var other in Manager.Items.OfType<BarButtonItem>().Where(o => o != this && o.GroupIndex == GroupIndex)) other.Down = false;
            }
            Down = !down;
        }
    }

    public partial class BarLargeButtonItem : BarButtonItem
    {
        public BarLargeButtonItem() { }
        public BarLargeButtonItem(BarManager manager, string caption) : base(manager, caption) { }
        public Image LargeGlyphDisabled { get; set; }
        public bool ShowCaptionOnBar { get; set; } = true;
    }

    /// <summary>A sub-menu; its links open in a drop-down.</summary>
    public partial class BarSubItem : BarItem
    {
        public BarSubItem()
        {
            LinksPersistInfo = new LinksInfo(ItemLinks);
        }
        public BarSubItem(BarManager manager, string caption) : this() { Caption = caption; manager?.Items.Add(this); }

        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        public LinksInfo LinksPersistInfo { get; }

        public BarItemLink AddItem(BarItem item) => ItemLinks.Add(item);
        public void AddItems(BarItem[] items) { foreach (var i in items) ItemLinks.Add(i); }

        internal override ToolStripItem CreateToolStripItem(BarItemLink link, bool inMenu)
        {
            ToolStripDropDownItem t = inMenu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
            t.DropDownItems.Add(new ToolStripSeparator());
            t.DropDownOpening += (s, e) =>
            {
                OnClick(link);
                BarLinkBuilder.Fill(t.DropDownItems, ItemLinks, true);
            };
            return t;
        }
    }

    /// <summary>A text shown on a bar.</summary>
    public partial class BarStaticItem : BarItem
    {
        public BarStaticItem() { }
        public bool AutoSize { get; set; }
        public int Width { get; set; }
        public StringAlignment TextAlignment { get; set; }
        internal override ToolStripItem CreateToolStripItem(BarItemLink link, bool inMenu)
        {
            var t = new ToolStripLabel();
            t.Click += (s, e) => OnClick(link);
            return t;
        }
    }

    /// <summary>An editor on a bar: the repository item's editor hosted in a ToolStripControlHost; EditValue is shared.</summary>
    public partial class BarEditItem : BarItem
    {
        private object editValue;
        public RepositoryItem Edit { get; set; }
        public int Width { get; set; } = 100;
        public event EventHandler EditValueChanged;

        public object EditValue
        {
            get => editValue;
            set
            {
                if (Equals(editValue, value)) return;
                editValue = value;
                foreach (var link in Links)
                    foreach (var h in link.Shown.OfType<ToolStripControlHost>())
                        if (h.Control is DevExpress.XtraEditors.BaseEdit be) be.EditValue = value;
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        internal override BarItemLink NewLink(bool beginGroup) => new BarEditItemLink(this, beginGroup);

        internal override ToolStripItem CreateToolStripItem(BarItemLink link, bool inMenu)
        {
            var editor = EditorFor(Edit);
            editor.Width = Width;
            editor.EditValue = editValue;
            editor.EditValueChanged += (s, e) => EditValue = editor.EditValue;
            return new ToolStripControlHost(editor) { AutoSize = false, Width = Width };
        }

        private static DevExpress.XtraEditors.BaseEdit EditorFor(RepositoryItem item)
        {
            DevExpress.XtraEditors.BaseEdit editor;
            switch (item)
            {
                case RepositoryItemComboBox combo:
                    var ce = new DevExpress.XtraEditors.ComboBoxEdit();
                    ce.Properties.Items.AddRange(combo.Items.Cast<object>().ToArray());
                    ce.Properties.TextEditStyle = combo.TextEditStyle;
                    editor = ce;
                    break;
                case RepositoryItemPopupContainerEdit popup:
                    var pe = new DevExpress.XtraEditors.PopupContainerEdit();
                    pe.Properties.PopupControl = popup.PopupControl;
                    pe.QueryResultValue += (s, e) => popup.RaiseQueryResultValue(s, e);
                    editor = pe;
                    break;
                default:
                    editor = new DevExpress.XtraEditors.TextEdit();
                    break;
            }
            editor.EditValueChanged += (s, e) => item?.RaiseEditValueChanged(s);
            editor.KeyDown += (s, e) => item?.RaiseKeyDown(s, e);
            return editor;
        }
    }

    /// <summary>Fills ToolStrip item collections from links.</summary>
    internal static class BarLinkBuilder
    {
        internal static void Fill(ToolStripItemCollection items, BarItemLinkCollection links, bool inMenu)
        {
            foreach (ToolStripItem old in items.Cast<ToolStripItem>().ToList()) { Forget(old); }
            items.Clear();
            bool first = true;
            foreach (BarItemLink link in links)
            {
                if (link.BeginGroup && !first) items.Add(new ToolStripSeparator());
                var t = link.Item.CreateToolStripItem(link, inMenu);
                t.Tag = link;
                items.Add(t);
                link.Shown.Add(t);
                link.Item.Apply(link, t);
                first = false;
            }
        }

        internal static void Forget(ToolStripItem t)
        {
            if (t.Tag is BarItemLink link) link.Shown.Remove(t);
        }
    }

    /// <summary>A tool bar or menu bar: a ToolStrip that shows its links, placed in the manager's dock control of its DockStyle.</summary>
    public partial class Bar : IDisposable
    {
        private BarManager manager;
        private BarDockStyle dockStyle = BarDockStyle.Top;
        private StandaloneBarDockControl standalone;
        private bool visible = true;
        internal readonly ToolStrip Strip = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = System.Windows.Forms.DockStyle.Top, Stretch = true };

        public Bar()
        {
            BarAppearance.Normal.Changed += (s, e) => { if (BarAppearance.Normal.Options.UseBackColor) Strip.BackColor = BarAppearance.Normal.BackColor; };
            LinksPersistInfo = new LinksInfo(ItemLinks);
            ItemLinks.Changed += (s, e) => Rebuild();
        }
        public Bar(BarManager manager, string name) : this() { BarName = name; manager?.Bars.Add(this); }

        public string BarName { get; set; }
        public BarAppearance BarAppearance { get; } = new BarAppearance();
        public string Text { get => Strip.Text; set => Strip.Text = value; }
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public Point FloatLocation { get; set; }
        public BarCanDockStyle CanDockStyle { get; set; } = BarCanDockStyle.All;
        public BarOptions OptionsBar { get; } = new BarOptions();
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        public LinksInfo LinksPersistInfo { get; }

        public BarManager Manager
        {
            get => manager;
            internal set { manager = value; manager?.Arrange(); }
        }

        public BarDockStyle DockStyle { get => dockStyle; set { dockStyle = value; manager?.Arrange(); } }
        public StandaloneBarDockControl StandaloneBarDockControl { get => standalone; set { standalone = value; manager?.Arrange(); } }
        public bool Visible { get => visible; set { visible = value; Strip.Visible = value; } }

        public BarItemLink AddItem(BarItem item) => ItemLinks.Add(item);
        public void AddItems(BarItem[] items) { foreach (var i in items) ItemLinks.Add(i); }

        internal void Rebuild()
        {
            Strip.SuspendLayout();
            BarLinkBuilder.Fill(Strip.Items, ItemLinks, false);
            Strip.ResumeLayout(true);
        }

        /// <summary>The control the bar belongs in, from its dock style.</summary>
        internal Control Target()
        {
            if (manager == null) return null;
            if (dockStyle == BarDockStyle.Standalone) return standalone;
            var dock = dockStyle == BarDockStyle.Bottom ? System.Windows.Forms.DockStyle.Bottom
                : dockStyle == BarDockStyle.Left ? System.Windows.Forms.DockStyle.Left
                : dockStyle == BarDockStyle.Right ? System.Windows.Forms.DockStyle.Right
                : System.Windows.Forms.DockStyle.Top;
            return manager.DockControls.Cast<BarDockControl>().FirstOrDefault(d => !(d is StandaloneBarDockControl) && d.Dock == dock);
        }

        public void Dispose() => Strip.Dispose();
    }

    public partial class BarAppearance
    {
        public AppearanceObject Normal { get; } = new AppearanceObject();
        public AppearanceObject Hovered { get; } = new AppearanceObject();
        public AppearanceObject Pressed { get; } = new AppearanceObject();
        public AppearanceObject Disabled { get; } = new AppearanceObject();
    }

    /// <summary>An area at an edge of the form that holds bars; it takes the height (or width) of its bars.</summary>
    public partial class BarDockControl : Panel
    {
        public BarDockControl() { AutoSize = true; AutoSizeMode = AutoSizeMode.GrowAndShrink; }
        public BarManager Manager { get; set; }

        protected override void OnControlAdded(ControlEventArgs e) { base.OnControlAdded(e); e.Control.Dock = Dock == DockStyle.Left || Dock == DockStyle.Right ? DockStyle.Left : DockStyle.Top; }
    }

    public partial class StandaloneBarDockControl : BarDockControl
    {
        private bool isVertical;
        public StandaloneBarDockControl() { AutoSize = false; }

        /// <summary>A vertical dock control stands its bars' items one above the other.</summary>
        public bool IsVertical
        {
            get => isVertical;
            set { isVertical = value; foreach (Control control in Controls) Orient(control); }
        }

        protected override void OnControlAdded(ControlEventArgs e) { base.OnControlAdded(e); Orient(e.Control); }

        private void Orient(Control control)
        {
            if (!isVertical) return;
            control.Dock = DockStyle.None;
            if (control is ToolStrip strip) { strip.LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow; strip.AutoSize = true; }
        }
    }

    public partial class BarDockControls : CollectionBase
    {
        private readonly BarManager manager;
        internal BarDockControls(BarManager manager) { this.manager = manager; }
        public BarDockControl this[int index] => (BarDockControl)List[index];
        public int Add(BarDockControl control) => List.Add(control);
        protected override void OnInsertComplete(int index, object value) { ((BarDockControl)value).Manager = manager; manager.Arrange(); }
    }

    public partial class Bars : CollectionBase
    {
        private readonly BarManager manager;
        internal Bars(BarManager manager) { this.manager = manager; }
        public Bar this[int index] => (Bar)List[index];
        public Bar this[string name] => List.Cast<Bar>().FirstOrDefault(b => b.BarName == name);
        public int Add(Bar bar) => List.Add(bar);
        public void AddRange(Bar[] bars) { foreach (var b in bars) List.Add(b); }
        protected override void OnInsertComplete(int index, object value) => ((Bar)value).Manager = manager;
    }

    public partial class BarItems : CollectionBase
    {
        private readonly BarManager manager;
        internal BarItems(BarManager manager) { this.manager = manager; }
        public BarItem this[int index] => (BarItem)List[index];
        public BarItem this[string name] => List.Cast<BarItem>().FirstOrDefault(i => i.Name == name);
        public int Add(BarItem item) => List.Add(item);
        public void AddRange(BarItem[] items) { foreach (var i in items) List.Add(i); }
        public bool Contains(BarItem item) => List.Contains(item);
        public void Remove(BarItem item) => List.Remove(item);
        protected override void OnInsertComplete(int index, object value) => ((BarItem)value).Manager = manager;
    }

    public partial class PersistentRepository : Component
    {
        public RepositoryItemCollection Items { get; } = new RepositoryItemCollection();
    }
    public partial class RepositoryItemCollection : CollectionBase
    {
        public int Add(RepositoryItem item) => List.Add(item);
        public void AddRange(RepositoryItem[] items) { foreach (var i in items) List.Add(i); }
    }

    /// <summary>
    /// Owns the bars, items and dock controls of a form. Bars are placed as ToolStrips in the dock controls,
    /// item shortcuts work while the form has focus, and SetPopupContextMenu gives controls a PopupMenu.
    /// </summary>
    public partial class BarManager : Component, ISupportInitialize, IMessageFilter
    {
        private Control form;
        private Bar mainMenu;
        private readonly Dictionary<Control, PopupMenu> contextMenus = new Dictionary<Control, PopupMenu>();

        public BarManager()
        {
            Bars = new Bars(this);
            Items = new BarItems(this);
            DockControls = new BarDockControls(this);
        }
        public BarManager(IContainer container) : this() { container?.Add(this); }

        public Bars Bars { get; }
        public BarItems Items { get; }
        public BarDockControls DockControls { get; }
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public BarAndDockingController Controller { get; set; }
        public DevExpress.XtraBars.Docking.DockManager DockManager { get; set; }
        public ToolTipController ToolTipController { get; set; }
        public object Images { get; set; }
        public int MaxItemId { get; set; }
        public bool AllowCustomization { get; set; } = true;
        public bool AllowQuickCustomization { get; set; } = true;
        public bool AllowMoveBarOnToolbar { get; set; } = true;
        public bool AllowShowToolbarsPopup { get; set; } = true;
        public bool ShowFullMenus { get; set; }
        public bool ShowCloseButton { get; set; }
        public bool CloseButtonAffectAllTabs { get; set; }
        public bool TransparentEditors { get; set; }

        public event ItemClickEventHandler ItemClick;
        public event EventHandler CloseButtonClick;
        public event QueryShowPopupMenuEventHandler QueryShowPopupMenu;

        public Bar MainMenu
        {
            get => mainMenu;
            set { mainMenu = value; if (value != null) value.Strip.Stretch = true; }
        }

        /// <summary>The form or control whose dock controls hold the bars; its keys run item shortcuts.</summary>
        public Control Form
        {
            get => form;
            set
            {
                form = value;
                if (form != null && !filtering) { Application.AddMessageFilter(this); filtering = true; }
                Arrange();
            }
        }

        private bool filtering;

        /// <summary>
        /// Key presses in the manager's form reach the item shortcuts before the focused control and
        /// the form's own navigation (Tab, Ctrl+Tab) see them.
        /// </summary>
        bool IMessageFilter.PreFilterMessage(ref Message m)
        {
            const int WM_KEYDOWN = 0x100, WM_SYSKEYDOWN = 0x104;
            if ((m.Msg != WM_KEYDOWN && m.Msg != WM_SYSKEYDOWN) || form == null || form.IsDisposed)
                return false;
            System.Windows.Forms.Form owner = form as System.Windows.Forms.Form ?? form.FindForm();
            // A key aimed at no window (the focus left with a menu or dialog that closed) is the main window's,
            // where Windows hands the focus back.
            Control target = m.HWnd == IntPtr.Zero ? Application.OpenForms.Cast<System.Windows.Forms.Form>().FirstOrDefault() : Control.FromChildHandle(m.HWnd);
            if (owner == null || target == null || target.FindForm() != owner)
                return false;
            Keys keyData = (Keys)(m.WParam.ToInt64() & 0xFFFF) | Control.ModifierKeys;
            foreach (BarItem item in Items)
                if (item.ProcessShortcut(keyData)) return true;
            return false;
        }

        protected override void Dispose(bool disposing)
        {
            if (filtering)
            {
                Application.RemoveMessageFilter(this);
                filtering = false;
            }
            base.Dispose(disposing);
        }

        internal void RaiseItemClick(ItemClickEventArgs e)
        {
            if (e.Item is BarButtonItem b) b.Toggle();
            ItemClick?.Invoke(this, e);
        }

        /// <summary>Puts each bar's ToolStrip into its dock control.</summary>
        internal void Arrange()
        {
            foreach (Bar bar in Bars)
            {
                var target = bar.Target();
                if (target == null || bar.Strip.Parent == target) continue;
                target.Controls.Add(bar.Strip);
                bar.Rebuild();
            }
        }

        public void SetPopupContextMenu(Control control, PopupMenu menu)
        {
            if (control == null) return;
            if (contextMenus.ContainsKey(control)) Hook(control, false);
            if (menu == null) { contextMenus.Remove(control); return; }
            contextMenus[control] = menu;
            menu.Manager = menu.Manager ?? this;
            Hook(control, true);
        }

        /// <summary>As with WM_CONTEXTMENU, a right click on a child without a menu of its own reaches its parent's menu.</summary>
        private void Hook(Control control, bool on)
        {
            control.MouseUp -= OnContextMouseUp;
            if (on) control.MouseUp += OnContextMouseUp;
            foreach (Control child in control.Controls)
                if (!contextMenus.ContainsKey(child)) Hook(child, on);
        }

        public PopupMenu GetPopupContextMenu(Control control) => control != null && contextMenus.TryGetValue(control, out var m) ? m : null;

        private void OnContextMouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right) return;
            var control = (Control)sender;
            while (control != null && !contextMenus.ContainsKey(control)) control = control.Parent;
            if (control == null) return;
            var menu = GetPopupContextMenu(control);
            // A menu that has moved to another manager shows through that manager only.
            if (menu != null && menu.Manager != this) return;
            var args = new QueryShowPopupMenuEventArgs(menu, control, ((Control)sender).PointToScreen(e.Location));
            QueryShowPopupMenu?.Invoke(this, args);
            if (!args.Cancel) menu?.ShowPopup(args.Position);
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { Arrange(); foreach (Bar b in Bars) b.Rebuild(); }
    }

    /// <summary>A context menu of bar items, shown as a ContextMenuStrip.</summary>
    public partial class PopupMenu : Component, ISupportInitialize
    {
        private ContextMenuStrip strip;

        public PopupMenu() { LinksPersistInfo = new LinksInfo(ItemLinks); }
        public PopupMenu(IContainer container) : this() { container?.Add(this); }
        public PopupMenu(BarManager manager) : this() { Manager = manager; }

        public BarManager Manager { get; set; }
        public string Name { get; set; }
        public string MenuCaption { get; set; }
        public bool ShowCaption { get; set; }
        public BarItemLinkCollection ItemLinks { get; }  = new BarItemLinkCollection();
        public LinksInfo LinksPersistInfo { get; }
        public bool Opened => strip != null && strip.Visible;

        public event CancelEventHandler BeforePopup;
        public event EventHandler Popup;
        public event EventHandler CloseUp;

        public BarItemLink AddItem(BarItem item) => ItemLinks.Add(item);
        public void AddItems(BarItem[] items) { foreach (var i in items) ItemLinks.Add(i); }
        public void ClearLinks() => ItemLinks.Clear();

        internal ContextMenuStrip BuildMenu()
        {
            if (strip == null)
            {
                strip = new ContextMenuStrip();
                strip.Closed += (s, e) => CloseUp?.Invoke(this, EventArgs.Empty);
            }
            BarLinkBuilder.Fill(strip.Items, ItemLinks, true);
            if (ShowCaption && !string.IsNullOrEmpty(MenuCaption))
            {
                strip.Items.Insert(0, new ToolStripSeparator());
                strip.Items.Insert(0, new ToolStripLabel(MenuCaption) { Font = new Font(strip.Font, FontStyle.Bold) });
            }
            return strip;
        }

        /// <summary>Raises BeforePopup; false when a handler cancels the showing.</summary>
        internal bool Opening()
        {
            var e = new CancelEventArgs();
            BeforePopup?.Invoke(this, e);
            return !e.Cancel;
        }

        public void ShowPopup(Point screenPosition)
        {
            if (!Opening()) return;
            BuildMenu().Show(screenPosition);
            Popup?.Invoke(this, EventArgs.Empty);
        }

        public void ShowPopup(BarManager manager, Point screenPosition) { Manager = manager; ShowPopup(screenPosition); }
        public void HidePopup() => strip?.Close();

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }

        protected override void Dispose(bool disposing)
        {
            if (disposing) strip?.Dispose();
            base.Dispose(disposing);
        }
    }
}
