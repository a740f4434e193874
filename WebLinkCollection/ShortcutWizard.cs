/*
 * A two-page wizard form that writes a Windows shortcut (.lnk) into a chosen folder; the shortcut
 * starts this same program with the entered URL as its arguments and an optional hotkey. The
 * location combo picks the target folder, which sets SelectedFolder, and that refills the list of
 * existing shortcuts. Choosing an existing shortcut reads its arguments and hotkey back into the
 * editors. Finish runs CreateShortcut, which checks the inputs in order and then saves. The
 * updating counter is shared state: while it is above zero, the handlers that auto-name the
 * shortcut or load a chosen link do nothing, so changes made by the code itself do not set off
 * more changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CALVETO;
using CALVETO.Framework;
using CALVETO.Localization;
using API;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraWizard;
using Extenders;

namespace WebLinkCollection
{
	public partial class ShortcutWizard:XtraForm, IComponentsPublisher
	{
		/// <summary>
		/// The one open wizard. The constructor sets it, and OpenWizard closes the previous one
		/// before it shows a new one.
		/// </summary>
		private static ShortcutWizard instance;

		/// <summary>
		/// Cleared for good once the user types in the name box, so later URL edits stop
		/// overwriting that name.
		/// </summary>
		private bool autoName = true;

		/// <summary>
		/// Cleared when a URL is passed in or typed, so picking an existing shortcut does not
		/// replace that URL; the reload button sets it again.
		/// </summary>
		private bool loadExistingLink = true;

		private ShellPathInfo selectedFolder;

		private int updating;

		/// <summary>
		/// Last combo index that maps straight to a folder (0 to 2), used to go back when the
		/// index-3 prompt returns nothing.
		/// </summary>
		private int lastLocationIndex;

		/// <summary>
		/// Indexed by the location combo's selected index; index 3 is served by the prompt in
		/// LocationCombo_SelectedIndexChanged, not by this array.
		/// </summary>
		private ShellPathInfo[] folders = new ShellPathInfo[]
		{
			ShellPathInfo.Create(new string[]{Environment.GetFolderPath(Environment.SpecialFolder.Favorites), WebLinkCollectionStrings.CommonFavorites}),
			new ShellPathInfo(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory), null, null, null),
			new ShellPathInfo(Environment.GetFolderPath(Environment.SpecialFolder.StartMenu), null, null, null),
			new ShellPathInfo(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory), null, null, null)
		};

		private string[] locationItems = new string[]
		{
			LocalizationHelper.Localize(WebLinkCollectionStrings.AddBrowserShortcutItem, 108, 0),
			LocalizationHelper.Localize(WebLinkCollectionStrings.AddProgramShortcutItem, 108, 0),
			LocalizationHelper.Localize(WebLinkCollectionStrings.AddFileShortcutItem, 108, 0),
			LocalizationHelper.Localize(WebLinkCollectionStrings.AddClipboardItem, 108, 0)
		};

		/// <summary>
		/// Keys that cannot be a hotkey on their own; pressing one only changes the modifier state.
		/// </summary>
		private List<Keys> modifierKeys = new List<Keys>
		{
			Keys.ShiftKey,
			Keys.LShiftKey,
			Keys.RShiftKey,
			Keys.ControlKey,
			Keys.LControlKey,
			Keys.RControlKey,
			Keys.Alt,
			Keys.LWin,
			Keys.RWin
		};

		/// <summary>
		/// The key of the hotkey box, as pressed or read from the shortcut; the box shows its name.
		/// </summary>
		private Keys hotKey;

		public ShortcutWizard(Controller controller, string url = null)
		{
			instance = this;
			this.InitializeComponent();
			LocalizationHelper.TranslateForm(this, 108);
			if (url != null)
			{
				// The given URL fills the box before auto-naming can change anything, so the name
				// is derived from it.
				urlEdit.Text = url;
				loadExistingLink = false;
			}
			locationCombo.Properties.Items.AddRange(this.locationItems);
			locationCombo.Text = this.locationItems[0];
			// Called directly so that SelectedFolder, the shortcut list and the control states
			// match the first item from the start.
			this.LocationCombo_SelectedIndexChanged(null, null);
			controller.Forms.RegisterForm(this);
		}

		private void ShowMessage(string text, MessageBoxIcon icon)
		{
			XtraMessageBox.Show(this, text, LocalizationHelper.Localize(WebLinkCollectionStrings.Title, 0, 0), MessageBoxButtons.OK, icon);
		}

		private void UrlEdit_KeyDown(object sender, KeyEventArgs e)
		{
			loadExistingLink = false;
		}

		private bool CreateShortcut()
		{
			try
			{
				// Checks run in order (folder, URL, name, target not a folder, overwrite
				// confirmation), and the first one that fails stops the method with a message.
				if (this.SelectedFolder == null || !Directory.Exists(this.SelectedFolder.Path))
				{
					this.ShowMessage(LocalizationHelper.Localize(WebLinkCollectionStrings.ShortcutLocationNotSelected, 108, 0), MessageBoxIcon.Hand);
					return false;
				}
				if (string.IsNullOrEmpty(urlEdit.Text))
				{
					this.ShowMessage(LocalizationHelper.Localize(WebLinkCollectionStrings.ApplicationNotSelected, 108, 0), MessageBoxIcon.Hand);
					return false;
				}
				ShellPathInfo shortcutPath = null;
				bool overwrite = false;
				if (newShortcutRadio.Checked)
				{
					string text = shortcutNameEdit.Text.Trim();
					if (string.IsNullOrEmpty(text))
					{
						this.ShowMessage(LocalizationHelper.Localize(WebLinkCollectionStrings.FileNameIsEmpty, 108, 0), MessageBoxIcon.Hand);
						return false;
					}
					// A name such as "news" becomes "news.lnk"; a name that already ends with
					// ".lnk" is kept as it is.
					if (!text.Trim().EndsWith(".lnk"))
					{
						text = text + ".lnk";
					}
					shortcutPath = this.SelectedFolder.Combine(new string[]{text});
				}
				else
				{
					shortcutPath = this.SelectedFolder.Combine(new string[]{existingShortcutCombo.Text});
				}
				// A folder with the shortcut's name blocks the save, because the link file could
				// not be written there.
				if (Directory.Exists(shortcutPath.Path))
				{
					this.ShowMessage(LocalizationHelper.Localize(WebLinkCollectionStrings.InvalidShortcutLocation, 108, 0), MessageBoxIcon.Hand);
					return false;
				}
				if (File.Exists(shortcutPath.Path))
				{
					DialogResult answer = XtraMessageBox.Show(this, LocalizationHelper.Localize(WebLinkCollectionStrings.OverwriteShortcutQuestion, 108, 0), LocalizationHelper.Localize(WebLinkCollectionStrings.Title, 0, 0), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
					if (answer != DialogResult.Yes)
					{
						return false;
					}
					overwrite = true;
				}
				PathInfo applicationPath = (PathInfo)Assembly.GetEntryAssembly().Location;
				ShellLinkFile shellLinkFile = new ShellLinkFile(shortcutPath.Path);
				shellLinkFile.ShellLinkPath = applicationPath.Path;
				// Every double quote in the stored arguments is replaced by %22; the description
				// keeps the raw text.
				shellLinkFile.ShellLinkArguments = urlEdit.Text.Replace("\"", "%22");
				shellLinkFile.ShellLinkDescription = urlEdit.Text;
				// Hotkey word: the key code goes in the low byte, and the code sets 512 for Ctrl,
				// 1024 for Alt and 256 for Shift. Ctrl+Shift+F5 gives 512|256|116 = 884.
				short num = 0;
				if (ctrlCheck.Checked)
				{
					num |= 512;
				}
				if (altCheck.Checked)
				{
					num |= 1024;
				}
				if (shiftCheck.Checked)
				{
					num |= 256;
				}
				// The key is added only while the box shows text, so a key cleared with Backspace
				// or Delete leaves only the modifier bits.
				if (hotKeyTextBox.Text != null && hotKeyTextBox.Text.Length > 0)
				{
					num |= (short)hotKey;
				}
				shellLinkFile.ShellLinkHotKey = num;
				shellLinkFile.Close(true);
				if (newShortcutRadio.Checked)
				{
					if (overwrite)
					{
						this.ShowMessage(LocalizationHelper.Localize(WebLinkCollectionStrings.ShortcutReplaced, 108, 0), MessageBoxIcon.Asterisk);
					}
					else
					{
						this.ShowMessage(LocalizationHelper.Localize(WebLinkCollectionStrings.ShortcutCreated, 108, 0), MessageBoxIcon.Asterisk);
						// The close is deferred so the form closes only after this handler and the
						// message box are done. Overwrites and updates leave the wizard open.
						Defer.BeginInvoke(new Action(this.Close));
					}
				}
				else
				{
					this.ShowMessage(LocalizationHelper.Localize(WebLinkCollectionStrings.ShortcutUpdated, 108, 0), MessageBoxIcon.Asterisk);
				}
				this.RefreshExistingShortcuts();
				return true;
			}
			catch
			{
				if (newShortcutRadio.Checked)
				{
					this.ShowMessage(LocalizationHelper.Localize(WebLinkCollectionStrings.ProgramIsNotValid, 108, 0), MessageBoxIcon.Hand);
				}
				else
				{
					this.ShowMessage(LocalizationHelper.Localize(WebLinkCollectionStrings.FileIsNotCreated, 108, 0), MessageBoxIcon.Hand);
				}
				this.RefreshExistingShortcuts();
				return false;
			}
		}

		private void OpenUrl()
		{
			PathInfo applicationPath = (PathInfo)Assembly.GetEntryAssembly().Location;
			ProcessHelper.TryBeginShellExecute((string)applicationPath, urlEdit.Text + " " + LocalizationHelper.CurrentLocale, -1);
		}

		private ShellPathInfo SelectedFolder
		{
			get
			{
				return this.selectedFolder;
			}
			set
			{
				// Only a different folder reference refreshes the list, so setting the same object
				// again does not clear the combo.
				if (value != this.selectedFolder)
				{
					this.selectedFolder = value;
					this.RefreshExistingShortcuts();
				}
			}
		}

		private void UpdateControls()
		{
			// Index 0 disables the hotkey controls; every other location allows them.
			bool hotKeyAvailable = locationCombo.SelectedIndex != 0;
			hotKeyLabel.Enabled = hotKeyAvailable;
			hotKeyPanel.Enabled = hotKeyAvailable;
			wizardControl.FinishText = newShortcutRadio.Checked
				? LocalizationHelper.Localize(WebLinkCollectionStrings.CreateShortcutButton, 108, 0)
				: LocalizationHelper.Localize(WebLinkCollectionStrings.SaveShortcutButton, 108, 0);
		}

		private void RefreshExistingShortcuts()
		{
			ComboBoxItemCollection items = existingShortcutCombo.Properties.Items;
			try
			{
				// The list is rebuilt from the *.lnk file names in the folder.
				items.Clear();
				if (this.SelectedFolder != null && Directory.Exists(this.SelectedFolder.Path))
				{
					string[] names = new DirectoryInfo(this.SelectedFolder.Path).EnumerateFiles("*.lnk").Select(file => file.Name).ToArray();
					items.AddRange(names);
					// If the current text is not among the files, the first file is chosen under
					// updating, so nothing is loaded from it and the radio does not switch.
					if (!items.Contains(existingShortcutCombo.Text) && items.Count > 0)
					{
						this.updating++;
						existingShortcutCombo.Text = (string)items[0];
						this.updating--;
					}
				}
				// With no shortcuts, nothing can be updated, so the text is cleared and the mode
				// falls back to a new shortcut.
				if (items.Count == 0)
				{
					if (existingShortcutCombo.Text != null)
					{
						this.updating++;
						existingShortcutCombo.Text = null;
						this.updating--;
					}
					if (!newShortcutRadio.Checked)
					{
						newShortcutRadio.Checked = true;
					}
				}
			}
			catch
			{
			}
		}

		private void LoadExistingShortcut()
		{
			this.updating++;
			try
			{
				ShellLinkFile shellLinkFile = new ShellLinkFile(this.SelectedFolder.Combine(new string[]{existingShortcutCombo.Text}).Path);
				shellLinkFile.Load();
				PathInfo applicationPath = (PathInfo)Assembly.GetEntryAssembly().Location;
				// The arguments are taken only when the link starts this program (paths compared
				// without case); any other link leaves the URL empty.
				if (string.Equals(shellLinkFile.ShellLinkPath, applicationPath.Path, StringComparison.OrdinalIgnoreCase))
				{
					urlEdit.Text = shellLinkFile.ShellLinkArguments;
				}
				else
				{
					urlEdit.Text = null;
				}
				short shellLinkHotKey = shellLinkFile.ShellLinkHotKey;
				ctrlCheck.Checked = ((shellLinkHotKey & 512) != 0);
				altCheck.Checked = ((shellLinkHotKey & 1024) != 0);
				shiftCheck.Checked = ((shellLinkHotKey & 256) != 0);
				// Reverses CreateShortcut's packing: the low byte is the key, and the high-byte
				// bits set the three checkboxes.
				hotKey = (Keys)(shellLinkHotKey & 0xff);
				hotKeyTextBox.Text = ShellLinkFile.GetKeyString(hotKey, false, false);
			}
			catch
			{
			}
			// The decrement sits after the catch, so the counter is restored even when loading
			// fails.
			this.updating--;
		}

		public static void OpenWizard(string link, IWin32Window owner, Controller controller)
		{
			try
			{
				if (instance != null && !instance.IsDisposed)
				{
					instance.Close();
					instance = null;
				}
				// The previous instance is closed first, so at most one wizard opened here is
				// shown at a time.
				new ShortcutWizard(controller, link).Show(owner);
			}
			catch
			{
			}
		}

		private void UrlEdit_TextChanged(object sender, EventArgs e)
		{
			if (this.updating != 0 || !this.autoName)
			{
				return;
			}
			string text = urlEdit.Text;
			int num = text.IndexOf(":");
			if (num >= 0 && num < 8)
			{
				text = text.Substring(num + 1);
			}
			num = text.IndexOf("//");
			if (num >= 0 && num < 8)
			{
				text = text.Substring(num + 2);
			}
			shortcutNameEdit.Text = PathInfo.ValidateFileName(text);
		}

		private void OpenUrlButton_Click(object sender, EventArgs e)
		{
			try
			{
				this.OpenUrl();
			}
			catch
			{
			}
		}

		private void LocationCombo_SelectedIndexChanged(object sender, EventArgs e)
		{
			int selectedIndex = locationCombo.SelectedIndex;
			// Index 3 (the last item) is never stored, so a cancelled prompt can return to a real
			// folder entry.
			if (selectedIndex != this.lastLocationIndex && selectedIndex >= 0 && selectedIndex < locationCombo.Properties.Items.Count - 1)
			{
				this.lastLocationIndex = selectedIndex;
			}
			try
			{
				// Once the prompt's result is the edit value, a later change event returns here
				// without asking again. This return also skips UpdateControls.
				if (locationCombo.EditValue is ShellPathInfo)
				{
					return;
				}
				if (selectedIndex == 3)
				{
					ShellPathInfo shellPathInfo = null;
					try
					{
						shellPathInfo = ClipboardHelper2.GetItem(base.Handle, LocalizationHelper.Localize(WebLinkCollectionStrings.SelectShortcutFolder, 0, 0));
					}
					catch
					{
						shellPathInfo = null;
					}
					if (shellPathInfo == null)
					{
						// Going back to the stored index raises this handler again, and that call
						// applies the folder for the restored index.
						locationCombo.SelectedIndex = this.lastLocationIndex;
					}
					else
					{
						locationCombo.EditValue = shellPathInfo;
						this.SelectedFolder = shellPathInfo;
					}
				}
				else if (selectedIndex >= 0)
				{
					this.SelectedFolder = this.folders[selectedIndex];
				}
			}
			catch
			{
			}
			this.UpdateControls();
		}

		private void NewShortcutRadio_CheckedChanged(object sender, EventArgs e)
		{
			this.UpdateControls();
		}

		private void ShortcutNameEdit_KeyDown(object sender, KeyEventArgs e)
		{
			autoName = false;
		}

		private void ExistingShortcutRadio_CheckedChanged(object sender, EventArgs e)
		{
			this.UpdateControls();
		}

		private void ExistingShortcutCombo_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Ignores the text changes made by RefreshExistingShortcuts; only a choice by the user
			// switches to update mode and loads the link.
			if (this.updating != 0)
			{
				return;
			}
			if (!existingShortcutRadio.Checked)
			{
				existingShortcutRadio.Checked = true;
			}
			if (loadExistingLink)
			{
				this.LoadExistingShortcut();
			}
		}

		private void ReloadButton_Click(object sender, EventArgs e)
		{
			// Loads the chosen link even after the URL was typed or passed in, and from then on
			// later choices load again.
			loadExistingLink = true;
			this.LoadExistingShortcut();
		}

		private void HotKeyTextBox_KeyDown(object sender, KeyEventArgs e)
		{
			// A key other than a modifier or Alt (KeyValue 18) becomes the hotkey, and the
			// checkboxes take the modifiers held with it.
			if (!this.modifierKeys.Contains(e.KeyCode) && e.KeyValue != 18)
			{
				ctrlCheck.Checked = e.Modifiers.HasFlag(Keys.Control);
				altCheck.Checked = e.Modifiers.HasFlag(Keys.Alt);
				shiftCheck.Checked = e.Modifiers.HasFlag(Keys.Shift);
				hotKey = e.KeyCode;
				hotKeyTextBox.Text = ShellLinkFile.GetKeyString(e.KeyCode, false, false);
				// For F1 to F12 (KeyValues 112 to 123) the box shows a set prefix plus the key
				// number, for example F5 gives 116 - 111 = 5.
				if (e.KeyValue >= 112 && e.KeyValue <= 123)
				{
					hotKeyTextBox.Text = WebLinkCollectionStrings.AddControlDefaultShortcut + (e.KeyValue - 111).ToString();
				}
			}
			// Backspace (8) and Delete (46) clear the hotkey. The block above first stores them as
			// the key, but an empty box keeps CreateShortcut from writing it.
			if (e.KeyValue == 8 || e.KeyValue == 46)
			{
				hotKeyTextBox.Text = null;
				ctrlCheck.Checked = false;
				altCheck.Checked = false;
				shiftCheck.Checked = false;
			}
		}

		private void WizardControl_FinishClick(object sender, CancelEventArgs e)
		{
			// CreateShortcut closes the form itself after a new, non-overwriting save, so the
			// wizard never closes it here.
			this.CreateShortcut();
			e.Cancel = true;
		}

		private void WizardControl_CancelClick(object sender, CancelEventArgs e)
		{
			this.Close();
		}

		private void WizardControl_CustomizeCommandButtons(object sender, CustomizeCommandButtonsEventArgs e)
		{
			this.UpdateControls();
		}

		private void WizardControl_HelpRequested(object sender, HelpEventArgs e)
		{
			HelpInfo.ShowHelp(this, "CalsaNexHelp.chm::/WebLinkCollection.html#createShortcut");
		}
	}
}
