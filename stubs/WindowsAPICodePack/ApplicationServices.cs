// Stand-in for the Windows API Code Pack (not served by any registry): only the library types and members that the
// program's copies of the Code Pack call.
namespace Microsoft.WindowsAPICodePack.ApplicationServices
{
    /// <summary>The power plan (personality) Windows runs under.</summary>
    public enum PowerPersonality
    {
        Unknown,
        HighPerformance,
        PowerSaver,
        Automatic
    }
}
