/*
 * Reads one native folder definition into a managed snapshot and exposes it through read-only
 * properties. The constructor calls Load, which pulls the definition struct from the
 * INativeShellFolder and copies its strings and values into the private record. Load also resolves
 * the parent GUID to a name through KnownFolderIds, reads the folder path, and finally frees the
 * native string memory. Only Load writes the record, so every property returns the value captured
 * at construction.
 */
using System;
using System.IO;
using Microsoft.WindowsAPICodePack.Shell;
using MS.WindowsAPICodePack.Internal;

namespace ShellFolders {
    sealed class ShellFolder {
        private FolderRecord record;
        internal ShellFolder(global::ShellFolders.INativeShellFolder folder) {
            Load (folder);
        }
        private void Load(global::ShellFolders.INativeShellFolder folder) {
            global::ShellFolders.NativeFolderApi.NativeFolderDefinition definition;
            // The string fields of definition are COM task memory that this method must free. The
            // finally block frees them even if a copy below throws.
            folder.GetFolderDefinition (out definition);
            try {
                // Category must be set before ReadPath runs, because ReadPath checks it to skip
                // virtual folders.
                this.record.clv = definition.Ⴍ;
                this.record.Ⴄ = global::Lucene.Net.Util.SimpleStringInterner.Ⴈ.Ⴗ (definition.cku, 47, 22);
                this.record.Ⴓ = global::Lucene.Net.Util.SimpleStringInterner.Ⴈ.Ⴗ(definition.Ⴄ, 432, 393);
                this.record.clw = definition.ckv;
                this.record.Ⴅ = global::Lucene.Net.Util.SimpleStringInterner.Ⴈ.Ⴗ(definition.Ⴓ, 7, 62);
                this.record.Ⴀ = global::Lucene.Net.Util.SimpleStringInterner.Ⴈ.Ⴗ(definition.Ⴐ, 648, 689);
                this.record.Ⴈ = global::Lucene.Net.Util.SimpleStringInterner.Ⴈ.Ⴗ(definition.Ⴅ, 45, 20);
                this.record.Ⴜ = global::Lucene.Net.Util.SimpleStringInterner.Ⴈ.Ⴗ(definition.Ⴀ, 156, 165);
                this.record.ႤႭ = global::Lucene.Net.Util.SimpleStringInterner.Ⴈ.Ⴗ(definition.Ⴈ, 757, 716);
                this.record.ႤႰ = global::Lucene.Net.Util.SimpleStringInterner.Ⴈ.Ⴗ(definition.Ⴗ, 83, 106);
                // The native value is cast through int so it can be reinterpreted as
                // FileAttributes flags.
                this.record.clz = (FileAttributes)(int)definition.ckw;
                this.record.cly = definition.ckx;
                this.record.cma = definition.cky;
                // Relies on the previous line having stored the parent GUID. An unknown GUID
                // leaves ParentName empty.
                this.record.ႤႤ = KnownFolderIds.LookupFolderName(this.record.cma);
                bool isPathAvailable;
                this.record.ႤႳ = this.ReadPath(out isPathAvailable, folder);
                this.record.cmc = isPathAvailable;
                this.record.cme = folder.GetRedirectionCapabilities();
                // NameResource and DescriptionResource were set above, so their resource
                // references can be resolved here into the localized strings.
                this.record.Ⴗ = CoreHelpers.GetStringResource(this.record.Ⴈ);
                this.record.Ⴃ = CoreHelpers.GetStringResource(this.record.Ⴜ);
                this.record.cmb = folder.GetId();
            }
            finally {
                // Marshal.FreeCoTaskMem ignores a zero pointer, so string fields left empty by the
                // native call need no check. Each string pointer read above is freed once here,
                // and the managed copies already made keep their values.
                System.Runtime.InteropServices.Marshal.FreeCoTaskMem(definition.cku);
                System.Runtime.InteropServices.Marshal.FreeCoTaskMem(definition.Ⴄ);
                System.Runtime.InteropServices.Marshal.FreeCoTaskMem(definition.Ⴓ);
                System.Runtime.InteropServices.Marshal.FreeCoTaskMem(definition.Ⴐ);
                System.Runtime.InteropServices.Marshal.FreeCoTaskMem(definition.Ⴅ);
                System.Runtime.InteropServices.Marshal.FreeCoTaskMem(definition.Ⴀ);
                System.Runtime.InteropServices.Marshal.FreeCoTaskMem(definition.Ⴈ);
                System.Runtime.InteropServices.Marshal.FreeCoTaskMem(definition.Ⴗ);
            }
        }
        /// <summary>
        /// Virtual folders get an empty path and isAvailable false without calling GetPath. The
        /// same result follows when GetPath throws FileNotFoundException or
        /// DirectoryNotFoundException. Any other exception passes out through Load, whose finally
        /// block still frees the native strings.
        /// </summary>
        private string ReadPath(out bool isAvailable, global::ShellFolders.INativeShellFolder folder) {
            string path = string.Empty;
            isAvailable = true;
            if (this.record.clv == global::Microsoft.WindowsAPICodePack.Shell.FolderCategory.Virtual) {
                isAvailable = false;
                return path;
            }
            try {
                path = folder.GetPath(0);
            }
            catch (FileNotFoundException) {
                isAvailable = false;
            }
            catch (DirectoryNotFoundException) {
                isAvailable = false;
            }
            return path;
        }
        /// <summary>
        /// Empty whenever IsPathAvailable is false.
        /// </summary>
        public string Path {
            get { return this.record.ႤႳ; }
        }
        public global::Microsoft.WindowsAPICodePack.Shell.FolderCategory Category {
            get { return this.record.clv; }
        }
        public string Name {
            get { return this.record.Ⴄ; }
        }
        public string Description {
            get { return this.record.Ⴓ; }
        }
        public Guid FolderTypeId {
            get { return this.record.clw; }
        }
        public string Tooltip {
            get { return this.record.Ⴅ; }
        }
        public string LocalizedName {
            get { return this.record.Ⴗ; }
        }
        public string NameResource {
            get { return this.record.Ⴈ; }
        }
        public string LocalizedDescription {
            get { return this.record.Ⴃ; }
        }
        public string DescriptionResource {
            get { return this.record.Ⴜ; }
        }
        public string SecondaryName {
            get { return this.record.ႤႰ; }
        }
        public FileAttributes Attributes {
            get { return this.record.clz; }
        }
        public global::Microsoft.WindowsAPICodePack.Shell.DefinitionOptions DefinitionOptions {
            get { return this.record.cly; }
        }
        public Guid ParentId {
            get { return this.record.cma; }
        }
        public string ParentName {
            get { return this.record.ႤႤ; }
        }
        public Guid Id {
            get { return this.record.cmb; }
        }
        public bool IsPathAvailable {
            get { return this.record.cmc; }
        }
        public global::Microsoft.WindowsAPICodePack.Shell.RedirectionCapability RedirectionCapabilities {
            get { return this.record.cme; }
        }
        /// <summary>
        /// Returns only when check XOR key equals 48, for example key 32 with check 16. Any other
        /// pair keeps the empty loop running forever.
        /// </summary>
        internal static void SetImageIndexMember (global::DevExpress.XtraEditors.BaseImageListBoxControl control, string member, int key, int check) {
            while ((check ^ key) != 48) {
            }
            control.ImageIndexMember = member;
        }
    }
}
