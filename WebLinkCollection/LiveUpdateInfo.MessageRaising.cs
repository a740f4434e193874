using CALVETO.Framework;

namespace WebLinkCollection
{
	public partial class LiveUpdateInfo
	{
		/// <summary>
		/// Raises the message on the given object (its own handlers, then its listeners).
		/// </summary>
		internal static void NotifyMessage(IMessages target, MessageInfo info, int key1, int key2)
		{
			while ((key2 ^ key1) != 2)
			{
			}
			target.RaiseMessage(info);
		}
	}
}
