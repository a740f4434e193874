/*
 * Reads a shell known-folder definition once, when constructed, and keeps the values in a
 * FolderInfo for read-only properties. LoadDefinition fetches the native definition, copies its
 * string pointers into managed strings, resolves tooltip and localized-name resources and the
 * folder type name, and asks GetPath for a file-system path. The native strings are freed in a
 * finally block whatever happens during the copy. GetPath returns an empty string and clears the
 * file-system flag for virtual folders or when the folder cannot be found on disk.
 */
using MS.WindowsAPICodePack.Internal;
using Microsoft.WindowsAPICodePack.Shell;
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace Localization
{

    internal sealed class FolderDefinitionReader
    {
        private FolderInfo info;

        internal FolderDefinitionReader(IFolderDefinition folder)
        {
            this.LoadDefinition(folder);
        }

        private void LoadDefinition(IFolderDefinition folder)
        {
            FolderDefinitionNative definition;
            // This call sits outside the try, so if it throws no free runs, and the exception
            // leaves the constructor.
            folder.GetFolderDefinition(out definition);
            try
            {
                bool isFileSystem;
                // Category is stored before GetPath runs because GetPath reads it to detect
                // virtual folders.
                this.info.Category = definition.category;
                this.info.CanonicalName = Marshal.PtrToStringUni(definition.name);
                this.info.Description = Marshal.PtrToStringUni(definition.description);
                this.info.ParentId = definition.parentId;
                this.info.RelativePath = Marshal.PtrToStringUni(definition.relativePath);
                this.info.ParsingName = Marshal.PtrToStringUni(definition.parsingName);
                this.info.TooltipResource = Marshal.PtrToStringUni(definition.tooltip);
                this.info.LocalizedNameResource = Marshal.PtrToStringUni(definition.localizedName);
                this.info.IconResource = Marshal.PtrToStringUni(definition.icon);
                this.info.Security = Marshal.PtrToStringUni(definition.security);
                this.info.FileAttributes = (FileAttributes)(int)definition.attributes;
                this.info.DefinitionOptions = definition.definitionOptions;
                this.info.FolderTypeId = definition.folderTypeId;
                // FolderTypeId must be set first, since the type name is looked up from it.
                this.info.FolderType = ContainerHelper.GetFolderTypeName(this.info.FolderTypeId);
                this.info.Path = this.GetPath(out isFileSystem, folder);
                this.info.IsFileSystem = isFileSystem;
                this.info.Redirection = folder.GetRedirectionCapabilities();
                // The two resource strings are stored above before they are resolved to display
                // text here.
                this.info.Tooltip = CoreHelpers.GetStringResource(this.info.TooltipResource);
                this.info.LocalizedName = CoreHelpers.GetStringResource(this.info.LocalizedNameResource);
                this.info.FolderId = folder.GetId();
            }
            finally
            {
                // The eight string pointers were allocated on the native side and must be released
                // with FreeCoTaskMem; doing it in finally frees them even when a copy, lookup or
                // GetPath throws.
                Marshal.FreeCoTaskMem(definition.name);
                Marshal.FreeCoTaskMem(definition.description);
                Marshal.FreeCoTaskMem(definition.relativePath);
                Marshal.FreeCoTaskMem(definition.parsingName);
                Marshal.FreeCoTaskMem(definition.tooltip);
                Marshal.FreeCoTaskMem(definition.localizedName);
                Marshal.FreeCoTaskMem(definition.icon);
                Marshal.FreeCoTaskMem(definition.security);
            }
        }

        /// <summary>
        /// Only the two not-found exceptions are caught; any other exception from folder.GetPath
        /// passes through LoadDefinition and out of the constructor.
        /// </summary>
        private string GetPath(out bool isFileSystem, IFolderDefinition folder)
        {
            string FilePath = string.Empty;
            isFileSystem = true;
            // Virtual folders are never asked for a path: they return an empty string with
            // isFileSystem false.
            if (this.info.Category == Microsoft.WindowsAPICodePack.Shell.FolderCategory.Virtual)
            {
                isFileSystem = false;
                return FilePath;
            }
            try
            {
                // On a not-found exception FilePath stays empty, so callers see an empty Path
                // together with HasPath false.
                FilePath = folder.GetPath(0);
            }
            catch (System.IO.FileNotFoundException)
            {
                isFileSystem = false;
            }
            catch (System.IO.DirectoryNotFoundException)
            {
                isFileSystem = false;
            }
            return FilePath;
        }

        /// <summary>
        /// These getters only read fields that LoadDefinition filled; nothing is read again from
        /// the shell after construction.
        /// </summary>
        public string Path { get { return this.info.Path; } }
        public Microsoft.WindowsAPICodePack.Shell.FolderCategory Category { get { return this.info.Category; } }
        public string ParsingName { get { return this.info.CanonicalName; } }
        public string EditingName { get { return this.info.Description; } }
        public Guid TypeId { get { return this.info.ParentId; } }
        public string Tooltip { get { return this.info.RelativePath; } }
        public string DirectoryHelper { get { return this.info.Tooltip; } }
        public string NameResource { get { return this.info.TooltipResource; } }
        public string LocalizedDescription { get { return this.info.LocalizedName; } }
        public string DescriptionResource { get { return this.info.LocalizedNameResource; } }
        public string AltPath { get { return this.info.Security; } }
        public FileAttributes Attributes { get { return this.info.FileAttributes; } }
        public DefinitionOptions Options { get { return this.info.DefinitionOptions; } }
        public Guid ContainerId { get { return this.info.FolderTypeId; } }
        public string ContainerName { get { return this.info.FolderType; } }
        public Guid Id { get { return this.info.FolderId; } }
        public bool HasPath { get { return this.info.IsFileSystem; } }
        public Microsoft.WindowsAPICodePack.Shell.RedirectionCapability RedirectionCapabilities { get { return this.info.Redirection; } }
    }




}//End of NameSpace Localization
