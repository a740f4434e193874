// Stand-in for the Windows API Code Pack (not served by any registry): only the library types and members that the
// program's copies of the Code Pack call. The P/Invoke and COM declarations are those of Windows; on Linux they fail
// at run time (DllNotFoundException, COMException), as the real library would.
using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace MS.WindowsAPICodePack.Internal
{
    /// <summary>HRESULT values the Code Pack works with.</summary>
    public enum HResult
    {
        Ok = 0x0000,
        False = 0x0001,
        InvalidArguments = unchecked((int)0x80070057),
        OutOfMemory = unchecked((int)0x8007000E),
        NoInterface = unchecked((int)0x80004002),
        Fail = unchecked((int)0x80004005),
        ElementNotFound = unchecked((int)0x80070490),
        TypeElementNotFound = unchecked((int)0x8002802B),
        NoObject = unchecked((int)0x800401E5),
        Win32ErrorCanceled = 1223,
        Canceled = unchecked((int)0x800704C7),
        ResourceInUse = unchecked((int)0x800700AA),
        AccessDenied = unchecked((int)0x80030005),
    }

    /// <summary>HRESULT helpers.</summary>
    public static class CoreErrorHelper
    {
        public static bool Succeeded(int result) { return result >= 0; }
        public static bool Succeeded(HResult result) { return Succeeded((int)result); }
        public static bool Failed(HResult result) { return !Succeeded(result); }
        public static bool Failed(int result) { return !Succeeded(result); }
        public static bool Matches(int result, int win32ErrorCode) { return result == HResultFromWin32(win32ErrorCode); }
        public static int HResultFromWin32(int win32ErrorCode)
        {
            if (win32ErrorCode > 0) win32ErrorCode = (int)(((uint)win32ErrorCode & 0x0000FFFF) | (7 << 16) | 0x80000000);
            return win32ErrorCode;
        }
    }

    /// <summary>A SafeHandle whose invalid value is zero.</summary>
    public abstract class ZeroInvalidHandle : SafeHandle
    {
        protected ZeroInvalidHandle() : base(IntPtr.Zero, true) { }
        public override bool IsInvalid { get { return handle == IntPtr.Zero; } }
    }
}

namespace Microsoft.WindowsAPICodePack.Shell
{
    using MS.WindowsAPICodePack.Internal;

    /// <summary>An exception thrown when an error occurs in a shell or property-system call.</summary>
    [Serializable]
    public class ShellException : ExternalException
    {
        public ShellException() { }
        public ShellException(string message) : base(message) { }
        public ShellException(string message, Exception innerException) : base(message, innerException) { }
        public ShellException(string message, int errorCode) : base(message, errorCode) { }
        public ShellException(int errorCode) : base("Shell Exception", errorCode) { }
        public ShellException(string message, HResult errorCode) : this(message, (int)errorCode) { }
        public ShellException(HResult result) : this((int)result) { }
        protected ShellException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
