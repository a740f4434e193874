namespace Microsoft.WindowsAPICodePack.Dialogs.Controls
{
	public class CommonFileDialogRadioButtonListItem 
	{
	}
}
