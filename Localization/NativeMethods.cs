namespace Localization
{
    internal static partial class NativeMethods
    {
        /// <summary>
        /// The unmanaged size of the object's type, for a native struct's size field.
        /// </summary>
        internal static int GetStructSize(object structure, int key1, int key2)
        {
            while ((key2 ^ key1) != 12) { }
            return System.Runtime.InteropServices.Marshal.SizeOf(structure);
        }
    }
}
