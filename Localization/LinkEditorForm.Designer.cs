using CALVETO;

namespace Localization {
	sealed partial class LinkEditorForm : MessageControl, CALVETO.Localization.IComponentsPublisher {
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.addressBox = new DevExpress.XtraEditors.TextEdit();
			this.contentBox = new LinkRichTextBox();
			this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
			this.btCopyEntry = new DevExpress.XtraBars.BarButtonItem();
			this.btJump = new DevExpress.XtraBars.BarButtonItem();
			this.btCopyLink = new DevExpress.XtraBars.BarButtonItem();
			this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
			this.barAndDockingController1 = new DevExpress.XtraBars.BarAndDockingController(this.components);
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			((System.ComponentModel.ISupportInitialize)(this.addressBox.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).BeginInit();
			this.SuspendLayout();
			// 
			// edEntry
			// 
			this.addressBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.addressBox.EditValue = Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeString4(1169477137);
			this.addressBox.EnterMoveNextControl = true;
			this.addressBox.Location = new System.Drawing.Point(19, 9);
			this.addressBox.Margin = new System.Windows.Forms.Padding(7, 9, 0, 3);
			this.addressBox.Name = "edEntry";
			this.addressBox.Properties.Appearance.BackColor = System.Drawing.SystemColors.Window;
			this.addressBox.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.addressBox.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
			this.addressBox.Properties.Appearance.Options.UseBackColor = true;
			this.addressBox.Properties.Appearance.Options.UseFont = true;
			this.addressBox.Properties.Appearance.Options.UseForeColor = true;
			this.addressBox.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.addressBox.Properties.ValidateOnEnterKey = true;
			this.addressBox.Size = new System.Drawing.Size(522, 24);
			this.addressBox.TabIndex = 0;
			this.addressBox.TabStop = false;
			this.addressBox.Enter += new System.EventHandler(this.OnAddressEnter);
			this.addressBox.SizeChanged += new System.EventHandler(this.OnAddressSizeChanged);
			this.addressBox.Validating += new System.ComponentModel.CancelEventHandler(this.OnAddressValidating);
			// 
			// edText
			// 
			this.contentBox.BackColor = System.Drawing.SystemColors.Window;
			this.contentBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.contentBox.EnableAutoDragDrop = true;
			this.contentBox.Location = new System.Drawing.Point(0, 39);
			this.contentBox.Margin = new System.Windows.Forms.Padding(0, 6, 0, 0);
			this.contentBox.MinimumSize = new System.Drawing.Size(200, 32);
			this.contentBox.Name = "edText";
			this.barManager1.SetPopupContextMenu(this.contentBox, this.popupMenu1);
			this.contentBox.ReadOnly = true;
			this.contentBox.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
			this.contentBox.ShowSelectionMargin = true;
			this.contentBox.Size = new System.Drawing.Size(541, 32);
			this.contentBox.TabIndex = 1;
			this.contentBox.Text = Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecryptString2(1569802219);
			this.contentBox.AttachOpenLinkHandler(new System.Action(this.RaiseOpenLinkMessage));
			this.contentBox.AttachCopyHandler(new System.Action(this.RaiseCopyMessage));
			this.contentBox.AttachKeyHandler(new System.Action<System.Windows.Forms.Keys>(this.OnContentKey));
			this.contentBox.ContentsResized += new System.Windows.Forms.ContentsResizedEventHandler(this.OnContentsResized);
			this.contentBox.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.OnContentLinkClicked);
			this.contentBox.SelectionChanged += new System.EventHandler(this.OnContentSelectionChanged);
			this.contentBox.TextChanged += new System.EventHandler(this.OnContentTextChanged);
			this.contentBox.Enter += new System.EventHandler(this.OnContentEnter);
			// 
			// popupMenu1
			// 
			this.popupMenu1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btCopyEntry),
            new DevExpress.XtraBars.LinkPersistInfo(this.btJump, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btCopyLink)});
			this.popupMenu1.Manager = this.barManager1;
			this.popupMenu1.Name = Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeString2(2134921563);
			// 
			// btCopyEntry
			// 
			this.btCopyEntry.Caption = "Copy entry";
			this.btCopyEntry.Glyph = LocalizedText.ႰႼ();
			this.btCopyEntry.Id = 20;
			this.btCopyEntry.Name = "btCopyEntry";
			this.btCopyEntry.ShortcutKeyDisplayString = Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.GetCachedString(329906817);
			this.btCopyEntry.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnCopyEntryClick);
			// 
			// btJump
			// 
			this.btJump.Caption = "Follow link";
			this.btJump.Id = 27;
			this.btJump.Name = "btJump";
			this.btJump.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			this.btJump.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnFollowLinkClick);
			// 
			// btCopyLink
			// 
			this.btCopyLink.Caption = "Copy link";
			this.btCopyLink.Id = 28;
			this.btCopyLink.Name = "btCopyLink";
			this.btCopyLink.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnCopyLinkClick);
			// 
			// barManager1
			// 
			this.barManager1.Controller = this.barAndDockingController1;
			this.barManager1.DockControls.Add(this.barDockControlTop);
			this.barManager1.DockControls.Add(this.barDockControlBottom);
			this.barManager1.DockControls.Add(this.barDockControlLeft);
			this.barManager1.DockControls.Add(this.barDockControlRight);
			this.barManager1.Form = this;
			this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btCopyEntry,
            this.btJump,
            this.btCopyLink});
			this.barManager1.MaxItemId = 0;
			this.barManager1.QueryShowPopupMenu += new DevExpress.XtraBars.QueryShowPopupMenuEventHandler(this.OnQueryShowPopupMenu);
			// 
			// barAndDockingController1
			// 
			this.barAndDockingController1.LookAndFeel.SkinName = "Caramel";
			this.barAndDockingController1.LookAndFeel.UseDefaultLookAndFeel = false;
			this.barAndDockingController1.PropertiesBar.AllowLinkLighting = false;
			this.barDockControlTop.CausesValidation = false;
			this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
			this.barDockControlTop.Size = new System.Drawing.Size(541, 0);
			this.barDockControlBottom.CausesValidation = false;
			this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.barDockControlBottom.Location = new System.Drawing.Point(0, 71);
			this.barDockControlBottom.Size = new System.Drawing.Size(541, 0);
			this.barDockControlLeft.CausesValidation = false;
			this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
			this.barDockControlLeft.Size = new System.Drawing.Size(0, 71);
			this.barDockControlRight.CausesValidation = false;
			this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.barDockControlRight.Location = new System.Drawing.Point(541, 0);
			this.barDockControlRight.Size = new System.Drawing.Size(0, 71);
			// 
			// LinkEditorForm
			// 
			this.Appearance.BackColor = System.Drawing.SystemColors.Window;
			this.Appearance.Options.UseBackColor = true;
			this.Controls.Add(this.contentBox);
			this.Controls.Add(this.addressBox);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.LookAndFeel.SkinName = "Caramel";
			this.LookAndFeel.UseDefaultLookAndFeel = false;
			this.Margin = new System.Windows.Forms.Padding(0);
			this.MinimumSize = new System.Drawing.Size(200, 64);
			this.Name = "LinkEditorForm";
			this.Size = new System.Drawing.Size(541, 71);
			((System.ComponentModel.ISupportInitialize)(this.addressBox.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).EndInit();
			this.ResumeLayout(false);
		}

		public System.ComponentModel.ComponentCollection Components {
			get {
				if (this.components == null)
					this.components = new System.ComponentModel.Container();
				return this.components.Components;
			}
		}

		protected override void Dispose(bool disposing) {
			if (disposing)
				if (this.components != null)
					this.components.Dispose();
			base.Dispose(disposing);
		}

		System.ComponentModel.IContainer components;
		
		internal DevExpress.XtraEditors.TextEdit addressBox;
		DevExpress.XtraBars.PopupMenu popupMenu1;
		DevExpress.XtraBars.BarButtonItem btCopyEntry;
		DevExpress.XtraBars.BarButtonItem btJump;
		DevExpress.XtraBars.BarButtonItem btCopyLink;
		internal LinkRichTextBox contentBox;
		DevExpress.XtraBars.BarAndDockingController barAndDockingController1;
		DevExpress.XtraBars.BarManager barManager1;
		DevExpress.XtraBars.BarDockControl barDockControlTop;
		DevExpress.XtraBars.BarDockControl barDockControlBottom;
		DevExpress.XtraBars.BarDockControl barDockControlLeft;
		DevExpress.XtraBars.BarDockControl barDockControlRight;
	}
}
