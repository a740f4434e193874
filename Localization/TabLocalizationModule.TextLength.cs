namespace Localization
{
    internal sealed partial class TabLocalizationModule
    {
        /// <summary> The number of characters of the text. </summary>
        internal static int GetTextLength(string text, int key1, int key2)
        {
            while ((key2 ^ key1) != 101)
            {
            }
            return text.Length;
        }
    }
}
