using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CALVETO.Framework;
using CALVETO.Localization;
using Localization;
using WebLinkCollection;
using Xunit;
using Assert = Xunit.Assert;

namespace WebLinkCollection.Tests
{
    [CollectionDefinition("LocationsAndCollections", DisableParallelization = true)]
    public class LocationsAndCollectionsCollection { }

    [Collection("LocationsAndCollections")]
    public class LocationsAndCollectionsTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "wlc-loc-" + Guid.NewGuid().ToString("N"));

        public LocationsAndCollectionsTests()
        {
            Directory.CreateDirectory(folder);
            AppSettings.BaseInitPath = folder;
        }

        public void Dispose()
        {
            AppSettings.BaseInitPath = null;
            Directory.Delete(folder, true);
        }

        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary> Answers the next modal dialog of type T the program opens, once it shows. </summary>
        private static void WhenShown<T>(Action<T> answer) where T : Form
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (form == null)
                    return;
                timer.Dispose();
                answer(form);
            };
            timer.Start();
        }

        /// <summary>
        /// The data folder a previous run leaves (as StartTests makes it) with one location, the folder
        /// Links holding the given collection files, selected; then the main window as Program builds it.
        /// </summary>
        private MainForm Start(out string links, params string[] files)
        {
            links = Directory.CreateDirectory(Path.Combine(folder, "Links")).FullName;
            foreach (string file in files)
                File.WriteAllText(Path.Combine(links, file), "");
            var saved = new Controller(null);
            saved.GetIndex(new ShellPathInfo(links, null, null, null), true);
            saved.Vault.Set(678635976 + 1, 0);
            saved.Activator();

            LocalizationHelper.SetCurrentLocale("en-US", true, new LocalizableTypes(), null);
            var main = new MainForm();
            main.Show();
            return main;
        }

        private static IndexItem[] Selected(PluginCollectionsTab tab)
        {
            var view = Field<DevExpress.XtraGrid.Views.Grid.GridView>(tab, "gridView");
            return view.GetSelectedRows().Select(row => (IndexItem)view.GetRow(row)).ToArray();
        }

        [Fact]
        public void NewCollectionWritesItsFileAndListsAndSelectsIt()
        {
            string links;
            using (MainForm main = Start(out links))
            {
                // What the tab's New collection does, short of opening the new collection (the
                // collection window's own test).
                Controller controller = main.LoadController();
                WhenShown<MoveCollectionForm>(dialog =>
                {
                    Field<DevExpress.XtraEditors.TextEdit>(dialog, "nodeName").Text = "News";
                    Field<DevExpress.XtraEditors.SimpleButton>(dialog, "buttonCreate").PerformClick();
                });
                ShellPathInfo created = MoveCollectionForm.Show(controller, controller.MainFormSelectedIndex, null, MoveCollectionForm.DialogModeEnum.Create, main);
                main.CommandSelect(new[] { created });

                string file = Path.Combine(links, "News.links");
                Assert.True(File.Exists(file));
                Assert.Equal(new[] { file }, Selected(main.Plugins.collections.Tab).Select(item => item.File.Path));
            }
        }

        [Fact]
        public void OpenShowsTheSelectedCollectionInTheCollectionWindow()
        {
            string links;
            using (MainForm main = Start(out links, "news.links", "work.links"))
            {
                var tab = main.Plugins.collections.Tab;
                IndexItem work = main.LoadController().MainFormSelectedIndex.FindItem(Path.Combine(links, "work.links"));
                tab.Selection = new[] { work };
                Field<DevExpress.XtraBars.BarButtonItem>(tab, "tool_open_items").PerformClick();

                Assert.Same(work, main.LoadController().BrowserForm.CurrentCollection());
                main.LoadController().BrowserForm.Dispose();
            }
        }
    }
}
