using System.Diagnostics;

namespace WebLinkCollection.Tests
{
    // The toolbox keeps its state in statics (the grab list's file, the captured window, the
    // clipboard text), so its tests run in an application domain of their own.
    public class ToolboxWizardAlertTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "wlc-tool-" + Guid.NewGuid().ToString("N"));

        public ToolboxWizardAlertTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            try { Directory.Delete(folder, true); } catch { }
        }

        /// <summary>
        /// A data folder as the toolbox reads it. The grab list's file name and its write-back
        /// suffix are hidden strings (GrabList.cs:37, :119); under the stand-in's tokens they name
        /// files below sub-folders of the data folder, which are made here.
        /// </summary>
        private static Controller Toolbox(string data)
        {
            AppSettings.BaseInitPath = data;
            Directory.CreateDirectory(Path.Combine(data, "file:", "1875512371file:"));
            new CALVETO.Defer(1);
            return new Controller(null);
        }

        private static void CopyInAnotherProgram()
        {
            var pad = new MainForm3(Toolbox(Arg(0)));
            Clipboard.SetText("copied elsewhere https://example.com/a");
            Pump(() => GrabList.Load().Count > 0, 10);
            // Closing only hides the window; it keeps its list and its place in the viewer chain.
            pad.Show();
            pad.Close();
            Result(string.Join("|", GrabList.Load().Select(record => record.GetLocation())) + (pad.Visible || pad.IsDisposed ? " closed" : ""));
            pad.Dispose();
        }

        [Fact]
        public void SavedHotkeyNamesAKeyOrItsFirstCharacter()
        {
            // How ToolboxDaemon.SetHotKey reads the hotkeys: a key name, else the key that types its
            // first character (the appended option names are hidden strings, tokens here).
            Assert.Equal(Keys.F9, API.KeyboardHelper.ShortcutCodeToKeys("F9"));
            Assert.Equal(Keys.F, API.KeyboardHelper.ShortcutCodeToKeys("F9" + Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.GetCachedString2(1875512379)));
            Assert.Equal(Keys.None, API.KeyboardHelper.ShortcutCodeToKeys(""));
        }

        [Fact]
        public void ShortcutFileKeepsTargetArgumentsDescriptionAndHotkey()
        {
            // What the shortcut wizard's Finish writes and its reload reads (ShortcutWizard.cs).
            string file = Path.Combine(folder, "example.com.lnk");
            var link = new ShellLinkFile(file);
            link.ShellLinkPath = typeof(Program).Assembly.Location;
            link.ShellLinkArguments = "https://example.com/?q=%22a b%22";
            link.ShellLinkDescription = "https://example.com/?q=\"a b\"";
            link.ShellLinkHotKey = (short)(512 | 1024 | (int)Keys.K);
            link.Close(true);

            var read = new ShellLinkFile(file);
            read.Load();
            Assert.Equal(typeof(Program).Assembly.Location, read.ShellLinkPath);
            Assert.Equal("https://example.com/?q=%22a b%22", read.ShellLinkArguments);
            Assert.Equal("https://example.com/?q=\"a b\"", read.ShellLinkDescription);
            Assert.Equal(512 | 1024 | (int)Keys.K, read.ShellLinkHotKey);
            read.Dispose();

            // A file that is no shortcut does not load (the wizard then leaves its boxes as they are).
            File.WriteAllText(file, "not a shortcut");
            Assert.ThrowsAny<Exception>(() => new ShellLinkFile(file).Load());
        }

        private static void CollectionThatCannotBeSaved()
        {
            // A saved location with one collection file, as a previous run left it.
            using (MainForm main = MainWindow(Arg(0), "news.links"))
            {
                IndexItem item = main.LoadController().MainFormSelectedIndex.Cast<IndexItem>().Single();
                var collection = new LinkCollection(item.File);
                item.Collection = collection;
                collection.Modified = true;
                // Another program holds the file while the edited collection is saved.
                using (File.Open(item.File.Path, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                {
                    collection.SaveInBackground();
                    Func<Form> alert = () => Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.Owner == main);
                    Pump(() => alert() != null, 10);
                    Result(alert()?.Controls[0].Text + "|" + collection.ErrorState.CurrentFailure?.Text);
                }
            }
        }

        [Fact]
        public void CollectionThatCannotBeSavedShowsTheMainWindowsAlertWithItsFailure()
        {
            string[] shown = InOwnDomain(CollectionThatCannotBeSaved, folder).Split('|');
            Assert.NotEqual("", shown[1]);
            Assert.Equal(shown[1], shown[0]);
        }

        [Fact]
        public void CopiedTextJoinsTheGrabListWhichIsSavedAndReadBack()
        {
            Assert.Equal("copied elsewhere https://example.com/a", InOwnDomain(CopyInAnotherProgram, folder));
        }

        private static void CopyManyTimes()
        {
            var pad = new MainForm3(Toolbox(Arg(0)));
            var list = Field<GrabList>(pad, "linkGrabList");
            foreach (string text in Enumerable.Range(0, 23).Select(i => "copy " + i).Concat(new[] { "copy 5" }))
            {
                Clipboard.SetText(text);
                Pump(() => list.FirstOrDefault()?.GetLocation() == text, 10);
            }
            Pump(() => !list.Modified, 10);
            Result(string.Join("|", GrabList.Load().Select(record => record.GetLocation())));
            pad.Dispose();
        }

        [Fact]
        public void GrabListKeepsTheLast21CopiesOnceEachNewestFirst()
        {
            // A text copied again moves to the top instead of standing twice.
            var expected = new[] { "copy 5" }.Concat(Enumerable.Range(2, 21).Reverse().Where(i => i != 5).Select(i => "copy " + i));
            Assert.Equal(string.Join("|", expected), InOwnDomain(CopyManyTimes, folder));
        }

        private static void PasteHotkey()
        {
            Controller controller = Toolbox(Arg(0));
            controller.GetSettings().DisplayTitle = "F9";
            var watcher = new ToolboxDaemon(controller);
            Clipboard.SetText("alpha beta\ngamma delta");
            var menu = Field<DevExpress.XtraBars.PopupMenu>(watcher.GetToolbox(), "contextMenu");
            using (var key = Process.Start(new ProcessStartInfo("xdotool", "keydown F9 sleep 1 keyup F9") { UseShellExecute = false }))
            {
                Pump(() => menu.Visible, 10);
                key.WaitForExit();
                Result(string.Join("|", menu.ItemLinks.Cast<DevExpress.XtraBars.BarItemLink>().Take(7).Select(link => link.Item.Caption)));
            }
            watcher.Dispose();
        }

        [Fact]
        public void PasteHotkeyShowsTheClipboardsWordsLinesAndWholeText()
        {
            // The whole-text item's caption is a hidden string (MainForm3.PasteMenu.cs, GetDecodedString(257380260)).
            Assert.Equal("alpha|beta|gamma|delta|alpha beta|gamma delta|" + Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.GetDecodedString(257380260),
                InOwnDomain(PasteHotkey, folder));
        }
    }
}
