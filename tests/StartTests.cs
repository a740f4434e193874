using System;
using System.IO;
using System.Linq;
using CALVETO.Framework;
using CALVETO.Localization;
using Localization;
using WebLinkCollection;
using Xunit;
using Assert = Xunit.Assert;

namespace WebLinkCollection.Tests
{
    public class StartTests : IDisposable
    {
        internal static System.Collections.Generic.IEnumerable<System.Windows.Forms.Control> Descendants(System.Windows.Forms.Control control)
        {
            foreach (System.Windows.Forms.Control child in control.Controls)
            {
                yield return child;
                foreach (var below in Descendants(child))
                    yield return below;
            }
        }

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
            string links = Directory.CreateDirectory(Path.Combine(folder, "Links")).FullName;
            File.WriteAllText(Path.Combine(links, "news.links"), "");
            var saved = new Controller(null);
            saved.GetIndex(new ShellPathInfo(links, null, null, null), true);
            saved.Vault.Set(678635976 + 1, 0);
            saved.Activator();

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
