using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Xml.Serialization;
using DevExpress.XtraEditors;

namespace WebLinkCollection.Tests
{
    // The Start menu, the bookmarks window and the Open URL dialog, built as the program builds
    // them, with the stand-in browser as Chrome and Firefox (as Browsers finds it once registered)
    // and as the system's file manager. The collection runs alone: it sets the data folder, the
    // browsers found and the process's environment (the record file, PATH, the user's data folder).
    // Windows Forms are not built in application domains of their own (under Mono a later domain
    // then crashes), so the data folder is the one that the settings file's path was fixed to at its
    // first use in this process (a static of LinkSettings), made again if an earlier test removed it.
    [CollectionDefinition("StartMenuAndBookmarks", DisableParallelization = true)]
    public class StartMenuAndBookmarksCollection { }

    [Collection("StartMenuAndBookmarks")]
    public class StartMenuAndBookmarksTests : IDisposable
    {
        private static readonly Browsers.BrowsersEnum[] Stood = { Browsers.BrowsersEnum.Chrome, Browsers.BrowsersEnum.Firefox };
        private readonly string folder = Path.Combine(Path.GetTempPath(), "wlc-menu-" + Guid.NewGuid().ToString("N"));
        private readonly Dictionary<string, string> environment = new Dictionary<string, string>();
        private readonly List<Browsers.BrowsersEnum> found = Browsers.Found.ToList();
        private readonly string[] paths = Stood.Select(browser => Browsers.All[browser].Path).ToArray();
        private readonly string Data;
        private string Record => Path.Combine(folder, "record.txt");
        private string Chrome => Path.Combine(folder, "share", "Google", "Chrome", "User Data", "Default");

        public StartMenuAndBookmarksTests()
        {
            string bin = Directory.CreateDirectory(Path.Combine(folder, "bin")).FullName;
            foreach (string name in new[] { "chrome", "firefox", "explorer" })
                Run("ln", "-s", BrowserStub("record-browser"), Path.Combine(bin, name));
            foreach (var browser in Stood)
            {
                if (!Browsers.Found.Contains(browser))
                    Browsers.Found.Add(browser);
                Browsers.All[browser].Path = Path.Combine(bin, browser.ToString().ToLowerInvariant());
            }
            Set("RECORD_BROWSER_FILE", Record);
            Set("XDG_DATA_HOME", Path.Combine(folder, "share"));
            Set("PATH", bin + ":" + Environment.GetEnvironmentVariable("PATH"));

            // A saved location, as tests/StartTests.cs makes one, with no web services yet.
            AppSettings.BaseInitPath = new PathInfo(Directory.CreateDirectory(Path.Combine(folder, "data")).FullName);
            RuntimeHelpers.RunClassConstructor(typeof(LinkSettings).TypeHandle);
            Data = Path.GetDirectoryName(((PathInfo)typeof(LinkSettings).GetField("propertiesPath", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null)).Path);
            if (Data != AppSettings.BaseInitPath.Path && Directory.Exists(Data))
                Directory.Delete(Data, true);
            SavedLocation(Directory.CreateDirectory(Data).FullName);
            Services();
        }

        public void Dispose()
        {
            foreach (var form in Application.OpenForms.OfType<Form>().Where(form => !(form is MainForm)).ToArray())
                form.Dispose();
            Browsers.Found.Clear();
            Browsers.Found.AddRange(found);
            for (int i = 0; i < Stood.Length; i++)
                Browsers.All[Stood[i]].Path = paths[i];
            foreach (var variable in environment)
                Environment.SetEnvironmentVariable(variable.Key, variable.Value);
            AppSettings.BaseInitPath = null;
            try { Directory.Delete(folder, true); } catch { }
            if (Data.StartsWith(Path.GetTempPath()))
                try { Directory.Delete(Data, true); } catch { }
        }

        private void Set(string variable, string value)
        {
            environment[variable] = Environment.GetEnvironmentVariable(variable);
            Environment.SetEnvironmentVariable(variable, value);
        }

        private static void Run(string file, params string[] args)
        {
            using (var process = Process.Start(new ProcessStartInfo(file, string.Join(" ", args.Select(a => "\"" + a + "\""))) { UseShellExecute = false }))
                process.WaitForExit();
        }

        /// <summary> The stand-in browser's record once it holds the lines expected. </summary>
        private string[] Recorded(int lines)
        {
            for (int i = 0; i < 50 && (!File.Exists(Record) || File.ReadAllLines(Record).Length < lines); i++)
                Thread.Sleep(200);
            return File.Exists(Record) ? File.ReadAllLines(Record) : new string[0];
        }

        private static T Find<T>(Control root, string name) where T : Control => Descendants(root).OfType<T>().First(c => c.Name == name);

        /// <summary> Raises a control's event as a user's action does (OnDoubleClick, OnLinkClicked, ...). </summary>
        private static void Raise(Control control, string on, EventArgs e) => control.GetType().GetMethod(on, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { e });

        /// <summary> The web services and the browser of the settings, as the settings page stores them. </summary>
        private static void Services(params URLServiceInfo[] services)
        {
            var xml = new StringWriter();
            new XmlSerializer(typeof(URLServiceInfo[])).Serialize(xml, services);
            var settings = new LinkSettings(null);
            settings.SetSetting("PluginSpeedDialListString", xml.ToString());
            settings.Browser = Browsers.BrowsersEnum.Chrome;
            settings.SaveToFile();
        }

        private static StartMenu Menu(MainForm main) => (StartMenu)((Control)main.startMenuButton.DropDownControl).Parent;

        /// <summary> Clicks a button of the menu's left list (0 Open Folder, 1 Refresh). </summary>
        private static void Click(StartMenu menu, int item) => Descendants(menu).OfType<DevExpress.XtraBars.Ribbon.BackstageViewControl>().Single().Controls.OfType<ToolStrip>().Single().Items[item].PerformClick();

        [Fact]
        public void StartMenuPicksTheBrowserOpensAServiceInItAndOpensTheFolder()
        {
            Services(new URLServiceInfo { Name = "Example", URL = "https://example.com/" });
            using (var main = new MainForm())
            {
                Controller controller = main.LoadController();
                StartMenu menu = Menu(main);
                var browsers = Find<ImageListBoxControl>(menu, "imageListBoxControl");
                browsers.SelectedItem = Browsers.GetBrowser(Browsers.BrowsersEnum.Firefox);
                Raise(browsers, "OnDoubleClick", EventArgs.Empty);
                controller.Activator();
                Assert.Equal(Browsers.BrowsersEnum.Firefox, new LinkSettings(null).Browser);

                var services = Find<ListBoxControl>(menu, "m_Bookmarks");
                services.SelectedIndex = 0;
                Raise(services, "OnDoubleClick", EventArgs.Empty);
                Click(menu, 0);
            }
            Assert.Equal(new[] { "explorer [" + Path.Combine(Data, "Links") + "]", "firefox [https://example.com/]" }, Recorded(2).OrderBy(line => line));
        }

        [Fact]
        public void StartMenusRightClickOpensTheServicesPageAndAServiceAddedThereIsListedWhenTheMenuOpensAgain()
        {
            using (var main = new MainForm())
            {
                main.LoadController();
                StartMenu menu = Menu(main);
                bool services = false;
                WhenShown<OptionsForm>(form =>
                {
                    services = Field<DevExpress.XtraTab.XtraTabControl>(form, "tabControl").SelectedTabPage == Field<DevExpress.XtraTab.XtraTabPage>(form, "highlightPage");
                    WhenShown<EditLinkForm>(edit =>
                    {
                        Field<ValueSourcePanel>(edit, "urlEditControl1").Text = "https://weather.example/";
                        Field<SimpleButton>(edit, "btnOK").PerformClick();
                    });
                    Field<DevExpress.XtraBars.BarButtonItem>(form.highlightPanel, "btnAdd").PerformClick();
                    Field<SimpleButton>(form, "okButton").PerformClick();
                });
                // What the right click runs once the menu has closed (StartMenu.Handlers.cs).
                menu.GetType().GetMethod("ShowSettings", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(menu, null);
                Assert.True(services);
                var list = Find<ListBoxControl>(menu, "m_Bookmarks");
                // F4 opens the menu again.
                Call(main, "startMenuShortcutButton_ItemClick");
                Pump(() => list.ItemCount == 1 && list.GetItemText(0) == "https://weather.example/", 5);
                Assert.Equal("https://weather.example/", list.GetItemText(0));
            }
        }

        /// <summary> Opens the bookmarks window from the Start menu (its Refresh button) and shows Chrome's bookmarks. </summary>
        private BookmarksVirtualCollection Bookmarks(MainForm main)
        {
            Directory.CreateDirectory(Chrome);
            File.WriteAllText(Path.Combine(Chrome, "Bookmarks"), @"{ ""roots"": {
  ""bookmark_bar"": { ""name"": ""Bar"", ""type"": ""folder"", ""children"": [
    { ""name"": ""Example"", ""type"": ""url"", ""url"": ""https://example.com/"" },
    { ""name"": ""Wiki"", ""type"": ""url"", ""url"": ""https://wiki.example/"" },
    { ""name"": ""News"", ""type"": ""folder"", ""children"": [ { ""name"": ""BBC"", ""type"": ""url"", ""url"": ""https://news.example/"" } ] } ] },
  ""other"": { ""name"": ""Other"", ""type"": ""folder"", ""children"": [ { ""name"": ""Mono"", ""type"": ""url"", ""url"": ""https://mono.example/"" } ] } } }");
            Click(Menu(main), 1);
            var window = Application.OpenForms.OfType<BookmarksVirtualCollection>().Last();
            window.BrowserAdapter = Browsers.BrowsersEnum.Chrome;
            Pump(() => window.xtraTabControl.TabPages.Count == 2, 5);
            Pump(() => false, 0.5);
            return window;
        }

        private static BookmarksBoxView[] Boxes(object page) => ((TabPageView)page).Controls.OfType<BookmarksBoxView>().ToArray();

        [Fact]
        public void BookmarksWindowShowsEachChromeFolderAsABoxOnItsRootsPage()
        {
            using (var main = new MainForm())
            {
                var pages = Bookmarks(main).xtraTabControl.TabPages.Cast<TabPageView>().ToArray();
                Assert.Equal(new[] { "Bar", "Other" }, pages.Select(page => page.Text));
                Assert.Equal(new[] { "Bar:Example/https://example.com/\t//Wiki/https://wiki.example/", "News:BBC/https://news.example/", "Other:Mono/https://mono.example/" },
                    pages.SelectMany(Boxes).Select(box => box.Header + ":" + box.Text.Replace("\r", "").Replace("\n", "/")));
                var boxes = Boxes(pages[0]);
                Assert.True(boxes[0].Height > 0 && boxes[1].Top >= boxes[0].Bottom, "the page stacks its boxes");
            }
        }

        [Fact]
        public void BookmarkBoxOpensAndCopiesLinksAndMovesAsItsKeysSay()
        {
            using (var main = new MainForm())
            {
                var window = Bookmarks(main);
                var boxes = Boxes(window.xtraTabControl.TabPages[0]);
                RichTextBoxOverride first = boxes[0].richTextBoxOverrideBody, next = boxes[1].richTextBoxOverrideBody;

                // A click on a link opens it in the browser of the settings. (The pointer goes back
                // after: without a window manager the keyboard follows it.)
                int link = first.Text.IndexOf("https://example.com/");
                Point at = first.PointToScreen(first.GetPositionFromCharIndex(link + 3)), was = Control.MousePosition;
                Run("xdotool", "mousemove", at.X.ToString(), at.Y.ToString());
                Raise(first, "OnLinkClicked", new LinkClickedEventArgs("https://example.com/"));
                Run("xdotool", "mousemove", was.X.ToString(), was.Y.ToString());
                Pump(() => File.Exists(Record), 5);
                Assert.Equal(new[] { "chrome [https://example.com/]" }, Recorded(1));

                // Copy link puts the link under the caret on the clipboard.
                first.Select(link + 3, 0);
                Call(boxes[0], "LinkCopy_ItemClick", null, null);
                Assert.Equal("https://example.com/", Clipboard.GetText());

                // F2 selects the header; Down on the last line goes on to the next box, at the same column.
                var key = new Message();
                Call(first, "ProcessCmdKey", key, Keys.F2);
                Assert.Equal(boxes[0].Header.Length, boxes[0].textEditHeader.SelectionLength);
                first.Select(first.GetFirstCharIndexFromLine(first.GetLineFromCharIndex(first.TextLength)) + 3, 0);
                Call(first, "ProcessCmdKey", key, Keys.Down);
                Assert.Equal(3, next.SelectionStart);

                // The window's position is saved in the settings when it moves.
                string id = Screen.FromPoint(new Point(0, 0)).DeviceName.Split('\0')[0] + ".BookmarksVirtualCollection";
                window.Location = new Point(123, 145);
                Pump(() => (window.Host.GetSettings().GetSetting(id) ?? "").StartsWith("123,145,"), 5);
                Assert.StartsWith("123,145,", window.Host.GetSettings().GetSetting(id));
            }
        }
        /// <summary> The Open URL dialog for a URL, as the Start menu opens it (settings' browser Chrome). </summary>
        private static OpenUrlForm Dialog(string url)
        {
            var form = new OpenUrlForm((URLInfo)url, new LinkSettings(null), null);
            form.Show();
            return form;
        }

        [Fact]
        public void OpenUrlDialogOpensTheUrlInThePickedBrowserAndKeepsItsHistory()
        {
            // The value boxes rest on a hidden pattern (OpenUrlForm, _UpdateTemplateBoxes), so the
            // placeholders stay as typed.
            const string url = "https://example.com/search?q={query}";
            using (var form = Dialog(url))
                Find<DropDownButton>(form, "btnNext").PerformClick();
            using (var form = Dialog(url))
                Find<SimpleButton>(form, "btnCancel").PerformClick();
            using (var form = Dialog(url))
            {
                Assert.Equal(new object[] { url }, Find<ComboBoxEdit>(form, "cboxCurrentURL").Properties.Items.Cast<object>());
                var browsers = (DevExpress.XtraBars.PopupMenu)Find<DropDownButton>(form, "btnNext").DropDownControl;
                browsers.ItemLinks.Cast<DevExpress.XtraBars.BarItemLink>().Select(link => link.Item).Single(item => (Browsers.BrowsersEnum)item.Tag == Browsers.BrowsersEnum.Firefox).PerformClick();
            }
            // At the next start the history's browser is the dialog's.
            using (var form = Dialog(url))
                Find<DropDownButton>(form, "btnNext").PerformClick();
            Assert.Equal(new[] { "chrome [" + url + "]", "firefox [" + url + "]", "firefox [" + url + "]" }, Recorded(3));
        }

        [Fact]
        public void ValueBoxOffersTheValuesTypedBeforeAndTheLinkOpensWithTheValueFilledIn()
        {
            var history = new OpenUrlHistoryData();
            history.AddVisit(new SubstValueRecord("{q}", 0, "cats"));
            history.AddVisit(new SubstValueRecord("{q}", 0, "dogs"));
            using (var panel = new SubstitutionPanel())
            {
                panel.Resolver += history.GetEntries;
                panel.RebuildEditors(new Dictionary<string, int> { { "{q}", 0 } }, new Dictionary<string, string>());
                var box = panel.editors.Single();
                box.ShowPopup();
                Assert.Equal(new object[] { "dogs", "cats" }, box.Properties.Items.Cast<object>());
            }
            new URLHelper("https://example.com/?q={q}", Browsers.BrowsersEnum.Chrome, null, new List<Browsers.SubstInfo> { new Browsers.SubstInfo("{q}", 0, "red cats") }).TryOpenLink();
            Assert.Equal(new[] { "chrome [https://example.com/?q=red%20cats]" }, Recorded(1));
        }

        [Fact]
        public void HistoryKeepsFifteenValuesNewestFirstAndTheBrowserLastPicked()
        {
            var history = new OpenUrlHistoryData();
            for (int i = 0; i < 20; i++)
                history.AddVisit(new SubstValueRecord("{q}", 0, "v" + i));
            history.AddVisit(new SubstValueRecord("{q}", 0, "v10"));
            Assert.Equal(new[] { "v10", "v19", "v18" }, history.GetEntries("{q}").Take(3));
            Assert.Equal(15, history.GetEntries("{q}").Count);
            Assert.Null(history.GetEntries("{other}"));

            Assert.Equal(Browsers.BrowsersEnum.None, history.GetBrowser());
            history.SetBrowser(Browsers.BrowsersEnum.Opera);
            Assert.Equal(Browsers.BrowsersEnum.Opera, history.GetBrowser());
        }

        private static string[] Pages(BookmarksAdapter adapter) => adapter.Select(page => page.Text + "=" + string.Join(",", Boxes(page).Select(box => box.Level + ":" + box.Header + ":" + box.Text.Replace("\r", "").Replace("\n", "/")))).ToArray();

        [Fact]
        public void InternetExplorerFavouritesAreTheUrlFilesOfTheFolderReadAgainWhenItChanges()
        {
            // Mono leaves the Favorites folder empty on Linux (see README), so the adapter is given one.
            string favorites = Directory.CreateDirectory(Path.Combine(folder, "Favorites", "News")).Parent.FullName;
            File.WriteAllText(Path.Combine(favorites, "Example.url"), "[InternetShortcut]\r\nURL=https://example.com/\r\n");
            File.WriteAllText(Path.Combine(favorites, "News", "BBC.url"), "[InternetShortcut]\nURL=https://news.example/\n");
            using (var main = new MainForm())
            {
                Click(Menu(main), 1);
                var ie = new BookmarksAdapterIE(Application.OpenForms.OfType<BookmarksVirtualCollection>().Last());
                typeof(BookmarksAdapterIE).GetProperty("FavoritesPath", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(ie, new ShellPathInfo(favorites));
                ie.TryDataUpdate();
                Assert.Equal(new[] { "Favorites=1:Favorites:Example/https://example.com///", "News=1:News:BBC/https://news.example///" }, Pages(ie));

                File.WriteAllText(Path.Combine(favorites, "News", "Mono.url"), "[InternetShortcut]\nURL=https://mono.example/\n");
                Pump(() => Pages(ie).Last().Contains("Mono"), 5);
                Assert.Contains("Mono/https://mono.example/", Pages(ie).Last());
                // The pages the refresh dropped are left to the collector.
                GC.Collect();
                GC.WaitForPendingFinalizers();
                // A page that is disposed disposes its boxes.
                var boxes = ie.SelectMany(Boxes).ToArray();
                foreach (var page in ie)
                    page.Dispose();
                Assert.All(boxes, box => Assert.True(box.IsDisposed));
            }
        }
    }
}
