using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using DevExpress.XtraEditors.Controls;

namespace Microsoft.WindowsAPICodePack.Shell.PropertySystem
{
    public static partial class SystemProperties
    {
        public static partial class System
        {
            /// <summary>
            /// Nested class for System.Task properties.
            /// </summary>
            public static partial class Task
            {
                internal static object GetPropertyValue(PropertyInfo property, object target, object[] index, int keyA, int keyB)
                {
                    // Index is null for a non-indexed property, and target is null for a static
                    // one. An exception thrown inside the getter arrives wrapped in a
                    // TargetInvocationException.
                    return property.GetValue(target, index);
                }
            }

            /// <summary>
            /// Nested class for System.Video properties.
            /// </summary>
            public static partial class Video
            {
                /// <summary>
                /// Compression
                /// </summary>
                public static PropertyKey Compression
                {
                    // Each getter builds a new key on every call. A key is the pair of format id
                    // and property id. FrameWidth (…491, 3) and FrameHeight (…491, 4) differ only
                    // in the id.
                    get { return new PropertyKey(new Guid("64440491-4C8B-11D1-8B70-080036B11A03"), 10); }
                }

                /// <summary>
                /// Director
                /// </summary>
                public static PropertyKey Director
                {
                    get { return new PropertyKey(new Guid("64440492-4C8B-11D1-8B70-080036B11A03"), 20); }
                }

                /// <summary>
                /// Stream name
                /// </summary>
                public static PropertyKey StreamName
                {
                    // StreamName shares its format id with the frame keys (64440491), not with
                    // Director (64440492).
                    get { return new PropertyKey(new Guid("64440491-4C8B-11D1-8B70-080036B11A03"), 2); }
                }

                /// <summary>
                /// Frame width of the video
                /// </summary>
                public static PropertyKey FrameWidth
                {
                    get { return new PropertyKey(new Guid("64440491-4C8B-11D1-8B70-080036B11A03"), 3); }
                }

                /// <summary>
                /// Frame height of the video
                /// </summary>
                public static PropertyKey FrameHeight
                {
                    get { return new PropertyKey(new Guid("64440491-4C8B-11D1-8B70-080036B11A03"), 4); }
                }

                /// <summary>
                /// Encoding bitrate
                /// </summary>
                public static PropertyKey EncodingBitrate
                {
                    get { return new PropertyKey(new Guid("64440491-4C8B-11D1-8B70-080036B11A03"), 8); }
                }

                /// <summary>
                /// Frame rate
                /// </summary>
                public static PropertyKey FrameRate
                {
                    get { return new PropertyKey(new Guid("64440491-4C8B-11D1-8B70-080036B11A03"), 6); }
                }

                /// <summary>
                /// Sample size of the video
                /// </summary>
                public static PropertyKey SampleSize
                {
                    // SampleSize uses the frame keys' format id (64440491). A GUID from another
                    // set would give a different property.
                    get { return new PropertyKey(new Guid("64440491-4C8B-11D1-8B70-080036B11A03"), 9); }
                }

                /// <summary>
                /// Stream number of the video
                /// </summary>
                public static PropertyKey StreamNumber
                {
                    get { return new PropertyKey(new Guid("64440491-4C8B-11D1-8B70-080036B11A03"), 11); }
                }

                /// <summary>
                /// Total bitrate of the video
                /// </summary>
                public static PropertyKey TotalBitrate
                {
                    get { return new PropertyKey(new Guid("44413aa7-cbe9-4602-90c1-45dc8cf964b6"), 43); }
                }

                /// <summary>
                /// Horizontal aspect ratio
                /// </summary>
                public static PropertyKey HorizontalAspectRatio
                {
                    get { return new PropertyKey(new Guid("44413aa7-cbe9-4602-90c1-45dc8cf964b6"), 42); }
                }

                /// <summary>
                /// FourCC
                /// </summary>
                public static PropertyKey FourCC
                {
                    get { return new PropertyKey(new Guid("64440491-4C8B-11D1-8B70-080036B11A03"), 44); }
                }

                /// <summary>
                /// Vertical aspect ratio
                /// </summary>
                public static PropertyKey VerticalAspectRatio
                {
                    // The format id is written in capitals here but in lower case above. Guid
                    // parsing ignores case, so this key shares its format id with TotalBitrate and
                    // HorizontalAspectRatio.
                    get { return new PropertyKey(new Guid("44413AA7-CBE9-4602-90C1-45DC8CF964B6"), 45); }
                }

                /// <summary>
                /// Transcoded for sync
                /// </summary>
                public static PropertyKey TranscodedForSync
                {
                    get { return new PropertyKey(new Guid("64440491-4C8B-11D1-8B70-080036B11A03"), 46); }
                }

                internal static void AddButtons(EditorButtonCollection buttons, EditorButton[] items, int keyA, int keyB)
                {
                    // The items are appended after any existing buttons, in array order.
                    buttons.AddRange(items);
                }

                internal static void SetCheckState(CheckBox checkBox, CheckState state, int keyA, int keyB)
                {
                    // Checked reads true for both Checked and Indeterminate. Events fire only when
                    // the state actually changes.
                    checkBox.CheckState = state;
                }

                internal static void ConsumeEndElement(XmlReader reader, int keyA, int keyB)
                {
                    // Throws XmlException unless the reader is on an end tag. On success it moves
                    // past that tag.
                    reader.ReadEndElement();
                }

                internal static void SelectText(TextBoxBase textBox, int start, int length, int keyA, int keyB)
                {
                    // A negative start throws ArgumentOutOfRangeException.
                    textBox.Select(start, length);
                }
            }

            /// <summary>
            /// Nested class for System.Volume properties.
            /// </summary>
            public static class Volume
            {

                /// <summary>
                /// Indicates if the volume is a network drive.
                /// </summary>
                public static PropertyKey IsMappedDrive
                {
                    get { return new PropertyKey(new Guid("149C0B69-2C2D-48FC-808F-D318D78C4636"), 2); }
                }

                /// <summary>
                /// Gets if the volume is root.
                /// </summary>
                public static PropertyKey IsRoot
                {
                    // IsRoot and FileSystem share the format id 9B174B35; only the property id
                    // (10 vs 4) tells them apart.
                    get { return new PropertyKey(new Guid("9B174B35-40FF-11D2-A27E-00C04FC30871"), 10); }
                }

                /// <summary>
                /// Gets the file system on a volume.
                /// </summary>
                public static PropertyKey FileSystem
                {
                    get { return new PropertyKey(new Guid("9B174B35-40FF-11D2-A27E-00C04FC30871"), 4); }
                }

                internal static void SetImageIndex(ImageComboBoxItem item, int imageIndex, int keyA, int keyB)
                {
                    item.ImageIndex = imageIndex;
                }

                internal static bool StringsEqual(string first, string second, StringComparison comparison, int keyA, int keyB)
                {
                    // Two nulls compare equal, and a single null compares unequal. An undefined
                    // comparison value throws ArgumentException.
                    return string.Equals(first, second, comparison);
                }
            }
        }
    }
}
