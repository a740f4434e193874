namespace Microsoft.WindowsAPICodePack.Dialogs.Controls
{
    /// <summary>
    /// Represents a single item in the <see cref="CommonFileDialogRadioButtonList"/>
    /// object.
    /// </summary>
    public partial class CommonFileDialogRadioButtonListItem : CommonFileDialogControlItem
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CommonFileDialogRadioButtonListItem"/>
        /// class with the given display name.
        /// </summary>
        /// <param name="text">The display name.</param>
        public CommonFileDialogRadioButtonListItem(string text)
            : base(text)
        {
        }
    }
}
