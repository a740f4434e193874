using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Text;
using System.Windows.Forms;

namespace WebLinkCollection
{
    /// <summary>
    /// A Windows shortcut (.lnk) file, read and written through the shell's ShellLink COM class:
    /// target, arguments, description and hotkey.
    /// </summary>
    internal sealed class ShellLinkFile : IDisposable
    {
        [DllImport("ole32.dll")]
        private static extern int CoCreateInstance([In] ref Guid clsid, IntPtr outer, uint context, [In] ref Guid iid, [MarshalAs(UnmanagedType.IUnknown)] out object instance);

        private const int MaxPath = 260 * 4;

        private readonly string fileName;
        private API.Shell32.IShellLinkW link;

        /// <summary>
        /// The shortcut file at the path (it is read by Load and written by Close(true)).
        /// </summary>
        public ShellLinkFile(string fileName)
        {
            this.fileName = fileName;
            // The shell's ShellLink object, made in this process (CLSCTX_INPROC_SERVER).
            Guid clsid = typeof(API.Shell32.CShellLink).GUID, iid = typeof(API.Shell32.IShellLinkW).GUID;
            object instance;
            Marshal.ThrowExceptionForHR(CoCreateInstance(ref clsid, IntPtr.Zero, 1, ref iid, out instance));
            link = (API.Shell32.IShellLinkW)instance;
        }

        public string ShellLinkPath
        {
            get { var sb = new StringBuilder(MaxPath); link.GetPath(sb, sb.Capacity, IntPtr.Zero, 0); return sb.ToString(); }
            set { link.SetPath(value); }
        }

        public string ShellLinkArguments
        {
            get { var sb = new StringBuilder(MaxPath); link.GetArguments(sb, sb.Capacity); return sb.ToString(); }
            set { link.SetArguments(value); }
        }

        public string ShellLinkDescription
        {
            get { var sb = new StringBuilder(MaxPath); link.GetDescription(sb, sb.Capacity); return sb.ToString(); }
            set { link.SetDescription(value); }
        }

        /// <summary>
        /// Hotkey: the key code in the low byte, modifier flags above (256 Shift, 512 Ctrl,
        /// 1024 Alt).
        /// </summary>
        public short ShellLinkHotKey
        {
            get { short key; link.GetHotkey(out key); return key; }
            set { link.SetHotkey(value); }
        }

        /// <summary>
        /// Reads the shortcut file.
        /// </summary>
        public void Load()
        {
            ((IPersistFile)link).Load(fileName, 0);
        }

        /// <summary>
        /// Writes the shortcut file when save is true, then releases the shell object.
        /// </summary>
        public void Close(bool save)
        {
            try
            {
                if (save)
                    ((IPersistFile)link).Save(fileName, true);
            }
            finally
            {
                Dispose();
            }
        }

        public void Dispose()
        {
            if (link != null)
            {
                Marshal.ReleaseComObject(link);
                link = null;
            }
        }

        /// <summary>
        /// The key's name as shown in the hotkey box, with "Ctrl+"/"Alt+" in front when asked.
        /// </summary>
        public static string GetKeyString(Keys key, bool control, bool alt)
        {
            if (key == Keys.None)
                return string.Empty;
            string name = key >= Keys.D0 && key <= Keys.D9 ? ((char)('0' + (key - Keys.D0))).ToString()
                : key >= Keys.A && key <= Keys.Z ? ((char)key).ToString()
                : new KeysConverter().ConvertToString(key);
            return (control ? "Ctrl+" : string.Empty) + (alt ? "Alt+" : string.Empty) + name;
        }
    }
}
