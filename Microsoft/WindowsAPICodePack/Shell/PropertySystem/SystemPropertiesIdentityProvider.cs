/*
 * Adds the identity-provider keys to the same partial SystemProperties.System tree. Each read-only
 * property returns a PropertyKey made from a fixed format GUID and a property ID.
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
            /// Contails properties for IdentityProviders.
            /// </summary>
            public static partial class IdentityProvider
            {
                /// <summary>
                /// (System.IdentityProvider.Name)
                /// </summary>
                public static PropertyKey Name
                {
                    // The key is rebuilt from the GUID components and ID 100 each time the
                    // property is read.
                    get { return new PropertyKey(new Guid(0x5b0f123b, 0x7ffb, 0x46a6, 0x90, 0xfa, 0xfe, 0x15, 0x6, 0x14, 0xe0, 0xeb), 100); }
                }

                /// <summary>
                /// (System.IdentityProvider.Picture)
                /// </summary>
                public static PropertyKey Picture
                {
                    // It shares ID 100 with Name but has its own GUID, and that GUID is what tells
                    // the two keys apart.
                    get { return new PropertyKey(new Guid(0x29a98ecf, 0xf652, 0x4938, 0x8e, 0x8b, 0x93, 0x4e, 0x28, 0xd6, 0x48, 0x2), 100); }
                }

            }
        }
    }
}
