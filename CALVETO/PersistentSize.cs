/*
 * Restores a control's width, height or both from a saved text value, and reports the control's
 * current size through a callback each time it is resized while visible. Create splits an incoming
 * string at a separator, hands the first part to the constructor to apply, and returns the rest to
 * the caller. The constructor subscribes to Resize. Each resize of a visible control then calls
 * OnSave, which passes Id and a width, separator, height string to the delegates held in saveProc.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties;

namespace CALVETO
{
    public class PersistentSize
    {
        public Control Control;
        public BoundsSpecified Mode;
        public string Id;

        Action<string, string> saveProc;
        public event Action<string, string> SaveProc
        {
            add
            {
                // Lock-free add: if another thread changes saveProc between the read and
                // CompareExchange, the returned value differs from original and the loop retries
                // with the newer delegate list.
                Action<string, string> current = saveProc, original;
                do
                {
                    original = current;
                    current = System.Threading.Interlocked.CompareExchange<Action<string, string>>(ref saveProc, (Action<string, string>)System.Delegate.Combine(original, value), original);
                } while (current != original);
            }
            remove
            {
                Action<string, string> current = saveProc, original;
                do
                {
                    original = current;
                    // Same retry loop as add, so concurrent removals never lose each other's
                    // changes.
                    current = System.Threading.Interlocked.CompareExchange<Action<string, string>>(ref saveProc, (Action<string, string>)System.Delegate.Remove(original, value), original);
                } while (current != original);
            }
        }

        public PersistentSize(
            Control control, string id, string initial_size, Action<string, string> save_proc, BoundsSpecified mode)
        {
            Control = control;
            // The control's Resize event keeps a reference to this instance, which keeps it alive
            // even though Create discards it.
            control.Resize += Control_Resize;
            Id = id;
            Mode = mode;
            saveProc = save_proc;

            if (initial_size != null)
            {
                try
                {
                    int width = 0, height = 0;
                    int x = initial_size.IndexOf(PropertySystemCommunication.DecodeString4(1169477222));
                    if (x >= 0)
                    {
                        // A part that fails to parse leaves 0, which the range checks below
                        // reject, so the control keeps its current size.
                        int.TryParse(initial_size.Substring(0, x), out width);
                        int.TryParse(initial_size.Substring(x + 1), out height);
                        switch (Mode)
                        {
                            case BoundsSpecified.Width:
                                // Width mode still requires a positive height, so a stored value
                                // whose height part is 0 or unparsable leaves the width unchanged.
                                if (width > 0 && height > 0 && width < 6000)
                                {
                                    Control.Width = width;
                                }
                                break;
                            case BoundsSpecified.Height:
                                if (height > 0 && height < 6000)
                                {
                                    Control.Height = height;
                                }
                                break;
                            case BoundsSpecified.Size:
                                if (width > 0 && height > 0 && width < 6000 && height < 6000)
                                {
                                    Control.Size = new Size(width, height);
                                }
                                break;
                        }
                    }
                }
                catch { }
            }
        }
        void Control_Resize(object sender, EventArgs e) { if (Control.Visible) OnSave(); }
        public static string Create(
            Control control, string id, string initial_size, Action<string, string> save_proc, BoundsSpecified mode)
        {
            string size = null;
            string initial = null;
            // A null initial_size gives x = -1, so size stays null and the constructor skips
            // restoring.
            int x = initial_size == null ? -1 : initial_size.IndexOf(PropertySystemCommunication.DecodeString(320167065));
            if (x >= 0)
            {
                size = initial_size.Substring(0, x);
                initial = initial_size.Substring(x + 1);
            }
            else
            {
                size = initial_size;
            }
            new PersistentSize(control, id, size, save_proc, mode);
            // Null when no separator was found, including for null input.
            return initial;
        }

        public void OnSave()
        {
            if (saveProc != null)
            {
                try
                {
                    // Any exception from a handler is swallowed, so a failing save never
                    // interrupts resizing.
                    saveProc(Id, Control.Width.ToString() + PropertySystemCommunication.DecryptString(1613836362) + Control.Height.ToString());
                }
                catch { }
            }
        }
    }
}
