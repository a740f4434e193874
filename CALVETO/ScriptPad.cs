/*
 * Tracks a counter of state ids and an integer state per machine, and runs scripts on the thread
 * pool attached to the Defer instance captured at construction. A state-change action is posted to
 * that instance only when a machine's stored state really changes. ModalDialogPad reports whether
 * a dialog is finished and shows one top-most when its owner's form is.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Threading;
using Microsoft.CSharp;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Net.Sockets;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System.Security.Cryptography;
using Microsoft.Win32;
using System.Security.Cryptography.X509Certificates;

namespace CALVETO
{
    public partial class ScriptPad
    {
        public long StateId;

        /// <summary>
        /// Interlocked gives concurrent callers distinct ids; an id taken earlier then fails
        /// CheckStateId.
        /// </summary>
        public long NewStateId()
        {
            return Interlocked.Increment(ref StateId);
        }
        public bool CheckStateId(long state_id)
        {
            return state_id == StateId;
        }
        public void Launch(Action script)
        {
            // Exceptions thrown by the script are swallowed here and do not reach the pool thread.
            ThreadPool.QueueUserWorkItem(delegate(object state) { Defer.AttachToInstance((int)state); try { script(); } catch { } }, DeferId);
        }
    
        /// <summary>
        /// Read once per ScriptPad, so its scripts and posts target the instance current at
        /// construction.
        /// </summary>
        public int DeferId = Defer.CurrentInstance;

        readonly object syncRoot = new object();
        readonly Dictionary<int, int> machineStates = new Dictionary<int, int>();

        public ScriptPad() { }

        public ScriptPad(Dictionary<int, int> initial_states)
        {
            machineStates = initial_states;
        }

        public void SetMachineState(int machine, int state, Action set_machine_state_action)
        {
            bool changed;
            // A machine with no entry counts as state 0, so setting 0 on an unknown machine posts
            // nothing.
            int current_state = 0;

            lock (syncRoot)
            {
                if (machineStates.ContainsKey(machine)) current_state = machineStates[machine];
                changed = state != current_state;
                if (changed) machineStates[machine] = state;
            }

            // Posting happens outside the lock, so the action never runs while syncRoot is held.
            if (changed) Defer.Post(DeferId, set_machine_state_action, 0L, Defer.Priority.Normal);
        }

        /// <summary>
        /// All four use machine 1; calling MessageWait twice posts only the first action.
        /// </summary>
        public void MessageNone(Action set_machine_state_action) { SetMachineState(1, 0, set_machine_state_action); }
        public void MessageWait(Action set_machine_state_action) { SetMachineState(1, 1, set_machine_state_action); }
        public void MessageError(Action set_machine_state_action) { SetMachineState(1, 2, set_machine_state_action); }
        public void MessageReady(Action set_machine_state_action) { SetMachineState(1, 3, set_machine_state_action); }
    
    }

	public class ModalDialogPad
	{
		internal Control owner;
		internal Form dialog;

		public bool Check()
		{
			// Once the dialog is hidden with a result, the reference is dropped and later calls
			// return true.
			if (dialog == null) return true;
			if (dialog.Visible) return false;
			if (dialog.DialogResult == DialogResult.None) return false;
			dialog = null;
			return true;
		}
		public DialogResult ShowDialog()
		{
			// TopMost is copied from the owner's form so the dialog is not hidden behind it.
			if (!dialog.TopMost && dialog.Owner != null)
			{
				Form ownerForm = dialog.Owner.FindForm();
				if (ownerForm != null && ownerForm.TopMost) dialog.TopMost = true;
			}
			return dialog.ShowDialog(owner);
		}
	}
}
