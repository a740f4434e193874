namespace WebLinkCollection
{
    using System;
    using System.Windows.Forms;
    using Strings = Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication;

    /// <summary>
    /// A Find Tool Bar.
    /// </summary>
    public partial class FindToolbar :
        DevExpress.XtraEditors.XtraUserControl,
        CALVETO.Localization.IComponentsPublisher
    {
        /// <summary>
        /// Gets the find string's text.
        /// </summary>
        /// <value>
        /// The find string's text.
        /// </value>
        public string FindText
        {
            get
            {
                // This throws if the text field has never been given a value, since EditValue is
                // then null. The button handlers use Convert.ToString for this reason.
                return this.findTextItem.EditValue.ToString();
            }
        }

        /// <summary>
        /// Gets the current find search scope's index.
        /// </summary>
        /// <value>
        /// The current find search scope's index.
        /// </value>
        public int FindScopeIndex
        {
            get
            {
                // This returns -1 when no scope has been picked yet, because EditValue is then not
                // in Items.
                return
                    this.findScopeComboBox.Items.IndexOf(this.findScopeItem.EditValue);
            }
        }

        /// <summary>
        /// Gets the Components.
        /// </summary>
        public System.ComponentModel.ComponentCollection Components
        {
            get
            {
                // The container is created on demand so that callers never get null back, even
                // before InitializeComponent has run.
                if (this.components == null)
                {
                    this.components = new System.ComponentModel.Container();
                }
                return this.components.Components;
            }
        }

        /// <summary>
        /// Finds the previous occurrence of the
        /// Find string's text.
        /// </summary>
        public void FindPrev()
        {
            // With no host attached, Find does nothing.
            if (this.searchHost != null)
            {
                // The search is posted rather than run inline, so it starts after the current
                // click or key event has finished.
                CALVETO.Defer.Post(new System.Action(this.searchHost.FindPrev), 0L);
            }
        }

        /// <summary>
        /// Finds the next occurrence of the
        /// Find string's text.
        /// </summary>
        public void FindNext()
        {
            if (this.searchHost != null)
            {
                CALVETO.Defer.Post(new System.Action(this.searchHost.FindNext), 0L);
            }
        }

        /// <summary>
        /// Takes the Find string's Text Field.
        /// </summary>
        public void SelectFindTextField()
        {
            // The item may not be linked to a bar yet, so with zero links both selecting and
            // focusing are skipped.
            if (this.findTextItem.Links.Count > 0)
            {
                this.barManager.SelectLink(this.findTextItem.Links[0]);
            }
            if (this.findTextItem.Links.Count > 0)
            {
                this.findTextItem.Links[0].Focus();
            }
        }

        /// <summary>
        /// Initializes a new instance of the
        /// <see cref="FindToolbar"/> class.
        /// </summary>
        public FindToolbar()
        {
            this.InitializeComponent();
            Lucene.Net.Index.KeepOnlyLastCommitDeletionPolicy.ApplyFormTranslation(this, 88, 330, 353);
            // The scope items are added in code after InitializeComponent. Their order sets the
            // index that FindScopeIndex reports.
            this.findScopeComboBox.Items.Add(Lucene.Net.Search.FilteredTermEnum.TranslateString(Strings.GetCachedString(329907157), 88, 0, 521, 592));
            this.findScopeComboBox.Items.Add(Lucene.Net.Search.FilteredTermEnum.TranslateString(Strings.GetCachedString(329907159), 88, 0, 258, 347));
            this.findTextEdit.KeyDown += new KeyEventHandler(this.FindTextEditKeyDown);
            this.findScopeComboBox.KeyDown += new KeyEventHandler(this.FindScopeComboBoxKeyDown);
        }

        private void CloseButtonItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.Visible = false;
        }

        private void FindTextItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DevExpress.XtraBars.BarEditItemLink barEditItemLink = e.Link as DevExpress.XtraBars.BarEditItemLink;
            // This assumes the clicked link is an edit link with an active editor. Otherwise it
            // throws a NullReferenceException.
            ((DevExpress.XtraEditors.TextEdit)barEditItemLink.ActiveEditor).SelectAll();
        }

        private void FindTextEditKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Enter and F3 in the text box both search forward. Shift+F3 is not checked here, so
            // it also searches forward while the box has focus.
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.F3)
            {
                this.FindNext();
                // Return early so that a search key is never also treated as Escape.
                return;
            }
            if (e.KeyCode == Keys.Escape)
            {
                this.Visible = false;
            }
        }

        /// <summary>
        /// Handles the KeyDown of the find scope editor.
        /// </summary>
        /// <param name="sender">
        /// The source of the event.
        /// </param>
        /// <param name="e">
        /// The <see cref="System.Windows.Forms.KeyEventArgs"/> instance
        /// containing the event data.
        /// </param>
        private void FindScopeComboBoxKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Space, Up and Down flip the scope between the first two items instead of moving
            // through the list. Any value other than item 0, including null before a choice is
            // made, moves to item 0. That means it only works while the list holds exactly two
            // entries.
            if (e.KeyCode == Keys.Space || e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
            {
                // This compares references, so a value that equals item 0 as text but is a
                // different object still counts as "not item 0".
                if (this.findScopeItem.EditValue != this.findScopeComboBox.Items[0])
                {
                    this.findScopeItem.EditValue = this.findScopeComboBox.Items[0];
                }
                else
                {
                    this.findScopeItem.EditValue = this.findScopeComboBox.Items[1];
                }
            }
        }

        /// <summary>
        /// Handles the Handle FindPrev Button Click event.
        /// </summary>
        private void FindPrevButtonItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The shortcut can fire while the bar is hidden, so the bar is shown first.
            this.Visible = true;
            // When the text is null, empty or whitespace, the cursor moves to the text field, but
            // the search is still posted.
            if (string.IsNullOrWhiteSpace(Convert.ToString(this.findTextItem.EditValue)))
            {
                this.SelectFindTextField();
            }
            this.FindPrev();
        }

        /// <summary>
        /// Handles the Handle FindNext Button Click event.
        /// </summary>
        private void FindNextButtonItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.Visible = true;
            if (string.IsNullOrWhiteSpace(Convert.ToString(this.findTextItem.EditValue)))
            {
                this.SelectFindTextField();
            }
            this.FindNext();
        }

        internal static void CloseForm(Form form, int first, int second)
        {
            form.Close();
        }

        internal static DevExpress.XtraTab.XtraTabPageCollection GetTabPages(DevExpress.XtraTab.XtraTabControl tabControl, int first, int second)
        {
            return tabControl.TabPages;
        }

        internal static void SetShowHorizontalLines(DevExpress.XtraGrid.Views.Grid.GridOptionsView options, DevExpress.Utils.DefaultBoolean value, int first, int second)
        {
            options.ShowHorizontalLines = value;
        }
    }
}
