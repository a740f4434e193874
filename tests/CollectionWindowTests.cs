using System.Drawing;

namespace WebLinkCollection.Tests
{
    [CollectionDefinition("CollectionWindow", DisableParallelization = true)]
    public class CollectionWindowCollection { }

    /// <summary>
    /// The collection window (Controller.BrowserForm) on a collection of the saved location, as the
    /// Collections tab's New collection and Open leave it; its commands are run through their handlers.
    /// </summary>
    [Collection("CollectionWindow")]
    public class CollectionWindowTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "wlc-window-" + Guid.NewGuid().ToString("N"));
        private string links;
        private MainForm main;
        private readonly System.Collections.Generic.List<Timer> answers = new System.Collections.Generic.List<Timer>();

        public CollectionWindowTests()
        {
            Directory.CreateDirectory(folder);
            AppSettings.BaseInitPath = folder;
        }

        public void Dispose()
        {
            // A question the window did not ask is answered by no later test.
            answers.ForEach(timer => timer.Dispose());
            if (main != null)
            {
                main.LoadController().BrowserForm.Dispose();
                main.Dispose();
            }
            AppSettings.BaseInitPath = null;
            // A collection's save may still be running in the background.
            for (int i = 0; Directory.Exists(folder); i++)
                try { Directory.Delete(folder, true); } catch (IOException) when (i < 200) { System.Threading.Thread.Sleep(50); }
        }

        /// <summary>
        /// The main window on a data folder with the saved location Links, and a new collection of it
        /// open in the collection window, as the Collections tab's New collection leaves it.
        /// </summary>
        private CollectionView Open(out IndexItem item, string name = "News")
        {
            if (main == null)
                main = MainWindow(folder, out links);
            Controller controller = main.LoadController();
            NameTheNewCollection(name);
            ShellPathInfo created = MoveCollectionForm.Show(controller, controller.MainFormSelectedIndex, null, MoveCollectionForm.DialogModeEnum.Create, main);
            main.CommandSelect(new[] { created });
            main.CommandOpenFile(created, true);
            item = controller.MainFormSelectedIndex.FindItem(created.Path);
            return controller.BrowserForm;
        }

        private void NameTheNewCollection(string name)
        {
            WhenShown("MoveCollectionForm", dialog =>
            {
                Field<DevExpress.XtraEditors.TextEdit>(dialog, "nodeName").Text = name;
                Field<DevExpress.XtraEditors.SimpleButton>(dialog, "buttonCreate").PerformClick();
            });
        }

        /// <summary> Answers the next dialog whose type name ends so, once it shows. </summary>
        private void WhenShown(string type, Action<Form> answer)
        {
            answers.Add(TestSupport.WhenShown<Form>(answer, f => f.GetType().FullName.EndsWith(type)));
        }

        private void Confirm()
        {
            // Yes is the first of the question's buttons.
            WhenShown("MessageBoxForm", form => form.Controls.OfType<Button>().First().PerformClick());
        }

        private void Heading(string text)
        {
            WhenShown("PageHeaderForm", form =>
            {
                Field<DevExpress.XtraEditors.TextEdit>(form, "textBoxH1").Text = text;
                Field<DevExpress.XtraEditors.SimpleButton>(form, "buttonOk").PerformClick();
            });
        }

        private static PageEditorForm Box(LinkItem link)
        {
            return (PageEditorForm)link.View;
        }

        /// <summary> Types the entry into its box and leaves it, as the box writes it to its link. </summary>
        private static void Type(LinkItem link, string header, string text)
        {
            Box(link).titleEdit.Text = header;
            Box(link).contentEditor.Text = text;
            Box(link).CommitChanges();
        }

        [Fact]
        public void PagesAreAddedRenamedSteppedAndDeletedButNeverTheLast()
        {
            IndexItem item;
            CollectionView window = Open(out item);
            LinkCollection collection = item.GetLinkCollection();
            PageItem first = window.CurrentPage;

            Heading("Second");
            Call(window, "AddGroup_ItemClick");
            Assert.Equal(new[] { first.Text, "Second" }, collection.Select(page => page.Text).ToArray());
            Assert.Equal(2, window.documentsTab.TabPages.OfType<PageView>().Count());
            Assert.Equal("Second", window.CurrentPage.Text);

            Heading("Renamed");
            Call(window, "GroupProperties_ItemClick");
            Assert.Equal("Renamed", collection[1].Text);

            Call(window, "GoFirstCollectionView_ItemClick");
            Assert.Same(first, window.CurrentPage);
            Call(window, "GoLastCollectionView_ItemClick");
            Assert.Same(collection[1], window.CurrentPage);

            Confirm();
            Call(window, "DeleteGroup_ItemClick");
            Assert.Equal(new[] { first }, collection.ToArray());
            Assert.Equal(new[] { first }, window.documentsTab.TabPages.OfType<PageView>().Select(view => view.PageItem).ToArray());

            // The last page stays: no question is asked, and a Yes would not take it.
            Confirm();
            Call(window, "DeleteGroup_ItemClick");
            Pump(() => false, 8);
            Assert.Equal(new[] { first }, collection.ToArray());
        }

        [Fact]
        public void EntriesAreAddedEditedFormattedAndDeleted()
        {
            IndexItem item;
            CollectionView window = Open(out item);
            PageItem page = window.CurrentPage;
            long revision = item.GetLinkCollection().GetRevision();

            Call(window, "_AddLinkToCollectionClick");
            Assert.Equal(2, page.Count);
            LinkItem link = page[1];
            Assert.Contains(Box(link), window.CurrentPageView().Controls.OfType<PageEditorForm>());

            Type(link, "Docs", "Read https://docs.example.org/");
            Assert.Equal("Docs", link.Header);
            Assert.Equal("Read https://docs.example.org/", link.Text);
            Assert.True(item.GetLinkCollection().GetRevision() > revision);

            LinkRichTextBox text = Box(link).contentEditor;
            text.Select(0, 4);
            foreach (Keys key in new[] { Keys.B, Keys.I, Keys.U, Keys.O })
                Call(text, "ProcessDialogKey", Keys.Control | key);
            Assert.Equal(FontStyle.Bold | FontStyle.Italic | FontStyle.Underline | FontStyle.Strikeout, text.SelectionFont.Style);

            PageEditorForm box = Box(link);
            Confirm();
            Call(box, "barButtonItem1_ItemClick");
            Assert.DoesNotContain(link, page);
            Assert.DoesNotContain(box, window.CurrentPageView().Controls.OfType<PageEditorForm>());
        }

        [Fact]
        public void DeleteLinkOfThePageMenuTakesTheEntryOfTheBoxLastSelected()
        {
            IndexItem item;
            CollectionView window = Open(out item);
            Call(window, "_AddLinkToCollectionClick");
            LinkItem link = window.CurrentPage[1];
            // The box is selected, then the focus goes on to the page strip (PageEditorForm.OnLeave).
            window.CurrentPageView().SetSelectedBox(Box(link));
            window.CurrentPageView().SetSelectedBox(null);
            Confirm();
            Call(window, "_DeleteLinkClick");
            Assert.DoesNotContain(link, window.CurrentPage);
        }

        [Fact]
        public void PlaceholdersShowValueBoxesKeepTwentyValuesAndFillTheLink()
        {
            IndexItem item;
            CollectionView window = Open(out item);
            LinkItem link = window.CurrentPage[0];
            Type(link, "Search", "Find https://example.com/?q=[[query]]&lang=[[Lang]]");
            Assert.Equal(new[] { "[[query]]" }, link.LocalSubsts.Keys.ToArray());
            Assert.Equal(new[] { "[[Lang]]" }, link.SharedSubsts.Keys.ToArray());

            // The page shown again: its shared placeholder has a value box under the pages.
            window.ShowCollection(item);
            SubstsControl shared = Field<SubstsControl>(window, "m_ControlPanel");
            Assert.True(shared.Visible);
            // Its label and value box stand side by side.
            Assert.True(Field<System.Collections.Generic.List<DevExpress.XtraEditors.ComboBoxEdit>>(shared, "combos")[0].Left > Field<System.Collections.Generic.List<DevExpress.XtraEditors.LabelControl>>(shared, "labels")[0].Left);
            shared.SetBuffer("[[Lang]]", 0, "en");
            // The box docked below the pages shows the link's own placeholder.
            Call(Box(link), "barButtonItem2_ItemClick");
            Assert.Equal(new[] { "[[query]]" }, Box(link).dockableView.linkPanel.substitutions.Select(record => record.Key).ToArray());

            for (int i = 1; i <= 21; i++)
                link.SetSubstValue("[[query]]", 0, "v" + i);
            Assert.Equal(20, link.ForceHistory("[[query]]").Count);
            Assert.Equal("v21", link.ForceHistory("[[query]]")[0]);
            Assert.Equal(new[] { "en" }, link.ForceHistory("[[Lang]]").ToArray());
            Assert.Equal("https://example.com/?q=v21&lang=en", URLHelper.EncodeURL(link.Fragments.Single(f => f.Link != null).Link, link.GetSubstInfos(), true, null));

            // Off its page, the shared placeholder has no value yet.
            link.PageItem = null;
            Assert.Null(link.GetSubstInfos().Single(info => info.Key == "[[Lang]]").Value);
        }

        [Fact]
        public void AFontChosenInTheWindowsSettingsIsAppliedToTheOpenBoxesAtOnceAndOkClosesTheDialog()
        {
            IndexItem item;
            CollectionView window = Open(out item);
            Call(window, "_AddLinkToCollectionClick");
            LinkItem link = window.CurrentPage[1];
            Type(link, "Docs", "Read https://docs.example.org/");

            Form options = null;
            WhenShown("OptionsForm", form =>
            {
                options = form;
                Field<DevExpress.XtraEditors.ZoomTrackBarControl>(form, "fontSizeTrackBar").EditValue = 14;
                Field<DevExpress.XtraEditors.SimpleButton>(form, "okButton").PerformClick();
            });
            // The options window is a dialog: its OK closes it, and the call returns then.
            Call(window, "Settings_ItemClick");
            Assert.True(options.IsDisposed);
            Assert.Equal(14f, Box(link).contentEditor.Font.Size);
        }

        [Fact]
        public void FindStepsThroughTheEntriesForwardAndBack()
        {
            IndexItem item;
            CollectionView window = Open(out item);
            PageItem page = window.CurrentPage;
            Type(page[0], "One", "a lang b");
            Call(window, "_AddLinkToCollectionClick");
            Type(page[1], "Two", "x lang y");
            Field<DevExpress.XtraBars.BarEditItem>(window.m_FindToolbar, "findTextItem").EditValue = "lang";

            Func<string> found = () => string.Join("|", page.Select(link => Box(link).contentEditor).Select(t => t.SelectionLength == 0 ? "-" : t.SelectionStart.ToString()));
            window.FindNext();
            Pump(() => found() == "2|-", 8);
            Assert.Equal("2|-", found());
            window.FindNext();
            Pump(() => found() == "-|2", 8);
            Assert.Equal("-|2", found());
            window.FindPrev();
            Pump(() => found() == "2|-", 8);
            Assert.Equal("2|-", found());
        }

        [Fact]
        public void TheLastClosedCollectionClosesTheWindowWhoseBoundsAreKept()
        {
            IndexItem news;
            CollectionView window = Open(out news);
            // New beside the current collection: made in its location and opened in this window.
            NameTheNewCollection("Work");
            Call(window, "NewCollection");
            IndexItem work = window.CurrentCollection();
            Assert.Equal(Path.Combine(links, "Work.links"), work.File.Path);
            Assert.True(File.Exists(work.File.Path));
            window.Bounds = new Rectangle(40, 50, 700, 420);

            PageItem page = window.CurrentPage;
            Type(page[0], "b", "second");
            Call(window, "_AddLinkToCollectionClick");
            Type(page[1], "a", "first");
            Call(window, "_AddLinkToCollectionClick");
            Type(page[2], "c", "third");
            Call(window, "_Sort_Click");
            Assert.Equal(new[] { "a", "b", "c" }, page.Select(link => link.Header).ToArray());

            Call(window, "CloseCollectionItem");
            Assert.Same(news, window.CurrentCollection());
            Assert.False(window.IsDisposed);
            Call(window, "CloseCollectionItem");
            Assert.True(window.IsDisposed);

            Controller controller = main.LoadController();
            Assert.NotSame(window, controller.BrowserForm);
            Assert.Equal(new Rectangle(40, 50, 700, 420), controller.BrowserForm.Bounds);
        }

        [Fact]
        public void ChangedEntriesAreSavedAndTheirCollectionIsReadBack()
        {
            IndexItem item;
            CollectionView window = Open(out item);
            LinkItem link = window.CurrentPage[0];
            Type(link, "Search", "Find https://example.com/?q=[[query]]");
            link.SetSubstValue("[[query]]", 0, "books");

            // The main window's timer saves the changed collection. Its write ends at the write-back
            // file, named by a hidden string (LinkCollection.cs:219) that names no file under the
            // stand-in, and the failure shows that the save ran (the first one is New collection's).
            LinkCollection collection = item.GetLinkCollection();
            Pump(() => collection.ErrorState.CurrentFailure != null, 8);
            collection.ErrorState.Clear();
            main.LoadController().Activator();
            Pump(() => collection.ErrorState.CurrentFailure != null, 8);
            Assert.NotNull(collection.ErrorState.CurrentFailure);

            // Written by the collection's own writer (to a file of the test, with a write-back file
            // beside it), the content is read back by the program with its pages and entries.
            string copy = Path.Combine(folder, "copy" + Index.CollectionFileExtension);
            Write(collection, copy);
            LinkCollection read = new IndexItem(new ShellPathInfo(copy, copy, copy, null)).GetLinkCollection();
            Assert.False(read.ReadOnly);
            LinkItem back = read.Single().Single(l => l.Header == "Search");
            Assert.Equal(link.Text, back.Text);
            Assert.Equal(new[] { "books" }, back.ForceHistory("[[query]]").ToArray());

            // A file changed outside the program no longer matches its checksum: the collection
            // opens empty and read-only, so nothing overwrites it.
            byte[] bytes = File.ReadAllBytes(copy);
            bytes[bytes.Length - 1] ^= 0xFF;
            File.WriteAllBytes(copy, bytes);
            LinkCollection refused = new IndexItem(new ShellPathInfo(copy, copy, copy, null)).GetLinkCollection();
            Assert.True(refused.ReadOnly);
            Assert.Empty(refused);
        }

        [Fact]
        public void AProtectedCollectionKeepsKeysFromItsPasswordAndIsNotIndexed()
        {
            IndexItem item;
            CollectionView window = Open(out item);
            Type(window.CurrentPage[0], "Search", "Find https://example.com/");
            LinkCollection collection = item.GetLinkCollection();
            Assert.NotEmpty(collection.GetTextRecords());

            collection.Modified = false;
            item.Load("secret", "the usual");
            Assert.Equal(PayloadCodec.DeriveKeys("secret", 4, 50), item.GetIconBytes());
            Assert.Equal("the usual", item.GetLocation());
            Assert.True(collection.Modified);
            Assert.Empty(collection.GetTextRecords());

            item.Load(null, null);
            Assert.Null(item.GetIconBytes());
            Assert.NotEmpty(collection.GetTextRecords());
        }
    }
}
