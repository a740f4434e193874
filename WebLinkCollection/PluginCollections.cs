namespace WebLinkCollection
{
    /// <summary>
    /// The Collections plugin: the tab with the collection files of the selected location
    /// (PluginCollectionsTab), its status panel (PluginCollectionsStatusPanel) and the speed-dial
    /// side form (PluginSpeedDialForm) shown in the main window's SecondaryForm.
    /// </summary>
    public class PluginCollections : Plugin
    {
        public PluginCollections(PluginsController plugins_controller)
            : base(plugins_controller)
        {
            // The parts are made after the plugin is complete, since their constructors read the
            // controller through it.
            SetStatusControl(new PluginCollectionsStatusPanel(this));
            SetPluginForm(new PluginSpeedDialForm(this));
            SetTabControl(new PluginCollectionsTab(this));
        }

        /// <summary>The main window that owns the plugins.</summary>
        public MainForm MainForm
        {
            get { return PluginsController.host; }
        }

        /// <summary>The application's controller (its locations and settings).</summary>
        public Controller Host
        {
            get { return GetController(); }
        }

        public Controller GetController()
        {
            return MainForm.LoadController();
        }

        public PluginCollectionsTab Tab
        {
            get { return (PluginCollectionsTab)GetTabControl(); }
        }

        public PluginCollectionsStatusPanel StatusPanel
        {
            get { return (PluginCollectionsStatusPanel)GetStatusControl(); }
        }

        /// <summary>The status panel, which shows the state of the tab's selected object.</summary>
        public PluginCollectionsStatusPanel PropertyGridHost
        {
            get { return StatusPanel; }
        }

        /// <summary>The speed-dial side form, which follows the tab's focused collection.</summary>
        public PluginSpeedDialForm BrowserHistory
        {
            get { return (PluginSpeedDialForm)GetPluginForm(); }
        }
    }
}
