/*
 * Runs the application's main window: it loads the link data controller from its data file,
 * falling back to a backup file and then to an empty controller, and gives each plugin that has a
 * tab control its own tab page with hidden headers. The active plugin's bars are merged into the
 * form's bars, and its status control and plugin form are shown in the status panel and the
 * secondary form. The location selector drives the current index, which is stored on the
 * controller and sent to plugins; controller changes come back in through RaiseMessage. A
 * secondary form is kept against the right edge and directly behind the main window. Construction
 * order matters: the controller exists before the secondary form, start menu and location control
 * use it, and plugins are created before pages are built.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using API;
using DevExpress.Utils;
using DevExpress.XtraBars.Alerter;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;

using CALVETO.Organizer;
using CALVETO.Framework;
using CALVETO;
using System.IO;
using DevExpress.XtraTab;
using CALVETO.Localization;

namespace WebLinkCollection
{
  /// <summary>
  /// Its message role is RaiseMessage, which dispatches incoming MessageInfo to handlers here and
  /// then forwards it to EventRaiseMessage subscribers.
  /// </summary>
  public class MainForm : XtraForm, IComponentsPublisher, IMessages
  {
    /// <summary>
    /// Message id sent to every plugin when the selected location changes, with the new index as
    /// the message object.
    /// </summary>
    public const int EventID_MainLocationChanged = 7886999;
    /// <summary>
    /// Message id sent only to the active plugin, each time the form is activated.
    /// </summary>
    public const int EventID_MainFormActivated = 37054343;

    IContainer components;
    System.Windows.Forms.Timer activatorTimer;
    CALVETO.PersistentWindow persistentWindow;
    XtraTabControl pluginTabPages;
    AlertControl alertControl;
    PanelControl statusPanel;
    BarDockControl barDockControlLeft;
    BarDockControl barDockControlRight;
    BarDockControl barDockControlBottom;
    BarDockControl barDockControlTop;
    internal BarManager barManager;
    Bar statusBar;
    BarButtonItem aboutButton;
    BarButtonItem helpButton;
    StandaloneBarDockControl standaloneBarDockControl;
    PanelControl userControlPanel;
    BarButtonItem locationButton;
    Bar mainMenu;
    DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider errorProvider;
    BarButtonItem secondaryFormButton;
    public DevExpress.LookAndFeel.DefaultLookAndFeel DefaultLookAndFeel;
    public BarAndDockingController BarAndDockingController;
    CALVETO.Organizer.OrgLocationControl orgLocationControl;
    BarButtonItem settingsButton;
    BarSubItem viewSubItem;
    BarButtonItem exitButton;
    BarButtonItem scriptButton;
    internal DevExpress.XtraBars.BarButtonItem startMenuButton;
    BarButtonItem startMenuShortcutButton;

    /// <summary>
    /// Set once by LoadController, so it is available to everything built after it in the
    /// constructor.
    /// </summary>
    Controller controller;
    IntroTip introTip;
    public SecondaryForm SecondaryForm;
    PluginsController plugins;
    Plugin activePlugin;
    PluginTabControl pluginTabControl;
    PluginStatusControl statusControl;
    /// <summary>
    /// This field and lastAlertText hold the last alert actually shown; Alert uses them to drop
    /// repeats.
    /// </summary>
    DateTime lastAlertTime;
    string lastAlertText;
    /// <summary>
    /// Re-entry guard for SetSecondaryFormPosition: it is above zero only while that method's
    /// SetWindowPos call runs.
    /// </summary>
    int positionUpdateDepth;

    public MainForm()
    {
      this.SuspendLayout();
      InitializeComponent();
      LocalizationHelper.TranslateForm(this, 101);
      if (components == null)
      {
        components = new System.ComponentModel.Container();
      }
      components.Add(new CALVETO.Framework.WinForms.ScrollHelper());
      components.Add(new CALVETO.Defer(1));
      LoadController();
      this.SecondaryForm = new SecondaryForm(controller);
      components.Add(this.SecondaryForm);
      StartMenu startMenu = new StartMenu(controller);
      // StartMenu's site becomes the drop-down; startMenuShortcutButton_ItemClick later casts it
      // to PopupControlContainer, so it must be that type.
      this.startMenuButton.DropDownControl = startMenu.m_Site;
      this.startMenuButton.SuperTip = startMenu.ButtonSuperTip;
      Plugins.CreatePredefined();
      // Tab pages need the predefined plugins created on the line above, because one page is built
      // per plugin tab control.
      BuildTabPages();
      // Starting on the collections plugin also selects its tab page and merges its bars through
      // the ActivePlugin setter.
      ActivePlugin = Plugins.collections;
      orgLocationControl.Controller = controller;
      // The Controller must be assigned before LoadState; SaveLocationState writes with the same
      // vault key, so each save pairs with this load.
      orgLocationControl.LoadState(controller.Vault, 678635976);
      if (controller.Count == 0 || orgLocationControl.SelectedLocation == null)
      {
        // An empty controller or an unrestored selection falls back to the "Links" path, looked up
        // with the second argument true, unlike the later lookups, which pass false and check for
        // null.
        orgLocationControl.SelectedLocation = controller.GetIndex(new ShellPathInfo("Links", null, null, null), true);
      }
      pluginTabPages.Focus();
      ShowIntroTip();
      base.ResumeLayout();
      controller.Forms.RegisterForm(this);
      // Attach first restores the saved position; the handler added on the next line then writes
      // later positions back under the same PositionId.
      persistentWindow.Attach(controller.GetSettings().GetSetting(persistentWindow.PositionId));
      persistentWindow.SavePosition += persistentWindow_SavePosition;
    }

    /// <summary>
    /// Hides the inherited Components; if the container is missing it is created and the bar
    /// manager is added to it, so callers never get a null collection.
    /// </summary>
    public new System.ComponentModel.ComponentCollection Components
    {
      get
      {
        if (components == null)
        {
          components = new System.ComponentModel.Container();
          components.Add(barManager);
        }
        return components.Components;
      }
    }
    /// <summary>
    /// The intro tip, controller and plugins are released whatever the value of disposing; only the
    /// designer container waits for disposing to be true.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (introTip != null)
      {
        introTip.Dispose();
        introTip = null;
      }

      if (controller != null)
      {
        controller.Dispose();
      }
      if (Plugins != null)
      {
        Plugins.Dispose();
      }

      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the designer controls. The 500 ms activator timer starts enabled. The status bar
    /// lives in the standalone dock control, and its right-aligned items are the ones
    /// MergePluginBars keeps at the end. The main menu bar is hidden but holds the Ctrl+F4,
    /// Ctrl+Tab and F4 items. Tab headers are hidden, so pages change only through code.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new
      System.ComponentModel.ComponentResourceManager(typeof(MainForm));
      this.activatorTimer = new System.Windows.Forms.Timer(this.components);
      this.persistentWindow = new CALVETO.PersistentWindow();
      this.pluginTabPages = new DevExpress.XtraTab.XtraTabControl();
      this.barManager = new DevExpress.XtraBars.BarManager(this.components);
      this.statusBar = new DevExpress.XtraBars.Bar();
      this.startMenuButton = new DevExpress.XtraBars.BarButtonItem();
      this.scriptButton = new DevExpress.XtraBars.BarButtonItem();
      this.helpButton = new DevExpress.XtraBars.BarButtonItem();
      this.viewSubItem = new DevExpress.XtraBars.BarSubItem();
      this.settingsButton = new DevExpress.XtraBars.BarButtonItem();
      this.aboutButton = new DevExpress.XtraBars.BarButtonItem();
      this.exitButton = new DevExpress.XtraBars.BarButtonItem();
      this.standaloneBarDockControl = new DevExpress.XtraBars.StandaloneBarDockControl();
      this.mainMenu = new DevExpress.XtraBars.Bar();
      this.locationButton = new DevExpress.XtraBars.BarButtonItem();
      this.secondaryFormButton = new DevExpress.XtraBars.BarButtonItem();
      this.startMenuShortcutButton = new DevExpress.XtraBars.BarButtonItem();
      this.BarAndDockingController = new DevExpress.XtraBars.BarAndDockingController(this.components);
      this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
      this.DefaultLookAndFeel = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
      this.alertControl = new DevExpress.XtraBars.Alerter.AlertControl(this.components);
      this.statusPanel = new DevExpress.XtraEditors.PanelControl();
      this.userControlPanel = new DevExpress.XtraEditors.PanelControl();
      this.errorProvider = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
      this.orgLocationControl = new CALVETO.Organizer.OrgLocationControl();
      ((System.ComponentModel.ISupportInitialize)(this.pluginTabPages)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.BarAndDockingController)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.statusPanel)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.userControlPanel)).BeginInit();
      this.userControlPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
      this.SuspendLayout();

      this.activatorTimer.Enabled = true;
      this.activatorTimer.Interval = 500;
      this.activatorTimer.Tick += new System.EventHandler(this.activatorTimer_Tick);

      this.persistentWindow.SizeOnlyMode = false;
      this.persistentWindow.Window = this;
      this.persistentWindow.WindowId = "MainForm";

      this.pluginTabPages.Dock = System.Windows.Forms.DockStyle.Fill;
      this.pluginTabPages.HeaderAutoFill = DevExpress.Utils.DefaultBoolean.True;
      this.pluginTabPages.HeaderButtons = DevExpress.XtraTab.TabButtons.None;
      this.pluginTabPages.HeaderButtonsShowMode = DevExpress.XtraTab.TabButtonShowMode.WhenNeeded;
      this.pluginTabPages.Location = new System.Drawing.Point(0, 5);
      this.pluginTabPages.Name = "pluginTabPages";
      this.pluginTabPages.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
      this.pluginTabPages.Size = new System.Drawing.Size(374, 327);
      this.pluginTabPages.TabIndex = 0;
      this.pluginTabPages.TabStop = false;
      this.pluginTabPages.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.pluginTabPages_SelectedPageChanged);

      this.barManager.AllowCustomization = false;
      this.barManager.AllowQuickCustomization = false;
      this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.statusBar,
            this.mainMenu});
      this.barManager.Controller = this.BarAndDockingController;
      this.barManager.DockControls.Add(this.barDockControlTop);
      this.barManager.DockControls.Add(this.barDockControlBottom);
      this.barManager.DockControls.Add(this.barDockControlLeft);
      this.barManager.DockControls.Add(this.barDockControlRight);
      this.barManager.DockControls.Add(this.standaloneBarDockControl);
      this.barManager.Form = this;
      this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.aboutButton,
            this.helpButton,
            this.locationButton,
            this.secondaryFormButton,
            this.settingsButton,
            this.viewSubItem,
            this.exitButton,
            this.scriptButton,
            this.startMenuButton,
            this.startMenuShortcutButton});
      this.barManager.MaxItemId = 45;
      this.barManager.ShowFullMenus = true;

      this.statusBar.BarName = "Status bar";
      this.statusBar.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Standalone;
      this.statusBar.DockCol = 0;
      this.statusBar.DockRow = 0;
      this.statusBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
      this.statusBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.startMenuButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.scriptButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.helpButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.viewSubItem, true)});
      this.statusBar.OptionsBar.AllowQuickCustomization = false;
      this.statusBar.OptionsBar.DisableClose = true;
      this.statusBar.OptionsBar.DisableCustomization = true;
      this.statusBar.OptionsBar.DrawDragBorder = false;
      this.statusBar.OptionsBar.DrawSizeGrip = true;
      this.statusBar.OptionsBar.UseWholeRow = true;
      this.statusBar.StandaloneBarDockControl = this.standaloneBarDockControl;
      this.statusBar.Text = "Статус-строка";

      this.startMenuButton.ActAsDropDown = true;
      this.startMenuButton.Border = DevExpress.XtraEditors.Controls.BorderStyles.Default;
      this.startMenuButton.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
      this.startMenuButton.Caption = "Menu";
      this.startMenuButton.Glyph = WebLinkCollection.dialog_resources.apps_button;
      this.startMenuButton.Id = 42;
      this.startMenuButton.Name = "bStartMenu";

      this.scriptButton.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
      this.scriptButton.Caption = "Script";
      this.scriptButton.Glyph = Properties.Resources.ScriptGlyph;
      this.scriptButton.Id = 38;
      this.scriptButton.Name = "bScript";
      this.scriptButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.scriptButton_ItemClick);

      this.helpButton.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
      this.helpButton.Caption = "&Справка";
      this.helpButton.Glyph = Properties.Resources.HelpGlyph;
      this.helpButton.Id = 13;
      this.helpButton.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F1);
      this.helpButton.Name = "bHelp";
      this.helpButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.helpButton_ItemClick);

      this.viewSubItem.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
      this.viewSubItem.Glyph = Properties.Resources.ViewGlyph;
      this.viewSubItem.Id = 33;
      this.viewSubItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.settingsButton, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.aboutButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.exitButton, true)});
      this.viewSubItem.Name = "miView";
      this.viewSubItem.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;

      this.settingsButton.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
      this.settingsButton.Caption = "&З&акладки";
      this.settingsButton.Glyph = Properties.Resources.SettingsGlyph;
      this.settingsButton.Id = 32;
      this.settingsButton.Name = "bFav";
      this.settingsButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.settingsButton_ItemClick);

      this.aboutButton.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
      this.aboutButton.Caption = "&Просмотр страницы в браузере";
      this.aboutButton.Glyph = Properties.Resources.AboutGlyph;
      this.aboutButton.Id = 12;
      this.aboutButton.Name = "bBrowsepage";
      this.aboutButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.aboutButton_ItemClick);

      this.exitButton.Caption = "&Р&едактор JSON";
      this.exitButton.Id = 34;
      this.exitButton.Name = "bCustomEditor";
      this.exitButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.exitButton_ItemClick);

      this.standaloneBarDockControl.AutoSize = true;
      this.standaloneBarDockControl.CausesValidation = false;
      this.standaloneBarDockControl.Dock = System.Windows.Forms.DockStyle.Top;
      this.standaloneBarDockControl.Location = new System.Drawing.Point(0, 101);
      this.standaloneBarDockControl.Margin = new System.Windows.Forms.Padding(0);
      this.standaloneBarDockControl.Name = "standaloneBarDockControl";
      this.standaloneBarDockControl.Size = new System.Drawing.Size(374, 35);
      this.standaloneBarDockControl.Text = "Status Bar";

      this.mainMenu.BarName = "_main_menu";
      this.mainMenu.DockCol = 0;
      this.mainMenu.DockRow = 0;
      this.mainMenu.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
      this.mainMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.locationButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.secondaryFormButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.startMenuShortcutButton)});
      this.mainMenu.OptionsBar.AllowQuickCustomization = false;
      this.mainMenu.OptionsBar.MultiLine = true;
      this.mainMenu.OptionsBar.UseWholeRow = true;
      this.mainMenu.Text = "main_menu";
      this.mainMenu.Visible = false;

      this.locationButton.Caption = "&Поиск в Интернет...";
      this.locationButton.Id = 22;
      this.locationButton.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F4));
      this.locationButton.Name = "bSearch";
      this.locationButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.locationButton_ItemClick);

      this.secondaryFormButton.Caption = "&О программе";
      this.secondaryFormButton.Id = 29;
      this.secondaryFormButton.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Tab));
      this.secondaryFormButton.Name = "bAbout";
      this.secondaryFormButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.secondaryFormButton_ItemClick);

      this.startMenuShortcutButton.Caption = "Start menu";
      this.startMenuShortcutButton.Id = 44;
      this.startMenuShortcutButton.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F4);
      this.startMenuShortcutButton.Name = "bResetFocus";
      this.startMenuShortcutButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.startMenuShortcutButton_ItemClick);

      this.BarAndDockingController.LookAndFeel.SkinName = "Office 2007 Blue";
      this.BarAndDockingController.LookAndFeel.UseDefaultLookAndFeel = false;
      this.BarAndDockingController.PropertiesBar.AllowLinkLighting = false;

      this.barDockControlTop.CausesValidation = false;
      this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
      this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
      this.barDockControlTop.Size = new System.Drawing.Size(374, 29);

      this.barDockControlBottom.CausesValidation = false;
      this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.barDockControlBottom.Location = new System.Drawing.Point(0, 332);
      this.barDockControlBottom.Size = new System.Drawing.Size(374, 0);

      this.barDockControlLeft.CausesValidation = false;
      this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
      this.barDockControlLeft.Location = new System.Drawing.Point(0, 5);
      this.barDockControlLeft.Size = new System.Drawing.Size(0, 327);

      this.barDockControlRight.CausesValidation = false;
      this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
      this.barDockControlRight.Location = new System.Drawing.Point(374, 5);
      this.barDockControlRight.Size = new System.Drawing.Size(0, 327);

      this.alertControl.AllowHtmlText = true;
      this.alertControl.FormDisplaySpeed = AlertFormDisplaySpeed.Slow;

      this.statusPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.statusPanel.Location = new System.Drawing.Point(0, 468);
      this.statusPanel.Name = "statusBar";
      this.statusPanel.Size = new System.Drawing.Size(374, 44);
      this.statusPanel.TabIndex = 1;

      this.userControlPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.userControlPanel.Controls.Add(this.pluginTabPages);
      this.userControlPanel.Controls.Add(this.barDockControlLeft);
      this.userControlPanel.Controls.Add(this.barDockControlRight);
      this.userControlPanel.Controls.Add(this.barDockControlBottom);
      this.userControlPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.userControlPanel.Location = new System.Drawing.Point(0, 136);
      this.userControlPanel.Name = "userControlPanelControl";
      this.userControlPanel.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
      this.userControlPanel.Size = new System.Drawing.Size(374, 332);
      this.userControlPanel.TabIndex = 0;

      this.errorProvider.ContainerControl = this;

      this.orgLocationControl.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.orgLocationControl.Appearance.Options.UseFont = true;
      this.orgLocationControl.AutoSize = true;
      this.orgLocationControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.orgLocationControl.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
      this.orgLocationControl.Controller = null;
      this.orgLocationControl.Dock = System.Windows.Forms.DockStyle.Top;
      this.orgLocationControl.LeftPanelLocation = null;
      this.orgLocationControl.Location = new System.Drawing.Point(0, 29);
      this.orgLocationControl.Margin = new System.Windows.Forms.Padding(0);
      this.orgLocationControl.Name = "orgLocationControl";
      this.orgLocationControl.RightPanelLocation = null;
      this.orgLocationControl.SelectedLocation = null;
      this.orgLocationControl.SelectedPanel = 0;
      this.orgLocationControl.Size = new System.Drawing.Size(374, 72);
      this.orgLocationControl.TabIndex = 34;
      this.orgLocationControl.SelectedLocationChanged += new Action<OrgIndex>(this.orgLocationControl_SelectedLocationChanged);
      this.orgLocationControl.LocationDataChanged += new Action(this.orgLocationControl_LocationDataChanged);
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(374, 512);
      this.Controls.Add(this.userControlPanel);
      this.Controls.Add(this.standaloneBarDockControl);
      this.Controls.Add(this.orgLocationControl);
      this.Controls.Add(this.statusPanel);
      this.Controls.Add(this.barDockControlTop);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.KeyPreview = true;
      this.MinimumSize = new System.Drawing.Size(280, 360);
      this.Name = "Web Link Collection ";
      this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Web Link Collection";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
      ((System.ComponentModel.ISupportInitialize)(this.pluginTabPages)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.BarAndDockingController)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.statusPanel)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.userControlPanel)).EndInit();
      this.userControlPanel.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    /// <summary>
    /// The form's own receiver gets every message first. Id -1 is then broadcast to the plugins,
    /// controller, settings and bar controller. The other known ids cast Data or Object to the type
    /// their handler expects, and a payload of another type throws. Finally the message goes to
    /// external subscribers, unless it allows one handler and is already handled, or is marked
    /// one-level.
    /// </summary>
    public void RaiseMessage(MessageInfo info)
    {
      this.ReceiveMessage<MainForm>(this, info, 0);

      if (info.Id == -1)
      {
        if (Plugins != null)
        {
          this.ReceiveMessage<PluginsController>(Plugins, info, 0);
        }

        if (controller != null)
        {
          this.ReceiveMessage<Controller>(controller, info, 0);
        }

        if (controller != null && controller.GetSettings() != null)
        {
          this.ReceiveMessage<object>(controller.GetSettings(), info, 0);
        }

        this.ReceiveMessage<BarAndDockingController>(this.BarAndDockingController, info, 0);
      }
      else
      if (info.Id == 144843)
      {
        Controller_ListChanged((ListChangedEventArgs)info.Data);
      }
      else
      if (info.Id == 286401075)
      {
        Controller_PropertyChanged((PropertyChangedEventArgs)info.Data);
      }
      else
      if (info.Id == 1194243)
      {
        IndexRetraslateCollectionErrorInfo((IndexItem)info.Object, info.Command);
      }
      else if (info.Command == ErrorStateInfo.CommandID_Fail && info.Object is LinkCollection)
      {
        // If the collection has no current failure, the null-conditional passes null as the alert
        // text.
        Alert(((LinkCollection)info.Object).ErrorState.CurrentFailure?.Text);
      }

      if (EventRaiseMessage != null)
      {
        if (info.OneHandler && info.Handled)
        {
          return;
        }
        if (!info.OneLevel)
        {
          EventRaiseMessage(info);
        }
      }
    }

    /// <summary>
    /// Событие на внешние компоненты.
    /// </summary>
    public event Action<MessageInfo> EventRaiseMessage;

    /// <summary>
    /// Returns the cached controller if there is one. Otherwise it reads the data file; if that
    /// read or its post-deserialization step throws, the backup file is read instead. Any exception
    /// that escapes, including from the backup read, ends in a new empty Controller, so the method
    /// never returns null.
    /// </summary>
    internal Controller LoadController()
    {
      if (controller == null)
      {
        Controller Result = null;
        try
        {
          Controller.DataFile.SetAttributes(FileAttributes.Normal);
          if (Controller.DataFile.Exists())
          {
            try
            {
              Result = BaseDataList<OrgIndex>.ReadFromFile<Controller>((string)Controller.DataFile, 544266521);
              // The controller field is assigned only after OnAfterDeserialized succeeds, so a
              // failure here leaves it null for the backup attempt.
              Result.OnAfterDeserialized(this);
              controller = Result;
            }
            catch
            {
              Result = BaseDataList<Index>.ReadFromFile<Controller>((string)Controller.BackupFile, 544266521);
              Result.OnAfterDeserialized(this);
              controller = Result;
            }
          }
          else
          {
            controller = new Controller(this);
          }
        }
        catch
        {
          controller = new Controller(this);
        }
      }
      return controller;
    }

    /// <summary>
    /// ShowIntro is cleared before the tip is created, so later calls in this session show nothing;
    /// IntroDisabled blocks the tip entirely.
    /// </summary>
    void ShowIntroTip()
    {
      if (!controller.GetSettings().IntroDisabled && controller.GetSettings().ShowIntro)
      {
        controller.GetSettings().ShowIntro = false;
        introTip = new IntroTip(this, controller.GetSettings());
      }
    }

    /// <summary>
    /// Created on first read, so every access, including the null checks in Dispose and
    /// RaiseMessage, yields a controller.
    /// </summary>
    internal PluginsController Plugins
    {
      get
      {
        if (plugins == null)
        {
          plugins = new PluginsController(this);
        }
        return plugins;
      }
    }

    internal Plugin ActivePlugin
    {
      get
      {
        return activePlugin;
      }
      // Null falls back to the first plugin. Selecting the page can raise SelectedPageChanged,
      // whose handler assigns ActivePlugin again; the equality check stops that loop when the page
      // belongs to the same plugin. A plugin without a tab control shows the collections page.
      set
      {
        if (value != activePlugin)
        {
          activePlugin = value ?? Plugins.FirstOrDefault();
          PluginTabControl = activePlugin == null ? null : activePlugin.GetTabControl();
          StatusControl = activePlugin == null ? null : activePlugin.GetStatusControl();
          SecondaryPluginForm = activePlugin == null ? null : activePlugin.GetPluginForm();
          pluginTabPages.SelectedTabPage = (XtraTabPage)(activePlugin.GetTabControl() != null ? activePlugin.GetTabControl().Parent : Plugins.collections.GetTabControl().Parent);
        }
      }
    }

    PluginTabControl PluginTabControl
    {
      // A change re-merges the form's bars with the new control's primary and secondary bars;
      // assigning the same control again does nothing.
      set
      {
        if (value == pluginTabControl)
        {
          return;
        }
        pluginTabControl = value;
        MergePluginBars();
      }
    }

    PluginStatusControl StatusControl
    {
      get
      {
        return statusControl;
      }
      set
      {
        if (value == statusControl)
        {
          return;
        }

        statusControl = value;
        // Clear removes the previous status control from the panel without disposing it, so the
        // plugin can reuse it later.
        statusPanel.Controls.Clear();
        if (statusControl != null)
        {
          statusControl.Dock = System.Windows.Forms.DockStyle.Fill;
          statusControl.Parent = this.statusPanel;
          statusControl.ValidateForm(true);
        }
      }
    }

    PluginForm SecondaryPluginForm
    {
      set
      {
        this.SecondaryForm.PluginForm = value;
      }
    }

    /// <summary>
    /// The same text within one second of the last shown alert is dropped; for example, a repeat
    /// 0.5 s later is ignored, while one 1.2 s later is shown. Time is recorded only for alerts
    /// that are shown. The caption defaults to the localized "Message".
    /// </summary>
    public void Alert(string text, string caption = null)
    {
      if (text == lastAlertText)
      {
        if (lastAlertTime > DateTime.Now.Subtract(TimeSpan.FromSeconds(1d)))
          return;
      }
      lastAlertText = text;
      lastAlertTime = DateTime.Now;
      alertControl.Show(this,
        caption != null ? caption : LocalizationHelper.Localize("Message", 0, 0),
        text);
      OnAlertShown();
    }

    public void CommandOpenFolder(ShellPathInfo folder_path)
    {
      OrgIndex index = controller.GetIndex((ShellPathInfo)(string)folder_path, false);
      if (index != null)
      {
        orgLocationControl.SelectedLocation = index;
      }
    }

    /// <summary>
    /// Only the parent folder of the first path is looked up. Requested paths in other folders
    /// therefore select nothing, and the collections tab selection becomes the items of that index
    /// whose File equals one of the given paths.
    /// </summary>
    public void CommandSelect(ShellPathInfo[] to_select_files)
    {
      if (to_select_files == null || to_select_files.Length == 0)
      {
        return;
      }

      ShellPathInfo first = to_select_files.First().Normalized();
      OrgIndex index = controller.GetIndex(first.ShellParent, false);
      if (index == null)
      {
        return;
      }

      orgLocationControl.SelectedPanel = 0;
      orgLocationControl.SelectedLocation = index;

      PluginCollectionsTab tab = Plugins.collections.Tab;
      tab.Selection = index.Where(o => to_select_files.Any(i => o.File == i)).ToArray();
    }

    /// <summary>
    /// The path must exist unless open_indexitem is set, and its extension must be exactly ".links"
    /// under ordinal, case-sensitive comparison. The parent folder's index is then selected, and
    /// the matching item, if any, is opened in the browser form.
    /// </summary>
    public void CommandOpenFile(ShellPathInfo links_file_path, bool open_indexitem = false)
    {
      if (!open_indexitem && !links_file_path.Exists())
      {
        return;
      }

      if (System.IO.Path.GetExtension((string)links_file_path) != ".links")
      {
        return;
      }

      OrgIndex index = controller.GetIndex((ShellPathInfo)(string)links_file_path.ShellParent, false);
      if (index == null)
      {
        return;
      }

      orgLocationControl.SelectedLocation = index;
      IndexItem xitem = ((Index)index).FindItem(links_file_path.Path);
      if (xitem != null)
        controller.BrowserForm.ShowCollection(xitem);
    }

    /// <summary>
    /// Both bars are unmerged first, so merges never pile up. The right-aligned status items are
    /// recorded before the plugin's primary bar is merged into the status bar and its secondary bar
    /// into the main menu. Those links are then removed and their items appended again, which keeps
    /// them after the plugin's items.
    /// </summary>
    void MergePluginBars()
    {
      this.statusBar.UnMerge();
      this.mainMenu.UnMerge();
      List<BarItemLink> prev_bip = new List<BarItemLink>();
      List<BarItem> prev_itm = new List<BarItem>();
      foreach (BarItemLink bip in this.statusBar.ItemLinks)
      {
        if (bip.Alignment == BarItemLinkAlignment.Right)
        {
          prev_bip.Add(bip);
          prev_itm.Add(bip.Item);
        }
      }

      // pluginTabControl may be null when the plugin has no tab control; then no plugin bars
      // are merged.
      if (pluginTabControl != null && pluginTabControl.PrimaryBar != null)
      {
        this.statusBar.Merge(pluginTabControl.PrimaryBar);
      }

      if (pluginTabControl != null && pluginTabControl.SecondaryBar != null)
      {
        this.mainMenu.Merge(pluginTabControl.SecondaryBar);
      }

      foreach (var bip in prev_bip)
      {
        this.statusBar.ItemLinks.Remove(bip);
      }

      foreach (var item in prev_itm)
      {
        this.statusBar.AddItem(item);
      }
    }

    void OnAlertShown()
    {
    }

    /// <summary>
    /// Pages are reused in order, and more are added only when needed. For example, with 3 plugin
    /// tab controls and 5 existing pages, pages 0 to 2 are reused and the last two are cleared and
    /// removed. A control is re-parented only if it is not already on its page, and the first page
    /// ends up selected.
    /// </summary>
    void BuildTabPages()
    {
      this.pluginTabPages.SuspendLayout();
      int index = 0;
      foreach (var p in Plugins.Where(o => o.GetTabControl() != null))
      {
        if (index >= this.pluginTabPages.TabPages.Count)
        {
          this.pluginTabPages.TabPages.Add();
        }
        XtraTabPage page = this.pluginTabPages.TabPages[index];
        if (p.GetTabControl().Parent != page)
        {
          p.GetTabControl().Parent = page;
          p.GetTabControl().Dock = DockStyle.Fill;
          p.GetTabControl().ValidateForm(true);
        }
        index++;
      }

      while (this.pluginTabPages.TabPages.Count > index)
      {
        XtraTabPage lastPage = this.pluginTabPages.TabPages.Last();
        lastPage.Controls.Clear();
        this.pluginTabPages.TabPages.Remove(lastPage);
      }
      this.pluginTabPages.SelectedTabPageIndex = 0;
      this.pluginTabPages.ResumeLayout();
    }

    /// <summary>
    /// The status panel is refreshed only while the collections panel is the shown status control,
    /// and only if its selected object is the item itself or a sequence containing it.
    /// </summary>
    public void IndexRetraslateCollectionErrorInfo(IndexItem indexitem, int command)
    {
      var panel = Plugins.collections.StatusPanel;
      if (StatusControl == panel)
      {
        var collection = panel.SelectedObject;
        if (collection == indexitem
          ||
          collection is IEnumerable<IndexItem> items && items.Contains(indexitem)
          )
        {
          panel.RefreshStatus();
        }
      }
    }

    public void CollectionChanged(LinkCollection collection, string property)
    {
    }
    public void IndexPropertyChanged(object o, PropertyChangedEventArgs e)
    {
    }
    public void IndexItemPropertyChanged(IndexItem index_item, string property)
    {
    }

    /// <summary>
    /// Only MainFormSelectedIndex changes are mirrored into the location selector; other property
    /// names are ignored.
    /// </summary>
    public void Controller_PropertyChanged(PropertyChangedEventArgs e)
    {
      if (e.PropertyName == "MainFormSelectedIndex")
      {
        orgLocationControl.SelectedLocation = controller.MainFormSelectedIndex;
      }
    }

    /// <summary>
    /// A selected index that still points to this controller is left alone. With no selection, the
    /// first index is chosen, or null if the controller is empty. Otherwise the selection moves to
    /// the index whose ID equals the old ParentID, and it stays unchanged if no such index exists.
    /// </summary>
    public void Controller_ListChanged(ListChangedEventArgs e)
    {
      var prev = controller.MainFormSelectedIndex;
      if (prev != null && object.ReferenceEquals(prev.Controller, controller))
      {
        return;
      }
      if (prev == null)
      {
        controller.MainFormSelectedIndex = (Index)controller.FirstOrDefault();
        return;
      }
      var parent = controller.FirstOrDefault(o => o.ID == prev.ParentID);
      if (parent != null)
      {
        controller.MainFormSelectedIndex = (Index)parent;
      }
    }

    protected override void OnShown(EventArgs e)
    {
      // The window now has its final bounds, so the secondary form is placed and the bars are
      // merged again.
      base.OnShown(e);
      SetFomsPosition();
      MergePluginBars();
    }

    protected override void OnGotFocus(EventArgs e)
    {
      base.OnGotFocus(e);
      // The z-order change is queued through Defer rather than done during focus handling.
      CALVETO.Defer.BeginInvoke(new Action(PlaceSecondaryFormBehind));
    }

    protected override void OnActivated(EventArgs e)
    {
      base.OnActivated(e);
      CALVETO.Defer.BeginInvoke(new Action(PlaceSecondaryFormBehind));
      if (ActivePlugin != null)
      {
        // Only the active plugin is told about activation; the other plugins get nothing.
        ActivePlugin.PropagateMessage(new MessageInfo(EventID_MainFormActivated, 0, null, null, false, false));
      }
    }

    protected override void OnResize(EventArgs e)
    {
      base.OnResize(e);
      // Moves apply the position at once, while resizes queue it through Defer.
      CALVETO.Defer.BeginInvoke(new Action(DeferredSetFormsPosition));
    }

    protected override void OnMove(EventArgs e)
    {
      base.OnMove(e);
      SetFomsPosition();
    }

    protected override void OnClosing(CancelEventArgs e)
    {
      // The watcher is disposed before the base closing runs, even if a handler later cancels the
      // close.
      if (controller.Watcher != null)
      {
        controller.Watcher.Dispose();
      }
      base.OnClosing(e);
    }

    /// <summary>
    /// Runs every 500 ms. Any exception from Activator is discarded, so one failed tick does not
    /// stop the next.
    /// </summary>
    void activatorTimer_Tick(object sender, EventArgs e)
    {
      try
      {
        if (controller != null)
        {
          controller.Activator();
        }
      }
      catch
      {
      }
    }

    void MainForm_FormClosing(object sender, FormClosingEventArgs e)
    {
    }

    /// <summary>
    /// A cleared selection falls back to the first index. The cast requires the index to be an
    /// Index. Plugins then receive EventID_MainLocationChanged with the index as the message
    /// object.
    /// </summary>
    void orgLocationControl_SelectedLocationChanged(OrgIndex index)
    {
      if (index == null)
      {
        index = controller.FirstOrDefault();
      }
      controller.MainFormSelectedIndex = (Index)index;
      Plugins.PropagateMessage(new MessageInfo(EventID_MainLocationChanged, 0, this, index, false, false));
    }

    void orgLocationControl_LocationDataChanged()
    {
      // Saving is posted through Defer instead of running inside the change notification.
      CALVETO.Defer.Post(new Action(SaveLocationState), 354568L);
    }

    void locationButton_ItemClick(object sender, ItemClickEventArgs e)
    {
      orgLocationControl.Focus();
      orgLocationControl.ShowPopup();
    }

    void secondaryFormButton_ItemClick(object sender, ItemClickEventArgs e)
    {
      this.SecondaryForm.Show();
      this.SecondaryForm.Focus();
    }

    void aboutButton_ItemClick(object sender, ItemClickEventArgs e)
    {
      new Localization.AboutForm(this, controller).ShowDialog(this);
    }

    void helpButton_ItemClick(object sender, ItemClickEventArgs e)
    {
      HelpInfo.ShowHelp(this, "main");
    }

    void settingsButton_ItemClick(object sender, ItemClickEventArgs e)
    {
      using (var form = new Localization.OptionsForm(controller, "general")) form.ShowDialog(this);
    }

    /// <summary>
    /// Closing the form runs OnClosing, which disposes the controller's watcher.
    /// </summary>
    void exitButton_ItemClick(object sender, ItemClickEventArgs e)
    {
      this.Close();
    }

    /// <summary>
    /// If no plugin owns the new page, null is passed and the ActivePlugin setter falls back to the
    /// first plugin.
    /// </summary>
    void pluginTabPages_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
    {
      this.ActivePlugin = Plugins.FirstOrDefault(p => p.GetTabControl() != null && p.GetTabControl().Parent == e.Page);
    }

    /// <summary>
    /// An existing toolbox form is reused while its window is created; otherwise a new one is
    /// obtained and its tab selection reset before it is shown.
    /// </summary>
    void scriptButton_ItemClick(object sender, ItemClickEventArgs e)
    {
      Localization.MainForm3 form = controller.Watcher.ToolboxPad;
      if (form == null || !form.Created)
      {
        form = controller.Watcher.GetToolbox();
        form.ResetTabSelection();
      }
      FormOperations.ShowForm(form, 1);
    }

    /// <summary>
    /// Toggles the start menu: an open drop-down is hidden, otherwise it opens from the button's
    /// first link, which exists because the button sits on the status bar.
    /// </summary>
    void startMenuShortcutButton_ItemClick(object sender, ItemClickEventArgs e)
    {
      if (((PopupControlContainer)startMenuButton.DropDownControl).Visible)
      {
        ((PopupControlContainer)startMenuButton.DropDownControl).HidePopup();
        return;
      }
      BarButtonItemLink link = (BarButtonItemLink)startMenuButton.Links[0];
      link.ShowPopup();
    }

    /// <summary>
    /// Passing the main window as the insert-after handle puts the secondary form directly behind
    /// it in Win32 z order.
    /// </summary>
    void PlaceSecondaryFormBehind()
    {
      API.User32.SetWindowPos(this.SecondaryForm.Handle, this.Handle.ToInt32(), 0, 0, 0, 0, 19);
    }

    internal void SecondaryFormStateChanged()
    {
    }

    /// <summary>
    /// The geometry is updated first, then the main window is put directly behind the secondary
    /// form, the reverse of PlaceSecondaryFormBehind.
    /// </summary>
    internal void PlaceBehindSecondaryForm()
    {
      SetFomsPosition();
      API.User32.SetWindowPos(this.Handle, this.SecondaryForm.Handle.ToInt32(), 0, 0, 0, 0, 19);
    }

    internal void UpdateFormsPosition()
    {
      SetFomsPosition();
    }

    /// <summary>
    /// Places the secondary form at the main form's right edge: for example, Left 100 and Width 374
    /// put it at x 474, with the main form's Top and Height and its own width. Calls made while the
    /// SetWindowPos call runs return at once.
    /// </summary>
    public void SetSecondaryFormPosition()
    {
      if (positionUpdateDepth > 0)
      {
        return;
      }
      if (this.SecondaryForm == null)
      {
        return;
      }
      positionUpdateDepth++;
      IntPtr handle = this.SecondaryForm.Handle;
      int insertAfter = this.Handle.ToInt32();
      API.User32.SetWindowPos(handle, insertAfter, this.Left + this.Width, this.Top, this.SecondaryForm.Width, this.Height, 20);
      positionUpdateDepth--;
    }

    /// <summary>
    /// Uses the same geometry as SetSecondaryFormPosition but without the re-entry guard; move,
    /// show, deferred resize and the public wrappers all come through here.
    /// </summary>
    public void SetFomsPosition()
    {
      if (this.SecondaryForm != null)
      {
        API.User32.SetWindowPos(this.SecondaryForm.Handle, this.Handle.ToInt32(), this.Left + this.Width, base.Top, this.SecondaryForm.Width, base.Height, 20);
      }
    }

    /// <summary>
    /// Stores the position string under the id given to Attach in the constructor, so it is
    /// restored on the next start.
    /// </summary>
    void persistentWindow_SavePosition(string positionId, string position)
    {
      controller.GetSettings().SetSetting(positionId, position, null);
    }

    void DeferredSetFormsPosition()
    {
      SetFomsPosition();
    }

    void SaveLocationState()
    {
      // Uses the same vault key as the LoadState call in the constructor.
      orgLocationControl.SaveState(controller.Vault, 678635976);
    }
  }

}
