using System.Globalization;
using System.IO;
using Localization;
using Microsoft.WindowsAPICodePack.Shell.PropertySystem;

namespace Microsoft.WindowsAPICodePack.Shell
{
    /// <summary>
    /// Represents a files system folder on a disk.
    /// </summary>
    public class ShellFileSystemFolder : ShellFolder
    {
        #region constructors
        internal ShellFileSystemFolder() { }

        internal ShellFileSystemFolder(IShellItem2 shellItem)
        {
            nativeShellItem = shellItem;
        }
        #endregion

        #region public methods

        /// <summary>Creates a ShellFileSystemFolder object from a given path.</summary>
        /// <param name="path">The path to the folder.</param>
        /// <exception cref="System.IO.DirectoryNotFoundException">Thrown if the folder does not exist.</exception>
        /// <returns>A ShellFileSystemFolder that represents the given path.</returns>
        public static ShellFileSystemFolder FromFolderPath(string path)
        {

            // The path is resolved to an absolute path first, so the existence check and the
            // parsing name both use that same path.
            string parsedPath = ShellHelper.GetAbsolutePath(path);

            // The message quotes the path as the caller passed it, not the resolved one.
            if (!Directory.Exists(parsedPath))
            { throw new DirectoryNotFoundException(string.Format(CultureInfo.CurrentCulture, ResourceStrings.DirectoryNotFound, path)); }

            ShellFileSystemFolder fsFolder = new ShellFileSystemFolder();
            try
            {
                // If setting the parsing name throws, the partly built folder is disposed before
                // rethrowing, so the caller never gets it.
                fsFolder.ParsingName = parsedPath;
            }
            catch
            {
                fsFolder.Dispose();
                throw;
            }
            return fsFolder;
        }

        #endregion

        #region public properties

        /// <summary>Gets the path for this ShellFileSystemFolder.
        /// </summary>
        /// <value>The full physical path on the file system represented by this ShellFileSystemFolder object.</value>
        public virtual string Path
        {
            get
            {
                // For folders built by FromFolderPath, this is the absolute path that was resolved
                // there.
                return ParsingName;
            }
        }

        #endregion
    }

    
}
