/*
 * A settings panel that edits a controller's search options: a mouse button, a search string with
 * three flags, and an ordered list of URL services. LoadSettings must run first. It stores the
 * controller and takes a MouseButtons value, a search string and the service list from the object
 * that ႥႤ returns, then binds the list to lbServices. The toolbar and double-click handlers change
 * that same bound list in place and open ServiceItemForm for adds and edits. SaveSettings passes
 * the chosen button and a semicolon-joined search string to the hosting SettingsForm's parameters,
 * and returns false instead of throwing if anything fails.
 */
using System;
using System.Collections.Generic;
using CALVETO;



namespace Ⴗ
{
    using System;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using API;
    using Extenders;
    using DevExpress.XtraEditors;
    using WebLinkCollection;
    using DevExpress.Utils;
    using DevExpress.XtraBars;
    using System.ComponentModel;

    internal sealed class SharedCollectionUIControl : XtraUserControl
    {
        /// <summary> 
        /// Требуется переменная конструктора.
        /// </summary>
        private IContainer components = null;
        private CheckBox cbFirstLetterOnly;
        private CheckBox cbHtmlPage;
        private CheckBox cbCaseSensitive;
        private LabelControl lblSearchStrings;
        private RadioButton rbXButton2;
        private RadioButton rbXButton1;
        private RadioButton rbMiddleButton;
        private RadioButton rbNone;
        private LabelControl lblMouseButtons;
        private LabelControl lblSearchEngine;
        private BarAndDockingController barAndDockingController;
        private BarManager barManager;
        private Bar toolsBar;
        private BarButtonItem biAdd;
        private BarButtonItem biRemove;
        private BarButtonItem biEdit;
        private StandaloneBarDockControl standaloneBarDockControl;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private ListBoxControl lbServices;
        private TableLayoutPanel tlpHeader;
        private BarButtonItem biMoveUp;
        private BarButtonItem biMoveDown;

        private TableLayoutPanel tlpSearchStrings;
        private TableLayoutPanel tlpMouseButtons;
        private TableLayoutPanel tlpServices;
        /// <summary>
        /// Holds the search text. The KeyDown handler fills it from a key shortcut rather than from
        /// typed characters, and MaxLength limits it to 100 characters.
        /// </summary>
        private TextBox tbFirstWord;
        private LabelControl lblLinksTo;
        private LabelControl lblLinksServer;

        /// <summary>
        /// Set only by LoadSettings. It is passed to the ServiceItemForm opened by the add, edit
        /// and double-click handlers.
        /// </summary>
        private WebLinkCollection.Controller controller;
        /// <summary>
        /// The list bound to lbServices in LoadSettings. The add, remove, edit and move handlers
        /// change it directly, so they depend on LoadSettings having run.
        /// </summary>
        private CALVETO.Framework.BaseDataList<URLServiceInfo> services;


        /// <summary> 
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            // Undoes the constructor's call by passing ToolboxDaemon.ႰႤ() minus one to
            // ToolboxDaemon.ႤႳ, so each constructed control is balanced by this call.
            ToolboxDaemon.ႤႳ(ToolboxDaemon.ႰႤ() - 1);

            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором компонентов

        /// <summary> 
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tlpSearchStrings = new System.Windows.Forms.TableLayoutPanel();
            this.tbFirstWord = new System.Windows.Forms.TextBox();
            this.cbFirstLetterOnly = new System.Windows.Forms.CheckBox();
            this.cbHtmlPage = new System.Windows.Forms.CheckBox();
            this.cbCaseSensitive = new System.Windows.Forms.CheckBox();
            this.lblSearchStrings = new DevExpress.XtraEditors.LabelControl();
            this.rbXButton2 = new System.Windows.Forms.RadioButton();
            this.rbXButton1 = new System.Windows.Forms.RadioButton();
            this.rbMiddleButton = new System.Windows.Forms.RadioButton();
            this.rbNone = new System.Windows.Forms.RadioButton();
            this.lblMouseButtons = new DevExpress.XtraEditors.LabelControl();
            this.lblSearchEngine = new DevExpress.XtraEditors.LabelControl();
            this.barAndDockingController = new DevExpress.XtraBars.BarAndDockingController(this.components);
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.toolsBar = new DevExpress.XtraBars.Bar();
            this.biAdd = new DevExpress.XtraBars.BarButtonItem();
            this.biRemove = new DevExpress.XtraBars.BarButtonItem();
            this.biEdit = new DevExpress.XtraBars.BarButtonItem();
            this.biMoveUp = new DevExpress.XtraBars.BarButtonItem();
            this.biMoveDown = new DevExpress.XtraBars.BarButtonItem();
            this.standaloneBarDockControl = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.lbServices = new DevExpress.XtraEditors.ListBoxControl();
            this.tlpHeader = new System.Windows.Forms.TableLayoutPanel();
            this.tlpMouseButtons = new System.Windows.Forms.TableLayoutPanel();
            this.tlpServices = new System.Windows.Forms.TableLayoutPanel();
            this.lblLinksTo = new DevExpress.XtraEditors.LabelControl();
            this.lblLinksServer = new DevExpress.XtraEditors.LabelControl();
            this.tlpSearchStrings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbServices)).BeginInit();
            this.tlpHeader.SuspendLayout();
            this.tlpMouseButtons.SuspendLayout();
            this.tlpServices.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpSearchStrings
            // 
            this.tlpSearchStrings.AutoSize = true;
            this.tlpSearchStrings.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpSearchStrings.ColumnCount = 3;
            this.tlpSearchStrings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpSearchStrings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpSearchStrings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpSearchStrings.Controls.Add(this.tbFirstWord, 0, 1);
            this.tlpSearchStrings.Controls.Add(this.cbFirstLetterOnly, 0, 0);
            this.tlpSearchStrings.Controls.Add(this.cbHtmlPage, 1, 0);
            this.tlpSearchStrings.Controls.Add(this.cbCaseSensitive, 2, 0);
            this.tlpSearchStrings.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.tlpSearchStrings.Location = new System.Drawing.Point(6, 52);
            this.tlpSearchStrings.Margin = new System.Windows.Forms.Padding(0);
            this.tlpSearchStrings.Name = "tlpSearchStrings";
            this.tlpSearchStrings.RowCount = 2;
            this.tlpSearchStrings.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpSearchStrings.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpSearchStrings.Size = new System.Drawing.Size(146, 41);
            this.tlpSearchStrings.TabIndex = 2;
            // 
            // tbFirstWord
            // 
            this.tlpSearchStrings.SetColumnSpan(this.tbFirstWord, 3);
            this.tbFirstWord.Dock = System.Windows.Forms.DockStyle.Top;
            this.tbFirstWord.Location = new System.Drawing.Point(0, 20);
            this.tbFirstWord.Margin = new System.Windows.Forms.Padding(0, 3, 20, 0);
            this.tbFirstWord.MaxLength = 100;
            this.tbFirstWord.Name = "tbFirstWord";
            this.tbFirstWord.Size = new System.Drawing.Size(126, 21);
            this.tbFirstWord.TabIndex = 3;
            this.tbFirstWord.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbFirstWord_KeyDown);
            // 
            // cbFirstLetterOnly
            // 
            this.cbFirstLetterOnly.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cbFirstLetterOnly.AutoSize = true;
            this.cbFirstLetterOnly.Location = new System.Drawing.Point(0, 0);
            this.cbFirstLetterOnly.Margin = new System.Windows.Forms.Padding(0);
            this.cbFirstLetterOnly.Name = "cbStatus";
            this.cbFirstLetterOnly.Size = new System.Drawing.Size(43, 17);
            this.cbFirstLetterOnly.TabIndex = 0;
            this.cbFirstLetterOnly.Text = "status";
            this.cbFirstLetterOnly.UseVisualStyleBackColor = true;
            // 
            // cbHtmlPage
            // 
            this.cbHtmlPage.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cbHtmlPage.AutoSize = true;
            this.cbHtmlPage.Location = new System.Drawing.Point(43, 0);
            this.cbHtmlPage.Margin = new System.Windows.Forms.Padding(0);
            this.cbHtmlPage.Name = "ckHTMLPage";
            this.cbHtmlPage.Size = new System.Drawing.Size(39, 17);
            this.cbHtmlPage.TabIndex = 1;
            this.cbHtmlPage.Text = "text";
            this.cbHtmlPage.UseVisualStyleBackColor = true;
            // 
            // cbCaseSensitive
            // 
            this.cbCaseSensitive.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cbCaseSensitive.AutoSize = true;
            this.cbCaseSensitive.Location = new System.Drawing.Point(82, 0);
            this.cbCaseSensitive.Margin = new System.Windows.Forms.Padding(0, 0, 16, 0);
            this.cbCaseSensitive.Name = "cbCaseSensitive";
            this.cbCaseSensitive.Size = new System.Drawing.Size(48, 17);
            this.cbCaseSensitive.TabIndex = 2;
            this.cbCaseSensitive.Text = "Aa";
            this.cbCaseSensitive.UseVisualStyleBackColor = true;
            // 
            // lblSearchStrings
            // 
            this.lblSearchStrings.Appearance.ForeColor = System.Drawing.Color.Navy;
            this.lblSearchStrings.AutoEllipsis = true;
            this.lblSearchStrings.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblSearchStrings.Location = new System.Drawing.Point(6, 21);
            this.lblSearchStrings.Margin = new System.Windows.Forms.Padding(0);
            this.lblSearchStrings.Name = "cejSearchStrings";
            this.lblSearchStrings.Padding = new System.Windows.Forms.Padding(0, 12, 0, 6);
            this.lblSearchStrings.Size = new System.Drawing.Size(89, 31);
            this.lblSearchStrings.TabIndex = 1;
            this.lblSearchStrings.Text = "first word in";
            // 
            // rbXButton2
            // 
            this.rbXButton2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.rbXButton2.AutoSize = true;
            this.rbXButton2.Location = new System.Drawing.Point(0, 51);
            this.rbXButton2.Margin = new System.Windows.Forms.Padding(0);
            this.rbXButton2.Name = "rbNoneActive";
            this.rbXButton2.Size = new System.Drawing.Size(144, 17);
            this.rbXButton2.TabIndex = 3;
            this.rbXButton2.Text = "XButton2";
            this.rbXButton2.UseVisualStyleBackColor = true;
            // 
            // rbXButton1
            // 
            this.rbXButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.rbXButton1.AutoSize = true;
            this.rbXButton1.Location = new System.Drawing.Point(0, 34);
            this.rbXButton1.Margin = new System.Windows.Forms.Padding(0);
            this.rbXButton1.Name = "rbXButton2";
            this.rbXButton1.Size = new System.Drawing.Size(144, 17);
            this.rbXButton1.TabIndex = 2;
            this.rbXButton1.Text = "XButton1";
            this.rbXButton1.UseVisualStyleBackColor = true;
            // 
            // rbMiddleButton
            // 
            this.rbMiddleButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.rbMiddleButton.AutoSize = true;
            this.rbMiddleButton.Location = new System.Drawing.Point(0, 17);
            this.rbMiddleButton.Margin = new System.Windows.Forms.Padding(0);
            this.rbMiddleButton.Name = "rbXButton1";
            this.rbMiddleButton.Size = new System.Drawing.Size(144, 17);
            this.rbMiddleButton.TabIndex = 1;
            this.rbMiddleButton.Text = "средняя";
            this.rbMiddleButton.UseVisualStyleBackColor = true;
            // 
            // rbNone
            // 
            this.rbNone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.rbNone.AutoSize = true;
            this.rbNone.Checked = true;
            this.rbNone.Location = new System.Drawing.Point(0, 0);
            this.rbNone.Margin = new System.Windows.Forms.Padding(0);
            this.rbNone.Name = "rbMideklButton";
            this.rbNone.Size = new System.Drawing.Size(144, 17);
            this.rbNone.TabIndex = 0;
            this.rbNone.TabStop = true;
            this.rbNone.Text = "не активна";
            this.rbNone.UseVisualStyleBackColor = true;
            // 
            // lblMouseButtons
            // 
            this.lblMouseButtons.Appearance.ForeColor = System.Drawing.Color.Navy;
            this.lblMouseButtons.AutoEllipsis = true;
            this.lblMouseButtons.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblMouseButtons.LineColor = System.Drawing.Color.Navy;
            this.lblMouseButtons.Location = new System.Drawing.Point(152, 21);
            this.lblMouseButtons.Margin = new System.Windows.Forms.Padding(0);
            this.lblMouseButtons.Name = "ceoMouseButtons";
            this.lblMouseButtons.Padding = new System.Windows.Forms.Padding(12, 12, 0, 6);
            this.lblMouseButtons.Size = new System.Drawing.Size(78, 31);
            this.lblMouseButtons.TabIndex = 3;
            this.lblMouseButtons.Text = "mouse buttons";
            // 
            // lblSearchEngine
            // 
            this.lblSearchEngine.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblSearchEngine.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(112)))), ((int)(((byte)(185)))));
            this.tlpHeader.SetColumnSpan(this.lblSearchEngine, 2);
            this.lblSearchEngine.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblSearchEngine.Location = new System.Drawing.Point(6, 0);
            this.lblSearchEngine.Margin = new System.Windows.Forms.Padding(0);
            this.lblSearchEngine.Name = "cepSearchEngine";
            this.lblSearchEngine.Size = new System.Drawing.Size(130, 21);
            this.lblSearchEngine.TabIndex = 0;
            this.lblSearchEngine.Text = "поисковая система";
            // 
            // barAndDockingController
            // 
            this.barAndDockingController.LookAndFeel.SkinName = "VS2010";
            this.barAndDockingController.LookAndFeel.UseDefaultLookAndFeel = false;
            this.barAndDockingController.PropertiesBar.AllowLinkLighting = false;
            // 
            // barManager
            // 
            this.barManager.AllowCustomization = false;
            this.barManager.AllowQuickCustomization = false;
            this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.toolsBar});
            this.barManager.Controller = this.barAndDockingController;
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.DockControls.Add(this.standaloneBarDockControl);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.biAdd,
            this.biRemove,
            this.biEdit,
            this.biMoveUp,
            this.biMoveDown});
            this.barManager.MaxItemId = 5;
            // 
            // toolsBar
            // 
            this.toolsBar.BarName = "cc";
            this.toolsBar.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Standalone;
            this.toolsBar.DockCol = 0;
            this.toolsBar.DockRow = 0;
            this.toolsBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.toolsBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.biAdd),
            new DevExpress.XtraBars.LinkPersistInfo(this.biRemove),
            new DevExpress.XtraBars.LinkPersistInfo(this.biEdit),
            new DevExpress.XtraBars.LinkPersistInfo(this.biMoveUp),
            new DevExpress.XtraBars.LinkPersistInfo(this.biMoveDown)});
            this.toolsBar.OptionsBar.AllowQuickCustomization = false;
            this.toolsBar.OptionsBar.DisableClose = true;
            this.toolsBar.OptionsBar.DisableCustomization = true;
            this.toolsBar.OptionsBar.DrawDragBorder = false;
            this.toolsBar.OptionsBar.UseWholeRow = true;
            this.toolsBar.StandaloneBarDockControl = this.standaloneBarDockControl;
            this.toolsBar.Text = "Tools";
            // 
            // biAdd
            // 
            this.biAdd.Caption = "Add";
            this.biAdd.Glyph = Ⴀ.ႰႥ();
            this.biAdd.Id = 0;
            this.biAdd.Name = "biOpenPluginFolder";
            this.biAdd.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.biAdd.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.biAdd_ItemClick);
            // 
            // biRemove
            // 
            this.biRemove.Caption = "Remove";
            this.biRemove.Glyph = Ⴀ.ႰႳ();
            this.biRemove.Id = 1;
            this.biRemove.Name = "barButtonItem3";
            this.biRemove.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.biRemove.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.biRemove_ItemClick);
            // 
            // biEdit
            // 
            this.biEdit.Caption = "Edit";
            this.biEdit.Glyph = WebLinkCollection.dialog_resources.edit_mode;
            this.biEdit.Id = 2;
            this.biEdit.Name = "biReLoadPlugin";
            this.biEdit.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.biEdit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.biEdit_ItemClick);
            // 
            // biMoveUp
            // 
            this.biMoveUp.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.biMoveUp.Caption = "This page";
            this.biMoveUp.Glyph = Ⴀ.ႥႨ();
            this.biMoveUp.Id = 3;
            this.biMoveUp.Name = "biThisPage";
            this.biMoveUp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.biMoveUp_ItemClick);
            // 
            // biMoveDown
            // 
            this.biMoveDown.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.biMoveDown.Caption = "This host";
            this.biMoveDown.Glyph = Ⴀ.ႳႳ();
            this.biMoveDown.Id = 4;
            this.biMoveDown.Name = "biThisHost";
            this.biMoveDown.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.biMoveDown_ItemClick);
            // 
            // standaloneBarDockControl
            // 
            this.standaloneBarDockControl.AutoSize = true;
            this.standaloneBarDockControl.CausesValidation = false;
            this.tlpServices.SetColumnSpan(this.standaloneBarDockControl, 3);
            this.standaloneBarDockControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.standaloneBarDockControl.Location = new System.Drawing.Point(3, 69);
            this.standaloneBarDockControl.Name = "standaloneBarDockControl1";
            this.standaloneBarDockControl.Size = new System.Drawing.Size(428, 31);
            this.standaloneBarDockControl.Text = "standaloneBarDockControl1";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(434, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 291);
            this.barDockControlBottom.Size = new System.Drawing.Size(434, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 291);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(434, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 291);
            // 
            // lbServices
            // 
            this.lbServices.Appearance.Options.UseTextOptions = true;
            this.lbServices.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.lbServices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbServices.Location = new System.Drawing.Point(6, 103);
            this.lbServices.Margin = new System.Windows.Forms.Padding(0);
            this.lbServices.MinimumSize = new System.Drawing.Size(0, 60);
            this.lbServices.Name = "Urls";
            this.lbServices.Size = new System.Drawing.Size(428, 68);
            this.lbServices.TabIndex = 0;
            this.lbServices.DoubleClick += new System.EventHandler(this.lbServices_DoubleClick);
            // 
            // tlpHeader
            // 
            this.tlpHeader.AutoSize = true;
            this.tlpHeader.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpHeader.ColumnCount = 3;
            this.tlpHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 6F));
            this.tlpHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpHeader.Controls.Add(this.tlpMouseButtons, 2, 2);
            this.tlpHeader.Controls.Add(this.lblMouseButtons, 2, 1);
            this.tlpHeader.Controls.Add(this.tlpSearchStrings, 1, 2);
            this.tlpHeader.Controls.Add(this.lblSearchStrings, 1, 1);
            this.tlpHeader.Controls.Add(this.lblSearchEngine, 1, 0);
            this.tlpHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.tlpHeader.Location = new System.Drawing.Point(0, 0);
            this.tlpHeader.Name = "tableLayoutPanel2";
            this.tlpHeader.RowCount = 3;
            this.tlpHeader.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpHeader.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpHeader.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpHeader.Size = new System.Drawing.Size(434, 120);
            this.tlpHeader.TabIndex = 0;
            // 
            // tlpMouseButtons
            // 
            this.tlpMouseButtons.AutoSize = true;
            this.tlpMouseButtons.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpMouseButtons.ColumnCount = 1;
            this.tlpMouseButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMouseButtons.Controls.Add(this.rbNone, 0, 0);
            this.tlpMouseButtons.Controls.Add(this.rbMiddleButton, 0, 1);
            this.tlpMouseButtons.Controls.Add(this.rbXButton1, 0, 2);
            this.tlpMouseButtons.Controls.Add(this.rbXButton2, 0, 3);
            this.tlpMouseButtons.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.tlpMouseButtons.Location = new System.Drawing.Point(164, 52);
            this.tlpMouseButtons.Margin = new System.Windows.Forms.Padding(12, 0, 0, 0);
            this.tlpMouseButtons.Name = "tlpMouseButtons";
            this.tlpMouseButtons.RowCount = 4;
            this.tlpMouseButtons.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMouseButtons.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMouseButtons.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMouseButtons.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMouseButtons.Size = new System.Drawing.Size(144, 68);
            this.tlpMouseButtons.TabIndex = 4;
            // 
            // tlpServices
            // 
            this.tlpServices.AutoSize = true;
            this.tlpServices.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpServices.ColumnCount = 2;
            this.tlpServices.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 6F));
            this.tlpServices.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpServices.Controls.Add(this.lbServices, 1, 3);
            this.tlpServices.Controls.Add(this.standaloneBarDockControl, 0, 2);
            this.tlpServices.Controls.Add(this.lblLinksTo, 1, 1);
            this.tlpServices.Controls.Add(this.lblLinksServer, 1, 0);
            this.tlpServices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpServices.Location = new System.Drawing.Point(0, 120);
            this.tlpServices.Name = "tlpSearchEngines";
            this.tlpServices.RowCount = 3;
            this.tlpServices.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpServices.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpServices.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpServices.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpServices.Size = new System.Drawing.Size(434, 171);
            this.tlpServices.TabIndex = 1;
            // 
            // lblLinksTo
            // 
            this.lblLinksTo.Appearance.ForeColor = System.Drawing.Color.Navy;
            this.lblLinksTo.AutoEllipsis = true;
            this.lblLinksTo.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblLinksTo.Location = new System.Drawing.Point(6, 35);
            this.lblLinksTo.Margin = new System.Windows.Forms.Padding(0);
            this.lblLinksTo.Name = "lblSearchEngines";
            this.lblLinksTo.Padding = new System.Windows.Forms.Padding(0, 12, 0, 6);
            this.lblLinksTo.Size = new System.Drawing.Size(56, 31);
            this.lblLinksTo.TabIndex = 6;
            this.lblLinksTo.Text = "links to";
            // 
            // lblLinksServer
            // 
            this.lblLinksServer.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblLinksServer.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(112)))), ((int)(((byte)(185)))));
            this.lblLinksServer.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblLinksServer.Location = new System.Drawing.Point(6, 0);
            this.lblLinksServer.Margin = new System.Windows.Forms.Padding(0, 0, 0, 6);
            this.lblLinksServer.Name = "lblMouseButtons";
            this.lblLinksServer.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.lblLinksServer.Size = new System.Drawing.Size(96, 29);
            this.lblLinksServer.TabIndex = 5;
            this.lblLinksServer.Text = "Links server:";
            // 
            // sharedCollectionUIControl
            // 
            this.Appearance.BackColor = System.Drawing.SystemColors.Window;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.tlpServices);
            this.Controls.Add(this.tlpHeader);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "sharedCollectionUIControl";
            this.Size = new System.Drawing.Size(434, 291);
            this.tlpSearchStrings.ResumeLayout(false);
            this.tlpSearchStrings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbServices)).EndInit();
            this.tlpHeader.ResumeLayout(false);
            this.tlpHeader.PerformLayout();
            this.tlpMouseButtons.ResumeLayout(false);
            this.tlpMouseButtons.PerformLayout();
            this.tlpServices.ResumeLayout(false);
            this.tlpServices.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        internal static void OpenSettingsAndAddService(string name, string url, WebLinkCollection.Controller controller)
        {
            var settingsForm = new SettingsForm(controller, SettingsForm.STR_OPTIONFORM_SEARCH_CONTROLEPANEL);

            // The AddServiceItem call is wrapped in a delegate and handed to Defer.BeginInvoke
            // instead of running inline. The form is then shown with controller.ႥႳ() as its owner.
            Defer.BeginInvoke( (Action)delegate() {
                settingsForm.dv.AddServiceItem(name, url, controller);
            });
            settingsForm.Show(controller.ႥႳ());
        }

        internal void AddServiceItem(string name, string url, WebLinkCollection.Controller controller)
        {
            // A null name or url stays null. Only non-null values are trimmed, so "  Foo " becomes
            // "Foo".
            if (name != null)
            {
                name = name.Trim();
            }

            if (url != null)
            {
                url = url.Trim();
            }

            var newService = new URLServiceInfo() { Name = name };

            newService.URL = url;

            var service = newService;
            // The service is inserted only when the dialog returns OK, and a cancelled dialog
            // discards it. This uses the controller parameter, not the field.
            if (new ServiceItemForm(service, controller).ShowDialog((IWin32Window)this) == DialogResult.OK)
            {
                services.InsertItem(service);
            }
        }

        internal void ResetToDefaults()
        {
            // The default text is the first entry that Texts returns for two null arguments, or
            // null if it returns none.
            tbFirstWord.Text = Extenders.TextHelper.Texts(default(string), default(string)).FirstOrDefault();

            cbFirstLetterOnly.Checked = false;
            cbHtmlPage.Checked = false;
            cbCaseSensitive.Checked = false;

            // Middle is the default, so of the four comparisons below only rbMiddleButton's is
            // true.
            MouseButtons mouseButton = MouseButtons.Middle;

            rbNone.Checked = (mouseButton == MouseButtons.None);
            rbMiddleButton.Checked = (mouseButton == MouseButtons.Middle);
            rbXButton1.Checked = (mouseButton == MouseButtons.XButton1);
            rbXButton2.Checked = (mouseButton == MouseButtons.XButton2);
        }

        internal void LoadSettings(System.ComponentModel.IContainer container, WebLinkCollection.Controller controller)
        {
            string searchText = default(string);

            this.controller = controller;
            // Registers barManager with the caller's container.
            container.Add(barManager);

            var parameters = this.controller.ႥႤ();

            MouseButtons mouseButton = parameters.ႥႳ();
            // Each radio button is checked only when the stored value equals its button exactly,
            // so a combined flag value checks none of them.
            rbNone.Checked = (mouseButton == MouseButtons.None);
            rbMiddleButton.Checked = (mouseButton == MouseButtons.Middle);
            rbXButton1.Checked = (mouseButton == MouseButtons.XButton1);
            rbXButton2.Checked = (mouseButton == MouseButtons.XButton2);

            searchText = parameters.ႥႰ();
            // The text box is filled only when the string lacks the NoText marker. The three flags
            // are read from the same string either way, so "abc;HTMLPage" checks only cbHtmlPage.
            // FirstLetterOnly matches only with its leading semicolon.
            if (!searchText.Contains("NoText"))
            {
                tbFirstWord.Text = Extenders.TextHelper.Texts(searchText, default(string)).FirstOrDefault();
            }
            cbFirstLetterOnly.Checked = (searchText.Contains(";FirstLetterOnly"));
            cbHtmlPage.Checked = (searchText.Contains("HTMLPage"));
            cbCaseSensitive.Checked = (searchText.Contains("Case-sensitive"));

            // lbServices shows this same list object, so changes the handlers make to services are
            // what the list box displays.
            services = parameters.ႥႤ();
            lbServices.DataSource = services;
        }

        internal bool SaveSettings()
        {
            try
            {
                // FindForm must return a SettingsForm. Otherwise the cast throws, or em is read
                // from null, and the catch returns false.
                var parameters = ((SettingsForm)FindForm()).em.ႥႤ();

                // The radio buttons share one panel, so at most one is checked and the OR gives a
                // single button. With rbNone checked, all three terms are None.
                parameters.ႳႳ((rbMiddleButton.Checked ? MouseButtons.Middle : MouseButtons.None) | (rbXButton1.Checked ? MouseButtons.XButton1 : MouseButtons.None) | (rbXButton2.Checked ? MouseButtons.XButton2 : MouseButtons.None));

                // Empty text becomes null, and += onto null yields just the suffix. An empty box
                // with only Aa checked therefore gives ";Case-sensitive".
                String searchText = string.IsNullOrEmpty(tbFirstWord.Text) ? default(string) : tbFirstWord.Text;

                // Flags are appended in a fixed order. "foo" with the first and third boxes
                // checked becomes "foo;FirstLetterOnly;Case-sensitive", which LoadSettings reads
                // back with Contains.
                searchText = (cbFirstLetterOnly.Checked) ?
                        searchText += ";FirstLetterOnly" :
                        searchText;

                searchText = (cbHtmlPage.Checked) ?
                        searchText += ";HTMLPage" :
                        searchText;

                searchText = (cbCaseSensitive.Checked) ?
                        searchText += ";Case-sensitive" :
                        searchText;

                parameters.ႳႰ(searchText);
            }
            catch
            {
                // Any exception here is reported as false and is not rethrown.
                return false;
            }
            return true;
        }

        public SharedCollectionUIControl()
        {
            InitializeComponent();
            ToolboxDaemon.ႤႳ(ToolboxDaemon.ႰႤ() + 1);
        }


        private void tbFirstWord_KeyDown(Object sender, KeyEventArgs e)
        {
            string shortcut;
            // These values equal Keys.Delete, Keys.Back and Keys.Menu, the Alt key.
            const int deleteKey = 46;
            const int backKey = 8;
            const int altKey = 18;

            // Backspace or Delete clears the text and all three flags instead of removing one
            // character.
            if (e.KeyValue == backKey || e.KeyValue == deleteKey)
            {
                tbFirstWord.Text = null;
                cbFirstLetterOnly.Checked = false;
                cbHtmlPage.Checked = false;
                cbCaseSensitive.Checked = false;
            }
            else
            {
                if (e.KeyValue == altKey)
                {
                    return;
                }

                // A modifier key pressed on its own leaves the field unchanged.
                if (KeyboardHelper.ModifiersKeys.Contains(e.KeyCode))
                {
                    return;
                }

                // The key becomes a shortcut string, and only the text before any "Text:" marker
                // goes into the box. For example, "abcText:x" gives "abc".
                shortcut = KeyboardHelper.KeysToShortcutCode(e.KeyCode);
                if (shortcut != null)
                {
                    int index = shortcut.IndexOf("Text:");
                    if (index >= 0)
                    {
                        tbFirstWord.Text = shortcut.Substring(0, index);
                    }
                    else
                    {
                        tbFirstWord.Text = shortcut;
                    }
                }
                else
                {
                    // With no shortcut the box is cleared, and the return leaves the flags as they
                    // were.
                    tbFirstWord.Text = shortcut;
                    return;
                }
                // The flags are read from the whole shortcut string, including any part after
                // "Text:".
                cbFirstLetterOnly.Checked = shortcut.Contains("FirstLetterOnly");
                cbHtmlPage.Checked = shortcut.Contains("HTMLPage");
                cbCaseSensitive.Checked = shortcut.Contains("Case-sensitive");
            }
        }

        private void biAdd_ItemClick(Object sender, ItemClickEventArgs e)
        {
            var service = new URLServiceInfo() ;
            if (new ServiceItemForm(service, controller).ShowDialog((IWin32Window)this) == DialogResult.OK)
            {
                services.InsertItem(service);
            }
        }

        private void biRemove_ItemClick(Object sender, ItemClickEventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected, so nothing is removed then.
            if (lbServices.SelectedIndex >= 0)
            {
                services.RemoveAt(lbServices.SelectedIndex);
            }
        }

        private void biEdit_ItemClick(Object sender, ItemClickEventArgs e)
        {
            if (lbServices.SelectedItem != null)
            {
                if (!(lbServices.SelectedItem is URLServiceInfo))
                    return;

                // The dialog result is not checked, and ResetItem runs on the selected index
                // either way.
                new ServiceItemForm(lbServices.SelectedItem as URLServiceInfo, controller).ShowDialog((IWin32Window)this);
                services.ResetItem(lbServices.SelectedIndex);
            }
        }

        /// <summary>
        /// Does the same as the Edit button.
        /// </summary>
        private void lbServices_DoubleClick(object sender, EventArgs e)
        {
            if (lbServices.SelectedItem != null)
            {
                if (!(lbServices.SelectedItem is URLServiceInfo))
                    return; 

                new ServiceItemForm(lbServices.SelectedItem as URLServiceInfo, controller).ShowDialog((IWin32Window)this);
                services.ResetItem(lbServices.SelectedIndex);
            }
        }

        private void biMoveUp_ItemClick(object sender, ItemClickEventArgs e)
        {
            int index = lbServices.SelectedIndex;
            // Moves only when a row exists above. Index 2 moves to 1, and the selection follows
            // it.
            if (index > 0)
            {
                services.MoveItem(index, index - 1);
                lbServices.SelectedIndex = index - 1;
                lbServices.Refresh();
            }
        }

        private void biMoveDown_ItemClick(object sender, ItemClickEventArgs e)
        {
            int index = lbServices.SelectedIndex;
            // The last row cannot move down. With 4 services, index 3 fails index < Count - 1.
            if (index >= 0 && index < services.Count - 1)
            {
                services.MoveItem(index, index + 1);
                lbServices.SelectedIndex = index + 1;
                lbServices.Refresh();
            }
        }
    }
}
