namespace WebLinkCollection
{
    internal static class ShortcutTextExtensions
    {
        /// <summary>
        /// The caption without its keyboard-shortcut marks: a single '&amp;' (which underlines the
        /// next letter) is dropped and '&amp;&amp;' becomes '&amp;'.
        /// </summary>
        internal static string TextNoShortcut(this string text)
        {
            if (string.IsNullOrEmpty(text) || text.IndexOf('&') < 0)
                return text;
            var result = new System.Text.StringBuilder(text.Length);
            for (int i = 0; i < text.Length; i++)
            {
                if (text[i] == '&')
                {
                    if (i + 1 < text.Length && text[i + 1] == '&')
                    {
                        result.Append('&');
                        i++;
                    }
                    continue;
                }
                result.Append(text[i]);
            }
            return result.ToString();
        }
    }
}
