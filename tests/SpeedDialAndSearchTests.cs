using System.Diagnostics;
using System.Threading;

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
            using (MainForm main = MainWindow(Arg(0), "news.links"))
            {
                IndexItem news = Links(main, "news.links", "Lucene https://lucene.apache.org/", "Mono https://www.mono-project.com/", "Query https://example.com/?q={word}");
                main.Plugins.collections.Tab.Selection = new[] { news };
                PluginSpeedDialForm dial = main.Plugins.collections.BrowserHistory;
                Pump(() => dial.Thumbnails.Count == 2 && main.SecondaryForm.Visible);
                LinkInfoView tile = dial.Thumbnails[1];
                Call(tile, "label1_Click", tile, EventArgs.Empty);
                Pump(() => File.Exists(Arg(1)));
                Result(string.Join("|", dial.Thumbnails.Select(view => view.Text)) + "|" + main.SecondaryForm.Visible);
                main.Close();
            }
        }

        [Fact]
        public void SideWindowShowsATilePerLinkOfTheFocusedCollectionAndATileOpensItsLink()
        {
            // The stand-in browser, registered where Browsers looks for browsers.
            string record = Path.Combine(folder, "record.txt");
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(folder, "registry"));
            Environment.SetEnvironmentVariable("RECORD_BROWSER_FILE", record);
            try
            {
                using (var register = Process.Start(new ProcessStartInfo("sh", "\"" + BrowserStub("register-browser") + "\"") { UseShellExecute = false }))
                    register.WaitForExit();
                // The domain stays: unloading it could break the types it used first (see above).
                string result = InOwnDomain(false, SpeedDialOfTheFocusedCollection, Directory.CreateDirectory(Path.Combine(folder, "data")).FullName, record);

                // A link with placeholders gets no tile (LinkInfoList.LoadFromLinkCollection).
                Assert.Equal("https://lucene.apache.org/|https://www.mono-project.com/|True", result);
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
            Call(main.Plugins.search.GetSearchForm(), "SearchView_KeyPress", null, new KeyPressEventArgs('\r'));
        }

        /// <summary> A collection file as the program saves it: a page of links, each headed by its first word. </summary>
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
            Write(collection, file);
        }

        [Fact]
        public void WordsTypedInTheSearchTabListTheEntriesOfSavedCollectionsThatHoldThemAndEnterOpensOne()
        {
            string links = Directory.CreateDirectory(Path.Combine(folder, "Links")).FullName;
            Save(Path.Combine(links, "english.links"), "Lucene https://lucene.apache.org/", "Mono runtime with a zebra crossing https://www.mono-project.com/");
            Save(Path.Combine(links, "russian.links"), "Погода в Москве https://yandex.ru/pogoda/moscow");
            using (MainForm main = MainWindow(folder))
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
            using (MainForm main = MainWindow(folder, "diary.links", "news.links"))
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
            // A stray entry with no task id, ahead of the task's own in each language's index: the
            // search deletes it and still returns the task's entry.
            foreach (string language in Field<System.Collections.Generic.HashSet<string>>(lucene, "supported"))
                using (var index = new LuceneIndex(location.CacheFolder, language))
                using (var writer = index.GetIndexWriter())
                {
                    var stray = new Lucene.Net.Documents.Document();
                    stray.Add(new Lucene.Net.Documents.Field(Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecryptString2(1569801749), "zebra crossing",
                        Lucene.Net.Documents.Field.Store.YES, Lucene.Net.Documents.Field.Index.ANALYZED, Lucene.Net.Documents.Field.TermVector.NO));
                    writer.AddDocument(stray);
                }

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
