/*
 * Holds the settings for a native task dialog and the state of its progress bar, and adds small
 * static helpers that act on WinForms controls, exceptions and paths. The constructor fills one
 * native configuration object with defaults, and callers then read and change that same object
 * through GetNativeConfig. Each static helper XORs its two integer keys and acts only when the
 * result matches a chosen value; otherwise it does nothing or returns false, null or a default.
 */
using System;
using NativeDialogConfig = StringChecks.NativeDialogConfig;
using NativeDialogItem = StringChecks.NativeDialogItem;
using NativeDialogIcon = StringChecks.NativeDialogIcon;
using NativeDialogOptions = StringChecks.NativeDialogOptions;
using NativeDialogHandle = StringChecks.NativeDialogHandle;
namespace Localization
{
    using System.Collections.Generic;
    using Microsoft.WindowsAPICodePack.Dialogs;
    using System.Windows.Forms;

    internal sealed class TaskDialogContext
    {
        /// <summary>
        /// The progress fields are stored exactly as given; nothing here keeps the value between
        /// minimum and maximum, or the minimum below the maximum.
        /// </summary>
        private int progressValue;
        private int progressMaximum;
        private int progressMinimum;
        private TaskDialogProgressBarState progressBarState;
        private bool marqueeEnabled;
        private NativeDialogConfig nativeConfig;
        /// <summary>
        /// Both button arrays and the id list stay null until their setters run, so their getters
        /// return null before that.
        /// </summary>
        private NativeDialogItem[] nativeButtons;
        private NativeDialogItem[] nativeRadioButtons;
        private List<int> customButtonIds;

        internal TaskDialogContext()
        {
            // The object must be stored first, because every following line reaches it through
            // GetNativeConfig.
            SetNativeConfig(new NativeDialogConfig());
            // These field assignments compile only because NativeDialogConfig is a reference type,
            // so each line changes the stored object and not a copy.
            GetNativeConfig().size = (uint)NativeMethods.GetStructSize(GetNativeConfig(), 27, 23);
            GetNativeConfig().parentHandle = IntPtr.Zero;
            GetNativeConfig().instance = IntPtr.Zero;
            // By default the dialog can be cancelled and shows only the Ok common button, with no
            // custom or radio buttons and both default indices at 0.
            GetNativeConfig().flags = NativeDialogIcon.AllowCancel;
            GetNativeConfig().commonButtons = NativeDialogOptions.Ok;
            GetNativeConfig().mainIcon = new NativeDialogHandle(0);
            GetNativeConfig().footerIcon = new NativeDialogHandle(0);
            GetNativeConfig().width = 0u;
            GetNativeConfig().buttonCount = 0u;
            GetNativeConfig().radioButtonCount = 0u;
            GetNativeConfig().buttons = IntPtr.Zero;
            GetNativeConfig().radioButtons = IntPtr.Zero;
            GetNativeConfig().defaultButtonIndex = 0;
            GetNativeConfig().defaultRadioButtonIndex = 0;
            // Only the title, main instruction and content get text from NativeDefaults; the
            // verification, expanded, control and footer texts start null.
            GetNativeConfig().windowTitle = NativeDefaults.GetCaption();
            GetNativeConfig().mainInstruction = NativeDefaults.GetMainInstruction();
            GetNativeConfig().content = NativeDefaults.GetContent();
            GetNativeConfig().verificationText = null;
            GetNativeConfig().expandedInformation = null;
            GetNativeConfig().expandedControlText = null;
            GetNativeConfig().collapsedControlText = null;
            GetNativeConfig().footerText = null;
        }

        public int GetProgressValue()
        {
            return progressValue;
        }

        public void SetProgressValue(int value)
        {
            progressValue = value;
        }

        public int GetProgressMaximum()
        {
            return progressMaximum;
        }

        public void SetProgressMaximum(int value)
        {
            progressMaximum = value;
        }

        public int GetProgressMinimum()
        {
            return progressMinimum;
        }

        public void SetProgressMinimum(int value)
        {
            progressMinimum = value;
        }

        public TaskDialogProgressBarState GetProgressBarState()
        {
            return progressBarState;
        }

        public void SetProgressBarState(TaskDialogProgressBarState value)
        {
            progressBarState = value;
        }

        public bool GetMarqueeEnabled()
        {
            return marqueeEnabled;
        }

        public void SetMarqueeEnabled(bool value)
        {
            marqueeEnabled = value;
        }

        /// <summary>
        /// Returns the stored instance itself, so changes a caller makes to it are seen by every
        /// later caller.
        /// </summary>
        public NativeDialogConfig GetNativeConfig()
        {
            return nativeConfig;
        }

        private void SetNativeConfig(NativeDialogConfig value)
        {
            nativeConfig = value;
        }

        public NativeDialogItem[] GetNativeButtons()
        {
            return nativeButtons;
        }

        /// <summary>
        /// Keeps the caller's array reference, so later changes to that array show through
        /// GetNativeButtons.
        /// </summary>
        public void SetNativeButtons(NativeDialogItem[] value)
        {
            nativeButtons = value;
        }

        public NativeDialogItem[] GetNativeRadioButtons()
        {
            return nativeRadioButtons;
        }

        public void SetNativeRadioButtons(NativeDialogItem[] value)
        {
            nativeRadioButtons = value;
        }

        public List<int> GetCustomButtonIds()
        {
            return customButtonIds;
        }

        public void SetCustomButtonIds(List<int> value)
        {
            customButtonIds = value;
        }

        /// <summary>
        /// The XOR of the keys picks the property: keys 3 and 9 give 10 and read Visible, keys 3
        /// and 8 give 11 and read IsDisposed, and 12 reads Capture; any other result returns false.
        /// </summary>
        internal static bool ReadControlFlag(System.Windows.Forms.Control control, int keyA, int keyB)
        {
            switch (keyB ^ keyA)
            {
                case 10:
                    return control.Visible;
                case 11:
                    return control.IsDisposed;
                case 12:
                    return control.Capture;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Any key pair whose XOR is not 10 leaves the text unchanged without signalling it.
        /// </summary>
        internal static void SetControlText(System.Windows.Forms.Control control, string text, int keyA, int keyB)
        {
            if ((keyB ^ keyA) == 10)
            {
                control.Text = text;
            }
        }

        internal static void SetFormWindowState(System.Windows.Forms.Form form, System.Windows.Forms.FormWindowState state, int keyA, int keyB)
        {
            if ((keyB ^ keyA) == 10)
            {
                form.WindowState = state;
            }
        }

        /// <summary>
        /// For a matching pair it returns the four bytes of the value in the machine's byte order;
        /// for any other pair it returns null.
        /// </summary>
        internal static byte[] IntToBytes(int value, int keyA, int keyB)
        {
            if ((keyB ^ keyA) == 10)
            {
                return System.BitConverter.GetBytes(value);
            }
            return null;
        }

        /// <summary>
        /// Result 10 only reports whether the path is a directory and deletes nothing; result 11
        /// returns the result of TryFileDelete.
        /// </summary>
        internal static bool TryDeletePath(CALVETO.Framework.PathInfo path, int keyA, int keyB)
        {
            switch (keyB ^ keyA)
            {
                case 10:
                    return path.IsDirectory();
                case 11:
                    return path.TryFileDelete();
                default:
                    return false;
            }
        }

        /// <summary>
        /// Callers must handle null, which is returned whenever the keys do not give 10.
        /// </summary>
        internal static string GetExceptionMessage(System.Exception exception, int keyA, int keyB)
        {
            if ((keyB ^ keyA) == 10)
            {
                return exception.Message;
            }
            return null;
        }

        /// <summary>
        /// This helper needs an XOR of 43, not 10; for example keys 40 and 3 give 43 and combine
        /// the parts, and any other pair returns null.
        /// </summary>
        internal static CALVETO.Framework.PathInfo CombinePaths(CALVETO.Framework.PathInfo path, string[] parts, int keyA, int keyB)
        {
            if ((keyB ^ keyA) == 43)
            {
                return path.Combine(parts);
            }
            return null;
        }
    }
}
