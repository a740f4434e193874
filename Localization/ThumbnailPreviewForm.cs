/*
 * A 1x1 form that wraps a TabbedThumbnail, taking its Title as the caption and its tab content as
 * PreviewElement. Each window message first goes to NativeWindowMethods.IsDwmMessage with the
 * thumbnail's handle, and reaches the base handler only when that call did not handle it. Destroy
 * and close messages are the exception. Disposing with true also disposes the thumbnail and drops
 * both references. Three static helpers each pass through to one call on their first argument.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Microsoft.WindowsAPICodePack.Taskbar;
using ShellShortcuts.Organizer;
using UIElement = System.Windows.UIElement;

namespace Localization
{
    internal sealed class ThumbnailPreviewForm : Form, IDisposable
    {
        private const int WmDestroy = 0x0002;
        private const int WmNcDestroy = 0x0082;
        /// <summary>
        /// WM_SYSCOMMAND carries the command in WParam, and SC_CLOSE there is the system close
        /// request.
        /// </summary>
        private const int WmSysCommand = 0x0112;
        private const int ScClose = 0xF060;

        private TabbedThumbnail _window;
        private UIElement _childElement;

        internal ThumbnailPreviewForm(TabbedThumbnail window)
        {
            Thumbnail = window;
            this.Size = new Size(1, 1);
            // A null or empty Title leaves the form's default Text.
            if (!string.IsNullOrEmpty(window.Title))
            {
                this.Text = window.Title;
            }

            // When the tab content is null, PreviewElement stays null.
            if (window.GetTabContent() != null)
            {
                PreviewElement = window.GetTabContent();
            }
        }

        internal TabbedThumbnail Thumbnail
        {
            get { return _window; }
            private set { _window = value; }
        }

        internal UIElement PreviewElement
        {
            get { return _childElement; }
            private set { _childElement = value; }
        }

        internal IntPtr WindowHandle
        {
            get { return this.Handle; }
        }

        protected override void WndProc(ref
            Message m
        )
        {
            // This starts as false, so with no thumbnail every message falls through to the base
            // handler.
            bool msgIsHandled = false;
            if (Thumbnail != null)
            {
                msgIsHandled = NativeWindowMethods.IsDwmMessage(ref m, Thumbnail.WindowHandle);
            }

            // Destroy and close messages always reach the base handler, even when IsDwmMessage
            // reported them as handled, so the form can still be closed and its handle released.
            if (m.Msg == WmDestroy || m.Msg == WmNcDestroy
                || (m.Msg == WmSysCommand && m.WParam.ToInt32() == ScClose))
            {
                base.WndProc(ref m);
                return;
            }

            if (!msgIsHandled)
            {
                base.WndProc(ref
                    m);
            }
        }

        /// <summary>
        /// The finalizer passes false, so it skips the thumbnail and runs only the base cleanup.
        /// </summary>
        ~ThumbnailPreviewForm()
        {
            Dispose(false);
        }

        void IDisposable.Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected override void Dispose(bool isDisposing)
        {
            if (isDisposing)
            {
                // Thumbnail is set to null after the first dispose, so a second Dispose(true)
                // skips this call.
                if (Thumbnail != null)
                {
                    Thumbnail.Dispose();
                }
                Thumbnail = null;
                PreviewElement = null;
            }
            base.Dispose(isDisposing);
        }

        internal static int HandleToInt(ref IntPtr value, int key1, int key2)
        {
            // IntPtr.ToInt32 throws OverflowException on a 64-bit process when the handle does not
            // fit in an int.
            return value.ToInt32();
        }

        internal static string GetItemName(OrgIndexItem item, int key1, int key2)
        {
            return item.Name;
        }

        internal static void WriteObjectLine(TextWriter writer, object value, int key1, int key2)
        {
            writer.WriteLine(value);
        }
    }
}
