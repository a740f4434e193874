using System;
using Microsoft.WindowsAPICodePack.Shell.PropertySystem;

namespace Microsoft.WindowsAPICodePack.Shell.PropertySystem
{
    //// <summary>Properties group for System</summary>
    public static partial class SystemProperties
    {
        public static partial class System
        {
            //// <summary>Properties group for Media</summary>
            public static partial class Media
            {
                /// <summary>
                /// (System.Media.AuthorUrl) Notes: Indicates the URL to the artist of this content. Format: Unicode string. UTF-16 encoded. Variable size, double-byte character support. The count of characters is limited only by the maximum size that can be set.
                /// </summary>
                public static PropertyKey AuthorUrl
                {
                    // This format ID also backs PromotionUrl (PID 33) and Writer (PID 23). Only
                    // PID 32 tells this key apart, so changing the PID alone turns it into a
                    // different property.
                    get { return new PropertyKey(new Guid(0x5773bf8b, 0x1822, 0x4fc8, 0xa7, 0x8f, 0x8e, 0x9, 0x9b, 0x5f, 0x64, 0x72), 32); }
                }

                /// <summary>
                /// (System.Media.AverageLevel) Notes: Indicates the average audio level of the file through out the entire duration. Type: UInt32 -or- VT_UI4
                /// </summary>
                public static PropertyKey AverageLevel
                {
                    // Each read builds a new key from these literals and keeps nothing in a static
                    // field, so there is no initialization order to respect. The leading zero in
                    // 0x09EDD5B6 is cosmetic: the value equals 0x9EDD5B6.
                    get { return new PropertyKey(new Guid(0x09EDD5B6, 0xB301, 0x43C5, 0x99, 0x90, 0xD0, 0x03, 0x02, 0xEF, 0xFD, 0x46), 100); }
                }

                /// <summary>
                /// (System.Media.ClassPrimaryID) Notes: Classification ID for stream. Type: Guid -or- VT_CLSID
                /// </summary>
                public static PropertyKey ClassPrimaryID
                {
                    // This format ID is shared by six Media keys: PIDs 13, 15, 16, 35, 39 and 41.
                    // Editing any byte here moves only this key, leaving its siblings on the old
                    // GUID.
                    get { return new PropertyKey(new Guid(0x20fdd5f4, 0x2f44, 0x49dc, 0x98, 0xd8, 0x33, 0x69, 0xf9, 0x9c, 0x8f, 0x84), 13); }
                }

                /// <summary>
                /// (System.Media.ClassSecondaryID) Notes: Class ID for data carried in the stream. Type: Guid -or- VT_CLSID
                /// </summary>
                public static PropertyKey ClassSecondaryID
                {
                    // Shared with ProviderStyle, which uses PID 40; PID 14 selects this key.
                    get { return new PropertyKey(new Guid(0x93d4e338, 0x8d8d, 0x4f2b, 0xa0, 0xec, 0x66, 0xd3, 0xaf, 0xb5, 0xcf, 0x4b), 14); }
                }

                /// <summary>
                /// (System.Media.CollectionGroupID)
                /// </summary>
                public static PropertyKey CollectionGroupID
                {
                    get { return new PropertyKey(new Guid(0x92a74e32, 0x12f5, 0x4502, 0xa4, 0xbf, 0x1e, 0x5f, 0x60, 0xff, 0x49, 0xa4), 24); }
                }

                /// <summary>
                /// (System.Media.CollectionID)
                /// </summary>
                public static PropertyKey CollectionID
                {
                    get { return new PropertyKey(new Guid(0x9e07f013, 0x994e, 0x4ff1, 0x89, 0xef, 0xe0, 0xd3, 0x8c, 0xb6, 0x9b, 0x97), 25); }
                }

                /// <summary>
                /// (System.Media.ContentDistributor)
                /// </summary>
                public static PropertyKey ContentDistributor
                {
                    // Short byte literals keep their value: 0x6 is the byte 0x06. Each of the last
                    // eight arguments is exactly one byte.
                    get { return new PropertyKey(new Guid(0x9a8ecb7c, 0xf8db, 0x4108, 0xb4, 0xf1, 0xea, 0x6, 0xa6, 0x8b, 0xd3, 0xec), 18); }
                }

                /// <summary>
                /// (System.Media.ContentID) Notes: Indicates the CRID (Content Reference ID) of the content.
                /// </summary>
                public static PropertyKey ContentID
                {
                    get { return new PropertyKey(new Guid(0x6b255eb8, 0x7e5a, 0x4a69, 0xaf, 0xed, 0x5f, 0xc4, 0x31, 0x4c, 0x95, 0x76), 26); }
                }

                /// <summary>
                /// (System.Media.CreatorApplication) Notes: Represents the name of application created the Data source. Example values are 'Windows Media Center' and 'BDA Recorder'.
                /// </summary>
                public static PropertyKey CreatorApplication
                {
                    // Shared with MetadataContentProvider, which uses PID 17; PID 27 selects this
                    // key.
                    get { return new PropertyKey(new Guid(0x2598d2fb, 0x5569, 0x4367, 0x95, 0xdf, 0x5d, 0xf3, 0x54, 0x72, 0x4a, 0xeb), 27); }
                }

                /// <summary>
                /// (System.Media.CreatorApplicationVersion) Notes: Represents the version number of the program that created the data in the source file. Example value is '5.1.2600.0'.
                /// </summary>
                public static PropertyKey CreatorApplicationVersion
                {
                    // 0xe85bb108 exceeds int.MaxValue (0x7FFFFFFF), so C# binds this call to the
                    // Guid(uint, ushort, ushort, byte...) overload, which yields the same 16
                    // bytes. This format ID also carries Producer (22), Subtitle (38), UserWebUrl
                    // (34) and Year (5).
                    get { return new PropertyKey(new Guid(0xe85bb108, 0x12b4, 0x43a7, 0xb6, 0x75, 0xb5, 0x72, 0xc7, 0x25, 0x84, 0xb1), 28); }
                }

                /// <summary>
                /// (System.Media.DateEncoded) Notes: A Date. Example values are '2004-01-01T08:00:00.000Z' and '2004-01-01T09:00:00+08:00'. Type: DateTime -or- VT_DATE Format: Date/Time.
                /// </summary>
                public static PropertyKey DateEncoded
                {
                    get { return new PropertyKey(new Guid(0x2e4b640d, 0x5019, 0x46d8, 0x88, 0x81, 0x55, 0x41, 0x4c, 0xc5, 0xca, 0xa7), 100); }
                }

                /// <summary>
                /// (System.Media.DateReleased) Notes: Example values are '2004-01-01T08:00:00.000Z' and '2004-01-01T09:00:00+08:00'. Type: String -or- VT_LPWSTR Format: Date/Time.
                /// </summary>
                public static PropertyKey DateReleased
                {
                    get { return new PropertyKey(new Guid(0xde41cc29, 0x6971, 0x4290, 0xb4, 0x72, 0xf5, 0x9f, 0x2e, 0x25, 0x1, 0x68), 100); }
                }

                /// <summary>
                /// (System.Media.Duration) Notes: Duration of the file. String value formatted as per Nano2String(). Type: UInt64 -or- VT_UI8 Format: System.FileTime.
                /// </summary>
                public static PropertyKey Duration
                {
                    // The value is a UInt64 in FileTime units of 100 nanoseconds; for example, 3
                    // minutes is 180 × 10,000,000 = 1,800,000,000. The GUID starts 0x64440490,
                    // which is distinct from the Image group's 0x06444048.
                    get { return new PropertyKey(new Guid(0x64440490, 0x4c8b, 0x11d1, 0x8b, 0x70, 0x08, 0x00, 0x36, 0xb1, 0x1a, 0x03), 3); }
                }

                /// <summary>
                /// (System.Media.DVDID)
                /// </summary>
                public static PropertyKey DVDID
                {
                    // PID 15 under the format ID that ClassPrimaryID uses.
                    get { return new PropertyKey(new Guid(0x20fdd5f4, 0x2f44, 0x49dc, 0x98, 0xd8, 0x33, 0x69, 0xf9, 0x9c, 0x8f, 0x84), 15); }
                }

                /// <summary>
                /// (System.Media.EncodedBy) Notes: Indicates the name of the person or organization that encoded the file. Type: String -or- VT_LPWSTR Format: Variable size, double-byte character support. The count of characters is limited only by the maximum size that can be set.
                /// </summary>
                public static PropertyKey EncodedBy
                {
                    get { return new PropertyKey(new Guid(0xf20895e5, 0xace4, 0x43b2, 0xb1, 0xd1, 0xcb, 0xc9, 0x58, 0x1f, 0x19, 0x57), 36); }
                }

                /// <summary>
                /// (System.Media.EncodingSettings) Type: VT_LPWSTR Format: Variable size, double-byte character support. The count of characters is limited only by the maximum size that can be set.
                /// </summary>
                public static PropertyKey EncodingSettings
                {
                    get { return new PropertyKey(new Guid(0x5002c1e9, 0x352a, 0x42a3, 0x8c, 0xc5, 0xd0, 0x42, 0x7b, 0x2c, 0xcc, 0x94), 37); }
                }

                /// <summary>
                /// (System.Media.FrameCount) Notes: Holds an unsigned integer that indicates the frame count for the video clip.
                /// </summary>
                public static PropertyKey FrameCount
                {
                    get { return new PropertyKey(new Guid(0x6cdfc271, 0x3223, 0x46b8, 0x80, 0x88, 0x75, 0x95, 0x91, 0xb7, 0xcd, 0x1e), 12); }
                }

                /// <summary>
                /// (System.Media.MCDI) Notes: Binary data blob containing the MCDI (Media Compact Disc Information data as defined in the Red Book Audio CD standard) that was captured when the audio source was retrieved from an audio CD.
                /// </summary>
                public static PropertyKey MCDI
                {
                    // PID 16 under the format ID that ClassPrimaryID uses.
                    get { return new PropertyKey(new Guid(0x20fdd5f4, 0x2f44, 0x49dc, 0x98, 0xd8, 0x33, 0x69, 0xf9, 0x9c, 0x8f, 0x84), 16); }
                }

                /// <summary>
                /// (System.Media.MetadataContentProvider) Indicates who provided the metadata for this file. Type: String -or- VT_LPWSTR Format: Variable size, double-byte character support. The count of characters is limited only by the maximum size that can be set.
                /// </summary>
                public static PropertyKey MetadataContentProvider
                {
                    // PID 17 under the format ID that CreatorApplication uses.
                    get { return new PropertyKey(new Guid(0x2598d2fb, 0x5569, 0x4367, 0x95, 0xdf, 0x5d, 0xf3, 0x54, 0x72, 0x4a, 0xeb), 17); }
                }

                /// <summary>
                /// (System.Media.Producer) Indicates the name of the producer of the content encapsulated in the container. Type: String -or- VT_LPWSTR Format: Variable size, double-byte character support. The count of characters is limited only by the maximum size that can be set.
                /// </summary>
                public static PropertyKey Producer
                {
                    // PID 22 under the format ID that CreatorApplicationVersion uses.
                    get { return new PropertyKey(new Guid(0xe85bb108, 0x12b4, 0x43a7, 0xb6, 0x75, 0xb5, 0x72, 0xc7, 0x25, 0x84, 0xb1), 22); }
                }

                /// <summary>
                /// (System.Media.PromotionUrl) Notes: Indicates a URL that points to a site that promotes the artist or content. Type: String -or- VT_LPWSTR Format: Variable size, double-byte character support. The count of characters is limited only by the maximum size that can be set.
                /// </summary>
                public static PropertyKey PromotionUrl
                {
                    get { return new PropertyKey(new Guid(0x5773bf8b, 0x1822, 0x4fc8, 0xa7, 0x8f, 0x8e, 0x9, 0x9b, 0x5f, 0x64, 0x72), 33); }
                }

                /// <summary>
                /// (System.Media.ProtectionType) Indicates the type of copy protection used for this content, as exposed by the DRM system.
                /// </summary>
                public static PropertyKey ProtectionType
                {
                    // This format ID also backs Link.DateVisited (23) and Link.Description (21).
                    // Keys only need the GUID and PID pair to be unique, even across groups.
                    get { return new PropertyKey(new Guid(0x5cbf2787, 0x48cf, 0x4208, 0xb9, 0x3, 0x50, 0x50, 0x6f, 0xaf, 0x89, 0x6f), 38); }
                }

                /// <summary>
                /// (System.Media.ProviderRating)
                /// </summary>
                public static PropertyKey ProviderRating
                {
                    // PID 39 under the format ID that ClassPrimaryID uses.
                    get { return new PropertyKey(new Guid(0x20fdd5f4, 0x2f44, 0x49dc, 0x98, 0xd8, 0x33, 0x69, 0xf9, 0x9c, 0x8f, 0x84), 39); }
                }

                /// <summary>
                /// (System.Media.ProviderStyle) Indicates the value that describes the style of programming rated by the parent. Examples values include 'Fantasy', 'Adventure' and 'Drama'. Type: String -or- VT_LPWSTR Format: Variable size, double-byte character support. The count of characters is limited only by the maximum size that can be set.
                /// </summary>
                public static PropertyKey ProviderStyle
                {
                    get { return new PropertyKey(new Guid(0x93d4e338, 0x8d8d, 0x4f2b, 0xa0, 0xec, 0x66, 0xd3, 0xaf, 0xb5, 0xcf, 0x4b), 40); }
                }

                /// <summary>
                /// (System.Media.Publisher) Indicates the name of the entity that owns the copyright in a piece of music. Type: String -or- VT_LPWSTR Format: Variable size, double-byte character support. The count of characters is limited only by the maximum size that can be set.
                /// </summary>
                public static PropertyKey Publisher
                {
                    // The byte literal 0xf is 0x0F.
                    get { return new PropertyKey(new Guid(0x3a086465, 0x2a2d, 0x4612, 0x95, 0x6f, 0x53, 0x89, 0xf, 0x78, 0x64, 0x1f), 30); }
                }

                /// <summary>
                /// (System.Media.SubscriptionContentId) Notes: Example value is '1820_cpr6_en-us'. Type: String -or- VT_LPWSTR Format: Variable size, double-byte character support. The count of characters is limited only by the maximum size that can be set.
                /// </summary>
                public static PropertyKey SubscriptionContentId
                {
                    get { return new PropertyKey(new Guid(0x9946b315, 0x930b, 0x44d6, 0x9f, 0xa2, 0xd3, 0xb0, 0x27, 0xcf, 0x6c, 0xdd), 100); }
                }

                /// <summary>
                /// (System.Media.Subtitle) Indictes the name of a content's subtitle. Type: String -or- VT_LPWSTR Format: Variable size, double-byte character support. The count of characters is limited only by the maximum size that can be set.
                /// </summary>
                public static PropertyKey Subtitle
                {
                    // PID 38 also appears on ProtectionType, but under another GUID. A matching
                    // PID alone never makes two keys the same.
                    get { return new PropertyKey(new Guid(0xe85bb108, 0x12b4, 0x43a7, 0xb6, 0x75, 0xb5, 0x72, 0xc7, 0x25, 0x84, 0xb1), 38); }
                }

                /// <summary>
                /// (System.Media.UniqueFileIdentifier) Notes: A globally unique ID.
                /// </summary>
                public static PropertyKey UniqueFileIdentifier
                {
                    // PID 35 under the format ID that ClassPrimaryID uses.
                    get { return new PropertyKey(new Guid(0x20fdd5f4, 0x2f44, 0x49dc, 0x98, 0xd8, 0x33, 0x69, 0xf9, 0x9c, 0x8f, 0x84), 35); }
                }

                /// <summary>
                /// (System.Media.UserNoAutoInfo)
                /// </summary>
                public static PropertyKey UserNoAutoInfo
                {
                    // PID 41 under the format ID that ClassPrimaryID uses.
                    get { return new PropertyKey(new Guid(0x20fdd5f4, 0x2f44, 0x49dc, 0x98, 0xd8, 0x33, 0x69, 0xf9, 0x9c, 0x8f, 0x84), 41); }
                }

                /// <summary>
                /// (System.Media.UserWebUrl) Notes: Defines a link to the content on the web. Type: String -or- VT_LPWSTR Format: Variable size, double-byte character support. The count of characters is limited only by the maximum size that can be set.
                /// </summary>
                public static PropertyKey UserWebUrl
                {
                    get { return new PropertyKey(new Guid(0xe85bb108, 0x12b4, 0x43a7, 0xb6, 0x75, 0xb5, 0x72, 0xc7, 0x25, 0x84, 0xb1), 34); }
                }

                /// <summary>
                /// (System.Media.Writer) Notes: Indicates the writer(s) of the content.
                /// </summary>
                public static PropertyKey Writer
                {
                    // PID 23 under the format ID that AuthorUrl uses.
                    get { return new PropertyKey(new Guid(0x5773bf8b, 0x1822, 0x4fc8, 0xa7, 0x8f, 0x8e, 0x9, 0x9b, 0x5f, 0x64, 0x72), 23); }
                }

                /// <summary>
                /// (System.Media.Year) Notes: Type: UInt32 -or- VT_UI4
                /// </summary>
                public static PropertyKey Year
                {
                    // PID 5 under the format ID that CreatorApplicationVersion uses. The value is
                    // a plain UInt32, such as 2004, not a date.
                    get { return new PropertyKey(new Guid(0xe85bb108, 0x12b4, 0x43a7, 0xb6, 0x75, 0xb5, 0x72, 0xc7, 0x25, 0x84, 0xb1), 5); }
                }

            }
        }
    }
}
