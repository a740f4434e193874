namespace Microsoft.WindowsAPICodePack.Shell.PropertySystem
{
    public static partial class SystemProperties
    {
        public static partial class System
        {
            public static partial class Media
            {
                /// <summary>
                /// Whether the two strings are equal (ordinal; two nulls are equal).
                /// </summary>
                internal static bool Ⴓ(string first, string second, int keyA, int keyB)
                {
                    while ((keyB ^ keyA) != 11) { }
                    return first == second;
                }
            }

            public static partial class Video
            {
                /// <summary>
                /// The text without leading and trailing white space (the blank lines that end a
                /// bookmark box's text).
                /// </summary>
                internal static string Ⴅ(string text, int keyA, int keyB)
                {
                    return text.Trim();
                }
            }

            public static partial class Notifications
            {
                /// <summary>
                /// The controller that owns the index.
                /// </summary>
                internal static global::CALVETO.Organizer.OrgController GetOwnerObject(global::CALVETO.Organizer.OrgIndex index, int keyA, int keyB)
                {
                    return index.Controller;
                }

                /// <summary>
                /// The controller that owns the index (the same as GetOwnerObject).
                /// </summary>
                internal static global::CALVETO.Organizer.OrgController Ⴐ(global::CALVETO.Organizer.OrgIndex index, int keyA, int keyB)
                {
                    return index.Controller;
                }
            }

            /// <summary>
            /// Nested class for System.AppUserModel properties.
            /// </summary>
            public static partial class AppUserModel
            {
                /// <summary>
                /// Marks a jump-list entry as a separator.
                /// </summary>
                public static PropertyKey IsDestinationListSeparator
                {
                    get { return new PropertyKey(new global::System.Guid("9F4C2855-9F79-4B39-A8D0-E1D42DE1D5F3"), 6); }
                }
            }

            /// <summary>
            /// Nested class for System.Device properties.
            /// </summary>
            public static partial class Device
            {
                /// <summary>
                /// Subscribes the handler to the watcher's Changed event.
                /// </summary>
                internal static void Ⴍ(global::System.IO.FileSystemWatcher watcher, global::System.IO.FileSystemEventHandler handler, int keyA, int keyB)
                {
                    while ((keyB ^ keyA) != 6) { }
                    watcher.Changed += handler;
                }
            }

            /// <summary>
            /// Nested class for System.Devices properties.
            /// </summary>
            public static partial class Devices
            {
                /// <summary>
                /// The file name of the path without its extension.
                /// </summary>
                internal static string Ⴄ(global::CALVETO.Framework.PathInfo path, int keyA, int keyB)
                {
                    return path.Name;
                }
            }

            /// <summary>
            /// Nested class for System.PropList properties.
            /// </summary>
            public static partial class PropList
            {
                /// <summary>
                /// The number of controls in the collection (the index the next one added gets).
                /// </summary>
                internal static int Ⴍ(global::System.Windows.Forms.Control.ControlCollection controls, int keyA, int keyB)
                {
                    return controls.Count;
                }
            }
        }
    }
}
