/*
 * Builds, once per process, a static registry of shell known folders, and adds per-instance alias
 * and disposal behaviour. The static constructor registers the desktop first and treats any
 * failure there as fatal. It then tries a series of further folders, each in its own try block, so
 * one failure skips only that folder. Finally it registers every string of a built list by parsing
 * it as a shell name. Each registration goes through SetKnownFolder, which indexes one KnownFolder
 * under up to three resolved names and under its PIDL hash.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Security;
using System.Security.Permissions;

using CALVETO.Localization;
using CALVETO.Organizer;
using App.Ui;

namespace CALVETO.Framework
{
    [Serializable]
    public partial class ShellPathInfo : PathInfo, ISerializable, IComparable, IDisposable
    {

        #region Constructor/Dispose

        [SecuritySafeCritical]
        static ShellPathInfo()
        {

            // Runs before anything else in the type initializer, so it is already in place for
            // every lookup and shell call that follows.
            IMessagesExtensions.RegisterAssemblyResolver();

            // Both maps must exist before the first SetKnownFolder call below, which writes into
            // them.
            knownFolderCache = new Dictionary<String, KnownFolder>();
            knownFoldersByHash = new Dictionary<Int32, List<KnownFolder>>();

            Separator = System.IO.Path.DirectorySeparatorChar.ToString();

            String canonical, localized1, virtual_reference;
            String path;

            // Desktop registration is mandatory: any exception is rethrown wrapped in
            // InvalidProgramException. That makes the type initializer fail, so every later use of
            // ShellPathInfo throws TypeInitializationException.
            try
            {
                canonical = LayoutHelpers.ReadCachedString(1431988784);
                localized1 = canonical;
                virtual_reference = WinFormsLocalizationModule.LookupString(2080427779);

                // Unlike the other folders, the desktop's file system path comes from Environment
                // rather than from its PIDL.
                path = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);

                PIDL pidl1 = new PIDL();
                pidl1.AttachPIDL(ShellNative.SHCloneSpecialIDList(IntPtr.Zero, 0, false)); // CSIDL_DESKTOP

                // localized1 first holds canonical as a placeholder and is then replaced by the
                // shell display name; if GetDisplayName throws, nothing is registered.
                localized1 = pidl1.GetDisplayName(1u);

                // Registration happens only when IsValidKey returns false for the display name.
                // The true flag makes SetKnownFolder also set DesktopKnown, so when the check
                // returns true, DesktopKnown stays null without any exception.
                if (!OrgController.IsValidKey(localized1, 826, 781))
                {
                    SetKnownFolder(canonical, localized1, virtual_reference, path, pidl1, true);
                }
            }
            catch (Exception e)
            {
                throw new InvalidProgramException(LayoutHelpers.ReadCachedString(1431988785), e);
            }

            // From here on each folder has an empty catch, so a folder whose lookup, parse or path
            // query throws is skipped silently and the remaining folders still register.
            try
            {

                // localized2 keeps the looked-up name for the canonical argument, because
                // localized1 is overwritten with the shell display name below.
                String localized2 = WinFormsLocalizationModule.LookupString(2080427776);
                localized1 = localized2;

                virtual_reference = WinFormsLocalizationModule.DecodeString(341851712);
                // Cleared so a path from the previous block cannot carry into this one; here the
                // path is read back from the PIDL.
                path = null;

                PIDL pidl2 = new PIDL();
                // This folder is located by parsing the virtual reference string as a shell name,
                // whereas the blocks below clone a special folder ID list by number.
                pidl2.SHParseDisplayName(virtual_reference);

                localized1 = pidl2.GetDisplayName(1u);
                path = pidl2.SHGetPathFromIDList();

                // Both values must fail IsValidKey for the folder to be registered; a true from
                // either check skips it.
                if (!OrgController.IsValidKey(localized1, 666, 685) &&
                    !OrgController.IsValidKey(path, 769, 822))
                {
                    SetKnownFolder(localized2, localized1, virtual_reference, path, pidl2);
                }
            }
            catch
            {
            }

            try
            {
                String localized2 = WinFormsLocalizationModule.DecodeString(341851713);
                localized1 = localized2;

                virtual_reference = LayoutHelpers.ReadCachedString(1431988786);
                path = null;

                PIDL pidl2 = new PIDL();
                pidl2.SHParseDisplayName(virtual_reference);

                localized1 = pidl2.GetDisplayName(1u);
                path = pidl2.SHGetPathFromIDList();

                if (!OrgController.IsValidKey(localized1, 174, 153) &&
                    !OrgController.IsValidKey(path, 327, 368))
                {
                    SetKnownFolder(localized2, localized1, virtual_reference, path, pidl2);
                }
            }
            catch
            {
            }

            // Same pattern as the blocks above, but with the looked-up name held in the outer
            // canonical variable and the ID list obtained by cloning a special folder.
            try
            {
                canonical = LayoutHelpers.ReadCachedString(1431988787);
                localized1 = canonical;

                virtual_reference = WinFormsLocalizationModule.GetLocalizedString(1938005735);
                path = null;

                PIDL pidl2 = new PIDL();
                pidl2.AttachPIDL(ShellNative.SHCloneSpecialIDList(IntPtr.Zero, 46, false)); // CSIDL_COMMON_DOCUMENTS

                localized1 = pidl2.GetDisplayName(1u);
                path = pidl2.SHGetPathFromIDList();

                if (!OrgController.IsValidKey(localized1, 919, 928) &&
                    !OrgController.IsValidKey(path, 974, 1017))
                {
                    SetKnownFolder(canonical, localized1, virtual_reference, path, pidl2);
                }
            }
            catch
            {
            }

            try
            {
                String localized2 = WinFormsLocalizationModule.GetLocalizedString(1938005736);
                localized1 = localized2;

                virtual_reference = OrgController.DecodeString(761513001);
                path = null;

                PIDL pidl2 = new PIDL();
                pidl2.AttachPIDL(ShellNative.SHCloneSpecialIDList(IntPtr.Zero, 13, false)); // CSIDL_MYMUSIC

                localized1 = pidl2.GetDisplayName(1u);
                path = pidl2.SHGetPathFromIDList();

                if (!OrgController.IsValidKey(localized1, 316, 267) &&
                    !OrgController.IsValidKey(path, 692, 643))
                {
                    SetKnownFolder(localized2, localized1, virtual_reference, path, pidl2);
                }
            }
            catch
            {
            }

            try
            {
                String localized2 = OrgController.DecodeString(761512982);
                localized1 = localized2;

                virtual_reference = WinFormsLocalizationModule.LookupString(2080427777);
                path = null;

                PIDL pidl2 = new PIDL();
                pidl2.AttachPIDL(ShellNative.SHCloneSpecialIDList(IntPtr.Zero, 53, false)); // CSIDL_COMMON_MUSIC

                localized1 = pidl2.GetDisplayName(1u);
                path = pidl2.SHGetPathFromIDList();

                if (!OrgController.IsValidKey(localized1, 649, 702) &&
                    !OrgController.IsValidKey(path, 540, 555))
                {
                    SetKnownFolder(localized2, localized1, virtual_reference, path, pidl2);
                }
            }
            catch
            {
            }

            try
            {
                String localized2 = WinFormsLocalizationModule.LookupString(2080427782);
                localized1 = localized2;

                virtual_reference = WinFormsLocalizationModule.DecodeString(341851726);
                path = null;

                PIDL pidl2 = new PIDL();
                pidl2.AttachPIDL(ShellNative.SHCloneSpecialIDList(IntPtr.Zero, 39, false)); // CSIDL_MYPICTURES

                localized1 = pidl2.GetDisplayName(1u);
                path = pidl2.SHGetPathFromIDList();

                if (!OrgController.IsValidKey(localized1, 290, 277) &&
                    !OrgController.IsValidKey(path, 755, 708))
                {
                    SetKnownFolder(localized2, localized1, virtual_reference, path, pidl2);
                }
            }
            catch
            {
            }

            try
            {
                String localized2 = WinFormsLocalizationModule.DecodeString(341851727);
                localized1 = localized2;

                virtual_reference = LayoutHelpers.ReadCachedString(1431988788);
                path = null;

                PIDL pidl2 = new PIDL();
                pidl2.AttachPIDL(ShellNative.SHCloneSpecialIDList(IntPtr.Zero, 54, false)); // CSIDL_COMMON_PICTURES

                localized1 = pidl2.GetDisplayName(1u);
                path = pidl2.SHGetPathFromIDList();

                if (!OrgController.IsValidKey(localized1, 947, 900) &&
                    !OrgController.IsValidKey(path, 855, 864))
                {
                    SetKnownFolder(localized2, localized1, virtual_reference, path, pidl2);
                }
            }
            catch
            {
            }

            try
            {
                canonical = LayoutHelpers.ReadCachedString(1431988789);
                localized1 = canonical;

                virtual_reference = WinFormsLocalizationModule.GetLocalizedString(1938005737);
                path = null;

                PIDL pidl2 = new PIDL();
                pidl2.AttachPIDL(ShellNative.SHCloneSpecialIDList(IntPtr.Zero, 14, false)); // CSIDL_MYVIDEO

                localized1 = pidl2.GetDisplayName(1u);
                path = pidl2.SHGetPathFromIDList();

                if (!OrgController.IsValidKey(localized1, 53, 2) &&
                    !OrgController.IsValidKey(path, 324, 371))
                {
                    SetKnownFolder(canonical, localized1, virtual_reference, path, pidl2);
                }
            }
            catch
            {
            }

            try
            {
                String localized2 = WinFormsLocalizationModule.GetLocalizedString(1938005738);
                localized1 = localized2;

                virtual_reference = OrgController.DecodeString(761512983);
                path = null;

                PIDL pidl2 = new PIDL();
                pidl2.AttachPIDL(ShellNative.SHCloneSpecialIDList(IntPtr.Zero, 55, false)); // CSIDL_COMMON_VIDEO

                localized1 = pidl2.GetDisplayName(1u);
                path = pidl2.SHGetPathFromIDList();

                if (!OrgController.IsValidKey(localized1, 192, 247) &&
                    !OrgController.IsValidKey(path, 395, 444))
                {
                    SetKnownFolder(localized2, localized1, virtual_reference, path, pidl2);
                }
            }
            catch
            {
            }

            // Each string is parsed as a shell name and registered with no IsValidKey check; a
            // string that fails to parse or to yield a display name is skipped by the empty catch.
            foreach (String virtualPath in UiHelpers.BuildStringList(486, 508))
            {
                try
                {
                    PIDL pidl2 = new PIDL();
                    pidl2.SHParseDisplayName(virtualPath);

                    String canonicalName = ControlHelpers.BuildKeyString(virtualPath, LayoutHelpers.ReadCachedString(1431988790), null, 711, 642);
                    String localized2 = pidl2.GetDisplayName(1u);
                    // This second display name, obtained with a different flag value, becomes the
                    // virtual reference, while virtualPath itself fills the path slot.
                    String localized3 = pidl2.GetDisplayName(32769u);

                    SetKnownFolder(canonicalName, localized2, localized3, virtualPath, pidl2);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Runs Dispose(true) first, then passes this instance to LocalizeControl.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            WinFormsLocalizationModule.LocalizeControl(this, 689, 719);
        }

        #endregion

        #region Known folders

        /// <summary>
        /// Builds one KnownFolder and indexes it twice: by up to three resolved names in
        /// knownFolderCache and by PIDL hash in knownFoldersByHash. Name keys overwrite earlier
        /// entries, so the last folder registered under a name wins. If two of the three names
        /// resolve to the same key, the cache gains fewer than three entries.
        /// </summary>
        public static void SetKnownFolder(String canonical, String localized, String virtual_reference, String path, PIDL pidl, Boolean it_is_desktop = false)
        {
            KnownFolder known = new KnownFolder();
            known.Canonical = canonical;
            known.Localized = localized;
            known.VirtualReference = virtual_reference;
            known.Path = path;
            known.PidlContainer = pidl;
            // The hash is computed from the same raw Pidl value that is stored next to its
            // container.
            known.PidlHash = PIDL.GetPidlHash(pidl.Pidl);
            known.Pidl = pidl.Pidl;

            knownFolderCache[OrgController.ResolveName(localized, 876, 816)] = known;
            knownFolderCache[OrgController.ResolveName(canonical, 279, 331)] = known;
            knownFolderCache[OrgController.ResolveName(virtual_reference, 358, 314)] = known;

            // TryGetValue leaves sameHash null for a new hash, so a list is created and stored
            // before adding. For example, two folders with hash 42 end up in one list of two. The
            // same folder registered twice also appears twice.
            List<KnownFolder> sameHash = null;
            knownFoldersByHash.TryGetValue(known.PidlHash, out sameHash);

            if (sameHash == null)
            {
                sameHash = new List<KnownFolder>();
                knownFoldersByHash[known.PidlHash] = sameHash;
            }

            sameHash.Add(known);

            // Only the desktop call in the static constructor passes true; any later call with
            // true replaces DesktopKnown.
            if (it_is_desktop)
            {
                DesktopKnown = known;
            }
        }

        #endregion

        #region Private variables

        private Boolean isDisposed;
        private Boolean isDisposed2;

        /// <summary>
        /// Stays null when the desktop was not registered, that is, when IsValidKey returned true
        /// for its display name.
        /// </summary>
        public static KnownFolder DesktopKnown;
        /// <summary>
        /// Holds the platform directory separator as a one-character string, set in the static
        /// constructor.
        /// </summary>
        public static String Separator;

        /// <summary>
        /// Keyed by names after OrgController.ResolveName, so a lookup only hits if its key is
        /// resolved the same way.
        /// </summary>
        private static Dictionary<String, KnownFolder> knownFolderCache;
        /// <summary>
        /// Keyed by PIDL.GetPidlHash; each list holds every registered folder with that hash, so
        /// hash equality alone does not pick out one folder.
        /// </summary>
        private static Dictionary<Int32, List<KnownFolder>> knownFoldersByHash;
        private static Func<String, ShellPathInfo> pathFactory;

        private String alias;
        private String parsePathValue;
        private String displayPathText;
        private String customData;
        private Boolean displayNameSet;

        private ShellPathInfo cachedParent;

        #endregion

        #region Properties

        /// <summary> Псевдоним </summary>
        public String Alias
        {
            get
            {
                // Returns the explicit alias when set, otherwise DisplayPath; assigning null
                // restores the fallback.
                return alias ?? DisplayPath;
            }
            set
            {
                alias = value;
            }
        }

        #region PIDL, Unmanaged

        private PIDL GetPidl()
        {
            // Returns the stored item ID list field itself, not a copy.
            return itemIdList;
        }

        #endregion

        #endregion
    }
}
