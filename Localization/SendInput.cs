using System;
using System.Windows.Forms;

namespace Localization
{
    /// <summary>
    /// Types into another program's window: the toolbox window (MainForm3) sends the copy keys to
    /// the window it grabs text from, and pastes or types a chosen menu entry into it.
    /// </summary>
    internal static class SendInput
    {
        /// <summary>
        /// Brings the window to the front and sends it the keys, written as System.Windows.Forms.SendKeys
        /// writes them (for example "^c" for Ctrl+C, "{TAB}" for the Tab key). With wait the call
        /// returns once the keys have been handled. done, when given, runs afterwards. False when
        /// the keys could not be sent.
        /// </summary>
        internal static bool SendKeys(IntPtr window, string keys, bool wait, Action done)
        {
            try
            {
                Activate(window);
                if (wait)
                    System.Windows.Forms.SendKeys.SendWait(keys);
                else
                    System.Windows.Forms.SendKeys.Send(keys);
                return true;
            }
            catch
            {
                return false;
            }
            finally
            {
                if (done != null)
                    CALVETO.Defer.BeginInvoke(done);
            }
        }

        /// <summary>
        /// Pastes the text into the window: puts it on the clipboard, brings the window to the
        /// front and sends Ctrl+V. A Shift key the user holds (shift) is left held, so the window
        /// gets Ctrl+Shift+V. done, when given, runs after the messages that are waiting, so it
        /// comes after the clipboard-change notice this paste causes. False when nothing could be
        /// pasted.
        /// </summary>
        internal static bool PasteText(IntPtr window, string text, bool shift, Action done)
        {
            try
            {
                if (string.IsNullOrEmpty(text))
                    return false;
                Clipboard.SetText(text);
                Activate(window);
                System.Windows.Forms.SendKeys.SendWait("^v");
                return true;
            }
            catch
            {
                return false;
            }
            finally
            {
                if (done != null)
                    CALVETO.Defer.BeginInvoke(done);
            }
        }

        private static void Activate(IntPtr window)
        {
            if (window != IntPtr.Zero && API.User32.GetForegroundWindow() != window)
                API.User32.SetForegroundWindow(window);
        }
    }
}
