/*
 * Relays Windows power-setting notifications to EventHandler callbacks keyed by setting GUID.
 * Subscribe and Unsubscribe first create one shared hidden form and then add or remove the handler
 * in that form's table. The first handler for a GUID registers the form's window handle for that
 * setting's notifications. When the form receives a power-setting change, WndProc reads the
 * broadcast header. For one setting it records the monitor state and sets a signal. For GUIDs that
 * ShellGuids.IsKnownInterface does not recognise, it calls every handler stored for that GUID.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Microsoft.WindowsAPICodePack.ApplicationServices;

namespace Localization
{
	internal static class PowerEventHub
	{
		#region Internal Methods

		internal static void Subscribe(Guid personalityGuid, EventHandler handler)
		{
			EnsurePersonalityChangedWrapperWindow();
			powerPersonalityChangedWindow.AddHandler(personalityGuid, handler);
		}

		internal static void Unsubscribe(Guid personalityGuid, EventHandler handler)
		{
			EnsurePersonalityChangedWrapperWindow();
			powerPersonalityChangedWindow.RemoveHandler(personalityGuid, handler);
		}

		#endregion

		#region Private members

		static object lockObject = new object();

		static EventRelayForm powerPersonalityChangedWindow;

		/// <summary>
		/// The lock makes concurrent first callers share one form, so every registration and
		/// handler list is tied to the same window handle.
		/// </summary>
		static void EnsurePersonalityChangedWrapperWindow()
		{
			lock (lockObject)
			{
				if (powerPersonalityChangedWindow == null)
				{
					powerPersonalityChangedWindow = new EventRelayForm();
				}
			}
		}

		internal sealed class EventRelayForm : Form
		{
			const int WM_POWERBROADCAST = 0x0218;
			const int PBT_POWERSETTINGCHANGE = 0x8013;

			/// <summary>
			/// Maps each subscribed GUID to an ArrayList of its EventHandler delegates, and is
			/// changed only under the writer lock.
			/// </summary>
			Hashtable events = new Hashtable();

			ReaderWriterLock rwl = new ReaderWriterLock();

			internal EventRelayForm()
			{
			}

			internal void AddHandler(Guid personalityGuid, EventHandler handler)
			{
				rwl.AcquireWriterLock(Timeout.Infinite);
				if (!events.Contains(personalityGuid))
				{
					// Registration happens only when a GUID gets its first handler, so later
					// subscribers to the same GUID reuse the existing native notification.
					PowerSettingNative.RegisterPowerSettingNotification(Handle, personalityGuid);
					ArrayList arrayList = new ArrayList();
					arrayList.Add(handler);
					events.Add(personalityGuid, arrayList);
				}
				else
				{
					ArrayList eventList = (ArrayList)events[personalityGuid];
					eventList.Add(handler);
				}
				rwl.ReleaseWriterLock();
			}

			internal void RemoveHandler(Guid personalityGuid, EventHandler handler)
			{
				rwl.AcquireWriterLock(Timeout.Infinite);
				// Unsubscribing from a GUID that was never subscribed throws. An emptied list
				// keeps its entry and its native registration.
				if (!events.Contains(personalityGuid))
				{
					throw new InvalidOperationException("Should not get here");
				}
				else
				{
					ArrayList eventList = (ArrayList)events[personalityGuid];
					eventList.Remove(handler);
				}
				rwl.ReleaseWriterLock();
			}

			private static void InvokeEvents(ArrayList personalityList)
			{
				foreach (EventHandler handler in personalityList)
				{
					// Handlers run on the thread that processes the form's messages, with a null
					// sender and fresh empty arguments.
					handler(null, new EventArgs());
				}
			}

			protected override void WndProc(ref Message m)
			{
				//
				// Wrapper around the native API to trigger events corresponding to personality change.
				//
				if (m.Msg == WM_POWERBROADCAST && m.WParam.ToInt64() == PBT_POWERSETTINGCHANGE)
				{
					var po = (ResourceLookup.PowerBroadcastSetting)Marshal.PtrToStructure(m.LParam,
						typeof(ResourceLookup.PowerBroadcastSetting));
					// The setting's payload follows directly after the fixed header, so its
					// address is LParam plus the header's marshalled size.
					var dataPointer = new IntPtr(m.LParam.ToInt64() + Marshal.SizeOf(po));
					Guid currentEvent = po.PowerSetting;
					// The payload is read as an int only when its stated length matches an int.
					// Zero sets IsMonitorOn to false, and any other value sets it to true.
					if (po.PowerSetting == ShellGuids.IidObjectArray && po.DataLength == Marshal.SizeOf(typeof(int)))
					{
						int monitorState = (int)Marshal.PtrToStructure(dataPointer, typeof(int));
						PowerManager.IsMonitorOn = !(monitorState == 0);
						ShellGuids.CompletionSignal.Set();
					}
					if (!ShellGuids.IsKnownInterface(currentEvent))
					{
						var personalityList = (ArrayList)events[currentEvent];
						InvokeEvents(personalityList);
					}
				}
				else
				{
					// Messages other than a power-setting change keep their default form handling.
					base.WndProc(ref m);
				}
			}
		}

		#endregion
	}
}
