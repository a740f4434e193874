using System.IO;

namespace CALVETO.Framework
{
    /// <summary>
    /// What stands at a shell path: nothing usable, a file, a folder, or nothing yet.
    /// </summary>
    public enum ShellPathInfoType
    {
        Invalid,
        New,
        File,
        Folder
    }

    public partial class ShellPathInfo
    {
        /// <summary>
        /// True when the shell path has a file-system path.
        /// </summary>
        public bool IsFileSystem
        {
            get { return !string.IsNullOrEmpty(Path); }
        }

        public ShellPathInfoType Type
        {
            get
            {
                if (string.IsNullOrEmpty(Path) || Path.IndexOfAny(System.IO.Path.GetInvalidPathChars()) >= 0)
                    return ShellPathInfoType.Invalid;
                if (Directory.Exists(Path))
                    return ShellPathInfoType.Folder;
                if (System.IO.File.Exists(Path))
                    return ShellPathInfoType.File;
                return ShellPathInfoType.New;
            }
        }

        /// <summary>
        /// The same place with an absolute file-system path.
        /// </summary>
        public ShellPathInfo Normalized()
        {
            return IsFileSystem ? new ShellPathInfo(System.IO.Path.GetFullPath(Path), null, null, null) : this;
        }
    }
}
