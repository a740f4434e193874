/*
 * Adds the Journal keys to the same partial SystemProperties.System tree. Each getter returns a
 * new PropertyKey built from a format GUID and a property ID.
 */
using System;
using Microsoft.WindowsAPICodePack.Shell.PropertySystem;

namespace Microsoft.WindowsAPICodePack.Shell.PropertySystem
{
    //// <summary>Properties group for System</summary>
    public static partial class SystemProperties
    {
        public static partial class System
        {
            //// <summary>Properties group for Journal</summary>
            public static partial class Journal
            {
                /// <summary>
                /// (System.Journal.Contacts) Type: VT_VECTOR | VT_BSTR
                /// </summary>
                public static PropertyKey Contacts
                {
                    // Rebuilt on each read from its GUID components and property ID 100.
                    get { return new PropertyKey(new Guid(0xdea7c82c, 0x1d89, 0x4a66, 0x94, 0x27, 0xa4, 0xe3, 0xde, 0xbd, 0xcb, 0x78), 100); }
                }

                /// <summary>
                /// (System.Journal.EntryType) Type: VT_VECTOR | VT_BSTR
                /// </summary>
                public static PropertyKey EntryType
                {
                    // Shares ID 100 with Contacts, so only its GUID keeps the two keys apart.
                    get { return new PropertyKey(new Guid(0x95beb1fc, 0x326d, 0x437b, 0x9f, 0x9e, 0xd9, 0x52, 0x6e, 0xb7, 0x09, 0x40), 100); }
                }

            }
        }
    }
}
