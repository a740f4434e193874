namespace Lucene.Net.Index
{
	public partial class SerialMergeScheduler
	{
		/// <summary> Makes the owner window own the form (it then stays above it). </summary>
		internal static void Ⴄ(System.Windows.Forms.Form form, System.Windows.Forms.Form owner, int key1, int key2)
		{
			while ((key2 ^ key1) != 73) { }
			form.Owner = owner;
		}
	}
}
