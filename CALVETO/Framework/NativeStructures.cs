/*
 * Declares value types with sequential layout, so their fields sit in memory in declaration order
 * for marshaling to native code; WINDOWPLACEMENT holds its POINT and RECT fields by value.
 */
using System;
using System.Runtime.InteropServices;

namespace CALVETO.Framework
{
    [StructLayout(LayoutKind.Sequential)]
    [Serializable]
    internal struct POINT {
        internal Int32 X;
        internal Int32 Y;

        internal POINT(Int32 x, Int32 y) {
            X = x;
            Y = y;
        }
    }

    [StructLayout(LayoutKind.Sequential)]
    [Serializable]
    internal struct RECT {
        internal Int32 Left;
        internal Int32 Top;
        internal Int32 Right;
        internal Int32 Bottom;
    }

    [StructLayout(LayoutKind.Sequential)]
    [Serializable]
    internal struct WINDOWPLACEMENT {
        internal Int32 length;
        internal Int32 flags;
        internal Int32 showCmd;
        internal POINT ptMinPosition;
        internal POINT ptMaxPosition;
        internal RECT rcNormalPosition;
    }

    [StructLayout(LayoutKind.Sequential)]
    [Serializable]
    internal struct COPYDATASTRUCT {
        internal IntPtr dwData; // Pointer
        internal Int32 cbData;
        /// <summary>
        /// Marshaled as a pointer to a null-terminated ANSI string, not as a managed reference.
        /// </summary>
        [MarshalAs(UnmanagedType.LPStr)]
        internal string lpData;
    }
}
