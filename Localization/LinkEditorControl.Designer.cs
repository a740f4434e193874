#pragma warning disable 0108
using System.Windows.Forms;
using System.Drawing;

// ReSharper disable once CheckNamespace

namespace Localization {
    sealed partial class LinkEditorControl {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary> 
        private System.ComponentModel.IContainer components = null; 

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing) {
            if ( disposing && (components != null) ) {
                components.Dispose();}
            base.Dispose (disposing);
        }


        private System.Windows.Forms.TableLayoutPanel container_form;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private System.Windows.Forms.TableLayoutPanel columns;
        private DevExpress.XtraEditors.SimpleButton toggle_password_button;
        private DevExpress.XtraEditors.TextEdit execute_process;
        private System.Windows.Forms.PictureBox infomation_icon;
        private DevExpress.XtraEditors.LabelControl infomationl_title;
        private DevExpress.XtraEditors.LabelControl password_label;
        private DevExpress.XtraEditors.LabelControl location_label;
        private DevExpress.XtraEditors.TextEdit for_escape;
        private System.Windows.Forms.TableLayoutPanel customize_container;
        private System.Windows.Forms.FlowLayoutPanel indicator_panel;
        private DevExpress.XtraEditors.LabelControl input_language_label;
        private DevExpress.XtraEditors.LabelControl caps_lock_label;
        private DevExpress.XtraEditors.SimpleButton cancel_button;
        private DevExpress.XtraEditors.SimpleButton ok_button;
        private Panel FlowLayoutPanel;
        private DevExpress.XtraEditors.GroupControl border_group;
        private System.Windows.Forms.Timer key_write_timer;

        private void InitializeComponent () {
			components = new System.ComponentModel.Container ();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager (typeof (LinkEditorControl));
			container_form = new System.Windows.Forms.TableLayoutPanel ();
			panelControl1 = new DevExpress.XtraEditors.PanelControl ();
			columns = new System.Windows.Forms.TableLayoutPanel ();
			toggle_password_button = new DevExpress.XtraEditors.SimpleButton ();
			execute_process = new DevExpress.XtraEditors.TextEdit ();
			infomation_icon = new System.Windows.Forms.PictureBox ();
			infomationl_title = new DevExpress.XtraEditors.LabelControl ();
			password_label = new DevExpress.XtraEditors.LabelControl ();
			location_label = new DevExpress.XtraEditors.LabelControl ();
			for_escape = new DevExpress.XtraEditors.TextEdit ();
			customize_container = new System.Windows.Forms.TableLayoutPanel ();
			indicator_panel = new System.Windows.Forms.FlowLayoutPanel ();
			input_language_label = new DevExpress.XtraEditors.LabelControl ();
			caps_lock_label = new DevExpress.XtraEditors.LabelControl ();
			cancel_button = new DevExpress.XtraEditors.SimpleButton ();
			ok_button = new DevExpress.XtraEditors.SimpleButton ();
			FlowLayoutPanel = new System.Windows.Forms.Panel ();
			border_group = new DevExpress.XtraEditors.GroupControl ();
			key_write_timer = new System.Windows.Forms.Timer (components);
			container_form.SuspendLayout ();
			((System.ComponentModel.ISupportInitialize)(panelControl1)).BeginInit();
			panelControl1.SuspendLayout ();
			columns.SuspendLayout ();
			((System.ComponentModel.ISupportInitialize)(execute_process.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(infomation_icon)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(for_escape.Properties)).BeginInit();
			customize_container.SuspendLayout ();
			indicator_panel.SuspendLayout ();
			((System.ComponentModel.ISupportInitialize)(border_group)).BeginInit();
			border_group.SuspendLayout ();
			this.SuspendLayout ();

			container_form.AutoSize = true;
			container_form.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			container_form.ColumnCount = 1;
			container_form.ColumnStyles.Add (new System.Windows.Forms.ColumnStyle());
			container_form.Controls.Add(panelControl1, 0, 0);
			container_form.Controls.Add(customize_container, 0, 2);
			container_form.Controls.Add(FlowLayoutPanel, 0, 1);
			container_form.Location = new System.Drawing.Point (1 , 29);
			container_form.Margin = new System.Windows.Forms.Padding (0);
			container_form.Name = "container_form";
			container_form.RowCount = 2;
			container_form.RowStyles.Add (new System.Windows.Forms.RowStyle());
			container_form.RowStyles.Add (new System.Windows.Forms.RowStyle());
			container_form.RowStyles.Add (new System.Windows.Forms.RowStyle());
			container_form.Size = new System.Drawing.Size (451 , 169);
			container_form.TabIndex = 2;
			container_form.SizeChanged += new System.EventHandler(this.layoutChanged);

			panelControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
			panelControl1.Appearance.Options.UseBackColor = true;
			panelControl1.AutoSize = true;
			panelControl1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			panelControl1.Controls.Add(columns);
			panelControl1.Location = new System.Drawing.Point (0 , 0);
			panelControl1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
			panelControl1.LookAndFeel.UseDefaultLookAndFeel = false;
			panelControl1.Margin = new System.Windows.Forms.Padding (0);
			panelControl1.Name = "panelControl1";
			panelControl1.Padding = new System.Windows.Forms.Padding (20 , 12 , 20 , 20);
			panelControl1.Size = new System.Drawing.Size (451 , 120);
			panelControl1.TabIndex = 0;

			columns.AutoSize = true;
			columns.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			columns.ColumnCount = 4;
			columns.ColumnStyles.Add (new System.Windows.Forms.ColumnStyle());
			columns.ColumnStyles.Add (new System.Windows.Forms.ColumnStyle());
			columns.ColumnStyles.Add (new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			columns.ColumnStyles.Add (new System.Windows.Forms.ColumnStyle());
			columns.Controls.Add(toggle_password_button, 3, 1);
			columns.Controls.Add(execute_process, 2, 1);
			columns.Controls.Add(infomation_icon, 0, 0);
			columns.Controls.Add(infomationl_title, 1, 0);
			columns.Controls.Add(password_label, 0, 1);
			columns.Controls.Add(location_label, 0, 3);
			columns.Controls.Add(for_escape, 2, 3);
			columns.Location = new System.Drawing.Point (20 , 12);
			columns.Margin = new System.Windows.Forms.Padding (0);
			columns.Name = "columns";
			columns.RowCount = 4;
			columns.RowStyles.Add (new System.Windows.Forms.RowStyle());
			columns.RowStyles.Add (new System.Windows.Forms.RowStyle());
			columns.RowStyles.Add (new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
			columns.RowStyles.Add (new System.Windows.Forms.RowStyle());
			columns.RowStyles.Add (new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			columns.Size = new System.Drawing.Size (411 , 88);
			columns.TabIndex = 0;

			toggle_password_button.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			toggle_password_button.Image = LocalizedText.GetPasswordImage ();
			toggle_password_button.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			toggle_password_button.Location = new System.Drawing.Point (377 , 41);
			toggle_password_button.LookAndFeel.SkinName = "Black";
			toggle_password_button.LookAndFeel.UseDefaultLookAndFeel = false;
			toggle_password_button.Margin = new System.Windows.Forms.Padding (3 , 3 , 0 , 2);
			toggle_password_button.Name = "toggle_password_button";
			toggle_password_button.Size = new System.Drawing.Size (34 , 22);
			toggle_password_button.TabIndex = 3;
			toggle_password_button.TabStop = false;
			toggle_password_button.Text = "";
			toggle_password_button.Click += new System.EventHandler(this.togglePassword);

			execute_process.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			execute_process.Location = new System.Drawing.Point (87 , 41);
			execute_process.Margin = new System.Windows.Forms.Padding (3 , 3 , 0 , 3);
			execute_process.Name = "execute_process";
			execute_process.Properties.PasswordChar = '*';
			execute_process.Size = new System.Drawing.Size (287 , 20);
			execute_process.TabIndex = 2;
			execute_process.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EditBox_KeyPressCheck);

			infomation_icon.Anchor = System.Windows.Forms.AnchorStyles.Left;
			infomation_icon.Image = (System.Drawing.Image)(resources.GetObject("infomation_icon.Image"));
			infomation_icon.Location = new System.Drawing.Point (3 , 3);
			infomation_icon.Name = "infomation_icon";
			infomation_icon.Size = new System.Drawing.Size (32 , 32);
			infomation_icon.TabIndex = 2;
			infomation_icon.TabStop = false;

			infomationl_title.Anchor = System.Windows.Forms.AnchorStyles.Left;
			infomationl_title.Appearance.Font = new System.Drawing.Font("Segoe UI Light", 12F);
			infomationl_title.Appearance.ForeColor = System.Drawing.Color.FromArgb(68, 112, 185);
			columns.SetColumnSpan(infomationl_title, 2);
			infomationl_title.Location = new System.Drawing.Point (41 , 8);
			infomationl_title.Name = "infomationl_title";
			infomationl_title.Size = new System.Drawing.Size (330 , 21);
			infomationl_title.TabIndex = 0;
			infomationl_title.Text = "Enter the password";

			password_label.Anchor = System.Windows.Forms.AnchorStyles.Left;
			columns.SetColumnSpan(password_label, 2);
			password_label.Location = new System.Drawing.Point (3 , 45);
			password_label.Margin = new System.Windows.Forms.Padding (3 , 3 , 10 , 3);
			password_label.Name = "password_label";
			password_label.Size = new System.Drawing.Size (50 , 13);
			password_label.TabIndex = 1;
			password_label.Text = "Password:";

			location_label.Anchor = System.Windows.Forms.AnchorStyles.Left;
			columns.SetColumnSpan(location_label, 2);
			location_label.Location = new System.Drawing.Point (3 , 73);
			location_label.Margin = new System.Windows.Forms.Padding (3 , 1 , 10 , 0);
			location_label.Name = "location_label";
			location_label.Size = new System.Drawing.Size (71 , 13);
			location_label.TabIndex = 4;
			location_label.Text = "Location:";
			location_label.Visible = false;

			for_escape.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			columns.SetColumnSpan(for_escape, 2);
			for_escape.EnterMoveNextControl = true;
			for_escape.Location = new System.Drawing.Point (87 , 70);
			for_escape.Margin = new System.Windows.Forms.Padding (3 ,  0 ,  0 ,  0);
			for_escape.Name = "for_escape";
			for_escape.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			for_escape.Properties.ReadOnly = true;
			for_escape.Size = new System.Drawing.Size (324 , 18);
			for_escape.TabIndex = 5;
			for_escape.TabStop = false;
			for_escape.Visible = false;

			customize_container.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			customize_container.AutoSize = true;
			customize_container.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			customize_container.BackColor = System.Drawing.Color.FromArgb(235, 235, 235);
			customize_container.ColumnCount = 3;
			customize_container.ColumnStyles.Add (new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			customize_container.ColumnStyles.Add (new System.Windows.Forms.ColumnStyle());
			customize_container.ColumnStyles.Add (new System.Windows.Forms.ColumnStyle());
			customize_container.Controls.Add(indicator_panel, 0, 0);
			customize_container.Controls.Add(cancel_button, 2, 0);
			customize_container.Controls.Add(ok_button, 1, 0);
			customize_container.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.AddColumns;
			customize_container.Location = new System.Drawing.Point (0 , 121);
			customize_container.Margin = new System.Windows.Forms.Padding (0);
			customize_container.Name = "customize_container";
			customize_container.RowStyles.Add (new System.Windows.Forms.RowStyle());
			customize_container.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
			customize_container.Size = new System.Drawing.Size (451, 48);
			customize_container.TabIndex = 3;

			indicator_panel.Anchor = System.Windows.Forms.AnchorStyles.Left;
			indicator_panel.AutoSize = true;
			indicator_panel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			indicator_panel.Controls.Add(input_language_label);
			indicator_panel.Controls.Add(caps_lock_label);
			indicator_panel.Location = new System.Drawing.Point(20, 14);
			indicator_panel.Margin = new System.Windows.Forms.Padding(20, 0, 0, 0);
			indicator_panel.Name = "message";
			indicator_panel.Size = new System.Drawing.Size (85 , 19);
			indicator_panel.TabIndex = 11;
			indicator_panel.WrapContents = false;

			input_language_label.Anchor = System.Windows.Forms.AnchorStyles.Left;
			input_language_label.Appearance.BorderColor = System.Drawing.Color.Gray;			
			input_language_label.Appearance.ForeColor = System.Drawing.Color.Gray;
			input_language_label.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			input_language_label.Location = new System.Drawing.Point(3, 3);
			input_language_label.Name = "phonetic";
			input_language_label.Size = new System.Drawing.Size(21, 15);
			input_language_label.TabIndex = 9;
			input_language_label.Text = "";
			
			caps_lock_label.Anchor = System.Windows.Forms.AnchorStyles.Left;
			caps_lock_label.Appearance.BorderColor = System.Drawing.Color.Gray;			
			caps_lock_label.Appearance.ForeColor = System.Drawing.Color.Gray;
			caps_lock_label.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			caps_lock_label.Location = new System.Drawing.Point(28, 3);
			caps_lock_label.Name = "false";
			caps_lock_label.Size = new System.Drawing.Size(56, 15);
			caps_lock_label.TabIndex = 10;
			caps_lock_label.Text = "";
			caps_lock_label.Visible = false;
			
			cancel_button.Anchor = System.Windows.Forms.AnchorStyles.Right;
			cancel_button.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
			cancel_button.Appearance.Options.UseFont = true;
			cancel_button.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			cancel_button.Location = new System.Drawing.Point(355, 12);
			cancel_button.LookAndFeel.SkinName = "Black";
			cancel_button.LookAndFeel.UseDefaultLookAndFeel = false;
			cancel_button.Margin = new System.Windows.Forms.Padding(3, 12, 20, 12);
			cancel_button.Name = "cancel";
			cancel_button.Size = new System.Drawing.Size(76, 24);
			cancel_button.TabIndex = 2;
			cancel_button.Text = "Cancel";
			cancel_button.Click += new System.EventHandler (Click_button_dialog_cancel);
			
			ok_button.Anchor = System.Windows.Forms.AnchorStyles.Right;
			ok_button.DialogResult = System.Windows.Forms.DialogResult.OK;
			ok_button.Location = new System.Drawing.Point(273, 12);
			ok_button.LookAndFeel.SkinName = "Black";
			ok_button.LookAndFeel.UseDefaultLookAndFeel = false;
			ok_button.Margin = new System.Windows.Forms.Padding(3, 12, 3, 12);
			ok_button.Name = "button_ok";
			ok_button.Size = new System.Drawing.Size(76, 24);
			ok_button.TabIndex = 1;
			ok_button.Text = "&OK";
			ok_button.Click += Click_button_dialog_ok;
			
			FlowLayoutPanel.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			FlowLayoutPanel.BackColor = System.Drawing.Color.FromArgb(225, 225, 230);
			FlowLayoutPanel.Location = new System.Drawing.Point(0, 120);
			FlowLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
			FlowLayoutPanel.Name = "LineSeparator";
			FlowLayoutPanel.Size = new System.Drawing.Size(451, 1);
			FlowLayoutPanel.TabIndex = 4;
			
			border_group.Appearance.BackColor = System.Drawing.SystemColors.Window;
			border_group.Appearance.Options.UseBackColor = true;
			border_group.AppearanceCaption.Options.UseTextOptions = true;
			border_group.AppearanceCaption.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
			border_group.Controls.Add(container_form);
			border_group.Location = new System.Drawing.Point(63, 35);
			border_group.LookAndFeel.UseDefaultLookAndFeel = false;
			border_group.Margin = new System.Windows.Forms.Padding(0);
			border_group.Name = "WebLinkFormBorder";
			border_group.Size = new System.Drawing.Size(483, 242);
			border_group.TabIndex = 3;

			key_write_timer.Enabled = true;
			key_write_timer.Interval = 300;

			key_write_timer.Tick += new System.EventHandler(this.keyboardVisibleChanged);
			
			this.Appearance.BackColor = System.Drawing.SystemColors.Window;
            this.Appearance.BorderColor = System.Drawing.Color.FromArgb ( 224 ,  224 ,  224 );
			this.Appearance.Font = new Font("Segoe UI", 9F , System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.Appearance.Options.UseBackColor = true;
			this.Appearance.Options.UseBorderColor = true;
			this.Appearance.Options.UseFont = true;
			

			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;

			this.Controls.Add(border_group);
			this.Name = "Change_new_show_dialog";
			this.Size = new System.Drawing.Size(883, 474);


			container_form.ResumeLayout(false);
			container_form.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(panelControl1)).EndInit();
			panelControl1.ResumeLayout(false);
			panelControl1.PerformLayout();
			columns.ResumeLayout (false);
			columns.PerformLayout ();
			((System.ComponentModel.ISupportInitialize)(execute_process.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(infomation_icon)).EndInit();
			((System.ComponentModel.ISupportInitialize)(for_escape.Properties)).EndInit();
			customize_container.ResumeLayout(false);
			customize_container.PerformLayout();
			indicator_panel.ResumeLayout(false);
			indicator_panel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(border_group)).EndInit();
			border_group.ResumeLayout(false);
			border_group.PerformLayout();
			this.ResumeLayout(false);
        }
    }
}
