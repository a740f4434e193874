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
            // Background work of the windows (indexing, saving) may still write there for a moment.
            for (int i = 0; ; i++)
            {
                try { Directory.Delete(folder, true); return; }
                catch (IOException) when (i < 20) { System.Threading.Thread.Sleep(100); }
            }
        }

        /// <summary>
        /// The data folder a previous run leaves (as StartTests makes it) with one location, the folder
        /// Links holding the given collection files, selected; then the main window as Program builds it.
        /// </summary>
        private MainForm Start(out string links, params string[] files) => MainWindow(folder, out links, files);

        /// <summary> The rows selected in the Collections tab, or all its rows. </summary>
        private static IndexItem[] Selected(PluginCollectionsTab tab, bool all = false)
        {
            var view = Field<DevExpress.XtraGrid.Views.Grid.GridView>(tab, "gridView");
            return (all ? Enumerable.Range(0, view.RowCount) : view.GetSelectedRows()).Select(row => (IndexItem)view.GetRow(row)).ToArray();
        }

        [Fact]
        public void NewCollectionWritesItsFileListsSelectsAndOpensIt()
        {
            string links;
            using (MainForm main = Start(out links))
            {
                var tab = main.Plugins.collections.Tab;
                WhenShown<MoveCollectionForm>(dialog =>
                {
                    Field<DevExpress.XtraEditors.TextEdit>(dialog, "nodeName").Text = "News";
                    Field<DevExpress.XtraEditors.SimpleButton>(dialog, "buttonCreate").PerformClick();
                });
                Field<DevExpress.XtraBars.BarButtonItem>(tab, "tool_create_collection").PerformClick();

                string file = Path.Combine(links, "News.links");
                Assert.True(File.Exists(file));
                Assert.Equal(new[] { file }, Selected(tab).Select(item => item.File.Path));
                Assert.Equal(file, main.LoadController().BrowserForm.CurrentCollection().File.Path);
                main.LoadController().BrowserForm.Dispose();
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

        /// <summary>
        /// Picks the folder in the shell's folder browser (the native stand-in shows Mono's) once it
        /// shows, and presses OK.
        /// </summary>
        private static void PickFolder(string path)
        {
            WhenShown<Form>(dialog =>
            {
                TreeView tree = dialog.Controls.OfType<TreeView>().Single();
                var nodes = tree.Nodes.Cast<TreeNode>().ToList();
                TreeNode node = null;
                for (int i = 0; node == null; i++)
                {
                    nodes[i].Expand();
                    nodes.AddRange(nodes[i].Nodes.Cast<TreeNode>());
                    node = nodes.FirstOrDefault(n => Equals(n.Tag, "/"));
                }
                foreach (string name in path.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    node.Expand();
                    node = node.Nodes.Cast<TreeNode>().Single(n => n.Text == name);
                }
                tree.SelectedNode = node;
                dialog.Controls.OfType<Button>().Single(b => b.DialogResult == DialogResult.OK || b.Text == "OK").PerformClick();
            }, form => form.Controls.OfType<TreeView>().Any());
        }

        [Fact]
        public void ALocationAddedInTheDropDownIsChosenListedAndKeptForTheNextStart()
        {
            string links;
            string other = Directory.CreateDirectory(Path.Combine(folder, "Other")).FullName;
            File.WriteAllText(Path.Combine(other, "work.links"), "");
            using (MainForm main = Start(out links, "news.links"))
            {
                Field<DevExpress.XtraBars.BarButtonItem>(main, "locationButton").PerformClick();
                var popup = main.LoadController().IndexSelectorPopup;
                PickFolder(other);
                Field<DevExpress.XtraBars.BarButtonItem>(popup, "btnAdd").PerformClick();
                Field<DevExpress.XtraBars.BarButtonItem>(popup, "btnSelect").PerformClick();

                Assert.Equal(other, main.LoadController().MainFormSelectedIndex.FolderPath.Path);
                Assert.Equal(new[] { "work" }, Selected(main.Plugins.collections.Tab, all: true).Select(item => item.Title));
                // The running window saves what changed (its activator timer) before it is closed.
                Pump(() => false, 2);
                main.Close();
            }
            using (var main = new MainForm())
            {
                Controller controller = main.LoadController();
                Assert.Equal(new[] { links, other }, controller.Select(index => index.FolderPath.Path));
                Assert.Equal(other, controller.MainFormSelectedIndex.FolderPath.Path);
            }
        }

        [Fact]
        public void AddingAFolderThatIsAlreadyALocationSelectsThatLocation()
        {
            string links;
            string other = Directory.CreateDirectory(Path.Combine(folder, "Other")).FullName;
            using (MainForm main = Start(out links))
            {
                Controller controller = main.LoadController();
                var second = controller.GetIndex(new ShellPathInfo(other, null, null, null), true);
                Field<DevExpress.XtraBars.BarButtonItem>(main, "locationButton").PerformClick();
                PickFolder(links);
                Field<DevExpress.XtraBars.BarButtonItem>(controller.IndexSelectorPopup, "btnAdd").PerformClick();

                Assert.Equal(2, controller.Count);
                Assert.Same(controller.First(), controller.IndexSelectorPopup.SelectedIndex);
            }
        }

        [Fact]
        public void MoveOrRenameRenamesTheCollectionFileAndTheListFollows()
        {
            string links;
            using (MainForm main = Start(out links, "work.links"))
            {
                var tab = main.Plugins.collections.Tab;
                tab.Selection = main.LoadController().MainFormSelectedIndex.ToArray();
                WhenShown<MoveCollectionForm>(dialog =>
                {
                    Field<DevExpress.XtraEditors.TextEdit>(dialog, "nodeName").Text = "Tasks";
                    Field<DevExpress.XtraEditors.SimpleButton>(dialog, "buttonCreate").PerformClick();
                });
                Field<DevExpress.XtraBars.BarButtonItem>(tab, "tool_modify_item").PerformClick();
                Pump(() => false, 1);

                Assert.Equal(new[] { "Tasks.links" }, Directory.GetFiles(links).Select(Path.GetFileName));
                Assert.Equal(new[] { "Tasks" }, Selected(tab, all: true).Select(item => item.Title));
            }
        }

        /// <summary> The Collections tab of a started window with one collection file, selected. </summary>
        private PluginCollectionsTab Tab(MainForm main)
        {
            var tab = main.Plugins.collections.Tab;
            tab.Selection = main.LoadController().MainFormSelectedIndex.ToArray();
            return tab;
        }

        [Fact]
        public void RenameInPlaceRenamesTheCollectionFile()
        {
            string links;
            using (MainForm main = Start(out links, "work.links"))
            {
                var tab = Tab(main);
                Field<DevExpress.XtraBars.BarButtonItem>(tab, "popup_rename").PerformClick();
                var grid = Field<DataGridView>(Field<DevExpress.XtraGrid.GridControl>(tab, "grid"), "Grid");
                grid.EditingControl.Text = "Jobs";
                grid.EndEdit();
                Pump(() => false, 1);

                Assert.Equal(new[] { "Jobs.links" }, Directory.GetFiles(links).Select(Path.GetFileName));
                Assert.Equal(new[] { "Jobs" }, Selected(tab, all: true).Select(item => item.Title));
            }
        }

        [Fact]
        public void DeleteMovesTheCollectionFileToTheTrashAndTheListFollows()
        {
            string links;
            string trash = Path.Combine(folder, "share");
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", trash);
            try
            {
                using (MainForm main = Start(out links, "work.links"))
                {
                    var tab = Tab(main);
                    Field<DevExpress.XtraBars.BarButtonItem>(tab, "tool_delete_items").PerformClick();
                    Pump(() => false, 1);

                    Assert.Empty(Directory.GetFiles(links));
                    Assert.True(File.Exists(Path.Combine(trash, "Trash", "files", "work.links")));
                    Assert.Empty(Selected(tab, all: true));
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("XDG_DATA_HOME", null);
            }
        }

        [Fact]
        public void CutAndCopyPutTheFilesOnTheClipboardWithTheirDropEffect()
        {
            string links;
            using (MainForm main = Start(out links, "work.links"))
            {
                var tab = Tab(main);
                Field<DevExpress.XtraBars.BarButtonItem>(tab, "tool_cut_items").PerformClick();
                Assert.Equal(new[] { Path.Combine(links, "work.links") }, (string[])Clipboard.GetData(DataFormats.FileDrop));
                Assert.Equal(2, ((MemoryStream)Clipboard.GetData("Preferred DropEffect")).ToArray()[0]);

                Field<DevExpress.XtraBars.BarButtonItem>(tab, "tool_copy_items").PerformClick();
                Assert.Equal(5, ((MemoryStream)Clipboard.GetData("Preferred DropEffect")).ToArray()[0]);
            }
        }

        [Fact]
        public void NewDirectoryMakesAFolderBesideTheFocusedCollection()
        {
            string links;
            using (MainForm main = Start(out links, "work.links"))
            {
                Field<DevExpress.XtraBars.BarButtonItem>(Tab(main), "tool_create_directory").PerformClick();

                Assert.Contains(Path.Combine(links, "New folder"), Directory.GetDirectories(links));
            }
        }

        [Fact]
        public void AFavouriteIsMarkedTheMenuOffersToRemoveItAndTheNextStartKeepsIt()
        {
            string links;
            using (MainForm main = Start(out links, "work.links"))
            {
                var tab = Tab(main);
                var item = Field<DevExpress.XtraBars.BarButtonItem>(tab, "tool_favorite_item");
                item.PerformClick();
                var menu = Field<DevExpress.XtraBars.PopupMenu>(tab, "popupMenu");
                menu.ShowPopup(main.Location);
                menu.HidePopup();

                Assert.True(Selected(tab).Single().Favorite);
                Assert.Equal(LocalizationHelper.Localize("Remove from favorites", 102, 0), item.Caption);
            }
            using (var main = new MainForm())
                Assert.True(main.LoadController().MainFormSelectedIndex.OfType<IndexItem>().Single().Favorite);
        }

        [Fact]
        public void TheStatusPanelShowsAFailureOfTheSelectedCollection()
        {
            string links;
            using (MainForm main = Start(out links, "work.links"))
            {
                IndexItem item = Selected(Tab(main)).Single();
                var failure = new FailInfo(591671655, TimeSpan.FromMinutes(1), 1, "cannot be saved");
                item.GetLinkCollection().ErrorState.Add(failure);

                var panel = main.Plugins.collections.StatusPanel;
                Assert.Equal(failure.Text, Field<DevExpress.XtraEditors.LabelControl>(panel, "labelLabelReport").Text);
            }
        }

        [Fact]
        public void TheCollectionDialogRefusesAnEmptyNameAndTheNameOfAnExistingCollection()
        {
            string links;
            using (MainForm main = Start(out links, "work.links"))
            using (var dialog = new MoveCollectionForm(main.LoadController(), main.LoadController().MainFormSelectedIndex, null, MoveCollectionForm.DialogModeEnum.Create, main))
            {
                var name = Field<DevExpress.XtraEditors.TextEdit>(dialog, "nodeName");
                var errors = Field<DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider>(dialog, "errorProvider");
                var create = Field<DevExpress.XtraEditors.SimpleButton>(dialog, "buttonCreate");

                name.Text = "";
                Assert.Equal(LocalizationHelper.Localize("MoveCollectionForm.EmptyName", 104, 0), errors.GetError(name));
                Assert.False(create.Visible);

                name.Text = "work";
                Assert.Equal(LocalizationHelper.Localize("1404", 104, 0), errors.GetError(name));
                Assert.False(create.Visible);
            }
        }
    }
}
