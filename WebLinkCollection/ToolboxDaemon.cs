/*
 * Watches the keyboard and mouse on every Defer.Timer tick for two configured triggers and opens a
 * toolbox window when one fires. SetHotKey loads both triggers from the Owner's settings, and
 * msgHandler queues it again when certain settings change. Timer attaches to the foreground
 * window's input thread, detects each trigger's press and release across ticks, then either waits
 * for clipboard text and refreshes the toolbox, or shows its menu. GetToolbox creates the window
 * lazily, and Timer disposes it once it has been hidden for 120 seconds.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Security;
using System.Windows.Forms;

using API;
using CALVETO;
using CALVETO.Framework;
using Localization;

namespace WebLinkCollection
{
	public class ToolboxDaemon : IDisposable
	{
		internal Controller Owner;

		/// <summary>
		/// Static, so it is shared by all instances; while it is above zero, Timer only resets the
		/// trigger states and returns.
		/// </summary>
		private static int suspendCount;
		/// <summary>
		/// Mirrors whether the toolbox is visible; while it is false, Timer disposes the toolbox
		/// once activityTimerLast has passed.
		/// </summary>
		private bool activityTimerTick = false;
		private DateTime activityTimerLast = new DateTime();
		private MouseButtons hotMouse;
		private MouseButtons notHotMouse;
		private int hotKeyCode, notHotKeyCode;
		private Keys hotKeyModifier, notHotKeyModifier;
		private static IntPtr foregroundWindow = new IntPtr();
		private static int processId;
		/// <summary>
		/// Thread whose input is attached to the current thread, or 0 when none is attached.
		/// </summary>
		private static int attachedThreadId;
		/// <summary>
		/// Mouse states: 0 idle, 1 pressed on one tick, 2 still held on the next tick, 3 changed in
		/// between.
		/// </summary>
		private static int hotMouseDown = 0, notHotMouseDown = 0;
		private static int hotKeyDown = 0, notHotKeyDown = 0;
		/// <summary>
		/// Re-entry guard for Timer.
		/// </summary>
		private static int counter = 0;
		internal bool disposed = false;

		internal static int SuspendCount {get{return suspendCount;} set{suspendCount = value;}}

		private MainForm3 toolboxPad;
		internal MainForm3 ToolboxPad {get{return toolboxPad;} private set{toolboxPad = value;}}

		/// <summary>
		/// VisibleChanged is subscribed only on a new instance, so a reused window never gets the
		/// handler twice.
		/// </summary>
		internal MainForm3 GetToolbox()
		{
			if (ToolboxPad == null || ToolboxPad.IsDisposed) {
				ToolboxPad = new MainForm3(Owner);
				ToolboxPad.VisibleChanged += ToolboxPad_VisibleChanged;
			}

			if (!ToolboxPad.Visible) {
				ToolboxPad.isActiveLoaded = true;
				ToolboxPad.Show();
				ToolboxPad.isActiveLoaded = false;
			}

			return ToolboxPad;
		}

		internal void SetHotKey()
		{
			hotMouse = Owner.GetSettings().SecondaryMouseAction;
			Keys hotKey = KeyboardHelper.ShortcutCodeToKeys(Owner.GetSettings().LinkTitle);
			// The low 16 bits hold the key code and the rest hold the modifiers; for example,
			// Ctrl+Q (0x20000|0x51) gives code 0x51 and modifier Control. A code of 0 disables the
			// key check in Timer.
			hotKeyCode = (int)hotKey & 0xFFFF;
			hotKeyModifier = hotKey & Keys.Modifiers;

			notHotMouse = Owner.GetSettings().MouseAction;
			Keys notHot = KeyboardHelper.ShortcutCodeToKeys(Owner.GetSettings().DisplayTitle);
			notHotKeyCode = (int)notHot & 0xFFFF;
			notHotKeyModifier = notHot & Keys.Modifiers;
		}

		private void msgHandler(MessageInfo e)
		{
			if (e.Id != 502260000) return;
			var pe = (PropertyChangedEventArgs)e.Data;
			// The names the settings raise for the values SetHotKey reads.
			if (Array.IndexOf(new[] { "LinkTitle", "BrowserConfig", "SecondaryMouseAction", "WebListCollection" }, pe.PropertyName) < 0) return;
			// Queued through Defer rather than run inside the settings notification.
			Defer.PostLow(SetHotKey, 151558399L);
		}

		internal ToolboxDaemon(Controller owner)
		{
			Owner = owner;
			// Triggers are loaded before Timer is subscribed, so the first tick already has them.
			SetHotKey();
			Owner.EventRaiseMessage += msgHandler;
			Defer.Timer += Timer;
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		~ToolboxDaemon()
		{
			Dispose(false);
		}

		protected virtual void Dispose(bool disposing)
		{
			// The flag makes repeat calls no-ops; unsubscribing stops further Timer and message
			// callbacks.
			if (!disposed) {
				Owner.EventRaiseMessage -= msgHandler;
				Defer.Timer -= Timer;
				if (ToolboxPad != null && !ToolboxPad.IsDisposed) {
					ToolboxPad.Close();
					ToolboxPad.Dispose();
					ToolboxPad = null;
				}
				disposed = true;
			}
		}

		[SecuritySafeCritical]
		static ToolboxDaemon()
		{
			// Cached so Timer never attaches to a window of this process.
			processId = Process.GetCurrentProcess().Id;
		}

		private void ToolboxPad_VisibleChanged(object sender, EventArgs e)
		{
			var p = (MainForm3) sender;
			activityTimerTick = p.Visible;
			if (activityTimerTick) return;
			// Once the toolbox is hidden, it may be disposed 120 seconds from now.
			activityTimerLast = System.DateTime.Now + TimeSpan.FromSeconds(120);
		}

		public void Timer()
		{
			if (SuspendCount > 0) {
				hotMouseDown = 0;
				notHotMouseDown = 0;
				hotKeyDown = 0;
				notHotKeyDown = 0;
				return;
			}

			if (ToolboxPad != null && ToolboxPad.Visible)
				ToolboxPad.SetShiftState(Control.ModifierKeys.HasFlag(Keys.Shift));

			// Incremented before the try and undone in the finally, so a nested call returns early
			// and the count stays balanced.
			counter++;
			try {
				try {
					if (counter > 1) return;

					IntPtr w = API.User32.GetForegroundWindow();
					// On a change of foreground window, the old thread is detached first, then the
					// new thread is attached so GetKeyState reflects its keys.
					if (w != foregroundWindow) {
						if (attachedThreadId != 0) {
							API.User32.AttachThreadInput(AppDomain.GetCurrentThreadId(), attachedThreadId, false);
							attachedThreadId = 0;
						}
						foregroundWindow = w;
						if (foregroundWindow != IntPtr.Zero) {
							uint procId = 0;
							int threadId = (int)API.User32.GetWindowThreadProcessId(foregroundWindow, out procId);
							if (procId != processId && threadId != 0) {
								API.User32.AttachThreadInput(AppDomain.GetCurrentThreadId(), threadId, true);
								attachedThreadId = threadId;
							}
							if (ToolboxPad != null && activityTimerTick) ToolboxPad.ClosePopupMenu();
						}
					}

					int action = 0;
					Keys modifier = Control.ModifierKeys;
					MouseButtons down = Control.MouseButtons;

					if (hotKeyCode != 0) {
						short hkState = API.User32.GetKeyState(hotKeyCode);
						if (hotKeyDown == 0) {
							// Bit 0x8000 means the key is down, and the modifiers must match
							// exactly. The key then stays latched until release, so holding it
							// fires only once.
							if ((hkState & 0x8000) != 0 && modifier == hotKeyModifier) {
								hotKeyDown = 1;
								action = 1;
							}
						} else if ((hkState & 0x8000) == 0) hotKeyDown = 0;
					}

					if (notHotKeyCode != 0) {
						short notHKState = API.User32.GetKeyState(notHotKeyCode);
						if (notHotKeyDown == 0) {
							if ((notHKState & 0x8000) != 0 && modifier == notHotKeyModifier) {
								notHotKeyDown = 1;
								// This overwrites action 1 when both keys fire on the same tick;
								// the mouse checks below can overwrite it too.
								action = 2;
							}
						} else if ((notHKState & 0x8000) == 0) notHotKeyDown = 0;
					}

					if (hotMouse != MouseButtons.None) {
						// The button must be seen alone on two consecutive ticks (1 then 2), and
						// the action fires on the tick where all buttons are released. Any other
						// sequence ends in state 3 and resets on release without firing.
						if (hotMouseDown == 0 && modifier == Keys.None && down == hotMouse) hotMouseDown = 1;
						else if (hotMouseDown == 1) hotMouseDown = (modifier == Keys.None && down == hotMouse) ? 2 : 3;
						else if (hotMouseDown == 2 && modifier == Keys.None && down == MouseButtons.None) {
							hotMouseDown = 0;
							action = 1;
						}
						else if (hotMouseDown > 0 && modifier == Keys.None && down == MouseButtons.None) hotMouseDown = 0;
					}

					if (notHotMouse != MouseButtons.None) {
						if (notHotMouseDown == 0 && modifier == Keys.None && down == notHotMouse) notHotMouseDown = 1;
						else if (notHotMouseDown == 1) notHotMouseDown = (modifier == Keys.None && down == notHotMouse) ? 2 : 3;
						else if (notHotMouseDown == 2 && modifier == Keys.None && down == MouseButtons.None) {
							notHotMouseDown = 0;
							action = 2;
						}
						else if (notHotMouseDown > 0 && modifier == Keys.None && down == MouseButtons.None) notHotMouseDown = 0;
					}

					if (action > 0) {
						// Action 1 refreshes only if clipboard text arrives; action 2 shows the
						// menu.
						MainForm3.CaptureForegroundWindow();
						if (action == 1) {
							if (MainForm3.WaitForClipboardText()) GetToolbox().StartRefreshTimer();
						} else GetToolbox().ShowMenuOrFallback();
					}

					// Disposal runs only after the hide deadline set in ToolboxPad_VisibleChanged,
					// and only while the toolbox is still hidden.
					if (!activityTimerTick && ToolboxPad != null && !ToolboxPad.IsDisposed && System.DateTime.Now > activityTimerLast) {
						ToolboxPad.Dispose();
						ToolboxPad = null;
					}
				} catch {}
			} finally {
				counter--;
			}
		}
	}
}
