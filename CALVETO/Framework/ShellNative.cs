using System;
using System.Runtime.InteropServices;
using System.Text;

namespace CALVETO.Framework
{
    /// <summary>
    /// The shell32 and shlwapi calls, COM interfaces and structures that PIDL and ShellPathInfo use.
    /// </summary>
    internal static class ShellNative
    {
        public static Guid IID_IShellFolder = new Guid("000214E6-0000-0000-C000-000000000046");
        public static Guid IID_IContextMenu = new Guid("000214E4-0000-0000-C000-000000000046");

        [Flags]
        public enum ContextMenuFlags : uint
        {
            None = 0
        }

        public enum ShowWindowCommand
        {
            ShowNormal = 1
        }

        [StructLayout(LayoutKind.Explicit, Size = 272)]
        public struct DisplayNameBuffer
        {
            [FieldOffset(0)] public uint uType;
            [FieldOffset(8)] public IntPtr pOleStr;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct ItemAttributes
        {
            public IntPtr hIcon;
            public int iIcon;
            public uint dwAttributes;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)] public string szDisplayName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)] public string szTypeName;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct BrowseInfo
        {
            public IntPtr owner;
            public IntPtr root;
            public string displayName;
            public string title;
            public uint flags;
            public IntPtr callback;
            public IntPtr param;
            public int image;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct CmInvokeCommandInfo
        {
            public int CbSize;
            public ContextMenuFlags FMask;
            public IntPtr Hwnd;
            public IntPtr LpVerb;
            [MarshalAs(UnmanagedType.LPStr)] public string LpParameters;
            [MarshalAs(UnmanagedType.LPStr)] public string LpDirectory;
            public ShowWindowCommand NShow;
            public int DwHotKey;
            public IntPtr HIcon;
            [MarshalAs(UnmanagedType.LPStr)] public string LpTitle;
            public string LpVerbW;
            public string LpParametersW;
            public string LpDirectoryW;
            public string LpTitleW;
            public POINT PtInvoke;
        }

        [ComImport, Guid("000214E6-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        public interface IShellFolder
        {
            [PreserveSig] int ParseDisplayName(IntPtr hwnd, IntPtr pbc, [MarshalAs(UnmanagedType.LPWStr)] string pszDisplayName, ref uint pchEaten, out IntPtr ppidl, ref uint pdwAttributes);
            [PreserveSig] int EnumObjects(IntPtr hwnd, int grfFlags, out IntPtr ppenumIDList);
            [PreserveSig] int BindToObject(IntPtr pidl, IntPtr pbc, ref Guid riid, out IntPtr ppv);
            [PreserveSig] int BindToStorage(IntPtr pidl, IntPtr pbc, ref Guid riid, out IntPtr ppv);
            [PreserveSig] int CompareIDs(IntPtr lParam, IntPtr pidl1, IntPtr pidl2);
            [PreserveSig] int CreateViewObject(IntPtr hwndOwner, ref Guid riid, out IntPtr ppv);
            [PreserveSig] int GetAttributesOf(uint cidl, [MarshalAs(UnmanagedType.LPArray)] IntPtr[] apidl, ref uint rgfInOut);
            [PreserveSig] int GetUIObjectOf(IntPtr hwndOwner, uint cidl, [MarshalAs(UnmanagedType.LPArray)] IntPtr[] apidl, ref Guid riid, IntPtr rgfReserved, out IntPtr ppv);
            [PreserveSig] int GetDisplayNameOf(IntPtr pidl, uint uFlags, ref DisplayNameBuffer pName);
            [PreserveSig] int SetNameOf(IntPtr hwnd, IntPtr pidl, [MarshalAs(UnmanagedType.LPWStr)] string pszName, uint uFlags, out IntPtr ppidlOut);
        }

        [ComImport, Guid("000214E4-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        public interface IContextMenu
        {
            [PreserveSig] int QueryContextMenu(IntPtr hmenu, uint indexMenu, uint idCmdFirst, uint idCmdLast, uint uFlags);
            [PreserveSig] int InvokeCommand(ref CmInvokeCommandInfo pici);
            [PreserveSig] int GetCommandString(UIntPtr idCmd, uint uType, IntPtr pReserved, StringBuilder pszName, uint cchMax);
        }

        [DllImport("shell32.dll")]
        public static extern IntPtr ILClone(IntPtr pidl);

        [DllImport("shell32.dll")]
        public static extern uint ILGetSize(IntPtr pidl);

        [DllImport("shell32.dll")]
        public static extern bool ILIsEqual(IntPtr pidl1, IntPtr pidl2);

        [DllImport("shell32.dll")]
        public static extern bool ILRemoveLastID(IntPtr pidl);

        [DllImport("shell32.dll", CharSet = CharSet.Unicode)]
        public static extern int SHParseDisplayName(string name, IntPtr bindingContext, out IntPtr pidl, uint sfgaoIn, out uint sfgaoOut);

        [DllImport("shell32.dll", CharSet = CharSet.Unicode)]
        public static extern bool SHGetPathFromIDList(IntPtr pidl, StringBuilder path);

        [DllImport("shell32.dll")]
        public static extern int SHBindToParent(IntPtr pidl, [MarshalAs(UnmanagedType.LPStruct)] Guid riid, out IntPtr ppv, ref IntPtr ppidlLast);

        [DllImport("shell32.dll")]
        public static extern IntPtr SHCloneSpecialIDList(IntPtr hwnd, int csidl, bool create);

        [DllImport("shell32.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SHGetFileInfo(IntPtr pidl, uint fileAttributes, ref ItemAttributes info, uint size, uint flags);

        [DllImport("shlwapi.dll", CharSet = CharSet.Unicode)]
        public static extern int StrRetToBuf(ref DisplayNameBuffer strret, IntPtr pidl, StringBuilder buffer, uint size);

        [DllImport("shell32.dll", EntryPoint = "SHBrowseForFolderW", CharSet = CharSet.Unicode)]
        public static extern IntPtr BrowseDirectories(ref BrowseInfo info);
    }
}
