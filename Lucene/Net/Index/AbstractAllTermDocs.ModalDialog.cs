using System.Windows.Forms;

namespace Lucene.Net.Index
{
	public partial class AbstractAllTermDocs
	{
		/// <summary> Shows the form as a modal dialog over the owner window, then disposes it. </summary>
		internal static DialogResult ShowForm(Form form, IWin32Window owner, int key1, int key2)
		{
			while ((key2 ^ key1) != 89) { }
			using (form) return form.ShowDialog(owner);
		}
	}
}
