using System.Windows.Forms;

namespace Microsoft.WindowsAPICodePack.Dialogs.Controls
{
    public partial class CommonFileDialogRadioButtonListItem
    {
    }
}
