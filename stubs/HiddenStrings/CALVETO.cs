// Stand-ins for the missing hidden-string decoders of CALVETO's own classes (see shared/NOTES.md,
// "Hidden strings"). They decode nothing: each answers the opaque token "file:///" + number of
// PropertySystemCommunication. The token is not the hidden string.
using Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties;

namespace CALVETO.Localization
{
    public partial class WinFormsLocalizationModule
    {
        internal static string GetLocalizedString(int number) { return PropertySystemCommunication.DecodeString(number); }
        internal static string LookupString(int number) { return PropertySystemCommunication.DecodeString(number); }
        internal static string DecodeString(int number) { return PropertySystemCommunication.DecodeString(number); }
    }
}

namespace CALVETO.Organizer
{
    public partial class OrgController
    {
        internal static string DecodeString(int number) { return PropertySystemCommunication.DecodeString(number); }
    }
}

namespace App.Ui
{
    internal static partial class LayoutHelpers
    {
        internal static string ReadCachedString(int number) { return PropertySystemCommunication.DecodeString(number); }
    }
}
