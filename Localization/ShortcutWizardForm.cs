/*
 * Builds a shell shortcut whose target is the running application's entry assembly and whose
 * arguments carry a URL the user enters. The user picks a destination folder from presets or a
 * folder browser, which sets DependFolder; its setter refills the list of existing shortcut files
 * in that folder. The user then either types a new file name, which is derived from the URL until
 * they type in the name box, or picks an existing file, whose URL and hotkey can be loaded back
 * into the form. Finish runs Validate, which checks the input, writes the shortcut with its hotkey
 * bits and refreshes the list. Code that changes controls itself raises the
 * bDisableSaveMethodControl counter, so the change handlers ignore those changes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraWizard;
using CALVETO;
using CALVETO.Framework;
using CALVETO.Localization;
using Strings = Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication;

namespace Localization
{
	/// <summary>
	/// 用于创建新链接的窗口<br/>
	/// Form to create new link
	/// </summary>
	internal sealed class ShortcutWizardForm : XtraForm, IComponentsPublisher
	{
		/// <summary>
		/// 实例化一个新的创建新链接的窗口的实例<br/>
		/// Instantiate a new instance of the form to create new link 
		/// </summary>
		/// <param name="ctrl">主控制器</param>
		/// <param name="defaultUrl">默认URL</param>
		public ShortcutWizardForm(WebLinkCollection.Controller ctrl, string defaultUrl = null)
		{
			// Set before initialisation so ShowWizard can find and dispose this form when another
			// wizard is requested.
			instance = this;

			this.InitializeComponent();
			Lucene.Net.Index.KeepOnlyLastCommitDeletionPolicy.ApplyFormTranslation(this, 108, 541, 566);

			// A supplied URL turns off auto-loading, so picking an existing shortcut later will
			// not replace it. Setting the text also runs txtUrl_EditValueChanged, which derives
			// the file name from it.
			if (defaultUrl != null)
			{
				this.txtUrl.Text = defaultUrl;
				this.bAutoLoadLink = false;
			}

			this.cbxDependShortcut.Properties.Items.AddRange(this.defaultShortcutDependItem);
			this.cbxDependShortcut.Text = this.defaultShortcutDependItem[0];

			// Called directly so DependFolder and the hotkey and Finish button state are set from
			// the first preset without waiting for a selection event.
			this.cbxDependShortcut_SelectedIndexChanged(null, null);

			ctrl.Localizer.RegisterForm(this);
		}

		/// <summary>
		/// 可供选择的已存在的快捷方式<br/>
		/// The frequent used shortcut locations
		/// </summary>
		private ShellPathInfo[] defaultShortcutDependLocations = new ShellPathInfo[]
		{
			WebLinkCollection.PageHeaderForm.FormLocalizationModule.CreateShellPathInfo(new string[] { Environment.GetFolderPath(Environment.SpecialFolder.Favorites), Strings.GetCachedString2(1875512587) }, 967, 1007),
			new ShellPathInfo(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory), null, null, null),
			new ShellPathInfo(Environment.GetFolderPath(Environment.SpecialFolder.StartMenu), null, null, null),
			new ShellPathInfo(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory), null, null, null),
		};

		/// <summary>
		/// 可供选择的地方的本地化名称<br/>
		/// Location locale names that user can choose
		/// </summary>
		string[] defaultShortcutDependItem = new string[] 
		{ 
			LocalizationHelper.L(Strings.DecodeLiteral(703277225), 108, 0), 
			LocalizationHelper.L(Strings.DecodeString2(2134921628), 108, 0), 
			LocalizationHelper.L(Strings.DecryptString2(1569802025), 108, 0), 
			LocalizationHelper.L(Strings.DecodeString(320167291), 108, 0) 
		};

		/// <summary>
		/// 使用自动生成的名称选项<br/>
		/// Indicates whether use auto-generated name option
		/// </summary>
		bool bUseAutogenName = true;

		/// <summary>
		/// 选择已存在的快捷方式时是否自动读取它<br/>
		/// Indicates whether an existing shortcut is loaded when it is selected
		/// </summary>
		bool bAutoLoadLink = true;

		/// <summary>
		/// 设置热键时忽略的按键<br/>
		/// Keys that are ignored when setting the hotkey
		/// </summary>
		List<Keys> modifierKeys = new List<Keys>() 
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
		Keys hotkeyCode;

        /// <summary>
        /// Stays null until a preset or a browsed folder is chosen; Validate refuses to save while
        /// it is null.
        /// </summary>
        private ShellPathInfo _Dependfolder = null;

        private ShellPathInfo DependFolder
        {
            get { return _Dependfolder; }
            set
            {
                // Refreshing only when the value changes avoids clearing the existing-shortcut
                // list and resetting its selection.
                if (_Dependfolder != value)
                {
                    _Dependfolder = value;
                    UpdateSaveMethod();
                }
            }
        }

        /// <summary>
        /// Nesting counter rather than a flag: each block that changes controls increments and then
        /// decrements it, and the handlers act only when it is 0.
        /// </summary>
        private int bDisableSaveMethodControl = 0;

		/// <summary>
		/// 上一次选择的预设位置<br/>
		/// The last chosen preset location
		/// </summary>
		private int lastLocationIndex;

		/// <summary>
		/// Saved instance
		/// </summary>
		static ShortcutWizardForm instance;

		/// <summary>
		/// 显示窗口，已打开的窗口会被关闭<br/>
		/// Show the form, an open one is disposed first
		/// </summary>
		/// <param name="url">默认URL</param>
		/// <param name="owner">所有者窗口</param>
		/// <param name="ctrl">主控制器</param>
		public static void ShowWizard(string url, IWin32Window owner, WebLinkCollection.Controller ctrl)
		{
			try
			{
				// Only the most recently built form is tracked. It is disposed when the
				// ReadControlFlag check returns false and left alone otherwise.
				if (instance != null && !TaskDialogContext.ReadControlFlag(instance, 230, 237))
				{
					instance.Dispose();
					instance = null;
				}

				// The constructor stores the new form in instance, replacing the old reference.
				new ShortcutWizardForm(ctrl, url).Show(owner);
			}
			catch
			{
			}
		}

		public ComponentCollection Components
		{
			get
			{
				// The container is created on first use; Dispose later disposes it together with
				// everything added to it.
				if (this.components == null)
				{
					this.components = new System.ComponentModel.Container();
				}
				return this.components.Components;
			}
		}

        /// <summary>
        /// 以消息框报告信息<br/>
        /// Report information with messagebox
        /// </summary>
        /// <param name="msg">The content to be reported</param>
        /// <param name="icon">The message box's icon</param>
        void Info(string msg, MessageBoxIcon icon)
        {
            XtraMessageBox.Show(this, msg, LocalizationHelper.L(Strings.DecryptString2(1569802213), 0, 0), MessageBoxButtons.OK, icon);
        }

        #region 保存新链接 Save new links

		#region 验证和保存 Validate and save

        /// <summary>
        /// 验证提交的数据并保存快捷方式<br/>
        /// Validate submit data and save the shortcut
        /// </summary>
        /// <returns>返回是否保存成功<br/>Whether the shortcut was saved</returns>
        new bool Validate()
        {
			// Declared with new, so it hides ContainerControl.Validate. Only calls through a
			// ShortcutWizardForm reference, such as window_FinishClick, reach this version.
			string validName;
			ShellLinkFile shortcut;
			bool overWrite = false;
			short hotkey;
			ShellPathInfo newShortcut;
			PathInfo launcher;

			try
			{
				#region 验证存放的地方 Check the destination
				// The destination is checked first, so no other message appears while no folder is
				// usable.
				if (this.DependFolder == null || !TaskDialogContext.TryDeletePath(this.DependFolder, 916, 926))
				{
					this.Info(LocalizationHelper.L(Strings.DecodeString3(1512833292), 108, 0), MessageBoxIcon.Error);
					return false;
				}
				#endregion

				#region 验证URL Check URL
				if (string.IsNullOrEmpty(this.txtUrl.Text))
				{
					this.Info(LocalizationHelper.L(Strings.DecodeString2(2134921624), 108, 0), MessageBoxIcon.Error);
					return false;
				}
				#endregion

				#region 验证并生成名称 Check and generate name
				// In new-link mode the trimmed name box supplies the file name; in existing-link
				// mode the chosen list entry is used as it is.
				if (this.rbtnNewLink.Checked)
				{
					validName = this.txtFilename.Text.Trim();
					if (string.IsNullOrEmpty(validName))
					{
						this.Info(LocalizationHelper.L(Strings.GetCachedString2(1875512585), 108, 0), MessageBoxIcon.Error);
						return false;
					}

					// The name is lowercased only for this test. When it lacks the ending, the
					// string on the next line is appended to the name as typed.
					if (!validName.ToLower().EndsWith(Strings.DecryptString(1613836510)))
					{
						validName += Strings.DecodeString4(1169477327);
					}

					newShortcut = Lucene.Net.Search.FilteredTermEnum.CombinePaths(this.DependFolder, new string[] { validName }, 673, 760);
				}
				else
				{
					newShortcut = Lucene.Net.Search.FilteredTermEnum.CombinePaths(this.DependFolder, new string[] { this.cbxExistingLink.Text }, 368, 297);
				}

				// A true result for the combined path is treated as an error and stops the save
				// before anything is written.
				if (TaskDialogContext.TryDeletePath(newShortcut, 719, 709))
				{
					this.Info(LocalizationHelper.L(Strings.DecodeLiteral(703277224), 108, 0), MessageBoxIcon.Error);
					return false;
				}

				// The user must confirm here: Yes sets overWrite, and No returns false before the
				// shortcut is touched.
				if (WebLinkCollection.LinkInfoList.IsFilePath(newShortcut, 553, 555))
				{
					if (XtraMessageBox.Show(this, LocalizationHelper.L(Strings.GetCachedString2(1875512586), 108, 0), LocalizationHelper.L(Strings.DecodeLiteral(703277300), 0, 0), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
					{
						overWrite = true;
					}
					else
					{
						return false;
					}
				}
				#endregion

				// LoadExistingLink compares a loaded shortcut's target with this same path to
				// decide whether the shortcut belongs to this application.
				launcher = new PathInfo(Assembly.GetEntryAssembly().Location);
				shortcut = new ShellLinkFile((string)newShortcut);

				shortcut.ShellLinkPath = (string)launcher;
				// Arguments gets the URL with one substring replaced, while Description keeps it
				// unchanged.
				shortcut.ShellLinkArguments = this.txtUrl.Text.Replace(Strings.GetCachedString(329906872), Strings.DecodeString(320167289));
				shortcut.ShellLinkDescription = this.txtUrl.Text;

				// The low byte holds the virtual-key code and the high byte the modifier flags
				// (0x100 Shift, 0x200 Ctrl, 0x400 Alt), as in shell link hotkeys. For example,
				// Ctrl+Alt with F5 (0x74) gives 0x674.
				hotkey = 0;
				if (this.chkHotkeyCtrl.Checked)
				{
					hotkey |= 0x200;
				}
				if (this.chkHotkeyAlt.Checked)
				{
					hotkey |= 0x400;
				}
				if (this.chkHotkeyShift.Checked)
				{
					hotkey |= 0x100;
				}
				// An empty box means no key, so a hotkeyCode left behind after Back or Delete
				// cleared the box is not written.
				if (this.tbxHotkey.Text != null && this.tbxHotkey.Text.Length > 0)
				{
					hotkey |= (short)this.hotkeyCode;
				}
				shortcut.ShellLinkHotKey = hotkey;
				shortcut.Close(true);

				// Only a new file that replaced nothing closes the form. After an overwrite or an
				// update of an existing shortcut, the form stays open for further edits.
				if (this.rbtnNewLink.Checked)
				{
					if (overWrite)
					{
						this.Info(LocalizationHelper.L(Strings.GetCachedString(329906735), 108, 0), MessageBoxIcon.Information);
					}
					else
					{
						this.Info(LocalizationHelper.L(Strings.DecodeString2(2134921625), 108, 0), MessageBoxIcon.Information);
						CALVETO.Defer.BeginInvoke(new Action(this.Close));
					}
				}
				else
				{
					this.Info(LocalizationHelper.L(Strings.DecodeString2(2134921626), 108, 0), MessageBoxIcon.Information);
				}

				// Rereads the folder so that a newly created file appears in the existing-shortcut
				// list.
				this.UpdateSaveMethod();
				return true;
			}
			catch
			{
				// Any exception from the checks or the write lands here. The message depends on
				// the chosen mode, and the list is still refreshed before returning false.
				if (this.rbtnNewLink.Checked)
				{
					this.Info(LocalizationHelper.L(Strings.DecryptString2(1569802031), 108, 0), MessageBoxIcon.Error);
				}
				else
				{
					this.Info(LocalizationHelper.L(Strings.GetDecodedString(257379908), 108, 0), MessageBoxIcon.Error);
				}
			}

			this.UpdateSaveMethod();
			return false;
        }

		/// <summary>
		/// 以程序打开输入的URL进行测试<br/>
		/// Open the entered URL with the application to test it
		/// </summary>
		void View()
		{
			PathInfo launcher = new PathInfo(Assembly.GetEntryAssembly().Location);
			Extenders.TextHelper.Fmt(Strings.DecodeString(320167288), new object[] { launcher, this.txtUrl.Text });
			// The entry assembly is started with the URL, then a separator string, then the
			// current locale as its argument.
			Extenders.ProcessHelper.TryBeginShellExecute((string)launcher, this.txtUrl.Text + Strings.DecryptString2(1569802181) + LocalizationHelper.CurrentLocale, -1);
		}

		/// <summary>
		/// 读取选中的已存在的快捷方式<br/>
		/// Load the chosen existing shortcut
		/// </summary>
		void LoadExistingLink()
		{
			ShellLinkFile shortcut;
			PathInfo launcher;
			short hotkey;

			// Keeps the URL change below from regenerating the file name in
			// txtUrl_EditValueChanged.
			++bDisableSaveMethodControl;
			try
			{
				shortcut = new ShellLinkFile((string)Lucene.Net.Search.FilteredTermEnum.CombinePaths(this.DependFolder, new string[] { this.cbxExistingLink.Text }, 833, 792));
				shortcut.Load();
				launcher = new PathInfo(Assembly.GetEntryAssembly().Location);

				// If the shortcut points at another program, its arguments are not shown as a URL;
				// the box is cleared instead.
				if (shortcut.ShellLinkPath == (string)launcher)
				{
					this.txtUrl.Text = shortcut.ShellLinkArguments;
				}
				else
				{
					this.txtUrl.Text = null;
				}

				// This reverses the packing in Validate. For example, 0x674 checks Ctrl and Alt,
				// leaves Shift clear, and gives key 0x74.
				hotkey = shortcut.ShellLinkHotKey;
				this.chkHotkeyCtrl.Checked = (hotkey & 0x200) != 0;
				this.chkHotkeyAlt.Checked = (hotkey & 0x400) != 0;
				this.chkHotkeyShift.Checked = (hotkey & 0x100) != 0;
				this.hotkeyCode = (Keys)(hotkey & 255);
				this.tbxHotkey.Text = ShellLinkFile.KeyToText(this.hotkeyCode, false, false);
			}
			catch
			{
			}
			// Placed after the catch, so a missing or unreadable file still restores the counter.
			--bDisableSaveMethodControl;
		}

		#endregion

        #endregion

        #region UI更新 UI Update

        /// <summary>
        /// 更新热键控件的可见性和完成按钮的文本<br/>
        /// Update the visibility of hotkey controls and the text of the Finish button
        /// </summary>
        void UpdateCreateAndViewButtonState()
        {
            // The hotkey row is hidden while the first preset location is selected. The Finish
            // text follows the new or existing mode.
            bool bShowHotkey = this.cbxDependShortcut.SelectedIndex != 0;

            this.lblHotkey.Visible = bShowHotkey;
            this.flpHotkey.Visible = bShowHotkey;
            this.window.FinishText = this.rbtnNewLink.Checked
                ? LocalizationHelper.L(Strings.GetDecodedString(257379909), 108, 0)
                : LocalizationHelper.L(Strings.DecryptString2(1569802024), 108, 0);
        }

        /// <summary>
        /// 更新保存目录中已存在的快捷方式列表<br/>
        /// Update the list of existing shortcuts in the destination folder
        /// </summary>
        void UpdateSaveMethod()
        {
			ComboBoxItemCollection items = this.cbxExistingLink.Properties.Items;

			try
			{
				items.Clear();

				// If the folder fails this check, the list stays empty and the branch below forces
				// new-link mode.
				if (TaskDialogContext.TryDeletePath(this.DependFolder, 539, 529))
				{
					string[] names = new DirectoryInfo((string)this.DependFolder)
						.EnumerateFiles(Strings.DecodeString2(2134921627))
						.Select(file => file.Name)
						.ToArray();
					items.AddRange(names);

					// Keeps the current choice while it is still listed. Otherwise the first file
					// is selected with the counter raised, so its handler neither switches mode
					// nor loads the file.
					if (!items.Contains(this.cbxExistingLink.Text) && items.Count > 0)
					{
						++bDisableSaveMethodControl;
						this.cbxExistingLink.Text = (string)items[0];
						--bDisableSaveMethodControl;
					}
				}

				// With no files to choose from, existing-link mode cannot work, so the selection
				// is cleared and new-link mode is forced.
				if (items.Count == 0)
				{
					if (this.cbxExistingLink.Text != null)
					{
						++bDisableSaveMethodControl;
						this.cbxExistingLink.Text = null;
						--bDisableSaveMethodControl;
					}

					if (!this.rbtnNewLink.Checked)
					{
						this.rbtnNewLink.Checked = true;
					}
				}
			}
			catch
			{
			}
        }

        #endregion

        #region 控件事件 Controls Events

		/// <summary>
		/// 在名称框中按键时，停止自动生成名称<br/>
		/// When users type into the name box, stop generating the name
		/// </summary>
		void txtFilename_KeyDown(object dummySender, KeyEventArgs e)
		{
			// Once the user types a name, URL edits no longer overwrite it for the rest of this
			// form's life.
			bUseAutogenName = false;
		}

		/// <summary>
		/// 在URL框中按键时，停止自动读取已存在的快捷方式<br/>
		/// When users type into the URL box, stop loading existing shortcuts
		/// </summary>
		void txtUrl_KeyDown(object dummySender, KeyEventArgs e)
		{
			// Stays off until btnLoad_Click turns it back on, so a typed URL is not replaced by
			// picking an existing shortcut.
			bAutoLoadLink = false;
		}

		/// <summary>
		/// <c>txtUrl_EditValueChanged</c>
		/// </summary>
		void txtUrl_EditValueChanged(object dummySender, EventArgs dummyE)
		{
			string validName;
			int selIndex;

			// Ignores changes made by LoadExistingLink and any name the user has typed.
			if (this.bDisableSaveMethodControl != 0 || !this.bUseAutogenName)
			{
				return;
			}

			validName = this.txtUrl.Text;

			// A marker found within the first 8 characters is treated as a prefix to drop. For
			// example, at index 4 the name starts at index 5; a marker found further in is left in
			// the name.
			selIndex = validName.IndexOf(Strings.DecodeLiteral(703277159));
			if (selIndex >= 0 && selIndex < 8)
			{
				validName = validName.Substring(selIndex + 1);
			}

			// Same rule for the second marker, but the name starts two characters after its index.
			selIndex = validName.IndexOf(Strings.DecodeLiteral(703277226));
			if (selIndex >= 0 && selIndex < 8)
			{
				validName = validName.Substring(selIndex + 2);
			}

			this.txtFilename.Text = PathInfo.ValidateFileName(validName);
		}

        /// <summary>
        /// <c>cbxDependShortcut_SelectedIndexChanged</c>
        /// </summary>
        void cbxDependShortcut_SelectedIndexChanged(object dummySender, EventArgs dummyE)
		{
			int index = this.cbxDependShortcut.SelectedIndex;
			ShellPathInfo newFolder;

			// Only preset entries are recorded: with four items, indexes 0 to 2 are stored. The
			// last, browse entry is skipped, so a cancelled browse returns to a real preset.
			if (index != this.lastLocationIndex && index >= 0 && index < this.cbxDependShortcut.Properties.Items.Count - 1)
			{
				this.lastLocationIndex = index;
			}

			try
			{
				// After a browse, EditValue holds the chosen ShellPathInfo instead of an item
				// string. While it does, the handler returns at once, which also skips the button
				// update at the end.
				if (this.cbxDependShortcut.EditValue is ShellPathInfo)
				{
					return;
				}

				// Index 3 opens a folder browser instead of reading
				// defaultShortcutDependLocations.
				if (index == 3)
				{
					newFolder = null;
					try
					{
						newFolder = Lucene.Net.QueryParsers.ParseException.BrowseForFolder(this.Handle, LocalizationHelper.L(Strings.GetCachedString(329906832), 0, 0), 165, 211);
					}
					catch
					{
						newFolder = null;
					}

					if (newFolder == null)
					{
						// Cancelling or a failure restores the last preset. Setting the index can
						// raise this handler again for that preset.
						this.cbxDependShortcut.SelectedIndex = this.lastLocationIndex;
					}
					else
					{
						this.cbxDependShortcut.EditValue = newFolder;
						this.DependFolder = newFolder;
					}
				}
				else if (index >= 0)
				{
					// Indexes 0 to 2 map directly onto the preset paths; -1, meaning no selection,
					// leaves DependFolder as it is.
					this.DependFolder = this.defaultShortcutDependLocations[index];
				}
			}
			catch
			{
			}

			this.UpdateCreateAndViewButtonState();
		}

        /// <summary>
        /// <c>cbxExistingLink_SelectedIndexChanged</c>
        /// </summary>
        void cbxExistingLink_SelectedIndexChanged(object dummySender, EventArgs dummyE)
        {
			if (this.bDisableSaveMethodControl != 0)
			{
				return;
			}

			// Choosing a file by hand implies existing-link mode.
			if (!this.rbtnExistingLink.Checked)
			{
				this.rbtnExistingLink.Checked = true;
			}

			// The load is skipped after the user typed a URL or one was passed in, so that URL is
			// kept.
			if (this.bAutoLoadLink)
			{
				this.LoadExistingLink();
			}
        }

        /// <summary>
        /// <c>rbtnNewLink_CheckedChanged</c>
        /// </summary>
        void rbtnNewLink_CheckedChanged(object dummySender, EventArgs dummyE)
        {
			this.UpdateCreateAndViewButtonState();
        }

		/// <summary>
        /// <c>rbtnExistingLink_CheckedChanged</c>
        /// </summary>
        void rbtnExistingLink_CheckedChanged(object dummySender, EventArgs dummyE)
        {
            this.UpdateCreateAndViewButtonState();
        }

        /// <summary>
        /// <c>btnView_Click</c>
        /// </summary>
        void btnView_Click(object dummySender, EventArgs dummyE)
        {
			try
			{
				this.View();
			}
			catch
			{
			}
        }

        /// <summary>
        /// <c>btnLoad_Click</c>
        /// </summary>
        void btnLoad_Click(object dummySender, EventArgs dummyE)
        {
			// Turns auto-loading back on, so later selections in the list load their shortcut
			// again.
			this.bAutoLoadLink = true;
			this.LoadExistingLink();
        }

        /// <summary>
        /// <c>tbxHotkey_KeyUp</c>
        /// </summary>
        void tbxHotkey_KeyUp(object dummySender, KeyEventArgs e)
        {
            // 存在一个忽视按键的集合
            // 主要是Ctrl Alt Shift
            if (!this.modifierKeys.Contains(e.KeyCode) && e.KeyValue != (int)Keys.Menu)
            {
                // Only a non-modifier key gets here, so pressing Ctrl alone leaves the recorded
                // hotkey alone. The checkboxes then take the modifiers held at release.
                this.chkHotkeyCtrl.Checked = e.Modifiers.HasFlag(Keys.Control);
                this.chkHotkeyAlt.Checked = e.Modifiers.HasFlag(Keys.Alt);
                this.chkHotkeyShift.Checked = e.Modifiers.HasFlag(Keys.Shift);
                this.hotkeyCode = e.KeyCode;
                this.tbxHotkey.Text = ShellLinkFile.KeyToText(e.KeyCode, false, false).Trim().ToLower();

                // Function keys get a prefix plus their number: F1 (112) shows 1 and F12 (123)
                // shows 12.
                if (e.KeyValue >= (int)Keys.F1 && e.KeyValue <= (int)Keys.F12)
                {
                    this.tbxHotkey.Text = Strings.GetDecodedString(257379910) + (e.KeyValue - 111).ToString();
                }
            }

            // Back and Delete also pass the check above, so they are first recorded and then
            // cleared here. Because the box is empty, Validate writes no key.
            if (e.KeyValue == (int)Keys.Back || e.KeyValue == (int)Keys.Delete)
            {
                this.tbxHotkey.Text = null;
                this.chkHotkeyCtrl.Checked = false;
                this.chkHotkeyAlt.Checked = false;
                this.chkHotkeyShift.Checked = false;
            }
        }

        /// <summary>
        /// <c>window_CancelClick</c>
        /// </summary>
        void window_CancelClick(object dummySender, CancelEventArgs dummyE)
        {
            this.Close();
        }

        /// <summary>
        /// <c>window_FinishClick</c>
        /// </summary>
        void window_FinishClick(object dummySender, CancelEventArgs e)
        {
            // Validate closes the form itself after a new, non-overwriting save, so the wizard
            // never closes it here.
            this.Validate();
            e.Cancel = true;
        }

        /// <summary>
        /// <c>window_CustomizeCommandButtons</c>
        /// </summary>
        void window_CustomizeCommandButtons(object dummySender, CustomizeCommandButtonsEventArgs e)
        {
            // Runs when the wizard rebuilds its buttons, so the Finish text set by
            // UpdateCreateAndViewButtonState is applied again.
            this.UpdateCreateAndViewButtonState();
        }

        /// <summary>
        /// <c>window_HelpRequested</c>
        /// </summary>
        void window_HelpRequested(object dummySender, HelpEventArgs dummyE)
        {
            WebLinkCollection.HelpInfo.ShowHelp(this, Strings.DecodeString4(1169477324));
        }

        #endregion

		internal static void ApplySkin(UserLookAndFeel lookAndFeel, string skinName, int key1, int key2)
		{
			lookAndFeel.SkinName = skinName;
		}

		/// <summary>
		/// Environment.TickCount counts milliseconds since system start and becomes negative after
		/// about 24.9 days.
		/// </summary>
		internal static int GetTickCount(int key1, int key2)
		{
			return Environment.TickCount;
		}

		#region 窗体设计器生成的代码 Form designer generated code

		/// <summary>
		/// Created by the Components property if it is still null, and disposed in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private TableLayoutPanel tlpMain;
		private RadioButton rbtnNewLink;
		private ComboBoxEdit cbxDependShortcut;
		private LabelControl lblLocation;
		private TextEdit txtFilename;
		private ComboBoxEdit cbxExistingLink;
		private RadioButton rbtnExistingLink;
		private TextEdit txtUrl;
		private SimpleButton btnView;
		private TableLayoutPanel tlpUrl;
		private LabelControl lblTitle;
		private LabelControl lblUrl;
		private LabelControl lblNote;
		private LabelControl lblSaveHeader;
		/// <summary>
		/// The wizard host. Its Cancel, Finish, Help and button-customising events go to the
		/// window_ handlers, and UpdateCreateAndViewButtonState sets its FinishText.
		/// </summary>
		private WizardControl window;
		private WelcomeWizardPage welcomePage;
		private CompletionWizardPage completionPage;
		private LabelControl lblIntro1;
		private LabelControl lblIntro2;
		private LabelControl lblIntro3;
		private LabelControl lblUrlNote;
		private SimpleButton btnLoad;
		private FlowLayoutPanel flpHotkey;
		private CheckBox chkHotkeyCtrl;
		private CheckBox chkHotkeyAlt;
		private CheckBox chkHotkeyShift;
		/// <summary>
		/// Shows the key only; the key value itself is kept in hotkeyCode.
		/// </summary>
		private TextBox tbxHotkey;
		private LabelControl lblHotkey;

		/// <summary>
		/// Disposing the container also disposes any components added to it through the Components
		/// property.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Lays out the welcome page and the completion page. The completion page hosts the ten-row
		/// main table, in which an 8-pixel row separates the existing-link row from the hotkey row,
		/// and all control events are wired here.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShortcutWizardForm));
			this.tlpMain = new TableLayoutPanel();
			this.flpHotkey = new FlowLayoutPanel();
			this.chkHotkeyCtrl = new CheckBox();
			this.chkHotkeyAlt = new CheckBox();
			this.chkHotkeyShift = new CheckBox();
			this.tbxHotkey = new TextBox();
			this.lblUrlNote = new LabelControl();
			this.tlpUrl = new TableLayoutPanel();
			this.btnView = new SimpleButton();
			this.txtUrl = new TextEdit();
			this.lblUrl = new LabelControl();
			this.lblNote = new LabelControl();
			this.lblSaveHeader = new LabelControl();
			this.cbxExistingLink = new ComboBoxEdit();
			this.txtFilename = new TextEdit();
			this.rbtnExistingLink = new RadioButton();
			this.rbtnNewLink = new RadioButton();
			this.cbxDependShortcut = new ComboBoxEdit();
			this.lblLocation = new LabelControl();
			this.lblTitle = new LabelControl();
			this.btnLoad = new SimpleButton();
			this.lblHotkey = new LabelControl();
			this.window = new WizardControl();
			this.welcomePage = new WelcomeWizardPage();
			this.lblIntro3 = new LabelControl();
			this.lblIntro2 = new LabelControl();
			this.lblIntro1 = new LabelControl();
			this.completionPage = new CompletionWizardPage();
			this.tlpMain.SuspendLayout();
			this.flpHotkey.SuspendLayout();
			this.tlpUrl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtUrl.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbxExistingLink.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFilename.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbxDependShortcut.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.window)).BeginInit();
			this.window.SuspendLayout();
			this.welcomePage.SuspendLayout();
			this.completionPage.SuspendLayout();
			this.SuspendLayout();
			// 
			// tlpMain
			// 
			this.tlpMain.AutoSize = true;
			this.tlpMain.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.tlpMain.ColumnCount = 3;
			this.tlpMain.ColumnStyles.Add(new ColumnStyle());
			this.tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.tlpMain.ColumnStyles.Add(new ColumnStyle());
			this.tlpMain.Controls.Add(this.flpHotkey, 1, 9);
			this.tlpMain.Controls.Add(this.lblUrlNote, 0, 2);
			this.tlpMain.Controls.Add(this.tlpUrl, 0, 1);
			this.tlpMain.Controls.Add(this.lblNote, 0, 4);
			this.tlpMain.Controls.Add(this.lblSaveHeader, 0, 3);
			this.tlpMain.Controls.Add(this.cbxExistingLink, 1, 7);
			this.tlpMain.Controls.Add(this.txtFilename, 1, 6);
			this.tlpMain.Controls.Add(this.rbtnExistingLink, 0, 7);
			this.tlpMain.Controls.Add(this.rbtnNewLink, 0, 6);
			this.tlpMain.Controls.Add(this.cbxDependShortcut, 1, 5);
			this.tlpMain.Controls.Add(this.lblLocation, 0, 5);
			this.tlpMain.Controls.Add(this.lblTitle, 0, 0);
			this.tlpMain.Controls.Add(this.btnLoad, 2, 7);
			this.tlpMain.Controls.Add(this.lblHotkey, 0, 9);
			this.tlpMain.Dock = DockStyle.Top;
			this.tlpMain.Location = new Point(0, 0);
			this.tlpMain.Margin = new Padding(0);
			this.tlpMain.Name = Strings.DecodeString3(1512833484);
			this.tlpMain.RowCount = 10;
			this.tlpMain.RowStyles.Add(new RowStyle());
			this.tlpMain.RowStyles.Add(new RowStyle());
			this.tlpMain.RowStyles.Add(new RowStyle());
			this.tlpMain.RowStyles.Add(new RowStyle());
			this.tlpMain.RowStyles.Add(new RowStyle());
			this.tlpMain.RowStyles.Add(new RowStyle());
			this.tlpMain.RowStyles.Add(new RowStyle());
			this.tlpMain.RowStyles.Add(new RowStyle());
			this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 8F));
			this.tlpMain.RowStyles.Add(new RowStyle());
			this.tlpMain.Size = new Size(666, 299);
			this.tlpMain.TabIndex = 0;
			// 
			// flpHotkey
			// 
			this.flpHotkey.AutoSize = true;
			this.flpHotkey.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.flpHotkey.Controls.Add(this.chkHotkeyCtrl);
			this.flpHotkey.Controls.Add(this.chkHotkeyAlt);
			this.flpHotkey.Controls.Add(this.chkHotkeyShift);
			this.flpHotkey.Controls.Add(this.tbxHotkey);
			this.flpHotkey.Dock = DockStyle.Top;
			this.flpHotkey.Location = new Point(153, 273);
			this.flpHotkey.Name = Strings.DecryptString2(1569802018);
			this.flpHotkey.Padding = new Padding(12, 0, 0, 0);
			this.flpHotkey.Size = new Size(427, 23);
			this.flpHotkey.TabIndex = 12;
			// 
			// chkHotkeyCtrl
			// 
			this.chkHotkeyCtrl.Anchor = AnchorStyles.Left;
			this.chkHotkeyCtrl.AutoSize = true;
			this.chkHotkeyCtrl.Location = new Point(12, 2);
			this.chkHotkeyCtrl.Margin = new Padding(0);
			this.chkHotkeyCtrl.Name = Strings.GetDecodedString(257379850);
			this.chkHotkeyCtrl.Size = new Size(45, 19);
			this.chkHotkeyCtrl.TabIndex = 0;
			this.chkHotkeyCtrl.Text = Strings.GetCachedString(329906943);
			this.chkHotkeyCtrl.UseVisualStyleBackColor = true;
			// 
			// chkHotkeyAlt
			// 
			this.chkHotkeyAlt.Anchor = AnchorStyles.Left;
			this.chkHotkeyAlt.AutoSize = true;
			this.chkHotkeyAlt.Location = new Point(57, 2);
			this.chkHotkeyAlt.Margin = new Padding(0);
			this.chkHotkeyAlt.Name = Strings.DecryptString(1613836391);
			this.chkHotkeyAlt.Size = new Size(41, 19);
			this.chkHotkeyAlt.TabIndex = 1;
			this.chkHotkeyAlt.Text = Strings.DecodeString3(1512833496);
			this.chkHotkeyAlt.UseVisualStyleBackColor = true;
			// 
			// chkHotkeyShift
			// 
			this.chkHotkeyShift.Anchor = AnchorStyles.Left;
			this.chkHotkeyShift.AutoSize = true;
			this.chkHotkeyShift.Location = new Point(98, 2);
			this.chkHotkeyShift.Margin = new Padding(0);
			this.chkHotkeyShift.Name = Strings.GetCachedString2(1875512579);
			this.chkHotkeyShift.Size = new Size(50, 19);
			this.chkHotkeyShift.TabIndex = 2;
			this.chkHotkeyShift.Text = Strings.GetDecodedString(257379913);
			this.chkHotkeyShift.UseVisualStyleBackColor = true;
			// 
			// tbxHotkey
			// 
			this.tbxHotkey.Anchor = AnchorStyles.Left;
			this.tbxHotkey.Location = new Point(154, 0);
			this.tbxHotkey.Margin = new Padding(6, 0, 0, 0);
			this.tbxHotkey.Name = Strings.GetCachedString2(1875512588);
			this.tbxHotkey.Size = new Size(42, 23);
			this.tbxHotkey.TabIndex = 3;
			this.tbxHotkey.KeyUp += new KeyEventHandler(this.tbxHotkey_KeyUp);
			// 
			// lblUrlNote
			// 
			this.lblUrlNote.Anchor = AnchorStyles.Left;
			this.lblUrlNote.Appearance.Font = new Font(Strings.GetDecodedString(257379980), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
			this.tlpMain.SetColumnSpan(this.lblUrlNote, 3);
			this.lblUrlNote.Location = new Point(0, 65);
			this.lblUrlNote.Margin = new Padding(0, 3, 6, 3);
			this.lblUrlNote.Name = Strings.GetDecodedString(257379914);
			this.lblUrlNote.Size = new Size(276, 15);
			this.lblUrlNote.TabIndex = 10;
			this.lblUrlNote.Text = Strings.GetCachedString2(1875512589);
			// 
			// tlpUrl
			// 
			this.tlpUrl.AutoSize = true;
			this.tlpUrl.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.tlpUrl.ColumnCount = 3;
			this.tlpMain.SetColumnSpan(this.tlpUrl, 3);
			this.tlpUrl.ColumnStyles.Add(new ColumnStyle());
			this.tlpUrl.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
			this.tlpUrl.ColumnStyles.Add(new ColumnStyle());
			this.tlpUrl.Controls.Add(this.btnView, 2, 0);
			this.tlpUrl.Controls.Add(this.txtUrl, 1, 0);
			this.tlpUrl.Controls.Add(this.lblUrl, 0, 0);
			this.tlpUrl.Dock = DockStyle.Top;
			this.tlpUrl.Location = new Point(0, 33);
			this.tlpUrl.Margin = new Padding(0);
			this.tlpUrl.Name = Strings.DecodeString3(1512833284);
			this.tlpUrl.RowCount = 1;
			this.tlpUrl.RowStyles.Add(new RowStyle());
			this.tlpUrl.Size = new Size(666, 29);
			this.tlpUrl.TabIndex = 9;
			// 
			// btnView
			// 
			this.btnView.Anchor = AnchorStyles.Right;
			this.btnView.Location = new Point(586, 3);
			this.btnView.Name = Strings.DecodeString3(1512833287);
			this.btnView.Size = new Size(77, 23);
			this.btnView.TabIndex = 2;
			this.btnView.Text = Strings.GetCachedString2(1875512590);
			this.btnView.Click += new EventHandler(this.btnView_Click);
			// 
			// txtUrl
			// 
			this.txtUrl.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			this.txtUrl.Location = new Point(33, 4);
			this.txtUrl.Name = Strings.DecodeString(320167293);
			this.txtUrl.Size = new Size(547, 20);
			this.txtUrl.TabIndex = 1;
			this.txtUrl.EditValueChanged += new EventHandler(this.txtUrl_EditValueChanged);
			this.txtUrl.KeyDown += new KeyEventHandler(this.txtUrl_KeyDown);
			// 
			// lblUrl
			// 
			this.lblUrl.Anchor = AnchorStyles.Left;
			this.lblUrl.Appearance.Font = new Font(Strings.DecryptString2(1569802211), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
			this.lblUrl.Location = new Point(0, 7);
			this.lblUrl.Margin = new Padding(0, 3, 6, 3);
			this.lblUrl.Name = Strings.GetCachedString(329906730);
			this.lblUrl.Size = new Size(24, 15);
			this.lblUrl.TabIndex = 0;
			this.lblUrl.Text = Strings.DecryptString(1613836507);
			// 
			// lblNote
			// 
			this.lblNote.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.lblNote.Appearance.Font = new Font(Strings.GetDecodedString(257379980), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
			this.lblNote.AutoSizeMode = LabelAutoSizeMode.Vertical;
			this.tlpMain.SetColumnSpan(this.lblNote, 3);
			this.lblNote.Location = new Point(0, 140);
			this.lblNote.Margin = new Padding(0, 18, 0, 18);
			this.lblNote.Name = Strings.DecryptString2(1569802019);
			this.lblNote.Size = new Size(666, 15);
			this.lblNote.TabIndex = 8;
			this.lblNote.Text = Strings.GetCachedString(329906731);
			// 
			// lblSaveHeader
			// 
			this.lblSaveHeader.Appearance.Font = new Font(Strings.DecodeString4(1169477126), 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
			this.lblSaveHeader.Appearance.ForeColor = Color.FromArgb(68, 112, 185);
			this.tlpMain.SetColumnSpan(this.lblSaveHeader, 3);
			this.lblSaveHeader.Location = new Point(0, 101);
			this.lblSaveHeader.Margin = new Padding(0, 18, 0, 0);
			this.lblSaveHeader.Name = Strings.GetDecodedString(257379915);
			this.lblSaveHeader.Size = new Size(151, 21);
			this.lblSaveHeader.TabIndex = 7;
			this.lblSaveHeader.Text = Strings.DecodeString2(2134921605);
			// 
			// cbxExistingLink
			// 
			this.cbxExistingLink.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			this.cbxExistingLink.Location = new Point(153, 236);
			this.cbxExistingLink.Name = Strings.DecryptString(1613836506);
			this.cbxExistingLink.Properties.Buttons.AddRange(new EditorButton[] {
			new EditorButton(ButtonPredefines.Combo)});
			this.cbxExistingLink.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
			this.cbxExistingLink.Size = new Size(427, 20);
			this.cbxExistingLink.TabIndex = 6;
			this.cbxExistingLink.SelectedIndexChanged += new EventHandler(this.cbxExistingLink_SelectedIndexChanged);
			// 
			// txtFilename
			// 
			this.txtFilename.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			this.txtFilename.Location = new Point(153, 205);
			this.txtFilename.Name = Strings.DecodeLiteral(703277228);
			this.txtFilename.Size = new Size(427, 20);
			this.txtFilename.TabIndex = 4;
			this.txtFilename.KeyDown += new KeyEventHandler(this.txtFilename_KeyDown);
			// 
			// rbtnExistingLink
			// 
			this.rbtnExistingLink.Anchor = AnchorStyles.Left;
			this.rbtnExistingLink.AutoSize = true;
			this.rbtnExistingLink.Location = new Point(3, 237);
			this.rbtnExistingLink.Margin = new Padding(3, 6, 3, 6);
			this.rbtnExistingLink.Name = Strings.DecodeLiteral(703277229);
			this.rbtnExistingLink.Size = new Size(144, 19);
			this.rbtnExistingLink.TabIndex = 5;
			this.rbtnExistingLink.Text = Strings.DecryptString(1613836509);
			this.rbtnExistingLink.UseVisualStyleBackColor = true;
			this.rbtnExistingLink.CheckedChanged += new EventHandler(this.rbtnExistingLink_CheckedChanged);
			// 
			// rbtnNewLink
			// 
			this.rbtnNewLink.Anchor = AnchorStyles.Left;
			this.rbtnNewLink.AutoSize = true;
			this.rbtnNewLink.Checked = true;
			this.rbtnNewLink.Location = new Point(3, 206);
			this.rbtnNewLink.Margin = new Padding(3, 6, 3, 6);
			this.rbtnNewLink.Name = Strings.DecodeLiteral(703277230);
			this.rbtnNewLink.Size = new Size(143, 19);
			this.rbtnNewLink.TabIndex = 3;
			this.rbtnNewLink.TabStop = true;
			this.rbtnNewLink.Text = Strings.GetCachedString(329906732);
			this.rbtnNewLink.UseVisualStyleBackColor = true;
			this.rbtnNewLink.CheckedChanged += new EventHandler(this.rbtnNewLink_CheckedChanged);
			// 
			// cbxDependShortcut
			// 
			this.cbxDependShortcut.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			this.cbxDependShortcut.EditValue = Strings.GetCachedString2(1875512591);
			this.cbxDependShortcut.Location = new Point(153, 176);
			this.cbxDependShortcut.Name = Strings.DecodeString3(1512833286);
			this.cbxDependShortcut.Properties.Buttons.AddRange(new EditorButton[] {
			new EditorButton(ButtonPredefines.Combo)});
			this.cbxDependShortcut.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
			this.cbxDependShortcut.Size = new Size(427, 20);
			this.cbxDependShortcut.TabIndex = 2;
			this.cbxDependShortcut.SelectedIndexChanged += new EventHandler(this.cbxDependShortcut_SelectedIndexChanged);
			// 
			// lblLocation
			// 
			this.lblLocation.Anchor = AnchorStyles.Left;
			this.lblLocation.Appearance.Font = new Font(Strings.DecodeString2(2134921673), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
			this.lblLocation.Location = new Point(0, 179);
			this.lblLocation.Margin = new Padding(0, 6, 3, 6);
			this.lblLocation.Name = Strings.DecryptString(1613836508);
			this.lblLocation.Size = new Size(94, 15);
			this.lblLocation.TabIndex = 1;
			this.lblLocation.Text = Strings.DecodeString3(1512833281);
			// 
			// lblTitle
			// 
			this.lblTitle.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.lblTitle.Appearance.Font = new Font(Strings.GetCachedString(329906869), 9F);
			this.lblTitle.AutoSizeMode = LabelAutoSizeMode.Vertical;
			this.tlpMain.SetColumnSpan(this.lblTitle, 3);
			this.lblTitle.Location = new Point(0, 0);
			this.lblTitle.Margin = new Padding(0, 0, 0, 18);
			this.lblTitle.Name = Strings.DecodeString(320167292);
			this.lblTitle.Size = new Size(666, 15);
			this.lblTitle.TabIndex = 0;
			this.lblTitle.Text = Strings.DecodeString3(1512833280);
			// 
			// btnLoad
			// 
			this.btnLoad.Anchor = AnchorStyles.Left;
			this.btnLoad.Location = new Point(586, 235);
			this.btnLoad.Name = Strings.GetCachedString(329906733);
			this.btnLoad.Size = new Size(77, 23);
			this.btnLoad.TabIndex = 11;
			this.btnLoad.Text = Strings.DecryptString2(1569802028);
			this.btnLoad.Click += new EventHandler(this.btnLoad_Click);
			// 
			// lblHotkey
			// 
			this.lblHotkey.Anchor = AnchorStyles.Left;
			this.lblHotkey.Appearance.Font = new Font(Strings.DecodeString(320167334), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
			this.lblHotkey.Location = new Point(3, 277);
			this.lblHotkey.Name = Strings.GetCachedString(329906734);
			this.lblHotkey.Size = new Size(100, 15);
			this.lblHotkey.TabIndex = 13;
			this.lblHotkey.Text = Strings.DecryptString2(1569802029);
			// 
			// window
			// 
			this.window.Controls.Add(this.welcomePage);
			this.window.Controls.Add(this.completionPage);
			this.window.Dock = DockStyle.Fill;
			this.window.HelpVisible = true;
			this.window.Location = new Point(0, 0);
			this.window.Name = Strings.DecodeString4(1169477323);
			this.window.Pages.AddRange(new BaseWizardPage[] {
			this.welcomePage,
			this.completionPage});
			this.window.Size = new Size(726, 469);
			this.window.Text = Strings.DecodeString(320167295);
			this.window.WizardStyle = WizardStyle.WizardAero;
			this.window.CancelClick += new CancelEventHandler(this.window_CancelClick);
			this.window.FinishClick += new CancelEventHandler(this.window_FinishClick);
			this.window.CustomizeCommandButtons += new WizardCustomizeCommandButtonsEventHandler(this.window_CustomizeCommandButtons);
			this.window.HelpRequested += new HelpEventHandler(this.window_HelpRequested);
			// 
			// welcomePage
			// 
			this.welcomePage.Controls.Add(this.lblIntro3);
			this.welcomePage.Controls.Add(this.lblIntro2);
			this.welcomePage.Controls.Add(this.lblIntro1);
			this.welcomePage.Name = Strings.DecodeString4(1169477320);
			this.welcomePage.Size = new Size(666, 307);
			this.welcomePage.Text = Strings.DecodeString2(2134921606);
			// 
			// lblIntro3
			// 
			this.lblIntro3.AllowHtmlString = true;
			this.lblIntro3.AutoEllipsis = true;
			this.lblIntro3.AutoSizeMode = LabelAutoSizeMode.Vertical;
			this.lblIntro3.Dock = DockStyle.Top;
			this.lblIntro3.Location = new Point(0, 50);
			this.lblIntro3.Name = Strings.DecodeString3(1512833283);
			this.lblIntro3.Padding = new Padding(0, 11, 0, 0);
			this.lblIntro3.Size = new Size(666, 24);
			this.lblIntro3.TabIndex = 3;
			this.lblIntro3.Text = Strings.DecryptString(1613836511);
			// 
			// lblIntro2
			// 
			this.lblIntro2.AllowHtmlString = true;
			this.lblIntro2.AutoEllipsis = true;
			this.lblIntro2.AutoSizeMode = LabelAutoSizeMode.Vertical;
			this.lblIntro2.Dock = DockStyle.Top;
			this.lblIntro2.Location = new Point(0, 13);
			this.lblIntro2.Name = Strings.DecodeString4(1169477321);
			this.lblIntro2.Padding = new Padding(0, 11, 0, 0);
			this.lblIntro2.Size = new Size(666, 37);
			this.lblIntro2.TabIndex = 2;
			this.lblIntro2.Text = Strings.DecodeString2(2134921607);
			// 
			// lblIntro1
			// 
			this.lblIntro1.AllowHtmlString = true;
			this.lblIntro1.AutoEllipsis = true;
			this.lblIntro1.AutoSizeMode = LabelAutoSizeMode.Vertical;
			this.lblIntro1.Dock = DockStyle.Top;
			this.lblIntro1.Location = new Point(0, 0);
			this.lblIntro1.Name = Strings.DecodeString(320167294);
			this.lblIntro1.Size = new Size(666, 13);
			this.lblIntro1.TabIndex = 1;
			this.lblIntro1.Text = Strings.DecodeString3(1512833282);
			// 
			// completionPage
			// 
			this.completionPage.Controls.Add(this.tlpMain);
			this.completionPage.Name = Strings.GetCachedString2(1875512584);
			this.completionPage.Size = new Size(666, 307);
			this.completionPage.Text = Strings.DecodeString3(1512833293);
			// 
			// ShortcutWizardForm
			// 
			this.Appearance.Font = new Font(Strings.GetDecodedString(257379980), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
			this.Appearance.Options.UseFont = true;
			this.AutoScaleDimensions = new SizeF(7F, 15F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(726, 469);
			this.Controls.Add(this.window);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject(Strings.DecodeString4(1169477326))));
			this.MaximizeBox = false;
			this.Name = Strings.DecryptString2(1569802030);
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = Strings.DecodeLiteral(703277231);
			this.tlpMain.ResumeLayout(false);
			this.tlpMain.PerformLayout();
			this.flpHotkey.ResumeLayout(false);
			this.flpHotkey.PerformLayout();
			this.tlpUrl.ResumeLayout(false);
			this.tlpUrl.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtUrl.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbxExistingLink.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFilename.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbxDependShortcut.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.window)).EndInit();
			this.window.ResumeLayout(false);
			this.welcomePage.ResumeLayout(false);
			this.completionPage.ResumeLayout(false);
			this.completionPage.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion
    }
}
