using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CALVETO.Localization;

namespace WebLinkCollection
{
    /// <summary>
    /// The Search plugin's tab (localization context 70): a query box with Search and Clear. A
    /// search runs over the full-text index of every location and lists the hits in the plugin's
    /// SearchForm; Clear empties the list, which hides the form.
    /// </summary>
    public class SearchTab : PluginTabControl
    {
        // The texts of the tab; SearchTab_RUS_FRA_70 translates them (its keys are these texts).
        internal const string CaptionText = "Search";
        internal const string QueryLabelText = "Words:";
        internal const string SearchButtonText = "Find";
        internal const string SearchButtonToolTip = "Find the words in the links of all collections";
        internal const string ClearButtonText = "Clear";
        internal const string ClearButtonToolTip = "Clear the search results";

        private DevExpress.XtraEditors.LabelControl queryLabel;
        private DevExpress.XtraEditors.TextEdit queryEdit;
        private DevExpress.XtraEditors.SimpleButton searchButton;
        private DevExpress.XtraEditors.SimpleButton clearButton;

        public SearchTab()
        {
            InitializeComponent();
        }

        public SearchTab(Plugin plugin)
            : base(plugin)
        {
            InitializeComponent();
            LocalizationHelper.TranslateForm(this, 70);
            this.Text = LocalizationHelper.Localize(CaptionText, 70, 0);
        }

        void InitializeComponent()
        {
            this.queryLabel = new DevExpress.XtraEditors.LabelControl();
            this.queryEdit = new DevExpress.XtraEditors.TextEdit();
            this.searchButton = new DevExpress.XtraEditors.SimpleButton();
            this.clearButton = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // queryLabel
            // 
            this.queryLabel.Location = new System.Drawing.Point(8, 11);
            this.queryLabel.Name = "queryLabel";
            this.queryLabel.Size = new System.Drawing.Size(40, 13);
            this.queryLabel.TabIndex = 0;
            this.queryLabel.Text = QueryLabelText;
            // 
            // queryEdit
            // 
            this.queryEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.queryEdit.Location = new System.Drawing.Point(52, 8);
            this.queryEdit.Name = "queryEdit";
            this.queryEdit.Size = new System.Drawing.Size(168, 20);
            this.queryEdit.TabIndex = 1;
            this.queryEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.QueryEdit_KeyDown);
            // 
            // searchButton
            // 
            this.searchButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.searchButton.Location = new System.Drawing.Point(226, 7);
            this.searchButton.Name = "searchButton";
            this.searchButton.Size = new System.Drawing.Size(75, 23);
            this.searchButton.TabIndex = 2;
            this.searchButton.Text = SearchButtonText;
            this.searchButton.ToolTip = SearchButtonToolTip;
            this.searchButton.Click += new System.EventHandler(this.SearchButton_Click);
            // 
            // clearButton
            // 
            this.clearButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.clearButton.Location = new System.Drawing.Point(307, 7);
            this.clearButton.Name = "clearButton";
            this.clearButton.Size = new System.Drawing.Size(75, 23);
            this.clearButton.TabIndex = 3;
            this.clearButton.Text = ClearButtonText;
            this.clearButton.ToolTip = ClearButtonToolTip;
            this.clearButton.Click += new System.EventHandler(this.ClearButton_Click);
            // 
            // SearchTab
            // 
            this.Controls.Add(this.queryLabel);
            this.Controls.Add(this.queryEdit);
            this.Controls.Add(this.searchButton);
            this.Controls.Add(this.clearButton);
            this.Name = "SearchTab";
            this.Size = new System.Drawing.Size(390, 120);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The tab's page is shown, as the Collections tab's is.
        /// </summary>
        public override void ValidateForm(bool set_visibility)
        {
            Visible = true;
            base.ValidateForm(set_visibility);
        }

        /// <summary>
        /// Searches the index of every location of the controller for the query and lists the
        /// hits in the plugin's SearchForm. An empty query does nothing.
        /// </summary>
        internal void RunSearch(string text)
        {
            PluginSearch plugin = CurrentPlugin as PluginSearch;
            if (plugin == null || string.IsNullOrWhiteSpace(text))
                return;
            List<TextRecord> found = new List<TextRecord>();
            if (plugin.SearchController != null)
            {
                foreach (var location in plugin.SearchController)
                {
                    Index index = location as Index;
                    if (index == null)
                        continue;
                    LuceneController lucene = index.ForceLuceneController();
                    if (lucene != null)
                        found.AddRange(lucene.Search(index, text));
                }
            }
            plugin.GetSearchForm().DataSource = found;
        }

        private void SearchButton_Click(object sender, EventArgs e)
        {
            RunSearch(queryEdit.Text);
        }

        private void ClearButton_Click(object sender, EventArgs e)
        {
            PluginSearch plugin = CurrentPlugin as PluginSearch;
            if (plugin != null)
                plugin.GetSearchForm().DataSource = null;
        }

        private void QueryEdit_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                RunSearch(queryEdit.Text);
            }
        }
    }
}
