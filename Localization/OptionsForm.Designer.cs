namespace Localization
{
    internal sealed partial class OptionsForm : DevExpress.XtraEditors.XtraForm, CALVETO.Localization.IComponentsPublisher
    {
        private System.ComponentModel.IContainer components = null;
        public System.ComponentModel.ComponentCollection Components { get { return (components ?? (components = new System.ComponentModel.Container())).Components; } }
        protected override void Dispose(bool disposing) { if (disposing && (components != null)) components.Dispose(); base.Dispose(disposing); }
        private DevExpress.XtraTab.XtraTabControl tabControl;
        private DevExpress.XtraTab.XtraTabPage fontPage;
        private DevExpress.XtraTab.XtraTabPage formFillerPage;
        private DevExpress.XtraTab.XtraTabPage linksPage;
        private DevExpress.XtraTab.XtraTabPage highlightPage;
        private DevExpress.XtraTab.XtraTabPage generalPage;
        internal WebLinkEditorControl spellCheckPanel;
        internal WebLinkEditor highlightPanel;
        private FormFillerCustomizeControl formFillerPanel;
        private DevExpress.XtraEditors.FontEdit fontEdit;
        private DevExpress.XtraEditors.ZoomTrackBarControl fontSizeTrackBar;
        private DevExpress.XtraEditors.LabelControl fontNameLabel;
        private DevExpress.XtraEditors.LabelControl fontSizeLabel;
        private System.Windows.Forms.TableLayoutPanel fontLayoutPanel;
        private DevExpress.XtraEditors.LabelControl fontTitleLabel;
        private System.Windows.Forms.TableLayoutPanel buttonPanel;
        private DevExpress.XtraEditors.SimpleButton cancelButton;
        private DevExpress.XtraEditors.SimpleButton okButton;
        private DevExpress.XtraEditors.SimpleButton defaultsButton;
        private DevExpress.XtraEditors.SimpleButton helpButton;
        private DevExpress.XtraEditors.LabelControl generalTitleLabel;
        private System.Windows.Forms.CheckBox optionCheckBox;
        internal WebLinkCollection.Controller controller;
        private System.Drawing.Font currentFont;
        private void InitializeComponent()
        {
            this.fontEdit = new DevExpress.XtraEditors.FontEdit();
            this.fontSizeTrackBar = new DevExpress.XtraEditors.ZoomTrackBarControl();
            this.fontNameLabel = new DevExpress.XtraEditors.LabelControl();
            this.fontSizeLabel = new DevExpress.XtraEditors.LabelControl();
            this.fontLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.fontTitleLabel = new DevExpress.XtraEditors.LabelControl();
            this.tabControl = new DevExpress.XtraTab.XtraTabControl();
            this.fontPage = new DevExpress.XtraTab.XtraTabPage();
            this.linksPage = new DevExpress.XtraTab.XtraTabPage();
            this.spellCheckPanel = new WebLinkEditorControl();
            this.highlightPage = new DevExpress.XtraTab.XtraTabPage();
            this.highlightPanel = new WebLinkEditor();
            this.formFillerPage = new DevExpress.XtraTab.XtraTabPage();
            this.formFillerPanel = new FormFillerCustomizeControl();
            this.generalPage = new DevExpress.XtraTab.XtraTabPage();
            this.optionCheckBox = new System.Windows.Forms.CheckBox();
            this.generalTitleLabel = new DevExpress.XtraEditors.LabelControl();
            this.buttonPanel = new System.Windows.Forms.TableLayoutPanel();
            this.helpButton = new DevExpress.XtraEditors.SimpleButton();
            this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.okButton = new DevExpress.XtraEditors.SimpleButton();
            this.defaultsButton = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.fontEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fontSizeTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fontSizeTrackBar.Properties)).BeginInit();
            this.fontLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
            this.tabControl.SuspendLayout();
            this.fontPage.SuspendLayout();
            this.linksPage.SuspendLayout();
            this.highlightPage.SuspendLayout();
            this.formFillerPage.SuspendLayout();
            this.generalPage.SuspendLayout();
            this.buttonPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // fontEdit
            // 
            this.fontEdit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.fontEdit.Location = new System.Drawing.Point(56, 36);
            this.fontEdit.Name = "ႰႳႰ";
            this.fontEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.fontEdit.Size = new System.Drawing.Size(124, 20);
            this.fontEdit.TabIndex = 0;
            // 
            // fontSizeTrackBar
            // 
            this.fontSizeTrackBar.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.fontSizeTrackBar.EditValue = 9;
            this.fontSizeTrackBar.Location = new System.Drawing.Point(56, 62);
            this.fontSizeTrackBar.Name = "ႰႳႱ";
            this.fontSizeTrackBar.Properties.LargeChange = 2;
            this.fontSizeTrackBar.Properties.Maximum = 16;
            this.fontSizeTrackBar.Properties.Minimum = 8;
            this.fontSizeTrackBar.Properties.ScrollThumbStyle = DevExpress.XtraEditors.Repository.ScrollThumbStyle.ArrowDownRight;
            this.fontSizeTrackBar.Size = new System.Drawing.Size(124, 16);
            this.fontSizeTrackBar.TabIndex = 3;
            this.fontSizeTrackBar.Value = 9;
            // 
            // fontNameLabel
            // 
            this.fontNameLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.fontNameLabel.Location = new System.Drawing.Point(3, 39);
            this.fontNameLabel.Name = "ႰႳႲ";
            this.fontNameLabel.Size = new System.Drawing.Size(26, 13);
            this.fontNameLabel.TabIndex = 4;
            this.fontNameLabel.Text = "ႰႳႳ";
            // 
            // fontSizeLabel
            // 
            this.fontSizeLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.fontSizeLabel.Location = new System.Drawing.Point(3, 63);
            this.fontSizeLabel.Name = "ႰႳႴ";
            this.fontSizeLabel.Size = new System.Drawing.Size(47, 13);
            this.fontSizeLabel.TabIndex = 5;
            this.fontSizeLabel.Text = "ႰႳႵ";
            // 
            // fontLayoutPanel
            // 
            this.fontLayoutPanel.ColumnCount = 2;
            this.fontLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.fontLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.fontLayoutPanel.Controls.Add(this.fontSizeTrackBar, 1, 2);
            this.fontLayoutPanel.Controls.Add(this.fontSizeLabel, 0, 2);
            this.fontLayoutPanel.Controls.Add(this.fontEdit, 1, 1);
            this.fontLayoutPanel.Controls.Add(this.fontTitleLabel, 0, 0);
            this.fontLayoutPanel.Controls.Add(this.fontNameLabel, 0, 1);
            this.fontLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fontLayoutPanel.Location = new System.Drawing.Point(32, 26);
            this.fontLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.fontLayoutPanel.Name = "ႰႳႳ";
            this.fontLayoutPanel.RowCount = 4;
            this.fontLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.fontLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.fontLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.fontLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.fontLayoutPanel.Size = new System.Drawing.Size(512, 417);
            this.fontLayoutPanel.TabIndex = 6;
            // 
            // fontTitleLabel
            // 
            this.fontTitleLabel.Appearance.Font = new System.Drawing.Font("ႰႴÙ", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.fontTitleLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(68, 112, 185);
            this.fontLayoutPanel.SetColumnSpan(this.fontTitleLabel, 2);
            this.fontTitleLabel.Location = new System.Drawing.Point(0, 0);
            this.fontTitleLabel.Margin = new System.Windows.Forms.Padding(0);
            this.fontTitleLabel.Name = "ႰႳႶ";
            this.fontTitleLabel.Padding = new System.Windows.Forms.Padding(0, 0, 0, 12);
            this.fontTitleLabel.Size = new System.Drawing.Size(82, 33);
            this.fontTitleLabel.TabIndex = 0;
            this.fontTitleLabel.Text = "ႰႳႷ";
            // 
            // tabControl
            // 
            this.tabControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.HeaderLocation = DevExpress.XtraTab.TabHeaderLocation.Left;
            this.tabControl.HeaderOrientation = DevExpress.XtraTab.TabOrientation.Horizontal;
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Name = "ႰႳႹ";
            this.tabControl.SelectedTabPage = this.fontPage;
            this.tabControl.Size = new System.Drawing.Size(640, 461);
            this.tabControl.TabIndex = 7;
            this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.fontPage,
            this.linksPage,
            this.highlightPage,
            this.formFillerPage,
            this.generalPage});
            // 
            // fontPage
            // 
            this.fontPage.AutoScroll = true;
            this.fontPage.Controls.Add(this.fontLayoutPanel);
            this.fontPage.Name = "ႰႳႻ";
            this.fontPage.Padding = new System.Windows.Forms.Padding(32, 26, 26, 16);
            this.fontPage.Size = new System.Drawing.Size(570, 459);
            this.fontPage.Text = "ႰႳႼ";
            // 
            // linksPage
            // 
            this.linksPage.Controls.Add(this.spellCheckPanel);
            this.linksPage.Name = "ႰႳႽ";
            this.linksPage.Padding = new System.Windows.Forms.Padding(25, 26, 26, 16);
            this.linksPage.Size = new System.Drawing.Size(570, 459);
            this.linksPage.Text = "ႰႳႾ";
            // 
            // spellCheckPanel
            // 
            this.spellCheckPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.spellCheckPanel.Appearance.Options.UseBackColor = true;
            this.spellCheckPanel.AutoScroll = true;
            this.spellCheckPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spellCheckPanel.Location = new System.Drawing.Point(25, 26);
            this.spellCheckPanel.Margin = new System.Windows.Forms.Padding(0);
            this.spellCheckPanel.Name = "ႰႳႿ";
            this.spellCheckPanel.Size = new System.Drawing.Size(519, 417);
            this.spellCheckPanel.TabIndex = 5;
            // 
            // highlightPage
            // 
            this.highlightPage.Controls.Add(this.highlightPanel);
            this.highlightPage.Name = "ႰႴÀ";
            this.highlightPage.Padding = new System.Windows.Forms.Padding(25, 26, 26, 16);
            this.highlightPage.Size = new System.Drawing.Size(570, 459);
            this.highlightPage.Text = "ႰႴÁ";
            // 
            // highlightPanel
            // 
            this.highlightPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.highlightPanel.Appearance.Options.UseBackColor = true;
            this.highlightPanel.AutoScroll = true;
            this.highlightPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.highlightPanel.Location = new System.Drawing.Point(25, 26);
            this.highlightPanel.Name = "ႰႴÂ";
            this.highlightPanel.Size = new System.Drawing.Size(519, 417);
            this.highlightPanel.TabIndex = 0;
            // 
            // formFillerPage
            // 
            this.formFillerPage.AutoScroll = true;
            this.formFillerPage.Controls.Add(this.formFillerPanel);
            this.formFillerPage.Name = "ႰႴÃ";
            this.formFillerPage.Padding = new System.Windows.Forms.Padding(32, 26, 26, 16);
            this.formFillerPage.Size = new System.Drawing.Size(570, 459);
            this.formFillerPage.Text = "ႰႴÄ";
            // 
            // formFillerPanel
            // 
            this.formFillerPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.formFillerPanel.Appearance.Options.UseBackColor = true;
            this.formFillerPanel.AutoScroll = true;
            this.formFillerPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.formFillerPanel.Location = new System.Drawing.Point(32, 26);
            this.formFillerPanel.Name = "ႰႴÅ";
            this.formFillerPanel.Size = new System.Drawing.Size(512, 417);
            this.formFillerPanel.TabIndex = 0;
            // 
            // generalPage
            // 
            this.generalPage.Controls.Add(this.optionCheckBox);
            this.generalPage.Controls.Add(this.generalTitleLabel);
            this.generalPage.Margin = new System.Windows.Forms.Padding(0);
            this.generalPage.Name = "ႰႴÆ";
            this.generalPage.Padding = new System.Windows.Forms.Padding(32, 26, 26, 16);
            this.generalPage.Size = new System.Drawing.Size(570, 459);
            this.generalPage.Text = "ႰႴÇ";
            // 
            // optionCheckBox
            // 
            this.optionCheckBox.AutoSize = true;
            this.optionCheckBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.optionCheckBox.Location = new System.Drawing.Point(32, 47);
            this.optionCheckBox.Margin = new System.Windows.Forms.Padding(0);
            this.optionCheckBox.Name = "ႰႴÈ";
            this.optionCheckBox.Padding = new System.Windows.Forms.Padding(12, 12, 0, 6);
            this.optionCheckBox.Size = new System.Drawing.Size(512, 37);
            this.optionCheckBox.TabIndex = 19;
            this.optionCheckBox.Text = "ႰႴÉ";
            this.optionCheckBox.UseVisualStyleBackColor = true;
            // 
            // generalTitleLabel
            // 
            this.generalTitleLabel.Appearance.Font = new System.Drawing.Font("ႰႴÑ", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.generalTitleLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(68, 112, 185);
            this.generalTitleLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.generalTitleLabel.Location = new System.Drawing.Point(32, 26);
            this.generalTitleLabel.Margin = new System.Windows.Forms.Padding(0);
            this.generalTitleLabel.Name = "ႰႴÊ";
            this.generalTitleLabel.Size = new System.Drawing.Size(89, 21);
            this.generalTitleLabel.TabIndex = 18;
            this.generalTitleLabel.Text = "ႰႴË";
            // 
            // buttonPanel
            // 
            this.buttonPanel.AutoSize = true;
            this.buttonPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonPanel.ColumnCount = 4;
            this.buttonPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.buttonPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.buttonPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.buttonPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.buttonPanel.Controls.Add(this.helpButton, 3, 0);
            this.buttonPanel.Controls.Add(this.cancelButton, 2, 0);
            this.buttonPanel.Controls.Add(this.okButton, 1, 0);
            this.buttonPanel.Controls.Add(this.defaultsButton, 0, 0);
            this.buttonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.buttonPanel.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.buttonPanel.Location = new System.Drawing.Point(0, 461);
            this.buttonPanel.Margin = new System.Windows.Forms.Padding(0);
            this.buttonPanel.Name = "ႰႴÌ";
            this.buttonPanel.Padding = new System.Windows.Forms.Padding(8);
            this.buttonPanel.RowCount = 1;
            this.buttonPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.buttonPanel.Size = new System.Drawing.Size(640, 46);
            this.buttonPanel.TabIndex = 8;
            // 
            // helpButton
            // 
            this.helpButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.helpButton.Appearance.Font = new System.Drawing.Font("ႰႴÍ", 9F);
            this.helpButton.Appearance.Options.UseFont = true;
            this.helpButton.Location = new System.Drawing.Point(556, 11);
            this.helpButton.LookAndFeel.SkinName = "ႰႴÎ";
            this.helpButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this.helpButton.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.helpButton.Name = "ႰႴÏ";
            this.helpButton.Size = new System.Drawing.Size(76, 24);
            this.helpButton.TabIndex = 3;
            this.helpButton.Text = "ႰႴÐ";
            this.helpButton.Click += new System.EventHandler(this.OnHelpClick);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.Appearance.Font = new System.Drawing.Font("ႰႴÑ", 9F);
            this.cancelButton.Appearance.Options.UseFont = true;
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(474, 11);
            this.cancelButton.LookAndFeel.SkinName = "ႰႴÒ";
            this.cancelButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this.cancelButton.Name = "ႰႴÓ";
            this.cancelButton.Size = new System.Drawing.Size(76, 24);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "ႰႴÔ";
            this.cancelButton.Click += new System.EventHandler(this.OnCancelClick);
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okButton.Appearance.Font = new System.Drawing.Font("ႰႴÕ", 9F);
            this.okButton.Appearance.Options.UseFont = true;
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(392, 11);
            this.okButton.LookAndFeel.SkinName = "ႰႴÖ";
            this.okButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this.okButton.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.okButton.Name = "ႰႴ×";
            this.okButton.Size = new System.Drawing.Size(76, 24);
            this.okButton.TabIndex = 1;
            this.okButton.Text = "ႰႴØ";
            this.okButton.Click += new System.EventHandler(this.OnOkClick);
            // 
            // defaultsButton
            // 
            this.defaultsButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.defaultsButton.Appearance.Font = new System.Drawing.Font("ႰႴÙ", 9F);
            this.defaultsButton.Appearance.Options.UseFont = true;
            this.defaultsButton.Location = new System.Drawing.Point(11, 11);
            this.defaultsButton.LookAndFeel.SkinName = "ႰႴÚ";
            this.defaultsButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this.defaultsButton.Name = "ႰႴÛ";
            this.defaultsButton.Size = new System.Drawing.Size(95, 24);
            this.defaultsButton.TabIndex = 0;
            this.defaultsButton.TabStop = false;
            this.defaultsButton.Text = "ႰႴÜ";
            this.defaultsButton.Click += new System.EventHandler(this.OnDefaultsClick);
            // 
            // OptionsForm
            // 
            this.AcceptButton = this.okButton;
            this.Appearance.Font = new System.Drawing.Font("ႰႴÝ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(640, 507);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.buttonPanel);
            this.LookAndFeel.SkinName = "ႰႴÞ";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.MaximizeBox = false;
            this.Name = "ႰႴß";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ႰႴà";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Ⴗ);
            ((System.ComponentModel.ISupportInitialize)(this.fontEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fontSizeTrackBar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fontSizeTrackBar)).EndInit();
            this.fontLayoutPanel.ResumeLayout(false);
            this.fontLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.fontPage.ResumeLayout(false);
            this.linksPage.ResumeLayout(false);
            this.highlightPage.ResumeLayout(false);
            this.formFillerPage.ResumeLayout(false);
            this.generalPage.ResumeLayout(false);
            this.generalPage.PerformLayout();
            this.buttonPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
