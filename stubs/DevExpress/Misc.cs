// Stand-in for the DevExpress WinForms suite (not served by any registry): only the members this program calls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraBars
{
    /// <summary>A panel shown as a drop-down (ToolStripDropDown) under a bar item or at a point.</summary>
    public partial class PopupControlContainer : Panel, ISupportInitialize
    {
        private readonly ToolStripDropDown dropDown = new ToolStripDropDown { Padding = Padding.Empty, AutoClose = true };
        private BorderStyles borderStyle;

        public PopupControlContainer()
        {
            Visible = false;
            dropDown.Opened += (s, e) => Popup?.Invoke(this, EventArgs.Empty);
            dropDown.Closed += (s, e) => { Release(); Visible = false; CloseUp?.Invoke(this, EventArgs.Empty); };
        }
        public PopupControlContainer(IContainer container) : this() { container?.Add(this); }

        public BarManager Manager { get; set; }
        public bool ShowCloseButton { get; set; }
        public bool ShowSizeGrip { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public new BorderStyles BorderStyle
        {
            get => borderStyle;
            set { borderStyle = value; base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
        }
        public event EventHandler CloseUp;
        public event EventHandler Popup;

        public void ShowPopup(Point screenPoint)
        {
            Release();
            Visible = true;
            dropDown.Items.Add(Host());
            dropDown.Show(screenPoint);
        }

        public void ShowPopup(BarManager manager, Point screenPoint) { Manager = manager; ShowPopup(screenPoint); }

        /// <summary>The drop-down holding this panel, for a bar button that shows it as its drop-down.</summary>
        internal ToolStripDropDown BuildDropDown()
        {
            Release();
            Visible = true;
            dropDown.Items.Add(Host());
            return dropDown;
        }
        public void HidePopup() => dropDown.Close(ToolStripDropDownCloseReason.CloseCalled);

        private void Release()
        {
            dropDown.Items.Clear();
        }

        /// <summary>The drop-down's holder of this panel; not finalized, as under Mono its finalizer disposes the panel.</summary>
        private ToolStripControlHost Host()
        {
            var host = new ToolStripControlHost(this) { AutoSize = false, Size = Size, Margin = Padding.Empty, Padding = Padding.Empty };
            GC.SuppressFinalize(host);
            return host;
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}

namespace DevExpress.XtraBars.Alerter
{
    public enum AlertFormDisplaySpeed { Fast, Moderate, Slow }

    /// <summary>Shows short messages in a small window at the bottom right of the screen that closes by itself.</summary>
    public partial class AlertControl : Component
    {
        public AlertControl() { }
        public AlertControl(IContainer container) { container?.Add(this); }

        public bool AllowHtmlText { get; set; }
        public AlertFormDisplaySpeed FormDisplaySpeed { get; set; } = AlertFormDisplaySpeed.Moderate;
        public int AutoFormDelay { get; set; } = 7000;

        public void Show(Form owner, string caption, string text) => Show(owner, caption, text, null);

        public void Show(Form owner, string caption, string text, Image image)
        {
            var form = new AlertForm
            {
                FormBorderStyle = FormBorderStyle.FixedToolWindow, ShowInTaskbar = false, TopMost = true, Text = caption ?? "",
                StartPosition = FormStartPosition.Manual, Size = new Size(280, 110)
            };
            var label = new Label { Dock = DockStyle.Fill, Text = text ?? "", Padding = new Padding(8), Image = image, ImageAlign = ContentAlignment.MiddleLeft };
            form.Controls.Add(label);
            var area = Screen.FromControl(owner ?? form).WorkingArea;
            form.Location = new Point(area.Right - form.Width - 8, area.Bottom - form.Height - 8);
            var timer = new Timer { Interval = AutoFormDelay + (FormDisplaySpeed == AlertFormDisplaySpeed.Slow ? 2000 : FormDisplaySpeed == AlertFormDisplaySpeed.Moderate ? 1000 : 0) };
            timer.Tick += (s, e) => { timer.Dispose(); form.Close(); };
            form.FormClosed += (s, e) => { timer.Dispose(); form.Dispose(); };
            label.Click += (s, e) => form.Close();
            if (owner != null) form.Show(owner); else form.Show();
            timer.Start();
        }

        /// <summary>The alert's window, shown without taking the focus (DevExpress.XtraEditors.XtraForm keeps it where it was).</summary>
        private sealed class AlertForm : DevExpress.XtraEditors.XtraForm { protected override bool ShowWithoutActivation => true; }
    }
}

namespace DevExpress.Skins
{
    /// <summary>The colours of a paint style. Controls here are drawn in the system's colours, so a colour translates to itself.</summary>
    public partial class Skin
    {
        internal Skin(string name) { Name = name; }
        public string Name { get; }
        public Color TranslateColor(Color color) => color;
    }

    public static partial class CommonSkins
    {
        public static Skin GetSkin(UserLookAndFeel lookAndFeel) => new Skin(lookAndFeel?.SkinName);
    }
}

namespace DevExpress.XtraWaitForm
{
    /// <summary>A small borderless window with a caption and a description, shown while work goes on.</summary>
    public partial class WaitForm : Form
    {
        private readonly Label caption = new Label { Dock = DockStyle.Top, Height = 24, Font = new Font(Control.DefaultFont, FontStyle.Bold) };
        private readonly Label description = new Label { Dock = DockStyle.Fill };

        public WaitForm()
        {
            FormBorderStyle = FormBorderStyle.FixedSingle;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Size = new Size(260, 80);
            Padding = new Padding(8);
            Controls.Add(description);
            Controls.Add(caption);
        }

        public virtual void SetCaption(string text) => caption.Text = text;
        public virtual void SetDescription(string text) => description.Text = text;
        public virtual void ProcessCommand(Enum cmd, object arg) { }
    }
}

namespace DevExpress.Utils.Menu { internal static class Namespace { } }
namespace DevExpress.Utils.Serializing { internal static class Namespace { } }
namespace DevExpress.Utils.Paint { internal static class Namespace { } }
namespace DevExpress.XtraTabbedMdi { internal static class Namespace { } }
namespace DevExpress.XtraPrinting { internal static class Namespace { } }
