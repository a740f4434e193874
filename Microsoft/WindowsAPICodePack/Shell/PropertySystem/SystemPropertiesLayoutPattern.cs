/*
 * Adds the layout-pattern keys to the same partial SystemProperties.System tree. Both keys use one
 * format GUID, so the property ID is the only part that separates them.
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
            //// <summary>Properties group for LayoutPattern</summary>
            public static partial class LayoutPattern
            {
                /// <summary>
                /// (System.LayoutPattern.ContentViewModeForBrowse) Type: UInt32 -or- VT_UI4
                /// </summary>
                public static PropertyKey ContentViewModeForBrowse
                {
                    // Property ID 500 under the shared GUID; the key is built anew on every read.
                    get { return new PropertyKey(new Guid(0xfcdfc236, 0xd3e5, 0x4c5f, 0xbd, 0x3a, 0x4b, 0xf1, 0x65, 0x4d, 0xaa, 0x58), 500); }
                }

                /// <summary>
                /// (System.LayoutPattern.ContentViewModeForSearch) Type: UInt32 -or- VT_UI4
                /// </summary>
                public static PropertyKey ContentViewModeForSearch
                {
                    // Same GUID as ContentViewModeForBrowse. ID 501 rather than 500 is the only
                    // difference, so changing either ID could make the two keys identical.
                    get { return new PropertyKey(new Guid(0xfcdfc236, 0xd3e5, 0x4c5f, 0xbd, 0x3a, 0x4b, 0xf1, 0x65, 0x4d, 0xaa, 0x58), 501); }
                }

            }
        }
    }
}
