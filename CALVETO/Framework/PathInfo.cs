using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Security;
using System.Runtime.InteropServices;

namespace CALVETO.Framework
{
    /// <summary>
    /// Contains the information of a file or directory path.
    /// </summary>
    [System.Serializable, System.Xml.Serialization.XmlRoot("Path")]
    public class PathInfo : System.IComparable, System.IComparable<PathInfo>
    {
        // FILE SYSTEM
        // /==========================================
        #region File System

        public const uint SHGFI_ICON = 0x100;

        const uint SHGFI_DISPLAYNAME = 0x000000200;
        const uint SHGFI_TYPENAME = 0x000000400;
        const uint SHGFI_ATTRIBUTES = 0x000000800;
        const uint SHGFI_ICONLOCATION = 0x000001000;
        const uint SHGFI_EXETYPE = 0x000002000;
        const uint SHGFI_SYSICONINDEX = 0x000004000;
        const uint SHGFI_LINKOVERLAY = 0x000008000;
        const uint SHGFI_SELECTED = 0x000010000;
        const uint SHGFI_ATTR_SPECIFIED = 0x000020000;
        const uint SHGFI_LARGEICON = 0x000000000;
        const uint SHGFI_SMALLICON = 0x000000001;
        const uint SHGFI_OPENICON = 0x000000002;
        const uint SHGFI_SHELLICONSIZE = 0x000000004;
        const uint SHGFI_PIDL = 0x000000008;
        const uint SHGFI_USEFILEATTRIBUTES = 0x000000010;
        const uint SHGFI_ADDOVERLAYS = 0x000000020;
        const uint SHGFI_OVERLAYINDEX = 0x000000040;
        const Int32 MAX_PATH = 256;
        const UInt32 FILE_ATTRIBUTE_DIRECTORY = 0x00000010;
        const UInt32 FILE_ATTRIBUTE_NORMAL = 0x00000080;

        /// <summary>
        /// Field order and the fixed string sizes set the native layout. Marshal.SizeOf on this
        /// struct is passed as the buffer size, so changing a field changes what the shell writes.
        /// </summary>
        struct ShellFileInfo
        {
            public static int TypeNameLength = 80;
            public IntPtr hIcon;
            public Int32 iconIndex;
            public UInt32 attributes;
            [MarshalAs
                (UnmanagedType.ByValTStr,
                SizeConst = MAX_PATH)]
            public string displayName;
            [MarshalAs
                (UnmanagedType.ByValTStr,
                SizeConst = 80)]
            public string typeName;
        }
        /// <summary>
        /// SHGetFileInfo returns zero on failure, and the icon handle in the struct must be
        /// released with DestroyIcon.
        /// </summary>
        [DllImport("shell32.dll")]
        static extern IntPtr SHGetFileInfo(string pszPath, uint dwFileAttributes,
            ref ShellFileInfo psfi, uint cbSizeFileInfo, uint flags);
        [DllImport("User32.dll")]
        static extern int DestroyIcon(IntPtr hIcon);

        #endregion File System

        /// <summary>
        /// Converts the path object to a relative path by comparing with a base path.
        /// Returns null if the path already has a base or does not start
        /// with the base path.
        /// </summary>
        /// <param name="base_path">Base path to form relationship.</param>
        /// <returns>Relativve path.</returns>
        public PathInfo RelativePath(PathInfo base_path)
        {
            // A path that is already relative cannot be made relative again, so it yields null
            // just like a path outside the base.
            if (Base != null)
                return null;

            // Both sides are compared in lower case, so the base prefix matches regardless of
            // letter case, while the substring is still taken from the original-case Path.
            if (PathLowerCase.StartsWith(base_path.PathLowerCase)
                && (Path.Length == base_path.Path.Length || PathSeparators.Contains(Path[base_path.Path.Length])))
            {
                // Skips the base path plus one character for the separator. For example,
                // "C:\a\b.txt" against base "C:\a" gives "C:\a\b.txt".Substring(5), which is
                // "b.txt".
                PathInfo path = new PathInfo(Path.Length == base_path.Path.Length ? string.Empty : Path.Substring(base_path.Path.Length + 1));
                // The result keeps a copy of the base, so later changes to the caller's base_path
                // object do not affect it. A path that has a Base is treated as already relative.
                path.Base = new PathInfo(base_path);
                return path;
            }
            return null;
        }

        public PathInfo Base;

        bool         fagments_retrieved;
        string[]     _Fragments;
        /// <summary>
        /// Returns an array with the path fragments
        /// in which all the directories are splitted and 
        /// stored individually in each array position.
        /// </summary>
        public string[] Fragments
        {
            get  
            {
                // Split once and cached. Both separator kinds count, so "a/b\c" yields three
                // fragments.
                if(fagments_retrieved)
                    return _Fragments;

                // Consecutive or trailing separators produce empty fragments, because Split keeps
                // empty entries.
                _Fragments = Path.Split(PathSeparators);
                fagments_retrieved = true;
                return _Fragments;
            }
        }

        string       _Path, 
                     _PathLowerCase;
        /// <summary>
        /// Returns or sets the stored path.
        /// </summary>
        public string Path 
        {
            set 
            {
                // Every cached derived value is invalidated here, so name, extension, parent,
                // fragments and lower-case text are recomputed from the new path on next access.
                _Path      = value;
                _PathLowerCase = null; 
                _NameRetrieved = 
                    fileName_retrieved = 
                        extension_retrieved =
                            parent_obtained = 
                                fagments_retrieved = 
                                    false;
            }
            get { return _Path; }
        }
        /// <summary>
        /// Returns, in lower case, the stored path.
        /// </summary>
        public string PathLowerCase
        {
            get 
            {
                // Computed lazily and cached until Path is set again. It stays null while Path is
                // null.
                if (_PathLowerCase == null && Path != null)
                    _PathLowerCase = Path.ToLower();
                return _PathLowerCase;
            }
        }
        
        string _FileName;
        bool   fileName_retrieved;
        /// <summary>
        /// Returns or sets the file-name with extension of the path.
        /// If path is a directory, it will return the directory name.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string FileName
        {
            get 
            {
                if (fileName_retrieved)
                    return _FileName;

                _FileName = Path.FileName();
                fileName_retrieved = true;
                return _FileName;
            }
            set 
            {
                // Only the last part is replaced and the parent directory is kept. With no parent,
                // the value becomes the whole path.
                PathInfo Parent = this.Parent;
                Path = Parent == null ? value : System.IO.Path.Combine(Parent.Path, value);
            }
        }

        string _Name;
        bool _NameRetrieved;
        /// <summary>
        /// Returns the file-name without extension of the path.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string Name
        {
            get
            {
                if (_NameRetrieved)
                    return _Name;

                _Name = Path.Name();
                _NameRetrieved = true;
                return _Name;
            }
        }

        string _Extension;
        bool extension_retrieved;
        /// <summary>
        /// Returns the file-name extension of the path.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string Extension
        {
            get 
            {
                if (extension_retrieved)
                    return _Extension;

                _Extension = Path.Extension();
                extension_retrieved = true;
                return _Extension; 
            }
        }

        PathInfo _Parent;
        bool parent_obtained;
        /// <summary>
        /// Returns the parent directory of the path or null if
        /// it does not exist or other errors has appeared.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public virtual PathInfo Parent 
        {
            get
            {
                if (parent_obtained)
                    return _Parent;

                // The flag is set before the checks, so a null result is also cached and not
                // recomputed until Path changes.
                parent_obtained = true;
                if(Path == null)
                    return _Parent = null;

                // An empty path has no parent, so no PathInfo is created for it.
                if (string.IsNullOrEmpty(Path))
                    return _Parent = null;

                string parent = Path.Parent();

                // The parent is cached as one object, so repeated calls return the same instance.
                _Parent = parent == null ? null : new PathInfo(parent);
                return _Parent;
            }
        }

        #region Operators

        /// <summary>
        /// Converts a string path to a PathInfo object.
        /// </summary>
        /// <param name="path">Path association.</param>
        /// <returns>PathInfo object assigned to it.</returns>
        public static implicit operator PathInfo (string path)
        {
            return new PathInfo(path);
        }

        /// <summary>
        /// Converts a PathInfo object to a string.
        /// </summary>
        /// <param name="path_info">Path object.</param>
        /// <returns>String associated.</returns>
        public static implicit operator string(PathInfo path_info)
        {
            if (path_info == null)
                return null;
            return path_info.Path;
        }

        /// <summary>
        /// Detects whether two paths are equals.
        /// </summary>
        /// <param name="path1">Path to test.</param>
        /// <param name="path2">Other path to test.</param>
        /// <returns>True if are the same.</returns>
        public static bool operator ==(PathInfo path1, PathInfo path2)
        {
            // This also covers both sides being null.
            if (ReferenceEquals(path1, path2))
                return true;
            if ((object)path1 == null)
                return false;
            if ((object)path2 == null)
                return false;

            // Equality is an ordinal, case-sensitive string match. The ordering operators and
            // CompareTo ignore case instead.
            return path1.Path == path2.Path;
        }

        /// <summary>
        /// Detects whether two paths are not equals.
        /// </summary>
        /// <param name="path1">Path to test.</param>
        /// <param name="path2">Other path to test.</param>
        /// <returns>True if are not the same.</returns>
        public static bool operator !=(PathInfo path1, PathInfo path2)
        {
            // The null checks cast to object so they do not recurse into this operator.
            if((object)path1 == null || path1.Equals(null))
            {
                if ((object)path2 == null)
                    return false;
                else return true;
            }
            else if((object)path2 == null || path2.Equals(null))
                return true;

            return path1.Path != path2.Path;
        }

        /// <summary>
        /// Detects whether both path has a different order based in its
        /// path string translation.
        /// </summary>
        /// <param name="path1">Path 1.</param>
        /// <param name="path2">Path 2.</param>
        /// <returns>True if greater.</returns>
        public static bool operator >(PathInfo path1, PathInfo path2)
        {
            // Ordering is culture-invariant and ignores case, so "C:\A" and "c:\a" compare as
            // equal here.
            return String.Compare(path1.Path, path2.Path, StringComparison.InvariantCultureIgnoreCase) > 0;
        }

        /// <summary>
        /// Detects whether both path has a different order based in its
        /// path string translation.
        /// </summary>
        /// <param name="path1">Path 1.</param>
        /// <param name="path2">Path 2.</param>
        /// <returns>True if lower.</returns>
        public static bool operator <(PathInfo path1, PathInfo path2)
        {
            return String.Compare(path1.Path, path2.Path, StringComparison.InvariantCultureIgnoreCase) < 0;
        }
        /// <summary>
        /// Compares the value with an object.
        /// </summary>
        /// <param name="other">Value to compare.</param>
        /// <returns>Comparison result.</returns>
        public int CompareTo(PathInfo other)
        {
            return String.Compare(Path, other.Path, StringComparison.InvariantCultureIgnoreCase);
        }
        /// <summary>
        /// Compares the value with an object.
        /// </summary>
        /// <param name="obj">Value to compare.</param>
        /// <returns>Comparison result.</returns>
        public int CompareTo(object obj)
        {
            // Anything that is not a PathInfo, including null, compares as equal (0).
            PathInfo Temp = obj as PathInfo;
            if (Temp != null)
                return String.Compare(Path, Temp.Path, StringComparison.InvariantCultureIgnoreCase);
            else
                return 0;
        }

        #endregion Operators

        /// <summary>Path separators characters.</summary>
        static public char[] PathSeparators;
        /// <summary>Invalid file-names characters.</summary>
        static public char[] InvalidFileNameChars;

        /// <summary>
        /// Static initializer.
        /// </summary>
        [System.Security.SecuritySafeCritical]
        static PathInfo() 
        {
            // Both the primary and the alternate separator are listed, so Fragments splits
            // mixed-style paths.
            PathSeparators = new char[] { System.IO.Path.DirectorySeparatorChar, System.IO.Path.AltDirectorySeparatorChar };
            InvalidFileNameChars = System.IO.Path.GetInvalidFileNameChars();
        }

        /// <summary>
        /// Creates a path information by joining many path fragments.
        /// </summary>
        /// <param name="sub_path">Path fragments.</param>
        /// <returns>Path result.</returns>
        public static PathInfo Create(params string[] sub_path)
        {
            return new PathInfo().Combine(sub_path);
        }
        /// <summary>
        /// Combine the current path with sub-paths, regardless it starts with a separator.
        /// </summary>
        /// <param name="sub_path">Path to combine. The first position can be null.</param>
        /// <returns>Path result.</returns>
        public PathInfo Combine(params string[] sub_path)
        {
            // With nothing to add, a new object with the same path is returned, never this
            // instance.
            if (sub_path == null || sub_path.Length == 0)
                return new PathInfo(Path);

            // The capacity is one character plus the current path, plus each non-null part and one
            // separator. For example, "C:\a" (4) with "b" and "c.txt" gives 1+4+2+6=13, and the
            // result "C:\a\b\c.txt" has 12 characters.
            int length = 1;

            if (Path != null)
                length += Path.Length;

            for (int i = 0; i < sub_path.Length; i++)
            {
                var sub = sub_path[i];
                if (sub != null)
                    length += sub.Length + 1;
            }

            StringBuilder path = new StringBuilder(length);
            bool path_started = false;

            if (Path != null)
            {
                path.Append(Path);
                path_started = true;
            }

            for (int i = 0; i < sub_path.Length; i++)
            {
                string sub = sub_path[i];
                // Null parts are skipped entirely and add no separator, so the first element can
                // be null.
                if (sub_path[i] != null)
                {
                    // No separator goes before the first part when Path is null. This is what lets
                    // Create build "a\b" from ("a","b") instead of "\a\b".
                    if (path_started)
                        path.Append(System.IO.Path.DirectorySeparatorChar);
                    path.Append(sub_path[i]);
                    path_started = true;
                }
            }

            return new PathInfo(path.ToString(0, path.Length));
        }

        /// <summary>
        /// Detects whether the path is empty.
        /// </summary>
        /// <returns>Test result.</returns>
        public bool Empty()
        {
            // Null and empty both count as empty.
            if (Path == null)
                return true;
            return string.IsNullOrEmpty(Path);
        }

        /// <summary>
        /// Detects whether the path represents a
        /// existing file.
        /// </summary>
        /// <returns>Test result.</returns>
        public bool IsFile()
        {
            // Any exception, such as an invalid path, is reported as false rather than thrown.
            try { return File.Exists(Path); } 
            catch { return false; }
        }
        /// <summary>
        /// Detects whether the path represents a
        /// existing directory.
        /// </summary>
        /// <returns>Test result.</returns>
        public bool IsDirectory()
        {
            try { return Directory.Exists(Path); } 
            catch { return false; }
        }
        /// <summary>
        /// Detects whether the directory path contains child files or directories.
        /// </summary>
        /// <returns>Test result.</returns>
        public bool HasChild()
        {
            // A path that is not an existing directory has no children. Files are checked before
            // subdirectories.
            if (!IsDirectory())
                return false;

            if (HasFiles())
                return true;
            return HasSubdirectory();
        }
        /// <summary>
        /// Detects whether the path contains child files.
        /// </summary>
        /// <returns>Test result.</returns>
        public bool HasFiles()
        {
            // GetFiles lists the whole directory only to test for any entry, so the cost grows
            // with directory size.
            if (IsDirectory())
                return Directory.GetFiles(Path).Length>0;
            return false;
        }
        /// <summary>
        /// Detects whether the path contains child directories.
        /// </summary>
        /// <returns>Test result.</returns>
        public bool HasSubdirectory()
        {
            if (IsDirectory())
                return Directory.GetDirectories(Path).Length>0;

            return false;
        }
        /// <summary>
        /// Detects whether the associated directory
        /// path contains a sub-directory with the
        /// given name.
        /// </summary>
        /// <param name="dir_name">Sub-directory name.</param>
        /// <returns>Test result.</returns>
        public bool DirectoryExists(string dir_name)
        {
            // Path.Combine returns dir_name unchanged when it is rooted.
            string path = System.IO.Path.Combine(Path, dir_name);
            return Directory.Exists(path);
        }
        /// <summary>
        /// Detects whether the associated directory
        /// path contains a child file with the
        /// given name.
        /// </summary>
        /// <param name="file_name">Child file name.</param>
        /// <returns>Test result.</returns>
        public bool ChildFileExists(string file_name)
        {
            string path = System.IO.Path.Combine(Path, file_name);
            return File.Exists(path);
        }
        /// <summary>
        /// Returns the file information of the path.
        /// </summary>
        /// <returns>File information.</returns>
        public FileInfo FileInfo()
        {
            return new FileInfo(Path);
        }
        /// <summary>
        /// Returns the directory information of the path.
        /// </summary>
        /// <returns>Directory information.</returns>
        public DirectoryInfo DirectoryInfo()
        {
            return new DirectoryInfo(Path);
        }

        #region Constructors

        /// <summary>
        /// Takes no value. Use Path property to get or set
        /// a new path value.
        /// </summary>
        public PathInfo()
        {}
        /// <summary>
        /// Path to store.
        /// </summary>
        /// <param name="base_path">Path to store.</param>
        public PathInfo(PathInfo base_path)
        {
            Path = base_path.Path;
        }
        /// <summary>
        /// Path to store.
        /// </summary>
        /// <param name="base_path">Path to store.</param>
        public PathInfo(string base_path)
        {
            Path = base_path;
        }
        /// <summary>
        /// Defines a path associated to a base path
        /// and a child (sub-directory or file name).</summary>
        /// <param name="base_path">Base path.</param>
        /// <param name="child">Child path.</param>
        public PathInfo(string base_path, string child)
        {
            Path = System.IO.Path.Combine(base_path, child);
        }
        /// <summary>
        /// Defines a path associated to a base path
        /// and various sub-paths.
        /// </summary>
        /// <param name="base_path">Base path.</param>
        /// <param name="child1">Child path 1.</param>
        /// <param name="child2">Child path 2.</param>
        public PathInfo(string base_path, string child1, string child2)
        {
            Path = System.IO.Path.Combine(base_path, child1, child2);
        }
        /// <summary>
        /// Defines a path associated to a base path
        /// and various sub-paths.
        /// </summary>
        /// <param name="base_path">Base path.</param>
        /// <param name="child1">Child path 1.</param>
        /// <param name="child2">Child path 2.</param>
        /// <param name="child3">Child path 3.</param>
        public PathInfo(string base_path, string child1, string child2, string child3)
        {
            Path = System.IO.Path.Combine(base_path, child1, child2, child3);
        }
        /// <summary>
        /// Defines a path made of the given parts, joined in order.
        /// </summary>
        /// <param name="parts">Path parts.</param>
        public PathInfo(string[] parts)
        {
            Path = System.IO.Path.Combine(parts);
        }

        #endregion Constructors

        /// <summary>
        /// Converts the path to a association string.
        /// </summary>
        /// <returns>Stored path.</returns>
        public override string ToString()
        {
            return Path;
        }

        /// <summary>
        /// Forces to create the parent directory of the current path.
        /// </summary>
        /// <param name="attributes">Attributes of the created directory.</param>
        /// <returns>Parent path.</returns>
        public PathInfo ForceParentDirectory(
            System.IO.FileAttributes attributes = System.IO.FileAttributes.Normal)
        {
            // The string conversion takes Parent's path. Directory creation also builds any
            // missing ancestors.
            string parent = Parent;

            if (!Directory.Exists(parent))
            {
                Directory.CreateDirectory(parent);
                // Attributes are applied only when the directory was created here. An existing
                // directory keeps its attributes.
                new DirectoryInfo(parent).Attributes = attributes;
            }

            // Returns a new object, not the cached Parent instance.
            return new PathInfo(Parent);
        }

        /// <summary>
        /// Tries to force to create the parent directory of the current path.
        /// </summary>
        /// <returns>Parent path or null if it could not be created.</returns>
        public PathInfo TryForceParentDirectory()
        {
            string parent = Parent;

            // Only CreateDirectory failures give null. Unlike ForceParentDirectory, no attributes
            // are set.
            if (!Directory.Exists(parent))
                try { Directory.CreateDirectory(parent); }
                catch { return null; }

            return new PathInfo(Parent);
        }

        /// <summary>
        /// Tries to create the parent directory of the current path if it does not
        /// exists.
        /// </summary>
        /// <returns>Sucess.</returns>
        public bool TryCreateParentDirectory()
        {
            string parent = Parent;

            if (Directory.Exists(parent))
                return true;
            try
            {
                Directory.CreateDirectory(parent);
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Creates the directory of the current path if it does not
        /// exists.
        /// An exception is reported if a empty path or other errors
        /// has appeared.
        /// </summary>
        public void CreateDirectory()
        {
            // The existence check avoids calling CreateDirectory on a directory that is already
            // there. Errors from creating are not caught.
            if (Directory.Exists(Path))
                return;
            Directory.CreateDirectory(Path);
        }
        /// <summary>
        /// Tries to create the directory of the current path if it does not
        /// exists.
        /// </summary>
        public bool TryCreateDirectory()
        {
            // Returns true both when the directory already existed and when it was just created.
            if (!Directory.Exists(Path))
                try
                {
                    Directory.CreateDirectory(Path);
                    return true;
                }
                catch
                {
                    return false;
                }
            return true;
        }

        /// <summary>
        /// Open a associated file path and returns the stream.
        /// </summary>
        /// <param name="mode">File mode.</param>
        /// <param name="access">File access permissions.</param>
        /// <param name="share">Another application sharing mode.</param>
        /// <returns>File open.</returns>
        public FileStream Open(FileMode mode = FileMode.Open, FileAccess access = FileAccess.Read, FileShare share = FileShare.Read)
        {
            return File.Open(Path, mode, access, share);
        }
        /// <summary>
        /// Copies the current file path to a new path and returns the
        /// destination path.
        /// </summary>
        /// <param name="destination_file_path">Destination file path to create.</param>
        /// <param name="overwrite">True to overwrite if it exists, false otherwise.</param>
        /// <returns>Destination file path creation result.</returns>
        public PathInfo FileCopy(PathInfo destination_file_path, bool overwrite = false)
        {
            // The destination converts implicitly to its string path. With overwrite false, an
            // existing destination makes File.Copy throw.
            File.Copy(Path, destination_file_path, overwrite);

            // The same object that was passed in is returned.
            return destination_file_path;
        }
        /// <summary>
        /// Moves the current file path to a new path and returns the
        /// destination path.
        /// </summary>
        /// <param name="destination_file_path">Destination file path to create.</param>
        /// <returns>Destination file path creation result.</returns>
        public PathInfo FileMove(PathInfo destination_file_path)
        {
            File.Move(Path, destination_file_path);

            return destination_file_path;
        }
        /// <summary>
        /// Copies the current file path to another destination directory path
        /// and returns the destination path.
        /// </summary>
        /// <param name="destination_dir_path">Destination directory path.</param>
        /// <param name="overwrite">True if overwrite mode.</param>
        /// <returns>Path created in the destination folder.</returns>
        public PathInfo FileCopyToFolder(PathInfo destination_dir_path, bool overwrite = false)
        {
            // The copy keeps this file's name and extension in the destination folder.
            PathInfo destination_file_path = destination_dir_path.Combine(FileName);
            File.Copy(Path, destination_file_path, overwrite);

            return destination_file_path;
        }

        /// <summary>
        /// Tries to delete the current file.
        /// </summary>
        /// <returns>Test result.</returns>
        public bool TryFileDelete()
        {
            try 
            {
                // File.Delete does not throw for a missing file, so this returns true in that case
                // too.
                File.Delete(Path);
                return true; 
            } 
            catch 
            {
                return false;
            }
        }

        /// <summary>
        /// Parses a file-name string with a valid file name and returns
        /// its value.
        /// </summary>
        /// <param name="_name">File-name to parse.</param>
        /// <returns>File-name parsed.</returns>
        /// <summary>
        /// True when a file or a directory stands at the path.
        /// </summary>
        public bool Exists()
        {
            return File.Exists(Path) || Directory.Exists(Path);
        }

        /// <summary>
        /// Sets the attributes of the file at the path; does nothing when there is none.
        /// </summary>
        public void SetAttributes(FileAttributes attributes)
        {
            if (File.Exists(Path))
                File.SetAttributes(Path, attributes);
        }

        /// <summary>
        /// The files of the directory whose extension is the given one (".url").
        /// </summary>
        public FileInfo[] FilesOfExtensions(string extension)
        {
            return DirectoryInfo().GetFiles("*" + extension);
        }

        static public string ValidateFileName(string _name)
        {
            // Each invalid character is replaced with '-', so the length is kept. For example,
            // "a:b?c" becomes "a-b-c".
            var name = new StringBuilder(_name);
            for (int i = 0; i < name.Length; i++)
            {
                if(InvalidFileNameChars.Contains(name[i]))
                    name[i] = '-';
            }

            return name.ToString();
        }
        /// <summary>
        /// Detects whether the file-name has an invalid structure (Crearted just as it is).
        /// </summary>
        /// <param name="name">Name to test.</param>
        /// <returns>True if it is valid.</returns>
        static public bool CheckFileNameValidity(string name)
        {
            if (string.IsNullOrEmpty(name))
                return false;

            // Despite the summary's wording, this returns true when no invalid character is
            // present and false for null or empty names.
            return name.IndexOfAny(InvalidFileNameChars) < 0;
        }
        /// <summary>
        /// Returns the child paths of a directory path.
        /// </summary>
        /// <param name="search_pattern">Search pattern.</param>
        /// <returns>Child paths.</returns>
        public System.Collections.Generic.IEnumerable<PathInfo> Childs(string search_pattern = null)
        {
            // A non-directory gives an empty list, not null.
            if (!IsDirectory())
                return new System.Collections.Generic.List<PathInfo>();

            string[] paths;
            // A null pattern lists every file and directory entry.
            if (search_pattern != null)
                paths = Directory.GetFileSystemEntries(Path, search_pattern);
            else paths = Directory.GetFileSystemEntries(Path);
            // The entries are read now, but PathInfo objects are created lazily each time the
            // result is enumerated.
            return paths.Select((path) => { return new CALVETO.Framework.PathInfo(path); });
        }

        #region File System

        /// <summary>
        /// Gets the icon of the file.
        /// </summary>
        /// <param name="large_size">True if gets it as a large-size.</param>
        /// <param name="folder">True if it is a folder.</param>
        /// <param name="linkOverlay">True if it is the overlay icon.</param>
        /// <param name="open_icon">True if it is an opened folder.</param>
        /// <param name="selected_icon">True if the icon is selected.</param>
        /// <returns>System icon.</returns>
        public System.Drawing.Icon GetFileIcon(
            bool large_size = false, 
            bool folder = false, 
            bool linkOverlay = false, 
            bool open_icon = false, 
            bool selected_icon = false)
        {
            try
            {
                ShellFileInfo shinfo = new ShellFileInfo();
                // SHGFI_USEFILEATTRIBUTES makes the shell answer from the given attributes and the
                // path's extension, so the file does not need to exist. The folder flag chooses
                // the directory attribute instead of a normal file.
                IntPtr hImgSmall = SHGetFileInfo(Path,
                           FILE_ATTRIBUTE_NORMAL
                            | (folder ? FILE_ATTRIBUTE_DIRECTORY : 0),
                           ref shinfo,
            (uint)System.Runtime.InteropServices.Marshal.SizeOf(shinfo),
                           SHGFI_ICON
                            | SHGFI_USEFILEATTRIBUTES
                            | (large_size ? SHGFI_LARGEICON : SHGFI_SMALLICON)
                            | (linkOverlay ? SHGFI_LINKOVERLAY : 0)
                            | (open_icon ? SHGFI_OPENICON : 0)
                            | (selected_icon ? SHGFI_SELECTED : 0));

                // An icon is built only when the call succeeded and actually filled a handle. Any
                // other outcome, or an exception, returns null.
                if (hImgSmall != IntPtr.Zero && shinfo.hIcon != IntPtr.Zero)
                {
                    // The icon from FromHandle does not own the shell handle, so it is cloned
                    // before DestroyIcon releases the handle. The returned icon stays usable after
                    // that.
                    System.Drawing.Icon icon =  System.Drawing.Icon.FromHandle(shinfo.hIcon).Clone() as System.Drawing.Icon;
                    DestroyIcon(shinfo.hIcon);
                    return icon;
                }
            }
            catch { return null; }
            return null;
        }

        #endregion File System
    }
}
