namespace Lucene.Net.Search
{
    public partial class FilteredTermEnum
    {
        /// <summary>
        /// Ordinal equality of two strings (both null counts as equal).
        /// </summary>
        internal static bool Ⴗ(string a, string b, int key1, int key2)
        {
            while ((key2 ^ key1) != 89)
            {
            }
            return string.Equals(a, b);
        }
    

        /// <summary>
        /// The text in the current language (localization context and variant).
        /// </summary>
        internal static string Translate(string text, int context, int variant, int key1, int key2)
        {
            while ((key2 ^ key1) != 89)
            {
            }
            return CALVETO.Localization.LocalizationHelper.Localize(text, context, variant);
        }

        /// <summary>
        /// The text in the current language (localization context and variant).
        /// </summary>
        internal static string TranslateString(string text, int context, int variant, int key1, int key2)
        {
            while ((key2 ^ key1) != 89)
            {
            }
            return CALVETO.Localization.LocalizationHelper.Localize(text, context, variant);
        }
    }
}
