/*
 * Moves an item within the list and inserts an item where a comparator places it. MoveItem raises
 * paired before/after messages around removal and reinsertion, then one ItemMoved change outside
 * the lock.
 */
namespace CALVETO.Framework
{
	using System;
	using System.Linq;
	using System.ComponentModel;

	public partial class BaseDataList<T> : BindingList<T>, IDisposable, INotifyPropertyChanged, IMessages, IModifiable
	{
		public void MoveItem(int itemposition, int new_pos)
		{
			if (itemposition == new_pos) return;
			T item = this[itemposition];

			lock (Sync)
			{
				UpdatingMode++;
				try
				{

					// Both messages carry this same command number so they can be paired.
					int evtcmd = this.changeCounter++;
					RaiseMessage(new MessageInfo { Id = EventID_BeforeMoveItem, Command = evtcmd, Object = item, Data = itemposition });

					this.RemoveAt(itemposition);
					base.Insert(new_pos, item);

					RaiseMessage(new MessageInfo { Id = EventID_AfterMoveItem, Command = evtcmd, Object = item, Data = new_pos });
				}
				finally { UpdatingMode--; }
			}

			OnListChanged(new ListChangedEventArgs(ListChangedType.ItemMoved, new_pos, itemposition));
		}

		public void InsertItem(T item)
		{
			lock (Sync)
			{
				var copr = SortComparator;
				if (copr != null)
				{
					int i = 0;
					int count = this.Count;
					for (; i < count; i++)
					{
						// Only a negative result stops the scan, so equal items go after existing
						// ones; inserting 4 into [1,3,5] stops at index 2.
						int compare = copr(item, this[i]);
						if (compare < 0)
						{
							InsertItem(i, item);
							return;
						}
					}
				}
				// Appends when there is no comparator or no element orders after the item.
				InsertItem(this.Count, item);
			}
		}
	}
}
