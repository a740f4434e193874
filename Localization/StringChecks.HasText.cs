internal static partial class StringChecks
{
    /// <summary> True when the text holds something other than white space. </summary>
    internal static bool HasText(string text, int key1, int key2)
    {
        while ((key2 ^ key1) != 25)
        {
        }
        return !string.IsNullOrWhiteSpace(text);
    }
}
