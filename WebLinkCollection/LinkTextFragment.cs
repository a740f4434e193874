/*
 * Splits part of a message into a link and the text around it, and gets the pieces a caller shows
 * or edits. The constructor takes a fragment's text, its hash and the link's offset and length
 * within that text. From these it sets Link, a Type code and DisplayText. The helper methods then
 * cut out the text before the link, the first line after it, or everything after it. ExtractMacro
 * is separate: it scans the text after the link for <%...%> tokens once, on the first call.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using Extenders;
using System.Windows.Forms;
using CALVETO;
using API;

namespace WebLinkCollection
{
    public class LinkTextFragment : TextFragment
    {
        public LinkTextFragmentsCollection  FragmentsCollection;

        public int  Hash;
        public int  LinkStart;
        public int  LinkLength;
        public string  Link { get; set; }
        public bool     LinkContainsParameter;
        public string   DisplayText { get; set; }

        /// <summary>
        /// 0 - не ссылка
        /// 1 - ссылка в начале текста
        /// 2 - другая ссылка
        /// </summary>
        public int      Type;

        public bool     ContainsMacro;
        public string[] MacroNames;
        public string[] Macros;
        /// <summary>
        /// Set on the first ExtractMacro call, so the scan runs once per fragment even if Text
        /// changes later.
        /// </summary>
        private bool    _id_value_separator_defined;
        private static Regex _macro_find = new Regex(@"<%[^<]+%>", RegexOptions.IgnoreCase | RegexOptions.Compiled);

        public void ExtractMacro()
        {
            if (_id_value_separator_defined) return;
            _id_value_separator_defined = true;
            // The scan starts just past the link, so macros inside the link or before it are never
            // collected.
            var ids = _macro_find.Matches(Text, LinkStart + LinkLength);
            ContainsMacro = ids.Count > 0;
            if (ContainsMacro) 
            {
                MacroNames = new string[ids.Count];
                Macros = new string[ids.Count];
                for (int i = 0, count = ids.Count; i < count; i++) 
                {
                    var id = ((Match)ids[i]).Value;
                    var index = id.IndexOf(CALVETO.ParametersExchangeSchema.SCMacroIDValueSeparator);
                    // A name is the token minus its leading "<%" when the separator opens the
                    // token. It is the whole token when there is no separator, and the part before
                    // the separator otherwise.
                    MacroNames[i] = index == 0 ? id.Substring("<%".Length) : index < 0 ? id : id.Substring(0, index);
                    Macros[i] = id.Substring(index + "<%".Length);
                }
            }
        }

        public override string ToString()
        {
            return DisplayText;
        }
        
        public bool IsSameAs(LinkTextFragment other)
        {
            // The collection is compared by reference, so fragments from two collections never
            // match even when their text is equal. The hash is checked before the full string
            // compare.
            return FragmentsCollection == other.FragmentsCollection && Hash == other.Hash && Text == other.Text;
        }

        /// <summary>
        /// текст до ссылки
        /// </summary>
        public string GetBeforeLinkText() 
        {
            int text_len;

            if (Text != null && LinkStart > 0) 
            {
                text_len = Text.Length;
                // This writes the clamped value back into LinkStart, so later GetAfterLinkText and
                // GetAllText calls also use it.
                if (LinkStart >= text_len) LinkStart = text_len - 1;
                return Text.SubstringCount(0, LinkStart);
            }
            return null;
        }

        public string GetSubText()
        {
            return null;
        }

        /// <summary>
        /// текст после ссылки
        /// </summary>
        public string GetAfterLinkText() 
        {
            string next_text;

            if (Text != null)
            {
                next_text = Text.TextTail(LinkStart + LinkLength);
                // Only the first line after the link is returned. With LineSeparatorsChars, "\r\n"
                // splits into an empty entry between the two characters, which does not matter
                // here.
                return next_text.Split(TextHelper.LineSeparatorsChars).FirstOrDefault();
            }
            return null;
        }

        /// <summary>
        /// Только текст после ссылки
        /// </summary>
        public string GetAllText()
        {
            if (Text != null)
                return Text.TextTail(LinkStart + LinkLength);
            
            return null;
        }

        public LinkTextFragment(LinkTextFragmentsCollection fragments_collection, int pos, int len, string text, int hash, int link_shift, int link_length)
        {
            FragmentsCollection = fragments_collection;
            Position            = pos;
            Length              = len;
            Text                = text;
            Hash                = hash;
            // A zero link length marks a fragment with no link. It keeps Link null and LinkStart
            // 0, and Type keeps its default 0.
            if (link_length == 0) 
            {
                if (text != null)
                    DisplayText = text.Split(TextHelper.LineSeparatorsChars).FirstOrDefault(_ => !String.IsNullOrWhiteSpace(_));
            }
            else 
            {
                Link = text.SubstringCount(link_shift, link_length);
                LinkStart = link_shift;
                LinkLength = link_length;
                // Type is 1 when the link opens the fragment text, 2 when text comes before it,
                // and 0 when Link came back null.
                if (Link == null) Type = 0;
                else if (LinkStart == 0) Type = 1;
                else Type = 2;
                LinkContainsParameter = Link != null && Link.IndexOfAny(ShellHelper.URLSymbolsPossible) >= 0;
                if (Link != null ) DisplayText = Link;
                else if (text != null)
                    DisplayText = text.Split(TextHelper.LineSeparatorsChars).FirstOrDefault(_ => !String.IsNullOrWhiteSpace(_));
            }
        }
    }
}
