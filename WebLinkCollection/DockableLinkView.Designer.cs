namespace WebLinkCollection
{
    partial class DockableLinkView : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary> 
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public System.ComponentModel.ComponentCollection Components
        {
            get
            {
                if (components == null)
                    components = new System.ComponentModel.Container();
                return components.Components;
            }
        }

        /// <summary> 
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources gérées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (this.GetParentDockPanel() != null && this.GetParentDockPanel().IsHandleCreated)
                    this.GetParentDockPanel().Dispose();
            }
            catch
            {
            }

            if (this.GetCurrentSession() != null && this.GetCurrentSession().dockableView == this)
                this.GetCurrentSession().dockableView = null;
            this.SetCurrentSession(null);
            this.SetCurrentLink(null);
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur de composants

        /// <summary> 
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.statusBar = new DevExpress.XtraBars.Bar();
            this.statusItem = new DevExpress.XtraBars.BarStaticItem();
            this.headerEditItem = new DevExpress.XtraBars.BarEditItem();
            this.headerRepositoryItem = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.barController = new DevExpress.XtraBars.BarAndDockingController(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.associatedViewItem = new DevExpress.XtraBars.BarButtonItem();
            this.contentBox = new global::Localization.LinkRichTextBox();
            this.linkPanel = new global::Localization.SubstitutionPanel();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.headerRepositoryItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barController)).BeginInit();
            this.SuspendLayout();
            // 
            // barManager
            // 
            this.barManager.AllowCustomization = false;
            this.barManager.AllowMoveBarOnToolbar = false;
            this.barManager.AllowQuickCustomization = false;
            this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.statusBar});
            this.barManager.CloseButtonAffectAllTabs = false;
            this.barManager.Controller = this.barController;
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.associatedViewItem,
            this.headerEditItem,
            this.statusItem});
            this.barManager.MaxItemId = 38;
            this.barManager.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.headerRepositoryItem});
            this.barManager.QueryShowPopupMenu += new DevExpress.XtraBars.QueryShowPopupMenuEventHandler(this.OnQueryShowPopupMenu);
            // 
            // statusBar
            // 
            this.statusBar.BarAppearance.Normal.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.statusBar.BarAppearance.Normal.BackColor2 = System.Drawing.SystemColors.ButtonHighlight;
            this.statusBar.BarAppearance.Normal.BorderColor = System.Drawing.SystemColors.ButtonHighlight;
            this.statusBar.BarAppearance.Normal.Options.UseBackColor = true;
            this.statusBar.BarAppearance.Normal.Options.UseBorderColor = true;
            this.statusBar.BarName = "statusBar";
            this.statusBar.DockCol = 0;
            this.statusBar.DockRow = 0;
            this.statusBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.statusBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.statusItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.headerEditItem)});
            this.statusBar.OptionsBar.AllowQuickCustomization = false;
            this.statusBar.OptionsBar.DisableClose = true;
            this.statusBar.OptionsBar.DisableCustomization = true;
            this.statusBar.OptionsBar.DrawDragBorder = false;
            this.statusBar.OptionsBar.RotateWhenVertical = false;
            this.statusBar.OptionsBar.UseWholeRow = true;
            this.statusBar.Text = "statusBar";
            // 
            // statusItem
            // 
            this.statusItem.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.statusItem.Caption = "brb";
            this.statusItem.Id = 35;
            this.statusItem.ItemAppearance.Normal.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.statusItem.ItemAppearance.Normal.ForeColor = System.Drawing.Color.FromArgb(170, 170, 170);
            this.statusItem.ItemAppearance.Normal.Options.UseFont = true;
            this.statusItem.ItemAppearance.Normal.Options.UseForeColor = true;
            this.statusItem.Name = "brb";
            this.statusItem.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // headerEditItem
            // 
            this.headerEditItem.AutoFillWidth = true;
            this.headerEditItem.Edit = this.headerRepositoryItem;
            this.headerEditItem.EditValue = "";
            this.headerEditItem.Id = 34;
            this.headerEditItem.Name = "bra";
            this.headerEditItem.Width = 253;
            this.headerEditItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnHeaderItemClick);
            // 
            // headerRepositoryItem
            // 
            this.headerRepositoryItem.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.headerRepositoryItem.Appearance.ForeColor = System.Drawing.Color.FromArgb(170, 170, 170);
            this.headerRepositoryItem.Appearance.Options.UseFont = true;
            this.headerRepositoryItem.Appearance.Options.UseForeColor = true;
            this.headerRepositoryItem.Appearance.Options.UseTextOptions = true;
            this.headerRepositoryItem.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.headerRepositoryItem.AppearanceFocused.Options.UseTextOptions = true;
            this.headerRepositoryItem.AppearanceFocused.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.headerRepositoryItem.AutoHeight = false;
            this.headerRepositoryItem.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.headerRepositoryItem.Name = "brd";
            // 
            // barController
            // 
            this.barController.LookAndFeel.SkinName = "Office 2007 Blue";
            this.barController.LookAndFeel.UseDefaultLookAndFeel = false;
            this.barController.PropertiesBar.AllowLinkLighting = false;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 6);
            this.barDockControlTop.Size = new System.Drawing.Size(371, 30);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 220);
            this.barDockControlBottom.Size = new System.Drawing.Size(371, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 36);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 184);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(371, 36);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 184);
            // 
            // associatedViewItem
            // 
            this.associatedViewItem.Caption = "Associated LinkView";
            this.associatedViewItem.Id = 31;
            this.associatedViewItem.Name = "bqz";
            this.associatedViewItem.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // contentBox
            // 
            this.contentBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.contentBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.contentBox.EnableAutoDragDrop = true;
            this.contentBox.IsSuspended = true;
            this.contentBox.Location = new System.Drawing.Point(0, 36);
            this.contentBox.Margin = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.contentBox.Name = "bqx";
            this.contentBox.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.contentBox.ShowSelectionMargin = true;
            this.contentBox.Size = new System.Drawing.Size(371, 180);
            this.contentBox.TabIndex = 0;
            this.contentBox.Text = "საLinkRTF1";
            this.contentBox.AttachKeyHandler(new System.Action<System.Windows.Forms.Keys>(this.OnScrollKey));
            this.contentBox.ContentsResized += new System.Windows.Forms.ContentsResizedEventHandler(this.OnContentsResized);
            this.contentBox.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.OnContentLinkClicked);
            this.contentBox.SelectionChanged += new System.EventHandler(this.OnContentSelectionChanged);
            this.contentBox.TextChanged += new System.EventHandler(this.OnContentTextChanged);
            this.contentBox.Enter += new System.EventHandler(this.OnContentEnter);
            this.contentBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnContentKeyPress);
            this.contentBox.Validating += new System.ComponentModel.CancelEventHandler(this.OnContentValidating);
            // 
            // linkPanel
            // 
            this.linkPanel.Appearance.BackColor = System.Drawing.SystemColors.Window;
            this.linkPanel.Appearance.BackColor2 = System.Drawing.SystemColors.Window;
            this.linkPanel.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.linkPanel.Appearance.Options.UseBackColor = true;
            this.linkPanel.AutoSize = true;
            this.linkPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.linkPanel.SetSelectedIndex(0);
            this.linkPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.linkPanel.Location = new System.Drawing.Point(0, 216);
            this.linkPanel.Margin = new System.Windows.Forms.Padding(0);
            this.linkPanel.MinimumSize = new System.Drawing.Size(200, 0);
            this.linkPanel.Name = "bqy";
            this.linkPanel.Padding = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.linkPanel.Size = new System.Drawing.Size(371, 4);
            this.linkPanel.TabIndex = 0;
            this.linkPanel.TabStop = false;
            this.linkPanel.Visible = false;
            this.linkPanel.Refreshed += new System.Action(this.OnSubstitutionsRefreshed);
            this.linkPanel.Changed += new System.Action(this.OnSubstitutionsChanged);
            this.linkPanel.Enter += new System.EventHandler(this.OnPanelEnter);
            // 
            // DockableLinkView
            // 
            this.Appearance.BackColor = System.Drawing.SystemColors.Window;
            this.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.contentBox);
            this.Controls.Add(this.linkPanel);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.LookAndFeel.SkinName = "Office 2007 Blue";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "DockableLinkView";
            this.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.Size = new System.Drawing.Size(371, 220);
            this.Validating += new System.ComponentModel.CancelEventHandler(this.OnValidating);
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.headerRepositoryItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barController)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.Bar statusBar;
        internal global::Localization.LinkRichTextBox contentBox;
        internal global::Localization.SubstitutionPanel linkPanel;
        private DevExpress.XtraBars.BarButtonItem associatedViewItem;
        private DevExpress.XtraBars.BarEditItem headerEditItem;
        private DevExpress.XtraBars.BarStaticItem statusItem;
        private DevExpress.XtraBars.BarAndDockingController barController;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit headerRepositoryItem;
    }
}
