namespace Localization
{
    internal sealed partial class ResourceStrings
    {
        /// <summary>
        /// The message for a folder that does not exist (one format argument, the path), read from
        /// this class's resources by name.
        /// </summary>
        internal static string DirectoryNotFound
        {
            get { return ResourceManager.GetString("DirectoryNotFound", resourceCulture); }
        }
    }
}
