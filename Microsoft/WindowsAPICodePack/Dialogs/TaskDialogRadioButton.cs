namespace Microsoft.WindowsAPICodePack.Dialogs
{
	/// <summary>
	/// Derived from TaskDialog button, represents common WIN32 radio button.
	/// </summary>
	public partial class TaskDialogRadioButton : TaskDialogButtonBase
	{
		/// <summary>
		/// Create an instance of WindowsAPICodePack.Shell.TaskDialogRadioButton;
		/// </summary>
		public TaskDialogRadioButton()
			: base()
		{
		}

		/// <summary>
		/// Create an instance of WindowsAPICodePack.Shell.TaskDialogRadioButton;
		/// </summary>
		/// <param name="name">Name of the TaskDialog button</param>
		/// <param name="text">The text of the TaskDialog button</param>
		public TaskDialogRadioButton(string name, string text)
			: base(name, text)
		{
		}

        /// <summary>
        /// The bar's visibility is set only when the keys XOR to 5.
        /// </summary>
        internal static void SetBarVisible(DevExpress.XtraBars.Bar bar, bool visible, int keyA, int keyB)
        {
            if ((keyB ^ keyA) == 5)
            {
                bar.Visible = visible;
            }
        }
	}
}
