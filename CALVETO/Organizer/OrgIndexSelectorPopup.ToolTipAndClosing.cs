/*
 * Supplies the index selector popup's event handlers. The tooltip handler shows an index's current
 * failure text when the mouse is over the index column of a tree node. The two bar-item click
 * handlers close the owning popup editor once an index is selected, and both act the same way.
 */
using System.Windows.Forms;
using CALVETO.Framework;
using CALVETO.Localization;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.ViewInfo;

namespace CALVETO.Organizer {
  public partial class OrgIndexSelectorPopup : XtraUserControl, IComponentsPublisher {
    #region Event handlers

    void ShowCellToolTip(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e) {
      // Only the tree list gets tooltips here; other controls leave e.Info unset.
      if (e.SelectedControl != treeList)
        return;

      TreeListHitInfo hi = treeList.CalcHitInfo(e.ControlMousePosition);

      if (hi.Node != null) {
        if (hi.Column == indexColumn) {
          var index = (OrgIndex)treeList.GetDataRecordByNode(hi.Node);

          if (index != null) {
            var error = index.ErrorState.CurrentFailure;

            // Indexes without a current failure get no tooltip.
            if (error != null) {
              var info = new TreeListCellToolTipInfo(hi.Node, hi.Column, null);
              e.Info = new ToolTipControlInfo(info, error.Text);
            }
          }
        }
      }
    }

    void OnOpenPopupClick(object sender, ItemClickEventArgs e) {
      // Without a selection the popup stays open. The cast assumes the owner editor is a
      // PopupBaseEdit.
      if(SelectedIndex != null)
        ((PopupBaseEdit)PopupContainer.OwnerEdit).ClosePopup();
    }

    void OnClosePopupClick(object sender, ItemClickEventArgs e) {
      if(SelectedIndex != null)
        ((PopupBaseEdit)PopupContainer.OwnerEdit).ClosePopup();
    }

    #endregion
  }
}
