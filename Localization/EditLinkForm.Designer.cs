using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CALVETO.Localization;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace Localization
{
    partial class EditLinkForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditLinkForm));
            this.mainLayoutHolder = new System.Windows.Forms.TableLayoutPanel();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.controlsHolder = new System.Windows.Forms.TableLayoutPanel();
            this.lWebServiceName = new DevExpress.XtraEditors.LabelControl();
            this.lHost = new DevExpress.XtraEditors.LabelControl();
            this.txtName = new DevExpress.XtraEditors.TextEdit();
            this.urlEditControl1 = new ValueSourcePanel();
            this.cmbBrowser = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection( this.components );
            this.lBrowser = new DevExpress.XtraEditors.LabelControl();
            this.chkUsePOST = new DevExpress.XtraEditors.CheckEdit();
            this.mainLayoutHolder.SuspendLayout();
            this.controlsHolder.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.txtName.Properties ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.cmbBrowser.Properties ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.imageCollection1 ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.chkUsePOST.Properties ) ).BeginInit();
            this.SuspendLayout();
            // 
            // mainLayoutHolder
            // 
            this.mainLayoutHolder.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.mainLayoutHolder.AutoSize = true;
            this.mainLayoutHolder.BackColor = System.Drawing.Color.FromArgb( 235, 235, 235 );
            this.mainLayoutHolder.ColumnCount = 3;
            this.mainLayoutHolder.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 100F ) );
            this.mainLayoutHolder.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle() );
            this.mainLayoutHolder.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle() );
            this.mainLayoutHolder.Controls.Add( this.btnCancel, 2, 0 );
            this.mainLayoutHolder.Controls.Add( this.btnOK, 1, 0 );
            this.mainLayoutHolder.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.mainLayoutHolder.Location = new System.Drawing.Point( 0, 150 );
            this.mainLayoutHolder.Name = "mainLayoutHolder";
            this.mainLayoutHolder.RowCount = 1;
            this.mainLayoutHolder.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Percent, 100F ) );
            this.mainLayoutHolder.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 52F ) );
            this.mainLayoutHolder.Size = new System.Drawing.Size( 492, 52 );
            this.mainLayoutHolder.TabIndex = 1;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point( 312, 14 );
            this.btnOK.LookAndFeel.SkinName = "Office 2010 Blue";
            this.btnOK.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size( 76, 24 );
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "ОК";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnCancel.Appearance.Font = new System.Drawing.Font( "Tahoma", 9F );
            this.btnCancel.Appearance.Options.UseFont = true;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point( 400, 14 );
            this.btnCancel.LookAndFeel.SkinName = "Office 2010 Blue";
            this.btnCancel.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnCancel.Margin = new System.Windows.Forms.Padding( 9, 14, 16, 14 );
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size( 76, 24 );
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Отмена";
            // 
            // controlsHolder
            // 
            this.controlsHolder.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.controlsHolder.AutoSize = true;
            this.controlsHolder.ColumnCount = 3;
            this.controlsHolder.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle() );
            this.controlsHolder.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle() );
            this.controlsHolder.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 50F ) );
            this.controlsHolder.Controls.Add( this.lWebServiceName, 0, 1 );
            this.controlsHolder.Controls.Add( this.lHost, 0, 3 );
            this.controlsHolder.Controls.Add( this.txtName, 1, 1 );
            this.controlsHolder.Controls.Add( this.urlEditControl1, 1, 3 );
            this.controlsHolder.Controls.Add( this.cmbBrowser, 1, 2 );
            this.controlsHolder.Controls.Add( this.lBrowser, 0, 2 );
            this.controlsHolder.Controls.Add( this.chkUsePOST, 1, 4 );
            this.controlsHolder.Dock = System.Windows.Forms.DockStyle.Top;
            this.controlsHolder.Location = new System.Drawing.Point( 0, 0 );
            this.controlsHolder.Margin = new System.Windows.Forms.Padding( 0 );
            this.controlsHolder.Name = "controlsHolder";
            this.controlsHolder.RowCount = 6;
            this.controlsHolder.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 26F ) );
            this.controlsHolder.RowStyles.Add( new System.Windows.Forms.RowStyle() );
            this.controlsHolder.RowStyles.Add( new System.Windows.Forms.RowStyle() );
            this.controlsHolder.RowStyles.Add( new System.Windows.Forms.RowStyle() );
            this.controlsHolder.RowStyles.Add( new System.Windows.Forms.RowStyle() );
            this.controlsHolder.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
            this.controlsHolder.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
            this.controlsHolder.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
            this.controlsHolder.Size = new System.Drawing.Size( 492, 152 );
            this.controlsHolder.TabIndex = 0;
            // 
            // lWebServiceName
            // 
            this.lWebServiceName.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lWebServiceName.Location = new System.Drawing.Point( 85, 32 );
            this.lWebServiceName.Margin = new System.Windows.Forms.Padding( 16, 3, 12, 3 );
            this.lWebServiceName.Name = "lWebServiceName";
            this.lWebServiceName.Size = new System.Drawing.Size( 31, 13 );
            this.lWebServiceName.TabIndex = 0;
            this.lWebServiceName.Text = "Название:";
            // 
            // lHost
            // 
            this.lHost.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.lHost.Location = new System.Drawing.Point( 16, 84 );
            this.lHost.Margin = new System.Windows.Forms.Padding( 16, 6, 12, 3 );
            this.lHost.Name = "lHost";
            this.lHost.Size = new System.Drawing.Size( 100, 13 );
            this.lHost.TabIndex = 4;
            this.lHost.Text = "Сервис:";
            // 
            // txtName
            // 
            this.txtName.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.controlsHolder.SetColumnSpan( this.txtName, 2 );
            this.txtName.Location = new System.Drawing.Point( 131, 29 );
            this.txtName.Margin = new System.Windows.Forms.Padding( 3, 3, 16, 3 );
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size( 345, 20 );
            this.txtName.TabIndex = 1;
            // 
            // urlEditControl1
            // 
            this.urlEditControl1.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
            | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.urlEditControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.urlEditControl1.Appearance.Options.UseBackColor = true;
            this.urlEditControl1.AutoSize = true;
            this.urlEditControl1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.controlsHolder.SetColumnSpan( this.urlEditControl1, 2 );
            this.urlEditControl1.Location = new System.Drawing.Point( 128, 78 );
            this.urlEditControl1.Margin = new System.Windows.Forms.Padding( 0 );
            this.urlEditControl1.Name = "urlEditControl1";
            this.urlEditControl1.Padding = new System.Windows.Forms.Padding( 3, 3, 16, 3 );
            this.urlEditControl1.Size = new System.Drawing.Size( 364, 29 );
            this.urlEditControl1.TabIndex = 5;
            // 
            // cmbBrowser
            // 
            this.cmbBrowser.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.controlsHolder.SetColumnSpan( this.cmbBrowser, 2 );
            this.cmbBrowser.Location = new System.Drawing.Point( 131, 55 );
            this.cmbBrowser.Margin = new System.Windows.Forms.Padding( 3, 3, 16, 3 );
            this.cmbBrowser.Name = "cmbBrowser";
            this.cmbBrowser.Properties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton( DevExpress.XtraEditors.Controls.ButtonPredefines.Combo ) } );
            this.cmbBrowser.Properties.SmallImages = this.imageCollection1;
            this.cmbBrowser.Size = new System.Drawing.Size( 345, 20 );
            this.cmbBrowser.TabIndex = 3;
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageStream = ( (DevExpress.Utils.ImageCollectionStreamer)( resources.GetObject( "imageCollection1.ImageStream" ) ) );
            // 
            // lBrowser
            // 
            this.lBrowser.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lBrowser.Location = new System.Drawing.Point( 73, 58 );
            this.lBrowser.Margin = new System.Windows.Forms.Padding( 16, 3, 12, 3 );
            this.lBrowser.Name = "lBrowser";
            this.lBrowser.Size = new System.Drawing.Size( 43, 13 );
            this.lBrowser.TabIndex = 2;
            this.lBrowser.Text = "Браузер:";
            // 
            // chkUsePOST
            // 
            this.chkUsePOST.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkUsePOST.Location = new System.Drawing.Point( 131, 110 );
            this.chkUsePOST.Name = "chkUsePOST";
            this.chkUsePOST.Properties.Caption = "Обращаться к ресурсу посредством команды POST";
            this.chkUsePOST.Size = new System.Drawing.Size( 75, 19 );
            this.chkUsePOST.TabIndex = 7;
            this.chkUsePOST.Visible = false;
            // 
            // EditLinkForm
            // 
            this.Appearance.BackColor = System.Drawing.SystemColors.Window;
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF( 7F, 15F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Appearance.Font = new System.Drawing.Font ( "Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 204 ) ) );
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size( 492, 202 );
            this.Controls.Add( this.controlsHolder );
            this.Controls.Add( this.mainLayoutHolder );
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size( 498, 180 );
            this.Name = "AddURLForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Text = "Веб-служба";
            this.mainLayoutHolder.ResumeLayout( false );
            this.controlsHolder.ResumeLayout( false );
            this.controlsHolder.PerformLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.txtName.Properties ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.cmbBrowser.Properties ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.imageCollection1 ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.chkUsePOST.Properties ) ).EndInit();
            this.ResumeLayout( false );
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel mainLayoutHolder;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private System.Windows.Forms.TableLayoutPanel controlsHolder;
        private DevExpress.XtraEditors.LabelControl lWebServiceName;
        private DevExpress.XtraEditors.LabelControl lHost;
        private DevExpress.XtraEditors.TextEdit txtName;
        private ValueSourcePanel urlEditControl1;
        private DevExpress.XtraEditors.LabelControl lBrowser;
        private DevExpress.XtraEditors.ImageComboBoxEdit cmbBrowser;
        private ImageCollection imageCollection1;
        private CheckEdit chkUsePOST;
    }
}
