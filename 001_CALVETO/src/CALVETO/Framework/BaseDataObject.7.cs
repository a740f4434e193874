using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Resources;

using DevExpress.Utils;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

using App.Ui;

namespace CALVETO.Framework
{
  public partial class BaseDataObject : IDisposable, INotifyPropertyChanged, IMessages
  {
    /// <summary>
    /// The tree list passes through unchanged, and the returned options object comes straight from
    /// ControlHelper.
    /// </summary>
    internal static TreeListOptionsBehavior GetBehaviorOptions(TreeList treeList, int key1, int key2)
    {
      return ControlHelper.GetTreeListBehavior(treeList, 415, 420);
    }

    internal static TreeListOptionsPrint GetPrintOptions(TreeList treeList, int key1, int key2)
    {
      return StringDecoder.GetPrintOptions(treeList, 693, 640);
    }

    internal static void AttachNodeHandler(TreeList treeList, NodeEventHandler handler, int key1, int key2)
    {
      UiHelpers2.RemoveNodeHandler(treeList, handler, 995, 934);
    }

    /// <summary>
    /// Both strings and the index go to StringDecoder.CompareStrings as given, and its integer
    /// result is returned without change.
    /// </summary>
    internal static int ResolveStringIndex(string first, string second, int index, int key1, int key2)
    {
      return StringDecoder.CompareStrings(first, second, index, 461, 386);
    }

    internal static void ConfigureTreeList(TreeList treeList, int key1, int key2)
    {
      UiHelpers2.EndTreeListUpdate(treeList, 50, 40);
    }

    /// <summary>
    /// The icon is handed to UiHelpers.IconToObject, and its result comes back typed only as
    /// object.
    /// </summary>
    internal static object CreateIconObject(Icon icon, int key1, int key2)
    {
      return UiHelpers.IconToObject(icon, 544, 542);
    }
  }
}
