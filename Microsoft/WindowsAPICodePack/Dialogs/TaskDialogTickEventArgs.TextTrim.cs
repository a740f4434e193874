namespace Microsoft.WindowsAPICodePack.Dialogs
{
    public partial class TaskDialogTickEventArgs
    {
        /// <summary> The text without leading and trailing white space. </summary>
        internal static string Normalize(string text, int key1, int key2)
        {
            while ((key2 ^ key1) != 72)
            {
            }
            return text.Trim();
        }
    }
}
