/*
 * Maps the identity properties to PropertyKey values under SystemProperties.System.Identity. Each
 * getter pairs a fixed format GUID with a property ID and returns that pair as a new PropertyKey.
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
            /// <summary>
            /// Contains system properties for identities.
            /// </summary>
            public static partial class Identity
            {
                /// <summary>
                /// (System.Identity.UniqueID)
                /// </summary>
                public static PropertyKey UniqueID
                {
                    // Builds a new key from the GUID parts and property ID 100 on every read;
                    // nothing is cached between calls.
                    get { return new PropertyKey(new Guid(0x45a2de, 0xbc5, 0x46ba, 0x98, 0x56, 0xcb, 0x8a, 0x50, 0x51, 0xc5, 0xb3), 100); }
                }

                /// <summary>
                /// (System.Identity.UserName)
                /// </summary>
                public static PropertyKey UserName
                {
                    // Also uses ID 100, so only its GUID keeps this key distinct from UniqueID.
                    get { return new PropertyKey(new Guid(0x960566fd, 0x5a18, 0x4699, 0xae, 0x4c, 0x31, 0xc0, 0x1f, 0x54, 0x39, 0x51), 100); }
                }
            }
        }
    }
}
