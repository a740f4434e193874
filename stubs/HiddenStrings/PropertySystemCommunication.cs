// Stand-in for the missing hidden-string decoder of the obfuscated build (see shared/NOTES.md,
// "Hidden strings"). It decodes nothing: every member answers the same opaque token made from the
// number alone, "file:///" + number. The token is not the hidden string.
using System.Globalization;

namespace Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties
{
    internal static class PropertySystemCommunication
    {
        private static string Token(int number)
        {
            return "file:///" + number.ToString(CultureInfo.InvariantCulture);
        }

        public static string DecodeString(int number) { return Token(number); }
        public static string DecodeString2(int number) { return Token(number); }
        public static string DecodeString3(int number) { return Token(number); }
        public static string DecodeString4(int number) { return Token(number); }
        public static string DecryptString(int number) { return Token(number); }
        public static string DecryptString2(int number) { return Token(number); }
        public static string GetDecodedString(int number) { return Token(number); }
        public static string DecodeLiteral(int number) { return Token(number); }
        public static string GetCachedString(int number) { return Token(number); }
        public static string GetCachedString2(int number) { return Token(number); }
    }
}
