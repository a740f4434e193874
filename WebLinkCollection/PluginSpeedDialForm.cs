/*
 * Shows the items of a link list as a grid of thumbnail views inside a scrolling panel, with a
 * context menu and click handling for each link. SetLinkList swaps the current list under a lock,
 * moves the list's View back-reference to this form, and then runs RefreshThumbnails.
 * RefreshThumbnails matches the Thumbnails list to the item order, and LayoutThumbnails then
 * computes the grid geometry and the scroll range. A list-change message posts a deferred
 * RefreshContents, while resize and scroll events only lay the grid out again. Menu clicks are
 * sent to the thumbnail that last opened the popup.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CALVETO.Framework;
using CALVETO.Localization;
using DevExpress.LookAndFeel;
using DevExpress.XtraBars;
using Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties;

namespace WebLinkCollection
{
    public class PluginSpeedDialForm : PluginForm, IComponentsPublisher
    {
        private IContainer components;
        internal PopupMenu linkContextMenu;
        private BarManager barManager;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarButtonItem clearCaptureItem;
        private BarButtonItem emptyItem;

        /// <summary>
        /// The container is created on demand, so callers get a collection even before
        /// InitializeComponent has run.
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
            // Detaching the list first clears its View and removes the thumbnail views before the
            // component container is disposed.
            SetLinkList(null);
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The panel (393 wide at x 10) and the 16-pixel scroll bar (at x 403) fill the client area
        /// left by the 10/6 padding. The hidden emptyItem and clearCaptureItem use ids 0 and 1, so
        /// MaxItemId is 2.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            linkContextMenu = new PopupMenu(components);
            clearCaptureItem = new BarButtonItem();
            emptyItem = new BarButtonItem();
            barManager = new BarManager(components);
            barDockControlTop = new BarDockControl();
            barDockControlBottom = new BarDockControl();
            barDockControlLeft = new BarDockControl();
            barDockControlRight = new BarDockControl();
            ((ISupportInitialize)linkContextMenu).BeginInit();
            ((ISupportInitialize)barManager).BeginInit();
            SuspendLayout();

            Panel.Location = new Point(10, 6);
            Panel.Size = new Size(393, 430);
            Panel.TabStop = false;

            scrollBar.Location = new Point(403, 6);
            scrollBar.LookAndFeel.SkinName = PropertySystemCommunication.DecodeString(320167140);
            scrollBar.LookAndFeel.UseDefaultLookAndFeel = false;
            scrollBar.Size = new Size(16, 430);

            linkContextMenu.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
                new LinkPersistInfo(clearCaptureItem),
                new LinkPersistInfo(emptyItem)});
            linkContextMenu.Manager = barManager;
            linkContextMenu.Name = PropertySystemCommunication.GetCachedString(329907115);

            clearCaptureItem.Caption = PropertySystemCommunication.DecodeString3(1512833174);
            clearCaptureItem.Id = 0;
            clearCaptureItem.Name = PropertySystemCommunication.GetCachedString2(1875512462);
            clearCaptureItem.ItemClick += new ItemClickEventHandler(ClearCaptureItem_ItemClick);

            emptyItem.Caption = PropertySystemCommunication.DecodeString2(2134921228);
            emptyItem.Id = 1;
            emptyItem.Name = PropertySystemCommunication.DecodeString4(1169477446);
            emptyItem.Visibility = BarItemVisibility.Never;
            emptyItem.ItemClick += new ItemClickEventHandler(EmptyItem_ItemClick);

            barManager.AllowCustomization = false;
            barManager.AllowMoveBarOnToolbar = false;
            barManager.AllowQuickCustomization = false;
            barManager.DockControls.Add(barDockControlTop);
            barManager.DockControls.Add(barDockControlBottom);
            barManager.DockControls.Add(barDockControlLeft);
            barManager.DockControls.Add(barDockControlRight);
            barManager.Form = this;
            barManager.Items.AddRange(new BarItem[] { clearCaptureItem, emptyItem });
            barManager.MaxItemId = 2;

            barDockControlTop.CausesValidation = false;
            barDockControlTop.Dock = DockStyle.Top;
            barDockControlTop.Location = new Point(10, 6);
            barDockControlTop.Size = new Size(409, 0);

            barDockControlBottom.CausesValidation = false;
            barDockControlBottom.Dock = DockStyle.Bottom;
            barDockControlBottom.Location = new Point(10, 436);
            barDockControlBottom.Size = new Size(409, 0);

            barDockControlLeft.CausesValidation = false;
            barDockControlLeft.Dock = DockStyle.Left;
            barDockControlLeft.Location = new Point(10, 6);
            barDockControlLeft.Size = new Size(0, 430);

            barDockControlRight.CausesValidation = false;
            barDockControlRight.Dock = DockStyle.Right;
            barDockControlRight.Location = new Point(419, 6);
            barDockControlRight.Size = new Size(0, 430);

            Appearance.BackColor = SystemColors.Window;
            Appearance.Options.UseBackColor = true;
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            DoubleBuffered = true;
            Location = new Point(400, 200);
            LookAndFeel.Style = LookAndFeelStyle.Flat;
            LookAndFeel.UseDefaultLookAndFeel = false;
            Name = PropertySystemCommunication.DecodeString4(1169477447);
            Padding = new Padding(10, 6, 0, 6);
            Size = new Size(419, 442);
            Controls.SetChildIndex(barDockControlTop, 0);
            Controls.SetChildIndex(barDockControlBottom, 0);
            Controls.SetChildIndex(barDockControlRight, 0);
            Controls.SetChildIndex(barDockControlLeft, 0);
            Controls.SetChildIndex(scrollBar, 0);
            Controls.SetChildIndex(Panel, 0);
            ((ISupportInitialize)linkContextMenu).EndInit();
            ((ISupportInitialize)barManager).EndInit();
            ResumeLayout(false);
        }

        public override void RaiseMessage(MessageInfo info)
        {
            // The message goes to ReceiveMessage first, then the list-change case is handled, and
            // the base handler runs last.
            this.ReceiveMessage<PluginSpeedDialForm>(this, info, 0);
            // Only this id is treated as carrying ListChangedEventArgs, because the cast would
            // fail for other data.
            if (info.Id == 2232712)
                OnListChanged((ListChangedEventArgs)info.Data);
            base.RaiseMessage(info);
        }

        private LinkInfoList m_Items = null;
        internal LinkInfoList GetLinkList() { return m_Items; }

        /// <summary>
        /// Sets thumbnail height as a fraction of cell width: a 181-pixel cell gives
        /// floor(0.75*181) = 135.
        /// </summary>
        private float old_area_ratio = 0.75f;

        internal void SetLinkList(LinkInfoList list)
        {
            // The check outside the lock is a fast path. It is repeated inside the lock because
            // another thread may have set the same list in between.
            if (object.ReferenceEquals(list, m_Items)) return;

            lock (m_Items_sync)
            {
                if (object.ReferenceEquals(list, m_Items)) return;

                LinkInfoList old_items = m_Items;

                m_Items = list;

                // The old list's View is cleared under that list's own Sync lock before the new
                // list claims this form.
                if (old_items != null)
                    lock (old_items.Sync)
                        old_items.View = null;

                if (m_Items != null)
                    lock (m_Items.Sync)
                        m_Items.View = this;

                RefreshThumbnails();

                CheckVisibility();
            }
        }

        /// <summary>
        /// After RefreshThumbnails, index i here and child index i in Panel.Controls both hold the
        /// view for m_Items[i].
        /// </summary>
        public readonly List<LinkInfoView> Thumbnails = new List<LinkInfoView>();

        private void RefreshThumbnails()
        {
            // With no list, every view drops its LinkInfo and leaves the panel. Removal errors are
            // ignored so that clearing still finishes.
            if (m_Items == null)
            {
                if (Thumbnails.Count > 0)
                {
                    foreach (var view in Thumbnails)
                    {
                        view.LinkInfo = null;

                        try
                        {
                            Panel.Controls.Remove(view);
                        }
                        catch
                        {
                        }
                    }

                    Thumbnails.Clear();
                }
                return;
            }

            // Alignment
            bool alignment_is_valid = false;


            // Invariant: before step n, Thumbnails[0..n-1] already match m_Items[0..n-1].
            int n = 0;
            while (n < m_Items.Count)
            {
                LinkInfo new_item = m_Items[n];

                // повторяються - то просто задаєм порядок повторів
                {
                    // The search starts at n so that views already matched are not reused. For
                    // items [A,B,A] with views [A,B], step 2 finds nothing and a second A view is
                    // inserted.
                    int real_pos = Thumbnails.FindIndex(n,
                        (LinkInfoView v) =>
                            (object)v.LinkInfo == new_item
                        );

                    if (real_pos < 0)
                    {
                        LinkInfoView new_view = new LinkInfoView() { SpeedDial = this, LinkInfo = new_item };
                        new_view.LinkClick += OnLinkClick;
                        Thumbnails.Insert(n, new_view);
                        Panel.Controls.Add(new_view);
                        Panel.Controls.SetChildIndex(new_view, n);
                        alignment_is_valid = true;
                    }
                    else if (real_pos > n)
                    {
                        var to_move = Thumbnails[real_pos];
                        Thumbnails.RemoveAt(real_pos);
                        Thumbnails.Insert(n, to_move);
                        Panel.Controls.SetChildIndex(to_move, n);
                        alignment_is_valid = true;
                    }
                }

                ++n;
            }

            // Every view past the item count is left over after matching, so it is removed from
            // the end.
            while (Thumbnails.Count > m_Items.Count)
            {
                Panel.TabStop = true;
                var to_remove = Thumbnails[Thumbnails.Count - 1];
                Panel.Controls.Remove(to_remove);
                Thumbnails.Remove(to_remove);
                alignment_is_valid = true;
                Panel.TabStop = false;
            }

            // The grid is laid out again only when a view was added, moved or removed.
            if (alignment_is_valid)
                LayoutThumbnails();
        }

        /// <summary>
        /// Blocks re-entry while a layout pass is running, for example from the resize or scroll
        /// handlers that call LayoutThumbnails.
        /// </summary>
        private bool in_alignment = false;
        internal void LayoutThumbnails()
        {
            if (in_alignment) return;
            if (Thumbnails.Count == 0)
                return;

            in_alignment = true;

            // # 1 - obtain the number of rows and columns
            int clientWidth = Panel.Width - 10;
            // The integer division runs before Floor. A panel 393 wide gives clientWidth 383 and
            // (383+20)/180 = 2 columns.
            int columns = (int)Math.Floor(((float)((clientWidth + 20) / 180)));

            if (columns == 0)
                columns = 1;


            // Ceiling division: 5 thumbnails in 2 columns need 3 rows.
            int rows = (Thumbnails.Count + columns - 1) / columns;
            bool isNeedVScroll = false;

            // # 2 - compute cell width, and thumbnail sizes
            int horzMargin = 20;
            int cellW, vertMargin = 20;

            // Example: (383 - 20*1)/2 = 181, which gives a height of 135 and requiredHeight 10 +
            // 3*155 - 20 = 455.
            cellW = (clientWidth - horzMargin * (columns - 1)) / columns;

            var thumbnailHeight = (int)Math.Floor(old_area_ratio * cellW);

            var requiredHeight = 10 + rows * (thumbnailHeight + vertMargin) - vertMargin;

            if (requiredHeight > Panel.ClientSize.Height)
            {
                // If shrinking each row's margin by a third of 20 is still not enough (455-20 =
                // 435 > 430), scrolling is used. Otherwise the excess comes out of the vertical
                // margin: at a height of 440, (455-440)/3 = 5, so vertMargin becomes 15.
                int vexttopad = rows * 20 / 3;
                if (requiredHeight - vexttopad > Panel.ClientSize.Height)
                {
                    isNeedVScroll = true;
                    // With scrolling, the width left over is spread between the columns:
                    // 393-4-2*181 = 27, so horzMargin becomes 27.
                    int freeWidth = Panel.Width - 4 - columns * cellW;
                    if (columns != 1)
                        horzMargin = freeWidth / (columns - 1);
                }
                else
                {
                    int SnapshotSize = (requiredHeight - Panel.ClientSize.Height) / rows;
                    vertMargin -= SnapshotSize;
                }
            }

            scrollBar.Visible = isNeedVScroll;

            if (isNeedVScroll)
            {
                // Maximum is the overflow plus one row step with LargeChange equal to that step.
                // The value can therefore reach overflow+1, for example Maximum 180 and maxScroll
                // 26 for an overflow of 25.
                int totalHeight = 10 + rows * (thumbnailHeight + vertMargin) - vertMargin;
                int overflow = totalHeight - Panel.ClientSize.Height;
                int rowStep = thumbnailHeight + vertMargin;
                scrollBar.Minimum = 0;
                scrollBar.Maximum = overflow + rowStep;
                scrollBar.SmallChange = rowStep / 3;
                scrollBar.LargeChange = rowStep;
            }

            // When no scroll bar is needed, this uses whatever range the scroll bar already held.
            int maxScroll = scrollBar.Maximum - scrollBar.LargeChange + 1;

            Point panelPoint = Panel.AutoScrollPosition;
            int y_start;
            y_start = panelPoint.Y;
            // The start offset is capped at maxScroll so the grid cannot be shifted past the
            // scroll range.
            if (y_start > maxScroll)
                y_start = maxScroll;

            // # 3
            int z;
            z = 0;
            int x_coordinate;
            x_coordinate = 0;
            int y_coordinate;
            y_coordinate = 0;

            int n;
            n = Thumbnails.Count;

            // Thumbnails are placed row by row, and the column resets at columns. With 2 columns,
            // thumbnail 3 goes to column 1, row 1.
            while (z < n)
            {
                LinkInfoView y;
                y = Thumbnails[z];
                y.SetBounds(
                    x_coordinate * (cellW + horzMargin),
                    y_start + 5 + y_coordinate * (thumbnailHeight + vertMargin),
                    cellW,
                    thumbnailHeight
                    );

                x_coordinate++;
                if (x_coordinate == columns)
                {
                    x_coordinate = 0;
                    y_coordinate++;
                }

                z++;
            }
            // The guard is cleared before CheckRepairScrollBarsVisibility, so a layout call made
            // during it is not ignored.
            in_alignment = false;

            CheckRepairScrollBarsVisibility();
        }

        public void FocusedIndexItemChanged(IndexItem focused)
        {
            try
            {
                // A null focus clears the grid. Any failure while switching lists is swallowed.
                SetLinkList(focused == null ? null : focused.LinkInfoList);
            }
            catch
            {
            }
        }

        private void OnListChanged(ListChangedEventArgs e)
        {
            // The refresh runs later through CALVETO.Defer.Post, keyed by the same number as the
            // message id, instead of inside the message handler.
            CALVETO.Defer.Post(
                RefreshContents,
                2232712L
                );
        }

        public override void ValidateForm(bool set_visibility)
        {
            // The form is visible only for a non-null, non-empty list.
            Visible = m_Items != null && m_Items.Count > 0;
            // Assigning only on a change avoids running OnBackColorChanged, which repaints every
            // thumbnail, on each validation.
            if (BackColor != GlassSettings.TransparentColor)
                BackColor = GlassSettings.TransparentColor;

            if (set_visibility && GetMessageTarget() != null)
            {
                // A hidden form also hides the message target control.
                if (!Visible)
                    ((Control)GetMessageTarget()).Visible = false;

                GetMessageTarget().BackgroundColor = Color.Transparent;
                GetMessageTarget().SetGlassMargins(new DwmMargins(true));
            }
            base.ValidateForm(set_visibility);
        }

        private LinkInfoView last_popup_thumbnail;

        internal void ShowLinkMenu(LinkInfoView view, MouseEventArgs e)
        {
            // Remembered so that the menu item handlers act on the thumbnail that opened the
            // popup.
            last_popup_thumbnail = view;
            linkContextMenu.ShowPopup(e.Location);
        }

        private void OnLinkClick(LinkInfoView view)
        {
            LinkInfo link = view.LinkInfo;

            Controller bob = this.Plugin.PluginsController.host.LoadController();

            Browsers.BrowsersEnum preferred_browser = link.PreferredBrowser;
            // A link that prefers the System browser falls back to the browser in the controller
            // settings.
            if (preferred_browser == Browsers.BrowsersEnum.System)
                preferred_browser = bob.GetSettings().Browser;

            // The path is built from the index cache folder, the index item's file name and a
            // suffix.
            ShellPathInfo path_info = ((Index)(object)GetLinkList().IndexItem.Index).CacheFolder.Combine(
                new string[] {
                    string.Concat(
                        GetLinkList().IndexItem.File.Name,
                        PropertySystemCommunication.GetDecodedString(257379852))
                });

            Localization.OpenUrlForm.OpenUrl((URLInfo)link.Link, preferred_browser, path_info, null, bob.GetSettings(), bob);
        }

        /// <summary>
        /// Lock object for m_Items. As a field initializer, it exists before any constructor body
        /// runs.
        /// </summary>
        private object m_Items_sync = new object();

        public PluginSpeedDialForm() { this.InitializeComponent(); }
        public PluginSpeedDialForm(Plugin plugin)
            : base(plugin)
        {
            this.InitializeComponent();
            Lucene.Net.Index.KeepOnlyLastCommitDeletionPolicy.ApplyFormTranslation(this, 74, 87, 124);
            // A double-click on empty panel space opens the whole collection.
            Panel.DoubleClick += Panel_DoubleClick;
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            LayoutThumbnails();
        }


        protected override void OnMouseWheel(MouseEventArgs e)
        {
            // The wheel moves the scroll bar. The base handler is not called.
            scrollBar.MouseWheel(e);
        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            LinkInfoView view;
            using (var enumer = Thumbnails.GetEnumerator())
                while (enumer.MoveNext())
                {
                    view = enumer.Current;
                    // Each thumbnail takes the form's back color so the grid matches the form.
                    view.BackColor = BackColor;
                }
            base.OnBackColorChanged(e);
        }

        protected override void ScrollBar_ValueChanged(object sender, EventArgs e)
        {
            base.ScrollBar_ValueChanged(sender, e);
            // Scrolling lays the grid out again, and each thumbnail is shifted by the new start
            // offset.
            LayoutThumbnails();
        }

        private void Panel_DoubleClick(object sender, EventArgs e)
        {
            ((Controller)(object)this.GetLinkList().IndexItem.Index.Controller).BrowserForm.ShowCollection(this.GetLinkList().IndexItem);
        }

        private void ClearCaptureItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            // This uses the view stored by ShowLinkMenu.
            last_popup_thumbnail.OnClearCaptureItemClick(sender, e);
        }
        private void EmptyItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            last_popup_thumbnail.OnEmptyItemClick(sender, e);
        }

        private void RefreshContents()
        {
            // Thumbnails are updated before the visibility check, so the check sees the current
            // item count.
            RefreshThumbnails();
            CheckVisibility();
        }

        static internal void FlushWriter(System.IO.TextWriter writer, int b, int c)
        {
            // Flushes only when c XOR b equals 127, for example b = 0 and c = 127. For any other
            // pair it does nothing.
            switch (c ^ b) { case 127: writer.Flush(); break; }
        }
    }

}
