using System;
using System.Runtime.InteropServices;

/// <summary>
/// Holds the native task-dialog types (the Code Pack's TaskDialogNativeMethods types) that
/// TaskDialogContext fills in.
/// </summary>
internal static partial class StringChecks
{
    /// <summary>
    /// TASKDIALOGCONFIG, in the order and packing Windows declares it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 4)]
    internal class NativeDialogConfig
    {
        internal uint size;
        internal IntPtr parentHandle;
        internal IntPtr instance;
        internal NativeDialogIcon flags;
        internal NativeDialogOptions commonButtons;
        [MarshalAs(UnmanagedType.LPWStr)]
        internal string windowTitle;
        internal NativeDialogHandle mainIcon;
        [MarshalAs(UnmanagedType.LPWStr)]
        internal string mainInstruction;
        [MarshalAs(UnmanagedType.LPWStr)]
        internal string content;
        internal uint buttonCount;
        internal IntPtr buttons;
        internal int defaultButtonIndex;
        internal uint radioButtonCount;
        internal IntPtr radioButtons;
        internal int defaultRadioButtonIndex;
        [MarshalAs(UnmanagedType.LPWStr)]
        internal string verificationText;
        [MarshalAs(UnmanagedType.LPWStr)]
        internal string expandedInformation;
        [MarshalAs(UnmanagedType.LPWStr)]
        internal string expandedControlText;
        [MarshalAs(UnmanagedType.LPWStr)]
        internal string collapsedControlText;
        internal NativeDialogHandle footerIcon;
        [MarshalAs(UnmanagedType.LPWStr)]
        internal string footerText;
        internal NativeDialogCallback callback;
        internal IntPtr callbackData;
        internal uint width;
    }

    /// <summary>
    /// PFTASKDIALOGCALLBACK.
    /// </summary>
    internal delegate int NativeDialogCallback(IntPtr hwnd, uint message, IntPtr wparam, IntPtr lparam, IntPtr referenceData);

    /// <summary>
    /// TASKDIALOG_BUTTON: a button id and its text.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 4)]
    internal struct NativeDialogItem
    {
        internal int buttonId;
        [MarshalAs(UnmanagedType.LPWStr)]
        internal string buttonText;

        public NativeDialogItem(int buttonId, string text)
        {
            this.buttonId = buttonId;
            this.buttonText = text;
        }
    }

    /// <summary>
    /// TASKDIALOG_FLAGS.
    /// </summary>
    [Flags]
    internal enum NativeDialogIcon
    {
        None = 0,
        EnableHyperlinks = 0x0001,
        UseMainIcon = 0x0002,
        UseFooterIcon = 0x0004,
        AllowCancel = 0x0008,
        UseCommandLinks = 0x0010,
        UseNoIconCommandLinks = 0x0020,
        ExpandFooterArea = 0x0040,
        ExpandedByDefault = 0x0080,
        CheckVerificationFlag = 0x0100,
        ShowProgressBar = 0x0200,
        ShowMarqueeProgressBar = 0x0400,
        UseCallbackTimer = 0x0800,
        PositionRelativeToWindow = 0x1000,
        RightToLeftLayout = 0x2000,
        NoDefaultRadioButton = 0x4000
    }

    /// <summary>
    /// TASKDIALOG_COMMON_BUTTON_FLAGS.
    /// </summary>
    [Flags]
    internal enum NativeDialogOptions
    {
        Ok = 0x0001,
        Yes = 0x0002,
        No = 0x0004,
        Cancel = 0x0008,
        Retry = 0x0010,
        Close = 0x0020
    }

    /// <summary>
    /// The icon union of TASKDIALOGCONFIG (an HICON or a resource id; both pointer-sized).
    /// </summary>
    [StructLayout(LayoutKind.Explicit, CharSet = CharSet.Auto)]
    internal struct NativeDialogHandle
    {
        [FieldOffset(0)]
        private int mainIcon;

        [FieldOffset(0)]
        private IntPtr spacer;

        public NativeDialogHandle(int i)
        {
            spacer = IntPtr.Zero;
            mainIcon = i;
        }

        public int MainIcon
        {
            get { return mainIcon; }
        }
    }
}
