/*
 * Wraps single framework and DevExpress member accesses (property reads and writes, event
 * subscriptions, file, directory, parsing, hashing and resource calls) in static methods that each
 * take two extra integers. Each method first busy-waits until key2 XOR key1 equals its own fixed
 * constant, then makes its one call and returns the result unchanged. The integers serve no other
 * purpose and the methods share no state, so call order is irrelevant. What matters is that every
 * caller passes a pair whose XOR matches the target method, because a mismatched pair leaves the
 * loop spinning and the call never returns.
 */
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
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace App.Ui
{
	internal sealed partial class ControlHelper
	{
		internal static void ApplyBorderStyle(TreeList treeList, BorderStyles style, int key1, int key2)
		{
			// Neither key changes inside the loop, so the outcome is fixed on entry: a pair XORing
			// to 7, such as 5 and 2, falls through at once, and any other pair blocks the calling
			// thread forever.
			while ((key2 ^ key1) != 7)
			{
			}
			treeList.BorderStyle = style;
		}

		internal static int FindTextPosition(string text, string value, int key1, int key2)
		{
			for (;;)
			{
				// The loop can exit only through one of the two returns. For example, key1 80 with
				// key2 3 gives 83 and a first-occurrence search, 80 with 4 gives 84 and a
				// last-occurrence search, and any other XOR repeats indefinitely.
				int key = key2 ^ key1;
				if (key == 83)
				{
					// Returns -1 when value does not occur in text, so callers must check for it
					// before using the result as an index.
					return text.IndexOf(value);
				}
				if (key == 84)
				{
					return text.LastIndexOf(value);
				}
			}
		}

		internal static bool FileExists(string path, int key1, int key2)
		{
			while ((key2 ^ key1) != 43)
			{
			}
			// File.Exists returns false instead of throwing for null, empty or inaccessible paths,
			// so false does not prove the file is absent.
			return File.Exists(path);
		}

		internal static string GetMenuCaption(PopupMenu menu, int key1, int key2)
		{
			while ((key2 ^ key1) != 13)
			{
			}
			return menu.MenuCaption;
		}

		internal static string[] ListDirectoryEntries(string path, int key1, int key2)
		{
			while ((key2 ^ key1) != 30)
			{
			}
			// Both files and subdirectories are returned, each as a path built from the given
			// path, in no guaranteed order.
			return Directory.GetFileSystemEntries(path);
		}

		internal static void SetInvertSelection(TreeListOptionsSelection options, bool value, int key1, int key2)
		{
			while ((key2 ^ key1) != 103)
			{
			}
			options.InvertSelection = value;
		}

		internal static string GetProcessName(Process process, int key1, int key2)
		{
			while ((key2 ^ key1) != 123)
			{
			}
			return process.ProcessName;
		}

		internal static byte[] IntToBytes(int value, int key1, int key2)
		{
			while ((key2 ^ key1) != 74)
			{
			}
			// Uses the machine's byte order, so on little-endian hardware 1 becomes the bytes 1,
			// 0, 0, 0.
			return BitConverter.GetBytes(value);
		}

		internal static void SetStateImageList(TreeList treeList, object imageList, int key1, int key2)
		{
			while ((key2 ^ key1) != 9)
			{
			}
			treeList.StateImageList = imageList;
		}

		internal static int FindCharIndex(string text, char value, int key1, int key2)
		{
			while ((key2 ^ key1) != 115)
			{
			}
			return text.IndexOf(value);
		}

		internal static string ReplaceChars(string text, char oldChar, char newChar, int key1, int key2)
		{
			while ((key2 ^ key1) != 108)
			{
			}
			return text.Replace(oldChar, newChar);
		}

		internal static void SetAutoScaleSize(ContainerControl control, SizeF dimensions, int key1, int key2)
		{
			while ((key2 ^ key1) != 117)
			{
			}
			control.AutoScaleDimensions = dimensions;
		}

		internal static TreeListNode FindNodeByKey(TreeList treeList, object keyId, int key1, int key2)
		{
			while ((key2 ^ key1) != 31)
			{
			}
			return treeList.FindNodeByKeyID(keyId);
		}

		internal static void SetAlwaysScrollActiveControl(XtraScrollableControl control, bool value, int key1, int key2)
		{
			while ((key2 ^ key1) != 111)
			{
			}
			control.AlwaysScrollActiveControlIntoView = value;
		}

		internal static void DisposeWaitHandle(WaitHandle handle, int key1, int key2)
		{
			while ((key2 ^ key1) != 59)
			{
			}
			handle.Dispose();
		}

		internal static CultureInfo GetInvariantCulture(int key1, int key2)
		{
			while ((key2 ^ key1) != 27)
			{
			}
			return CultureInfo.InvariantCulture;
		}

		internal static Size GetControlSize(Control control, int key1, int key2)
		{
			while ((key2 ^ key1) != 29)
			{
			}
			return control.Size;
		}

		internal static byte ParseByte(string text, NumberStyles styles, int key1, int key2)
		{
			while ((key2 ^ key1) != 81)
			{
			}
			// Throws OverflowException for values outside 0 to 255. For example, "FF" with
			// NumberStyles.HexNumber parses to 255.
			return byte.Parse(text, styles);
		}

		internal static void SetMinimumSize(Control control, Size size, int key1, int key2)
		{
			while ((key2 ^ key1) != 127)
			{
			}
			control.MinimumSize = size;
		}

		/// <summary>
		/// The point is passed by reference so the caller's struct is read in place. It is only
		/// read, never modified.
		/// </summary>
		internal static int GetPointX(ref Point point, int key1, int key2)
		{
			while ((key2 ^ key1) != 87)
			{
			}
			return point.X;
		}

		internal static Exception[] GetLoaderExceptions(ReflectionTypeLoadException exception, int key1, int key2)
		{
			// The gate value 103 also guards SetInvertSelection and AddGetStateImageHandler, so
			// one key pair unlocks all three methods.
			while ((key2 ^ key1) != 103)
			{
			}
			return exception.LoaderExceptions;
		}

		internal static void RemoveFilter(IMessageFilter filter, int key1, int key2)
		{
			while ((key2 ^ key1) != 28)
			{
			}
			Application.RemoveMessageFilter(filter);
		}

		internal static void AddSelectionChangedHandler(TreeList treeList, EventHandler handler, int key1, int key2)
		{
			while ((key2 ^ key1) != 106)
			{
			}
			// Each call adds another subscription, so passing the same delegate twice makes it run
			// twice per selection change.
			treeList.SelectionChanged += handler;
		}

		internal static void AddKeyDownHandler(Control control, KeyEventHandler handler, int key1, int key2)
		{
			while ((key2 ^ key1) != 74)
			{
			}
			control.KeyDown += handler;
		}

		internal static void SetColumnVisible(TreeListColumn column, bool visible, int key1, int key2)
		{
			while ((key2 ^ key1) != 8)
			{
			}
			column.Visible = visible;
		}

		internal static void SetItemId(BarItem item, int id, int key1, int key2)
		{
			while ((key2 ^ key1) != 110)
			{
			}
			item.Id = id;
		}

		internal static float GetFontSize2(Font font, int key1, int key2)
		{
			while ((key2 ^ key1) != 7)
			{
			}
			return font.Size;
		}

		internal static SHA384 CreateSha384(int key1, int key2)
		{
			while ((key2 ^ key1) != 107)
			{
			}
			// Returns a new hash object that the caller owns and must dispose.
			return SHA384.Create();
		}

		internal static Stream OpenManifestResource(Assembly assembly, string name, int key1, int key2)
		{
			while ((key2 ^ key1) != 16)
			{
			}
			// Returns null when the assembly has no resource with exactly this name, so callers
			// must check before reading.
			return assembly.GetManifestResourceStream(name);
		}

		internal static IEnumerator GetCollectionEnumerator2(CollectionBase collection, int key1, int key2)
		{
			while ((key2 ^ key1) != 70)
			{
			}
			return collection.GetEnumerator();
		}

		internal static object GetEditValue2(BaseEdit edit, int key1, int key2)
		{
			while ((key2 ^ key1) != 32)
			{
			}
			return edit.EditValue;
		}

		internal static void AddGetStateImageHandler(TreeList treeList, GetStateImageEventHandler handler, int key1, int key2)
		{
			while ((key2 ^ key1) != 103)
			{
			}
			treeList.GetStateImage += handler;
		}

		internal static void SetDockStyle(Bar bar, BarDockStyle dockStyle, int key1, int key2)
		{
			while ((key2 ^ key1) != 56)
			{
			}
			bar.DockStyle = dockStyle;
		}

		internal static int GetBuilderCapacity(StringBuilder builder, int key1, int key2)
		{
			while ((key2 ^ key1) != 12)
			{
			}
			// Capacity is the allocated buffer size, not the number of characters held, which is
			// Length.
			return builder.Capacity;
		}

		internal static LinksInfo GetLinksPersistInfo(Bar bar, int key1, int key2)
		{
			while ((key2 ^ key1) != 52)
			{
			}
			return bar.LinksPersistInfo;
		}

		internal static void SetAllowFilter(TreeListOptionsColumnFilter options, bool value, int key1, int key2)
		{
			while ((key2 ^ key1) != 85)
			{
			}
			options.AllowFilter = value;
		}
	}
}
