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
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraTab
{
    public enum TabHeaderLocation { Top, Bottom, Left, Right }
    public enum TabOrientation { Default, Horizontal, Vertical }
    [Flags] public enum TabButtons { None = 0, Prev = 1, Next = 2, Close = 4, Default = 8 }
    public enum TabButtonShowMode { Default, Always, WhenNeeded, Never }
    public enum ClosePageButtonShowMode { Default, InActiveTabPageHeader, InAllTabPageHeaders, InActiveTabPageAndTabControlHeader, InTabControlHeader }

    public partial class TabPageChangedEventArgs : EventArgs
    {
        public TabPageChangedEventArgs(XtraTabPage prevPage, XtraTabPage page) { PrevPage = prevPage; Page = page; }
        public XtraTabPage PrevPage { get; }
        public XtraTabPage Page { get; }
    }
    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

    public partial class TabPageChangingEventArgs : TabPageChangedEventArgs
    {
        public TabPageChangingEventArgs(XtraTabPage prevPage, XtraTabPage page) : base(prevPage, page) { }
        public bool Cancel { get; set; }
    }
    public delegate void TabPageChangingEventHandler(object sender, TabPageChangingEventArgs e);

    public partial class PageAppearance
    {
        public AppearanceObject Header { get; } = new AppearanceObject();
        public AppearanceObject HeaderActive { get; } = new AppearanceObject();
        public AppearanceObject PageClient { get; } = new AppearanceObject();
    }

    /// <summary>A page of an XtraTabControl: a TabPage.</summary>
    public partial class XtraTabPage : TabPage
    {
        public XtraTabPage() { UseVisualStyleBackColor = true; }
        public Image Image { get => image; set { image = value; (Parent as XtraTabControl)?.UpdateImages(); } }
        private Image image;
        public bool PageVisible
        {
            get => pageVisible;
            set { pageVisible = value; (Parent as XtraTabControl ?? owner)?.UpdatePageVisibility(this); }
        }
        private bool pageVisible = true;
        internal XtraTabControl owner;
        public PageAppearance Appearance { get; } = new PageAppearance();
        public string Tooltip { get => ToolTipText; set => ToolTipText = value; }

        protected DevExpress.XtraTab.ViewInfo.BaseTabPageViewInfo PageViewInfo
        {
            get
            {
                var tabs = Parent as XtraTabControl;
                int index = tabs == null ? -1 : tabs.BaseTabPages.IndexOf(this);
                return new DevExpress.XtraTab.ViewInfo.BaseTabPageViewInfo(index < 0 ? Rectangle.Empty : tabs.GetTabRect(index));
            }
        }

        protected DevExpress.XtraTab.ViewInfo.BaseTabControlViewInfo ViewInfo => (Parent as XtraTabControl)?.CreateViewInfo();
    }

    /// <summary>The pages of an XtraTabControl, in order, hidden pages included.</summary>
    public partial class XtraTabPageCollection : IEnumerable<XtraTabPage>
    {
        private readonly XtraTabControl owner;
        internal readonly List<XtraTabPage> All = new List<XtraTabPage>();
        internal XtraTabPageCollection(XtraTabControl owner) { this.owner = owner; }

        public int Count => All.Count;
        public XtraTabPage this[int index] => All[index];

        public XtraTabPage Add() => Add("");
        public XtraTabPage Add(string text) { var p = new XtraTabPage { Text = text }; Add(p); return p; }
        public void Add(XtraTabPage page) => Insert(All.Count, page);
        public void AddRange(XtraTabPage[] pages) { foreach (var p in pages) Add(p); }
        public void Insert(int index, XtraTabPage page)
        {
            if (All.Contains(page)) return;
            All.Insert(index, page);
            page.owner = owner;
            owner.UpdatePageVisibility(page);
        }
        public void Remove(XtraTabPage page)
        {
            if (!All.Remove(page)) return;
            owner.BaseTabPages.Remove(page);
        }
        public void RemoveAt(int index) => Remove(All[index]);
        public void Clear() { foreach (var p in All.ToList()) Remove(p); }
        public int IndexOf(XtraTabPage page) => All.IndexOf(page);
        public bool Contains(XtraTabPage page) => All.Contains(page);
        public IEnumerator<XtraTabPage> GetEnumerator() => All.ToList().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>Tabbed pages on a Windows Forms TabControl; raises SelectedPageChanging/SelectedPageChanged with the pages.</summary>
    public partial class XtraTabControl : TabControl, ISupportInitialize
    {
        private XtraTabPage lastSelected;
        private TabHeaderLocation headerLocation;
        private bool showTabHeader = true;
        private readonly ImageList images = new ImageList { ColorDepth = ColorDepth.Depth32Bit };

        public XtraTabControl()
        {
            TabPages = new XtraTabPageCollection(this);
        }

        public new XtraTabPageCollection TabPages { get; }
        internal TabPageCollection BaseTabPages => base.TabPages;

        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public PageAppearance AppearancePage { get; } = new PageAppearance();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public TabOrientation HeaderOrientation { get; set; }
        public DefaultBoolean HeaderAutoFill { get; set; }
        public TabButtons HeaderButtons { get; set; }
        public TabButtonShowMode HeaderButtonsShowMode { get; set; }
        public ClosePageButtonShowMode ClosePageButtonShowMode { get; set; }
        public BorderStyles BorderStyle { get; set; }
        public BorderStyles BorderStylePage { get; set; }

        public TabHeaderLocation HeaderLocation
        {
            get => headerLocation;
            set
            {
                headerLocation = value;
                Alignment = value == TabHeaderLocation.Bottom ? TabAlignment.Bottom : value == TabHeaderLocation.Left ? TabAlignment.Left : value == TabHeaderLocation.Right ? TabAlignment.Right : TabAlignment.Top;
            }
        }

        /// <summary>With DefaultBoolean.False the headers are hidden and only the selected page shows.</summary>
        public DefaultBoolean ShowTabHeader
        {
            get => showTabHeader ? DefaultBoolean.True : DefaultBoolean.False;
            set
            {
                showTabHeader = value != DefaultBoolean.False;
                if (showTabHeader) { Appearance0(); } else { SizeMode = TabSizeMode.Fixed; ItemSize = new Size(0, 1); Appearance0(); }
            }
        }
        private void Appearance0() { if (showTabHeader && ItemSize.Width == 0) { SizeMode = TabSizeMode.Normal; ItemSize = new Size(58, 18); } }

        public event TabPageChangedEventHandler SelectedPageChanged;
        public event TabPageChangingEventHandler SelectedPageChanging;
        public event EventHandler CloseButtonClick;

        public XtraTabPage SelectedTabPage
        {
            get => SelectedTab as XtraTabPage;
            set
            {
                if (value == null || !base.TabPages.Contains(value)) return;
                // Mono keeps the selected index when a page takes the place of the selected one, and
                // leaves the page now at that index hidden: it is selected anew.
                if (SelectedTab == value && !value.Visible)
                {
                    reselecting = true;
                    try { SelectedIndex = -1; } finally { reselecting = false; }
                }
                SelectedTab = value;
            }
        }
        private bool reselecting;

        public int SelectedTabPageIndex
        {
            get => SelectedTabPage == null ? -1 : TabPages.IndexOf(SelectedTabPage);
            set { if (value >= 0 && value < TabPages.Count) SelectedTabPage = TabPages[value]; }
        }

        protected DevExpress.XtraTab.ViewInfo.BaseTabControlViewInfo ViewInfo => CreateViewInfo();

        /// <summary>Tells whether the point (client coordinates) is on a page's header.</summary>
        public DevExpress.XtraTab.ViewInfo.XtraTabHitInfo CalcHitInfo(Point point)
        {
            for (int i = 0; i < base.TabPages.Count; i++)
                if (GetTabRect(i).Contains(point))
                    return new DevExpress.XtraTab.ViewInfo.XtraTabHitInfo(DevExpress.XtraTab.ViewInfo.XtraTabHitTest.PageHeader, (XtraTabPage)base.TabPages[i]);
            return new DevExpress.XtraTab.ViewInfo.XtraTabHitInfo(DevExpress.XtraTab.ViewInfo.XtraTabHitTest.None, null);
        }
        internal DevExpress.XtraTab.ViewInfo.BaseTabControlViewInfo CreateViewInfo() => new DevExpress.XtraTab.ViewInfo.BaseTabControlViewInfo(ClientRectangle, DisplayRectangle);

        public void BeginUpdate() => SuspendLayout();
        public void EndUpdate() => ResumeLayout(true);

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control is XtraTabPage page && !TabPages.Contains(page)) { TabPages.All.Add(page); page.owner = this; }
            UpdateImages();
        }

        internal void UpdatePageVisibility(XtraTabPage page)
        {
            bool shown = base.TabPages.Contains(page);
            if (page.PageVisible && !shown)
            {
                int index = TabPages.All.Where(p => p.PageVisible && base.TabPages.Contains(p)).Count(p => TabPages.All.IndexOf(p) < TabPages.All.IndexOf(page));
                base.TabPages.Insert(index, page);
            }
            else if (!page.PageVisible && shown) base.TabPages.Remove(page);
        }

        internal void UpdateImages()
        {
            images.Images.Clear();
            ImageList = images;
            foreach (XtraTabPage p in base.TabPages)
            {
                if (p.Image == null) { p.ImageIndex = -1; continue; }
                images.Images.Add(p.Image);
                p.ImageIndex = images.Images.Count - 1;
            }
        }

        protected override void OnSelecting(TabControlCancelEventArgs e)
        {
            base.OnSelecting(e);
            if (reselecting) return;
            var args = new TabPageChangingEventArgs(lastSelected, e.TabPage as XtraTabPage);
            SelectedPageChanging?.Invoke(this, args);
            if (args.Cancel) e.Cancel = true;
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (reselecting) return;
            var prev = lastSelected;
            lastSelected = SelectedTabPage;
            SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs(prev, lastSelected));
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { lastSelected = SelectedTabPage; }
    }
}

namespace DevExpress.XtraTab.ViewInfo
{
    /// <summary>Where a tab control's parts lie: the whole control and the page area.</summary>
    public partial class BaseTabControlViewInfo
    {
        public BaseTabControlViewInfo(Rectangle bounds, Rectangle pageClientBounds) { Bounds = bounds; PageClientBounds = pageClientBounds; }
        public Rectangle Bounds { get; }
        public Rectangle PageClientBounds { get; }
    }

    /// <summary>Where a page's header lies.</summary>
    public partial class BaseTabPageViewInfo
    {
        public BaseTabPageViewInfo(Rectangle bounds) { Bounds = bounds; }
        public Rectangle Bounds { get; }
    }

    public enum XtraTabHitTest { None, PageHeader, PageHeaderButtons, PageClient }

    public partial class XtraTabHitInfo
    {
        public XtraTabHitInfo(XtraTabHitTest hitTest, XtraTabPage page) { HitTest = hitTest; Page = page; }
        public XtraTabHitTest HitTest { get; }
        public XtraTabPage Page { get; }
    }
}
