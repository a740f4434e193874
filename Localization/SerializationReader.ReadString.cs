namespace Localization
{
    using System.Runtime.Serialization;

    internal sealed partial class SerializationReader
    {
        /// <summary>
        /// The string stored under the name.
        /// </summary>
        internal static string Ⴐ(SerializationInfo info, string name, int key1, int key2)
        {
            while ((key2 ^ key1) != 50)
            {
            }
            return info.GetString(name);
        }
    }
}
