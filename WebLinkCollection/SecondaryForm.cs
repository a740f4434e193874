/*
 * Hosts a plugin form in a separate window without a control box, owned by the main form, and
 * keeps its background and glass frame in step with desktop composition. The controller
 * constructor sets MainForm first, which subscribes the main form to EventRaiseMessage so
 * RaiseMessage can forward messages there. It then builds the components, applies the background,
 * registers with the controller, restores saved size settings and becomes an owned form of
 * MainForm. Showing the window subscribes to power and display events that reapply the background,
 * and hiding it unsubscribes them. Move, resize, activation and hiding are each reported to
 * MainForm so it can reposition or reorder itself.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CALVETO;
using CALVETO.Framework;
using DevExpress.XtraBars;
using Microsoft.Win32;

namespace WebLinkCollection
{
    public class SecondaryForm : DevExpress.XtraEditors.XtraForm, IMessages
    {
        /// <summary>
        /// Refreshed from Glass.IsCompositionEnabled on every UpdateBackground call, so it reflects
        /// only the state at the last update.
        /// </summary>
        public bool IsDisplayCompositionEnabled;

        #region Variables
        /// <summary>
        /// Applied instead of BackgroundColor when composition is off and BackgroundColor is
        /// Transparent or Empty.
        /// </summary>
        public Color TransparentReplaceColor = GlassSettings.TransparentColor;
        private Color backgroundColor = GlassSettings.TransparentColor;
        // Stores the glass frame
        private DwmMargins glassMargins;
        private Controller controller;
        private MainForm mainForm;
        private PluginForm pluginForm;

        private IContainer components;
        private CALVETO.PersistentWindow persistentWindow;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlTop;
        private BarManager barManager;
        private Bar bar;
        private BarButtonItem barButtonItem;

        // Event raised when a message is passed between controls on the form.
        public event Action<CALVETO.Framework.MessageInfo> EventRaiseMessage;

        /// <summary>
        /// Messages with Id -1 are first handled by this form. A message is then forwarded to
        /// subscribers unless OneHandler and Handled are both true, or OneLevel is true. The
        /// Handled check runs after local handling, so a OneHandler message this form marks handled
        /// is not forwarded.
        /// </summary>
        public void RaiseMessage(CALVETO.Framework.MessageInfo info)
        {
            if (info.Id == -1)
            {
                this.ReceiveMessage<SecondaryForm>(this, info);
            }

            if (EventRaiseMessage != null)
            {
                if (info.OneHandler == true && info.Handled == true)
                {
                    return;
                }

                if (info.OneLevel != true)
                {
                    EventRaiseMessage(info);
                }
            }
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2109:ReviewVisibleEventHandlers")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1")]
        public MainForm MainForm
        {
            get
            {
                return mainForm;
            }
            set
            {
                // The old form is kept so its handler can be removed after the swap. Assigning the
                // current value does nothing, so the main form is never subscribed twice.
                MainForm temp = mainForm;
                if (value != mainForm)
                {
                    mainForm = value;
                    if (temp != null)
                    {
                        this.EventRaiseMessage -= temp.RaiseMessage;
                    }
                    if (mainForm != null)
                    {
                        this.EventRaiseMessage += mainForm.RaiseMessage;
                    }
                }
            }
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2109:ReviewVisibleEventHandlers")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        public PluginForm PluginForm
        {
            get
            {
                return pluginForm;
            }
            set
            {
                if (value != pluginForm)
                {
                    // Focus is read before the swap, so the new plugin is focused only if this
                    // window had focus beforehand.
                    bool hadFocus = this.ContainsFocus;
                    PluginForm temp = pluginForm;
                    pluginForm = value;
                    if (pluginForm != null)
                    {
                        // The new plugin is retargeted to this form between ValidateForm(false)
                        // and ValidateForm(true), then shown. The previous plugin is only detached
                        // afterwards, and this setter does not hide or close it.
                        pluginForm.ValidateForm(false);
                        pluginForm.SetMessageTarget(this);
                        pluginForm.ValidateForm(true);
                        pluginForm.Show();
                        if (hadFocus)
                        {
                            pluginForm.Focus();
                        }
                    }
                    if (temp != null)
                    {
                        temp.SetMessageTarget(null);
                    }
                }
            }
        }

        public Color BackgroundColor
        {
            get
            {
                return backgroundColor;
            }
            set
            {
                // Assigning the same colour skips UpdateBackground.
                if (value != backgroundColor)
                {
                    backgroundColor = value;
                    UpdateBackground();
                }
            }
        }
        #endregion Variables

        #region ConstructorandDestructorMethods
        /// <summary>
        /// Sets the background colour of the window (see BackgroundColor).
        /// </summary>
        internal void SetBackColor(Color color)
        {
            BackgroundColor = color;
        }

        /// <summary>
        /// Applies the background and glass frame again, after the hosted form has changed them.
        /// </summary>
        internal void EndUpdate()
        {
            UpdateBackground();
        }

        internal void SetGlassMargins(DwmMargins margins)
        {
            glassMargins = margins;
            UpdateBackground();
        }

        /// <summary>
        /// Called from the constructor, colour and margin setters, EndUpdate, showing the window,
        /// display changes and power-mode changes. Any exception is swallowed, so a failed update
        /// leaves the previous appearance.
        /// </summary>
        private void UpdateBackground()
        {
            IsDisplayCompositionEnabled = Glass.IsCompositionEnabled;

            try
            {
                // Example: with composition off and BackgroundColor Transparent, BackColor becomes
                // TransparentReplaceColor. With composition on, BackgroundColor is used as is,
                // Transparent included.
                if (!IsDisplayCompositionEnabled && (BackgroundColor == Color.Transparent || BackgroundColor == Color.Empty))
                {
                    this.BackColor = TransparentReplaceColor;
                }
                else
                {
                    this.BackColor = BackgroundColor;
                }
                // The glass frame is extended with the stored margins only while
                // GlassSettings.GlassFrameDisabled is false.
                if (GlassSettings.GlassFrameDisabled == false)
                {
                    NativeMethods.DwmExtendFrameIntoClientArea(this.Handle, ref glassMargins);
                }
            }
            catch (Exception)
            {
                //Just don't apply the change
            }
        }

        // Creates a secondary form for displaying the plugin
        public SecondaryForm()
        {
            // This constructor leaves controller and MainForm unset and does not register the form
            // or restore saved settings.
            InitializeComponent();
        }

        // Creates a secondary form for displaying the plugin
        public SecondaryForm(Controller controller)
        {
            this.controller = controller;
            // MainForm is assigned before InitializeComponent, so the message subscription is
            // already in place when the components are built.
            this.MainForm = controller.GetMainForm();

            InitializeComponent();
            UpdateBackground();

            this.controller.Forms.RegisterForm(this);
            // In SizeOnlyMode the saved value found under PositionId is attached. OnSavePosition
            // writes changes back under the same id.
            persistentWindow.Attach(this.controller.GetSettings().GetSetting(persistentWindow.PositionId));
            persistentWindow.SavePosition += OnSavePosition;

            // As an owned form it stays above MainForm in z-order and is minimized with it.
            this.MainForm.AddOwnedForm(this);
        }
        #endregion ConstructorandDestructorMethods

        #region Overriden Methods

        /// <summary>
        /// Showing the window does not take activation away from the current window.
        /// </summary>
        protected override bool ShowWithoutActivation
        {
            get
            {
                return true;
            }
        }

        private void OnPowerModeChanged(object sender, PowerModeChangedEventArgs e)
        {
            // Any mode other than Suspend retries the background update, through
            // CALVETO.Defer.TimerScan, after resume.
            if (e.Mode != PowerModes.Suspend)
            {
                //Resume of operation allows aero to fully initialize, try setting glass a little later.
                CALVETO.Defer.TimerScan(UpdateBackground, TimeSpan.FromSeconds(30), TimeSpan.FromMilliseconds(750), 0);
            }
        }

        private void OnDisplaySettingsChanged(object sender, EventArgs e)
        {
            CALVETO.Defer.Post(UpdateBackground);
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            // System event handlers are added on show and removed on hide, so each visible period
            // subscribes exactly once.
            if (this.Visible)
            {
                SystemEvents.PowerModeChanged += OnPowerModeChanged;
                SystemEvents.DisplaySettingsChanged += OnDisplaySettingsChanged;
                UpdateBackground();
            }
            else
            {
                SystemEvents.PowerModeChanged -= OnPowerModeChanged;
                SystemEvents.DisplaySettingsChanged -= OnDisplaySettingsChanged;
            }
            if (this.Visible == false)
            {
                this.MainForm.SecondaryFormStateChanged();
            }

            // Hiding drops opacity to 0. Showing restores it later through a deferred call instead
            // of immediately.
            if (!this.Visible)
            {
                this.Opacity = 0;
            }
            else
            {
                CALVETO.Defer.BeginInvoke(RestoreOpacity);
            }
        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            // The hosted plugin form follows this window's back colour, including the replacement
            // colour chosen by UpdateBackground.
            if (pluginForm != null)
            {
                pluginForm.BackColor = this.BackColor;
            }

            base.OnBackColorChanged(e);
        }

        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);
            this.MainForm.PlaceBehindSecondaryForm();
        }

        protected override void OnMove(EventArgs e)
        {
            base.OnMove(e);
            this.MainForm.SetSecondaryFormPosition();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            if (this.MainForm != null)
            {
                this.MainForm.SetSecondaryFormPosition();
            }
        }
        #endregion Overriden Methods

        /// <summary>
        /// Bound to the single bar button, whose shortcut is Ctrl+Tab. It hands activation and
        /// focus back to MainForm.
        /// </summary>
        private void OnSwitchToMainFormClick(object sender, ItemClickEventArgs e)
        {
            this.MainForm.Activate();
            this.MainForm.Focus();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds one bar manager holding a hidden top bar with one button, all customization
        /// turned off.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.persistentWindow = new CALVETO.PersistentWindow();
            this.barManager = new BarManager(this.components);
            this.bar = new Bar();
            this.barButtonItem = new BarButtonItem();
            this.barDockControlTop = new BarDockControl();
            this.barDockControlBottom = new BarDockControl();
            this.barDockControlLeft = new BarDockControl();
            this.barDockControlRight = new BarDockControl();
            ((ISupportInitialize)this.barManager).BeginInit();
            this.SuspendLayout();
            // 
            // persistentWindow
            // 
            this.persistentWindow.SizeOnlyMode = true;
            this.persistentWindow.Window = this;
            this.persistentWindow.WindowId = "";
            // 
            // barManager
            // 
            this.barManager.AllowCustomization = false;
            this.barManager.Bars.AddRange(new Bar[] { this.bar });
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new BarItem[] { this.barButtonItem });
            this.barManager.MaxItemId = 1;
            // 
            // bar
            // 
            this.bar.BarName = "";
            this.bar.CanDockStyle = BarCanDockStyle.Top;
            this.bar.DockCol = 0;
            this.bar.DockRow = 0;
            this.bar.DockStyle = BarDockStyle.Top;
            this.bar.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(this.barButtonItem) });
            this.bar.OptionsBar.AllowQuickCustomization = false;
            this.bar.OptionsBar.DisableClose = true;
            this.bar.OptionsBar.DisableCustomization = true;
            this.bar.OptionsBar.DrawDragBorder = false;
            this.bar.Text = "";
            this.bar.Visible = false;
            // 
            // barButtonItem
            // 
            this.barButtonItem.Caption = "";
            this.barButtonItem.ImageIndex = 29;
            this.barButtonItem.ItemShortcut = new BarShortcut(Keys.Control | Keys.Tab);
            this.barButtonItem.Name = "";
            this.barButtonItem.ItemClick += new ItemClickEventHandler(this.OnSwitchToMainFormClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = DockStyle.Top;
            this.barDockControlTop.Location = new Point(0, 0);
            this.barDockControlTop.Size = new Size(374, 29);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = DockStyle.Bottom;
            this.barDockControlBottom.Location = new Point(0, 534);
            this.barDockControlBottom.Size = new Size(374, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = DockStyle.Left;
            this.barDockControlLeft.Location = new Point(0, 29);
            this.barDockControlLeft.Size = new Size(0, 505);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = DockStyle.Right;
            this.barDockControlRight.Location = new Point(374, 29);
            this.barDockControlRight.Size = new Size(0, 505);
            // 
            // SecondaryForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(374, 534);
            this.ControlBox = false;
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            ((ISupportInitialize)this.barManager).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Stores the serialized position under its id through the controller's settings. The third
        /// argument is passed as null.
        /// </summary>
        private void OnSavePosition(string positionId, string position)
        {
            controller.GetSettings().SetSetting(positionId, position, null);
        }

        private void RestoreOpacity()
        {
            // Visibility is checked again because the form may have been hidden before this
            // deferred call ran.
            if (this.Visible)
            {
                this.Opacity = 100f;
            }
        }
    }
}
