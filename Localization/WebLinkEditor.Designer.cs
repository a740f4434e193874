using System.Windows.Forms;
using CALVETO.Framework;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties;
using WebLinkCollection;

namespace Localization
{
   internal sealed partial class WebLinkEditor	
   {
		private System.ComponentModel.IContainer components;
		private TableLayoutPanel right;
		private System.Windows.Forms.CheckBox cbShowIfPlainText;
		private System.Windows.Forms.CheckBox cbShowIfWebAddress;
		private System.Windows.Forms.CheckBox cbShortCut;
		private DevExpress.XtraEditors.LabelControl labelControl88;
		private System.Windows.Forms.RadioButton btnShowIfRes2;
		private System.Windows.Forms.RadioButton btnShowIfRes1;
		private System.Windows.Forms.RadioButton btnShowIfMidButton;
		private System.Windows.Forms.RadioButton btnShowIfLeftButton;
		private BarAndDockingController barController;
		private BarManager barManager;
		private Bar bar;
		private BarButtonItem btnAdd;
		private BarButtonItem btnRemove;
		private BarButtonItem btnEdit;
		private BarDockControl barDockControlTop;
		private StandaloneBarDockControl barDockControlStandalone;
		private BarDockControl barDockControlBottom;
		private BarDockControl barDockControlLeft;
		private BarDockControl barDockControlRight;
		private ListBoxControl listBox;
		private TableLayoutPanel main;
		private BarButtonItem btnDownMove;
		private BarButtonItem btnUpMove;
		private TableLayoutPanel right1;
		private System.Windows.Forms.TextBox tbShortCut;
		private TableLayoutPanel grp1;
		private LabelControl lbShowIfMouseButton;
		private LabelControl lbSettings;
		private LabelControl lbHint;
		private LabelControl lbHis;
		private Controller controller;
		private BaseDataList<URLServiceInfo> data;
		protected override void Dispose(bool disposing)
		{
			WebLinkCollection.ToolboxDaemon.SuspendCount--;
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.right = new System.Windows.Forms.TableLayoutPanel();
			this.tbShortCut = new System.Windows.Forms.TextBox();
			this.cbShortCut = new System.Windows.Forms.CheckBox();
			this.cbShowIfPlainText = new System.Windows.Forms.CheckBox();
			this.cbShowIfWebAddress = new System.Windows.Forms.CheckBox();
			this.labelControl88 = new DevExpress.XtraEditors.LabelControl();
			this.btnShowIfRes2 = new System.Windows.Forms.RadioButton();
			this.btnShowIfRes1 = new System.Windows.Forms.RadioButton();
			this.btnShowIfMidButton = new System.Windows.Forms.RadioButton();
			this.btnShowIfLeftButton = new System.Windows.Forms.RadioButton();
			this.lbShowIfMouseButton = new DevExpress.XtraEditors.LabelControl();
			this.lbSettings = new DevExpress.XtraEditors.LabelControl();
			this.barController = new DevExpress.XtraBars.BarAndDockingController(this.components);
			this.barManager = new DevExpress.XtraBars.BarManager(this.components);
			this.bar = new DevExpress.XtraBars.Bar();
			this.btnAdd = new DevExpress.XtraBars.BarButtonItem();
			this.btnRemove = new DevExpress.XtraBars.BarButtonItem();
			this.btnEdit = new DevExpress.XtraBars.BarButtonItem();
			this.btnUpMove = new DevExpress.XtraBars.BarButtonItem();
			this.btnDownMove = new DevExpress.XtraBars.BarButtonItem();
			this.barDockControlStandalone = new DevExpress.XtraBars.StandaloneBarDockControl();
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this.listBox = new DevExpress.XtraEditors.ListBoxControl();
			this.right1 = new System.Windows.Forms.TableLayoutPanel();
			this.main = new System.Windows.Forms.TableLayoutPanel();
			this.grp1 = new System.Windows.Forms.TableLayoutPanel();
			this.lbHint = new DevExpress.XtraEditors.LabelControl();
			this.lbHis = new DevExpress.XtraEditors.LabelControl();
			this.right.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.barController)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.listBox)).BeginInit();
			this.right1.SuspendLayout();
			this.main.SuspendLayout();
			this.grp1.SuspendLayout();
			this.SuspendLayout();
			//
			// right
			//
			this.right.AutoSize = true;
			this.right.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.right.ColumnCount = 3;
			this.right.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.right.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.right.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.right.Controls.Add(this.tbShortCut, 0, 1);
			this.right.Controls.Add(this.cbShortCut, 0, 0);
			this.right.Controls.Add(this.cbShowIfPlainText, 1, 0);
			this.right.Controls.Add(this.cbShowIfWebAddress, 2, 0);
			this.right.GrowStyle = TableLayoutPanelGrowStyle.FixedSize;
			this.right.Location = new System.Drawing.Point(6, 52);
			this.right.Margin = new System.Windows.Forms.Padding(0);
			this.right.Name = "right";
			this.right.RowCount = 2;
			this.right.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.right.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.right.Size = new System.Drawing.Size(146, 41);
			this.right.TabIndex = 2;
			//
			// tbShortCut
			//
			this.right.SetColumnSpan(this.tbShortCut, 3);
			this.tbShortCut.Dock = DockStyle.Top;
			this.tbShortCut.Location = new System.Drawing.Point(0, 20);
			this.tbShortCut.Margin = new System.Windows.Forms.Padding(0, 3, 20, 0);
			this.tbShortCut.MaxLength = 100;
			this.tbShortCut.Name = "tbShortCut";
			this.tbShortCut.Size = new System.Drawing.Size(126, 21);
			this.tbShortCut.TabIndex = 3;
			this.tbShortCut.KeyDown += OnEditShortCutPress;
			//
			// cbShortCut
			//		
			this.cbShortCut.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.cbShortCut.AutoSize = true;
			this.cbShortCut.Location = new System.Drawing.Point(0, 0);
			this.cbShortCut.Margin = new System.Windows.Forms.Padding(0);
			this.cbShortCut.Name = "cbShortCut";
			this.cbShortCut.Size = new System.Drawing.Size(43, 17);
			this.cbShortCut.TabIndex = 0;
			this.cbShortCut.Text = "Ctrl";
			this.cbShortCut.UseVisualStyleBackColor = true;
			//
			// cbShowIfPlainText
			//
			this.cbShowIfPlainText.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.cbShowIfPlainText.AutoSize = true;
			this.cbShowIfPlainText.Location = new System.Drawing.Point(43, 0);
			this.cbShowIfPlainText.Margin = new System.Windows.Forms.Padding(0);
			this.cbShowIfPlainText.Name = "cbShowIfPlainText";
			this.cbShowIfPlainText.Size = new System.Drawing.Size(39, 17);
			this.cbShowIfPlainText.TabIndex = 1;
			this.cbShowIfPlainText.Text = PropertySystemCommunication.DecryptString(1613836774);
			this.cbShowIfPlainText.UseVisualStyleBackColor = true;
			//
			// cbShowIfWebAddress
			//
			this.cbShowIfWebAddress.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.cbShowIfWebAddress.AutoSize = true;
			this.cbShowIfWebAddress.Location = new System.Drawing.Point(82, 0);
			this.cbShowIfWebAddress.Margin = new System.Windows.Forms.Padding(0, 0, 16, 0);
			this.cbShowIfWebAddress.Name = "cbShowIfWebAddress";
			this.cbShowIfWebAddress.Size = new System.Drawing.Size(48, 17);
			this.cbShowIfWebAddress.TabIndex = 2;
			this.cbShowIfWebAddress.Text = PropertySystemCommunication.DecryptString(1613836777);
			this.cbShowIfWebAddress.UseVisualStyleBackColor = true;
			//
			// labelControl88
			//
			this.labelControl88.Appearance.ForeColor = System.Drawing.Color.Navy;
			this.labelControl88.AutoEllipsis = true;
			this.labelControl88.Dock = DockStyle.Top;
			this.labelControl88.Location = new System.Drawing.Point(6, 21);
			this.labelControl88.Margin = new System.Windows.Forms.Padding(0);
			this.labelControl88.Name = PropertySystemCommunication.DecodeLiteral(703277676);
			this.labelControl88.Padding = new Padding(0, 12, 0, 6);
			this.labelControl88.Size = new System.Drawing.Size(89, 31);
			this.labelControl88.TabIndex = 1;
			this.labelControl88.Text = PropertySystemCommunication.DecodeString3(1512833089);
			//
			// btnShowIfRes2
			//
			this.btnShowIfRes2.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.btnShowIfRes2.AutoSize = true;
			this.btnShowIfRes2.Location = new System.Drawing.Point(0, 51);
			this.btnShowIfRes2.Margin = new System.Windows.Forms.Padding(0);
			this.btnShowIfRes2.Name = PropertySystemCommunication.DecodeString2(2134921382);
			this.btnShowIfRes2.Size = new System.Drawing.Size(144, 17);
			this.btnShowIfRes2.TabIndex = 3;
			this.btnShowIfRes2.Text = PropertySystemCommunication.GetCachedString2(1875512695);
			this.btnShowIfRes2.UseVisualStyleBackColor = true;
			//
			// btnShowIfRes1
			//
			this.btnShowIfRes1.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.btnShowIfRes1.AutoSize = true;
			this.btnShowIfRes1.Location = new System.Drawing.Point(0, 34);
			this.btnShowIfRes1.Margin = new System.Windows.Forms.Padding(0);
			this.btnShowIfRes1.Name = PropertySystemCommunication.DecodeString2(2134921383);
			this.btnShowIfRes1.Size = new System.Drawing.Size(144, 17);
			this.btnShowIfRes1.TabIndex = 2;
			this.btnShowIfRes1.Text = PropertySystemCommunication.GetCachedString2(1875512382);
			this.btnShowIfRes1.UseVisualStyleBackColor = true;
			//
			// btnShowIfMidButton
			//
			this.btnShowIfMidButton.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.btnShowIfMidButton.AutoSize = true;
			this.btnShowIfMidButton.Location = new System.Drawing.Point(0, 17);
			this.btnShowIfMidButton.Margin = new System.Windows.Forms.Padding(0);
			this.btnShowIfMidButton.Name = PropertySystemCommunication.DecodeString2(2134921400);
			this.btnShowIfMidButton.Size = new System.Drawing.Size(144, 17);
			this.btnShowIfMidButton.TabIndex = 1;
			this.btnShowIfMidButton.Text = PropertySystemCommunication.GetCachedString2(1875512383);
			this.btnShowIfMidButton.UseVisualStyleBackColor = true;
			//
			// btnShowIfLeftButton
			//
			this.btnShowIfLeftButton.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.btnShowIfLeftButton.AutoSize = true;
			this.btnShowIfLeftButton.Checked = true;
			this.btnShowIfLeftButton.Location = new System.Drawing.Point(0, 0);
			this.btnShowIfLeftButton.Margin = new System.Windows.Forms.Padding(0);
			this.btnShowIfLeftButton.Name = PropertySystemCommunication.GetCachedString2(1875512376);
			this.btnShowIfLeftButton.Size = new System.Drawing.Size(144, 17);
			this.btnShowIfLeftButton.TabIndex = 0;
			this.btnShowIfLeftButton.TabStop = true;
			this.btnShowIfLeftButton.Text = PropertySystemCommunication.DecodeLiteral(703277677);
			this.btnShowIfLeftButton.UseVisualStyleBackColor = true;
			//
			// lbShowIfMouseButton
			//
			this.lbShowIfMouseButton.Appearance.ForeColor = System.Drawing.Color.Navy;
			this.lbShowIfMouseButton.AutoEllipsis = true;
			this.lbShowIfMouseButton.Dock = DockStyle.Top;
			this.lbShowIfMouseButton.ForeColor = System.Drawing.Color.Navy;
			this.lbShowIfMouseButton.Location = new System.Drawing.Point(152, 21);
			this.lbShowIfMouseButton.Margin = new System.Windows.Forms.Padding(0);
			this.lbShowIfMouseButton.Name = "labelControl4";
			this.lbShowIfMouseButton.Padding = new Padding (12, 12, 0, 6);
			this.lbShowIfMouseButton.Size = new System.Drawing.Size(78, 31);
			this.lbShowIfMouseButton.TabIndex = 3;
			this.lbShowIfMouseButton.Text = PropertySystemCommunication.DecodeString3(1512833091);
			//
			// lbSettings
			//
			this.lbSettings.Appearance.Font = new System.Drawing.Font(PropertySystemCommunication.DecodeLiteral(703277156), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lbSettings.Appearance.ForeColor = System.Drawing.Color.FromArgb(68, 112, 185);
			this.right1.SetColumnSpan(this.lbSettings, 2);
			this.lbSettings.Dock = DockStyle.Top;
			this.lbSettings.Location = new System.Drawing.Point(6, 0);
			this.lbSettings.Margin = new System.Windows.Forms.Padding(0);
			this.lbSettings.Name = PropertySystemCommunication.DecodeString(320167006);
			this.lbSettings.Size = new System.Drawing.Size(130, 21);
			this.lbSettings.TabIndex = 0;
			this.lbSettings.Text = PropertySystemCommunication.DecodeString3(1512833090);
			//
			// barController
			// 
			this.barController.LookAndFeel.SkinName = PropertySystemCommunication.DecodeLiteral(703277678);
			this.barController.LookAndFeel.UseDefaultLookAndFeel = false;
			this.barController.PropertiesBar.AllowLinkLighting = false;
			// 
			// barManager
			// 
			this.barManager.AllowQuickCustomization = false;
			this.barManager.AllowShowToolbarsPopup = false;
			this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar});
			this.barManager.Controller = this.barController;
			this.barManager.DockControls.Add(this.barDockControlTop);
			this.barManager.DockControls.Add(this.barDockControlBottom);
			this.barManager.DockControls.Add(this.barDockControlLeft);
			this.barManager.DockControls.Add(this.barDockControlRight);
			this.barManager.DockControls.Add(this.barDockControlStandalone);
			this.barManager.Form = this;
			this.barManager.Items.AddRange (new BarItem[] {this.btnAdd, this.btnRemove, this.btnEdit, this.btnUpMove, this.btnDownMove});
			this.barManager.MaxItemId=5;
 			//
			// bar
			// 
			this.bar.BarName = "Custom 2";
			this.bar.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Standalone;
			this.bar.DockCol = 0;
			this.bar.DockRow = 0;
			this.bar.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
			this.bar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnAdd),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnRemove),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnEdit),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnUpMove),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnDownMove)
		});
		this.bar.OptionsBar.AllowQuickCustomization = false;
		this.bar.OptionsBar.DisableClose = true;
		this.bar.OptionsBar.DisableCustomization = true;
		this.bar.OptionsBar.DrawDragBorder = false;
		this.bar.OptionsBar.UseWholeRow = true;
		this.bar.StandaloneBarDockControl = this.barDockControlStandalone;
		this.bar.Text = "Custom 2";
		//
		// btnAdd
		// 
		this.btnAdd.Caption = "Add";
		this.btnAdd.Glyph = LocalizedText.GetAddImage();
		this.btnAdd.Id = 0;
		this.btnAdd.Name = PropertySystemCommunication.GetCachedString(329907047);
		this.btnAdd.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
		this.btnAdd.ItemClick += this.CreateNewAndInsert;
		// 
		// btnRemove
		// 
		this.btnRemove.Caption = "Remove";
		this.btnRemove.Glyph = LocalizedText.GetRemoveImage();
		this.btnRemove.Id = 1;
		this.btnRemove.Name = PropertySystemCommunication.DecodeString(320167001);
		this.btnRemove.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
		this.btnRemove.ItemClick += this.RemoveItem;
		// 
		// btnEdit
		// 
		this.btnEdit.Caption = "Edit";
		this.btnEdit.Glyph = WebLinkCollection.dialog_resources.edit_mode;
		this.btnEdit.Id = 2;
		this.btnEdit.Name = PropertySystemCommunication.GetCachedString(329907048);
		this.btnEdit.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
		this.btnEdit.ItemClick += this.OnDoubleClick;
		// 
		// btnUpMove
		// 
		this.btnUpMove.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
		this.btnUpMove.Caption = "Up";
		this.btnUpMove.Glyph = LocalizedText.GetUpImage();
		this.btnUpMove.Id = 3;
		this.btnUpMove.Name = PropertySystemCommunication.DecodeLiteral(703277679);
		this.btnUpMove.ItemClick += this.OnItemMoveUp;
		//
		// btnDownMove
		//
		this.btnDownMove.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
		this.btnDownMove.Caption = "Down";
		this.btnDownMove.Glyph = LocalizedText.GetDownImage();
		this.btnDownMove.Id = 4;
		this.btnDownMove.Name = PropertySystemCommunication.GetDecodedString(257380192);
		this.btnDownMove.ItemClick += this.OnItemMoveDown;
		//
		// barDockControlStandalone
		//
		this.barDockControlStandalone.AutoSize = true;
		this.barDockControlStandalone.CausesValidation = false;
		this.grp1.SetColumnSpan(this.barDockControlStandalone, 3);
		this.barDockControlStandalone.Dock = DockStyle.Top;
		this.barDockControlStandalone.Location = new System.Drawing.Point(3, 69);
		this.barDockControlStandalone.Name = PropertySystemCommunication.GetCachedString2(1875512377);
		this.barDockControlStandalone.Size = new System.Drawing.Size(428, 31);
		this.barDockControlStandalone.Text = PropertySystemCommunication.DecodeString2(2134921402);
		//
		// barDockControlTop
		//
		this.barDockControlTop.CausesValidation = false;
		this.barDockControlTop.Dock = DockStyle.Top;
		this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
		this.barDockControlTop.Size = new System.Drawing.Size(434, 0);
		//
		// barDockControlBottom
		//
		this.barDockControlBottom.CausesValidation = false;
		this.barDockControlBottom.Dock = DockStyle.Bottom;
		this.barDockControlBottom.Location = new System.Drawing.Point(0, 291);
		this.barDockControlBottom.Size = new System.Drawing.Size(434, 0);
		//
		// barDockControlLeft
		//
		this.barDockControlLeft.CausesValidation = false;
		this.barDockControlLeft.Dock = DockStyle.Left;
		this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
		this.barDockControlLeft.Size = new System.Drawing.Size(0, 291);
		//
		// barDockControlRight
		//
		this.barDockControlRight.CausesValidation = false;
		this.barDockControlRight.Dock = DockStyle.Right;
		this.barDockControlRight.Location = new System.Drawing.Point(434, 0);
		this.barDockControlRight.Size = new System.Drawing.Size(0, 291);
		//
		// listBox
		//
		this.listBox.Appearance.Options.UseTextOptions = true;
		this.listBox.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
		this.listBox.Dock = System.Windows.Forms.DockStyle.Fill;
		this.listBox.Location = new System.Drawing.Point(6, 103);
		this.listBox.Margin = new System.Windows.Forms.Padding(0);
		this.listBox.MinimumSize = new System.Drawing.Size(0, 60);
		this.listBox.Name = "listBox";
		this.listBox.Size = new System.Drawing.Size(428, 68);
		this.listBox.TabIndex = 0;
		this.listBox.DoubleClick += OnDoubleClick;
		//
		// right1
		//
		this.right1.AutoSize = true;
		this.right1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
		this.right1.ColumnCount = 3;
		this.right1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 6F));
		this.right1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
		this.right1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
		this.right1.Controls.Add(this.main, 2, 2);
		this.right1.Controls.Add(this.lbShowIfMouseButton, 2, 1);
		this.right1.Controls.Add(this.right, 1, 2);
		this.right1.Controls.Add(this.labelControl88, 1, 1);
		this.right1.Controls.Add(this.lbSettings, 1, 0);
		this.right1.Dock = DockStyle.Top;
		this.right1.Location = new System.Drawing.Point(0, 0);
		this.right1.Name = PropertySystemCommunication.GetDecodedString(257380193);
		this.right1.RowCount = 3;
		this.right1.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.right1.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.right1.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.right1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
		this.right1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
		this.right1.Size = new System.Drawing.Size(434, 120);
		this.right1.TabIndex = 0;
		//
		// main
		//
		this.main.AutoSize = true;
		this.main.AutoSizeMode = AutoSizeMode.GrowAndShrink;
		this.main.ColumnCount = 1;
		this.main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
		this.main.Controls.Add(this.btnShowIfLeftButton, 0, 0);
		this.main.Controls.Add(this.btnShowIfMidButton, 0, 1);
		this.main.Controls.Add(this.btnShowIfRes1, 0, 2);
		this.main.Controls.Add(this.btnShowIfRes2, 0, 3);
		this.main.GrowStyle = TableLayoutPanelGrowStyle.FixedSize;
		this.main.Location = new System.Drawing.Point(164, 52);
		this.main.Margin = new System.Windows.Forms.Padding(12,0,0,0);
		this.main.Name = "top";
		this.main.RowCount = 4;
		this.main.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.main.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.main.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.main.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.main.Size = new System.Drawing.Size(144, 68);
		this.main.TabIndex = 4;
		//
		// grp1
		//
		this.grp1.AutoSize = true;
		this.grp1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
		this.grp1.ColumnCount = 2;
		this.grp1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 6F));
		this.grp1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
		this.grp1.Controls.Add(this.listBox, 1, 3);
		this.grp1.Controls.Add(this.barDockControlStandalone, 0, 2);
		this.grp1.Controls.Add(this.lbHint, 1, 1);
		this.grp1.Controls.Add(this.lbHis, 1, 0);
		this.grp1.Dock = DockStyle.Fill;
		this.grp1.Location = new System.Drawing.Point(0, 120);
		this.grp1.Name = "grp2";
		this.grp1.RowCount = 3;
		this.grp1.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.grp1.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.grp1.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.grp1.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.grp1.Size = new System.Drawing.Size(434, 171);
		this.grp1.TabIndex = 1;
		//
		// lbHint
		//
		this.lbHint.Appearance.ForeColor = System.Drawing.Color.Navy;
		this.lbHint.AutoEllipsis = true;
		this.lbHint.Dock = DockStyle.Top;
		this.lbHint.Location = new System.Drawing.Point(6, 35);
		this.lbHint.Margin = new System.Windows.Forms.Padding(0);
		this.lbHint.Name = PropertySystemCommunication.DecryptString(1613836779);
		this.lbHint.Padding = new Padding (0, 12, 0, 6);
		this.lbHint.Size = new System.Drawing.Size(56, 31);
		this.lbHint.TabIndex = 6;
		this.lbHint.Text = PropertySystemCommunication.DecodeLiteral(703277672);
		//
		// lbHis
		//
		this.lbHis.Appearance.Font = new System.Drawing.Font(PropertySystemCommunication.DecryptString(1613836318), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
		this.lbHis.Appearance.ForeColor = System.Drawing.Color.FromArgb(68, 112, 185);
		this.lbHis.Dock = DockStyle.Top;
		this.lbHis.Location = new System.Drawing.Point(6, 0);
		this.lbHis.Margin = new Padding (0, 0, 0, 6);
		this.lbHis.Name = "labelControl3";
		this.lbHis.Padding = new Padding (0, 8, 0, 0);
		this.lbHis.Size = new System.Drawing.Size(96, 29);
		this.lbHis.TabIndex = 5;
		this.lbHis.Text = "Web Links History";
		//
		// WebLinkEditor
		//
		this.Appearance.BackColor = System.Drawing.SystemColors.Window;
		this.Appearance.Options.UseBackColor = true;
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = AutoScaleMode.Font;
		this.AutoScroll = true;		
		this.Controls.Add(this.grp1);
		this.Controls.Add(this.right1);
		this.Controls.Add(this.barDockControlLeft);
		this.Controls.Add(this.barDockControlRight);
		this.Controls.Add(this.barDockControlBottom);
		this.Controls.Add(this.barDockControlTop);
		this.Name = "WebLinkConfigControl";
		this.Size = new System.Drawing.Size(434, 291);
		this.right.ResumeLayout(false);
		this.right.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.barController)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.listBox)).EndInit();
		this.right1.ResumeLayout(false);
		this.right1.PerformLayout();
		this.main.ResumeLayout(false);
		this.main.PerformLayout();
		this.grp1.ResumeLayout(false);
		this.grp1.PerformLayout();
		this.ResumeLayout(false);
		this.PerformLayout();
	}
   }
}
