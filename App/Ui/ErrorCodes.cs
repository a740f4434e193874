/*
 * Holds a fixed set of named integer result codes as static fields, which the static constructor
 * fills once; zero is success and every other code is negative.
 */
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Runtime.Remoting;
using System.Security;
using System.Security.Cryptography.X509Certificates;
using System.Security.Permissions;

namespace App.Ui
{
    internal sealed class ErrorCodes
    {
        internal static int Success;
        internal static int ErrorAborted;
        internal static int ErrorAccessDenied;
        internal static int ErrorFailed;
        internal static int ErrorInvalidHandle;
        internal static int ErrorInvalidArgument;
        internal static int ErrorNoInterface;
        internal static int ErrorNotImplemented;
        internal static int ErrorOutOfMemory;
        internal static int ErrorNullPointer;
        internal static int ErrorUnexpected;

        /// <summary>
        /// The runtime runs this once, before the first field is read, so a field read through
        /// ErrorCodes already holds its assigned value rather than the default zero.
        /// </summary>
        static ErrorCodes()
        {
ErrorCodes.Success = 0;
// Each failure code here is a negative Int32, so a less-than-zero check separates them from
// Success.
ErrorCodes.ErrorAborted = -2147467260;
ErrorCodes.ErrorAccessDenied = -2147024891;
ErrorCodes.ErrorFailed = -2147467259;
ErrorCodes.ErrorInvalidHandle = -2147024890;
ErrorCodes.ErrorInvalidArgument = -2147024809;
ErrorCodes.ErrorNoInterface = -2147467262;
ErrorCodes.ErrorNotImplemented = -2147467263;
ErrorCodes.ErrorOutOfMemory = -2147024882;
ErrorCodes.ErrorNullPointer = -2147467261;
ErrorCodes.ErrorUnexpected = -2147418113;
        }
    }
}
