/*
 * Builds the popup's UI: a container holding a borderless tree list of names, a bottom toolbar and
 * a context menu, each with its own bar manager, and hooks their clicks, keys, expand/collapse and
 * tooltips to handlers.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList;
using CALVETO.Framework;
using CALVETO.Localization;
using DevExpress.XtraTreeList.Columns;
using DevExpress.Data;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using DevExpress.XtraBars.Localization;
using DevExpress.XtraTreeList.Localization;
using DevExpress.XtraBars.Docking;
using App.Ui;

namespace CALVETO.Organizer
{
    public partial class OrgIndexSelectorPopup : DevExpress.XtraEditors.XtraUserControl, IComponentsPublisher
    {
        /// <summary>
        /// Every component is put in init mode and layout is suspended before any property is set,
        /// then restored at the end, so settings are applied together.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OrgIndexSelectorPopup));
            this.toolbarManager = new DevExpress.XtraBars.BarManager();
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.btnSelect = new DevExpress.XtraBars.BarButtonItem();
            this.btnAdd = new DevExpress.XtraBars.BarButtonItem();
            this.btnRemove = new DevExpress.XtraBars.BarButtonItem();
            this.btnResize = new DevExpress.XtraBars.BarButtonItem();
            this.bButtonTreeView = new DevExpress.XtraBars.BarButtonItem();
            this.barAndDockingController = new DevExpress.XtraBars.BarAndDockingController();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.PopupContainer = new DevExpress.XtraEditors.PopupContainerControl();
            this.pnIndex = new DevExpress.XtraEditors.PanelControl();
            this.treeList = new DevExpress.XtraTreeList.TreeList();
            this.indexColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.GroupImageList = new DevExpress.Utils.ImageCollection();
            this.tipTreeList = new DevExpress.Utils.ToolTipController();
            this.popupDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.popupDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.popupDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.popupDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.btnContextRemove = new DevExpress.XtraBars.BarButtonItem();
            this.btnContextAdd = new DevExpress.XtraBars.BarButtonItem();
            this.btnContextSelect = new DevExpress.XtraBars.BarButtonItem();
            this.btnContextTree = new DevExpress.XtraBars.BarButtonItem();
            this.contextTree = new DevExpress.XtraBars.PopupMenu();
            this.barManager = new DevExpress.XtraBars.BarManager();
            this.barAndDockingController2 = new DevExpress.XtraBars.BarAndDockingController();
            ((System.ComponentModel.ISupportInitialize)(this.toolbarManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PopupContainer)).BeginInit();
            this.PopupContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnIndex)).BeginInit();
            this.pnIndex.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GroupImageList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.contextTree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController2)).BeginInit();
            this.SuspendLayout();
            // 
            // toolbarManager
            // 
            this.toolbarManager.AllowCustomization = false;
            this.toolbarManager.AllowQuickCustomization = false;
            this.toolbarManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1});
            this.toolbarManager.Controller = this.barAndDockingController;
            this.toolbarManager.DockControls.Add(this.barDockControlTop);
            this.toolbarManager.DockControls.Add(this.barDockControlBottom);
            this.toolbarManager.DockControls.Add(this.barDockControlLeft);
            this.toolbarManager.DockControls.Add(this.barDockControlRight);
            this.toolbarManager.Form = this.PopupContainer;
            this.toolbarManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnAdd,
            this.btnRemove,
            this.btnContextRemove,
            this.btnContextAdd,
            this.btnContextSelect,
            this.btnSelect,
            this.bButtonTreeView,
            this.btnResize,
            this.btnContextTree});
            this.toolbarManager.MainMenu = this.bar1;
            this.toolbarManager.MaxItemId = 14;
            this.toolbarManager.ShowCloseButton = true;
            this.toolbarManager.CloseButtonClick += new System.EventHandler(this.RefreshPopupEditor);
            // 
            // bar1
            // 
            this.bar1.BarName = "Main menu";
            this.bar1.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSelect),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnAdd),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnRemove),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnResize),
            new DevExpress.XtraBars.LinkPersistInfo(this.bButtonTreeView)});
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.DisableClose = true;
            this.bar1.OptionsBar.DisableCustomization = true;
            this.bar1.OptionsBar.DrawDragBorder = false;
            this.bar1.OptionsBar.UseWholeRow = true;
            this.bar1.Text = WinFormsLocalizationModule.LookupString(2080427798);
            // 
            // btnSelect
            // 
            this.btnSelect.Caption = WinFormsLocalizationModule.DecodeString(341851743);
            this.btnSelect.Glyph = small_images.select;
            this.btnSelect.Id = 7;
            this.btnSelect.Name = WinFormsLocalizationModule.LookupString(2080427799);
            this.btnSelect.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnClosePopupClick);
            // 
            // btnAdd
            // 
            this.btnAdd.Caption = OrgController.DecodeString(761513021);
            this.btnAdd.Glyph = small_images.bw_plus;
            this.btnAdd.Id = 0;
            this.btnAdd.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.Insert);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.ShortcutKeyDisplayString = LayoutHelpers.ReadCachedString(1431988773);
            this.btnAdd.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BrowseAndCreateIndex);
            // 
            // btnRemove
            // 
            this.btnRemove.Caption = WinFormsLocalizationModule.DecodeString(341851741);
            this.btnRemove.Glyph = small_images.bw_minus;
            this.btnRemove.Id = 1;
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ConfirmSelection);
            // 
            // btnResize
            // 
            this.btnResize.Caption = OrgController.DecodeString(761513018);
            this.btnResize.Glyph = small_images.bw_tree;
            this.btnResize.Id = 11;
            this.btnResize.Name = "btnResize";
            this.btnResize.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // bButtonTreeView
            // 
            this.bButtonTreeView.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.bButtonTreeView.Caption = OrgController.DecodeString(761513016);
            this.bButtonTreeView.Glyph = small_images.bw_resize;
            this.bButtonTreeView.Id = 9;
            this.bButtonTreeView.Name = "bButtonTreeView";
            this.bButtonTreeView.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ToggleEditMode);
            // 
            // barAndDockingController
            // 
            this.barAndDockingController.LookAndFeel.SkinName = WinFormsLocalizationModule.GetLocalizedString(1938005754);
            this.barAndDockingController.LookAndFeel.UseDefaultLookAndFeel = false;
            this.barAndDockingController.PropertiesBar.AllowLinkLighting = false;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(463, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 153);
            this.barDockControlBottom.Size = new System.Drawing.Size(463, 24);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 153);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(463, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 153);
            // 
            // PopupContainer
            // 
            this.PopupContainer.AlwaysScrollActiveControlIntoView = false;
            this.PopupContainer.Appearance.BackColor = ErrorStateInfo.ResolveColor(613, 616);
            this.PopupContainer.Appearance.Options.UseBackColor = true;
            this.PopupContainer.Controls.Add(this.pnIndex);
            this.PopupContainer.Controls.Add(this.barDockControlLeft);
            this.PopupContainer.Controls.Add(this.barDockControlRight);
            this.PopupContainer.Controls.Add(this.barDockControlBottom);
            this.PopupContainer.Controls.Add(this.barDockControlTop);
            this.PopupContainer.Controls.Add(this.popupDockControlLeft);
            this.PopupContainer.Controls.Add(this.popupDockControlRight);
            this.PopupContainer.Controls.Add(this.popupDockControlBottom);
            this.PopupContainer.Controls.Add(this.popupDockControlTop);
            this.PopupContainer.Location = new System.Drawing.Point(0, 0);
            this.PopupContainer.LookAndFeel.SkinName = OrgController.DecodeString(761512998);
            this.PopupContainer.LookAndFeel.UseDefaultLookAndFeel = false;
            this.PopupContainer.Margin = new System.Windows.Forms.Padding(0);
            this.PopupContainer.MinimumSize = new System.Drawing.Size(300, 120);
            this.PopupContainer.Name = "PopupContainer";
            this.PopupContainer.Size = new System.Drawing.Size(463, 177);
            this.PopupContainer.TabIndex = 4;
            this.PopupContainer.Click += new System.EventHandler(this.OnPopupContainerClick);
            // 
            // pnIndex
            // 
            this.pnIndex.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnIndex.Controls.Add(this.treeList);
            this.pnIndex.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnIndex.Location = new System.Drawing.Point(0, 0);
            this.pnIndex.LookAndFeel.SkinName = WinFormsLocalizationModule.GetLocalizedString(1938005755);
            this.pnIndex.LookAndFeel.UseDefaultLookAndFeel = false;
            this.pnIndex.Name = "pnIndex";
            this.pnIndex.Padding = new System.Windows.Forms.Padding(3, 6, 6, 6);
            this.pnIndex.Size = new System.Drawing.Size(463, 153);
            this.pnIndex.TabIndex = 16;
            // 
            // treeList
            // 
            this.treeList.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.treeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.indexColumn});
            this.treeList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeList.Location = new System.Drawing.Point(3, 6);
            this.treeList.Name = "tlIndex";
            this.treeList.OptionsBehavior.AllowIncrementalSearch = true;
            this.treeList.OptionsBehavior.Editable = false;
            this.treeList.OptionsLayout.AddNewColumns = false;
            this.treeList.OptionsPrint.UsePrintStyles = true;
            this.treeList.OptionsSelection.InvertSelection = true;
            this.treeList.OptionsView.ShowColumns = false;
            this.treeList.OptionsView.ShowFilterPanelMode = DevExpress.XtraTreeList.ShowFilterPanelMode.Never;
            this.treeList.OptionsView.ShowFocusedFrame = false;
            this.treeList.OptionsView.ShowHorzLines = false;
            this.treeList.OptionsView.ShowIndicator = false;
            this.treeList.OptionsView.ShowVertLines = false;
            this.treeList.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
            this.treeList.ShowButtonMode = DevExpress.XtraTreeList.ShowButtonModeEnum.ShowForFocusedCell;
            this.treeList.Size = new System.Drawing.Size(454, 141);
            this.treeList.StateImageList = this.GroupImageList;
            this.treeList.TabIndex = 11;
            this.treeList.ToolTipController = this.tipTreeList;
            this.treeList.GetStateImage += new DevExpress.XtraTreeList.GetStateImageEventHandler(this.OnGetNodeStateImage);
            this.treeList.AfterCollapse += new DevExpress.XtraTreeList.NodeEventHandler(this.OnTreeAfterCollapse);
            this.treeList.AfterExpand += new DevExpress.XtraTreeList.NodeEventHandler(this.OnTreeAfterExpand);
            this.treeList.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.OnFocusedNodeChanged);
            this.treeList.SelectionChanged += new System.EventHandler(this.OnTreeSelectionChanged);
            this.treeList.Click += new System.EventHandler(this.OnTreeClick);
            this.treeList.DoubleClick += new System.EventHandler(this.OnTreeMouseUp);
            this.treeList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnPopupKeyDown);
            this.treeList.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnPopupKeyPress);
            // 
            // indexColumn
            // 
            this.indexColumn.FieldName = "Name";
            this.indexColumn.MinWidth = 33;
            this.indexColumn.Name = "colIndex";
            this.indexColumn.OptionsColumn.AllowEdit = false;
            this.indexColumn.OptionsFilter.AllowAutoFilter = false;
            this.indexColumn.OptionsFilter.AllowFilter = false;
            this.indexColumn.Visible = true;
            this.indexColumn.VisibleIndex = 0;
            // 
            // GroupImageList
            // 
            this.GroupImageList.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("GroupImageList.ImageStream")));
            this.GroupImageList.InsertImage(small_images.folder_16x16, WinFormsLocalizationModule.DecodeString(341851739), typeof(small_images), 0);
            this.GroupImageList.Images.SetKeyName(0, OrgController.DecodeString(761512997));
            this.GroupImageList.InsertImage(small_images.folder_open_16x16, WinFormsLocalizationModule.LookupString(2080427786), typeof(small_images), 1);
            this.GroupImageList.Images.SetKeyName(1, WinFormsLocalizationModule.GetLocalizedString(1938005757));
            this.GroupImageList.InsertImage(small_images.warning, OrgController.DecodeString(761512994), typeof(small_images), 2);
            this.GroupImageList.Images.SetKeyName(2, LayoutHelpers.ReadCachedString(1431988775));
            // 
            // tipTreeList
            // 
            this.tipTreeList.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(this.ShowCellToolTip);
            // 
            // popupDockControlLeft
            // 
            this.popupDockControlLeft.CausesValidation = false;
            this.popupDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.popupDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.popupDockControlLeft.Size = new System.Drawing.Size(0, 177);
            // 
            // popupDockControlRight
            // 
            this.popupDockControlRight.CausesValidation = false;
            this.popupDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.popupDockControlRight.Location = new System.Drawing.Point(463, 0);
            this.popupDockControlRight.Size = new System.Drawing.Size(0, 177);
            // 
            // popupDockControlBottom
            // 
            this.popupDockControlBottom.CausesValidation = false;
            this.popupDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.popupDockControlBottom.Location = new System.Drawing.Point(0, 177);
            this.popupDockControlBottom.Size = new System.Drawing.Size(463, 0);
            // 
            // popupDockControlTop
            // 
            this.popupDockControlTop.CausesValidation = false;
            this.popupDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.popupDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.popupDockControlTop.Size = new System.Drawing.Size(463, 0);
            // 
            // btnContextRemove
            // 
            this.btnContextRemove.Caption = WinFormsLocalizationModule.LookupString(2080427787);
            this.btnContextRemove.Glyph = small_images.bw_minus;
            this.btnContextRemove.Id = 2;
            this.btnContextRemove.Name = OrgController.DecodeString(761512995);
            this.btnContextRemove.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ConfirmSelection);
            // 
            // btnContextAdd
            // 
            this.btnContextAdd.Caption = WinFormsLocalizationModule.GetLocalizedString(1938005758);
            this.btnContextAdd.Glyph = small_images.bw_plus;
            this.btnContextAdd.Id = 3;
            this.btnContextAdd.Name = LayoutHelpers.ReadCachedString(1431988792);
            this.btnContextAdd.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BrowseAndCreateIndex);
            // 
            // btnContextSelect
            // 
            this.btnContextSelect.Caption = WinFormsLocalizationModule.DecodeString(341851743);
            this.btnContextSelect.Glyph = small_images.select;
            this.btnContextSelect.Id = 4;
            this.btnContextSelect.Name = WinFormsLocalizationModule.LookupString(2080427784);
            this.btnContextSelect.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnOpenPopupClick);
            // 
            // btnContextTree
            // 
            this.btnContextTree.Caption = OrgController.DecodeString(761512992);
            this.btnContextTree.Glyph = small_images.bw_tree;
            this.btnContextTree.Id = 12;
            this.btnContextTree.Name = OrgController.DecodeString(761512993);
            this.btnContextTree.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // contextTree
            // 
            this.contextTree.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnContextSelect),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnContextAdd, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnContextRemove),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnContextTree)});
            this.contextTree.Manager = this.barManager;
            this.contextTree.Name = "contextTree";
            // 
            // barManager
            // 
            this.barManager.AllowCustomization = false;
            this.barManager.AllowQuickCustomization = false;
            this.barManager.Controller = this.barAndDockingController2;
            this.barManager.DockControls.Add(this.popupDockControlTop);
            this.barManager.DockControls.Add(this.popupDockControlBottom);
            this.barManager.DockControls.Add(this.popupDockControlLeft);
            this.barManager.DockControls.Add(this.popupDockControlRight);
            this.barManager.Form = this.PopupContainer;
            this.barManager.MaxItemId = 0;
            // 
            // barAndDockingController2
            // 
            this.barAndDockingController2.LookAndFeel.SkinName = OrgController.DecodeString(761512998);
            this.barAndDockingController2.LookAndFeel.UseDefaultLookAndFeel = false;
            this.barAndDockingController2.PropertiesBar.AllowLinkLighting = false;
            // 
            // OrgIndexSelectorPopup
            // 
            this.Appearance.Font = new System.Drawing.Font(OrgController.DecodeString(761513006), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.PopupContainer);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "IndexSelectorPopup";
            this.Size = new System.Drawing.Size(469, 182);
            ((System.ComponentModel.ISupportInitialize)(this.toolbarManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PopupContainer)).EndInit();
            this.PopupContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnIndex)).EndInit();
            this.pnIndex.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GroupImageList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.contextTree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController2)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
