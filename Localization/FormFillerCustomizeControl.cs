/*
 * Edits the form-filler settings: a shortcut made of key text plus Ctrl, Win and Shift checkboxes,
 * a mouse button choice, and six menu-entry flags. LoadMenuFlags copies the settings from the
 * owning OptionsForm's controller into the controls, TrySaveSettings writes them back, and
 * SetInitialChecks fills in defaults. Both LoadMenuFlags and TrySaveSettings cast FindForm() to
 * OptionsForm, so they work only once the control sits inside such a form. Saving stores the
 * shortcut as the key text followed by the names "Control", "LWin" and "Shift", and loading splits
 * those names off again.
 */
using System.Linq;
using System.Windows.Forms;
using WebLinkCollection;

namespace Localization
{
    sealed partial class FormFillerCustomizeControl
    {
        /// <summary>
        /// Each instance raises ToolboxDaemon.SuspendCount by one, and Dispose lowers it by one, so the
        /// count stays balanced only if every created control is disposed.
        /// </summary>
        public FormFillerCustomizeControl()
        {
            InitializeComponent();

            WebLinkCollection.ToolboxDaemon.SuspendCount++;
        }

        /// <summary>
        /// Handles KeyUp on the shortcut text box and rebuilds the key text and modifier checks
        /// from the pressed key.
        /// </summary>
        void OnShortcutKeyUp(object sender, KeyEventArgs e)
        {
            // Backspace or Delete clears the whole shortcut, including all three modifier checks.
            if (e.KeyValue == (int)Keys.Back || e.KeyValue == (int)Keys.Delete)
            {
                shortcutKeyTextBox.Text = null;
                ctrlCheckBox.Checked = false;
                winCheckBox.Checked = false;
                shiftCheckBox.Checked = false;
                return;
            }

            // Releasing only Alt, or only a modifier key, leaves the current shortcut unchanged.
            if (e.KeyValue == (int)Keys.Menu)
                return;

            if (API.KeyboardHelper.ModifiersKeys.Contains(e.KeyData))
                return;

            string code = API.KeyboardHelper.KeysToShortcutCode(e.KeyData);

            if (code != null)
            {
                int index;
                int length;

                // Only the part of the code before the first "System." is shown. For example,
                // "ABCSystem.D" gives index 3 and the text "ABC". With no match, the whole code is
                // kept.
                index = code.IndexOf($"{nameof(System)}.");

                if (index >= 0)
                    length = index;
                else
                    length = code.Length;

                shortcutKeyTextBox.Text = code.Substring(0, length);
            }
            else
                shortcutKeyTextBox.Text = code;

            // The checks are read from the full code, so a modifier name after the truncation
            // point still counts.
            ctrlCheckBox.Checked = code.Contains($"{nameof(Keys.Control)}");
            winCheckBox.Checked = code.Contains($"{nameof(Keys.LWin)}");
            shiftCheckBox.Checked = code.Contains($"{nameof(Keys.Shift)}");
        }

        internal bool TrySaveSettings()
        {
            try
            {
                var settings = ((OptionsForm)FindForm()).controller.GetSettings();
                // Each checked box adds its flag to the set. For example, only Link and
                // ClipboardText checked gives Link | ClipboardText.
                var items = (clipboardTextAsWordsCheckBox.Checked ? FormFillerCustomizeMenuEnum.ClipboardTextAsWords : 0) | (linkCheckBox.Checked ? FormFillerCustomizeMenuEnum.Link : 0) | (clipboardTextCheckBox.Checked ? FormFillerCustomizeMenuEnum.ClipboardText : 0)
                        | (linkDataAsLinesCheckBox.Checked ? FormFillerCustomizeMenuEnum.LinkDataAsLines : 0) | (clipboardTextAsLinesCheckBox.Checked ? FormFillerCustomizeMenuEnum.ClipboardTextAsLines : 0) | (linkDataAsWordsCheckBox.Checked ? FormFillerCustomizeMenuEnum.LinkDataAsWords : 0);

                // With no entry checked, the method returns false and leaves the settings
                // unchanged.
                if (items == 0)
                    return false;

                settings.CustomizeMenuMode = items;
                // The first checked radio button wins, and with none checked the result is
                // MouseButtons.None.
                settings.MouseAction = noMouseButtonRadioButton.Checked ? MouseButtons.None : middleButtonRadioButton.Checked ? MouseButtons.Middle : xButton1RadioButton.Checked ? MouseButtons.XButton1 : xButton2RadioButton.Checked ? MouseButtons.XButton2
                                                                       : MouseButtons.None;

                // Whitespace-only key text is saved as empty.
                var shortcut = string.IsNullOrWhiteSpace(shortcutKeyTextBox.Text) ? "" : shortcutKeyTextBox.Text;

                // The modifier names are appended in a fixed order. For example, "C" with Ctrl and
                // Win checked is saved as "CControlLWin".
                if (ctrlCheckBox.Checked)
                    shortcut += $"{nameof(Keys.Control)}";

                if (winCheckBox.Checked)
                    shortcut += $"{nameof(Keys.LWin)}";

                if (shiftCheckBox.Checked)
                    shortcut += $"{nameof(Keys.Shift)}";

                settings.DisplayTitle = shortcut;

                return true;
            }
            catch
            {
            }

            return false;
        }

        internal void SetInitialChecks()
        {
            // The defaults are C with Ctrl and Win, no mouse button, and all six entries checked.
            shortcutKeyTextBox.Text = nameof(Keys.C);
            ctrlCheckBox.Checked = winCheckBox.Checked = true;
            shiftCheckBox.Checked = false;

            noMouseButtonRadioButton.Checked = true;

            clipboardTextAsWordsCheckBox.Checked = clipboardTextAsLinesCheckBox.Checked = clipboardTextCheckBox.Checked = linkCheckBox.Checked = true;

            linkDataAsWordsCheckBox.Checked = linkDataAsLinesCheckBox.Checked = true;
        }

        internal void LoadMenuFlags(System.ComponentModel.IContainer container)
        {
            var settings = ((OptionsForm)FindForm()).controller.GetSettings();

            var button = settings.MouseAction;


            // Each radio button takes its state from an exact match, so a stored value other than
            // these four leaves all of them unchecked.
            noMouseButtonRadioButton.Checked = button == MouseButtons.None;
            middleButtonRadioButton.Checked = button == MouseButtons.Middle;
            xButton1RadioButton.Checked = button == MouseButtons.XButton1;
            xButton2RadioButton.Checked = button == MouseButtons.XButton2;

            var shortcut = settings.DisplayTitle;

            // The key text is refreshed only when the stored shortcut does not start with
            // "Control". In that case the text box takes the first piece of the shortcut split on
            // the modifier names that saving appends. Otherwise the text box keeps its current value.
            if (!shortcut.StartsWith($"{nameof(Keys.Control)}"))
            {
                shortcutKeyTextBox.Text = Extenders.TextHelper.Texts(shortcut, new[] { $"{nameof(Keys.Control)}", $"{nameof(Keys.LWin)}", $"{nameof(Keys.Shift)}" }).FirstOrDefault();
            }

            // Each modifier is detected by substring presence anywhere in the stored shortcut.
            ctrlCheckBox.Checked = shortcut.Contains($"{nameof(Keys.Control)}");
            winCheckBox.Checked = shortcut.Contains($"{nameof(Keys.LWin)}");

            shiftCheckBox.Checked = shortcut.Contains($"{nameof(Keys.Shift)}");

            var items = settings.CustomizeMenuMode;

            // A stored value of zero is treated as all six entries, the same set that
            // SetInitialChecks checks.
            if (items == 0)
                items = FormFillerCustomizeMenuEnum.ClipboardText | FormFillerCustomizeMenuEnum.ClipboardTextAsWords | FormFillerCustomizeMenuEnum.ClipboardTextAsLines
                        | FormFillerCustomizeMenuEnum.Link | FormFillerCustomizeMenuEnum.LinkDataAsWords | FormFillerCustomizeMenuEnum.LinkDataAsLines;


            linkCheckBox.Checked = items.HasFlag(FormFillerCustomizeMenuEnum.Link);
            clipboardTextCheckBox.Checked = items.HasFlag(FormFillerCustomizeMenuEnum.ClipboardText);

            linkDataAsLinesCheckBox.Checked = items.HasFlag(FormFillerCustomizeMenuEnum.LinkDataAsLines);
            linkDataAsWordsCheckBox.Checked = items.HasFlag(FormFillerCustomizeMenuEnum.LinkDataAsWords);

            clipboardTextAsLinesCheckBox.Checked = items.HasFlag(FormFillerCustomizeMenuEnum.ClipboardTextAsLines);
            clipboardTextAsWordsCheckBox.Checked = items.HasFlag(FormFillerCustomizeMenuEnum.ClipboardTextAsWords);
        }
    }
}
