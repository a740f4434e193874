// Stand-in for the Windows API Code Pack (not served by any registry): only the library types and members that the
// program's copies of the Code Pack call. The P/Invoke and COM declarations are those of Windows; on Linux they fail
// at run time (DllNotFoundException, COMException), as the real library would.
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using Microsoft.WindowsAPICodePack.Shell.PropertySystem;
using MS.WindowsAPICodePack.Internal;

namespace Microsoft.WindowsAPICodePack.Shell
{
    /// <summary>The shell's IShellItem.</summary>
    [ComImport, Guid("43826D1E-E718-42EE-BC55-A1E261C37BFE"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IShellItem
    {
        [PreserveSig] HResult BindToHandler([In] IntPtr pbc, [In] ref Guid bhid, [In] ref Guid riid, [Out] out IntPtr ppv);
        [PreserveSig] HResult GetParent([MarshalAs(UnmanagedType.Interface)] out IShellItem ppsi);
        [PreserveSig] HResult GetDisplayName([In] uint sigdnName, out IntPtr ppszName);
        [PreserveSig] HResult GetAttributes([In] uint sfgaoMask, out uint psfgaoAttribs);
        [PreserveSig] HResult Compare([In, MarshalAs(UnmanagedType.Interface)] IShellItem psi, [In] uint hint, out int piOrder);
    }

    /// <summary>The shell's IShellItem2 (the IShellItem methods, then the first IShellItem2 method).</summary>
    [ComImport, Guid("7E9FB0D3-919F-4307-AB2E-9B1860310C93"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IShellItem2 : IShellItem
    {
        [PreserveSig] new HResult BindToHandler([In] IntPtr pbc, [In] ref Guid bhid, [In] ref Guid riid, [Out] out IntPtr ppv);
        [PreserveSig] new HResult GetParent([MarshalAs(UnmanagedType.Interface)] out IShellItem ppsi);
        [PreserveSig] new HResult GetDisplayName([In] uint sigdnName, out IntPtr ppszName);
        [PreserveSig] new HResult GetAttributes([In] uint sfgaoMask, out uint psfgaoAttribs);
        [PreserveSig] new HResult Compare([In, MarshalAs(UnmanagedType.Interface)] IShellItem psi, [In] uint hint, out int piOrder);
        [PreserveSig] HResult GetPropertyStore([In] int flags, [In] ref Guid riid, [Out, MarshalAs(UnmanagedType.Interface)] out IPropertyStore ppv);
    }

    /// <summary>The shell's IShellLinkW, in its vtable order.</summary>
    [ComImport, Guid("000214F9-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IShellLinkW
    {
        void GetPath([Out, MarshalAs(UnmanagedType.LPWStr)] StringBuilder pszFile, int cchMaxPath, IntPtr pfd, uint fFlags);
        void GetIDList(out IntPtr ppidl);
        void SetIDList(IntPtr pidl);
        void GetDescription([Out, MarshalAs(UnmanagedType.LPWStr)] StringBuilder pszFile, int cchMaxName);
        void SetDescription([MarshalAs(UnmanagedType.LPWStr)] string pszName);
        void GetWorkingDirectory([Out, MarshalAs(UnmanagedType.LPWStr)] StringBuilder pszDir, int cchMaxPath);
        void SetWorkingDirectory([MarshalAs(UnmanagedType.LPWStr)] string pszDir);
        void GetArguments([Out, MarshalAs(UnmanagedType.LPWStr)] StringBuilder pszArgs, int cchMaxPath);
        void SetArguments([MarshalAs(UnmanagedType.LPWStr)] string pszArgs);
        void GetHotKey(out short wHotKey);
        void SetHotKey(short wHotKey);
        void GetShowCmd(out uint iShowCmd);
        void SetShowCmd(uint iShowCmd);
        void GetIconLocation([Out, MarshalAs(UnmanagedType.LPWStr)] StringBuilder pszIconPath, int cchIconPath, out int iIcon);
        void SetIconLocation([MarshalAs(UnmanagedType.LPWStr)] string pszIconPath, int iIcon);
        void SetRelativePath([MarshalAs(UnmanagedType.LPWStr)] string pszPathRel, uint dwReserved);
        void Resolve(IntPtr hwnd, uint fFlags);
        void SetPath([MarshalAs(UnmanagedType.LPWStr)] string pszFile);
    }

    /// <summary>The shell's ShellLink COM class.</summary>
    [ComImport, Guid("00021401-0000-0000-C000-000000000046"), ClassInterface(ClassInterfaceType.None)]
    public class CShellLink
    {
    }

    internal static class ShellNativeMethods
    {
        internal const uint SIGDN_NORMALDISPLAY = 0;
        internal const uint SIGDN_DESKTOPABSOLUTEPARSING = 0x80028000;

        [DllImport("shell32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        internal static extern int SHCreateItemFromParsingName([MarshalAs(UnmanagedType.LPWStr)] string path, IntPtr pbc, ref Guid riid, [MarshalAs(UnmanagedType.Interface)] out IShellItem2 shellItem);
    }

    /// <summary>A shell item: a parsing name and, once asked for, the native IShellItem2.</summary>
    public abstract class ShellObject : IDisposable
    {
        /// <summary>The native shell item (internal in the library; the program's copies set it).</summary>
        protected internal IShellItem2 nativeShellItem;
        private string parsingName;

        protected ShellObject() { }

        /// <summary>The native item, created from the parsing name on first use.</summary>
        public IShellItem2 NativeShellItem2
        {
            get
            {
                if (nativeShellItem == null && parsingName != null)
                {
                    Guid iid = new Guid("7E9FB0D3-919F-4307-AB2E-9B1860310C93");
                    int hr = ShellNativeMethods.SHCreateItemFromParsingName(parsingName, IntPtr.Zero, ref iid, out nativeShellItem);
                    if (hr < 0) throw new ShellException(hr);
                }
                return nativeShellItem;
            }
        }

        public virtual string ParsingName
        {
            get
            {
                if (parsingName == null && nativeShellItem != null) parsingName = DisplayName(ShellNativeMethods.SIGDN_DESKTOPABSOLUTEPARSING);
                return parsingName;
            }
            protected set { parsingName = value; }
        }

        public virtual string Name
        {
            get
            {
                if (nativeShellItem != null) return DisplayName(ShellNativeMethods.SIGDN_NORMALDISPLAY);
                return parsingName == null ? null : System.IO.Path.GetFileName(parsingName);
            }
        }

        private string DisplayName(uint sigdn)
        {
            IntPtr name;
            if (nativeShellItem.GetDisplayName(sigdn, out name) != HResult.Ok || name == IntPtr.Zero) return null;
            try { return Marshal.PtrToStringUni(name); }
            finally { Marshal.FreeCoTaskMem(name); }
        }

        public override string ToString() { return Name; }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (nativeShellItem != null)
            {
                Marshal.ReleaseComObject(nativeShellItem);
                nativeShellItem = null;
            }
        }

        ~ShellObject() { Dispose(false); }
    }

    /// <summary>A shell item that holds other items (a folder).</summary>
    public abstract class ShellContainer : ShellObject
    {
        protected ShellContainer() { }
    }

    /// <summary>A file in the shell namespace.</summary>
    public class ShellFile : ShellObject
    {
        protected ShellFile(string path)
        {
            string absPath = ShellHelper.GetAbsolutePath(path);
            if (!File.Exists(absPath)) throw new FileNotFoundException(string.Format(System.Globalization.CultureInfo.CurrentCulture, "The given file does not exist ({0}).", path));
            ParsingName = absPath;
        }

        public static ShellFile FromFilePath(string path) { return new ShellFile(path); }

        public virtual string Path { get { return ParsingName; } }
    }

    /// <summary>Path helpers of the shell classes.</summary>
    public static class ShellHelper
    {
        public static string GetAbsolutePath(string path)
        {
            if (Uri.IsWellFormedUriString(path, UriKind.Absolute)) return path;
            return System.IO.Path.GetFullPath(path);
        }
    }

    /// <summary>A reference to an icon resource: module path and resource id.</summary>
    public struct IconReference
    {
        private string moduleName;
        private int resourceId;

        public IconReference(string moduleName, int resourceId)
        {
            if (string.IsNullOrEmpty(moduleName)) throw new ArgumentNullException("moduleName");
            this.moduleName = moduleName;
            this.resourceId = resourceId;
        }

        public IconReference(string refPath)
        {
            if (string.IsNullOrEmpty(refPath)) throw new ArgumentNullException("refPath");
            string[] parts = refPath.Split(',');
            int id;
            if (parts.Length != 2 || string.IsNullOrEmpty(parts[0]) || !int.TryParse(parts[1], out id))
                throw new ArgumentException("Reference path is invalid.", "refPath");
            moduleName = parts[0];
            resourceId = id;
        }

        public string ModuleName
        {
            get { return moduleName; }
            set { if (string.IsNullOrEmpty(value)) throw new ArgumentNullException("value"); moduleName = value; }
        }

        public int ResourceId { get { return resourceId; } set { resourceId = value; } }

        public string ReferencePath { get { return moduleName + "," + resourceId.ToString(System.Globalization.CultureInfo.InvariantCulture); } }

        public static bool operator ==(IconReference icon1, IconReference icon2) { return icon1.moduleName == icon2.moduleName && icon1.resourceId == icon2.resourceId; }
        public static bool operator !=(IconReference icon1, IconReference icon2) { return !(icon1 == icon2); }
        public override bool Equals(object obj) { return obj is IconReference && this == (IconReference)obj; }
        public override int GetHashCode() { return (moduleName ?? string.Empty).GetHashCode() ^ resourceId; }
    }

    /// <summary>The category of a known folder.</summary>
    public enum FolderCategory
    {
        Virtual = 1,
        Fixed = 2,
        Common = 3,
        PerUser = 4,
    }

    /// <summary>Options of a known-folder definition.</summary>
    [Flags]
    public enum DefinitionOptions
    {
        None = 0x0,
        LocalRedirectOnly = 0x2,
        Roamable = 0x4,
        Precreate = 0x8,
    }

    /// <summary>How a known folder may be redirected.</summary>
    [Flags]
    public enum RedirectionCapability
    {
        None = 0x00,
        AllowAll = 0xff,
        Redirectable = 0x1,
        DenyAll = 0xfff00,
        DenyPolicyRedirected = 0x100,
        DenyPolicy = 0x200,
        DenyPermissions = 0x400,
    }
}
