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

		/// <summary> Whether the form is shown (Control.Visible). </summary>
		internal static bool ReadFormFlag(System.Windows.Forms.Form form, int key1, int key2)
		{
			while ((key2 ^ key1) != 109) { }
			return form.Visible;
		}
	}
}
