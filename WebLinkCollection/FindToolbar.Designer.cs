namespace WebLinkCollection
{
    using System.ComponentModel;
    using System.Windows.Forms;
    using Strings = Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication;

    public partial class FindToolbar : DevExpress.XtraEditors.XtraUserControl, CALVETO.Localization.IComponentsPublisher
    {
        internal global::WebLinkCollection.CollectionView searchHost;
        private IContainer components;
        private DevExpress.XtraBars.BarAndDockingController barAndDockingController;
        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.Bar findBar;
        private DevExpress.XtraBars.BarStaticItem findLabelItem;
        private DevExpress.XtraBars.BarButtonItem findPrevButton;
        private DevExpress.XtraBars.BarButtonItem findNextButton;
        private DevExpress.XtraBars.BarButtonItem closeButton;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        internal DevExpress.XtraBars.BarEditItem findTextItem;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit findTextEdit;
        private DevExpress.XtraBars.BarEditItem findScopeItem;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox findScopeComboBox;

        // <summary>
        //  Clean up any resources being used.
        // </summary>
        // <param name="disposing">
        //  true if managed resources should be disposed; otherwise, false.
        // </param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            this.findTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.barAndDockingController = new DevExpress.XtraBars.BarAndDockingController(this.components);
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.findBar = new DevExpress.XtraBars.Bar();
            this.findTextItem = new DevExpress.XtraBars.BarEditItem();
            this.findScopeItem = new DevExpress.XtraBars.BarEditItem();
            this.findScopeComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.findPrevButton = new DevExpress.XtraBars.BarButtonItem();
            this.findNextButton = new DevExpress.XtraBars.BarButtonItem();
            this.closeButton = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.findLabelItem = new DevExpress.XtraBars.BarStaticItem();
            ((ISupportInitialize)(this.findTextEdit)).BeginInit();
            ((ISupportInitialize)(this.barAndDockingController)).BeginInit();
            ((ISupportInitialize)(this.barManager)).BeginInit();
            ((ISupportInitialize)(this.findScopeComboBox)).BeginInit();
            this.SuspendLayout();
            // 
            // findTextEdit
            // 
            this.findTextEdit.AutoHeight = false;
            this.findTextEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
            {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Minus, Strings.DecodeString(320167363), -1, true, false, false, DevExpress.XtraEditors.ImageLocation.MiddleLeft, null, new DevExpress.Utils.KeyShortcut(Keys.None), serializableAppearanceObject1, Strings.DecodeString2(2134921507), null, null, true)
            });
            this.findTextEdit.Name = Strings.DecryptString2(1569801902);
            this.findTextEdit.ValidateOnEnterKey = true;
            // 
            // barAndDockingController
            // 
            this.barAndDockingController.LookAndFeel.SkinName = Strings.GetDecodedString(257380270);
            this.barAndDockingController.LookAndFeel.UseDefaultLookAndFeel = false;
            this.barAndDockingController.PaintStyleName = Strings.DecodeString(320167163);
            this.barAndDockingController.PropertiesBar.AllowLinkLighting = false;
            // 
            // barManager
            // 
            this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] { this.findBar });
            this.barManager.Controller = this.barAndDockingController;
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[]
            {
                this.findLabelItem,
                this.findTextItem,
                this.findPrevButton,
                this.findNextButton,
                this.closeButton,
                this.findScopeItem
            });
            this.barManager.MaxItemId = 15;
            this.barManager.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { this.findScopeComboBox });
            // 
            // findBar
            // 
            this.findBar.Appearance.BackColor = System.Drawing.Color.FromArgb(235, 236, 239);
            this.findBar.Appearance.Options.UseBackColor = true;
            this.findBar.BarName = Strings.DecodeLiteral(703277358);
            this.findBar.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Top;
            this.findBar.DockCol = 0;
            this.findBar.DockRow = 0;
            this.findBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.findBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[]
            {
                new DevExpress.XtraBars.LinkPersistInfo(this.findTextItem),
                new DevExpress.XtraBars.LinkPersistInfo(this.findScopeItem, true),
                new DevExpress.XtraBars.LinkPersistInfo(this.findPrevButton),
                new DevExpress.XtraBars.LinkPersistInfo(this.findNextButton),
                new DevExpress.XtraBars.LinkPersistInfo(this.closeButton)
            });
            this.findBar.OptionsBar.AllowQuickCustomization = false;
            this.findBar.OptionsBar.DrawDragBorder = false;
            this.findBar.OptionsBar.UseWholeRow = true;
            this.findBar.Text = Strings.GetCachedString2(1875512464);
            // 
            // findTextItem
            // 
            this.findTextItem.Caption = Strings.GetCachedString(329907155);
            this.findTextItem.CausesValidation = true;
            this.findTextItem.Edit = this.findTextEdit;
            this.findTextItem.Hint = Strings.DecodeString(320167363);
            this.findTextItem.Id = 1;
            this.findTextItem.Name = Strings.DecodeString2(2134921241);
            this.findTextItem.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.findTextItem.Width = 222;
            this.findTextItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.FindTextItemClick);
            // 
            // findScopeItem
            // 
            this.findScopeItem.Caption = Strings.GetCachedString(329907160);
            this.findScopeItem.Edit = this.findScopeComboBox;
            this.findScopeItem.Hint = Strings.DecodeString2(2134921242);
            this.findScopeItem.Id = 7;
            this.findScopeItem.Name = Strings.DecodeString4(1169477458);
            this.findScopeItem.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.findScopeItem.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.findScopeItem.Width = 131;
            // 
            // findScopeComboBox
            // 
            this.findScopeComboBox.AutoHeight = false;
            this.findScopeComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
            {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
            });
            this.findScopeComboBox.Name = Strings.DecodeString3(1512833177);
            this.findScopeComboBox.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // findPrevButton
            // 
            this.findPrevButton.Caption = Strings.GetCachedString2(1875512552);
            this.findPrevButton.Glyph = global::Localization.LocalizedText.FindPreviousImage();
            this.findPrevButton.Hint = Strings.DecodeString3(1512833176);
            this.findPrevButton.Id = 2;
            this.findPrevButton.ItemShortcut = new DevExpress.XtraBars.BarShortcut(Keys.F3 | Keys.Shift);
            this.findPrevButton.Name = Strings.DecodeString(320167162);
            this.findPrevButton.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.findPrevButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.FindPrevButtonItemClick);
            // 
            // findNextButton
            // 
            this.findNextButton.Caption = Strings.DecodeString3(1512833446);
            this.findNextButton.Glyph = (System.Drawing.Image)global::Localization.LocalizedText.FindNextImage();
            this.findNextButton.Hint = Strings.DecryptString(1613836590);
            this.findNextButton.Id = 3;
            this.findNextButton.ItemShortcut = new DevExpress.XtraBars.BarShortcut(Keys.F3);
            this.findNextButton.Name = Strings.GetCachedString2(1875512465);
            this.findNextButton.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.findNextButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.FindNextButtonItemClick);
            // 
            // closeButton
            // 
            this.closeButton.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.closeButton.Caption = Strings.DecodeLiteral(703277136);
            this.closeButton.Glyph = (System.Drawing.Image)global::Localization.LocalizedText.CloseImage();
            this.closeButton.Id = 4;
            this.closeButton.Name = Strings.DecodeString4(1169477456);
            this.closeButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CloseButtonItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(1046, 31);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 45);
            this.barDockControlBottom.Size = new System.Drawing.Size(1046, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 31);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 14);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(1046, 31);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 14);
            // 
            // findLabelItem
            // 
            this.findLabelItem.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.findLabelItem.Caption = Strings.GetCachedString(329907155);
            this.findLabelItem.Id = 0;
            this.findLabelItem.Name = Strings.DecryptString(1613836625);
            this.findLabelItem.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // FindToolbar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = Strings.DecodeLiteral(703277359);
            this.Size = new System.Drawing.Size(1046, 45);
            ((ISupportInitialize)(this.findTextEdit)).EndInit();
            ((ISupportInitialize)(this.barAndDockingController)).EndInit();
            ((ISupportInitialize)(this.barManager)).EndInit();
            ((ISupportInitialize)(this.findScopeComboBox)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
