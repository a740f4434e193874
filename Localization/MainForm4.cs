/*
 * A borderless tool window that is shown without taking focus and is owned by a main form,
 * referred to as its Channel. It hosts a plugin form and keeps its own back colour in step with a
 * tint colour and the desktop composition state. That colour is reapplied when the window becomes
 * visible, when power mode or display settings change, and when the tint or form state is set.
 * Size is saved through the controller's tabs panel. Messages raised here are forwarded to the
 * Channel's RaiseMessage through EventRaiseMessage, and the Channel setter keeps that subscription
 * current.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraTreeList;
using CALVETO;
using CALVETO.Framework;
using WebLinkCollection;
namespace Localization {
	internal sealed class MainForm4 : DevExpress.XtraEditors.XtraForm, IMessages {
		public bool compositionEnabled;
		public Color DefaultBackColor=AppSettings.DefaultFormColor;
		private Color tintColor=AppSettings.DefaultFormColor;
		private FormState formState;
		private Controller controller;
		private MainForm channel;
		private PluginForm pluginForm;
		private IContainer components;
		private PersistentWindow persistentWindow;
		private BarDockControl barDockControlTop;
		private BarDockControl barDockControlBottom;
		private BarDockControl barDockControlLeft;
		private BarDockControl barDockControlRight;
		private BarManager barManager;
		private Bar bar;
		private BarButtonItem mainWindowItem;
		public event Action<MessageInfo> EventRaiseMessage;
		protected override bool ShowWithoutActivation {
			get { return true; }
		}
		public MainForm4() {
			InitializeComponent();
		}
		public MainForm4(Controller mainController) {
			controller=mainController;
			// Channel is set before InitializeComponent. Resize events raised while the client
			// size is assigned then find a Channel, and the message forwarding is already wired.
			Channel=mainController.MainConfig;
			InitializeComponent();
			UpdateGlass();
			controller.SettingsMgr.RegisterForm(this);
			// This must follow InitializeComponent, because that call creates persistentWindow and
			// sets the id used here.
			persistentWindow.Attach(controller.TabsPanel.GetPageById(persistentWindow.PositionId));
			persistentWindow.SavePosition+=PwSavePosition;
			Channel.AddOwnedForm(this);
		}
		public Color TintColor {
			get { return tintColor; }
			set {
				if (value!=tintColor) {
					tintColor=value;
					UpdateGlass();
				}
			}
		}
		internal void SetFormState(FormState state) {
			formState=state;
			UpdateGlass();
		}
		public void SetPluginForm(PluginForm form) {
			// The new form is wired and shown before the previous form's message target is
			// cleared. Setting the same form again does nothing. The new form is shown only if
			// this window was visible when the call was made.
			if (form!=pluginForm) {
				bool wasVisible=Visible;
				PluginForm previous=pluginForm;
				pluginForm=form;
				if (pluginForm!=null) {
					pluginForm.ValidateForm(false);
					pluginForm.SetMessageTarget(this);
					pluginForm.ValidateForm(true);
					pluginForm.CreateControl();
					if (wasVisible) pluginForm.Show();
				}
				if (previous!=null) previous.SetMessageTarget(null);
			}
		}
		void PowerModeChanged(object sender,Microsoft.Win32.PowerModeChangedEventArgs e) {
			// Every mode except Suspend reapplies the glass state through Defer.TimerScan rather
			// than immediately.
			if (e.Mode!=Microsoft.Win32.PowerModes.Suspend)
				Defer.TimerScan(UpdateGlass,TimeSpan.FromSeconds(30),TimeSpan.FromMilliseconds(750));
		}
		void SystemEventsDisplaySettingsChanged(object sender,EventArgs e) {
			Defer.Post(UpdateGlass);
		}
		protected override void OnVisibleChanged(EventArgs e) {
			base.OnVisibleChanged(e);
			if (Visible) {
				// The static SystemEvents handlers are attached only while the form is visible.
				// They are removed on hide so the hidden form receives no system notifications.
				Microsoft.Win32.SystemEvents.PowerModeChanged+=new Microsoft.Win32.PowerModeChangedEventHandler(PowerModeChanged);
				Microsoft.Win32.SystemEvents.DisplaySettingsChanged+=SystemEventsDisplaySettingsChanged;
				UpdateGlass();
				Defer.BeginInvoke(ShowOpaque);
			}
			else {
				Microsoft.Win32.SystemEvents.PowerModeChanged-=new Microsoft.Win32.PowerModeChangedEventHandler(PowerModeChanged);
				Microsoft.Win32.SystemEvents.DisplaySettingsChanged-=SystemEventsDisplaySettingsChanged;
				Channel.OnPlaceholder();
				// The form becomes fully transparent on hide. ShowOpaque, posted when the form is
				// shown again, restores its opacity.
				this.Opacity=0;
			}
		}
		void ShowOpaque() {
			// The deferred call can run after the form has been disposed, so it is skipped in that
			// case.
			if (!IsDisposed)
				base.Opacity=100;
		}
		protected override void OnBackColorChanged(EventArgs e) {
			// The plugin form takes the new colour before the base raises BackColorChanged.
			if (pluginForm!=null) pluginForm.BackColor=this.BackColor;
			base.OnBackColorChanged(e);
		}
		protected override void OnActivated(EventArgs e) {
			base.OnActivated(e);
			Channel.ReapplyPosition();
		}
		protected override void OnMove(EventArgs e) {
			base.OnMove(e);
			Channel.UpdateWindowSize();
		}
		protected override void OnResize(EventArgs e) {
			base.OnResize(e);
			if (Channel!=null) Channel.UpdateWindowSize();
		}
		void MainWindowItemClick(object sender,ItemClickEventArgs e) {
			Channel.Activate();
			Channel.Focus();
		}
		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (components!=null)
					components.Dispose();
			}
			base.Dispose(disposing);
		}
		void PwSavePosition(string key,string value) {
			controller.TabsPanel.WriteString(key,value,null);
		}
		void UpdateGlass() {
			compositionEnabled=Glass.IsCompositionEnabled;
			try {
				// For example, with composition off, a Black or Transparent tint falls back to
				// DefaultBackColor, while a Red tint stays Red. With composition on, the tint is
				// used as it is, Black included.
				if (compositionEnabled)
					this.BackColor=TintColor;
				else if (TintColor==Color.Black || TintColor==Color.Transparent)
					this.BackColor=DefaultBackColor;
				else
					this.BackColor=TintColor;
				// The empty catch discards any exception from the colour change or from applying
				// the form state.
				if (!AppSettings.GlassDisabled)
					HandleBinder.ApplyFormState(this.Handle,ref formState);
			}
			catch { }
		}
		private void InitializeComponent() {
			components=new Container();
			persistentWindow=new PersistentWindow();
			barManager=new BarManager(components);
			bar=new Bar();
			mainWindowItem=new BarButtonItem();
			barDockControlTop=new BarDockControl();
			barDockControlBottom=new BarDockControl();
			barDockControlLeft=new BarDockControl();
			barDockControlRight=new BarDockControl();
			((ISupportInitialize)barManager).BeginInit();
			this.SuspendLayout();
			persistentWindow.SizeOnlyMode=true;
			persistentWindow.Window=this;
			persistentWindow.WindowId=Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecryptString(1613836761);
			barManager.AllowCustomization=false;
			barManager.Bars.AddRange(new Bar[] { bar });
			barManager.DockControls.Add(barDockControlTop);
			barManager.DockControls.Add(barDockControlBottom);
			barManager.DockControls.Add(barDockControlLeft);
			barManager.DockControls.Add(barDockControlRight);
			barManager.Form=this;
			barManager.Items.AddRange(new BarItem[] { mainWindowItem });
			barManager.MaxItemId=1;
			bar.BarName=Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecryptString(1613836658);
			bar.CanDockStyle=BarCanDockStyle.Top;
			bar.DockCol=0;
			bar.DockRow=0;
			bar.DockStyle=BarDockStyle.Top;
			bar.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(mainWindowItem) });
			bar.OptionsBar.AllowQuickCustomization=false;
			bar.OptionsBar.DisableClose=true;
			bar.OptionsBar.DisableCustomization=true;
			bar.OptionsBar.DrawDragBorder=false;
			bar.Text=Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecryptString(1613836658);
			bar.Visible=false;
			mainWindowItem.Caption=Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeString3(1512833125);
			mainWindowItem.Id=29;
			mainWindowItem.ItemShortcut=new BarShortcut(Keys.Control | Keys.Tab);
			mainWindowItem.Name=Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeString3(1512833124);
			mainWindowItem.ItemClick+=new ItemClickEventHandler(MainWindowItemClick);
			barDockControlTop.CausesValidation=false;
			barDockControlTop.Dock=DockStyle.Top;
			barDockControlTop.Location=new Point(0,0);
			barDockControlTop.Size=new Size(374,29);
			barDockControlBottom.CausesValidation=false;
			barDockControlBottom.Dock=DockStyle.Bottom;
			barDockControlBottom.Location=new Point(0,534);
			barDockControlBottom.Size=new Size(374,0);
			barDockControlLeft.CausesValidation=false;
			barDockControlLeft.Dock=DockStyle.Left;
			barDockControlLeft.Location=new Point(0,29);
			barDockControlLeft.Size=new Size(0,505);
			barDockControlRight.CausesValidation=false;
			barDockControlRight.Dock=DockStyle.Right;
			barDockControlRight.Location=new Point(374,29);
			barDockControlRight.Size=new Size(0,505);
			this.AutoScaleDimensions=new SizeF(6F,13F);
			this.AutoScaleMode=AutoScaleMode.Font;
			this.ClientSize=new Size(374,534);
			this.ControlBox=false;
			this.Controls.Add(barDockControlLeft);
			this.Controls.Add(barDockControlRight);
			this.Controls.Add(barDockControlBottom);
			this.Controls.Add(barDockControlTop);
			this.MaximizeBox=false;
			this.MinimizeBox=false;
			this.Name=Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeString(320167036);
			this.ShowIcon=false;
			this.ShowInTaskbar=false;
			this.StartPosition=FormStartPosition.Manual;
			((ISupportInitialize)barManager).EndInit();
			this.ResumeLayout(false);
		}
		#region MessageHandling
		public MainForm Channel {
			get { return channel; }
			set {
				// The previous channel is unsubscribed before the new one is added, so only the
				// current channel receives forwarded messages.
				if (value!=channel) {
					MainForm previous=channel;
					channel=value;
					if (previous!=null) EventRaiseMessage-=previous.RaiseMessage;
					if (channel!=null) EventRaiseMessage+=channel.RaiseMessage;
				}
			}
		}
		public void RaiseMessage(MessageInfo message) {
			if (message.Id==-1)
				Lucene.Net.Analysis.BaseCharFilter.DispatchMessage(this,this,message,0,633,552);
			Action<MessageInfo> handler=EventRaiseMessage;
			if (handler==null)
				return;
			// A message is not forwarded if it wants a single handler and is already handled, or
			// if it is limited to one level.
			if (message.OneHandler && message.Handled)
				return;
			if (message.OneLevel)
				return;
			handler(message);
		}
		#endregion
		internal static Screen GetScreenFromPoint(Point point,int key1,int key2) {
			return Screen.FromPoint(point);
		}
		internal static bool IsShiftPressed(KeyEventArgs e,int key1,int key2) {
			return e.Shift;
		}
	}
}
