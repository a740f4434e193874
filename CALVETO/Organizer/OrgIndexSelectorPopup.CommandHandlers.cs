/*
 * Handles the popup's toolbar commands. Picking a folder either focuses an existing index for it
 * or has the controller create one, and then the index list is refreshed. Other handlers confirm
 * the selection, flip edit mode and reconfigure the owning popup editor. A Container holding the
 * two bar managers is built on demand and disposed with the control.
 */
using System;
using System.ComponentModel;
using System.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using CALVETO.Framework;
using CALVETO.Localization;
using App.Ui;

namespace CALVETO.Organizer
{
	public partial class OrgIndexSelectorPopup : XtraUserControl, IComponentsPublisher
	{
		private void BrowseAndCreateIndex(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			EditMode = true;
			// Any exception here is swallowed, so a failed browse leaves EditMode on and may skip
			// RefreshIndexes.
			try
			{
				FolderFilter filter = new FolderFilter();
				filter.ShellPath = ShellPathInfo.BrowseFolder(OrgController.GetControlHandle(PopupContainer, 567, 525),
					LocalizationHelper.Localize(WinFormsLocalizationModule.GetLocalizedString(1938005753), 0, 0));
				// An unparseable path is rebuilt from its raw Path alone; if it still fails, the
				// command ends without changes.
				if (!filter.ShellPath.CheckParsePathIsParseable())
					filter.ShellPath = new ShellPathInfo(filter.ShellPath.Path, null, null, null);
				if (filter.ShellPath == null || !filter.ShellPath.CheckParsePathIsParseable())
					return;
				// A matching existing index is only focused; a new index is created and marked
				// Modified only when none matches.
				OrgIndex srcIndex = GetController().FirstOrDefault(filter.MatchesFolder);
				if (srcIndex != null)
				{
					TreeListNode srcIndexNode = BaseDataObject.FindTreeNode(treeList, srcIndex.ID, 321, 319);
					if (srcIndexNode != null)
						IndexSelectorPopup_RUS_FRA_201.SelectTreeNode(treeList, srcIndexNode, 71, 4);
				}
				else
				{
					OrgIndex newIndex = GetController().GetIndex(filter.ShellPath, true);
					if (newIndex != null)
					{
						newIndex.Modified = true;
						TreeListNode newIndexNode = BaseDataObject.FindTreeNode(treeList, newIndex.ID, 441, 455);
						if (newIndexNode != null)
							UiHelpers.FocusNode(treeList, newIndexNode, 376, 375);
					}
				}
				RefreshIndexes();
			}
			catch (Exception)
			{
			}
		}

		private void ConfirmSelection(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			EditMode = true;
			if (SelectedIndex != null)
				SelectIndex(SelectedIndex);
		}

		private void ToggleEditMode(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			EditMode = !EditMode;
		}

		private void RefreshPopupEditor(object sender, EventArgs e)
		{
			ControlHelper.ConfigurePopupEdit((PopupBaseEdit)ApplicationInstanceMutex.GetOwnerEdit(PopupContainer, 162, 228), 880, 796);
		}

		public ComponentCollection Components
		{
			get
			{
				// Built on first access, so later calls reuse the same container.
				if (components == null)
				{
					components = new Container();
					components.Add(barManager);
					components.Add(toolbarManager);
				}
				return components.Components;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}
	}
}
