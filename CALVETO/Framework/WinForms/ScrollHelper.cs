using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CALVETO.Framework.WinForms
{
    /// <summary>
    /// Scrolls the subscribed control under the mouse pointer with the mouse wheel, even when
    /// another control has the focus. An instance (kept in a form's components) watches the
    /// application's wheel messages while it lives; Subscribe and Unsubscribe name the controls.
    /// </summary>
    public partial class ScrollHelper : Component, IMessageFilter
    {
        const int WM_MOUSEWHEEL = 0x020A;
        const int WM_MOUSEHWHEEL = 0x020E;

        sealed class Subscription
        {
            public Func<bool> CanScroll;
            public bool Horizontal;
            public IntPtr ScrollBarHandle;
        }

        static readonly Dictionary<Control, Subscription> subscriptions = new Dictionary<Control, Subscription>();

        public ScrollHelper()
        {
            Application.AddMessageFilter(this);
        }

        public static void Subscribe(Control control)
        {
            Subscribe(control, null, false, IntPtr.Zero);
        }

        /// <summary>
        /// Scrolls control with the wheel while can_scroll (when given) says yes: horizontally when
        /// horizontal is set, and through the scroll bar whose handle is scroll_bar when it is not
        /// IntPtr.Zero.
        /// </summary>
        public static void Subscribe(Control control, Func<bool> can_scroll, bool horizontal, IntPtr scroll_bar)
        {
            if (control == null)
                return;
            lock (subscriptions)
            {
                if (!subscriptions.ContainsKey(control))
                    control.Disposed += Control_Disposed;
                subscriptions[control] = new Subscription { CanScroll = can_scroll, Horizontal = horizontal, ScrollBarHandle = scroll_bar };
            }
        }

        public static void Unsubscribe(Control control)
        {
            if (control == null)
                return;
            lock (subscriptions)
            {
                if (subscriptions.Remove(control))
                    control.Disposed -= Control_Disposed;
            }
        }

        static void Control_Disposed(object sender, EventArgs e)
        {
            Unsubscribe(sender as Control);
        }

        /// <summary>
        /// A wheel message aimed at another window is used here for the subscribed control under
        /// the pointer; a message aimed at that control or inside it is left to it.
        /// </summary>
        public bool PreFilterMessage(ref Message m)
        {
            if (m.Msg != WM_MOUSEWHEEL && m.Msg != WM_MOUSEHWHEEL)
                return false;
            Control target = Control.FromHandle(m.HWnd);
            Point pointer = Control.MousePosition;
            KeyValuePair<Control, Subscription> found = default(KeyValuePair<Control, Subscription>);
            lock (subscriptions)
            {
                foreach (var pair in subscriptions)
                {
                    Control control = pair.Key;
                    if (control.IsDisposed || !control.Visible || !control.IsHandleCreated)
                        continue;
                    if (control.RectangleToScreen(control.ClientRectangle).Contains(pointer))
                    {
                        found = pair;
                        break;
                    }
                }
            }
            if (found.Key == null)
                return false;
            if (target != null && (target == found.Key || found.Key.Contains(target)))
                return false;
            if (found.Value.CanScroll != null && !found.Value.CanScroll())
                return false;
            int delta = (short)((m.WParam.ToInt64() >> 16) & 0xFFFF);
            return Scroll(found.Key, found.Value, delta);
        }

        static bool Scroll(Control control, Subscription subscription, int delta)
        {
            int lines = SystemInformation.MouseWheelScrollLines;
            ScrollBar bar = subscription.ScrollBarHandle != IntPtr.Zero ? Control.FromHandle(subscription.ScrollBarHandle) as ScrollBar : control as ScrollBar;
            if (bar != null)
            {
                int step = Math.Max(1, bar.SmallChange) * Math.Max(1, lines) * delta / 120;
                int max = Math.Max(bar.Minimum, bar.Maximum - bar.LargeChange + 1);
                bar.Value = Math.Max(bar.Minimum, Math.Min(max, bar.Value - step));
                return true;
            }
            ScrollableControl scrollable = control as ScrollableControl;
            if (scrollable != null && scrollable.AutoScroll)
            {
                Point position = scrollable.AutoScrollPosition;
                int step = Math.Max(1, lines) * control.Font.Height * delta / 120;
                if (subscription.Horizontal)
                    scrollable.AutoScrollPosition = new Point(-position.X - step, -position.Y);
                else
                    scrollable.AutoScrollPosition = new Point(-position.X, -position.Y - step);
                return true;
            }
            return false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Application.RemoveMessageFilter(this);
            base.Dispose(disposing);
        }
    }
}
