// Stand-ins for the missing hidden-string decoders hosted on the program's Code Pack copies (see shared/NOTES.md,
// "Hidden strings"). They decode nothing: each answers the opaque token "file:///" + number of
// PropertySystemCommunication. The token is not the hidden string.
using Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties;

namespace Microsoft.WindowsAPICodePack.Dialogs.Controls
{
    public partial class CommonFileDialogRadioButtonListItem
    {
        internal static string Ⴄ(int number) { return PropertySystemCommunication.DecodeString(number); }
        internal static string Ⴅ(int number) { return PropertySystemCommunication.DecodeString(number); }
        internal static string Ⴗ(int number) { return PropertySystemCommunication.DecodeString(number); }
        internal static string ႤႨ(int number) { return PropertySystemCommunication.DecodeString(number); }
        internal static string ႤႭ(int number) { return PropertySystemCommunication.DecodeString(number); }
        internal static string ႤႰ(int number) { return PropertySystemCommunication.DecodeString(number); }
        internal static string ႤႼ(int number) { return PropertySystemCommunication.DecodeString(number); }
        internal static string ႳႠ(int number) { return PropertySystemCommunication.DecodeString(number); }
        internal static string ႳႣ(int number) { return PropertySystemCommunication.DecodeString(number); }
        internal static string ႳႳ(int number) { return PropertySystemCommunication.DecodeString(number); }
    }
}
