/*
 * Thin static forwarders that pass WinForms, DevExpress, stream and process objects on to
 * ControlHelpers, ControlHelper, UiHelpers2, ComponentAccessors or GetElapsed and return any
 * result unchanged. Every method ignores its own keyA and keyB arguments and passes a fixed
 * integer pair of its own instead, so callers cannot change those values.
 */
using System;
using System.Windows.Forms;
using CALVETO.Framework;

namespace App.Ui 
{
	internal sealed partial class UiHelpers
	{
		internal static TimeSpan GetDuration (DateTime start, DateTime end, int keyA, int keyB)
		{
			// The result comes straight from GetElapsed for start and end; nothing here checks
			// that end is later than start.
			return GetElapsed(start, end, 0x24A, 519);
		}
		internal static string GetColumnText (System.Windows.Forms.ColumnHeader column,
			int keyA, int keyB)
		{
			return global::App.Ui.ControlHelpers.GetColumnHeaderText(column, 0x12A, 0x133);
		}
		internal static void SetColumnCaption (System.Windows.Forms.ColumnHeader column,
			string caption, int keyA, int keyB)
		{
			CALVETO.Framework.ComponentAccessors.SetColumnHeaderText(column, caption, 0x84, 227);
		}
		internal static void FocusNode (DevExpress.XtraTreeList.TreeList treeList,
			DevExpress.XtraTreeList.Nodes.TreeListNode node, int keyA, int keyB)
		{
			CALVETO.Framework.ComponentAccessors.SetFocusedTreeNode(treeList, node, 0xE4, 251);
		}
		internal static System.Drawing.Font GetControlFont (System.Windows.Forms.Control control,
			int keyA, int keyB)
		{
			return global::App.Ui.ControlHelpers.GetFont(control, 0x311, 0x335);
		}
		internal static int ReadStreamInt (System.IO.Stream stream, int keyA, int keyB)
		{
			// The int returned is whatever ReadStreamByte yields for the stream.
			return global::App.Ui.UiHelpers2.ReadStreamByte(stream, 0x134, 0x11c);
		}
		internal static System.Drawing.Point ComputePoint (int keyA, int keyB)
		{
			// Neither argument is used, so every call returns the point from GetMousePosition,
			// whatever the caller passes.
			return global::App.Ui.ControlHelper.GetMousePosition(0x16A, 0x172);
		}
		internal static void ApplyLayout (System.Windows.Forms.TableLayoutPanel panel,
			int count, int keyA, int keyB)
		{
			global::App.Ui.UiHelpers2.SetColumnCount(panel, count, 0x1F2, 0x1AD);
		}
		internal static void SetPopupEnabled (DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit item,
			bool value, int keyA, int keyB)
		{
			global::App.Ui.ControlHelpers.SetPopupEditOption(item, value, 0x2DA, 747);
		}
		internal static void BindQueryResult (DevExpress.XtraEditors.PopupContainerEdit edit,
			DevExpress.XtraEditors.Controls.QueryResultValueEventHandler handler, int keyA, int keyB)
		{
			global::App.Ui.ControlHelper.AddQueryResultHandler(edit, handler, 0x134, 0x166);
		}
		internal static string StartProcessOutput (System.Diagnostics.ProcessStartInfo startInfo,
			int keyA, int keyB)
		{
			// The returned string comes from GetProcessFileName, so the start info is only read
			// here and no process is launched by this method.
			return CALVETO.Framework.ComponentAccessors.GetProcessFileName(
				startInfo, 
				0x2C5, 
				0x29D);
		}
		internal static void BindButtonPressed (DevExpress.XtraEditors.ButtonEdit edit,
			DevExpress.XtraEditors.Controls.ButtonPressedEventHandler handler,
			int keyA, int keyB)
		{
			global::App.Ui.UiHelpers2.AddButtonPressedHandler(edit, handler, 0x117, 300);
		}
		internal static byte [] ReadBytes (System.IO.BinaryReader reader, int count,
			int keyA, int keyB)
		{
			// Count goes through unchanged, so any range checks rest with ReadByteArray.
			return ReadByteArray(
				reader, 
				count, 
				0x28E, 
				0x2EB);
		}
		internal static void PositionControl (System.Windows.Forms.Control control, System.Drawing.Point location,
			int keyA, int keyB)
		{
			// The location is handed to SetControlLocation as given, with no adjustment.
			CALVETO.Framework.ComponentAccessors.SetControlLocation(control, location, 0x1E, 93);
		}
	}
}
