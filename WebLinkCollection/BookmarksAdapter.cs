/*
 * List of tab page views tied to a bookmarks collection; TryDataUpdate empties a non-empty list
 * and raises DataUpdate so subscribers learn of it, while an already empty list is left alone.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;


namespace WebLinkCollection{
    public class BookmarksAdapter : List<TabPageView>{
        protected internal readonly BookmarksVirtualCollection Collection;
        protected internal event Action DataUpdate;
        protected internal void OnDataUpdate(){
            if (DataUpdate != null) DataUpdate();
        }
        protected internal virtual void TryDataUpdate(){
            if (Count > 0){
                Clear();
                OnDataUpdate();
            }
        }
        public BookmarksAdapter(BookmarksVirtualCollection collection){
            Collection = collection;
        }
    }
}
