// Stand-in for the DevExpress WinForms suite (not served by any registry): only the members this program calls.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraBars.Ribbon
{
    public partial class BackstageViewItemBase : Component
    {
        internal BackstageViewControl Owner;
        public string Name { get; set; }
    }

    public partial class BackstageViewItem : BackstageViewItemBase
    {
        private string caption;
        private Image glyph;
        public string Caption { get => caption ?? ""; set { caption = value; Owner?.Refresh(); } }
        public Image Glyph { get => glyph; set { glyph = value; Owner?.Refresh(); } }
        public bool Enabled { get; set; } = true;
        public event BackstageViewItemEventHandler ItemClick;
        internal void OnClick() => ItemClick?.Invoke(this, new BackstageViewItemEventArgs(this));
    }

    public partial class BackstageViewButtonItem : BackstageViewItem { }

    /// <summary>A tab of the backstage view: its ContentControl shows to the right of the item list when selected.</summary>
    public partial class BackstageViewTabItem : BackstageViewItem
    {
        private BackstageViewClientControl content;
        /// <summary>Shown only while this tab is the selected one.</summary>
        public BackstageViewClientControl ContentControl { get => content; set { content = value; Owner?.Place(this); } }
        public bool Selected { get => Owner?.SelectedTab == this; set { if (value && Owner != null) Owner.SelectedTab = this; } }
    }

    public partial class BackstageViewItemSeparator : BackstageViewItemBase { }

    public partial class BackstageViewClientControl : Panel { }

    public partial class BackstageViewItemEventArgs : EventArgs
    {
        public BackstageViewItemEventArgs(BackstageViewItem item) { Item = item; }
        public BackstageViewItem Item { get; }
    }
    public delegate void BackstageViewItemEventHandler(object sender, BackstageViewItemEventArgs e);

    public partial class BackstageViewControlItemCollecton : CollectionBase
    {
        private readonly BackstageViewControl owner;
        internal BackstageViewControlItemCollecton(BackstageViewControl owner) { this.owner = owner; }
        public BackstageViewItemBase this[int index] => (BackstageViewItemBase)List[index];
        public int Add(BackstageViewItemBase item) => List.Add(item);
        public void AddRange(BackstageViewItemBase[] items) { foreach (var i in items) List.Add(i); }
        protected override void OnInsertComplete(int index, object value) { ((BackstageViewItemBase)value).Owner = owner; owner.Refresh(); }
    }

    /// <summary>A list of buttons and tabs on the left (a ToolStrip) with the selected tab's content on the right.</summary>
    public partial class BackstageViewControl : Control, ISupportInitialize
    {
        private readonly ToolStrip list = new ToolStrip { Dock = DockStyle.Left, LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow, GripStyle = ToolStripGripStyle.Hidden, AutoSize = false, Width = 160 };
        private BackstageViewTabItem selectedTab;

        public BackstageViewControl()
        {
            Items = new BackstageViewControlItemCollecton(this);
            Controls.Add(list);
        }

        public BackstageViewControlItemCollecton Items { get; }
        public object Ribbon { get; set; }
        public event BackstageViewItemEventHandler ItemClick;
        public event BackstageViewItemEventHandler SelectedTabChanged;

        /// <summary>The index of the selected tab among all items (buttons and separators count).</summary>
        public int SelectedTabIndex
        {
            get => ((IList)Items).IndexOf(selectedTab);
            set { if (value >= 0 && value < Items.Count && Items[value] is BackstageViewTabItem tab) SelectedTab = tab; }
        }

        public BackstageViewTabItem SelectedTab
        {
            get => selectedTab;
            set
            {
                if (selectedTab == value) return;
                selectedTab = value;
                foreach (var item in Items.Cast<BackstageViewItemBase>().OfType<BackstageViewTabItem>())
                    Place(item);
                Refresh();
                SelectedTabChanged?.Invoke(this, new BackstageViewItemEventArgs(value));
            }
        }

        /// <summary>A tab's content fills the space right of the list, shown while its tab is selected.</summary>
        internal void Place(BackstageViewTabItem item)
        {
            if (item.ContentControl == null) return;
            if (item.ContentControl.Parent != this) Controls.Add(item.ContentControl);
            item.ContentControl.Dock = DockStyle.Fill;
            item.ContentControl.BringToFront();
            item.ContentControl.Visible = item == selectedTab;
        }

        public override void Refresh()
        {
            list.Items.Clear();
            foreach (BackstageViewItemBase item in Items)
            {
                if (item is BackstageViewItemSeparator) { list.Items.Add(new ToolStripSeparator()); continue; }
                var bvi = (BackstageViewItem)item;
                var button = new ToolStripButton(bvi.Caption, bvi.Glyph) { Enabled = bvi.Enabled, Checked = bvi == selectedTab, ImageAlign = ContentAlignment.MiddleLeft, TextAlign = ContentAlignment.MiddleLeft };
                button.Click += (s, e) =>
                {
                    if (bvi is BackstageViewTabItem tab) SelectedTab = tab;
                    bvi.OnClick();
                    ItemClick?.Invoke(this, new BackstageViewItemEventArgs(bvi));
                };
                list.Items.Add(button);
            }
            base.Refresh();
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit()
        {
            if (selectedTab == null) SelectedTab = Items.Cast<BackstageViewItemBase>().OfType<BackstageViewTabItem>().FirstOrDefault();
            else Refresh();
        }
    }
}

namespace DevExpress.XtraBars.Docking
{
    public enum DockingStyle { Float, Top, Bottom, Left, Right, Fill }

    /// <summary>A panel docked at an edge of the manager's form, with a caption.</summary>
    public partial class DockPanel : Panel
    {
        private DockingStyle dock = DockingStyle.Left;
        public DockManager DockManager { get; internal set; }
        public DockingStyle DockStyle
        {
            get => dock;
            set
            {
                dock = value;
                base.Dock = value == DockingStyle.Top ? System.Windows.Forms.DockStyle.Top : value == DockingStyle.Bottom ? System.Windows.Forms.DockStyle.Bottom
                    : value == DockingStyle.Right ? System.Windows.Forms.DockStyle.Right : value == DockingStyle.Fill ? System.Windows.Forms.DockStyle.Fill
                    : value == DockingStyle.Left ? System.Windows.Forms.DockStyle.Left : System.Windows.Forms.DockStyle.None;
            }
        }
    }

    public partial class DockPanelEventArgs : EventArgs
    {
        public DockPanelEventArgs(DockPanel panel) { Panel = panel; }
        public DockPanel Panel { get; }
    }
    public delegate void DockPanelEventHandler(object sender, DockPanelEventArgs e);

    public partial class DockPanelCancelEventArgs : DockPanelEventArgs
    {
        public DockPanelCancelEventArgs(DockPanel panel) : base(panel) { }
        public bool Cancel { get; set; }
    }
    public delegate void DockPanelCancelEventHandler(object sender, DockPanelCancelEventArgs e);

    public partial class EndDockingEventArgs : DockPanelEventArgs
    {
        public EndDockingEventArgs(DockPanel panel) : base(panel) { }
    }
    public delegate void EndDockingEventHandler(object sender, EndDockingEventArgs e);

    /// <summary>Owns the dock panels of a form.</summary>
    public partial class DockManager : Component, ISupportInitialize
    {
        public DockManager() { }
        public DockManager(IContainer container) { container?.Add(this); }
        public ContainerControl Form { get; set; }
        public DevExpress.XtraBars.BarAndDockingController Controller { get; set; }
        public DevExpress.XtraBars.BarManager MenuManager { get; set; }
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}

namespace DevExpress.XtraBars.Helpers.Docking { internal static class Namespace { } }
namespace DevExpress.XtraBars.Localization { internal static class Namespace { } }
