namespace Microsoft.WindowsAPICodePack.Dialogs.Controls
{
    public partial class CommonFileDialogRadioButtonListItem 
    {
    }
}
