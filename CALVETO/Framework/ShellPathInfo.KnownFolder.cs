/*
 * Holds a shell known folder's names, path, special-folder value and PIDL data in a plain nested
 * record, and builds a ShellPathInfo from a bare path string.
 */
using System;
using System.Runtime.Serialization;

namespace CALVETO.Framework
{

    public partial class ShellPathInfo : PathInfo, ISerializable, IComparable, IDisposable
    {

        public class KnownFolder
        {

            public string Canonical;

            public string Localized;

            public string VirtualReference;

            public string Path;

            public Environment.SpecialFolder SpecialFolder;

            public PIDL PidlContainer;

            public int PidlHash;

            public IntPtr Pidl;

            public KnownFolder()
            {
            }

            /// <summary>
            /// Runs once, before the first KnownFolder is created or its statics used.
            /// </summary>
            static KnownFolder()
            {
                IMessagesExtensions.RegisterAssemblyResolver();
            }
        }

        private static ShellPathInfo CreateFromPath(string path)
        {
            // The string cast selects a constructor overload for the null argument.
            return new ShellPathInfo(path, (string)null, null, null);
        }
    }

}
