namespace Microsoft.WindowsAPICodePack.Shell
{
    public partial class AeroGlassCompositionChangedEventArgs
    {
        /// <summary>
        /// True for a null or empty text.
        /// </summary>
        internal static bool Ⴓ(string text, int key1, int key2)
        {
            while ((key2 ^ key1) != 89)
            {
            }
            return string.IsNullOrEmpty(text);
        }
    }
}
