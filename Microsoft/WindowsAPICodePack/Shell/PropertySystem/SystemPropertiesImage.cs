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
            /// Contains system properties for Images.
            /// </summary>
            public static partial class Image
            {
                /// <summary>
                /// (System.Image.BitDepth) Notes: Ignored on set, we get this value from WIC. Type: UInt32 -or- VT_UI4
                /// </summary>
                public static PropertyKey BitDepth
                {
                    // Literals drop leading zeros without changing the GUID: 0x6444048 is
                    // 0x06444048 and 0xac is 0x00AC. This format ID serves HorizontalSize (3),
                    // HorizontalResolution (5), BitDepth (7), Dimensions (13) and ImageID (100).
                    get { return new PropertyKey(new Guid(0x6444048, 0xac, 0x4bc9, 0xbd, 0xd6, 0x61, 0xc, 0x8a, 0xd3, 0x26, 0x70), 7); }
                }

                /// <summary>
                /// (System.Image.ColorSpace) Type: UInt16 -or- VT_UI2
                /// </summary>
                public static PropertyKey ColorSpace
                {
                    // A PID need not be small or consecutive. 40961 (0xA001) is a valid 32-bit
                    // PID, and ResolutionUnit uses PID 100 under the same format ID.
                    get { return new PropertyKey(new Guid(0x14b81da1, 0xab, 0x48aa, 0x8b, 0x68, 0x0f, 0x1a, 0xd6, 0xa1, 0x67, 0xa8), 40961); }
                }

                /// <summary>
                /// (System.Image.CompressedBitsPerPixel) Type: Double -or- VT_R8
                /// </summary>
                public static PropertyKey CompressedBitsPerPixel
                {
                    // This format ID also backs VerticalResolution (PID 6).
                    get { return new PropertyKey(new Guid(0x364b6fa9, 0x37ab, 0x482a, 0xbe, 0x2b, 0xae, 0x2, 0xf6, 0x7, 0xb0, 0x75), 100); }
                }

                /// <summary>
                /// (System.Image.CompressedBitsPerPixelDenominator) Type: UInt32 -or- VT_UI4
                /// </summary>
                public static PropertyKey CompressedBitsPerPixelDenominator
                {
                    // 0x1f8844e is the 32-bit field 0x01F8844E. This format ID also backs
                    // VerticalSize (PID 4).
                    get { return new PropertyKey(new Guid(0x1f8844e, 0xbd68, 0x425d, 0x96, 0x17, 0x92, 0x30, 0xd7, 0x3c, 0x50, 0xdf), 100); }
                }

                /// <summary>
                /// (System.Image.CompressedBitsPerPixelNumerator) Type: UInt32 -or- VT_UI4
                /// </summary>
                public static PropertyKey CompressedBitsPerPixelNumerator
                {
                    get { return new PropertyKey(new Guid(0x3f8472b5, 0xe0af, 0x4db2, 0x80, 0x71, 0xc5, 0x3f, 0xe7, 0x6a, 0xe7, 0xce), 100); }
                }

                /// <summary>
                /// (System.Image.Compression) Type: UInt16 -or- VT_UI2
                /// </summary>
                public static PropertyKey Compression
                {
                    // PID 259 is 0x103.
                    get { return new PropertyKey(new Guid(0x3ed4dc76, 0x17c4, 0x47cb, 0xb6, 0x39, 0x38, 0x5a, 0x1c, 0x6c, 0xf2, 0x5f), 259); }
                }

                /// <summary>
                /// (System.Image.CompressionText) Type: String -or- VT_LPWSTR Format: Variable size, double-byte character support. The count of characters is limited only by the maximum size that can be set.
                /// </summary>
                public static PropertyKey CompressionText
                {
                    get { return new PropertyKey(new Guid(0x24735cf9, 0x6542, 0x42a1, 0x9c, 0x4, 0x9a, 0x20, 0x2, 0x23, 0x72, 0xb8), 100); }
                }

                /// <summary>
                /// (System.Image.Dimensions) This is a calculated value.
                /// </summary>
                public static PropertyKey Dimensions
                {
                    get { return new PropertyKey(new Guid(0x6444048, 0xac, 0x4bc9, 0xbd, 0xd6, 0x61, 0xc, 0x8a, 0xd3, 0x26, 0x70), 13); }
                }

                /// <summary>
                /// (System.Image.HorizontalResolution) Notes: Ignored on set, we get this value from WIC. Type: Double -or- VT_R8
                /// </summary>
                public static PropertyKey HorizontalResolution
                {
                    get { return new PropertyKey(new Guid(0x6444048, 0xac, 0x4bc9, 0xbd, 0xd6, 0x61, 0xc, 0x8a, 0xd3, 0x26, 0x70), 5); }
                }

                /// <summary>
                /// (System.Image.HorizontalSize) Notes: Ignored on set, we get this value from WIC. Type: UInt32 -or- VT_UI4
                /// </summary>
                public static PropertyKey HorizontalSize
                {
                    get { return new PropertyKey(new Guid(0x6444048, 0xac, 0x4bc9, 0xbd, 0xd6, 0x61, 0xc, 0x8a, 0xd3, 0x26, 0x70), 3); }
                }

                /// <summary>
                /// (System.Image.ImageID)
                /// </summary>
                public static PropertyKey ImageID
                {
                    get { return new PropertyKey(new Guid(0x6444048, 0xac, 0x4bc9, 0xbd, 0xd6, 0x61, 0xc, 0x8a, 0xd3, 0x26, 0x70), 100); }
                }

                /// <summary>
                /// (System.Image.ResolutionUnit) Notes: ResolutionUnit enum Type: UInt16 -or- VT_UI2
                /// </summary>
                public static PropertyKey ResolutionUnit
                {
                    // PID 100 under the format ID that ColorSpace uses (PID 40961).
                    get { return new PropertyKey(new Guid(0x14b81da1, 0xab, 0x48aa, 0x8b, 0x68, 0x0f, 0x1a, 0xd6, 0xa1, 0x67, 0xa8), 100); }
                }

                /// <summary>
                /// (System.Image.VerticalResolution) Notes: Ignored on set, we get this value from WIC. Type: Double -or- VT_R8
                /// </summary>
                public static PropertyKey VerticalResolution
                {
                    // This format ID is CompressedBitsPerPixel's, not the one HorizontalResolution
                    // uses. The two resolution keys differ in both GUID and PID.
                    get { return new PropertyKey(new Guid(0x364b6fa9, 0x37ab, 0x482a, 0xbe, 0x2b, 0xae, 0x2, 0xf6, 0x7, 0xb0, 0x75), 6); }
                }

                /// <summary>
                /// (System.Image.VerticalSize) Notes: Ignored on set, we get this value from WIC. Type: UInt32 -or- VT_UI4
                /// </summary>
                public static PropertyKey VerticalSize
                {
                    // This format ID is CompressedBitsPerPixelDenominator's, not the one
                    // HorizontalSize uses. The two size keys differ in both GUID and PID.
                    get { return new PropertyKey(new Guid(0x1f8844e, 0xbd68, 0x425d, 0x96, 0x17, 0x92, 0x30, 0xd7, 0x3c, 0x50, 0xdf), 4); }
                }
            }
        }
    }
}
