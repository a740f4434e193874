// Stand-in for the Windows API Code Pack (not served by any registry): only the library types and members that the
// program's copies of the Code Pack call. The P/Invoke and COM declarations are those of Windows; on Linux they fail
// at run time (DllNotFoundException, COMException), as the real library would.
using System;
using System.Globalization;
using System.Threading;

namespace Microsoft.WindowsAPICodePack.Dialogs
{
    /// <summary>What hosts dialog controls: it decides whether a property may change and applies the change.</summary>
    public interface IDialogControlHost
    {
        bool IsCollectionChangeAllowed();
        void ApplyCollectionChanged();
        bool IsControlPropertyChangeAllowed(string propertyName, DialogControl control);
        void ApplyControlPropertyChange(string propertyName, DialogControl control);
    }

    /// <summary>Base of the controls of a task dialog or a common file dialog.</summary>
    public abstract class DialogControl
    {
        private static int nextId = 9;
        private string name;

        protected DialogControl()
        {
            Id = Interlocked.Increment(ref nextId);
        }

        protected DialogControl(string name) : this()
        {
            Name = name;
        }

        public IDialogControlHost HostingDialog { get; set; }

        public string Name
        {
            get { return name; }
            set
            {
                if (string.IsNullOrEmpty(value)) throw new ArgumentException("Dialog control name cannot be empty or null.", "value");
                if (!string.IsNullOrEmpty(name)) throw new InvalidOperationException("Dialog control name can only be set once.");
                name = value;
            }
        }

        public int Id { get; private set; }

        /// <summary>Throws when the hosting dialog refuses a change of the named property.</summary>
        protected void CheckPropertyChangeAllowed(string propName)
        {
            if (HostingDialog != null && !HostingDialog.IsControlPropertyChangeAllowed(propName, this))
                throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, "The property {0} cannot be changed while the dialog is shown.", propName));
        }

        /// <summary>Tells the hosting dialog that the named property changed.</summary>
        protected void ApplyPropertyChange(string propName)
        {
            if (HostingDialog != null) HostingDialog.ApplyControlPropertyChange(propName, this);
        }

        public override bool Equals(object obj)
        {
            DialogControl control = obj as DialogControl;
            return control != null && Id == control.Id;
        }

        public override int GetHashCode() { return Name == null ? ToString().GetHashCode() : Name.GetHashCode(); }
    }

    /// <summary>Base of the buttons of a task dialog (in the library it derives from TaskDialogControl).</summary>
    public abstract class TaskDialogButtonBase : DialogControl
    {
        private string text;
        private bool enabled = true;
        private bool defaultControl;

        protected TaskDialogButtonBase() { }

        protected TaskDialogButtonBase(string name, string text) : base(name)
        {
            this.text = text;
        }

        public string Text
        {
            get { return text; }
            set
            {
                CheckPropertyChangeAllowed("Text");
                text = value;
                ApplyPropertyChange("Text");
            }
        }

        public bool Enabled
        {
            get { return enabled; }
            set
            {
                CheckPropertyChangeAllowed("Enabled");
                enabled = value;
                ApplyPropertyChange("Enabled");
            }
        }

        public bool Default
        {
            get { return defaultControl; }
            set
            {
                CheckPropertyChangeAllowed("Default");
                defaultControl = value;
                ApplyPropertyChange("Default");
            }
        }

        public override string ToString() { return text ?? string.Empty; }
    }

    /// <summary>State of a task dialog's progress bar.</summary>
    public enum TaskDialogProgressBarState
    {
        None = 0,
        Normal = 0x0001,
        Error = 0x0002,
        Paused = 0x0003,
        Marquee = 0x0008,
    }

    /// <summary>The button a task dialog was closed with.</summary>
    public enum TaskDialogResult
    {
        None = 0x0000,
        Ok = 0x0001,
        Yes = 0x0002,
        No = 0x0004,
        Cancel = 0x0008,
        Retry = 0x0010,
        Close = 0x0020,
        CustomButtonClicked = 0x0100,
    }
}

namespace Microsoft.WindowsAPICodePack.Dialogs.Controls
{
    /// <summary>An item of a common-file-dialog list control (combo box, radio-button list).</summary>
    public class CommonFileDialogControlItem
    {
        public string Text { get; set; }

        protected CommonFileDialogControlItem() { }

        protected CommonFileDialogControlItem(string text)
        {
            Text = text;
        }
    }
}

namespace Localization
{
    /// <summary>The Code Pack's task-dialog defaults (TaskDialogDefaults) under the obfuscated build's name.</summary>
    public static class NativeDefaults
    {
        public static string GetCaption() { return "Application"; }
        public static string GetMainInstruction() { return string.Empty; }
        public static string GetContent() { return string.Empty; }
    }
}
