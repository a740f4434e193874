namespace Lucene.Net.Search
{
    public partial class FilteredTermEnum
    {
        /// <summary>
        /// The text in the current language, from the localization module of the context id
        /// (LocalizationHelper.Localize).
        /// </summary>
        internal static string Localize(string text, int context_id, int variant, int key1, int key2)
        {
            while ((key2 ^ key1) != 89)
            {
            }
            return CALVETO.Localization.LocalizationHelper.Localize(text, context_id, variant);
        }
    }
}
