/*
 * Static helpers pass view options, text splitting, name checks, folder lookup, type and date
 * comparisons on to shared helper classes with fixed argument pairs. A nested filter picks the
 * direct children of a given parent index.
 */
#pragma warning disable 1591

namespace CALVETO.Organizer
{
	using System;
	using System.Windows.Forms;
	using System.IO;

	using DevExpress.Utils;
	using DevExpress.XtraEditors;
	using DevExpress.XtraTreeList;
	using DevExpress.XtraTreeList.Columns;
	using DevExpress.XtraTreeList.Nodes;

	using CALVETO.Localization;
	using CALVETO.Framework;

	using App.Ui;

	public partial class OrgIndexSelectorPopup : DevExpress.XtraEditors.XtraUserControl, CALVETO.Localization.IComponentsPublisher
	{
		internal static void ApplyViewOptions(TreeListOptionsView options, bool value, int key1, int key2)
		{
			// The XOR of the keys picks the helper. For example, key1 5 and key2 47 give 42, which
			// calls SetShowColumns. Any result other than 42, 43 or 44 leaves the options
			// untouched.
			switch (key2 ^ key1)
			{
				case 42:
					UiHelpers2.SetShowColumns(options, value, 48, 108);
					break;
				case 43:
					ControlHelpers.ApplyViewOptions(options, value, 731, 660);
					break;
				case 44:
					UiHelpers2.ApplyTreeListViewOption(options, value, 204, 185);
					break;
			}
		}

		internal static string[] SplitText(string text, char[] separators, int key1, int key2)
		{
			return ControlHelpers.SplitString(text, separators, 496, 473);
		}

		internal static bool IsKeyMatch(string name, int key1, int key2)
		{
			return UiHelpers.IsValidName(name, 139, 181);
		}

		internal static DirectoryInfo FindFolder(string path, int key1, int key2)
		{
			return UiHelpers2.GetDirectory(path, 838, 873);
		}

		internal static bool AreTypesCompatible(Type first, Type second, int key1, int key2)
		{
			return ControlHelpers.IsAssignable(first, second, 613, 517);
		}

		internal static bool IsDateInRange(DateTime first, DateTime second, int key1, int key2)
		{
			return UiHelpers.IsDateMatch(first, second, 88, 59);
		}

		private sealed class ParentFilter
		{
			public OrgIndex Parent;

			/// <summary>
			/// Parent and index must be non-null. A match needs the same parent ID and must not be
			/// Parent itself.
			/// </summary>
			public bool MatchesParent(OrgIndex index)
			{
				if (index.ParentID != Parent.ID)
				{
					return false;
				}
				// The object casts force a reference comparison, bypassing any overloaded ==
				// operator.
				return !((object)index == (object)Parent);
			}
		}

		private sealed partial class FolderFilter
		{
			public ShellPathInfo ShellPath;
		}
	}
}
