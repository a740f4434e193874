/*
 * Forwards UI, resource, reflection and hashing calls to helper classes; each wrapper passes its
 * own arguments through but replaces key1 and key2 with fixed constants. Only FormatCultureName
 * reads the caller's keys, using them to choose between two culture-name lookups. The wrappers
 * share no state and need no call order.
 */
namespace App.Ui
{
  using System;
  using System.Globalization;
  using System.Reflection;
  using System.Resources;
  using System.Security.Cryptography;
  using System.Windows.Forms;
  using DevExpress.XtraBars;
  using DevExpress.XtraTreeList;
  using DevExpress.XtraTreeList.Columns;
  using CALVETO.Framework;

  internal sealed partial class StringDecoder
  {
    #region Methods
    internal static void RefreshControl(Control control, int key1, int key2)
    {
      ControlHelpers.RefreshControl(control, 483, 461);
    }

    internal static Type[] GetAssemblyTypes(Assembly assembly, int key1, int key2)
    {
      return ComponentAccessors.GetAssemblyTypes(assembly, 946, 939);
    }

    internal static TreeListOptionsPrint GetPrintOptions(TreeList treeList, int key1, int key2)
    {
      return ControlHelpers.GetPrintOptions(treeList, 631, 636);
    }

    internal static MD5 CreateMd5(int key1, int key2)
    {
      return UiHelpers.CreateMd5Instance(85, 30);
    }

    internal static string CombineStrings(string[] values, int key1, int key2)
    {
      return UiHelpers.JoinStrings(values, 743, 756);
    }

    internal static int CompareStrings(string first, string second, int option, int key1, int key2)
    {
      return ControlHelpers.CompareStrings(first, second, option, 225, 152);
    }

    internal static void SetShowButtonMode(TreeList treeList, ShowButtonModeEnum mode, int key1, int key2)
    {
      UiHelpers2.SetShowButtonMode(treeList, mode, 291, 308);
    }

    internal static string FormatCultureName(CultureInfo culture, int key1, int key2)
    {
      // The XOR of the two keys selects the lookup: key1 5 and key2 45 give 40, so the
      // three-letter language name is returned; any other XOR result returns the English name.
      if ((key2 ^ key1) == 40)
      {
        return ControlHelper.GetThreeLetterLanguageName(culture, 900, 990);
      }
      return ControlHelper.GetEnglishName(culture, 577, 623);
    }

    internal static int IndexOfRowStyle(TableLayoutRowStyleCollection rowStyles, RowStyle rowStyle, int key1, int key2)
    {
      // Returns the integer produced by ComponentAccessors.AddRowStyle for the given style,
      // unchanged.
      return ComponentAccessors.AddRowStyle(rowStyles, rowStyle, 58, 113);
    }

    internal static IntPtr HandleWindowMessage(ref Message message, int key1, int key2)
    {
      // The message is passed by reference, so any change the helper makes to it is visible to the
      // caller.
      return UiHelpers.GetMessageParameter(ref message, 988, 973);
    }

    internal static void InitializeBarManager(BarManager manager, BarAndDockingController controller, int key1, int key2)
    {
      ComponentAccessors.AssignBarManagerController(manager, controller, 286, 374);
    }

    internal static void RegisterMessageFilter(IMessageFilter filter, int key1, int key2)
    {
      ControlHelpers.AddMessageFilter(filter, 716, 645);
    }

    internal static void AddColumns(TreeListColumnCollection columns, TreeListColumn[] newColumns, int key1, int key2)
    {
      ControlHelper.AddColumns(columns, newColumns, 333, 298);
    }

    /// <summary>
    /// The name and culture are passed through as given, and the helper's object is returned
    /// without a cast.
    /// </summary>
    internal static object GetResourceObject(ResourceManager resourceManager, string name, CultureInfo culture, int key1, int key2)
    {
      return UiHelpers2.GetResourceObject(resourceManager, name, culture, 970, 995);
    }
    #endregion

  }
}
