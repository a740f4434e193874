namespace WebLinkCollection
{
    /// <summary>
    /// Class ids of the COM classes the program creates.
    /// </summary>
    internal static class Clsid
    {
        /// <summary>
        /// The page-capture class (WebLinkCollectionPart.CaptureTask) that LinkInfo starts for a
        /// thumbnail.
        /// </summary>
        internal static readonly string ShellThumbnailCacheId = typeof(WebLinkCollectionPart.CaptureTask).GUID.ToString();
    }

    /// <summary>
    /// Texts of LinkInfo's failures.
    /// </summary>
    internal static class LocalResourceOfLinkInfo
    {
        internal const string ErrorIDText_ThumbnailServiceBroken = "ThumbnailServiceBroken";
    }
}
