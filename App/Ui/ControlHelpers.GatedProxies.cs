namespace App.Ui
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Reflection;
    using System.Security.Cryptography;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;
    using DevExpress.Utils;
    using DevExpress.XtraBars;
    using DevExpress.XtraBars.Ribbon;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraTreeList;
    using DevExpress.XtraTreeList.Columns;
    using DevExpress.XtraWizard;

    /// <summary>
    /// Proxies that the callers use but that the first commit does not hold. Each runs only when
    /// check1 XOR check2 equals the value of the callers' literal pairs; any other pair spins
    /// forever. The selectors (GetSizeDimension, SetSize) branch on the XOR instead and never
    /// hang. The few key-less members serve the key-less variant UiHelpers2.KeylessForwarders.cs.
    /// </summary>
    internal sealed partial class ControlHelpers
    {
        internal static int AddColumnStyle(TableLayoutColumnStyleCollection styles, ColumnStyle style, int check1, int check2)
        {
            while ((check2 ^ check1) != 54)
            {
            }
            return styles.Add(style);
        }

        internal static void AddHandleDestroyedHandler(Control control, EventHandler handler, int check1, int check2)
        {
            while ((check2 ^ check1) != 58)
            {
            }
            control.HandleDestroyed += handler;
        }

        internal static void AddMessageFilter(IMessageFilter filter, int check1, int check2)
        {
            while ((check2 ^ check1) != 73)
            {
            }
            Application.AddMessageFilter(filter);
        }

        internal static DateTime AddSecondsToDate(ref DateTime date, double value, int check1, int check2)
        {
            while ((check2 ^ check1) != 87)
            {
            }
            return date.AddSeconds(value);
        }

        internal static void AttachPopupContainer(RepositoryItemPopupContainerEdit item, PopupContainerControl popupControl, int check1, int check2)
        {
            while ((check2 ^ check1) != 81)
            {
            }
            item.PopupControl = popupControl;
        }

        internal static void BeginTreeListUpdate(TreeList treeList, int check1, int check2)
        {
            while ((check2 ^ check1) != 16)
            {
            }
            treeList.BeginUpdate();
        }

        /// <summary>
        /// Replaces every oldValue in text with newValue; a null newValue removes them
        /// (ShellPathInfo.cs:298 passes null).
        /// </summary>
        internal static string BuildKeyString(string text, string oldValue, string newValue, int check1, int check2)
        {
            while ((check2 ^ check1) != 69)
            {
            }
            return text.Replace(oldValue, newValue);
        }

        internal static TreeListHitInfo CalcHitInfo(TreeList treeList, Point point, int check1, int check2)
        {
            while ((check2 ^ check1) != 26)
            {
            }
            return treeList.CalcHitInfo(point);
        }

        internal static object CloneIcon(Icon icon, int check1, int check2)
        {
            while ((check2 ^ check1) != 126)
            {
            }
            return icon.Clone();
        }

        internal static void CloseMutex(Mutex mutex, int check1, int check2)
        {
            while ((check2 ^ check1) != 73)
            {
            }
            mutex.Close();
        }

        internal static string CombinePaths(string first, string second, string third, string fourth, int check1, int check2)
        {
            while ((check2 ^ check1) != 95)
            {
            }
            return Path.Combine(first, second, third, fourth);
        }

        internal static bool CompareSpans(TimeSpan first, TimeSpan second, int check1, int check2)
        {
            while ((check2 ^ check1) != 61)
            {
            }
            return first > second;
        }

        /// <summary>
        /// The position of second in first, searching from startIndex; -1 when absent.
        /// </summary>
        internal static int CompareStrings(string first, string second, int startIndex, int check1, int check2)
        {
            while ((check2 ^ check1) != 121)
            {
            }
            return first.IndexOf(second, startIndex);
        }

        internal static void CopyFile(string sourceFileName, string destFileName, bool overwrite, int check1, int check2)
        {
            while ((check2 ^ check1) != 24)
            {
            }
            File.Copy(sourceFileName, destFileName, overwrite);
        }

        internal static SHA256 CreateSha256(string hashName, int check1, int check2)
        {
            while ((check2 ^ check1) != 107)
            {
            }
            return SHA256.Create(hashName);
        }

        internal static SHA384 CreateSha384(string hashName, int check1, int check2)
        {
            while ((check2 ^ check1) != 120)
            {
            }
            return SHA384.Create(hashName);
        }

        internal static void DetachControlHandler(Control control, EventHandler handler, int check1, int check2)
        {
            while ((check2 ^ check1) != 36)
            {
            }
            control.Click -= handler;
        }

        /// <summary>
        /// The line break that LocalizationHelper.ExportToFile writes after each entry.
        /// </summary>
        internal static string FormatCode(int check1, int check2)
        {
            while ((check2 ^ check1) != 115)
            {
            }
            return System.Environment.NewLine;
        }

        internal static TreeListOptionsColumnFilter GetColumnFilterOptions(TreeListColumn column, int check1, int check2)
        {
            while ((check2 ^ check1) != 82)
            {
            }
            return column.OptionsFilter;
        }

        internal static string GetColumnHeaderText(ColumnHeader column, int check1, int check2)
        {
            while ((check2 ^ check1) != 25)
            {
            }
            return column.Text;
        }

        internal static TreeListColumnCollection GetColumns(TreeList treeList, int check1, int check2)
        {
            while ((check2 ^ check1) != 37)
            {
            }
            return treeList.Columns;
        }

        internal static Thread GetCurrentThread(int check1, int check2)
        {
            while ((check2 ^ check1) != 106)
            {
            }
            return Thread.CurrentThread;
        }

        internal static string GetFinishText(WizardControl wizard, int check1, int check2)
        {
            while ((check2 ^ check1) != 19)
            {
            }
            return wizard.FinishText;
        }

        internal static Font GetFont(Control control, int check1, int check2)
        {
            while ((check2 ^ check1) != 36)
            {
            }
            return control.Font;
        }

        internal static byte[] GetKeyBytes(AssemblyName assemblyName, int check1, int check2)
        {
            while ((check2 ^ check1) != 55)
            {
            }
            return assemblyName.GetPublicKeyToken();
        }

        internal static int GetLength(string text, int check1, int check2)
        {
            while ((check2 ^ check1) != 45)
            {
            }
            return text.Length;
        }

        internal static ListView.ColumnHeaderCollection GetListColumns(ListView listView, int check1, int check2)
        {
            while ((check2 ^ check1) != 50)
            {
            }
            return listView.Columns;
        }

        internal static string GetMemberText(object owner, object member, int check1, int check2)
        {
            while ((check2 ^ check1) != 21)
            {
            }
            return string.Concat(owner, member);
        }

        internal static Point GetMouseLocation(MouseEventArgs args, int check1, int check2)
        {
            while ((check2 ^ check1) != 81)
            {
            }
            return args.Location;
        }

        /// <summary>
        /// Key-less, like its one caller UiHelpers2.GetParentControl (UiHelpers2.KeylessForwarders.cs).
        /// </summary>
        internal static Control GetParent(Control control)
        {
            return control.Parent;
        }

        internal static TreeListOptionsPrint GetPrintOptions(TreeList treeList, int check1, int check2)
        {
            while ((check2 ^ check1) != 11)
            {
            }
            return treeList.OptionsPrint;
        }

        internal static RepositoryItemPopupContainerEdit GetRepositoryItem(PopupContainerEdit edit, int check1, int check2)
        {
            while ((check2 ^ check1) != 18)
            {
            }
            return edit.Properties;
        }

        /// <summary>
        /// Key-less, like its caller UiHelpers2.GetSelectedPageName (UiHelpers2.KeylessForwarders.cs).
        /// </summary>
        internal static string GetSelectedPageName(WizardControl wizard)
        {
            return wizard.SelectedPage.Name;
        }

        /// <summary>
        /// A selector: an XOR of 97 (UiHelpers.ScaleSize) gives the width, 98
        /// (ControlHelper.ComputeSizeMetric) the height. Any other value gives the width, so no
        /// pair hangs.
        /// </summary>
        internal static int GetSizeDimension(ref Size size, int check1, int check2)
        {
            switch (check2 ^ check1)
            {
                case 98:
                    return size.Height;
                case 97:
                default:
                    return size.Width;
            }
        }

        internal static string GetSpecialFolderPath(System.Environment.SpecialFolder folder, int check1, int check2)
        {
            while ((check2 ^ check1) != 1)
            {
            }
            return System.Environment.GetFolderPath(folder);
        }

        internal static long GetStreamLength(Stream stream, int check1, int check2)
        {
            while ((check2 ^ check1) != 38)
            {
            }
            return stream.Length;
        }

        internal static TableLayoutRowStyleCollection GetTableRowStyles(TableLayoutPanel panel, int check1, int check2)
        {
            while ((check2 ^ check1) != 33)
            {
            }
            return panel.RowStyles;
        }

        internal static Assembly GetTypeAssembly(Type type, int check1, int check2)
        {
            while ((check2 ^ check1) != 96)
            {
            }
            return type.Assembly;
        }

        internal static string GetWizardPageTitle(WizardControl wizard, int check1, int check2)
        {
            while ((check2 ^ check1) != 10)
            {
            }
            return wizard.SelectedPage.Text;
        }

        internal static Icon IconFromHandle(IntPtr handle, int check1, int check2)
        {
            while ((check2 ^ check1) != 16)
            {
            }
            return Icon.FromHandle(handle);
        }

        internal static StringBuilder InsertChar(StringBuilder builder, int index, char value, int check1, int check2)
        {
            while ((check2 ^ check1) != 109)
            {
            }
            return builder.Insert(index, value);
        }

        /// <summary>
        /// True when text ends with value (ShellPathInfo.ParseAndDisplayPaths.cs:102 then appends the name without
        /// another separator).
        /// </summary>
        internal static bool IsNameMatch(string text, string value, int check1, int check2)
        {
            while ((check2 ^ check1) != 65)
            {
            }
            return text.EndsWith(value);
        }

        internal static void MoveFile(string sourceFileName, string destFileName, int check1, int check2)
        {
            while ((check2 ^ check1) != 30)
            {
            }
            File.Move(sourceFileName, destFileName);
        }

        internal static int ReadInt(BinaryReader reader, int check1, int check2)
        {
            while ((check2 ^ check1) != 92)
            {
            }
            return reader.ReadInt32();
        }

        internal static void RefreshControl(Control control, int check1, int check2)
        {
            while ((check2 ^ check1) != 46)
            {
            }
            control.Refresh();
        }

        /// <summary>
        /// Deletes the file: BaseDataList.WriteToFile calls it through UiHelpers2.ReportStatus with
        /// its write-back file once the main file is written, as BaseDataObject.FileWriting.cs deletes its own.
        /// </summary>
        internal static void ReportStatus(string path, int check1, int check2)
        {
            while ((check2 ^ check1) != 46)
            {
            }
            File.Delete(path);
        }

        internal static string ResolveLocalizedText(string text, int startIndex, int length, int check1, int check2)
        {
            while ((check2 ^ check1) != 77)
            {
            }
            return text.Substring(startIndex, length);
        }

        internal static string ResolveTextCore(string text, int check1, int check2)
        {
            while ((check2 ^ check1) != 97)
            {
            }
            return text.Trim();
        }

        internal static void SetAllowQuickCustomization(BarOptions options, bool value, int check1, int check2)
        {
            while ((check2 ^ check1) != 86)
            {
            }
            options.AllowQuickCustomization = value;
        }

        internal static void SetBackstageItemCaption(BackstageViewItem item, string caption, int check1, int check2)
        {
            while ((check2 ^ check1) != 121)
            {
            }
            item.Caption = caption;
        }

        internal static void SetBarItemVisibility(BarItem item, BarItemVisibility visibility, int check1, int check2)
        {
            while ((check2 ^ check1) != 115)
            {
            }
            item.Visibility = visibility;
        }

        internal static void SetBarOptionValue(BarOptions options, bool value, int check1, int check2)
        {
            while ((check2 ^ check1) != 25)
            {
            }
            options.UseWholeRow = value;
        }

        /// <summary>
        /// Key-less, like its caller UiHelpers2.SetBarText (UiHelpers2.KeylessForwarders.cs).
        /// </summary>
        internal static void SetBarText(Bar bar, string text)
        {
            bar.Text = text;
        }

        internal static void SetBaseEditEnabled(BaseEdit edit, bool enabled, int check1, int check2)
        {
            while ((check2 ^ check1) != 67)
            {
            }
            edit.Enabled = enabled;
        }

        internal static void SetBorderStyle(PanelControl panel, BorderStyles borderStyle, int check1, int check2)
        {
            while ((check2 ^ check1) != 125)
            {
            }
            panel.BorderStyle = borderStyle;
        }

        internal static void SetCausesValidation(Control control, bool value, int check1, int check2)
        {
            while ((check2 ^ check1) != 51)
            {
            }
            control.CausesValidation = value;
        }

        internal static void SetCharAt(StringBuilder builder, int index, char value, int check1, int check2)
        {
            while ((check2 ^ check1) != 63)
            {
            }
            builder[index] = value;
        }

        internal static void SetContentImageAlignment(PanelControl panel, ContentAlignment alignment, int check1, int check2)
        {
            while ((check2 ^ check1) != 8)
            {
            }
            panel.ContentImageAlignment = alignment;
        }

        internal static void SetDockStyle(BarDockControl dockControl, DockStyle dock, int check1, int check2)
        {
            while ((check2 ^ check1) != 25)
            {
            }
            dockControl.Dock = dock;
        }

        internal static void SetFileAttributes(FileSystemInfo info, FileAttributes attributes, int check1, int check2)
        {
            while ((check2 ^ check1) != 57)
            {
            }
            info.Attributes = attributes;
        }

        /// <summary>
        /// Called from Utilities/UiHelpers.cs:32 (SetControlHeight).
        /// </summary>
        internal static void SetHeight(Control control, int height, int check1, int check2)
        {
            while ((check2 ^ check1) != 53)
            {
            }
            control.Height = height;
        }

        internal static void SetImageKeyName(DevExpress.Utils.Images images, int index, string name, int check1, int check2)
        {
            while ((check2 ^ check1) != 62)
            {
            }
            images.SetKeyName(index, name);
        }

        internal static void SetMainMenu(BarManager manager, Bar bar, int check1, int check2)
        {
            while ((check2 ^ check1) != 79)
            {
            }
            manager.MainMenu = bar;
        }

        internal static void SetPanelAutoSize(Panel panel, AutoSizeMode autoSizeMode, int check1, int check2)
        {
            while ((check2 ^ check1) != 41)
            {
            }
            panel.AutoSizeMode = autoSizeMode;
        }

        internal static void SetPopupEditOption(RepositoryItemPopupContainerEdit item, bool value, int check1, int check2)
        {
            while ((check2 ^ check1) != 49)
            {
            }
            item.PopupSizeable = value;
        }

        /// <summary>
        /// A selector: its callers pass XOR 21 (ControlHelper.SetDockControlSize, a BarDockControl)
        /// and 105 (UiHelpers2.ResizeControl). Both set the control's size; any other value does the
        /// same, so no pair hangs.
        /// </summary>
        internal static void SetSize(Control control, Size size, int check1, int check2)
        {
            switch (check2 ^ check1)
            {
                case 21:
                    control.Size = size;
                    return;
                case 105:
                default:
                    control.Size = size;
                    return;
            }
        }

        /// <summary>
        /// Key-less form for UiHelpers2.ApplyAppearanceOptions (UiHelpers2.KeylessForwarders.cs).
        /// </summary>
        internal static void SetUseFont(AppearanceOptions options, bool value)
        {
            SetUseFont(options, value, 377, 377);
        }

        internal static void SetWizardPageDescription(WizardPage page, string text, int check1, int check2)
        {
            while ((check2 ^ check1) != 20)
            {
            }
            page.DescriptionText = text;
        }

        internal static void ShowPopupEdit(PopupBaseEdit edit, int check1, int check2)
        {
            while ((check2 ^ check1) != 82)
            {
            }
            edit.ShowPopup();
        }

        internal static void SubscribeAfterCollapse(TreeList treeList, NodeEventHandler handler, int check1, int check2)
        {
            while ((check2 ^ check1) != 119)
            {
            }
            treeList.AfterCollapse += handler;
        }

        internal static void SubscribeAfterExpand(TreeList treeList, NodeEventHandler handler, int check1, int check2)
        {
            while ((check2 ^ check1) != 82)
            {
            }
            treeList.AfterExpand += handler;
        }

        internal static void SubscribeQueryPopUp(PopupBaseEdit edit, CancelEventHandler handler, int check1, int check2)
        {
            while ((check2 ^ check1) != 22)
            {
            }
            edit.QueryPopUp += handler;
        }
    }
}
