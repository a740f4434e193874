/*
 * Keeps the list ordered by the SortComparator delegate, moving items in place with MoveItem, and
 * routes the list's message event to whichever view control is attached. SortAll repositions every
 * item through SortItem; both do nothing while SortComparator is null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Linq.Expressions;

namespace CALVETO.Framework
{
    public partial class BaseDataList<T> : BindingList<T>, IDisposable, INotifyPropertyChanged, IModifiable, IMessages
    {
        public void SortAll()
        {
            if (SortComparator != null)
            {
                T[] sort = new T[Count];
                // A snapshot is iterated so each original item is visited once, even though
                // SortItem reorders the list.
                base.CopyTo(sort, 0);

                foreach (T item in sort)
                {
                    SortItem(item);
                }
            }
        }

        public void SortItem(T item)
        {
            if (SortComparator != null)
            {
                int pos = base.IndexOf(item);
                int nextPos = 0;

                // The target becomes one past the last other item comparing less, stopping at the
                // first greater one.
                for (int i = 0; i < Count; i++)
                {
                    if (i != pos)
                    {
                        int cmp = SortComparator(base[i], item);
                        if (cmp > 0)
                        {
                            break;
                        }
                        else if (cmp < 0 && i + 1 > nextPos)
                            nextPos = i + 1;
                    }
                }
                // Removing the item shifts later indices down; e.g. 4 at index 0 in [4,1,2,5] gets
                // target 3, decremented to 2, giving [1,2,4,5].
                if (nextPos > pos)
                    nextPos--;
                if (nextPos < Count && pos != nextPos)
                    MoveItem(pos, nextPos);
            }
        }

        public Control View { 
            get {return syncControl;} 
            set {
                if (value == syncControl)
                    return;
                // The old view's handler is detached first so it stops receiving messages after
                // the switch.
                IMessages me = syncControl as IMessages;
                if (me != null)
                    EventRaiseMessage -= new Action<MessageInfo>(me.RaiseMessage);
                syncControl = value;
                me = syncControl as IMessages;
                if (me != null)
                    EventRaiseMessage += new Action<MessageInfo>(me.RaiseMessage);
            }
        }
    }
}
