using WebLinkCollection;

namespace Localization
{
    internal static class MatchExtractor
    {
        internal static class ErrorReporter
        {
            /// <summary> The text a menu shows for the web service (its name). </summary>
            internal static string GetDisplayText(URLServiceInfo service, int key1, int key2)
            {
                while ((key2 ^ key1) != 75)
                {
                }
                return service.ToString();
            }
        }
    }
}
