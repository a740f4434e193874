/*
 * Shows up to five rows, each pairing a key label with a combo editor for a substitution string
 * and its codepage, and keeps a `substitutions` list in step with what the rows show.
 * `RebuildEditors` creates, reuses or removes rows from the given dictionaries and records each
 * row through `UpsertSubstitution`. Validation, the codepage dialog and `Resolver`-filled popups
 * feed user edits back through that same upsert, which raises `Refreshed` when a record is added
 * or altered. `AdjustEditorWidths` stretches every editor so its right edge meets a limit; it
 * reruns on layout, resize and editor size changes. `Changed` tells the host when the panel's
 * width or visibility has moved.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using WebLinkCollection;
namespace Localization
{
    internal sealed class SubstitutionPanel : DevExpress.XtraEditors.XtraUserControl
    {
        private IContainer components;
        private TableLayoutPanel layoutPanel;
        /// <summary>
        /// Backing delegate for the `Refreshed` event; it is raised after any add or change in
        /// `substitutions`.
        /// </summary>
        private Action refreshed;
        /// <summary>
        /// Client X coordinate that editors' right edges are stretched to; zero or less means use
        /// the width inside the padding.
        /// </summary>
        private int rightLimit;
        /// <summary>
        /// `lastWidth` and `lastVisible` record the last values reported through `Changed`; they
        /// are updated only while a handler is attached.
        /// </summary>
        private int lastWidth;
        private bool lastVisible;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components is not null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The layout panel is docked to the top and auto-sizes; column 0 fits the labels and
        /// column 1 takes the remaining width for editors.
        /// </summary>
        private void InitializeComponent()
        {
            layoutPanel = new TableLayoutPanel();
            SuspendLayout();
            // 
            // layoutPanel
            // 
            layoutPanel.AutoSize = true;
            layoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            layoutPanel.ColumnCount = 2;
            layoutPanel.ColumnStyles.Add(new ColumnStyle());
            layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            layoutPanel.Dock = DockStyle.Top;
            layoutPanel.Location = new Point(6, 2);
            layoutPanel.Margin = new Padding(0);
            layoutPanel.Name = "layoutPanel";
            layoutPanel.RowCount = 1;
            layoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            layoutPanel.Size = new Size(188, 0);
            layoutPanel.TabIndex = 8;
            layoutPanel.Layout += new LayoutEventHandler(OnLayoutPanelLayout);
            // 
            // SubstitutionPanel
            // 
            Appearance.BackColor = SystemColors.Window;
            Appearance.GradientMode = LinearGradientMode.Vertical;
            Appearance.Options.UseBackColor = true;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Controls.Add(layoutPanel);
            MinimumSize = new Size(200, 0);
            Name = "SubstitutionPanel";
            Padding = new Padding(6, 2, 6, 2);
            Size = new Size(200, 4);
            ResumeLayout(false);
            PerformLayout();
        }

        public event Action Refreshed
        {
            add
            {
                Action c0, c1;
                // Retry loop: reads the current delegate, combines the handler and swaps it in
                // only if no other thread replaced the field meanwhile, otherwise it tries again.
                do
                {
                    c0 = refreshed;
                    c1 = c0 + value;
                }
                while (c0 != System.Threading.Interlocked.CompareExchange(ref refreshed, c1, c0));
            }
            remove
            {
                Action c0, c1;
                // Same compare-and-swap retry as `add`, removing the handler instead.
                do
                {
                    c0 = refreshed;
                    c1 = c0 - value;
                }
                while (c0 != System.Threading.Interlocked.CompareExchange(ref refreshed, c1, c0));
            }
        }

        /// <summary>
        /// Linear search by key using ordinal string equality; an existing record is updated in
        /// place only if value or codepage differs. Example: with "A" stored as (1252, "x"),
        /// calling with (1252, "x") returns silently, while (1252, "y") updates it and raises
        /// `Refreshed`.
        /// </summary>
        public void UpsertSubstitution(string key, int codepage, string value)
        {
            int k, n;

            for (k = 0, n = substitutions.Count; k < n; k++)
            {
                if (substitutions[k].Key == key)
                {
                    if (substitutions[k].Value != value || substitutions[k].Codepage != codepage)
                    {
                        substitutions[k].Codepage = codepage;
                        substitutions[k].Value = value;
                        if (refreshed is not null)
                            refreshed();
                    }
                    return;
                }
            }

            // Unknown keys are appended, so the list grows across rebuilds and nothing here
            // removes entries.
            substitutions.Add(new SubstValueRecord(key, codepage, value));
            if (refreshed is not null)
                refreshed();
        }

        public void RebuildEditors
        (
            Dictionary<string, int> codepages, Dictionary<string, string> values
        )
        {
            int index;
            ComboBoxEdit editor;

            // A null or empty map detaches every row and hides the panel; `substitutions` is left
            // untouched.
            if (codepages is null || codepages.Count == 0)
            {
                layoutPanel.SuspendLayout();
                for (index = 0; index < labels.Count; index++)
                {
                    labels[index].Parent = null;
                    editors[index].Parent = null;
                }
                labels.Clear();
                editors.Clear();
                layoutPanel.ResumeLayout();
                Visible = false;
                AdjustEditorWidths();
                return;
            }

            // At most five rows; extra entries beyond the first five in dictionary enumeration
            // order are ignored.
            var count = Math.Min(5, codepages.Count);
            layoutPanel.SuspendLayout();

            // Surplus rows are removed from the end backwards so the remaining indexes stay valid;
            // `labels` and `editors` must stay parallel by index.
            for
            (
                index = labels.Count - 1;
                index >= count;
                index--
            )
            {
                labels[index].Parent = null;
                labels.RemoveAt(index);
                editors[index].Parent = null;
                editors.RemoveAt(index);
            }

            var entries = codepages.Take(count).ToArray();
            string value;

            for (index = 0; index < entries.Length; index++)
            {
                value = null;
                // `value` stays null when the key is absent; `values` itself must not be null or
                // this call throws.
                values.TryGetValue(entries[index].Key, out value);

                // Rows are created only past the existing count; existing rows are reused and just
                // refreshed below.
                if (index >= labels.Count)
                {
                    LabelControl label = new LabelControl();
                    label.Font = labelFont;
                    label.ForeColor = SystemColors.WindowText;
                    label.Anchor = AnchorStyles.Left;
                    labels.Add(label);
                    layoutPanel.Controls.Add(label);
                    layoutPanel.SetColumn(label, 0);
                    layoutPanel.SetRow(label, index);

                    editor = new ComboBoxEdit();
                    editor.Size = new Size(100, 20);
                    editor.Anchor = AnchorStyles.Left;
                    editor.Margin = new Padding(3, 3, 0, 3);
                    editor.EnterMoveNextControl = true;
                    editor.Properties.AllowNullInput = DefaultBoolean.True;
                    // The default button becomes the dropdown; the glyph button appended after it
                    // is `Buttons[1]`, which the handlers use for the codepage caption.
                    EditorButton dropDownButton = editor.Properties.Buttons[0];
                    dropDownButton.Kind = ButtonPredefines.DropDown;
                    EditorButton codepageButton = new EditorButton(ButtonPredefines.Glyph);
                    codepageButton.IsLeft = false;
                    codepageButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
                    editor.Properties.Buttons.Add(codepageButton);
                    editor.ButtonPressed += OnEditorButtonPressed;
                    editor.QueryPopUp += OnEditorQueryPopUp;
                    editor.SizeChanged += OnEditorSizeChanged;
                    editor.SelectedValueChanged += OnEditorSelectedValueChanged;
                    editor.Validating += OnEditorValidating;
                    editor.LookAndFeel.SkinName = LookAndFeel.SkinName;
                    editor.LookAndFeel.UseDefaultLookAndFeel = false;
                    editors.Add(editor);
                    layoutPanel.Controls.Add(editor);
                    layoutPanel.SetColumn(editor, 1);
                    layoutPanel.SetRow(editor, index);
                }

                if (labels[index].Text != entries[index].Key)
                    labels[index].Text = entries[index].Key;
                editors[index].EditValue = value;
                SubstValue substitution = new SubstValue(value, entries[index].Value);
                // `Tag` holds the codepage as an int that later handlers cast back; codepage 0
                // leaves the glyph button without a caption.
                editors[index].Tag = substitution.Codepage;
                ((RepositoryItemButtonEdit)editors[index].Properties).Buttons[1].Caption = substitution.Codepage == 0?
                    null : substitution.Codename();
                // Each shown row is recorded, which may raise `Refreshed` once per new or changed
                // row.
                UpsertSubstitution(entries[index].Key, substitution.Codepage, value);
            }
            Visible = true;
            // Forcing layout here triggers `OnLayoutPanelLayout`, and the explicit call below
            // adjusts widths again after visibility changes.
            layoutPanel.ResumeLayout(true);
            AdjustEditorWidths();
        }

        public void ValidateActiveEditor()
        {
            ComboBoxEdit editor;

            // The focused control is tested through its parent, so focus inside an editor's text
            // area still finds the `ComboBoxEdit`.
            editor = ActiveControl is null ? null : ActiveControl.Parent as ComboBoxEdit;
            if (editor is not null)
            {
                // Closing the popup first lets validation commit the final text through
                // `OnEditorValidating`.
                editor.ClosePopup();
                editor.DoValidate();
            }
        }

        public event Action Changed;
        public event Func<string, SerializableList<string>> Resolver;

        /// <summary>
        /// Converts a screen X into client coordinates for `rightLimit`. For example, if the
        /// control's client origin is at screen X 300, 700 gives 400. Zero resets the limit but
        /// returns before adjusting, so widths change at the next layout or resize.
        /// </summary>
        public void SetSelectedIndex(int screenX)
        {
            if (screenX == 0)
            {
                rightLimit = 0;
                return;
            }
            rightLimit = PointToClient(new Point(screenX, 0)).X;
            AdjustEditorWidths();
        }

        private System.Drawing.Font labelFont =
        (
            new System.Drawing.Font("Tahoma", 10F)
        );
        private readonly List<LabelControl> labels = new List<LabelControl>();
        /// <summary>
        /// Parallel to `labels`; handlers find a row's key by the editor's index here.
        /// </summary>
        internal readonly List<ComboBoxEdit> editors = new List<ComboBoxEdit>();
        public readonly List<SubstValueRecord> substitutions = new List<SubstValueRecord>();

        public SubstitutionPanel()
        {
            InitializeComponent();
            rightLimit = 0;
        }

        private void OnLayoutPanelLayout(object sender, LayoutEventArgs e)
        {
            AdjustEditorWidths();
        }

        private void OnEditorSizeChanged(object sender, EventArgs e)
        {
            AdjustEditorWidths();
        }

        private void OnEditorButtonPressed(object sender, ButtonPressedEventArgs e)
        {
            ComboBoxEdit editor;
            int index;
            SubstValue substitution;
            EditorButton codepageButton;
            EncodingForm form;

            editor = (ComboBoxEdit)sender;
            // Validating before anything else commits the typed text before the popup or dialog
            // runs.
            editor.DoValidate();
            index = editors.IndexOf(editor);
            codepageButton = editor.Properties.Buttons[1];
            if (e.Button == editor.Properties.Buttons[0])
            {
                editor.ShowPopup();
                return;
            }

            // Any button other than the dropdown opens the codepage dialog seeded with the current
            // codepage; cancelling leaves `Tag`, caption and record unchanged.
            form = new EncodingForm((int)editor.Tag);
            if (form.ShowDialog(editor) != System.Windows.Forms.DialogResult.OK)
                return;
            editor.Tag = form.Result;
            substitution = new SubstValue((string)editor.EditValue, (int)editor.Tag);
            UpsertSubstitution(labels[index].Text, substitution.Codepage, substitution.Value);
            codepageButton.Caption = substitution.Codepage == 0? null : substitution.Codename();
        }

        private void OnEditorQueryPopUp(object sender, CancelEventArgs e)
        {
            ComboBoxEdit editor;
            int index;
            string key;
            SerializableList<string> suggestions;

            editor = (ComboBoxEdit)sender;
            index = editors.IndexOf(editor);
            key = labels[index].Text;
            // Items are rebuilt on every open. With no `Resolver` the popup opens empty, a null
            // result cancels it, and null suggestions are skipped.
            editor.Properties.Items.Clear();
            if (Resolver is null)
                return;
            suggestions = Resolver(key);
            if (suggestions is null)
            {
                e.Cancel = true;
                return;
            }
            foreach (string suggestion in suggestions)
            {
                if (suggestion is not null)
                    editor.Properties.Items.Add(suggestion);
            }
        }

        private void OnEditorSelectedValueChanged(object sender, EventArgs e)
        {
            ComboBoxEdit editor;
            SubstValue substitution;

            editor = (ComboBoxEdit)sender;
            // Acts only when the selected item is a `SubstValue`; any other item leaves `Tag` and
            // the caption as they are.
            substitution = editor.SelectedItem as SubstValue;
            if (substitution is null)
                return;
            editor.Tag = substitution.Codepage;
            editor.Text = substitution.Value;
            EditorButton codepageButton = ((RepositoryItemButtonEdit)editor.Properties).Buttons[1];
            codepageButton.Caption = substitution.Codepage == 0? null : substitution.Codename();
        }

        private void OnEditorValidating(object sender, CancelEventArgs e)
        {
            ComboBoxEdit editor;
            int index;

            editor = (ComboBoxEdit)sender;
            index = editors.IndexOf(editor);
            // Commits the row under its label text; `editor.Tag` must already hold an int from
            // `RebuildEditors` or the cast fails.
            UpsertSubstitution
            (
                labels[index].Text,
                (int)editor.Tag,
                (string)editor.EditValue
            );
        }

        protected override void OnResize(EventArgs e)
        {
            // Widths are adjusted before the base resize runs; `Changed` fires only when the width
            // really differs and someone is subscribed.
            AdjustEditorWidths();
            base.OnResize(e);
            if (Width == lastWidth) return;
            if (Changed == null) return;
            lastWidth = Width;
            Changed();
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            // Reports only real visibility flips, for example the hide in `RebuildEditors` when it
            // gets an empty map.
            if (Visible == lastVisible) return;
            if (Changed == null) return;
            lastVisible = Visible;
            Changed();
        }

        private void AdjustEditorWidths()
        {
            int limit;
            int delta;

            // Example: limit 400, `layoutPanel.Left` 6, editor Left 80 and Width 100 give delta
            // 214. The width becomes 314, so the right edge lands at 400. Without a limit, a
            // 200-wide panel uses 200 minus 12 padding.
            limit = rightLimit;
            if (limit <= 0)
            {
                limit = Width - Padding.Horizontal;
            }
            foreach (ComboBoxEdit editor in editors)
            {
                delta = limit - (layoutPanel.Left +
                                 editor.Left +
                                 editor.Width);
                if (delta != 0)
                {
                    editor.Width += delta;
                }
            }
        }
    }
}
