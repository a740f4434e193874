/*
 * Lets the user pick an OrgIndex from a tree shown inside a popup editor. A left click on the
 * index column, or Enter, closes the popup once SelectedIndex is set, and each node's state image
 * reflects failure and selection.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using CALVETO.Framework;

namespace CALVETO.Organizer
{
	public partial class OrgIndexSelectorPopup : DevExpress.XtraEditors.XtraUserControl, CALVETO.Localization.IComponentsPublisher
	{
		#region Controls

		private void OnTreeMouseUp(object sender, EventArgs e)
		{
			MouseEventArgs me = e as MouseEventArgs;
			TreeListHitInfo thi = treeList.CalcHitInfo(me.Location);
			if (thi.Node == null)
				return;
			if (thi.Column != indexColumn)
				return;

			// Any mouse button focuses the node, but only a left click goes on to select it.
			treeList.SetFocusedNode(thi.Node);
			if (me.Button != MouseButtons.Left)
				return;

			OrgIndex wi = (OrgIndex)treeList.GetDataRecordByNode(thi.Node);
			if (wi != null)
				SelectedIndex = wi;
			// A null record keeps the earlier SelectedIndex, which still closes the popup.
			if (SelectedIndex != null)
				PopupContainer.OwnerEdit.ClosePopup();
		}
		
		private void OnPopupKeyDown(object sender, KeyEventArgs e)
		{
			// Any held modifier, such as Ctrl+Delete, skips these shortcuts.
			if (Control.ModifierKeys != Keys.None)
				return;

			if (e.KeyCode == Keys.Insert)
			{
				BrowseAndCreateIndex(null, null);
				return;
			}

			if (e.KeyCode == Keys.Delete)
				ConfirmSelection(null, null);
		}

		private void OnPopupKeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar != '\r')
				return;

			if (SelectedIndex != null)
				PopupContainer.OwnerEdit.ClosePopup();
		}
		#endregion

		#region StateImageIndexChanged

		private void OnGetNodeStateImage(object sender, GetStateImageEventArgs e)
		{
			// Default image; a current failure (2) takes precedence over selection (1).
			e.NodeImageIndex = 0;

			OrgIndex oi = (OrgIndex)treeList.GetDataRecordByNode(e.Node);
			if (oi == null)
				return;

			if (oi.ErrorState.CurrentFailure != null)
			{
				e.NodeImageIndex = 2;
				return;
			}

			if (e.Node.Selected)
				e.NodeImageIndex = 1;
		}
		#endregion
	}
}
