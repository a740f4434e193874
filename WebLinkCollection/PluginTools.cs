namespace WebLinkCollection
{
    /// <summary>
    /// The tools plugin. PluginsController keeps a place for it and disposes it; none of its parts
    /// (tab, status control, side form) is made here.
    /// </summary>
    public class PluginTools : Plugin
    {
        public PluginTools(PluginsController plugins_controller)
            : base(plugins_controller)
        {
        }
    }
}
