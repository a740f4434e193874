namespace Microsoft.WindowsAPICodePack.Dialogs
{
	public partial class TaskDialogRadioButton
	{
		/// <summary>
		/// The x coordinate of the control's left edge in its parent.
		/// </summary>
		internal static int Ⴍ(System.Windows.Forms.Control control, int keyA, int keyB)
		{
			while ((keyB ^ keyA) != 107) { }
			return control.Left;
		}
	}
}
