/*
 * Each internal method wraps a single WinForms, DevExpress or base-library member (a property read
 * or write, an event subscription or a static call) behind a gate. The gate XORs the last two int
 * arguments and hands the result to RequireKey with a constant fixed for that method. A matching
 * pair lets the wrapped call run, and its result or exception passes through unchanged. A
 * mismatched pair leaves the calling thread looping forever. For example, GetModifierKeys needs
 * key1 ^ key2 == 94, which (90, 4) gives.
 */
namespace App.Ui
{
	using System;
	using System.Collections;
	using System.Diagnostics;
	using System.Drawing;
	using System.Globalization;
	using System.IO;
	using System.Reflection;
	using System.Security.Cryptography;
	using System.Text;
	using System.Threading;
	using System.Windows.Forms;
	using DevExpress.Utils;
	using DevExpress.XtraBars;
	using DevExpress.XtraEditors.Controls;
	using DevExpress.XtraTreeList;
	using DevExpress.XtraTreeList.Columns;
	using DevExpress.XtraTreeList.Nodes;

	internal sealed partial class UiHelpers
	{
		// Spins for as long as the pair of check values does not give the expected key.
		private static void RequireKey(int key, int expected)
		{
			// Neither argument can change inside the empty loop, so it either exits at once or
			// never returns; nothing is thrown, and the caller, possibly the UI thread, simply
			// hangs.
			while (key != expected)
			{
			}
		}

		internal static Keys GetModifierKeys(int key1, int key2)
		{
			// Trace for (90, 4): 1011010 ^ 0000100 = 1011110, which is 94, so the modifier state
			// is read.
			RequireKey(key2 ^ key1, 94);
			return Control.ModifierKeys;
		}

		internal static int CollectionCount(CollectionBase collection, int key1, int key2)
		{
			// A constant of 1 means the two keys differ only in the lowest bit, such as 6 and 7.
			RequireKey(key2 ^ key1, 1);
			return collection.Count;
		}

		internal static void SetControlAnchor(Control control, AnchorStyles anchor, int key1, int key2)
		{
			RequireKey(key2 ^ key1, 81);
			control.Anchor = anchor;
		}

		internal static byte[] GetEncodedBytes(Encoding encoding, string text, int key1, int key2)
		{
			RequireKey(key2 ^ key1, 52);
			return encoding.GetBytes(text);
		}

		internal static SHA512 CreateSha512(string algorithmName, int key1, int key2)
		{
			RequireKey(key2 ^ key1, 100);
			return SHA512.Create(algorithmName);
		}

		internal static FileStream OpenFileForRead(string path, int key1, int key2)
		{
			// The returned stream stays open until the caller disposes it.
			RequireKey(key2 ^ key1, 28);
			return File.OpenRead(path);
		}

		internal static void SetBarItemAlignment(BarItem item, BarItemLinkAlignment alignment, int key1, int key2)
		{
			RequireKey(key2 ^ key1, 22);
			item.Alignment = alignment;
		}

		internal static object GetNodeDataRecord(TreeList treeList, TreeListNode node, int key1, int key2)
		{
			RequireKey(key2 ^ key1, 49);
			return treeList.GetDataRecordByNode(node);
		}

		internal static void AddEditorButtons(EditorButtonCollection buttons, EditorButton[] newButtons, int key1, int key2)
		{
			RequireKey(key2 ^ key1, 73);
			buttons.AddRange(newButtons);
		}

		internal static bool IsBlank(string text, int key1, int key2)
		{
			RequireKey(key2 ^ key1, 99);
			// True for null, for an empty string and for a string of whitespace only.
			return string.IsNullOrWhiteSpace(text);
		}

		internal static TreeListNode GetHitNode(TreeListHitInfo hitInfo, int key1, int key2)
		{
			// The constants are not unique: 1, 22, 49 and 58 each gate more than one wrapper, so
			// one pair can open several of them.
			RequireKey(key2 ^ key1, 1);
			return hitInfo.Node;
		}

		internal static bool IsControlDisposed(Control control, int key1, int key2)
		{
			RequireKey(key2 ^ key1, 92);
			return control.IsDisposed;
		}

		internal static IntPtr GetMainWindowHandle(Process process, int key1, int key2)
		{
			RequireKey(key2 ^ key1, 22);
			return process.MainWindowHandle;
		}

		internal static string[] GetFilesInDirectory(string path, int key1, int key2)
		{
			RequireKey(key2 ^ key1, 5);
			// Only files directly in this directory are returned, not subdirectories or their
			// contents.
			return Directory.GetFiles(path);
		}

		internal static string CombinePaths(string path, string fileName, int key1, int key2)
		{
			RequireKey(key2 ^ key1, 55);
			// If fileName is rooted, Path.Combine returns it and drops path.
			return Path.Combine(path, fileName);
		}

		internal static char ReadBuilderChar(StringBuilder builder, int index, int key1, int key2)
		{
			RequireKey(key2 ^ key1, 122);
			// An index outside 0 to Length - 1 throws from the StringBuilder indexer.
			return builder[index];
		}

		internal static string ConcatStrings(string first, string second, int key1, int key2)
		{
			RequireKey(key2 ^ key1, 125);
			return first + second;
		}

		internal static IntPtr GetControlHandle(Control control, int key1, int key2)
		{
			RequireKey(key2 ^ key1, 11);
			// Reading Control.Handle creates the native window if it does not exist yet.
			return control.Handle;
		}

		internal static void SetRowCount(TableLayoutPanel panel, int rowCount, int key1, int key2)
		{
			RequireKey(key2 ^ key1, 58);
			panel.RowCount = rowCount;
		}

		internal static void ExpandAllNodes(TreeList treeList, int key1, int key2)
		{
			RequireKey(key2 ^ key1, 43);
			treeList.ExpandAll();
		}

		internal static void WriteInt32(BinaryWriter writer, int value, int key1, int key2)
		{
			RequireKey(key2 ^ key1, 98);
			// BinaryWriter writes the int as four little-endian bytes.
			writer.Write(value);
		}

		internal static bool AreSameReference(object first, object second, int key1, int key2)
		{
			RequireKey(key2 ^ key1, 59);
			return object.ReferenceEquals(first, second);
		}

		internal static int GetObjectHashCode(object value, int key1, int key2)
		{
			RequireKey(key2 ^ key1, 95);
			// A null value throws NullReferenceException here.
			return value.GetHashCode();
		}

		internal static CultureInfo[] GetCultureInfos(CultureTypes types, int key1, int key2)
		{
			RequireKey(key2 ^ key1, 58);
			return CultureInfo.GetCultures(types);
		}

		internal static Bars GetBars2(BarManager manager, int key1, int key2)
		{
			RequireKey(key2 ^ key1, 126);
			return manager.Bars;
		}

		internal static void AddKeyPressHandler(Control control, KeyPressEventHandler handler, int key1, int key2)
		{
			RequireKey(key2 ^ key1, 89);
			control.KeyPress += handler;
		}

		internal static void SetAllowMove(TreeListOptionsColumn options, bool allow, int key1, int key2)
		{
			RequireKey(key2 ^ key1, 113);
			options.AllowMove = allow;
		}

		internal static void SetAllowAutoFilter(TreeListOptionsColumnFilter options, bool allow, int key1, int key2)
		{
			RequireKey(key2 ^ key1, 58);
			options.AllowAutoFilter = allow;
		}

		internal static void SetImageStream(ImageCollection images, ImageCollectionStreamer stream, int key1, int key2)
		{
			RequireKey(key2 ^ key1, 49);
			images.ImageStream = stream;
		}

		internal static bool AreDifferentAssemblies(Assembly first, Assembly second, int key1, int key2)
		{
			RequireKey(key2 ^ key1, 44);
			// This uses Assembly's != operator, so two distinct Assembly objects for the same
			// assembly may still compare as equal.
			return first != second;
		}

		internal static TreeListOptionsView GetOptionsView(TreeList treeList, int key1, int key2)
		{
			RequireKey(key2 ^ key1, 127);
			return treeList.OptionsView;
		}

		internal static void WriteByteRange(BinaryWriter writer, byte[] buffer, int index, int count, int key1, int key2)
		{
			RequireKey(key2 ^ key1, 49);
			// Writes count bytes starting at buffer[index]; the range must fit inside buffer.
			writer.Write(buffer, index, count);
		}

		internal static string GetTwoLetterLanguageName(CultureInfo culture, int key1, int key2)
		{
			RequireKey(key2 ^ key1, 77);
			return culture.TwoLetterISOLanguageName;
		}

		internal static void SetFormBorderStyle(Form form, FormBorderStyle style, int key1, int key2)
		{
			RequireKey(key2 ^ key1, 110);
			form.FormBorderStyle = style;
		}

		internal static void SetBarCanDockStyle(Bar bar, BarCanDockStyle style, int key1, int key2)
		{
			RequireKey(key2 ^ key1, 21);
			bar.CanDockStyle = style;
		}

		internal static int IncrementCounter(ref int counter, int key1, int key2)
		{
			RequireKey(key2 ^ key1, 86);
			// Atomically adds one and returns the new value; int.MaxValue wraps to int.MinValue.
			return Interlocked.Increment(ref counter);
		}

		internal static Color GetWindowColor(int key1, int key2)
		{
			RequireKey(key2 ^ key1, 67);
			return SystemColors.Window;
		}

		internal static char ReadStringChar(string text, int index, int key1, int key2)
		{
			RequireKey(key2 ^ key1, 115);
			return text[index];
		}

		internal static char ReadStringCharSafe(string text, int index, int key1, int key2)
		{
			// Unlike the other wrappers, two constants open this gate: (16, 7) gives 23 and (16,
			// 8) gives 24, and any other pair spins here.
			while ((key2 ^ key1) != 23 && (key2 ^ key1) != 24)
			{
			}
			// Indexing works as in ReadStringChar, so an index outside the string throws
			// IndexOutOfRangeException.
			return text[index];
		}
	}
}
