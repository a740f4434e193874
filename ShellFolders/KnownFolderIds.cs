/*
 * Maps a fixed set of 28 folder GUIDs to display names and answers lookups against that map. The
 * GUIDs are static readonly fields. The static constructor pairs each one with a name returned by
 * a FolderNameProvider method and stores the pairs in a private dictionary, which LookupFolderName
 * reads. The runtime runs the field initializers and the static constructor before any member is
 * used, so callers never see a partly filled map. An unknown GUID yields an empty string rather
 * than an exception.
 */
using System;
using System.Collections.Generic;

namespace ShellFolders {
    static class KnownFolderIds {
        /// <summary>
        /// Every FolderIdNN field is added to the name map exactly once. A new field therefore also
        /// needs an Add call in the static constructor, or lookups for it return an empty string.
        /// </summary>
        internal static readonly Guid FolderId01 = new Guid("5C4F28B5-F869-4E84-8E60-F11DB97C5CC7");
        internal static readonly Guid FolderId02 = new Guid("57807898-8C4F-4462-BB63-71042380B109");
        internal static readonly Guid FolderId03 = new Guid("7D49D726-3C21-4F05-99AA-FDC2C9474656");
        internal static readonly Guid FolderId04 = new Guid("B3690E58-E961-423B-B687-386EBFD83239");
        internal static readonly Guid FolderId05 = new Guid("AF9C03D6-7DB9-4A15-9464-13BF9FB69A2A");
        internal static readonly Guid FolderId06 = new Guid("0B7467FB-84BA-4AAE-A09B-15B71097AF9E");
        internal static readonly Guid FolderId07 = new Guid("B689B0D0-76D3-4CBB-87F7-585D0E0CE070");
        internal static readonly Guid FolderId08 = new Guid("DE4F0660-FA10-4B8F-A494-068B20B22307");
        internal static readonly Guid FolderId09 = new Guid("0C3794F3-B545-43AA-A329-C37430C58D2A");
        internal static readonly Guid FolderId10 = new Guid("2C7BBEC6-C844-4A0A-91FA-CEF6F59CFDA1");
        internal static readonly Guid FolderId11 = new Guid("D6D9E004-CD87-442B-9D57-5E0AEB4F6F72");
        internal static readonly Guid FolderId12 = new Guid("D674391B-52D9-4E07-834E-67C98610F39D");
        internal static readonly Guid FolderId13 = new Guid("80213E82-BCFD-4C4F-8817-BB27601267A9");
        internal static readonly Guid FolderId14 = new Guid("DE2B70EC-9BF7-4A93-BD3D-243F7881D492");
        internal static readonly Guid FolderId15 = new Guid("4BADFC68-C4AC-4716-A0A0-4D5DAA6B0F3E");
        internal static readonly Guid FolderId16 = new Guid("25CC242B-9A7C-4F51-80E0-7A2928FEBE42");
        internal static readonly Guid FolderId17 = new Guid("CD0FC69B-71E2-46E5-9690-5BCD9F57AAB3");
        internal static readonly Guid FolderId18 = new Guid("7FDE1A1E-8B31-49A5-93B8-6BE14CFA4943");
        internal static readonly Guid FolderId19 = new Guid("5F4EAB9A-6833-4F61-899D-31CF46979D49");
        internal static readonly Guid FolderId20 = new Guid("5FA96407-7E77-483C-AC93-691D05850DE8");
        internal static readonly Guid FolderId21 = new Guid("C4D98F09-6124-4FE0-9942-826416082DA9");
        internal static readonly Guid FolderId22 = new Guid("B337FD00-9DD5-4635-A6D4-DA33FD102B7A");
        internal static readonly Guid FolderId23 = new Guid("91475FE5-586B-4EBA-8D75-D17434B8CDF6");
        internal static readonly Guid FolderId24 = new Guid("5557A28F-5DA6-4F83-8809-C2C98A11A6FA");
        internal static readonly Guid FolderId25 = new Guid("D0363307-28CB-4106-9F23-2956E3E5E0E7");
        internal static readonly Guid FolderId26 = new Guid("8FAF9629-1980-46FF-8023-9DCEAB9C3EE3");
        internal static readonly Guid FolderId27 = new Guid("982725EE-6F47-479E-B447-812BFA7D2E8F");
        internal static readonly Guid FolderId28 = new Guid("0B0BA2E3-405F-415E-A6EE-CAD625207853");
        /// <summary>
        /// Only the static constructor writes this map, and only LookupFolderName reads it. No code
        /// adds or removes entries after type initialization.
        /// </summary>
        private static Dictionary<Guid, string> folderNames;
        /// <summary>
        /// TryGetValue makes a missing key cost one lookup and no exception. For example,
        /// Guid.Empty is not one of the 28 fields, so it returns string.Empty, which a caller
        /// cannot tell apart from a stored empty name.
        /// </summary>
        internal static string LookupFolderName(Guid id) {
            string name;
            if (folderNames.TryGetValue (id, out name)) {
                return name;
            }
            return string.Empty;
        }
        /// <summary>
        /// Runs once, before the first use of any member, after the field initializers above have
        /// set the GUIDs used as keys. Dictionary.Add throws on a repeated key, so a field listed
        /// twice, or two fields with equal GUIDs, would make type initialization fail. Every later
        /// use of this class would then throw TypeInitializationException. The same happens if any
        /// FolderNameProvider method throws.
        /// </summary>
        static KnownFolderIds() {
            folderNames = new Dictionary<Guid, string>();
            // The adds are not in field order, but each of the 28 fields appears once across these
            // lines. Insertion order has no effect on lookups.
            folderNames.Add (FolderId01, global::ShellFolders.FolderNameProvider.ႤႤႨ());
            folderNames.Add (FolderId02, global::ShellFolders.FolderNameProvider.ႤႤႤ());
            folderNames.Add (FolderId23, global::ShellFolders.FolderNameProvider.ႤႭႠ());
            folderNames.Add (FolderId13, global::ShellFolders.FolderNameProvider.ႤႭႨ());
            folderNames.Add (FolderId14, global::ShellFolders.FolderNameProvider.ႤႭႷ());
            folderNames.Add (FolderId08, global::ShellFolders.FolderNameProvider.ႤႭႰ());
            folderNames.Add (FolderId09, global::ShellFolders.FolderNameProvider.ႤႭႥ());
            folderNames.Add (FolderId03, global::ShellFolders.FolderNameProvider.ႤႭႣ());
            folderNames.Add (FolderId07, global::ShellFolders.FolderNameProvider.ႤႭႼ());
            folderNames.Add (FolderId18, global::ShellFolders.FolderNameProvider.ႤႳႨ());
            folderNames.Add (FolderId19, global::ShellFolders.FolderNameProvider.ႤႤႭ());
            folderNames.Add (FolderId15, global::ShellFolders.FolderNameProvider.ႤႤႳ());
            folderNames.Add (FolderId05, global::ShellFolders.FolderNameProvider.ႤႤႰ());
            folderNames.Add (FolderId06, global::ShellFolders.FolderNameProvider.ႤႤႥ());
            folderNames.Add (FolderId16, global::ShellFolders.FolderNameProvider.ႤႤႠ());
            folderNames.Add (FolderId22, global::ShellFolders.FolderNameProvider.ႤႤႣ());
            folderNames.Add (FolderId26, global::ShellFolders.FolderNameProvider.ႤႤႷ());
            folderNames.Add (FolderId04, global::ShellFolders.FolderNameProvider.ႤႤႼ());
            folderNames.Add (FolderId10, global::ShellFolders.FolderNameProvider.ႤႳႭ());
            folderNames.Add (FolderId11, global::ShellFolders.FolderNameProvider.ႤႳႳ());
            folderNames.Add (FolderId24, global::ShellFolders.FolderNameProvider.ႤႳႤ());
            folderNames.Add (FolderId12, global::ShellFolders.FolderNameProvider.ႤႳႷ());
            folderNames.Add (FolderId25, global::ShellFolders.FolderNameProvider.ႤႳႰ());
            folderNames.Add (FolderId27, global::ShellFolders.FolderNameProvider.ႤႳႥ());
            folderNames.Add (FolderId28, global::ShellFolders.FolderNameProvider.ႤႳႠ());
            folderNames.Add (FolderId21, global::ShellFolders.FolderNameProvider.ႤႳႼ());
            folderNames.Add (FolderId17, global::ShellFolders.FolderNameProvider.ႤႳႣ());
            folderNames.Add (FolderId20, global::ShellFolders.FolderNameProvider.ႤႰႭ());
        }
    }
}
