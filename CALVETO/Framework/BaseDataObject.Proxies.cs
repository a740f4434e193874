/*
 * Static forwarding helpers for BaseDataObject, each taking trailing key1 and key2 integers. The
 * first six ignore their keys and pass their arguments, plus a fixed integer pair, to helper
 * classes. The last five first wait in a loop until key2 XOR key1 equals a set value. Then they
 * call Stream.Seek, ComponentAccessors, Substring, a handle comparison or
 * TreeList.FindNodeByKeyID.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.IO;
using System.Security.Cryptography;

using DevExpress.Utils;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

using App.Ui;

namespace CALVETO.Framework
{
  public partial class BaseDataObject : IDisposable, INotifyPropertyChanged, IMessages
  {
    internal static TreeListOptionsBehavior GetBehaviorOptions(TreeList treeList, int key1, int key2)
    {
      return ControlHelper.GetTreeListBehavior(treeList, 415, 420);
    }

    internal static TreeListOptionsPrint GetPrintOptions(TreeList treeList, int key1, int key2)
    {
      return StringDecoder.GetPrintOptions(treeList, 693, 640);
    }

    /// <summary>
    /// This passes the handler to RemoveNodeHandler; key1 and key2 are unused.
    /// </summary>
    internal static void AttachNodeHandler(TreeList treeList, NodeEventHandler handler, int key1, int key2)
    {
      UiHelpers2.RemoveNodeHandler(treeList, handler, 995, 934);
    }

    /// <summary>
    /// Returns whatever CompareStrings yields for the two strings and index, with fixed values in
    /// place of the caller's keys.
    /// </summary>
    internal static int ResolveStringIndex(string first, string second, int index, int key1, int key2)
    {
      return StringDecoder.CompareStrings(first, second, index, 461, 386);
    }

    internal static void ConfigureTreeList(TreeList treeList, int key1, int key2)
    {
      UiHelpers2.EndTreeListUpdate(treeList, 50, 40);
    }

    internal static object CreateIconObject(Icon icon, int key1, int key2)
    {
      return UiHelpers.IconToObject(icon, 544, 542);
    }

    internal static long SeekStream(Stream stream, long offset, SeekOrigin origin, int key1, int key2)
    {
      // The loop exits only when key2 XOR key1 is 35, for example key1 = 1 and key2 = 34. With any
      // other pair the call never returns. The methods below repeat this with their own target
      // values.
      while ((key2 ^ key1) != 35)
      {
      }
      return stream.Seek(offset, origin);
    }

    internal static byte[] ComputeHash(HashAlgorithm algorithm, Stream stream, int key1, int key2)
    {
      while ((key2 ^ key1) != 45)
      {
      }
      // The hash comes from ComponentAccessors with fixed keys 0 and 52, not the caller's.
      return ComponentAccessors.ComputeHashFromStream(algorithm, stream, 0, 52);
    }

    internal static string FormatText(string text, int startIndex, int key1, int key2)
    {
      while ((key2 ^ key1) != 89)
      {
      }
      // Returns text from startIndex to its end. An index equal to the length gives an empty
      // string, and one beyond it throws ArgumentOutOfRangeException.
      return text.Substring(startIndex);
    }

    internal static bool IsHandleMatch(IntPtr handle, IntPtr other, int key1, int key2)
    {
      while ((key2 ^ key1) != 40)
      {
      }
      // True means the two handles differ.
      return handle != other;
    }

    internal static DevExpress.XtraTreeList.Nodes.TreeListNode FindTreeNode(DevExpress.XtraTreeList.TreeList treeList, int id, int key1, int key2)
    {
      while ((key2 ^ key1) != 126)
      {
      }
      // Lookup by key id is delegated to TreeList.FindNodeByKeyID.
      return treeList.FindNodeByKeyID(id);
    }
  }
}
