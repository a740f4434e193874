using System;
using Microsoft.WindowsAPICodePack.Shell.PropertySystem;

namespace Microsoft.WindowsAPICodePack.Shell.PropertySystem
{
    //// <summary>Properties group for System</summary>
    public static partial class SystemProperties
    {
        public static partial class System
        {
            //// <summary>Properties group for Link</summary>
            public static partial class Link
            {
                /// <summary>
                /// (System.Link.Arguments)
                /// </summary>
                public static PropertyKey Arguments
                {
                    // The byte literals 0xc and 0xd are 0x0C and 0x0D.
                    get { return new PropertyKey(new Guid(0x436f2667, 0x14e2, 0x4feb, 0xb3, 0xc, 0x32, 0xd1, 0xfa, 0x4c, 0xd5, 0xd), 100); }
                }

                /// <summary>
                /// (System.Link.Comment)
                /// </summary>
                public static PropertyKey Comment
                {
                    // PID 5 under a format ID that no other Link key here uses.
                    get { return new PropertyKey(new Guid(0x1e0cd060, 0x87c8, 0x4b1a, 0xa9, 0xc6, 0x5a, 0xbd, 0xe3, 0x3f, 0xae, 0x78), 5); }
                }

                /// <summary>
                /// (System.Link.DateVisited) Notes: Last date the user accessed this link. Type: DateTime -or- VT_DATE Format: Date/Time.
                /// </summary>
                public static PropertyKey DateVisited
                {
                    // Shared with Description (21) and Media.ProtectionType (38).
                    get { return new PropertyKey(new Guid(0x5cbf2787, 0x48cf, 0x4208, 0xb9, 0x3, 0x50, 0x50, 0x6f, 0xaf, 0x89, 0x6f), 23); }
                }

                /// <summary>
                /// (System.Link.Description) Notes: File description. This is the 'description' of the file as used for sorting in shell folders.
                /// </summary>
                public static PropertyKey Description
                {
                    get { return new PropertyKey(new Guid(0x5cbf2787, 0x48cf, 0x4208, 0xb9, 0x3, 0x50, 0x50, 0x6f, 0xaf, 0x89, 0x6f), 21); }
                }

                /// <summary>
                /// (System.Link.Status) Notes: Indicates whether the file named by the Target Parsing Path property exists. Possible values: 0 - indicates that the target file exists). 2 - indicates that the network path exists but the file does not exist. 1223 - indicates that the network path does not exist ("Folder not found" error). A LinkStatus value of 0 indicates the target exists. LinkStatus cannot be set to an arbitrary value, and can only be cleared; that is, assigned a value = 0. Type: UInt32 -or- VT_UI4 Format: System.Link.Status
                /// </summary>
                public static PropertyKey Status
                {
                    // This GUID differs from TargetParsingPath (…0x9b) and TargetSFGAOFlags
                    // (…0x9e) only in its last byte (…0x9a). These are three distinct format IDs,
                    // and one wrong byte reads another property with no error.
                    get { return new PropertyKey(new Guid(0xb9b4b3fc, 0x2b51, 0x4a42, 0xb5, 0xd8, 0x32, 0x4c, 0xb0, 0x92, 0x27, 0x9a), 3); }
                }

                /// <summary>
                /// (System.Link.TargetExtension) Type: String -or- VT_LPWSTR Format: Variable size, double-byte character support. The count of characters is limited only by the maximum size that can be set.
                /// </summary>
                public static PropertyKey TargetExtension
                {
                    get { return new PropertyKey(new Guid(0x7ecc165b, 0xab35, 0x4ef5, 0xa3, 0x24, 0x25, 0x95, 0xe9, 0x51, 0x89, 0xc1), 2); }
                }

                /// <summary>
                /// (System.Link.TargetParsingPath) Notes: The absolute (canonical) parsing path, including the file name, to the target of the Shell link.
                /// </summary>
                public static PropertyKey TargetParsingPath
                {
                    // Last byte 0x9b; only this byte separates the GUID from Status's (…0x9a).
                    get { return new PropertyKey(new Guid(0xb9b4b3fc, 0x2b51, 0x4a42, 0xb5, 0xd8, 0x32, 0x4c, 0xb0, 0x92, 0x27, 0x9b), 2); }
                }

                /// <summary>
                /// (System.Link.TargetSFGAOFlags) Notes: The SFGAOF flags of the target of the Shell link. This indicates the capabilities of the target, such as whether it can be renamed. Possible SFGAOF values are listed in ShlObj.h. Type: UInt32 -or- VT_UI4
                /// </summary>
                public static PropertyKey TargetSFGAOFlags
                {
                    // Last byte 0x9e. The value is an SFGAO bit mask, so test individual bits
                    // rather than comparing the whole number.
                    get { return new PropertyKey(new Guid(0xb9b4b3fc, 0x2b51, 0x4a42, 0xb5, 0xd8, 0x32, 0x4c, 0xb0, 0x92, 0x27, 0x9e), 8); }
                }

                /// <summary>
                /// (System.Link.TargetSFGAOFlagsStrings) Notes: The SFGAOF flags of the target of the Shell link as strings. This is the text form of the capabilities of the target, as defined by SFGAOF.
                /// </summary>
                public static PropertyKey TargetSFGAOFlagsStrings
                {
                    // The byte literal 0x5 is 0x05.
                    get { return new PropertyKey(new Guid(0xd6942081, 0xd53b, 0x443d, 0xad, 0x47, 0x5e, 0x5, 0x9d, 0x9c, 0xd2, 0x7a), 3); }
                }

                /// <summary>
                /// (System.Link.TargetUrl) Notes: The Uniform Resource Locator (URL) of the target of the item.
                /// </summary>
                public static PropertyKey TargetUrl
                {
                    get { return new PropertyKey(new Guid(0x7ecc165b, 0xab35, 0x4ef5, 0xa3, 0x24, 0x25, 0x95, 0xe9, 0x51, 0x89, 0xc1), 2); }
                }

            }
        }
    }
}
