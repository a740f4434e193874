namespace WebLinkCollection
{
	partial class MoveCollectionForm
	{
		private System.ComponentModel.IContainer components;
		private DevExpress.XtraEditors.TextEdit nodeName;
		private DevExpress.XtraEditors.LabelControl nodeNameLabel;
		private DevExpress.XtraEditors.LabelControl parentNodeLabel;
		private DevExpress.XtraEditors.PopupContainerEdit parentNode;
		private DevExpress.XtraEditors.SimpleButton buttonCreate;
		private DevExpress.XtraEditors.SimpleButton buttonCancel;
		private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider errorProvider;
		private DevExpress.XtraEditors.PanelControl iconPanel;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.nodeName = new DevExpress.XtraEditors.TextEdit();
			this.nodeNameLabel = new DevExpress.XtraEditors.LabelControl();
			this.parentNodeLabel = new DevExpress.XtraEditors.LabelControl();
			this.parentNode = new DevExpress.XtraEditors.PopupContainerEdit();
			this.buttonCreate = new DevExpress.XtraEditors.SimpleButton();
			this.buttonCancel = new DevExpress.XtraEditors.SimpleButton();
			this.errorProvider = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
			this.iconPanel = new DevExpress.XtraEditors.PanelControl();
			this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			((System.ComponentModel.ISupportInitialize)(this.nodeName.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.parentNode.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.iconPanel)).BeginInit();
			this.tableLayoutPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// nodeName
			// 
			this.nodeName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.nodeName.EnterMoveNextControl = true;
			this.nodeName.Location = new System.Drawing.Point(125, 3);
			this.nodeName.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
			this.nodeName.Name = "nodeName";
			this.nodeName.Size = new System.Drawing.Size(340, 20);
			this.nodeName.TabIndex = 1;
			this.nodeName.EditValueChanged += new System.EventHandler(this.nodeName_EditValueChanged);
			this.nodeName.Validating += new System.ComponentModel.CancelEventHandler(this.nodeName_Validating);
			// 
			// nodeNameLabel
			// 
			this.nodeNameLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.nodeNameLabel.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.nodeNameLabel.Location = new System.Drawing.Point(60, 5);
			this.nodeNameLabel.Margin = new System.Windows.Forms.Padding(0, 0, 8, 1);
			this.nodeNameLabel.Name = "nodeNameLabel";
			this.nodeNameLabel.Size = new System.Drawing.Size(54, 15);
			this.nodeNameLabel.TabIndex = 0;
			this.nodeNameLabel.Text = "Name:";
			// 
			// parentNodeLabel
			// 
			this.parentNodeLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.parentNodeLabel.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.parentNodeLabel.Location = new System.Drawing.Point(60, 35);
			this.parentNodeLabel.Margin = new System.Windows.Forms.Padding(0, 0, 8, 1);
			this.parentNodeLabel.Name = "parentNodeLabel";
			this.parentNodeLabel.Size = new System.Drawing.Size(49, 15);
			this.parentNodeLabel.TabIndex = 2;
			this.parentNodeLabel.Text = "Folder:";
			// 
			// parentNode
			// 
			this.parentNode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.parentNode.EnterMoveNextControl = true;
			this.parentNode.Location = new System.Drawing.Point(125, 33);
			this.parentNode.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
			this.parentNode.Name = "parentNode";
			this.parentNode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.parentNode.Properties.PopupSizeable = false;
			this.parentNode.Properties.ShowPopupCloseButton = false;
			this.parentNode.Size = new System.Drawing.Size(340, 20);
			this.parentNode.TabIndex = 3;
			this.parentNode.QueryResultValue += new DevExpress.XtraEditors.Controls.QueryResultValueEventHandler(this.ParentNodePropertiesQueryResultValue);
			this.parentNode.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.parentNode_Popup);
			this.parentNode.EditValueChanged += new System.EventHandler(this.parentNode_EditValueChanged);
			// 
			// buttonCreate
			// 
			this.buttonCreate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonCreate.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.buttonCreate.Appearance.Options.UseFont = true;
			this.buttonCreate.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonCreate.Location = new System.Drawing.Point(316, 85);
			this.buttonCreate.LookAndFeel.SkinName = "Office 2010 Blue";
			this.buttonCreate.LookAndFeel.UseDefaultLookAndFeel = false;
			this.buttonCreate.Name = "buttonCreate";
			this.buttonCreate.Size = new System.Drawing.Size(76, 24);
			this.buttonCreate.TabIndex = 4;
			this.buttonCreate.Text = "OK";
			this.buttonCreate.Click += new System.EventHandler(this.ButtonCreateClick);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.buttonCancel.Appearance.Options.UseFont = true;
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(404, 85);
			this.buttonCancel.LookAndFeel.SkinName = "Office 2010 Blue";
			this.buttonCancel.LookAndFeel.UseDefaultLookAndFeel = false;
			this.buttonCancel.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(76, 24);
			this.buttonCancel.TabIndex = 5;
			this.buttonCancel.Text = "Cancel";
			// 
			// errorProvider
			// 
			this.errorProvider.ContainerControl = this;
			// 
			// iconPanel
			// 
			this.iconPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.iconPanel.ContentImage = dialog_resources.fav_document_move;
			this.iconPanel.ContentImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			this.iconPanel.Location = new System.Drawing.Point(0, 0);
			this.iconPanel.Margin = new System.Windows.Forms.Padding(0);
			this.iconPanel.Name = "iconPanel";
			this.tableLayoutPanel.SetRowSpan(this.iconPanel, 2);
			this.iconPanel.Size = new System.Drawing.Size(60, 61);
			this.iconPanel.TabIndex = 6;
			// 
			// tableLayoutPanel
			// 
			this.tableLayoutPanel.AutoSize = true;
			this.tableLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanel.ColumnCount = 3;
			this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel.Controls.Add(this.iconPanel, 0, 0);
			this.tableLayoutPanel.Controls.Add(this.nodeNameLabel, 1, 0);
			this.tableLayoutPanel.Controls.Add(this.parentNode, 2, 1);
			this.tableLayoutPanel.Controls.Add(this.parentNodeLabel, 1, 1);
			this.tableLayoutPanel.Controls.Add(this.nodeName, 2, 0);
			this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.tableLayoutPanel.Location = new System.Drawing.Point(15, 15);
			this.tableLayoutPanel.Name = "tableLayoutPanel";
			this.tableLayoutPanel.RowCount = 2;
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel.Size = new System.Drawing.Size(465, 61);
			this.tableLayoutPanel.TabIndex = 7;
			// 
			// MoveCollectionForm
			// 
			this.AcceptButton = this.buttonCreate;
			this.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.Appearance.Options.UseBackColor = true;
			this.Appearance.Options.UseFont = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(495, 118);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonCreate);
			this.Controls.Add(this.tableLayoutPanel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(800, 167);
			this.MinimumSize = new System.Drawing.Size(450, 146);
			this.Name = "MoveCollectionForm";
			this.Padding = new System.Windows.Forms.Padding(15);
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "MoveCollectionForm";
			((System.ComponentModel.ISupportInitialize)(this.nodeName.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.parentNode.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.iconPanel)).EndInit();
			this.tableLayoutPanel.ResumeLayout(false);
			this.tableLayoutPanel.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
