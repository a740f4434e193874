namespace WebLinkCollection
{
    partial class OpenURL
    {
        /// <summary>
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Создание компонентов

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором форм Windows

        /// <summary>
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OpenURL));
            this.fieldSet1Layout = new System.Windows.Forms.TableLayoutPanel();
            this.url_ChoiceEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.url_Lbl = new DevExpress.XtraEditors.LabelControl();
            this.opening_TableLayoutPanel = new DevExpress.XtraEditors.PanelControl();
            this.body_TableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.browser_Choice_DropDown = new DevExpress.XtraEditors.DropDownButton();
            this.browsers_PopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barAndDockingController1 = new DevExpress.XtraBars.BarAndDockingController(this.components);
            this.barDockControl1 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl2 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.url_fields_PanelControl = new DevExpress.XtraEditors.PanelControl();
            this.subst_Control = new WebLinkCollection.SubstsControl();
            this.fieldSet1Layout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.url_ChoiceEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.url_fields_PanelControl)).BeginInit();
            this.url_fields_PanelControl.SuspendLayout();
            this.body_TableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.browsers_PopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.opening_TableLayoutPanel)).BeginInit();
            this.opening_TableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // fieldSet1Layout
            // 
            this.fieldSet1Layout.AutoSize = true;
            this.fieldSet1Layout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fieldSet1Layout.ColumnCount = 2;
            this.fieldSet1Layout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.fieldSet1Layout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.fieldSet1Layout.Controls.Add(this.url_ChoiceEdit, 1, 0);
            this.fieldSet1Layout.Controls.Add(this.url_Lbl, 0, 0);
            this.fieldSet1Layout.Dock = System.Windows.Forms.DockStyle.Top;
            this.fieldSet1Layout.Location = new System.Drawing.Point(24, 24);
            this.fieldSet1Layout.Name = "fieldSet1Layout";
            this.fieldSet1Layout.RowCount = 1;
            this.fieldSet1Layout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.fieldSet1Layout.Size = new System.Drawing.Size(553, 26);
            this.fieldSet1Layout.TabIndex = 0;
            // 
            // url_ChoiceEdit
            // 
            this.url_ChoiceEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.url_ChoiceEdit.EnterMoveNextControl = true;
            this.url_ChoiceEdit.Location = new System.Drawing.Point(39, 3);
            this.url_ChoiceEdit.Name = "url_ChoiceEdit";
            this.url_ChoiceEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.url_ChoiceEdit.Size = new System.Drawing.Size(511, 20);
            this.url_ChoiceEdit.TabIndex = 0;
            this.url_ChoiceEdit.EditValueChanged += new System.EventHandler(this.url_Edit_TextChanged);
            // 
            // url_Lbl
            // 
            this.url_Lbl.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.url_Lbl.Location = new System.Drawing.Point(3, 6);
            this.url_Lbl.Margin = new System.Windows.Forms.Padding(3, 3, 10, 3);
            this.url_Lbl.Name = "url_Lbl";
            this.url_Lbl.Size = new System.Drawing.Size(23, 13);
            this.url_Lbl.TabIndex = 1;
            this.url_Lbl.Text = "URL:";
            // 
            // opening_TableLayoutPanel
            // 
            this.opening_TableLayoutPanel.Appearance.BackColor = System.Drawing.SystemColors.Window;
            this.opening_TableLayoutPanel.Appearance.Options.UseBackColor = true;
            this.opening_TableLayoutPanel.AutoSize = true;
            this.opening_TableLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.opening_TableLayoutPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.opening_TableLayoutPanel.Controls.Add(this.subst_Control);
            this.opening_TableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.opening_TableLayoutPanel.Location = new System.Drawing.Point(0, 52);
            this.opening_TableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.opening_TableLayoutPanel.Name = "opening_TableLayoutPanel";
            this.opening_TableLayoutPanel.Padding = new System.Windows.Forms.Padding(24, 0, 17, 24);
            this.opening_TableLayoutPanel.Size = new System.Drawing.Size(594, 28);
            this.opening_TableLayoutPanel.TabIndex = 0;
            // 
            // body_TableLayoutPanel
            // 
            this.body_TableLayoutPanel.AutoSize = true;
            this.body_TableLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.body_TableLayoutPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.body_TableLayoutPanel.ColumnCount = 3;
            this.body_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.body_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.body_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.body_TableLayoutPanel.Controls.Add(this.btnCancel, 2, 0);
            this.body_TableLayoutPanel.Controls.Add(this.browser_Choice_DropDown, 1, 0);
            this.body_TableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.body_TableLayoutPanel.Location = new System.Drawing.Point(0, 79);
            this.body_TableLayoutPanel.Name = "body_TableLayoutPanel";
            this.body_TableLayoutPanel.RowCount = 1;
            this.body_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.body_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.body_TableLayoutPanel.Size = new System.Drawing.Size(594, 48);
            this.body_TableLayoutPanel.TabIndex = 1;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnCancel.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.btnCancel.Appearance.Options.UseFont = true;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(498, 12);
            this.btnCancel.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnCancel.Margin = new System.Windows.Forms.Padding(8, 12, 20, 12);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(76, 24);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // browser_Choice_DropDown
            // 
            this.browser_Choice_DropDown.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.browser_Choice_DropDown.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.browser_Choice_DropDown.DropDownControl = this.browsers_PopupMenu;
            this.browser_Choice_DropDown.Location = new System.Drawing.Point(392, 12);
            this.browser_Choice_DropDown.LookAndFeel.UseDefaultLookAndFeel = false;
            this.browser_Choice_DropDown.Name = "browser_Choice_DropDown";
            this.browser_Choice_DropDown.Size = new System.Drawing.Size(95, 24);
            this.browser_Choice_DropDown.TabIndex = 2;
            this.browser_Choice_DropDown.Text = "Chrome";
            this.browser_Choice_DropDown.Click += new System.EventHandler(this.checkCloseHotkey_Click);
            // 
            // browsers_PopupMenu
            // 
            this.browsers_PopupMenu.Manager = this.barManager1;
            this.browsers_PopupMenu.Name = "browsers_PopupMenu";
            // 
            // barManager1
            // 
            this.barManager1.AllowCustomization = false;
            this.barManager1.AllowMoveBarOnToolbar = false;
            this.barManager1.AllowQuickCustomization = false;
            this.barManager1.Controller = this.barAndDockingController1;
            this.barManager1.DockControls.Add(this.barDockControl1);
            this.barManager1.DockControls.Add(this.barDockControl2);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.MaxItemId = 1;
            // 
            // barAndDockingController1
            // 
            this.barAndDockingController1.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // barDockControl1
            // 
            this.barDockControl1.CausesValidation = false;
            this.barDockControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControl1.Location = new System.Drawing.Point(0, 0);
            this.barDockControl1.Size = new System.Drawing.Size(594, 0);
            // 
            // barDockControl2
            // 
            this.barDockControl2.CausesValidation = false;
            this.barDockControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControl2.Location = new System.Drawing.Point(0, 127);
            this.barDockControl2.Size = new System.Drawing.Size(594, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 127);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(594, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 127);
            // 
            // url_fields_PanelControl
            // 
            this.url_fields_PanelControl.AutoSize = true;
            this.url_fields_PanelControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.url_fields_PanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.url_fields_PanelControl.Controls.Add(this.fieldSet1Layout);
            this.url_fields_PanelControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.url_fields_PanelControl.Location = new System.Drawing.Point(0, 0);
            this.url_fields_PanelControl.Margin = new System.Windows.Forms.Padding(0);
            this.url_fields_PanelControl.Name = "url_fields_PanelControl";
            this.url_fields_PanelControl.Padding = new System.Windows.Forms.Padding(24, 24, 17, 2);
            this.url_fields_PanelControl.Size = new System.Drawing.Size(594, 52);
            this.url_fields_PanelControl.TabIndex = 2;
            // 
            // subst_Control
            // 
            this.subst_Control.Appearance.BackColor = System.Drawing.SystemColors.Window;
            this.subst_Control.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.subst_Control.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.subst_Control.Appearance.Options.UseBackColor = true;
            this.subst_Control.Appearance.Options.UseFont = true;
            this.subst_Control.AutoSize = true;
            this.subst_Control.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.subst_Control.ClientRightBound = 0;
            this.subst_Control.Dock = System.Windows.Forms.DockStyle.Top;
            this.subst_Control.Location = new System.Drawing.Point(24, 0);
            this.subst_Control.MinimumSize = new System.Drawing.Size(200, 0);
            this.subst_Control.Name = "subst_Control";
            this.subst_Control.Padding = new System.Windows.Forms.Padding(6, 2, 3, 2);
            this.subst_Control.Size = new System.Drawing.Size(553, 4);
            this.subst_Control.TabIndex = 0;
            // 
            // OpenURL
            // 
            this.AcceptButton = this.browser_Choice_DropDown;
            this.Appearance.BackColor = System.Drawing.SystemColors.Window;
            this.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(594, 127);
            this.Controls.Add(this.opening_TableLayoutPanel);
            this.Controls.Add(this.url_fields_PanelControl);
            this.Controls.Add(this.body_TableLayoutPanel);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControl2);
            this.Controls.Add(this.barDockControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimumSize = new System.Drawing.Size(600, 155);
            this.Name = "OpenURL";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Open URL";
            this.fieldSet1Layout.ResumeLayout(false);
            this.fieldSet1Layout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.url_ChoiceEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.url_fields_PanelControl)).EndInit();
            this.url_fields_PanelControl.ResumeLayout(false);
            this.url_fields_PanelControl.PerformLayout();
            this.body_TableLayoutPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.browsers_PopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.opening_TableLayoutPanel)).EndInit();
            this.opening_TableLayoutPanel.ResumeLayout(false);
            this.opening_TableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion Код, автоматически созданный конструктором форм Windows

        #endregion Создание компонентов
        System.Windows.Forms.TableLayoutPanel fieldSet1Layout;
        DevExpress.XtraEditors.ComboBoxEdit url_ChoiceEdit;
        DevExpress.XtraEditors.LabelControl url_Lbl;
        DevExpress.XtraEditors.PanelControl opening_TableLayoutPanel;
        SubstsControl subst_Control;
        System.Windows.Forms.TableLayoutPanel body_TableLayoutPanel;
        DevExpress.XtraEditors.SimpleButton btnCancel;
        DevExpress.XtraEditors.DropDownButton browser_Choice_DropDown;
        DevExpress.XtraBars.PopupMenu browsers_PopupMenu;
        DevExpress.XtraBars.BarAndDockingController barAndDockingController1;
        DevExpress.XtraBars.BarManager barManager1;
        DevExpress.XtraBars.BarDockControl barDockControl1;
        DevExpress.XtraBars.BarDockControl barDockControl2;
        DevExpress.XtraBars.BarDockControl barDockControlLeft;
        DevExpress.XtraBars.BarDockControl barDockControlRight;
        DevExpress.XtraEditors.PanelControl url_fields_PanelControl;
    }
}
