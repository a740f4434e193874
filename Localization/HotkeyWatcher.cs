/*
 * Watches for two configurable global shortcuts, each a key with modifiers or a mouse-button
 * combination, by polling key and mouse state on every Defer.Timer tick, and opens or reuses a
 * MainForm3 window when one fires. The constructor reads the shortcuts from the controller's
 * Settings and reloads them when a matching change message arrives. PollKeyState follows the
 * foreground window, attaching this thread's input to it so key states from other processes are
 * visible, and then runs edge-detecting state machines. A hidden window is disposed after two
 * minutes, and Dispose unsubscribes both handlers and closes the window.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using CALVETO;
using CALVETO.Framework;
using CALVETO.Organizer;
using API;
using WebLinkCollection;


namespace Localization
{
    internal sealed class HotkeyWatcher : IDisposable
    {
        internal WebLinkCollection.Controller LinkSource;

        #region 属性

        /// <summary>
        /// 大于 0 时暂停快捷键检测。
        /// </summary>
        internal static int Depth { get; set; }

        /// <summary>
        /// Compared on every tick so that the attach/detach work only runs when the foreground
        /// window changes.
        /// </summary>
        private static IntPtr lastForegroundWindow;

        /// <summary>
        /// Set once in the static constructor; foreground windows with this id are never attached
        /// to.
        /// </summary>
        private static int currentProcessId;

        /// <summary>
        /// Zero means no foreign thread is attached; otherwise it is the thread that must be
        /// detached before attaching elsewhere.
        /// </summary>
        private static int attachedThreadId;

        /// <summary>
        /// Mouse states: 0 idle, 1 combination just pressed, 2 held for a second tick, 3 other
        /// buttons or modifiers got involved; only leaving 2 fires.
        /// </summary>
        private static int mouseState1, mouseState2;
        /// <summary>
        /// Key latches: 1 after a shortcut key goes down, so holding it fires once, until it is
        /// released.
        /// </summary>
        private static int keyState1, keyState2;
        /// <summary>
        /// Counts nested PollKeyState calls; the body only runs when this is 1.
        /// </summary>
        private static int timerReentry;
        #endregion

        internal bool Disposed;

        #region 快捷键

        /// <summary>
        /// Tracks Window.Visible through Window_VisibleChanged; while true the window is never
        /// expired.
        /// </summary>
        private bool menuVisible;
        private DateTime menuExpireTime;

        private MouseButtons shortcutMouseButtons1, shortcutMouseButtons2;
        private int shortcutKey1, shortcutKey2;

        /// <summary>
        /// 只能是 Ctrl, Shift, Alt (Modifiers)
        /// </summary>
        private Keys shortcutModifiers1, shortcutModifiers2;
        #endregion

        internal MainForm3 Window { get; private set; }

        static HotkeyWatcher()
        {
            currentProcessId = Process.GetCurrentProcess().Id;
        }

        internal HotkeyWatcher(Controller controller)
        {
            this.LinkSource = controller;

            LoadShortcutKeys();

            ((BaseDataList<OrgIndex>)LinkSource).EventRaiseMessage += new Action<MessageInfo>(EventMessage);

            Defer.Timer += new Action(PollKeyState);
        }

        internal MainForm3 GetOrCreateWindow()
        {
            // A disposed window, e.g. one expired by PollKeyState, is replaced and the
            // VisibleChanged handler is attached to the new instance.
            if (Window == null || Window.IsDisposed)
            {
                Window = new MainForm3(LinkSource);
                Window.VisibleChanged += new EventHandler(Window_VisibleChanged);
            }

            if (!Window.Visible)
            {
                // isActiveLoaded is true only during Show, so the window can tell this show apart
                // from other ones.
                Window.isActiveLoaded = true;
                Window.Show();
                Window.isActiveLoaded = false;
            }

            return Window;
        }

        internal void LoadShortcutKeys()
        {
            shortcutMouseButtons1 = LinkSource.Settings.MouseButtons1;

            // The key code sits in the low 16 bits and the modifier flags above them, e.g. Ctrl+Q
            // gives shortcutKey1 = Keys.Q and shortcutModifiers1 = Keys.Control. A key code of 0
            // turns that keyboard shortcut off.
            Keys keys1 = API.KeyboardHelper.ShortcutCodeToKeys(LinkSource.Settings.ShortcutKey1);
            shortcutKey1 = (int)keys1 & 0xFFFF;
            shortcutModifiers1 = keys1 & Keys.Modifiers;

            shortcutMouseButtons2 = LinkSource.Settings.MouseButtons2;

            Keys keys2 = API.KeyboardHelper.ShortcutCodeToKeys(LinkSource.Settings.ShortcutKey2);
            shortcutKey2 = (int)keys2 & 0xFFFF;
            shortcutModifiers2 = keys2 & Keys.Modifiers;
        }

        private void EventMessage(MessageInfo info)
        {
            // Only this message id carries a PropertyChangedEventArgs in Data, so other ids are
            // ignored before the cast.
            if (info.Id != 502260000)
                return;

            var propertyChangedEventArgs = (PropertyChangedEventArgs)info.Data;

            if (propertyChangedEventArgs.PropertyName == nameof(Controller.IsDefaultCollection))
            {
                // Reloading is posted rather than called directly, so it runs later through Defer.
                Defer.PostLow(new Action(LoadShortcutKeys), 151558399L);
            }
        }

        public void PollKeyState()
        {
            // Clearing every state while paused makes detection start from idle once Depth returns
            // to 0.
            if (Depth > 0)
            {
                mouseState1 = 0;
                mouseState2 = 0;
                keyState1 = 0;
                keyState2 = 0;
                return;
            }

            if (Window != null && Window.Visible)
            {
                // Runs before the reentry guard, so the visible window gets the Shift state even
                // on a nested call.
                Window.SetShiftState(Control.ModifierKeys.HasFlag(Keys.Shift));
            }

            // Incremented before the try so the finally always balances it, including the early
            // return.
            timerReentry++;
            try
            {
                if (timerReentry > 1)
                    return;

                #region 前台窗口
                IntPtr foreground = API.User32.GetForegroundWindow();
                if (foreground != lastForegroundWindow)
                {
                    // Input stays attached to one foreign thread at a time, so the previous
                    // attachment is released first.
                    if (attachedThreadId != 0)
                    {
                        API.User32.AttachThreadInput(AppDomain.GetCurrentThreadId(), attachedThreadId, false);
                        attachedThreadId = 0;
                    }

                    lastForegroundWindow = foreground;

                    if (lastForegroundWindow != IntPtr.Zero)
                    {
                        uint processId = 0;
                        uint threadId = API.User32.GetWindowThreadProcessId(lastForegroundWindow, out processId);
                        // GetKeyState reads the calling thread's input state, so attaching to a
                        // foreign window's thread lets it see keys pressed there; windows of this
                        // process need no attach.
                        if (processId != currentProcessId)
                        {
                            attachedThreadId = (int)threadId;
                            API.User32.AttachThreadInput(AppDomain.GetCurrentThreadId(), attachedThreadId, true);
                        }

                        // A change of foreground window closes an open popup menu.
                        if (Window != null && menuVisible)
                            Window.ClosePopupMenu();
                    }
                }
                #endregion

                int shortcut = 0;
                Keys modifiers = Control.ModifierKeys;
                MouseButtons mouseButtons = Control.MouseButtons;

                #region 键盘
                if (shortcutKey1 != 0)
                {
                    short keyState = API.User32.GetKeyState(shortcutKey1);
                    if (keyState1 == 0)
                    {
                        // Fires only on the down edge with an exact modifier match: Ctrl+Shift+Q
                        // does not trigger a Ctrl+Q shortcut.
                        if ((keyState & 0x8000) != 0 && modifiers == shortcutModifiers1)
                        {
                            keyState1 = 1;
                            shortcut = 1;
                        }
                    }
                    else if ((keyState & 0x8000) == 0)
                    {
                        keyState1 = 0;
                    }
                }

                // Checked after the first shortcut, so if both fire on the same tick shortcut ends
                // as 2.
                if (shortcutKey2 != 0)
                {
                    short keyState = API.User32.GetKeyState(shortcutKey2);
                    if (keyState2 == 0)
                    {
                        if ((keyState & 0x8000) != 0 && modifiers == shortcutModifiers2)
                        {
                            keyState2 = 1;
                            shortcut = 2;
                        }
                    }
                    else if ((keyState & 0x8000) == 0)
                    {
                        keyState2 = 0;
                    }
                }
                #endregion

                #region 鼠标
                if (shortcutMouseButtons1 != MouseButtons.None)
                {
                    // Trace: the combination is pressed on tick A (0→1) and still held on tick B
                    // (1→2); on tick C all buttons are released and it fires. A click released
                    // before tick B goes 1→3 and then back to 0 without firing.
                    if (mouseState1 == 0 && modifiers == Keys.None && mouseButtons == shortcutMouseButtons1)
                    {
                        mouseState1 = 1;
                    }
                    else if (mouseState1 == 1)
                    {
                        mouseState1 = (modifiers == Keys.None && mouseButtons == shortcutMouseButtons1) ? 2 : 3;
                    }
                    else if (mouseState1 == 2 && modifiers == Keys.None && mouseButtons == MouseButtons.None)
                    {
                        mouseState1 = 0;
                        shortcut = 1;
                    }
                    else if (mouseState1 > 0 && modifiers == Keys.None && mouseButtons == MouseButtons.None)
                    {
                        mouseState1 = 0;
                    }
                }

                // Same state machine as the first mouse shortcut, so shortcut 2 overrides 1 if
                // both complete on one tick.
                if (shortcutMouseButtons2 != MouseButtons.None)
                {
                    if (mouseState2 == 0 && modifiers == Keys.None && mouseButtons == shortcutMouseButtons2)
                    {
                        mouseState2 = 1;
                    }
                    else if (mouseState2 == 1)
                    {
                        mouseState2 = (modifiers == Keys.None && mouseButtons == shortcutMouseButtons2) ? 2 : 3;
                    }
                    else if (mouseState2 == 2 && modifiers == Keys.None && mouseButtons == MouseButtons.None)
                    {
                        mouseState2 = 0;
                        shortcut = 2;
                    }
                    else if (mouseState2 > 0 && modifiers == Keys.None && mouseButtons == MouseButtons.None)
                    {
                        mouseState2 = 0;
                    }
                }
                #endregion

                if (shortcut > 0)
                {
                    MainForm3.CaptureForegroundWindow();

                    if (shortcut == 1)
                    {
                        // If no clipboard text arrives, focus is moved to the main form and back
                        // to the captured target, and the wait is tried once more; any exception
                        // there is ignored.
                        bool hasText = MainForm3.WaitForClipboardText();
                        if (!hasText)
                        {
                            try
                            {
                                API.User32.SetForegroundWindow(LinkSource.GetMainForm().Handle);
                                API.User32.SetForegroundWindow(MainForm3.TargetWindowHandle);
                                hasText = MainForm3.WaitForClipboardText();
                            }
                            catch
                            {
                            }
                        }

                        if (hasText)
                        {
                            // An existing window is shown and refreshed at once. A new window is
                            // refreshed from OnClipboardReady through Defer.BeginInvoke, which
                            // checks the clipboard again.
                            if (Window != null && !Window.IsDisposed)
                            {
                                GetOrCreateWindow();
                                Window.StartRefreshTimer();
                            }
                            else
                            {
                                GetOrCreateWindow();
                                Defer.BeginInvoke(new Action(OnClipboardReady));
                            }
                        }
                    }
                    else
                    {
                        // Shortcut 2 only shows the window's menu and does not wait for the
                        // clipboard.
                        GetOrCreateWindow().ShowMenuOrFallback();
                    }
                }

                // 隐藏的菜单窗体超时后释放
                if (!menuVisible && Window != null && !Window.IsDisposed && DateTime.Now > menuExpireTime)
                {
                    Window.Dispose();
                    Window = null;
                }
            }
            catch
            {
            }
            finally
            {
                timerReentry--;
            }
        }

        private void Window_VisibleChanged(object sender, EventArgs e)
        {
            var window = (MainForm3)sender;
            menuVisible = window.Visible;
            if (!menuVisible)
            {
                // Starts the 120-second expiry that PollKeyState checks on each tick.
                menuExpireTime = DateTime.Now + TimeSpan.FromSeconds(120d);
            }
        }

        private void OnClipboardReady()
        {
            if (MainForm3.WaitForClipboardText() && Window != null && !Window.IsDisposed)
            {
                Window.StartRefreshTimer();
            }
        }

        /// <summary>
        /// 注销
        /// </summary>
        public void Dispose()
        {
            Dispose2(true);
            GC.SuppressFinalize(this);
        }

        ~HotkeyWatcher()
        {
            Dispose2(false);
        }

        protected void Dispose2(bool disposing)
        {
            // Makes repeated Dispose calls, or the finalizer after Dispose, do nothing.
            if (Disposed)
                return;

            ((BaseDataList<OrgIndex>)LinkSource).EventRaiseMessage -= new Action<MessageInfo>(EventMessage);
            // A new delegate is enough for removal because delegates to the same method on the
            // same instance compare equal.
            Defer.Timer -= new Action(PollKeyState);

            if (Window != null && !Window.IsDisposed)
            {
                Window.Close();
                Window.Dispose();
                Window = null;
            }

            Disposed = true;
        }
    }
}
