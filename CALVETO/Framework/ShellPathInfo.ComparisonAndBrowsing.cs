/*
 * Adds a lazily cached shell display name, a folder-picker dialog that wraps the chosen item,
 * ordering comparisons and implicit string conversions to this shell path class. Comparisons order
 * by Path, case-insensitively under the current culture, and use DisplayPath only when both paths
 * are null. String operands are turned into instances before they are compared.
 */
using System;
using System.Runtime.Serialization;
using System.Windows.Forms;
using System.IO;
using System.Xml.Serialization;
using App.Ui;

namespace CALVETO.Framework
{
    public partial class ShellPathInfo : PathInfo, ISerializable, IComparable, IDisposable
    {
        #region Properties

        [XmlIgnore]
        public string ShellName
        {
            get
            {
                // The display name is fetched from the shell once and kept in customData; the flag
                // is set first, so later reads return the cached value even if it is null.
                if (!displayNameSet)
                {
                    displayNameSet = true;
                    customData = GetPidl().GetDisplayName(0u);
                }

                return customData;
            }
        }

        #endregion
        #region Browse directories

        public static ShellPathInfo BrowseFolder(IntPtr owner_window, string title)
        {
            ShellNative.BrowseInfo pszDisplayName = new ShellNative.BrowseInfo();
            pszDisplayName.owner = owner_window;
            pszDisplayName.title = title;

            pszDisplayName.flags =
                0x0001u | // file system folders only
                0x0010u | // edit box
                0x0040u | // new dialog style
                0x8000u;  // shareable

            ShellPathInfo result;
            PIDL item = new PIDL();
            try
            {
                item.AttachPIDL(ShellNative.BrowseDirectories(ref pszDisplayName));
                result = new ShellPathInfo(item);
            }
            finally { if (item != null) ((IDisposable)item).Dispose(); }
            return result;
        }

        #endregion Browse directories
        #region Overrides

        public int CompareTo(ShellPathInfo other)
        {
            // A null argument sorts first, so any instance compares greater than null.
            if (other == null) return int.MaxValue;

            if (Path == null && other.Path == null)
                return string.Compare(DisplayPath, other.DisplayPath, StringComparison.CurrentCultureIgnoreCase);

            // If only one Path is null, string.Compare puts the null one first.
            return string.Compare(Path, other.Path, StringComparison.CurrentCultureIgnoreCase);
        }

        public int CompareTo(object obj)
        {
            if (obj == null) return int.MaxValue;

            if (obj is string)
            {
                try { obj = new ShellPathInfo((string)obj, null, null, null); }
                catch { return GetHashCode() - obj.GetHashCode(); }
            }

            // Objects that are neither strings nor instances become null here, so the result is
            // int.MaxValue.
            return CompareTo(obj as ShellPathInfo);
        }

        public static implicit operator ShellPathInfo(string shell_path)
        {
            return new ShellPathInfo(shell_path, null, null, null);
        }

        public static implicit operator string(ShellPathInfo path_info)
        {
            // This converts to ParsePath rather than Path, and a null instance gives null.
            return path_info != null ? path_info.ParsePath : null;
        }

        public static ShellPathInfo Create(params string[] sub_path)
        {
            return new ShellPathInfo((ShellPathInfo)null, sub_path);
        }

        #endregion Overrides
    }
}
