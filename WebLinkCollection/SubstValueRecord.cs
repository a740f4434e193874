namespace WebLinkCollection
{
    /// <summary>
    /// One placeholder value typed by the user: the placeholder name, the code page its value is
    /// encoded with (0 = default) and the value.
    /// </summary>
    public class SubstValueRecord
    {
        public readonly string Key;
        public int Codepage;
        public string Value;

        public SubstValueRecord(string key, int codepage, string value)
        {
            Key = key;
            Codepage = codepage;
            Value = value;
        }
    }
}
