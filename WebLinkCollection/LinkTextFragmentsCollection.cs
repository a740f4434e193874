/*
 * Keeps a list of link fragments in step with a text by rebuilding it on each Update call. URL
 * matches split the text into fragments. Each fragment runs from the line start of one URL up to
 * the line of the next URL, so it holds that link and the lines after it. Fragments are matched to
 * existing entries by index and replaced only when their hash or text differs. Modified is set
 * whenever the list changes and is never cleared here.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Extenders;
using API;
using System.Windows.Forms;
using CALVETO;

namespace WebLinkCollection
{
    /// <summary>
    /// Коллекция различных фрагментов текста, которые могут является ссылками
    /// </summary>
    public class LinkTextFragmentsCollection : List<LinkTextFragment>
    {
        static Regex  _find_url    = new Regex(VariablesManagement.PatternForLinks);
        public Object Owner;
        public bool   Modified;
        static Regex _find_lines = new Regex(RegexHelper.PatternForLines);

        public void Update(string text) 
        {
            if (text == null) 
            {
                if (Count > 0) {
                    Clear();
                    Modified = true;
                }
                return;
            }
            // When no URL is found, the whole text becomes one fragment without a link. It is left
            // alone if the single existing entry already holds the same text.
            var urls = _find_url.Matches(text);
            if (urls.Count == 0)
            {
                if (Count == 1 && base[0].Text == text) return;
                Clear();
                Add(new LinkTextFragment(this, 0, text.Length, text, text.GetHashCode(), 0, 0));
                Modified = true;
                return;
            }
            // u counts fragments written so far and is also the list slot for the next one. pos is
            // where the next fragment starts. url_pos and url_len give the URL that the fragment
            // being built holds.
            int u = 0;
            var lines = _find_lines.Matches(text);
            int line_index = 0;
            int pos = 0;
            int url_pos = 0;
            int url_len = 0;

            foreach (var url in urls.Cast<Match>()) 
            {
                int url_index = url.Index;
                while (line_index < lines.Count && lines[line_index].Index <= url_index) line_index++;

                // After the loop, line_index-1 points to the last line match that starts at or
                // before the URL.
                int lpos = lines[line_index - 1].Index;
                // если предыдущая ссылка заходит на строку текущей, фрагмент начинается с самой ссылки
                if (url_pos + url_len > lpos) lpos = url_index;

                // Before the first URL, url_len is still 0, so the leading text becomes a fragment
                // without a link. It is skipped when the first URL sits at pos 0.
                if (lpos > pos) 
                {
                    int llen = lpos - pos;
                    // укорачиваем фрагмент на перевод строки
                    if (lpos > 0 && text[lpos - 1] == '\n') 
                    {
                        // For example, with pos 0 and the next URL's line at 5 after "see\r\n",
                        // llen is 5-2=3, giving "see".
                        llen--;
                        if (lpos > 1 && text[lpos - 2] == '\r') llen--;
                    }

                    LinkTextFragment item;
                    var sub_text = text.SubstringCount(pos, llen);
                    var sub_text_hash = sub_text.GetHashCode();
                    if (Count - 1 < u)
                    {
                        // The link offset is made relative to the fragment start, which is what
                        // LinkTextFragment expects.
                        Add(new LinkTextFragment(this, pos, llen, sub_text, sub_text_hash, url_pos - pos, url_len));
                        Modified = true;
                    }
                    else if (sub_text_hash != (item = this[u]).Hash || sub_text != item.Text)
                    {
                        this[u] = new LinkTextFragment(this, pos, llen, sub_text, sub_text_hash, url_pos - pos, url_len);
                        Modified = true;
                    }
                    u++;
                }
                pos = lpos;
                url_pos = url.Index;
                url_len = url.Length;
            }

            // The tail from the last URL's line to the end of the text is a fragment holding that
            // last URL.
            if (pos < text.Length)
            {
                LinkTextFragment item;
                int tail_len = text.Length - pos;
                var tail_text = text.TextTail(pos);
                var tail_hash = tail_text.GetHashCode();
                if (Count - 1 < u)
                {
                    Add(new LinkTextFragment(this, pos, tail_len, tail_text, tail_hash, url_pos - pos, url_len));
                    Modified = true;
                }
                else if (tail_hash != (item = this[u]).Hash || tail_text != item.Text)
                {
                    this[u] = new LinkTextFragment(this, pos, tail_len, tail_text, tail_hash, url_pos - pos, url_len);
                    Modified = true;
                }
                u++;
            }

            if (Count > u) 
            {
                // Entries beyond the last written slot are left over from a longer previous text.
                RemoveRange(u, Count - u);
                Modified = true;
            }
        }

        public LinkTextFragmentsCollection(Object owner = null) 
        {
            Owner = owner;
        }

        public LinkTextFragment GetSelectedFragment(RichTextBox rtf_edit) 
        {
            int start  = rtf_edit.SelectionStart;
            int length = rtf_edit.SelectionLength;
            // Both ends are inclusive, so a fragment that only touches the selection counts. When
            // two fragments share a boundary, the earlier one in the list is returned.
            return this.FirstOrDefault(_ => _.Position <= start + length && _.Position + _.Length >= start);
        }
    }
}
