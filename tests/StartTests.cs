namespace WebLinkCollection.Tests
{
    public class StartTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "wlc-start-" + Guid.NewGuid().ToString("N"));

        public StartTests()
        {
            Directory.CreateDirectory(folder);
            AppSettings.BaseInitPath = folder;
        }

        public void Dispose()
        {
            AppSettings.BaseInitPath = null;
            Directory.Delete(folder, true);
        }

        [Fact]
        public void MainWindowIsBuiltAsProgramBuildsItWithItsPartsJoined()
        {
            // The locations a previous run saved: one folder, selected in the location selector.
            string links = SavedLocation(folder, "news.links");

            LocalizationHelper.SetCurrentLocale("en-US", true, new LocalizableTypes(), null);
            using (var main = new MainForm())
            {
                Controller controller = main.LoadController();
                Assert.Equal(new[] { links }, controller.Select(index => index.FolderPath.Path).ToArray());
                Assert.Same(controller.Single(), controller.MainFormSelectedIndex);
                Assert.Equal(new[] { Path.Combine(links, "news.links") }, controller.MainFormSelectedIndex.Select(item => item.File.Path).ToArray());

                PluginsController plugins = main.Plugins;
                Assert.Contains(plugins.collections, plugins);
                Assert.Contains(plugins.search, plugins);
                var pages = Descendants(main).OfType<DevExpress.XtraTab.XtraTabControl>().Single().TabPages;
                Assert.Contains(plugins.collections.GetTabControl().Parent, pages);
                Assert.Contains(plugins.search.GetTabControl().Parent, pages);
            }
        }
    }
}
