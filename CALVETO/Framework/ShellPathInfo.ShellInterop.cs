/*
 * Wraps shell calls for a path item. GetUIObjectOf binds the item's ID list to its parent shell
 * folder and asks that folder for an interface on this one child item. IContextMenuInvokeCommand
 * uses it to get a context menu object and run the verb in cmd, passing the current Control and
 * Shift key state. ShellSubdirectories maps entries split from Path into new items.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Runtime.Serialization;
using System.Windows.Forms;
using App.Ui;
using CALVETO.Localization;
using CALVETO.Organizer;

namespace CALVETO.Framework {
   public partial class ShellPathInfo: PathInfo, ISerializable, IComparable, IDisposable {
      public override string ToString() {
         return Alias;
      }
      /// <summary>
      /// Returns null when binding to the parent fails or the folder's request fails. The finally
      /// blocks check RetVal and the parent pointer whether or not a result is returned.
      /// </summary>
      public object GetUIObjectOf(Type interface_type, Guid IID) {
         nint pidlChild = IntPtr.Zero;
         if (ErrorCodes.Success == ShellNative.SHBindToParent(itemIdList.Pidl, ShellNative.IID_IShellFolder, out nint parentIShellFolderPtr, ref pidlChild)) {
            try {
               ShellNative.IShellFolder folder = (ShellNative.IShellFolder)FilesFolder.ResolveHandleObject(parentIShellFolderPtr, small_images.ResolveType(typeof(ShellNative.IShellFolder).TypeHandle, 1018, 934), 663, 670);
               nint[] apidl = new[] { pidlChild };

               // apidl holds exactly one child ID, so the folder answers for this item alone.
               if (folder.GetUIObjectOf(IntPtr.Zero, (uint)apidl.Length, apidl, ref IID, IntPtr.Zero, out nint RetVal) == ErrorCodes.Success) {
                  try {
                     return FilesFolder.ResolveHandleObject(RetVal, interface_type, 203, 194);
                  } finally {
                     if (BaseDataObject.IsHandleMatch(RetVal, IntPtr.Zero, 660, 700)) {
                        WinFormsDevExpressLocalizationModule.ComputeHandleCode(RetVal, 842, 855);
                     }
                  }
               }
               return null;
            } finally {
               if (UiHelpers2.CompareWindowHandles(parentIShellFolderPtr, IntPtr.Zero, 882, 810)) {
                  StringDecoder.GetHandleValue(parentIShellFolderPtr, 961, 903);
               }
            }
         }
         return null;
      }
      /// <summary>
      /// Does nothing when no context menu object comes back.
      /// </summary>
      public void IContextMenuInvokeCommand(string cmd, string parentDir, Point ptInvoke) {
         ShellNative.IContextMenu cm = (ShellNative.IContextMenu)GetUIObjectOf(small_images.ResolveType(typeof(ShellNative.IContextMenu).TypeHandle, 113, 45), ShellNative.IID_IContextMenu);
         if (cm != null) {
            ShellNative.CmInvokeCommandInfo info = new();
            info.CbSize = IMessagesExtensions.ResolveObjectCode(info, 421, 448);
            info.LpVerb = Vault.GetNativeSize(cmd, 247, 158);
            info.LpDirectory = parentDir;
            info.LpVerbW = cmd;
            info.LpDirectoryW = parentDir;
            // With Control held and Shift not, the mask is 0x00004000 | 0x20000000 | 0x40000000 =
            // 0x60004000.
            info.FMask = (ShellNative.ContextMenuFlags)(0x00004000 | 0x20000000 | ((LocalizationModule.ToKeys(529, 575) & Keys.Control) != 0 ? 0x40000000 : 0) | ((LocalizationModule.ToKeys(599, 633) & Keys.Shift) != 0 ? 0x10000000 : 0));
            info.PtInvoke = new CALVETO.Framework.POINT(LocalizationException.ComputePointOffset(ref ptInvoke, 121, 113), StringDecoder.ComputeHitIndex(ref ptInvoke, 609, 597));
            info.NShow = ShellNative.ShowWindowCommand.ShowNormal;
            cm.InvokeCommand(ref info);
            // LpVerb is released only after InvokeCommand returns, because the call still reads
            // it.
            ControlHelpers.FreeHandle(info.LpVerb, 711, 664);
         }
      }
      /// <summary>
      /// pathFactory is set to CreateFromPath on first use and then reused for every later call.
      /// </summary>
      public ShellPathInfo[] ShellSubdirectories() {
         string[] entries = small_images.SplitText(Path, 593, 602);
         if (pathFactory == null) {
            pathFactory = CreateFromPath;
         }
         return entries.Select(pathFactory).ToArray();
      }
   }
}
