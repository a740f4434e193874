namespace Localization
{
    partial class FormFillerCustomizeControl : DevExpress.XtraEditors.XtraUserControl
    {
        System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TableLayoutPanel triggerLayoutPanel;
        private System.Windows.Forms.TableLayoutPanel mouseButtonPanel;
        private System.Windows.Forms.RadioButton noMouseButtonRadioButton;
        private System.Windows.Forms.RadioButton middleButtonRadioButton;
        private System.Windows.Forms.RadioButton xButton1RadioButton;
        private System.Windows.Forms.RadioButton xButton2RadioButton;
        private System.Windows.Forms.TableLayoutPanel shortcutPanel;
        private System.Windows.Forms.TextBox shortcutKeyTextBox;
        private System.Windows.Forms.CheckBox ctrlCheckBox;
        private System.Windows.Forms.CheckBox winCheckBox;
        private System.Windows.Forms.CheckBox shiftCheckBox;
        private System.Windows.Forms.CheckBox linkCheckBox;
        private System.Windows.Forms.CheckBox linkDataAsLinesCheckBox;
        private System.Windows.Forms.CheckBox linkDataAsWordsCheckBox;
        private DevExpress.XtraEditors.LabelControl linkEntriesLabel;
        private System.Windows.Forms.CheckBox clipboardTextCheckBox;
        private System.Windows.Forms.CheckBox clipboardTextAsLinesCheckBox;
        private System.Windows.Forms.CheckBox clipboardTextAsWordsCheckBox;
        private DevExpress.XtraEditors.LabelControl clipboardEntriesLabel;
        private DevExpress.XtraEditors.LabelControl entriesTitleLabel;
        private DevExpress.XtraEditors.LabelControl shortcutLabel;
        private DevExpress.XtraEditors.LabelControl mouseButtonLabel;
        private DevExpress.XtraEditors.LabelControl titleLabel;

        protected override void Dispose(bool disposing)
        {
            WebLinkCollection.ToolboxDaemon.SuspendCount--;

            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        void InitializeComponent()
        {
            this.linkCheckBox = new System.Windows.Forms.CheckBox();
            this.linkDataAsLinesCheckBox = new System.Windows.Forms.CheckBox();
            this.linkDataAsWordsCheckBox = new System.Windows.Forms.CheckBox();
            this.linkEntriesLabel = new DevExpress.XtraEditors.LabelControl();
            this.clipboardTextCheckBox = new System.Windows.Forms.CheckBox();
            this.clipboardTextAsLinesCheckBox = new System.Windows.Forms.CheckBox();
            this.clipboardTextAsWordsCheckBox = new System.Windows.Forms.CheckBox();
            this.clipboardEntriesLabel = new DevExpress.XtraEditors.LabelControl();
            this.entriesTitleLabel = new DevExpress.XtraEditors.LabelControl();
            this.shortcutLabel = new DevExpress.XtraEditors.LabelControl();
            this.mouseButtonLabel = new DevExpress.XtraEditors.LabelControl();
            this.titleLabel = new DevExpress.XtraEditors.LabelControl();
            this.triggerLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.mouseButtonPanel = new System.Windows.Forms.TableLayoutPanel();
            this.noMouseButtonRadioButton = new System.Windows.Forms.RadioButton();
            this.middleButtonRadioButton = new System.Windows.Forms.RadioButton();
            this.xButton1RadioButton = new System.Windows.Forms.RadioButton();
            this.xButton2RadioButton = new System.Windows.Forms.RadioButton();
            this.shortcutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.shortcutKeyTextBox = new System.Windows.Forms.TextBox();
            this.ctrlCheckBox = new System.Windows.Forms.CheckBox();
            this.winCheckBox = new System.Windows.Forms.CheckBox();
            this.shiftCheckBox = new System.Windows.Forms.CheckBox();
            this.triggerLayoutPanel.SuspendLayout();
            this.mouseButtonPanel.SuspendLayout();
            this.shortcutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // linkCheckBox
            // 
            this.linkCheckBox.AutoSize = true;
            this.linkCheckBox.Checked = true;
            this.linkCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.linkCheckBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.linkCheckBox.Location = new System.Drawing.Point(0, 290);
            this.linkCheckBox.Name = "checkBox1";
            this.linkCheckBox.Size = new System.Drawing.Size(435, 17);
            this.linkCheckBox.TabIndex = 10;
            this.linkCheckBox.Text = "label17";
            this.linkCheckBox.UseVisualStyleBackColor = true;
            // 
            // linkDataAsLinesCheckBox
            // 
            this.linkDataAsLinesCheckBox.AutoSize = true;
            this.linkDataAsLinesCheckBox.Checked = true;
            this.linkDataAsLinesCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.linkDataAsLinesCheckBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.linkDataAsLinesCheckBox.Location = new System.Drawing.Point(0, 273);
            this.linkDataAsLinesCheckBox.Name = "checkBox2";
            this.linkDataAsLinesCheckBox.Size = new System.Drawing.Size(435, 17);
            this.linkDataAsLinesCheckBox.TabIndex = 9;
            this.linkDataAsLinesCheckBox.Text = "label16";
            this.linkDataAsLinesCheckBox.UseVisualStyleBackColor = true;
            // 
            // linkDataAsWordsCheckBox
            // 
            this.linkDataAsWordsCheckBox.AutoSize = true;
            this.linkDataAsWordsCheckBox.Checked = true;
            this.linkDataAsWordsCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.linkDataAsWordsCheckBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.linkDataAsWordsCheckBox.Location = new System.Drawing.Point(0, 256);
            this.linkDataAsWordsCheckBox.Name = "checkBox3";
            this.linkDataAsWordsCheckBox.Size = new System.Drawing.Size(435, 17);
            this.linkDataAsWordsCheckBox.TabIndex = 8;
            this.linkDataAsWordsCheckBox.Text = "label15";
            this.linkDataAsWordsCheckBox.UseVisualStyleBackColor = true;
            // 
            // linkEntriesLabel
            // 
            this.linkEntriesLabel.Appearance.ForeColor = System.Drawing.SystemColors.GrayText;
            this.linkEntriesLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.linkEntriesLabel.Location = new System.Drawing.Point(0, 231);
            this.linkEntriesLabel.Margin = new System.Windows.Forms.Padding(3, 8, 3, 6);
            this.linkEntriesLabel.Name = "label10";
            this.linkEntriesLabel.Padding = new System.Windows.Forms.Padding(0, 6, 0, 6);
            this.linkEntriesLabel.Size = new System.Drawing.Size(59, 25);
            this.linkEntriesLabel.TabIndex = 7;
            this.linkEntriesLabel.Text = "label10";
            // 
            // clipboardTextCheckBox
            // 
            this.clipboardTextCheckBox.AutoSize = true;
            this.clipboardTextCheckBox.Checked = true;
            this.clipboardTextCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.clipboardTextCheckBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.clipboardTextCheckBox.Location = new System.Drawing.Point(0, 214);
            this.clipboardTextCheckBox.Name = "checkBox9";
            this.clipboardTextCheckBox.Size = new System.Drawing.Size(435, 17);
            this.clipboardTextCheckBox.TabIndex = 6;
            this.clipboardTextCheckBox.Text = "label14";
            this.clipboardTextCheckBox.UseVisualStyleBackColor = true;
            // 
            // clipboardTextAsLinesCheckBox
            // 
            this.clipboardTextAsLinesCheckBox.AutoSize = true;
            this.clipboardTextAsLinesCheckBox.Checked = true;
            this.clipboardTextAsLinesCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.clipboardTextAsLinesCheckBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.clipboardTextAsLinesCheckBox.Location = new System.Drawing.Point(0, 197);
            this.clipboardTextAsLinesCheckBox.Name = "checkBox10";
            this.clipboardTextAsLinesCheckBox.Size = new System.Drawing.Size(435, 17);
            this.clipboardTextAsLinesCheckBox.TabIndex = 5;
            this.clipboardTextAsLinesCheckBox.Text = "label13";
            this.clipboardTextAsLinesCheckBox.UseVisualStyleBackColor = true;
            // 
            // clipboardTextAsWordsCheckBox
            // 
            this.clipboardTextAsWordsCheckBox.AutoSize = true;
            this.clipboardTextAsWordsCheckBox.Checked = true;
            this.clipboardTextAsWordsCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.clipboardTextAsWordsCheckBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.clipboardTextAsWordsCheckBox.Location = new System.Drawing.Point(0, 180);
            this.clipboardTextAsWordsCheckBox.Name = "checkBox11";
            this.clipboardTextAsWordsCheckBox.Size = new System.Drawing.Size(435, 17);
            this.clipboardTextAsWordsCheckBox.TabIndex = 4;
            this.clipboardTextAsWordsCheckBox.Text = "label12";
            this.clipboardTextAsWordsCheckBox.UseVisualStyleBackColor = true;
            // 
            // clipboardEntriesLabel
            // 
            this.clipboardEntriesLabel.Appearance.ForeColor = System.Drawing.SystemColors.GrayText;
            this.clipboardEntriesLabel.LineVisible = true;
            this.clipboardEntriesLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.clipboardEntriesLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.clipboardEntriesLabel.Location = new System.Drawing.Point(0, 149);
            this.clipboardEntriesLabel.Margin = new System.Windows.Forms.Padding(0);
            this.clipboardEntriesLabel.Name = "label11";
            this.clipboardEntriesLabel.Padding = new System.Windows.Forms.Padding(0, 12, 0, 6);
            this.clipboardEntriesLabel.Size = new System.Drawing.Size(435, 31);
            this.clipboardEntriesLabel.TabIndex = 3;
            this.clipboardEntriesLabel.Text = "text...";
            // 
            // entriesTitleLabel
            // 
            this.entriesTitleLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.entriesTitleLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(68, 112, 185);
            this.entriesTitleLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.entriesTitleLabel.Location = new System.Drawing.Point(0, 120);
            this.entriesTitleLabel.Margin = new System.Windows.Forms.Padding(0);
            this.entriesTitleLabel.Name = "label2";
            this.entriesTitleLabel.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.entriesTitleLabel.Size = new System.Drawing.Size(96, 29);
            this.entriesTitleLabel.TabIndex = 2;
            this.entriesTitleLabel.Text = "...";
            // 
            // shortcutLabel
            // 
            this.shortcutLabel.Appearance.ForeColor = System.Drawing.SystemColors.GrayText;
            this.shortcutLabel.LineVisible = true;
            this.shortcutLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.shortcutLabel.Location = new System.Drawing.Point(0, 0);
            this.shortcutLabel.Margin = new System.Windows.Forms.Padding(0);
            this.shortcutLabel.Name = "label8";
            this.shortcutLabel.Padding = new System.Windows.Forms.Padding(0, 12, 0, 6);
            this.shortcutLabel.Size = new System.Drawing.Size(89, 31);
            this.shortcutLabel.TabIndex = 0;
            this.shortcutLabel.Text = "text...";
            // 
            // mouseButtonLabel
            // 
            this.mouseButtonLabel.Appearance.ForeColor = System.Drawing.SystemColors.GrayText;
            this.mouseButtonLabel.LineVisible = true;
            this.mouseButtonLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.mouseButtonLabel.ForeColor = System.Drawing.SystemColors.GrayText;
            this.mouseButtonLabel.Location = new System.Drawing.Point(146, 0);
            this.mouseButtonLabel.Margin = new System.Windows.Forms.Padding(0);
            this.mouseButtonLabel.Name = "label7";
            this.mouseButtonLabel.Padding = new System.Windows.Forms.Padding(12, 12, 0, 6);
            this.mouseButtonLabel.Size = new System.Drawing.Size(78, 31);
            this.mouseButtonLabel.TabIndex = 2;
            this.mouseButtonLabel.Text = "text...";
            // 
            // titleLabel
            // 
            this.titleLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.titleLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(68, 112, 185);
            this.titleLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.titleLabel.Location = new System.Drawing.Point(0, 0);
            this.titleLabel.Margin = new System.Windows.Forms.Padding(0);
            this.titleLabel.Name = "label9";
            this.titleLabel.Size = new System.Drawing.Size(130, 21);
            this.titleLabel.TabIndex = 0;
            this.titleLabel.Text = "text...";
            // 
            // triggerLayoutPanel
            // 
            this.triggerLayoutPanel.AutoSize = true;
            this.triggerLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.triggerLayoutPanel.ColumnCount = 2;
            this.triggerLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.triggerLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.triggerLayoutPanel.Controls.Add(this.mouseButtonPanel, 1, 1);
            this.triggerLayoutPanel.Controls.Add(this.mouseButtonLabel, 1, 0);
            this.triggerLayoutPanel.Controls.Add(this.shortcutPanel, 0, 1);
            this.triggerLayoutPanel.Controls.Add(this.shortcutLabel, 0, 0);
            this.triggerLayoutPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.triggerLayoutPanel.Location = new System.Drawing.Point(0, 21);
            this.triggerLayoutPanel.Name = "tableLayoutPanel1";
            this.triggerLayoutPanel.RowCount = 2;
            this.triggerLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.triggerLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.triggerLayoutPanel.Size = new System.Drawing.Size(435, 99);
            this.triggerLayoutPanel.TabIndex = 1;
            // 
            // mouseButtonPanel
            // 
            this.mouseButtonPanel.AutoSize = true;
            this.mouseButtonPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.mouseButtonPanel.ColumnCount = 1;
            this.mouseButtonPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mouseButtonPanel.Controls.Add(this.noMouseButtonRadioButton, 0, 0);
            this.mouseButtonPanel.Controls.Add(this.middleButtonRadioButton, 0, 1);
            this.mouseButtonPanel.Controls.Add(this.xButton1RadioButton, 0, 2);
            this.mouseButtonPanel.Controls.Add(this.xButton2RadioButton, 0, 3);
            this.mouseButtonPanel.Location = new System.Drawing.Point(158, 31);
            this.mouseButtonPanel.Margin = new System.Windows.Forms.Padding(12, 0, 0, 0);
            this.mouseButtonPanel.Name = "panel3";
            this.mouseButtonPanel.RowCount = 4;
            this.mouseButtonPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mouseButtonPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mouseButtonPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mouseButtonPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mouseButtonPanel.Size = new System.Drawing.Size(144, 68);
            this.mouseButtonPanel.TabIndex = 3;
            // 
            // noMouseButtonRadioButton
            // 
            this.noMouseButtonRadioButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.noMouseButtonRadioButton.AutoSize = true;
            this.noMouseButtonRadioButton.Checked = true;
            this.noMouseButtonRadioButton.Location = new System.Drawing.Point(0, 0);
            this.noMouseButtonRadioButton.Margin = new System.Windows.Forms.Padding(0);
            this.noMouseButtonRadioButton.Name = "radioButton1";
            this.noMouseButtonRadioButton.Size = new System.Drawing.Size(144, 17);
            this.noMouseButtonRadioButton.TabIndex = 0;
            this.noMouseButtonRadioButton.TabStop = true;
            this.noMouseButtonRadioButton.Text = "label5";
            this.noMouseButtonRadioButton.UseVisualStyleBackColor = true;
            // 
            // middleButtonRadioButton
            // 
            this.middleButtonRadioButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.middleButtonRadioButton.AutoSize = true;
            this.middleButtonRadioButton.Location = new System.Drawing.Point(0, 17);
            this.middleButtonRadioButton.Margin = new System.Windows.Forms.Padding(0);
            this.middleButtonRadioButton.Name = "radioButton2";
            this.middleButtonRadioButton.Size = new System.Drawing.Size(144, 17);
            this.middleButtonRadioButton.TabIndex = 1;
            this.middleButtonRadioButton.Text = "label4";
            this.middleButtonRadioButton.UseVisualStyleBackColor = true;
            // 
            // xButton1RadioButton
            // 
            this.xButton1RadioButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.xButton1RadioButton.AutoSize = true;
            this.xButton1RadioButton.Location = new System.Drawing.Point(0, 34);
            this.xButton1RadioButton.Margin = new System.Windows.Forms.Padding(0);
            this.xButton1RadioButton.Name = "radioButton3";
            this.xButton1RadioButton.Size = new System.Drawing.Size(144, 17);
            this.xButton1RadioButton.TabIndex = 2;
            this.xButton1RadioButton.Text = "label3";
            this.xButton1RadioButton.UseVisualStyleBackColor = true;
            // 
            // xButton2RadioButton
            // 
            this.xButton2RadioButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.xButton2RadioButton.AutoSize = true;
            this.xButton2RadioButton.Location = new System.Drawing.Point(0, 51);
            this.xButton2RadioButton.Margin = new System.Windows.Forms.Padding(0);
            this.xButton2RadioButton.Name = "radioButton4";
            this.xButton2RadioButton.Size = new System.Drawing.Size(144, 17);
            this.xButton2RadioButton.TabIndex = 3;
            this.xButton2RadioButton.Text = "label6";
            this.xButton2RadioButton.UseVisualStyleBackColor = true;
            // 
            // shortcutPanel
            // 
            this.shortcutPanel.AutoSize = true;
            this.shortcutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.shortcutPanel.ColumnCount = 3;
            this.shortcutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.shortcutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.shortcutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.shortcutPanel.Controls.Add(this.shortcutKeyTextBox, 0, 1);
            this.shortcutPanel.Controls.Add(this.ctrlCheckBox, 0, 0);
            this.shortcutPanel.Controls.Add(this.winCheckBox, 1, 0);
            this.shortcutPanel.Controls.Add(this.shiftCheckBox, 2, 0);
            this.shortcutPanel.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.shortcutPanel.Location = new System.Drawing.Point(0, 31);
            this.shortcutPanel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.shortcutPanel.Name = "panel4";
            this.shortcutPanel.RowCount = 2;
            this.shortcutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.shortcutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.shortcutPanel.Size = new System.Drawing.Size(146, 41);
            this.shortcutPanel.TabIndex = 1;
            // 
            // shortcutKeyTextBox
            // 
            this.shortcutPanel.SetColumnSpan(this.shortcutKeyTextBox, 3);
            this.shortcutKeyTextBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.shortcutKeyTextBox.Location = new System.Drawing.Point(0, 20);
            this.shortcutKeyTextBox.Margin = new System.Windows.Forms.Padding(0, 3, 20, 0);
            this.shortcutKeyTextBox.MaxLength = 100;
            this.shortcutKeyTextBox.Name = "textBox1";
            this.shortcutKeyTextBox.Size = new System.Drawing.Size(126, 21);
            this.shortcutKeyTextBox.TabIndex = 3;
            this.shortcutKeyTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnShortcutKeyUp);
            // 
            // ctrlCheckBox
            // 
            this.ctrlCheckBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ctrlCheckBox.AutoSize = true;
            this.ctrlCheckBox.Location = new System.Drawing.Point(0, 0);
            this.ctrlCheckBox.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlCheckBox.Name = "checkBox4";
            this.ctrlCheckBox.Size = new System.Drawing.Size(43, 17);
            this.ctrlCheckBox.TabIndex = 0;
            this.ctrlCheckBox.Text = "Ctrl";
            this.ctrlCheckBox.UseVisualStyleBackColor = true;
            // 
            // winCheckBox
            // 
            this.winCheckBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.winCheckBox.AutoSize = true;
            this.winCheckBox.Location = new System.Drawing.Point(43, 0);
            this.winCheckBox.Margin = new System.Windows.Forms.Padding(0);
            this.winCheckBox.Name = "checkBox5";
            this.winCheckBox.Size = new System.Drawing.Size(39, 17);
            this.winCheckBox.TabIndex = 1;
            this.winCheckBox.Text = "Win";
            this.winCheckBox.UseVisualStyleBackColor = true;
            // 
            // shiftCheckBox
            // 
            this.shiftCheckBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.shiftCheckBox.AutoSize = true;
            this.shiftCheckBox.Location = new System.Drawing.Point(82, 0);
            this.shiftCheckBox.Margin = new System.Windows.Forms.Padding(0, 0, 16, 0);
            this.shiftCheckBox.Name = "checkBox6";
            this.shiftCheckBox.Size = new System.Drawing.Size(48, 17);
            this.shiftCheckBox.TabIndex = 2;
            this.shiftCheckBox.Text = "Shift";
            this.shiftCheckBox.UseVisualStyleBackColor = true;
            // 
            // FormFillerCustomizeControl
            // 
            this.Appearance.BackColor = System.Drawing.SystemColors.Window;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.linkCheckBox);
            this.Controls.Add(this.linkDataAsLinesCheckBox);
            this.Controls.Add(this.linkDataAsWordsCheckBox);
            this.Controls.Add(this.linkEntriesLabel);
            this.Controls.Add(this.clipboardTextCheckBox);
            this.Controls.Add(this.clipboardTextAsLinesCheckBox);
            this.Controls.Add(this.clipboardTextAsWordsCheckBox);
            this.Controls.Add(this.clipboardEntriesLabel);
            this.Controls.Add(this.entriesTitleLabel);
            this.Controls.Add(this.triggerLayoutPanel);
            this.Controls.Add(this.titleLabel);
            this.Name = "FormFillerMenuCustomizeCommand";
            this.Size = new System.Drawing.Size(435, 461);
            this.triggerLayoutPanel.ResumeLayout(false);
            this.triggerLayoutPanel.PerformLayout();
            this.mouseButtonPanel.ResumeLayout(false);
            this.mouseButtonPanel.PerformLayout();
            this.shortcutPanel.ResumeLayout(false);
            this.shortcutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }


}
