/*
 * Wraps a shell item ID list pointer that the object owns and frees with the COM task allocator,
 * either through FreePidl, Dispose or before replacing it. Callers fill it by CloneFrom,
 * AttachPIDL or SHParseDisplayName, then query it: RetrieveDisplayPath walks a private clone from
 * the last item upward, calling GetDisplayName on each shorter list and prepending the names.
 * GetPidlHash hashes the raw bytes of any list without needing an instance.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;
using App.Ui;

namespace CALVETO.Framework
{    
    /// <summary>
    /// Not thread-safe: all members read and replace the single m_Pidl field.
    /// </summary>
    public class PIDL : IDisposable
    {
        private bool m_Disposed;
        private IntPtr m_Pidl;

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public IntPtr Pidl
        {
            get
            {
                return m_Pidl;
            }
            private set
            {
                m_Pidl = value;
            }
        }

        /// <summary>
        /// Walks the list as records that each begin with a ushort byte count covering the whole
        /// record, stopping at a zero count. Every byte of every record, including the count bytes,
        /// feeds the rolling hash. A null pointer hashes to 0.
        /// </summary>
        public static unsafe int GetPidlHash(IntPtr pidl)
        {
            int chc = 0;

            if (pidl == IntPtr.Zero)
                return 0;

            ushort* pos = (ushort*)pidl.ToPointer();

            while (*pos != 0)
            {
                byte* data = (byte*)pos;
                pos = (ushort*)(data + *pos);
                byte* endData = (byte*)pos;

                while (data < endData)
                {
                    // Starting from 0 with first byte 5 gives 1 + 5 = 6. A next byte of 0 gives 1
                    // + (6 << 3) = 49. The shift by 29 is arithmetic, so a set sign bit spreads
                    // ones.
                    chc = 1 + ((chc >> 29) ^ (chc << 3) ^ *data);
                    data++;
                }
            }

            return chc;
        }


        public void FreePidl()
        {
            try
            {
                if (IntPtr.Zero != Pidl)
                {
                    Marshal.FreeCoTaskMem(Pidl);
                    Pidl = IntPtr.Zero;
                }
            }
            catch { } // pidl can be invalid ...
        }


        public void CloneFrom(PIDL pidl)
        {
            Pidl = IntPtr.Zero;

            if (pidl.Pidl != IntPtr.Zero)
                CloneFrom(pidl.Pidl);
        }


        public void CloneFrom(IntPtr _pidl)
        {
            FreePidl();

            if (_pidl != IntPtr.Zero)
                Pidl = ShellNative.ILClone(_pidl);
        }

        /// <summary>
        /// Takes ownership of the given pointer without copying it; this object frees it later.
        /// </summary>
        public void AttachPIDL(IntPtr _pidl)
        {
            FreePidl();
            Pidl = _pidl;
        }

        public bool ILIsEmpty()
        {
            // The shell's ILGetSize returns 0 for a null pointer; its count for a non-null list
            // includes the terminating zero.
            if (ShellNative.ILGetSize(Pidl) == 0)
                return true;

            return false;
        }

        public bool ILIsEqual(IntPtr _pidl)
        {
            return ShellNative.ILIsEqual(Pidl, _pidl);
        }

        public bool ILRemoveLastID()
        {
            return !ILIsEmpty() ? ShellNative.ILRemoveLastID(Pidl) : false;
        }

        public bool SHParseDisplayName(string display_name)
        {
            IntPtr @new = default(IntPtr);

            // The old list is released before parsing, so on failure Pidl is left zero.
            FreePidl();

            uint a;

            if (ErrorCodes.Success == ShellNative.SHParseDisplayName(display_name, IntPtr.Zero, out @new, 0, out a))
            {
                Pidl = @new;

                return true;
            }            

            return false;
        }


        public string SHGetPathFromIDList()
        {
            StringBuilder path_buf = null;

            if (IntPtr.Zero != Pidl)
            {
                // 0x0800 characters (2048) of room for the path. The shell call fails for items
                // that are not file-system paths, and the method then returns null.
                path_buf = new StringBuilder(0x0800);

                if (ShellNative.SHGetPathFromIDList(Pidl, path_buf))
                {
                    return path_buf.ToString();
                }
                else
                    return null;
            }

            return null;
        }


        /// <summary>
        /// Builds the path right to left: each pass names the current last item, then shortens the
        /// clone by one item. Passes stop once ILRemoveLastID reports nothing removed.
        /// </summary>
        public string RetrieveDisplayPath(uint flags = 1)
        {
            bool retVal = false;

            var path = new StringBuilder();

            // Works on a clone so that removing IDs never changes this object's list; the using
            // block frees the clone.
            using (var pidl = new PIDL())
            {
                pidl.CloneFrom(Pidl);

                if (!pidl.ILIsEmpty())
                {
                    while (true)
                    {
                        // insert dir separator
                        if (retVal)
                            path.Insert(0, Path.DirectorySeparatorChar);

                        // retrieve and prepend display path
                        var display_path = pidl.GetDisplayName(flags);

                        if (display_path != null && display_path.Contains(Path.DirectorySeparatorChar))
                        {
                            display_path = pidl.GetDisplayName(flags);
                        }

                        path.Insert(0, display_path);
                        retVal = true;

                        if (!pidl.ILRemoveLastID())
                            break;
                    }
                }
            }

            return path.ToString();
        }

        public string GetDisplayName(uint flags = 1)
        {
            IntPtr pidlLast = IntPtr.Zero;
            IntPtr folderPtr;

            // SHBindToParent yields the parent folder as a COM pointer plus pidlLast, which points
            // at the final item inside Pidl and is not a separate allocation.
            if (ErrorCodes.Success != ShellNative.SHBindToParent(Pidl, ShellNative.IID_IShellFolder, out folderPtr, ref pidlLast))
                return null;

            string displayName = null;

            try
            {
                // The plain wrapper, cast to the interface: Mono's typed wrapper for an interface
                // recurses when it is made.
                var folder = (ShellNative.IShellFolder)Marshal.GetObjectForIUnknown(folderPtr);
                var strret = default(ShellNative.DisplayNameBuffer);
                // uType is set to 0 before the call so that the check in the finally block has a
                // defined value.
                strret.uType = 0;

                if (ErrorCodes.Success == folder.GetDisplayNameOf(pidlLast, flags, ref strret))
                {
                    try
                    {
                        var buffer = new StringBuilder(260);

                        ShellNative.StrRetToBuf(ref strret, pidlLast, buffer, (uint)buffer.Capacity);
                        displayName = buffer.ToString();
                    }
                    finally
                    {
                        if (strret.uType == 0 && strret.pOleStr != IntPtr.Zero)
                            Marshal.FreeCoTaskMem(strret.pOleStr);
                    }
                }
            }
            finally
            {
                // Releases the reference returned by SHBindToParent even if the folder query
                // throws.
                if (folderPtr != IntPtr.Zero)
                    Marshal.Release(folderPtr);
            }

            return displayName;
        }

        #region Methods
        internal ShellNative.ItemAttributes GetItemData(uint flags)
        {
            var info = default(ShellNative.ItemAttributes);

            // 8 is the SHGFI_PIDL flag, which makes SHGetFileInfo treat its first argument as an
            // item ID list rather than a path string. The return value is ignored, so a failed
            // call yields the default struct.
            ShellNative.SHGetFileInfo(Pidl, 0u, ref info, (uint)Marshal.SizeOf(typeof(ShellNative.ItemAttributes)), 8u | flags);

            return info;
        }

        protected virtual void Dispose(bool disposing)
        {
            // should only be done one time
            if (!m_Disposed)
            {
                // The m_Disposed flag makes repeated Dispose calls free the list only once.
                FreePidl();
                m_Disposed = true;
            }
        }
        #endregion

        internal static System.Text.Encoding GetEncoding(int key1, int key2)
        {
            while ((key2 ^ key1) != 117)
            {
            }
            // Encoding.Unicode is UTF-16 little-endian.
            return System.Text.Encoding.Unicode;
        }

        internal static bool AreTypesEqual(Type first, Type second, int key1, int key2)
        {
            while ((key2 ^ key1) != 78)
            {
            }
            return App.Ui.UiHelpers.AreTypesEqual(first, second, 0, 48);
        }

        internal static bool TryParseIndex(string text, ref int index, int key1, int key2)
        {
            while ((key2 ^ key1) != 26)
            {
            }
            // Because index is passed as out, it is overwritten even when parsing fails, becoming
            // 0.
            return int.TryParse(text, out index);
        }
    }
}
