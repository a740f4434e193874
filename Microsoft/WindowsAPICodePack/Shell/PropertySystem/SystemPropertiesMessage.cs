using System;
using Microsoft.WindowsAPICodePack.Shell.PropertySystem;

namespace Microsoft.WindowsAPICodePack.Shell.PropertySystem
{
    /// <summary>
    /// Contains system properties for groups.
    /// </summary>
    public static partial class SystemProperties
    {
        public static partial class System
        {
            /// <summary>
            /// Contains system properties for messages.
            /// </summary>
            public static partial class Message
            {
                /// <summary>
                /// (System.Message.AttachmentContents) Type: VT_VECTOR | VT_LPWSTR
                /// </summary>
                public static PropertyKey AttachmentContents
                {
                    // The byte literal 0x1 is 0x01.
                    get { return new PropertyKey(new Guid(0x3143bf7c, 0x80a8, 0x4854, 0x88, 0x80, 0xe2, 0xe4, 0x1, 0x89, 0xdd, 0xab), 100); }
                }

                /// <summary>
                /// (System.Message.AttachmentNames) System.Message.AttachmentNames are the file names of the attachments that are represented by the AttachmentContents. The values are indexed in the same way to form a complete property. The file names in System.ItemPathDisplay are the same as if these files were saved to the hard drive.
                /// </summary>
                public static PropertyKey AttachmentNames
                {
                    get { return new PropertyKey(new Guid(0x4c467dbf, 0xb1f0, 0x4c1f, 0x80, 0x6, 0xe5, 0xb1, 0x56, 0x56, 0xff, 0xd2), 21); }
                }

                /// <summary>
                /// (System.Message.BccAddress) Type: VT_VECTOR | VT_LPWSTR
                /// </summary>
                public static PropertyKey BccAddress
                {
                    // Bcc addresses (PID 2) and Bcc names (PID 3) are separate keys with separate
                    // GUIDs. Reading one never yields the other.
                    get { return new PropertyKey(new Guid(0xc8ea94f0, 0xa9e3, 0x4969, 0xa9, 0xf1, 0xd8, 0x3a, 0xfa, 0xb8, 0xdb, 0xce), 2); }
                }

                /// <summary>
                /// (System.Message.BccName) Type: VT_VECTOR | VT_LPWSTR
                /// </summary>
                public static PropertyKey BccName
                {
                    get { return new PropertyKey(new Guid(0xe3e0584c, 0xb788, 0x4a5a, 0xbb, 0x20, 0x7f, 0x5a, 0x44, 0xc9, 0xac, 0xdd), 3); }
                }

                /// <summary>
                /// (System.Message.CcAddress) Type: VT_VECTOR | VT_LPWSTR
                /// </summary>
                public static PropertyKey CcAddress
                {
                    // Cc addresses (PID 4) and Cc names (PID 5) are also split across two GUIDs.
                    get { return new PropertyKey(new Guid(0xdc6f8e31, 0x724f, 0x46d0, 0x88, 0xfe, 0xf0, 0xba, 0xaa, 0xe1, 0xfc, 0xf7), 4); }
                }

                /// <summary>
                /// (System.Message.CcName) Type: VT_VECTOR | VT_LPWSTR
                /// </summary>
                public static PropertyKey CcName
                {
                    get { return new PropertyKey(new Guid(0x9bc9ded6, 0x923c, 0x42b0, 0xa6, 0xe5, 0x44, 0x8a, 0xab, 0xd0, 0x2f, 0xbe), 5); }
                }

                /// <summary>
                /// (System.Message.ConversationID) Type: String -or- VT_LPWSTR Format: Variable size, double-byte character support. The count of characters is limited only by the maximum size that can be set.
                /// </summary>
                public static PropertyKey ConversationID
                {
                    // The final byte literal 0xd is 0x0D.
                    get { return new PropertyKey(new Guid(0x96e66d03, 0x0429, 0x4bbc, 0xb2, 0x48, 0x71, 0x5, 0xde, 0x34, 0xc0, 0xd), 100); }
                }

                /// <summary>
                /// (System.Message.ConversationIndex) Type: FileTime -or- VT_FILETIME Format: System.FileTime.
                /// </summary>
                public static PropertyKey ConversationIndex
                {
                    // This key uses PID 101, not 100.
                    get { return new PropertyKey(new Guid(0xdc611e4c, 0xc0d7, 0x4e17, 0xb3, 0x39, 0xf6, 0x9e, 0xd6, 0x9, 0x1c, 0x24), 101); }
                }

                /// <summary>
                /// (System.Message.DateReceived) Type: DateTime -or- VT_DATE Format: Date/Time.
                /// </summary>
                public static PropertyKey DateReceived
                {
                    // 0x755db4c is the 32-bit field 0x0755DB4C.
                    get { return new PropertyKey(new Guid(0x755db4c, 0x4a8c, 0x4ce3, 0x8a, 0xc7, 0xe2, 0xf6, 0x9e, 0x1f, 0xbd, 0x3d), 20); }
                }

                /// <summary>
                /// (System.Message.DateSent) Type: DateTime -or- VT_DATE Format: Date/Time.
                /// </summary>
                public static PropertyKey DateSent
                {
                    // PID 19 here and PID 20 on DateReceived sit under different GUIDs, so neither
                    // PID alone identifies a date.
                    get { return new PropertyKey(new Guid(0x9e8389fd, 0xa7d9, 0x418d, 0x95, 0x9, 0xb1, 0xfa, 0x6c, 0x49, 0x3a, 0xc1), 19); }
                }
            }
        }
    }
}
