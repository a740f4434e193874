using System.Linq;
using CALVETO.Framework;

namespace WebLinkCollection
{
    public partial class Index
    {
        /// <summary>
        /// Gives a collection item its speed-dial list (LinkInfoList): the one saved in the cache
        /// folder, or a new one that is saved there.
        /// </summary>
        internal void AttachLinkInfoList(IndexItem item)
        {
            ShellPathInfo file = CacheFolder.Combine(item.File.FileName);
            LinkInfoList list = null;
            try
            {
                if (file.IsFile())
                    list = LinkInfoList.LoadFromFile(file);
            }
            catch
            {
            }
            item.LinkInfoList = list ?? new LinkInfoList(file);
        }

        /// <summary>
        /// Runs on the main window's timer (Controller.Activator): each collection of the location
        /// keeps its Id and speed-dial list in step with its content, and a collection whose content
        /// changed since it was last indexed is queued on the location's full-text index; the
        /// index frees itself when idle.
        /// </summary>
        internal void Activator()
        {
            LuceneController lucene = ForceLuceneController();
            IndexItem[] items;
            lock (Sync)
                items = this.OfType<IndexItem>().ToArray();
            foreach (IndexItem item in items)
            {
                LinkCollection collection = item.GetLinkCollection();
                item.Id = collection.GetName();
                try
                {
                    item.LinkInfoList.TrySave(collection);
                }
                catch
                {
                }
                long revision = collection.GetRevision();
                if (lucene != null && item.IndexedCollectionContentStateID != revision
                    && lucene.TryAddTask(TextTaskType.Add, collection.GetName(), collection.GetTextRecords(), false) != null)
                    item.IndexedCollectionContentStateID = revision;
            }
            if (lucene != null)
                lucene.Activator();
        }
    }
}
