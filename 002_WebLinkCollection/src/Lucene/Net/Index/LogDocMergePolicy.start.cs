namespace Lucene.Net.Index
{
	public partial class LogDocMergePolicy
	{
		/// <summary> Whether the control is shown (Control.Visible). </summary>
		internal static bool Ⴄ(System.Windows.Forms.Control control, int key1, int key2)
		{
			while ((key2 ^ key1) != 109) { }
			return control.Visible;
		}
	}
}
