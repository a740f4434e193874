/*
 * Shows search results (TextRecord rows) in a read-only banded grid, stacking each row's
 * description, collection name and a five-line shell path. A double-click or Enter on a row calls
 * OpenEntry. OpenEntry finds the record's collection through the Controller service, shows that
 * collection in the browser view and navigates to the matching link. A record with an empty path,
 * or whose collection is not shown anywhere, is queued for removal from the Lucene index and
 * dropped from the grid. ValidateForm keeps the form hidden while no data source is set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CALVETO.Organizer;
using CALVETO.Framework;
using Localization;



namespace WebLinkCollection
{
    public class SearchForm : PluginForm
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraGrid.GridControl gridControl;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand toolbarBand;
        private DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView searchView;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn urlColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn entryColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit memoEdit;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand resultsBand;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn collectionColumn;

        private object syncRoot = new object();

        public SearchForm()
        {
            InitializeComponent();
        }

        public SearchForm(Plugin plugin)
            : base(plugin)
        {
            InitializeComponent();
            // The grid fills the panel and provides its own vertical scrolling, so the inherited
            // scroll bar is hidden.
            scrollBar.Visible = false;
        }
       

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        void InitializeComponent()
        {
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            this.searchView = new DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView();
            this.resultsBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.urlColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.collectionColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.entryColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.memoEdit = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.toolbarBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit)).BeginInit();
            this.Panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // Panel
            // 
            this.Panel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Panel.Appearance.Options.UseBackColor = true;
            this.Panel.AutoScroll = false;
            this.Panel.Controls.Add(this.gridControl);
            this.Panel.Location = new System.Drawing.Point(4, 4);
            this.Panel.Margin = new System.Windows.Forms.Padding(0);
            this.Panel.Size = new System.Drawing.Size(395, 434);
            this.Panel.TabStop = false;
            // 
            // scrollBar
            // 
            this.scrollBar.Location = new System.Drawing.Point(399, 4);
            this.scrollBar.LookAndFeel.SkinName = "Skin";
            this.scrollBar.LookAndFeel.UseDefaultLookAndFeel = false;
            this.scrollBar.Size = new System.Drawing.Size(16, 434);
            // 
            // gridControl
            // 
            this.gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl.Location = new System.Drawing.Point(0, 0);
            this.gridControl.MainView = this.searchView;
            this.gridControl.Margin = new System.Windows.Forms.Padding(0, 0, 8, 0);
            this.gridControl.Name = "MainForm";
            this.gridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.memoEdit});
            this.gridControl.Size = new System.Drawing.Size(395, 434);
            this.gridControl.TabIndex = 0;
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.searchView});
            // 
            // searchView
            // 
            this.searchView.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.resultsBand});
            this.searchView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.searchView.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.urlColumn,
            this.collectionColumn,
            this.entryColumn});
            this.searchView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.searchView.GridControl = this.gridControl;
            this.searchView.HorzScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Never;
            this.searchView.Name = "SearchTab";
            this.searchView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.searchView.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.searchView.OptionsBehavior.AllowIncrementalSearch = true;
            this.searchView.OptionsBehavior.Editable = false;
            this.searchView.OptionsBehavior.ReadOnly = true;
            this.searchView.OptionsCustomization.AllowFilter = false;
            this.searchView.OptionsCustomization.AllowGroup = false;
            this.searchView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.searchView.OptionsSelection.MultiSelect = true;
            this.searchView.OptionsSelection.UseIndicatorForSelection = false;
            this.searchView.OptionsView.RowAutoHeight = true;
            this.searchView.OptionsView.ShowBands = false;
            this.searchView.OptionsView.ShowColumnHeaders = false;
            this.searchView.OptionsView.ShowGroupPanel = false;
            this.searchView.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.searchView.OptionsView.ShowIndicator = false;
            this.searchView.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.searchView.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SearchView_KeyPress);
            this.searchView.DoubleClick += new System.EventHandler(this.SearchView_DoubleClick);
            // 
            // resultsBand
            // 
            this.resultsBand.Columns.Add(this.urlColumn);
            this.resultsBand.Columns.Add(this.collectionColumn);
            this.resultsBand.Columns.Add(this.entryColumn);
            this.resultsBand.Name = "FindToolbar";
            this.resultsBand.Width = 75;
            // 
            // urlColumn
            // 
            this.urlColumn.Caption = "URL";
            this.urlColumn.FieldName = "Description";
            this.urlColumn.Name = "URL";
            this.urlColumn.Visible = true;
            // 
            // collectionColumn
            // 
            this.collectionColumn.AppearanceCell.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.collectionColumn.AppearanceCell.Options.UseForeColor = true;
            this.collectionColumn.Caption = "Collection";
            this.collectionColumn.FieldName = "CollectionsView";
            this.collectionColumn.Name = "Collection";
            this.collectionColumn.RowIndex = 1;
            this.collectionColumn.Visible = true;
            // 
            // entryColumn
            // 
            this.entryColumn.Caption = "Entry";
            this.entryColumn.ColumnEdit = this.memoEdit;
            this.entryColumn.FieldName = "ShellPath";
            this.entryColumn.Name = "Entry";
            this.entryColumn.RowCount = 5;
            this.entryColumn.RowIndex = 2;
            this.entryColumn.Visible = true;
            // 
            // memoEdit
            // 
            this.memoEdit.AllowFocused = false;
            this.memoEdit.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.memoEdit.LinesCount = 5;
            this.memoEdit.Name = "repositoryItemMemoEdit1";
            this.memoEdit.ReadOnly = true;
            // 
            // toolbarBand
            // 
            this.toolbarBand.Caption = "PluginToolbar";
            this.toolbarBand.Name = "PluginCollectionsTab";
            // 
            // SearchForm
            // 
            this.Appearance.BackColor = System.Drawing.SystemColors.Window;
            this.Appearance.Options.UseBackColor = true;
            this.Location = new System.Drawing.Point(400, 200);
            this.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "SearchForm";
            this.Padding = new System.Windows.Forms.Padding(4);
            this.Size = new System.Drawing.Size(419, 442);
            this.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit)).EndInit();
            this.ResumeLayout(false);

       }

        #endregion

        public override void RaiseMessage(MessageInfo info)
        {
            base.RaiseMessage(info);
        }



        /// <summary>
        /// Gets or sets the records shown in the result grid
        /// </summary>
        public IEnumerable<TextRecord> DataSource
        {
            get
            {
                // Returns null until a source is assigned, and throws if the grid is bound to
                // something other than an IEnumerable<TextRecord>.
                return (IEnumerable<TextRecord>)gridControl.DataSource;
            }
            set
            {
                gridControl.DataSource = value;
                // Runs after every rebind, including the filtered reassignment OpenEntry makes
                // when it drops a record.
                CheckVisibility();
            }
        }

        /// <summary>
        /// Opens a result in the browser view, or removes the record when its path is empty or its
        /// collection cannot be shown.
        /// </summary>
        void OpenEntry(TextRecord Entry)
        {
            bool remove = false;

            if (Entry == null || Entry.ShellPath == null || string.IsNullOrEmpty(Entry.ShellPath.ToString()))
            {
                remove = true;
            }
            else
            {
                string tr = Entry.CollectionId;
                Controller pi = this.ServiceRequest<Controller>(0);
                bool found = false;

                // Scans every group's index items for an Id equal to the record's CollectionId. It
                // does not stop at the first match, so every matching item is shown in turn.
                foreach (var rcda in pi)
                {
                    foreach (OrgIndexItem PluginTab in rcda)
                    {
                        if (!PluginTab.Id.Equals(tr)) continue;

                        CollectionView UrlPlugin = pi.BrowserForm;
                        // Without a browser form the item is skipped and found stays false, so the
                        // record ends up removed.
                        if (UrlPlugin == null) continue;

                        UrlPlugin.ShowCollection((IndexItem)PluginTab);
                        found = true;

                        LinkCollection tools = ((IndexItem)PluginTab).GetLinkCollection(false);
                        // Without a link collection the collection is still shown and found is
                        // already true, so the record is kept but nothing is navigated to.
                        if (tools == null) continue;

                        string le = Entry.LinkItemId;
                        foreach (PageItem se in tools)
                        {
                            foreach (LinkItem li in se)
                            {
                                // Every link whose Id matches the record's LinkItemId is navigated
                                // to; the loop has no break.
                                if (li.Id.Equals(le))
                                {
                                    UrlPlugin.NavigateToLink(li);
                                }
                            }
                        }
                    }
                }

                remove = !found;
            }

            if (remove)
            {
                LuceneController collection = Entry.Collection.ForceLuceneController();
                if (collection != null)
                {
                    // Queues a Remove task under the record's TaskId so the index drops the stale
                    // entry.
                    collection.TryAddTask(TextTaskType.Remove, Entry.TaskId, new TextRecord[] { Entry }, false);
                }
                // Where is lazy and wraps the current source. For example, removing two records in
                // turn leaves the grid bound to two chained filters over the original sequence.
                DataSource = DataSource.Where((li) => li != Entry);
            }

        }

        public override void ValidateForm(bool set_visibility)
        {
            Action di = null;

            // Only a missing source hides the form; an empty result sequence keeps it visible.
            Visible = DataSource != null;

            if (BackColor != Color.Transparent)
            {
                BackColor = Color.Transparent;
            }

            if (set_visibility)
            {
                // The message target is hidden together with the form, recoloured and refreshed.
                // Its EndUpdate call is passed to CALVETO.Defer.BeginInvoke rather than made
                // inline.
                if (GetMessageTarget() != null)
                {
                    if (!Visible)
                    {
                        GetMessageTarget().Visible = false;
                    }

                    GetMessageTarget().SetBackColor(SystemColors.Window);

                    GetMessageTarget().Refresh();

                    if (di == null)
                    {
                        di = new Action(() =>
                        {
                            GetMessageTarget().EndUpdate();
                        });
                    }

                    CALVETO.Defer.BeginInvoke(di);
                }
            }

            base.ValidateForm(set_visibility);
        }

        private void SearchView_DoubleClick(object o, EventArgs k)
        {
            // The EventArgs is cast to MouseEventArgs for the hit test. Only hits on a row or row
            // cell open an entry, so clicks on empty grid space do nothing.
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo data = searchView.CalcHitInfo((k as System.Windows.Forms.MouseEventArgs).Location);
            if (data.InRow || data.InRowCell)
            {
                // Any exception from the row cast or from OpenEntry is swallowed, so a failed open
                // leaves the grid as it was.
                try
                {
                    TextRecord Entry = (TextRecord)searchView.GetRow(data.RowHandle);
                    OpenEntry(Entry);
                }
                catch
                {
                }
            }
        }

        private void SearchView_KeyPress(object o, KeyPressEventArgs k)
        {
            TextRecord activeRecord;
            // Enter arrives as a carriage return. The focused row is opened, and nothing happens
            // when no row has focus.
            if (k.KeyChar == '\r')
            {
                if ((activeRecord = (TextRecord)searchView.GetFocusedRow()) != null)
                {
                    OpenEntry(activeRecord);
                }
            }
        }
    }
}
