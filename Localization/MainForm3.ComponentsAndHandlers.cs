/*
 * Supplies the form's component container, tears down its links to the controller when disposed,
 * resizes the right panel as the mouse drags, and forwards link and popup-menu events to the input
 * box and the left and right editors. Handlers after the resize code pass the shared controller
 * along where the called method takes one.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using CALVETO.Framework;
using CALVETO.Localization;
using CALVETO.Organizer;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using WebLinkCollection;

namespace Localization
{
	internal sealed partial class MainForm3 : DevExpress.XtraEditors.XtraForm, IComponentsPublisher
	{
		public ComponentCollection Components
		{
			get
			{
				// Builds the container on first access only and registers barManager in it, so
				// later reads return the same collection.
				if (components == null)
				{
					components = new Container();
					components.Add(barManager);
				}
				return components.Components;
			}
		}

		protected override void Dispose(bool disposing)
		{
			// Clears the current source and unsubscribes from the controller's messages before
			// disposing, so the controller stops calling back into this form.
			SetCurrentSource(null);
			((BaseDataList<OrgIndex>)controller).EventRaiseMessage -= HandleMessage;
			if (disposing)
				if (components != null)
					components.Dispose();
			base.Dispose(disposing);
		}

		private void FitPanelHeight(object sender, MouseEventArgs e)
		{
			// Resizing applies only while the tab is attached; EnableLinkBar and DisableLinkBar
			// switch that state on mouse events.
			if (!IsTabAttached())
				return;

			Point cursor = bottomLabel.PointToClient(Control.MousePosition);
			// With the cursor at Y 30 on a 10-pixel label, offset is 25, so a 200-pixel panel
			// becomes 175.
			int offset = cursor.Y - bottomLabel.Height / 2;
			int height = rightPanel.Height - offset;

			// Stops the panel from shrinking below its minimum height when dragged far down.
			if (height < rightPanel.MinimumSize.Height)
			{
				height = rightPanel.MinimumSize.Height;
			}
			rightPanel.Height = height;
		}

		private void EnableLinkBar(object sender, MouseEventArgs e)
		{
			SetTabAttached(true);
		}

		private void DisableLinkBar(object sender, MouseEventArgs e)
		{
			SetTabAttached(false);
		}

		private void ToggleUrlDetection(object sender, ItemClickEventArgs e)
		{
			// XOR with true flips the current setting.
			inputBox.DetectUrls ^= true;
		}

		private void OnEditLinkClick(object sender, ItemClickEventArgs e)
		{
			inputBox.Undo(e);
		}

		private void OnOpenLinkClick(object sender, ItemClickEventArgs e)
		{
			inputBox.CopyLinkText(e, null);
		}

		private void OnCopyLinkClick(object sender, ItemClickEventArgs e)
		{
			inputBox.ClearSelection(e);
		}

		private void OnLinkClicked(object sender, LinkClickedEventArgs e)
		{
			inputBox.HandleLinkClicked(e, controller, null);
		}

		private void OnPopupMenuShowing(object sender, QueryShowPopupMenuEventArgs e)
		{
			// Handles the popup only for editorRight; other controls are left as they are.
			if (e.Control == editorRight)
			{
				editorRight.HandlePopupMenu(e);
			}
		}

		private void OnPopupItemClick(object sender, ItemClickEventArgs e)
		{
			editorRight.OpenLink(e, controller, null, null);
		}

		private void OnPopupCopyClick(object sender, ItemClickEventArgs e)
		{
			editorRight.OpenLinkUnderCursor(null, controller);
		}

		private void OnPopupRemoveClick(object sender, ItemClickEventArgs e)
		{
			editorRight.ShareLink(null, controller);
		}

		private void OnPopupOpenClick(object sender, ItemClickEventArgs e)
		{
			editorRight.ExportLinkText(null, controller);
		}

		private void OnEditorActionClick(object sender, ItemClickEventArgs e)
		{
			inputBox.OpenLink(e, controller, null, null);
		}

		private void OnMainActionClick(object sender, ItemClickEventArgs e)
		{
			editorLeft.OpenLink(e, controller, null, null);
		}
	}
}
