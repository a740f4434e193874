// Stand-in for the Windows API Code Pack (not served by any registry): only the library types and members that the
// program's copies of the Code Pack call. The P/Invoke and COM declarations are those of Windows; on Linux they fail
// at run time (DllNotFoundException, COMException), as the real library would.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Diagnostics;
using System.Runtime.InteropServices;
using Microsoft.WindowsAPICodePack.Shell;
using Microsoft.WindowsAPICodePack.Shell.PropertySystem;
using MS.WindowsAPICodePack.Internal;

namespace Microsoft.WindowsAPICodePack.Taskbar
{
    /// <summary>An item of a jump-list category.</summary>
    public interface IJumpListItem
    {
        string Path { get; set; }
    }

    /// <summary>A task of a jump list: something that becomes a native shell link.</summary>
    public abstract class JumpListTask
    {
        /// <summary>The title key of a shell link's property store (System.Title).</summary>
        protected static readonly PropertyKey TitleKey = new PropertyKey(new Guid("F29F85E0-4FF9-1068-AB91-08002B27B3D9"), 2);

        /// <summary>The native link handed to the taskbar (internal in the library; the program's jump list reads it).</summary>
        public abstract IShellLinkW NativeShellLink { get; }
    }

    /// <summary>A jump-list link: a path with arguments, a title and an icon.</summary>
    public class JumpListLink : JumpListTask, IJumpListItem, IDisposable
    {
        private string title;
        private string path;
        private IPropertyStore nativePropertyStore;
        private IShellLinkW nativeShellLink;

        public JumpListLink(string pathValue, string titleValue)
        {
            if (string.IsNullOrEmpty(pathValue)) throw new ArgumentNullException("pathValue", "JumpListLink's path must not be empty.");
            if (string.IsNullOrEmpty(titleValue)) throw new ArgumentNullException("titleValue", "JumpListLink's title must not be empty.");
            Path = pathValue;
            Title = titleValue;
        }

        public string Title
        {
            get { return title; }
            set { if (string.IsNullOrEmpty(value)) throw new ArgumentNullException("value"); title = value; }
        }

        public string Path
        {
            get { return path; }
            set { if (string.IsNullOrEmpty(value)) throw new ArgumentNullException("value"); path = value; }
        }

        public IconReference IconReference { get; set; }
        public string Arguments { get; set; }
        public string WorkingDirectory { get; set; }
        public int ShowCommand { get; set; }

        public override IShellLinkW NativeShellLink
        {
            get
            {
                if (nativeShellLink != null)
                {
                    Marshal.ReleaseComObject(nativeShellLink);
                    nativeShellLink = null;
                }
                nativeShellLink = (IShellLinkW)new CShellLink();
                if (nativePropertyStore != null)
                {
                    Marshal.ReleaseComObject(nativePropertyStore);
                    nativePropertyStore = null;
                }
                nativePropertyStore = (IPropertyStore)nativeShellLink;

                nativeShellLink.SetPath(Path);
                if (!string.IsNullOrEmpty(IconReference.ModuleName)) nativeShellLink.SetIconLocation(IconReference.ModuleName, IconReference.ResourceId);
                if (!string.IsNullOrEmpty(Arguments)) nativeShellLink.SetArguments(Arguments);
                if (!string.IsNullOrEmpty(WorkingDirectory)) nativeShellLink.SetWorkingDirectory(WorkingDirectory);
                nativeShellLink.SetShowCmd((uint)ShowCommand);

                using (PropVariant propVariant = new PropVariant(Title))
                {
                    PropertyKey key = TitleKey;
                    HResult result = nativePropertyStore.SetValue(ref key, propVariant);
                    if (!CoreErrorHelper.Succeeded(result)) throw new ShellException(result);
                    nativePropertyStore.Commit();
                }
                return nativeShellLink;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (nativePropertyStore != null) { Marshal.ReleaseComObject(nativePropertyStore); nativePropertyStore = null; }
            if (nativeShellLink != null) { Marshal.ReleaseComObject(nativeShellLink); nativeShellLink = null; }
        }

        ~JumpListLink() { Dispose(false); }
    }

    /// <summary>The taskbar of the running process: its owner window and application id.</summary>
    public class TaskbarManager
    {
        private static readonly object syncLock = new object();
        private static TaskbarManager instance;
        private IntPtr ownerHandle;

        private TaskbarManager() { }

        public static TaskbarManager Instance
        {
            get
            {
                lock (syncLock)
                {
                    if (instance == null) instance = new TaskbarManager();
                }
                return instance;
            }
        }

        /// <summary>The window the taskbar features belong to; the process's main window unless set.</summary>
        public IntPtr OwnerHandle
        {
            get
            {
                if (ownerHandle == IntPtr.Zero)
                {
                    Process currentProcess = Process.GetCurrentProcess();
                    if (currentProcess.MainWindowHandle != IntPtr.Zero) ownerHandle = currentProcess.MainWindowHandle;
                }
                return ownerHandle;
            }
            set { ownerHandle = value; }
        }

        /// <summary>The process's explicit AppUserModelID.</summary>
        public string ApplicationId
        {
            get
            {
                IntPtr appId;
                int hr = TaskbarNativeMethods.GetCurrentProcessExplicitAppUserModelID(out appId);
                if (hr < 0 || appId == IntPtr.Zero) return null;
                try { return Marshal.PtrToStringUni(appId); }
                finally { Marshal.FreeCoTaskMem(appId); }
            }
            set
            {
                if (string.IsNullOrEmpty(value)) throw new ArgumentNullException("value");
                int hr = TaskbarNativeMethods.SetCurrentProcessExplicitAppUserModelID(value);
                if (hr < 0) throw new ShellException(hr);
            }
        }

        public static bool IsPlatformSupported
        {
            get { return Environment.OSVersion.Platform == PlatformID.Win32NT && Environment.OSVersion.Version >= new Version(6, 1); }
        }
    }

    /// <summary>Taskbar entry points of shell32.</summary>
    public static class TaskbarNativeMethods
    {
        [DllImport("shell32.dll")]
        public static extern int SetCurrentProcessExplicitAppUserModelID([MarshalAs(UnmanagedType.LPWStr)] string AppID);

        [DllImport("shell32.dll")]
        public static extern int GetCurrentProcessExplicitAppUserModelID(out IntPtr AppID);
    }

    /// <summary>The shell's ICustomDestinationList.</summary>
    [ComImport, Guid("6332DEBF-87B5-4670-90C0-5E57B408A49E"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ICustomDestinationList
    {
        void SetAppID([MarshalAs(UnmanagedType.LPWStr)] string pszAppID);
        [PreserveSig] HResult BeginList(out uint cMaxSlots, ref Guid riid, [Out, MarshalAs(UnmanagedType.Interface)] out object ppvObject);
        [PreserveSig] HResult AppendCategory([MarshalAs(UnmanagedType.LPWStr)] string pszCategory, [MarshalAs(UnmanagedType.Interface)] IObjectArray poa);
        void AppendKnownCategory([MarshalAs(UnmanagedType.I4)] int category);
        [PreserveSig] HResult AddUserTasks([MarshalAs(UnmanagedType.Interface)] IObjectArray poa);
        void CommitList();
        void GetRemovedDestinations(ref Guid riid, [Out, MarshalAs(UnmanagedType.Interface)] out object ppvObject);
        void DeleteList([MarshalAs(UnmanagedType.LPWStr)] string pszAppID);
        void AbortList();
    }

    /// <summary>The shell's IObjectArray.</summary>
    [ComImport, Guid("92CA9DCD-5622-4BBA-A805-5E9F541BD8C9"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IObjectArray
    {
        void GetCount(out uint cObjects);
        void GetAt(uint iIndex, ref Guid riid, [Out, MarshalAs(UnmanagedType.Interface)] out object ppvObject);
    }

    /// <summary>The shell's IObjectCollection.</summary>
    [ComImport, Guid("5632B1A4-E38A-400A-928A-D4CD63230295"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IObjectCollection
    {
        void GetCount(out uint cObjects);
        void GetAt(uint iIndex, ref Guid riid, [Out, MarshalAs(UnmanagedType.Interface)] out object ppvObject);
        void AddObject([MarshalAs(UnmanagedType.Interface)] object pvObject);
        void AddFromArray([MarshalAs(UnmanagedType.Interface)] IObjectArray poaSource);
        void RemoveObject(uint uiIndex);
        void Clear();
    }

    /// <summary>The shell's DestinationList COM class.</summary>
    [ComImport, Guid("77F10CF0-3DB5-4966-B520-B7C54FD35ED6"), ClassInterface(ClassInterfaceType.None)]
    public class CDestinationList
    {
    }

    /// <summary>The shell's EnumerableObjectCollection COM class.</summary>
    [ComImport, Guid("2D3468C1-36A7-43B6-AC24-D3F02FD9607A"), ClassInterface(ClassInterfaceType.None)]
    public class CEnumerableObjectCollection
    {
    }
}

namespace Localization
{
    /// <summary>The Code Pack's jump-list item collection (JumpListItemCollection&lt;T&gt;) under the obfuscated build's name.</summary>
    public class ObservableList<T> : ICollection<T>, INotifyCollectionChanged
    {
        private readonly List<T> items = new List<T>();

        public event NotifyCollectionChangedEventHandler CollectionChanged = delegate { };

        public bool IsReadOnly { get; set; }
        public int Count { get { return items.Count; } }

        public void Add(T item)
        {
            items.Add(item);
            CollectionChanged(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, item));
        }

        public bool Remove(T item)
        {
            int index = items.IndexOf(item);
            if (index < 0) return false;
            items.RemoveAt(index);
            CollectionChanged(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, item, index));
            return true;
        }

        public void Clear()
        {
            items.Clear();
            CollectionChanged(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }

        public bool Contains(T item) { return items.Contains(item); }
        public void CopyTo(T[] array, int index) { items.CopyTo(array, index); }
        public IEnumerator<T> GetEnumerator() { return items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return items.GetEnumerator(); }
    }
}
