/*
 * Tests whether an organizer index sits in the filter's shell folder by comparing both folder
 * paths as PathInfo values.
 */
using DevExpress.XtraEditors;
using CALVETO.Localization;
using DevExpress.XtraBars;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using CALVETO.Framework;

namespace CALVETO.Organizer
{
	public partial class OrgIndexSelectorPopup : XtraUserControl, IComponentsPublisher
	{
		private sealed partial class FolderFilter
		{
			public bool MatchesFolder(OrgIndex index)
			{
				// Casting both sides makes the equality check use PathInfo's == rather than the
				// comparison of the uncast path types.
				return (PathInfo)index.FolderPath == (PathInfo)ShellPath;
			}
		}
	}
}
