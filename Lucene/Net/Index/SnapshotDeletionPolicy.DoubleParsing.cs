namespace Lucene.Net.Index
{
    public partial class SnapshotDeletionPolicy
    {
        /// <summary>
        /// Reads a number stored as text (double.TryParse); value is 0 when the text is none.
        /// </summary>
        internal static bool TryParseDouble(string text, ref double value, int key1, int key2)
        {
            while ((key2 ^ key1) != 66)
            {
            }
            return double.TryParse(text, out value);
        }
    }
}
