/*
 * Builds a search plugin that fetches three services from the framework and then attaches a search
 * tab, status panel and form, each given this plugin.
 */
using CALVETO.Framework;
using Localization;

namespace WebLinkCollection {
    public class PluginSearch: Plugin {
        public PluginSearch(PluginsController plugins_controller):
        base(plugins_controller) {
            // Services are fetched before any control is built, so these fields are already set
            // when the tab, status panel and form receive this plugin.
            SearchController=this.ServiceRequest<Controller>(0);
            SearchService=this.ServiceRequest<MainForm>(0);
            SearchBridge=this.ServiceRequest<LinkSettings>(0);
            SetTabControl(new SearchTab(this));
            SetStatusControl(new SearchStatusPanel(this));
            SetPluginForm(new SearchForm(this));
        }

        /// <summary>
        /// The cast matches the SearchForm set in the constructor.
        /// </summary>
        internal SearchForm GetSearchForm() { return (SearchForm)GetPluginForm(); }

        internal MainForm SearchService;
        internal Controller SearchController;
        internal LinkSettings SearchBridge;
    }
}
