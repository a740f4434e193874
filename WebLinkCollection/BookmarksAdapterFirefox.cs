/*
 * Firefox variant whose TryDataUpdate only clears the list and never raises DataUpdate, even when
 * items were removed.
 */
using System.Windows.Forms;
namespace WebLinkCollection{
    public class BookmarksAdapterFirefox: BookmarksAdapter{
        protected internal override void TryDataUpdate(){
            Clear();
        }
        public BookmarksAdapterFirefox(BookmarksVirtualCollection collection) : base(collection){ }
    }
}
