using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using CALVETO.Framework;
using CALVETO.Localization;

namespace CALVETO.Organizer
{
    public partial class OrgIndexSelectorPopup : XtraUserControl, IComponentsPublisher
    {
        private IContainer components;
        private DevExpress.XtraBars.BarManager toolbarManager;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarButtonItem btnSelect;
        private DevExpress.XtraBars.BarButtonItem btnAdd;
        private DevExpress.XtraBars.BarButtonItem btnRemove;
        private DevExpress.XtraBars.BarButtonItem btnResize;
        private DevExpress.XtraBars.BarButtonItem bButtonTreeView;
        private DevExpress.XtraBars.BarAndDockingController barAndDockingController;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        public DevExpress.XtraEditors.PopupContainerControl PopupContainer;
        private DevExpress.XtraEditors.PanelControl pnIndex;
        private DevExpress.XtraTreeList.TreeList treeList;
        private DevExpress.XtraTreeList.Columns.TreeListColumn indexColumn;
        private DevExpress.Utils.ImageCollection GroupImageList;
        private DevExpress.Utils.ToolTipController tipTreeList;
        private DevExpress.XtraBars.BarDockControl popupDockControlLeft;
        private DevExpress.XtraBars.BarDockControl popupDockControlRight;
        private DevExpress.XtraBars.BarDockControl popupDockControlBottom;
        private DevExpress.XtraBars.BarDockControl popupDockControlTop;
        private DevExpress.XtraBars.BarButtonItem btnContextRemove;
        private DevExpress.XtraBars.BarButtonItem btnContextAdd;
        private DevExpress.XtraBars.BarButtonItem btnContextSelect;
        private DevExpress.XtraBars.BarButtonItem btnContextTree;
        private DevExpress.XtraBars.PopupMenu contextTree;
        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.BarAndDockingController barAndDockingController2;

        private readonly OrgController controller;
        private bool editMode;

        /// <summary>
        /// Raised with the new size when the user resizes the drop-down.
        /// </summary>
        public event Action<Size> PopupContainerResize;

        /// <summary>
        /// The index the user picked, null until one is picked.
        /// </summary>
        public OrgIndex SelectedIndex { get; private set; }

        public OrgIndexSelectorPopup(OrgController controller, PopupContainerEdit ownerEdit)
        {
            this.controller = controller;
            InitializeComponent();
            ownerEdit.Properties.PopupControl = PopupContainer;
            PopupContainer.Resize += (sender, e) => PopupContainerResize?.Invoke(PopupContainer.Size);
            RefreshIndexes();
        }

        public OrgController GetController()
        {
            return controller;
        }

        /// <summary>
        /// In edit mode the buttons that add and remove indexes are shown.
        /// </summary>
        public bool EditMode
        {
            get { return editMode; }
            set
            {
                editMode = value;
                DevExpress.XtraBars.BarItemVisibility visibility = value ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
                btnAdd.Visibility = visibility;
                btnRemove.Visibility = visibility;
            }
        }

        public void SelectIndex(OrgIndex index)
        {
            SelectedIndex = index;
            treeList.FocusedNode = treeList.FindNodeByKeyID(index.ID);
        }

        /// <summary>
        /// Shows the controller's indexes as a tree: each under the index of its parent folder. The
        /// tree is bound to the controller, so an index added to it is found in the tree at once.
        /// </summary>
        public void RefreshIndexes()
        {
            treeList.KeyFieldName = nameof(OrgIndex.ID);
            treeList.ParentFieldName = nameof(OrgIndex.ParentID);
            if (treeList.DataSource != controller)
                treeList.DataSource = controller;
            else
                treeList.RefreshDataSource();
        }

        private void OnPopupContainerClick(object sender, EventArgs e)
        {
            treeList.Focus();
        }

        /// <summary>
        /// The state images depend on whether a node is expanded, so the tree is repainted.
        /// </summary>
        private void OnTreeAfterCollapse(object sender, NodeEventArgs e)
        {
            treeList.Invalidate();
        }

        private void OnTreeAfterExpand(object sender, NodeEventArgs e)
        {
            treeList.Invalidate();
        }

        private void OnFocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            SelectedIndex = e.Node == null ? null : (OrgIndex)treeList.GetDataRecordByNode(e.Node);
        }

        private void OnTreeSelectionChanged(object sender, EventArgs e)
        {
            if (treeList.FocusedNode != null)
                SelectedIndex = (OrgIndex)treeList.GetDataRecordByNode(treeList.FocusedNode);
        }

        private void OnTreeClick(object sender, EventArgs e)
        {
            treeList.Focus();
        }
    }
}
