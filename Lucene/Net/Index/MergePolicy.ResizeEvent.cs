using System;
using System.Windows.Forms;

namespace Lucene.Net.Index
{
	public partial class MergePolicy
	{
		public partial class MergeSpecification
		{
			/// <summary> Adds the handler to the control's Resize event. </summary>
			internal static void SubscribeHandler(Control control, EventHandler handler, int key1, int key2)
			{
				while ((key2 ^ key1) != 24) { }
				control.Resize += handler;
			}
		}
	}
}
