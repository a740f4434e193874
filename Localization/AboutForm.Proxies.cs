/*
 * Static pass-through helpers, each returning one property of its argument unchanged.
 */
namespace Localization
{
    using System;
    using System.ComponentModel;
    using System.Reflection;

    internal sealed partial class AboutForm
    {
        /// <summary>
        /// Returns the version held by the given assembly name.
        /// </summary>
        internal static Version GetAssemblyVersion(AssemblyName assemblyName, int key1, int key2) => 
            assemblyName.Version;

        /// <summary>
        /// Returns which kind of list change the event args describe.
        /// </summary>
        internal static ListChangedType GetListChangedType(ListChangedEventArgs args, int key1, int key2) => 
            args.ListChangedType;
    }
}
