/*
 * Shows a failure for the selected collection or collections as a warning icon and red text in a
 * fixed 386×32 strip. SelectedObject is the entry point: setting a different object calls
 * RefreshStatus, which picks one IndexItem and shows its failure through Failure. The item, error
 * flag and message are cached in fields, and the label and picture box are overwritten together on
 * each refresh. ValidateForm forces the panel visible before the base class syncs the parent's
 * visibility.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using CALVETO.Framework;
using CALVETO.Localization;

namespace WebLinkCollection
{
    public partial class PluginCollectionsStatusPanel : PluginStatusControl, IComponentsPublisher
    {
        private IContainer _components;
        private System.Windows.Forms.PictureBox pictureBoxAlert;
        private DevExpress.XtraEditors.LabelControl labelLabelReport;
        private IndexItem _index_item;
        private bool _error;
        private string _message;

        /// <summary>
        /// Created lazily, so the container exists only once a caller asks for the collection, and
        /// Dispose must handle it being null.
        /// </summary>
        public System.ComponentModel.ComponentCollection Components
        {
            get
            {
                if(this._components == null)
                {
                    this._components = new Container();
                }
                return _components.Components;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if(disposing)
            {
                // Disposes only components that were added through Components; child controls are
                // disposed by the base class.
                if(this._components != null)
                    this._components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pictureBoxAlert = new System.Windows.Forms.PictureBox();
            this.labelLabelReport = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAlert)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBoxAlert
            // 
            this.pictureBoxAlert.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxAlert.Name = "pictureBoxAlert";
            this.pictureBoxAlert.Size = new System.Drawing.Size(32, 32);
            this.pictureBoxAlert.TabIndex = 1;
            this.pictureBoxAlert.TabStop = false;
            // 
            // labelLabelReport
            // 
            this.labelLabelReport.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.labelLabelReport.Appearance.ForeColor = System.Drawing.Color.Red;
            this.labelLabelReport.AutoEllipsis = true;
            this.labelLabelReport.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelLabelReport.Location = new System.Drawing.Point(38, 0);
            this.labelLabelReport.Name = "labelLabelReport";
            this.labelLabelReport.Size = new System.Drawing.Size(345, 32);
            this.labelLabelReport.TabIndex = 0;
            // 
            // Self
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pictureBoxAlert);
            this.Controls.Add(this.labelLabelReport);
            this.Name = "PluginCollectionsStatusPanel";
            this.Size = new System.Drawing.Size(386, 32);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAlert)).EndInit();
            this.ResumeLayout(false);
        }

        private object _selected_object;
        public Object SelectedObject
        {
            get { return this._selected_object; }
            set
            {
                // Assigning the same reference again does nothing, so a failure that changes on an
                // already selected object needs a direct RefreshStatus call.
                if(value != this._selected_object)
                {
                    this._selected_object = value;

                    // Clearing here and then calling RefreshStatus leaves the panel blank, because
                    // RefreshStatus finds no item for null.
                    if(this._selected_object == null)
                    {
                        this._index_item = null;
                        this._error = false;
                        this._message = null;
                        this.labelLabelReport.Text = null;
                        this.pictureBoxAlert.Image = null;
                    }

                    this.RefreshStatus();
                }
            }

        }

		public override void ValidateForm(bool set_visibility)
		{
            // Set before the base call so that, when set_visibility is true, the base docks the
            // panel and shows its parent.
            this.Visible = true;
			base.ValidateForm(set_visibility);
		}

        /// <summary>
        /// Shows the state of the selected object: for a collection (IndexItem), or the first of
        /// several selected collections that has one, its current failure (the item's, else its
        /// loaded collection's) as the alert icon and the failure's text in red; without a
        /// failure the panel is blank.
        /// </summary>
        public void RefreshStatus()
        {
            IndexItem item = this._selected_object as IndexItem;
            // A single IndexItem is used as is; any other enumerable is searched for IndexItem
            // elements, and non-item elements are ignored.
            if(item == null && this._selected_object is System.Collections.IEnumerable)
            {
                foreach(IndexItem each in System.Linq.Enumerable.OfType<IndexItem>((System.Collections.IEnumerable)this._selected_object))
                {
                    // Keeps the first item unless a later one has a failure and the kept one has
                    // none. For A (no failure), B (failure), C (failure), A is taken, B replaces
                    // it, and C is skipped, so B is shown.
                    if(item == null || (Failure(item) == null && Failure(each) != null))
                        item = each;
                }
            }

            FailInfo failure = item != null ? Failure(item) : null;
            this._index_item = item;
            this._error = failure != null;
            this._message = failure != null ? failure.Text : null;
            this.labelLabelReport.Text = this._message;
            this.pictureBoxAlert.Image = this._error ? dialog_resources.Warning_32x32 : null;
        }

        private static FailInfo Failure(IndexItem item)
        {
            LinkCollection collection = item.GetLinkCollection(false);
            // The item's own failure wins; the collection's failure is checked only when the item
            // has none and a collection is returned.
            return item.ErrorState.CurrentFailure ?? (collection != null ? collection.ErrorState.CurrentFailure : null);
        }

		public PluginCollectionsStatusPanel():base()
		{
			InitializeComponent();
		}

        public PluginCollectionsStatusPanel(Plugin plugin):base(plugin)
        {
            InitializeComponent();
            Lucene.Net.Index.KeepOnlyLastCommitDeletionPolicy.ApplyFormTranslation(this, 103, 489, 450);
        }
    }
}
