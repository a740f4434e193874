/*
 * A TabPageList whose reset empties it without raising the change notification.
 */
namespace Localization
{
	internal sealed class AutoClearTabPageList : TabPageList
	{
		public AutoClearTabPageList(MainForm2 host) : base(host)
		{
		}

		protected internal override void ResetAll()
		{
			this.Clear();
		}
	}
}
