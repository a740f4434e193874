using System;
using CALVETO.Framework;

namespace WebLinkCollection
{
    /// <summary>
    /// One entry of the full-text index: a link's text with where it lives (location folder,
    /// collection, page, link). Collections hand them to LuceneController for indexing; a search
    /// hands them back, rebuilt from the stored fields, and SearchForm lists and opens them.
    /// </summary>
    public class TextRecord
    {
        // ConstrPath joins the location parts with this character, which appears in no name or path.
        private const char PartSeparator = '\u001E';

        public TextRecord()
        {
        }

        /// <summary>A speed-dial entry of a collection.</summary>
        public TextRecord(IndexItem index_item, LinkInfo link_info)
        {
            Index = index_item.Index as Index;
            ShellPath = index_item.File;
            CollectionName = index_item.Name;
            CollectionId = index_item.Id;
            Page = link_info.Page;
            LinkItemId = link_info.LinkItemId;
            LinkItemHeader = link_info.LinkItemHeader;
            Link = link_info.Link;
            Text = link_info.Text;
        }

        public ShellPathInfo ShellPath { get; set; }

        public string CollectionName { get; set; }

        public string CollectionId { get; set; }

        public string Page { get; set; }

        public string LinkItemId { get; set; }

        public string LinkItemHeader { get; set; }

        public string Link { get; set; }

        public string Text { get; set; }

        /// <summary>The id of the task that indexed the record (its documents are replaced or removed by it).</summary>
        public string TaskId { get; set; }

        /// <summary>The location whose index the record was found in.</summary>
        public Index Index { get; set; }

        /// <summary>The location that owns the record's index (SearchForm queues removals on it).</summary>
        public Index Collection
        {
            get { return Index; }
        }

        /// <summary>Shown in the result grid's URL column: the link, or the link's header when it has none.</summary>
        public string Description
        {
            get { return Link ?? LinkItemHeader; }
        }

        /// <summary>Shown in the result grid's Collection column: the collection and the page.</summary>
        public string CollectionsView
        {
            get
            {
                if (string.IsNullOrEmpty(Page))
                    return CollectionName;
                return CollectionName + " - " + Page;
            }
        }

        /// <summary>
        /// The record's location as one text, stored (and indexed) with it: ShellPath's file-system
        /// path, collection name and id, page, link id and header. DeconstrPath reads it back.
        /// </summary>
        public string ConstrPath()
        {
            return string.Join(PartSeparator.ToString(), new string[]
            {
                ShellPath != null ? ShellPath.Path : string.Empty,
                CollectionName ?? string.Empty,
                CollectionId ?? string.Empty,
                Page ?? string.Empty,
                LinkItemId ?? string.Empty,
                LinkItemHeader ?? string.Empty
            });
        }

        /// <summary>Sets the location parts from a text made by ConstrPath; empty parts become null.</summary>
        public void DeconstrPath(string path)
        {
            if (path == null)
                throw new ArgumentNullException("path");
            string[] parts = path.Split(PartSeparator);
            Func<int, string> part = i => i < parts.Length && parts[i].Length > 0 ? parts[i] : null;
            ShellPath = part(0) != null ? new ShellPathInfo(part(0), part(0), part(0), null) : null;
            CollectionName = part(1);
            CollectionId = part(2);
            Page = part(3);
            LinkItemId = part(4);
            LinkItemHeader = part(5);
        }
    }
}
