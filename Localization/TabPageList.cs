/*
 * Holds TabPageView items for a host form and tells subscribers when the list changes. Handlers
 * join and leave through compare-exchange loops, NotifyChanged runs them, and ResetAll clears the
 * list.
 */
namespace Localization
{
	using System;
	using System.Collections.Generic;
	using System.Runtime.CompilerServices;
	using System.Threading;
	using WebLinkCollection;

	internal class TabPageList : List<TabPageView>
	{
		private Action changed;
		protected internal readonly MainForm2 Host;

		[SpecialName]
		protected internal void AddChangeHandler(Action handler)
		{
			Action current;
			Action combined;
			Action comparand = this.changed;
			// Retries whenever another thread replaced the delegate between the read and the swap,
			// so no handler is lost.
			do
			{
				current = comparand;
				combined = (Action) Delegate.Combine(current, handler);
				comparand = Interlocked.CompareExchange<Action>(ref this.changed, combined, current);
			}
			while (comparand != current);
		}

		[SpecialName]
		protected internal void RemoveChangeHandler(Action handler)
		{
			Action current;
			Action remaining;
			Action comparand = this.changed;
			do
			{
				current = comparand;
				remaining = (Action) Delegate.Remove(current, handler);
				comparand = Interlocked.CompareExchange<Action>(ref this.changed, remaining, current);
			}
			while (comparand != current);
		}

		protected internal void NotifyChanged()
		{
			if (this.changed != null)
			{
				this.changed();
			}
		}

		protected internal virtual void ResetAll()
		{
			// An already empty list raises no notification.
			if (this.Count > 0)
			{
				this.Clear();
				this.NotifyChanged();
			}
		}

		public TabPageList(MainForm2 host)
		{
			this.Host = host;
		}
	}
}
