using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CALVETO.Framework;
using CALVETO.Localization;
using Localization;
using WebLinkCollection;
using Xunit;
using Assert = Xunit.Assert;

namespace System.Runtime.CompilerServices
{
    [AttributeUsage(AttributeTargets.Method)]
    internal sealed class ModuleInitializerAttribute : Attribute { }
}

namespace WebLinkCollection.Tests
{
    // Under Mono a generic type that an application domain is the first to use goes with that domain
    // when it is unloaded, and the next domain that uses it crashes; tests run the main window in
    // domains of their own, where locations index their collections in the background. The
    // program's lists and Lucene.Net are used here first, in the domain the tests load in.
    internal static class ListsAndLuceneStartInTheTestsDomain
    {
        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void Start()
        {
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "wlc-start-" + Guid.NewGuid().ToString("N"))).FullName;
            File.WriteAllText(Path.Combine(folder, "a.links"), "");
            var location = (Index)new Controller(null).GetIndex(new ShellPathInfo(folder, null, null, null), true);
            location.Update();
            var page = new PageItem((LinkCollection)null);
            page.Collection = ((IndexItem)location.Single()).GetLinkCollection();
            new LinkItem().PageItem = page;
            location.Activator();
            TextTask added = location.ForceLuceneController().TryAddTask(TextTaskType.Add, "a", new[] { new TextRecord { Text = "start" } }, false);
            for (int i = 0; i < 300 && !added.Done; i++)
                Thread.Sleep(20);
            location.ForceLuceneController().Search(location, "start");
            location.Dispose();
            Directory.Delete(folder, true);
        }
    }

    [CollectionDefinition("SpeedDialAndSearch", DisableParallelization = true)]
    public class SpeedDialAndSearchCollection { }

    [Collection("SpeedDialAndSearch")]
    public class SpeedDialAndSearchTests : IDisposable
    {
        private readonly string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "wlc-search-" + Guid.NewGuid().ToString("N"))).FullName;

        public void Dispose()
        {
            AppSettings.BaseInitPath = null;
            try { Directory.Delete(folder, true); } catch { }
        }

        private static string Arg(int i) => (string)AppDomain.CurrentDomain.GetData("arg" + i);

        /// <summary> Handles the window messages, deferred calls and timers until the test holds or 30 s pass. </summary>
        private static bool Pump(Func<bool> done)
        {
            for (int i = 0; i < 1500 && !done(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return done();
        }

        /// <summary>
        /// The data folder a previous run leaves (as StartTests makes it): the location Links with the
        /// given collection files, selected; then the main window as Program builds it.
        /// </summary>
        private static MainForm Start(string data, params string[] files)
        {
            AppSettings.BaseInitPath = data;
            string links = Directory.CreateDirectory(Path.Combine(data, "Links")).FullName;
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

        /// <summary> A page of links added to the collection of the file's item, as the collection window adds them. </summary>
        private static IndexItem Links(MainForm main, string file, params string[] texts)
        {
            IndexItem item = main.LoadController().MainFormSelectedIndex.FindItem(Path.Combine(AppSettings.BaseInitPath, "Links", file));
            var page = new PageItem((LinkCollection)null) { Text = "Page" };
            page.Collection = item.GetLinkCollection();
            foreach (string text in texts)
                new LinkItem { Header = text.Split(' ')[0] }.PageItem = page;
            for (int i = 0; i < texts.Length; i++)
                page[i].SetText(null, texts[i]);
            return item;
        }

        private static void SpeedDialOfTheFocusedCollection()
        {
            var settings = new LinkSettings(null);
            AppSettings.BaseInitPath = Arg(0);
            settings.Browser = Browsers.BrowsersEnum.Chrome;
            settings.SaveToFile();
            using (MainForm main = Start(Arg(0), "news.links"))
            {
                IndexItem news = Links(main, "news.links", "Lucene https://lucene.apache.org/", "Mono https://www.mono-project.com/", "Query https://example.com/?q={word}");
                main.Plugins.collections.Tab.Selection = new[] { news };
                PluginSpeedDialForm dial = main.Plugins.collections.BrowserHistory;
                Pump(() => dial.Thumbnails.Count == 2 && main.SecondaryForm.Visible);
                LinkInfoView tile = dial.Thumbnails[1];
                typeof(LinkInfoView).GetMethod("label1_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tile, new object[] { tile, EventArgs.Empty });
                Pump(() => File.Exists(Arg(1)));
                AppDomain.CurrentDomain.SetData("result", string.Join("|", dial.Thumbnails.Select(view => view.Text)) + "|" + main.SecondaryForm.Visible);
                main.Close();
            }
        }

        [Fact]
        public void SideWindowShowsATilePerLinkOfTheFocusedCollectionAndATileOpensItsLink()
        {
            // The stand-in browser, registered where Browsers looks for browsers.
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "stubs", "browser", "register-browser")))
                root = Path.GetDirectoryName(root.TrimEnd('/'));
            string record = Path.Combine(folder, "record.txt");
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(folder, "registry"));
            Environment.SetEnvironmentVariable("RECORD_BROWSER_FILE", record);
            // The domain stays: unloading it could break the types it used first (see above).
            AppDomain domain = AppDomain.CreateDomain("wlc-" + Guid.NewGuid().ToString("N"), null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                using (var register = Process.Start(new ProcessStartInfo("sh", "\"" + Path.Combine(root, "stubs", "browser", "register-browser") + "\"") { UseShellExecute = false }))
                    register.WaitForExit();
                domain.SetData("arg0", Directory.CreateDirectory(Path.Combine(folder, "data")).FullName);
                domain.SetData("arg1", record);
                domain.DoCallBack(SpeedDialOfTheFocusedCollection);

                // A link with placeholders gets no tile (LinkInfoList.LoadFromLinkCollection).
                Assert.Equal("https://lucene.apache.org/|https://www.mono-project.com/|True", (string)domain.GetData("result"));
                Assert.Equal(new[] { "chrome [https://www.mono-project.com/]" }, File.ReadAllLines(record));
            }
            finally
            {
                Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", null);
                Environment.SetEnvironmentVariable("RECORD_BROWSER_FILE", null);
            }
        }

        /// <summary> The hits of the words typed in the Search tab (chosen) and found with its Find button. </summary>
        private static TextRecord[] Find(MainForm main, string words)
        {
            main.ActivePlugin = main.Plugins.search;
            SearchTab tab = (SearchTab)main.Plugins.search.GetTabControl();
            tab.Controls.OfType<DevExpress.XtraEditors.TextEdit>().Single().Text = words;
            tab.Controls.OfType<DevExpress.XtraEditors.SimpleButton>().First().PerformClick();
            return main.Plugins.search.GetSearchForm().DataSource.ToArray();
        }

        /// <summary> Enter on the search form's focused hit. </summary>
        private static void Enter(MainForm main)
        {
            typeof(SearchForm).GetMethod("SearchView_KeyPress", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(main.Plugins.search.GetSearchForm(), new object[] { null, new KeyPressEventArgs('\r') });
        }

        /// <summary>
        /// A collection file as the program saves it: a page of links, each headed by its first word.
        /// The save ends at a write-back file named by a hidden string (LinkCollection.cs:227) that
        /// names no file under the stand-in; the collection's writer is given one beside the file.
        /// </summary>
        private static void Save(string file, params string[] texts)
        {
            LinkCollection collection = new IndexItem(new ShellPathInfo(file, file, file, null)).GetLinkCollection();
            var page = new PageItem((LinkCollection)null) { Text = "Page" };
            page.Collection = collection;
            foreach (string text in texts)
            {
                var link = new LinkItem { Header = text.Split(' ')[0] };
                link.SetText(new RichTextBox { Text = text }.Rtf, text);
                link.PageItem = page;
            }
            using (var stream = new MemoryStream())
            {
                new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter().Serialize(stream, collection);
                Assert.True((bool)typeof(BaseDataList<PageItem>).GetMethod("WriteToFile", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(collection, new object[] { stream, null, file, file + ".saving", 1731716983 }));
            }
        }

        [Fact]
        public void WordsTypedInTheSearchTabListTheEntriesOfSavedCollectionsThatHoldThemAndEnterOpensOne()
        {
            string links = Directory.CreateDirectory(Path.Combine(folder, "Links")).FullName;
            Save(Path.Combine(links, "english.links"), "Lucene https://lucene.apache.org/", "Mono runtime with a zebra crossing https://www.mono-project.com/");
            Save(Path.Combine(links, "russian.links"), "Погода в Москве https://yandex.ru/pogoda/moscow");
            using (MainForm main = Start(folder))
            {
                // The main window's timer indexes the collections in the background.
                Assert.True(Pump(() => Find(main, "zebra").Length == 1 && Find(main, "москве").Length == 1));
                Assert.Equal("russian", Find(main, "москве").Single().CollectionName);
                Assert.Empty(Find(main, "giraffe"));
                TextRecord hit = Find(main, "zebra").Single();
                Assert.Equal("english|Mono", hit.CollectionName + "|" + hit.LinkItemHeader);

                Enter(main);
                Assert.Equal(Path.Combine(links, "english.links"), main.LoadController().BrowserForm.CurrentCollection().File.Path);
                main.LoadController().BrowserForm.Dispose();
            }
        }

        [Fact]
        public void AProtectedCollectionIsNotIndexedAndAHitWhoseCollectionIsGoneIsRemoved()
        {
            using (MainForm main = Start(folder, "diary.links", "news.links"))
            {
                Index location = main.LoadController().MainFormSelectedIndex;
                location.FindItem(Path.Combine(folder, "Links", "diary.links")).Load("secret", "hint");
                Links(main, "diary.links", "Giraffe https://example.com/giraffe");
                Links(main, "news.links", "Zebra https://example.com/zebra");
                // The protected diary is queued before the news (in the order of the files).
                Assert.True(Pump(() => Find(main, "zebra").Length == 1));
                Assert.Empty(Find(main, "giraffe"));

                File.Delete(Path.Combine(folder, "Links", "news.links"));
                location.Update();
                Assert.Single(Find(main, "zebra"));
                Enter(main);
                Assert.Empty(main.Plugins.search.GetSearchForm().DataSource);
                Assert.True(Pump(() => Find(main, "zebra").Length == 0));
            }
        }

        private static void Until(Func<bool> done)
        {
            for (int i = 0; i < 300 && !done(); i++)
                Thread.Sleep(100);
            Assert.True(done());
        }

        [Fact]
        public void TheIndexQueueReplacesATasksEntriesAndRemovesThem()
        {
            var location = (Index)new Controller(null).GetIndex(new ShellPathInfo(folder, null, null, null), true);
            LuceneController lucene = location.ForceLuceneController();
            Func<string, TextRecord> record = text => new TextRecord { CollectionName = "news", CollectionId = "a", Text = text };

            TextTask added = lucene.TryAddTask(TextTaskType.Add, "a", new[] { record("zebra crossing") }, false);
            Until(() => added.Done);
            Assert.Equal("news", lucene.Search(location, "zebra").Single().CollectionName);
            Assert.Empty(lucene.Search(location, "giraffe"));

            TextTask replaced = lucene.TryAddTask(TextTaskType.Add, "a", new[] { record("Москва столица") }, false);
            Until(() => replaced.Done);
            Assert.Empty(lucene.Search(location, "zebra"));
            Assert.Equal("Москва столица", lucene.Search(location, "москва").Single().Text);

            TextTask removed = lucene.TryAddTask(TextTaskType.Remove, "a", new TextRecord[0], false);
            Until(() => removed.Done);
            Assert.Empty(lucene.Search(location, "москва"));
            location.Dispose();
        }
    }
}
