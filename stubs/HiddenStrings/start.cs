// Stand-in for the start-up hook of the missing hidden-string decoder (see shared/NOTES.md, "Hidden
// strings"). The localization modules' static constructors call it before they read hidden strings;
// the stand-in decoder (PropertySystemCommunication) answers tokens and needs no preparation, so the
// hook does nothing.
namespace Lucene.Net.Search
{
    internal partial class CachingWrapperFilter
    {
        internal static void Ⴄ() { }
    }
}
