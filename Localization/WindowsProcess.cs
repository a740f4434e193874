/*
 * Supplies shell interface identifiers and a set of task dialog controls, chiefly a progress bar
 * whose minimum, maximum and value are checked against each other before each change. ShellGuids
 * builds five interface GUIDs and an auto-reset event in its static constructor, and
 * IsKnownInterface reports the first match of each of four of those GUIDs. TaskDialogBar holds a
 * progress-bar state, and TaskDialogProgressBar adds a range to it. Each property setter calls
 * CheckPropertyChangeAllowed, then validates and stores the value, then calls ApplyPropertyChange.
 * The classes also carry small static helpers that each forward to one framework or library
 * member.
 */
using System;
using System.Threading;

namespace Localization
{
    using System.Security;

    internal static class ShellGuids
    {
        /// <summary>
        /// Set by IsKnownInterface on the first shell item match, so that later matches of the same
        /// GUID return false; the flag is static, so this happens once per application domain.
        /// </summary>
        private static bool shellItemSeen;

        private static bool shellFolderSeen;

        private static bool propertyStoreSeen;

        private static bool objectArraySeen;

        [SecuritySafeCritical]
        static ShellGuids()
        {
            // Bootstrap.Initialize runs before any field below is assigned, so it cannot rely on
            // these GUIDs or on CompletionSignal.
            Bootstrap.Initialize();
            // Created non-signaled, so a thread that waits on it blocks until Set is called; each
            // Set releases one waiter and the event then resets itself.
            CompletionSignal = new AutoResetEvent(false);
            IidShellItem = new Guid(610108737, ((ushort)(14659)), ((ushort)(17442)), ((byte)(176)), ((byte)(37)), ((byte)(19)), ((byte)(167)), ((byte)(132)), ((byte)(246)), ((byte)(121)), ((byte)(183)));
            IidShellFolder = new Guid(1564383833, ((ushort)(59861)), ((ushort)(19200)), ((byte)(166)), ((byte)(189)), ((byte)(255)), ((byte)(52)), ((byte)(255)), ((byte)(81)), ((byte)(101)), ((byte)(72)));
            IidPropertyStore = new Guid(2813165633, ((ushort)(46170)), ((ushort)(19630)), ((byte)(135)), ((byte)(163)), ((byte)(238)), ((byte)(203)), ((byte)(180)), ((byte)(104)), ((byte)(169)), ((byte)(225)));
            IidFileOperation = new Guid(1364996568, ((ushort)(63284)), ((ushort)(5693)), ((byte)(160)), ((byte)(253)), ((byte)(17)), ((byte)(160)), ((byte)(140)), ((byte)(145)), ((byte)(232)), ((byte)(241)));
            // This line uses the Guid overload that takes short values for the second and third
            // parts, where the lines above use the ushort overload.
            IidObjectArray = new Guid(41095189, ((short)(17680)), ((short)(17702)), ((byte)(153)), ((byte)(230)), ((byte)(229)), ((byte)(161)), ((byte)(126)), ((byte)(189)), ((byte)(26)), ((byte)(234)));
        }

        /// <summary>
        /// Unlike the GUID fields, this is not readonly and can be replaced after the static
        /// constructor runs.
        /// </summary>
        internal static System.Threading.AutoResetEvent CompletionSignal;

        internal static readonly System.Guid IidShellItem;

        internal static readonly System.Guid IidShellFolder;

        internal static readonly System.Guid IidPropertyStore;

        internal static readonly System.Guid IidFileOperation;

        internal static readonly System.Guid IidObjectArray;

        /// <summary>
        /// Checks the property store, object array, shell item and shell folder GUIDs in that
        /// order. The first time a GUID matches, its flag is set and true is returned; any later
        /// call with the same GUID returns false, as does a GUID that matches none.
        /// </summary>
        internal static bool IsKnownInterface(Guid iid)
        {
            bool found = false;
            // The extra numeric arguments are passed on to GuidComparer.AreEqual unchanged.
            if (GuidComparer.AreEqual(iid, IidPropertyStore, 226, 145))
            {
                if (!propertyStoreSeen)
                {
                    propertyStoreSeen = true;
                    found = true;
                }
            }
            else if (GuidComparer.AreEqual(iid, IidObjectArray, 601, 554))
            {
                if (!objectArraySeen)
                {
                    objectArraySeen = true;
                    found = true;
                }
            }
            else if (GuidComparer.AreEqual(iid, IidShellItem, 522, 633))
            {
                if (!shellItemSeen)
                {
                    shellItemSeen = true;
                    found = true;
                }
            }
            else if (GuidComparer.AreEqual(iid, IidShellFolder, 558, 605))
            {
                if (!shellFolderSeen)
                {
                    shellFolderSeen = true;
                    found = true;
                }
            }
            // False when the GUID matched nothing or when its flag was already set.
            return found;
        }
    }
}

namespace Microsoft.WindowsAPICodePack.Dialogs
{
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// Constituent of a dialog control (i.e. <b>TaskDialog</b> control) that contains
    /// label like <b>TaskDialogLabel</b>, <b>TaskDialogIcon</b>, <b>TaskDialogButton</b>,
    /// <b>TaskDialogCheckbox</b>, <b>TaskDialogButtonStrip</b>, or <b>TaskDialogRadioButtonCollection</b>
    /// </summary>
    public abstract class TaskDialogControl : DialogControl
    {
        /// <summary>
        /// parameterless constructor for <b>TaskDialogControl</b>
        /// </summary>
        protected TaskDialogControl()
        {
        }

        /// <summary>
        /// ctor for <b>TaskDialogControl</b>
        /// </summary>
        /// <param name="name">Name of dialog control</param>
        protected TaskDialogControl(string name) : base(name)
        {
        }

        /// <summary>
        /// Both arguments are ignored; Control.ModifierKeys gives the Shift, Control and Alt keys
        /// held down at the moment of the call, not those of any particular message.
        /// </summary>
        internal static Keys GetModifierKeys(int keyA, int keyB)
        {
            return Control.ModifierKeys;
        }

        /// <summary>
        /// Picks the reader from the two integers: for keyA 0 and keyB 31, 0 ^ 31 is 31, so the
        /// pointer is read as a BSTR; any other pair, such as 1 and 31 giving 30, reads it as a
        /// null-terminated ANSI string.
        /// </summary>
        internal static string PtrToString(IntPtr pointer, int keyA, int keyB)
        {
            if ((keyB ^ keyA) == 31)
                return System.Runtime.InteropServices.Marshal.PtrToStringBSTR(pointer);
            return System.Runtime.InteropServices.Marshal.PtrToStringAnsi(pointer);
        }
    }
}

namespace Microsoft.WindowsAPICodePack.Dialogs
{
    using System;
    using System.Security;
    using DevExpress.XtraEditors;
    using Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties;

    /// <summary>
    /// not meant to be used directly. Constituent of <b>TaskDialog</b> control
    /// </summary>
    public class TaskDialogBar : TaskDialogControl
    {
        /// <summary>
        /// Not validated here; the State setter stores any enum value it is given.
        /// </summary>
        private TaskDialogProgressBarState state;

        [SecuritySafeCritical]
        static TaskDialogBar()
        {
            global::Localization.Bootstrap.Initialize();
        }

        /// <summary>
        /// parameterless ctor for <b>TaskDialogBar</b>
        /// </summary>
        public TaskDialogBar()
        {
        }

        /// <summary>
        /// ctor for <b>TaskDialogBar</b>
        /// </summary>
        /// <param name="name">value for name of dialog control</param>
        protected TaskDialogBar(string name) : base(name)
        {
        }

        /// <summary>
        /// Gets/sets set State of the progress bar
        /// </summary>
        public TaskDialogProgressBarState State
        {
            get
            {
                return state;
            }
            set
            {
                // The permission check comes before the store, so a refused change leaves the old
                // state in place. The property name is a string returned by
                // PropertySystemCommunication for the given number.
                this.CheckPropertyChangeAllowed(PropertySystemCommunication.DecryptString(1613836341));
                state = value;
                // Called only after the field has been updated, so anything it triggers reads the
                // new state.
                ApplyPropertyChange(PropertySystemCommunication.DecodeString3(1512833428));
            }
        }

        /// <summary>
        /// method called when the containing controls are being reset. 
        /// </summary>
        protected internal virtual void Reset()
        {
            // Writes the field directly, skipping CheckPropertyChangeAllowed and
            // ApplyPropertyChange.
            state = TaskDialogProgressBarState.Normal;
        }

        internal static void SetTabStop(ScrollBarBase scrollBar, bool tabStop, int keyA, int keyB)
        {
            scrollBar.TabStop = tabStop;
        }
    }
}

namespace Microsoft.WindowsAPICodePack.Dialogs
{
    using System;
    using System.Security;
    using Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties;

    /// <summary>
    /// Constituent of a <b>TaskDialog</b> Control that represents a windows progress bar 
    /// control.
    /// </summary>
    public class TaskDialogProgressBar : TaskDialogBar
    {
        private int minimum;
        private int value;
        /// <summary>
        /// The default range is 0 to 100 with value 0, and the setters check new values against
        /// these defaults.
        /// </summary>
        private int maximum = 100;

        [SecuritySafeCritical]
        static TaskDialogProgressBar()
        {
            global::Localization.Bootstrap.Initialize();
        }

        /// <summary>
        /// parameterless ctor for <b>TaskDialogProgressBar</b>
        /// </summary>
        public TaskDialogProgressBar()
        {
        }

        /// <summary>
        /// ctor for <b>TaskDialogProgressBar</b>
        /// </summary>
        /// <param name="name">Value for the name property</param>
        public TaskDialogProgressBar(string name) : base(name)
        {
        }

        /// <summary>
        /// ctor for <b>TaskDialogProgressBar</b>
        /// </summary>
        /// <param name="minimum">Minimum allowed value
        /// </param>
        /// <param name="maximum">Maximum allowed value
        /// </param>
        /// <param name="value">Starting value
        /// </param>
        public TaskDialogProgressBar(int minimum, int maximum, int value)
        {
            // The order matters, because each setter checks against the current fields. new
            // TaskDialogProgressBar(10, 50, 20) works: 10 is below the default maximum 100, 50 is
            // not below 10, and 20 lies within 10 to 50. new TaskDialogProgressBar(150, 200, 160)
            // throws on the first line, because 150 is not below the default maximum 100.
            this.Minimum = minimum;
            this.Maximum = maximum;
            this.Value = value;
        }

        /// <summary>
        /// Gets/sets Minimum value allowed for the progress bar
        /// </summary>
        /// <exception cref="System.ArgumentException">Minimum value cannot be less than zero.</exception>
        /// <exception cref="System.ArgumentException">Minimum value must be less than maximum value.</exception>
        public int Minimum
        {
            get
            {
                return minimum;
            }
            set
            {
                this.CheckPropertyChangeAllowed(PropertySystemCommunication.DecryptString2(1569802235));
                // Zero is allowed and negatives are rejected.
                if (value < 0)
                    throw new ArgumentException(global::Localization.Messages.MinimumNegative(), PropertySystemCommunication.DecryptString(1613836340));
                // The minimum must be strictly below the maximum: with maximum 100, setting 100
                // throws and 99 is accepted.
                if (value >= this.Maximum)
                    throw new ArgumentException(global::Localization.Messages.MinimumNotBelowMaximum(), PropertySystemCommunication.DecodeString2(2134921556));
                minimum = value;
                ApplyPropertyChange(PropertySystemCommunication.GetDecodedString(257380009));
            }
        }

        /// <summary>
        /// Gets/sets the maximum value allowed for the progress bar
        /// </summary>
        /// <exception cref="System.ArgumentException">MAximum value must be greater than or 
        /// equal to minimum value.</exception>
        public int Maximum
        {
            get
            {
                return maximum;
            }
            set
            {
                this.CheckPropertyChangeAllowed(PropertySystemCommunication.DecodeString4(1169477149));
                // Only the minimum is checked, so Maximum may equal Minimum. The current value is
                // not checked, so lowering Maximum below it is accepted and leaves the bar out of
                // range.
                if (value < this.Minimum)
                    throw new ArgumentException(global::Localization.Messages.MaximumBelowMinimum(), PropertySystemCommunication.DecodeString(320167351));
                maximum = value;
                ApplyPropertyChange(PropertySystemCommunication.GetCachedString2(1875512805));
            }
        }

        /// <summary>
        /// Gets/sets the current value of the progress bar
        /// </summary>
        /// <exception cref="System.ArgumentException">Value cannot be less than then Minimum.</exception>
        /// <exception cref="System.ArgumentException">Value cannot be greater than then Maximum.</exception>
        public int Value
        {
            get
            {
                return value;
            }
            set
            {
                this.CheckPropertyChangeAllowed(PropertySystemCommunication.DecodeString2(2134921557));
                // Both bounds are inclusive: with range 0 to 100, both 0 and 100 are accepted. The
                // same message and parameter name are used for both failures.
                if (value < this.Minimum)
                    throw new ArgumentException(global::Localization.Messages.ValueOutOfRange(), PropertySystemCommunication.DecodeString3(1512833431));
                if (value > this.Maximum)
                    throw new ArgumentException(global::Localization.Messages.ValueOutOfRange(), PropertySystemCommunication.DecodeString3(1512833431));
                this.value = value;
                ApplyPropertyChange(PropertySystemCommunication.DecodeString(320167350));
            }
        }

        /// <summary>
        /// Reads the fields directly, so it catches a value left outside the range by a later
        /// change to Minimum or Maximum. For example, with value 80 and Maximum then set to 50, it
        /// returns false.
        /// </summary>
        internal bool IsInRange()
        {
            if (minimum > this.value)
                return false;
            return (this.value <= maximum);
        }

        /// <summary>
        /// method called to reset back to default properties
        /// </summary>
        protected internal override void Reset()
        {
            base.Reset();
            // Runs after base.Reset has restored the state, and moves the value back to the
            // current minimum without going through the Value setter's checks or
            // ApplyPropertyChange.
            this.value = minimum;
        }

        internal static string ConvertToString(int number, int toBase, int keyA, int keyB)
        {
            // Convert.ToString accepts only base 2, 8, 10 or 16 and throws ArgumentException for
            // any other base; a negative number in base 2, 8 or 16 comes out in two's complement,
            // so -1 in base 16 gives ffffffff.
            return System.Convert.ToString(number, toBase);
        }

        internal static void SetQueryValue(DevExpress.XtraEditors.Controls.QueryResultValueEventArgs args, object newValue, int keyA, int keyB)
        {
            args.Value = newValue;
        }

        internal static void SetWatcherFilter(System.IO.FileSystemWatcher watcher, string filter, int keyA, int keyB)
        {
            watcher.Filter = filter;
        }

        internal static void AddUnhandledExceptionHandler(System.AppDomain domain, System.UnhandledExceptionEventHandler handler, int keyA, int keyB)
        {
            // Adds to the domain's UnhandledException event; the handler stays attached until it
            // is removed with -=.
            domain.UnhandledException += handler;
        }

        internal static string GetShellName(ShellShortcuts.Framework.ShellPathInfo pathInfo, int keyA, int keyB)
        {
            return pathInfo.ShellName;
        }
    }
}

namespace Microsoft.WindowsAPICodePack.Dialogs
{
    using System;
    using System.Security;
    using System.Windows.Forms;

    /// <summary>
    /// Adds the chosen dialog result and a custom button name to CancelEventArgs, whose inherited
    /// Cancel flag starts as false.
    /// </summary>
    public class TaskDialogClosingEventArgs : System.ComponentModel.CancelEventArgs
    {
        private TaskDialogResult taskDialogResult;
        private string customButton;

        [SecuritySafeCritical]
        static TaskDialogClosingEventArgs()
        {
            global::Localization.Bootstrap.Initialize();
        }

        /// <summary>
        /// Gets or sets the result of the task dialog.
        /// </summary>
        public TaskDialogResult TaskDialogResult
        {
            get
            {
                return taskDialogResult;
            }
            set
            {
                taskDialogResult = value;
            }
        }

        public string CustomButton
        {
            get
            {
                return customButton;
            }
            set
            {
                customButton = value;
            }
        }

        public TaskDialogClosingEventArgs()
        {
        }

        internal static Control GetParentControl(Control control, int keyA, int keyB)
        {
            // Returns null for a control that has no parent.
            return control.Parent;
        }

        internal static IntPtr GetWindowHandle(Control control, int keyA, int keyB)
        {
            // Reading Control.Handle creates the window handle if it has not been created yet.
            return control.Handle;
        }

        internal static bool HasContent(ShellShortcuts.Framework.PathInfo pathInfo, int keyA, int keyB)
        {
            // For keyA 0 and keyB 13, 0 ^ 13 is 13, so pathInfo.Empty() decides the result; any
            // other pair returns pathInfo.HasFiles() instead.
            if ((keyB ^ keyA) == 13)
                return pathInfo.Empty();
            return pathInfo.HasFiles();
        }
    }
}
