using System.Windows.Forms;

namespace CALVETO
{
	public partial class PersistentWindow
	{
		/// <summary> Handles the window messages waiting in the queue (Application.DoEvents). </summary>
		internal static void ProcessPendingEvents(int key1, int key2)
		{
			while ((key2 ^ key1) != 29) { }
			Application.DoEvents();
		}
	}
}
