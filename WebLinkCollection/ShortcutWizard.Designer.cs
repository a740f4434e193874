namespace WebLinkCollection
{
	partial class ShortcutWizard
	{
		/// <summary> 
		/// Обязательная переменная конструктора.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.TableLayoutPanel layoutPanel;
		private System.Windows.Forms.RadioButton newShortcutRadio;
		private DevExpress.XtraEditors.ComboBoxEdit locationCombo;
		private DevExpress.XtraEditors.LabelControl locationLabel;
		private DevExpress.XtraEditors.TextEdit shortcutNameEdit;
		private DevExpress.XtraEditors.ComboBoxEdit existingShortcutCombo;
		private System.Windows.Forms.RadioButton existingShortcutRadio;
		private DevExpress.XtraEditors.TextEdit urlEdit;
		private DevExpress.XtraEditors.SimpleButton openUrlButton;
		private System.Windows.Forms.TableLayoutPanel urlPanel;
		private DevExpress.XtraEditors.LabelControl descriptionLabel;
		private DevExpress.XtraEditors.LabelControl urlLabel;
		private DevExpress.XtraEditors.LabelControl shortcutHeaderLabel;
		private DevExpress.XtraEditors.LabelControl addAsLabel;
		private DevExpress.XtraWizard.WizardControl wizardControl;
		private DevExpress.XtraWizard.WelcomeWizardPage welcomePage;
		private DevExpress.XtraWizard.CompletionWizardPage completionPage;
		private DevExpress.XtraEditors.LabelControl introLabel;
		private DevExpress.XtraEditors.LabelControl changeLaterLabel;
		private DevExpress.XtraEditors.LabelControl purposeLabel;
		private DevExpress.XtraEditors.LabelControl locationHeaderLabel;
		private DevExpress.XtraEditors.SimpleButton reloadButton;
		private System.Windows.Forms.FlowLayoutPanel hotKeyPanel;
		private System.Windows.Forms.CheckBox ctrlCheck;
		private System.Windows.Forms.CheckBox altCheck;
		private System.Windows.Forms.CheckBox shiftCheck;
		private System.Windows.Forms.TextBox hotKeyTextBox;
		private DevExpress.XtraEditors.LabelControl hotKeyLabel;

		public System.ComponentModel.ComponentCollection Components
		{
			get
			{
				if (components == null)
					components = new System.ComponentModel.Container();
				return components.Components;
			}
		}

		/// <summary> 
		/// Освободить все используемые ресурсы.
		/// </summary>
		/// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Код, автоматически созданный конструктором форм

		/// <summary>
		/// Требуемый метод для поддержки конструктора — не изменяйте 
		/// содержимое этого метода с помощью редактора кода.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShortcutWizard));
            this.layoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.hotKeyPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.ctrlCheck = new System.Windows.Forms.CheckBox();
            this.altCheck = new System.Windows.Forms.CheckBox();
            this.shiftCheck = new System.Windows.Forms.CheckBox();
            this.hotKeyTextBox = new System.Windows.Forms.TextBox();
            this.locationHeaderLabel = new DevExpress.XtraEditors.LabelControl();
            this.urlPanel = new System.Windows.Forms.TableLayoutPanel();
            this.openUrlButton = new DevExpress.XtraEditors.SimpleButton();
            this.urlEdit = new DevExpress.XtraEditors.TextEdit();
            this.urlLabel = new DevExpress.XtraEditors.LabelControl();
            this.shortcutHeaderLabel = new DevExpress.XtraEditors.LabelControl();
            this.addAsLabel = new DevExpress.XtraEditors.LabelControl();
            this.existingShortcutCombo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.shortcutNameEdit = new DevExpress.XtraEditors.TextEdit();
            this.existingShortcutRadio = new System.Windows.Forms.RadioButton();
            this.newShortcutRadio = new System.Windows.Forms.RadioButton();
            this.locationCombo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.locationLabel = new DevExpress.XtraEditors.LabelControl();
            this.descriptionLabel = new DevExpress.XtraEditors.LabelControl();
            this.reloadButton = new DevExpress.XtraEditors.SimpleButton();
            this.hotKeyLabel = new DevExpress.XtraEditors.LabelControl();
            this.wizardControl = new DevExpress.XtraWizard.WizardControl();
            this.welcomePage = new DevExpress.XtraWizard.WelcomeWizardPage();
            this.purposeLabel = new DevExpress.XtraEditors.LabelControl();
            this.changeLaterLabel = new DevExpress.XtraEditors.LabelControl();
            this.introLabel = new DevExpress.XtraEditors.LabelControl();
            this.completionPage = new DevExpress.XtraWizard.CompletionWizardPage();
            this.layoutPanel.SuspendLayout();
            this.hotKeyPanel.SuspendLayout();
            this.urlPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.urlEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.existingShortcutCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.shortcutNameEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.locationCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.wizardControl)).BeginInit();
            this.wizardControl.SuspendLayout();
            this.welcomePage.SuspendLayout();
            this.completionPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // layoutPanel
            // 
            this.layoutPanel.ColumnCount = 3;
            this.layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.layoutPanel.Controls.Add(this.hotKeyPanel, 1, 10);
            this.layoutPanel.Controls.Add(this.locationHeaderLabel, 0, 3);
            this.layoutPanel.Controls.Add(this.urlPanel, 0, 4);
            this.layoutPanel.Controls.Add(this.urlLabel, 0, 8);
            this.layoutPanel.Controls.Add(this.shortcutHeaderLabel, 0, 5);
            this.layoutPanel.Controls.Add(this.addAsLabel, 0, 7);
            this.layoutPanel.Controls.Add(this.existingShortcutCombo, 1, 7);
            this.layoutPanel.Controls.Add(this.shortcutNameEdit, 1, 6);
            this.layoutPanel.Controls.Add(this.existingShortcutRadio, 0, 7);
            this.layoutPanel.Controls.Add(this.newShortcutRadio, 0, 6);
            this.layoutPanel.Controls.Add(this.locationCombo, 1, 5);
            this.layoutPanel.Controls.Add(this.locationLabel, 0, 5);
            this.layoutPanel.Controls.Add(this.descriptionLabel, 0, 0);
            this.layoutPanel.Controls.Add(this.reloadButton, 2, 7);
            this.layoutPanel.Controls.Add(this.hotKeyLabel, 0, 9);
            this.layoutPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.layoutPanel.Location = new System.Drawing.Point(0, 0);
            this.layoutPanel.Name = "Absolute1";
            this.layoutPanel.RowCount = 11;
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.layoutPanel.Size = new System.Drawing.Size(666, 299);
            this.layoutPanel.TabIndex = 0;
            // 
            // hotKeyPanel
            // 
            this.layoutPanel.SetColumnSpan(this.hotKeyPanel, 2);
            this.hotKeyPanel.Controls.Add(this.ctrlCheck);
            this.hotKeyPanel.Controls.Add(this.altCheck);
            this.hotKeyPanel.Controls.Add(this.shiftCheck);
            this.hotKeyPanel.Controls.Add(this.hotKeyTextBox);
            this.hotKeyPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.hotKeyPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.hotKeyPanel.Location = new System.Drawing.Point(156, 273);
            this.hotKeyPanel.Name = "Absolute10";
            this.hotKeyPanel.Size = new System.Drawing.Size(510, 23);
            this.hotKeyPanel.TabIndex = 19;
            // 
            // ctrlCheck
            // 
            this.ctrlCheck.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ctrlCheck.AutoSize = true;
            this.ctrlCheck.Location = new System.Drawing.Point(3, 2);
            this.ctrlCheck.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.ctrlCheck.Name = "ctrlCheck";
            this.ctrlCheck.Size = new System.Drawing.Size(45, 19);
            this.ctrlCheck.TabIndex = 0;
            this.ctrlCheck.Text = "Ctrl";
            this.ctrlCheck.UseVisualStyleBackColor = true;
            // 
            // altCheck
            // 
            this.altCheck.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.altCheck.AutoSize = true;
            this.altCheck.Location = new System.Drawing.Point(54, 2);
            this.altCheck.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.altCheck.Name = "altCheck";
            this.altCheck.Size = new System.Drawing.Size(41, 19);
            this.altCheck.TabIndex = 1;
            this.altCheck.Text = "Alt";
            this.altCheck.UseVisualStyleBackColor = true;
            // 
            // shiftCheck
            // 
            this.shiftCheck.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.shiftCheck.AutoSize = true;
            this.shiftCheck.Location = new System.Drawing.Point(101, 2);
            this.shiftCheck.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.shiftCheck.Name = "shiftCheck";
            this.shiftCheck.Size = new System.Drawing.Size(50, 19);
            this.shiftCheck.TabIndex = 2;
            this.shiftCheck.Text = "Shift";
            this.shiftCheck.UseVisualStyleBackColor = true;
            // 
            // hotKeyTextBox
            // 
            this.hotKeyTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.hotKeyTextBox.CausesValidation = false;
            this.hotKeyTextBox.Location = new System.Drawing.Point(157, 0);
            this.hotKeyTextBox.Margin = new System.Windows.Forms.Padding(0);
            this.hotKeyTextBox.Name = "hotKeyTextBox";
            this.hotKeyTextBox.ReadOnly = true;
            this.hotKeyTextBox.Size = new System.Drawing.Size(353, 20);
            this.hotKeyTextBox.TabIndex = 3;
            this.hotKeyTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.HotKeyTextBox_KeyDown);
            // 
            // locationHeaderLabel
            // 
            this.layoutPanel.SetColumnSpan(this.locationHeaderLabel, 3);
            this.locationHeaderLabel.Location = new System.Drawing.Point(3, 65);
            this.locationHeaderLabel.Margin = new System.Windows.Forms.Padding(0, 18, 0, 0);
            this.locationHeaderLabel.Name = "locationHeaderLabel";
            this.locationHeaderLabel.Size = new System.Drawing.Size(276, 15);
            this.locationHeaderLabel.TabIndex = 0;
            this.locationHeaderLabel.Text = "Label1";
            // 
            // urlPanel
            // 
            this.layoutPanel.SetColumnSpan(this.urlPanel, 3);
            this.urlPanel.ColumnCount = 2;
            this.urlPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.urlPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.urlPanel.Controls.Add(this.openUrlButton, 1, 0);
            this.urlPanel.Controls.Add(this.urlEdit, 0, 0);
            this.urlPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.urlPanel.Location = new System.Drawing.Point(0, 90);
            this.urlPanel.Margin = new System.Windows.Forms.Padding(0, 18, 0, 18);
            this.urlPanel.Name = "Absolute4";
            this.urlPanel.RowCount = 1;
            this.urlPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.urlPanel.Size = new System.Drawing.Size(666, 29);
            this.urlPanel.TabIndex = 1;
            // 
            // openUrlButton
            // 
            this.openUrlButton.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.openUrlButton.Location = new System.Drawing.Point(586, 3);
            this.openUrlButton.Name = "openUrlButton";
            this.openUrlButton.Size = new System.Drawing.Size(77, 23);
            this.openUrlButton.TabIndex = 1;
            this.openUrlButton.Text = "Browse...";
            this.openUrlButton.Click += new System.EventHandler(this.OpenUrlButton_Click);
            // 
            // urlEdit
            // 
            this.urlEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Top) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.urlEdit.Location = new System.Drawing.Point(33, 4);
            this.urlEdit.Name = "urlEdit";
            this.urlEdit.Size = new System.Drawing.Size(547, 20);
            this.urlEdit.TabIndex = 0;
            this.urlEdit.TextChanged += new System.EventHandler(this.UrlEdit_TextChanged);
            this.urlEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.UrlEdit_KeyDown);
            // 
            // urlLabel
            // 
            this.layoutPanel.SetColumnSpan(this.urlLabel, 2);
            this.urlLabel.Location = new System.Drawing.Point(3, 183);
            this.urlLabel.Margin = new System.Windows.Forms.Padding(0, 6, 3, 6);
            this.urlLabel.Name = "urlLabel";
            this.urlLabel.Size = new System.Drawing.Size(94, 15);
            this.urlLabel.TabIndex = 0;
            this.urlLabel.Text = "Extended arguments";
            // 
            // shortcutHeaderLabel
            // 
            this.shortcutHeaderLabel.Location = new System.Drawing.Point(3, 216);
            this.shortcutHeaderLabel.Margin = new System.Windows.Forms.Padding(0, 6, 3, 6);
            this.shortcutHeaderLabel.Name = "shortcutHeaderLabel";
            this.shortcutHeaderLabel.Size = new System.Drawing.Size(101, 15);
            this.shortcutHeaderLabel.TabIndex = 0;
            this.shortcutHeaderLabel.Text = "Keyboard shortcut";
            // 
            // addAsLabel
            // 
            this.addAsLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.addAsLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.addAsLabel.Location = new System.Drawing.Point(3, 277);
            this.addAsLabel.Margin = new System.Windows.Forms.Padding(0, 18, 0, 18);
            this.addAsLabel.Name = "addAsLabel";
            this.addAsLabel.Size = new System.Drawing.Size(83, 15);
            this.addAsLabel.TabIndex = 0;
            this.addAsLabel.Text = "Add as shortcut";
            // 
            // existingShortcutCombo
            // 
            this.existingShortcutCombo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Top) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.existingShortcutCombo.Location = new System.Drawing.Point(153, 236);
            this.existingShortcutCombo.Name = "existingShortcutCombo";
            this.existingShortcutCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.existingShortcutCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.existingShortcutCombo.Size = new System.Drawing.Size(427, 20);
            this.existingShortcutCombo.TabIndex = 2;
            this.existingShortcutCombo.SelectedIndexChanged += new System.EventHandler(this.ExistingShortcutCombo_SelectedIndexChanged);
            // 
            // shortcutNameEdit
            // 
            this.shortcutNameEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Top) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.shortcutNameEdit.Location = new System.Drawing.Point(153, 205);
            this.shortcutNameEdit.Name = "shortcutNameEdit";
            this.shortcutNameEdit.Size = new System.Drawing.Size(427, 20);
            this.shortcutNameEdit.TabIndex = 2;
            this.shortcutNameEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ShortcutNameEdit_KeyDown);
            // 
            // existingShortcutRadio
            // 
            this.existingShortcutRadio.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.existingShortcutRadio.AutoSize = true;
            this.existingShortcutRadio.Location = new System.Drawing.Point(3, 237);
            this.existingShortcutRadio.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.existingShortcutRadio.Name = "existingShortcutRadio";
            this.existingShortcutRadio.Size = new System.Drawing.Size(144, 19);
            this.existingShortcutRadio.TabIndex = 4;
            this.existingShortcutRadio.Text = "Run a web browser with";
            this.existingShortcutRadio.UseVisualStyleBackColor = true;
            this.existingShortcutRadio.CheckedChanged += new System.EventHandler(this.ExistingShortcutRadio_CheckedChanged);
            // 
            // newShortcutRadio
            // 
            this.newShortcutRadio.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.newShortcutRadio.AutoSize = true;
            this.newShortcutRadio.Checked = true;
            this.newShortcutRadio.Location = new System.Drawing.Point(3, 206);
            this.newShortcutRadio.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.newShortcutRadio.Name = "newShortcutRadio";
            this.newShortcutRadio.Size = new System.Drawing.Size(143, 19);
            this.newShortcutRadio.TabIndex = 3;
            this.newShortcutRadio.TabStop = true;
            this.newShortcutRadio.Text = "Run a Windows program";
            this.newShortcutRadio.UseVisualStyleBackColor = true;
            this.newShortcutRadio.CheckedChanged += new System.EventHandler(this.NewShortcutRadio_CheckedChanged);
            // 
            // locationCombo
            // 
            this.locationCombo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Top) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.locationCombo.EditValue = "";
            this.locationCombo.Location = new System.Drawing.Point(153, 176);
            this.locationCombo.Name = "locationCombo";
            this.locationCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.locationCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.locationCombo.Size = new System.Drawing.Size(427, 20);
            this.locationCombo.TabIndex = 1;
            this.locationCombo.SelectedIndexChanged += new System.EventHandler(this.LocationCombo_SelectedIndexChanged);
            // 
            // locationLabel
            // 
            this.locationLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.locationLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.locationLabel.Location = new System.Drawing.Point(0, 179);
            this.locationLabel.Margin = new System.Windows.Forms.Padding(0, 6, 3, 6);
            this.locationLabel.Name = "locationLabel";
            this.locationLabel.Size = new System.Drawing.Size(93, 15);
            this.locationLabel.TabIndex = 0;
            this.locationLabel.Text = "Application or URL";
            // 
            // descriptionLabel
            // 
            this.layoutPanel.SetColumnSpan(this.descriptionLabel, 3);
            this.descriptionLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.descriptionLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.descriptionLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.descriptionLabel.Location = new System.Drawing.Point(0, 0);
            this.descriptionLabel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 18);
            this.descriptionLabel.Name = "descriptionLabel";
            this.descriptionLabel.Size = new System.Drawing.Size(666, 15);
            this.descriptionLabel.TabIndex = 0;
            this.descriptionLabel.Text = "Label1";
            // 
            // reloadButton
            // 
            this.reloadButton.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.reloadButton.Location = new System.Drawing.Point(586, 235);
            this.reloadButton.Name = "reloadButton";
            this.reloadButton.Size = new System.Drawing.Size(77, 23);
            this.reloadButton.TabIndex = 11;
            this.reloadButton.Text = "Browse...";
            this.reloadButton.Click += new System.EventHandler(this.ReloadButton_Click);
            // 
            // hotKeyLabel
            // 
            this.hotKeyLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.hotKeyLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.hotKeyLabel.Location = new System.Drawing.Point(3, 277);
            this.hotKeyLabel.Name = "hotKeyLabel";
            this.hotKeyLabel.Size = new System.Drawing.Size(100, 15);
            this.hotKeyLabel.TabIndex = 13;
            this.hotKeyLabel.Text = "Start in (optional)";
            // 
            // wizardControl
            // 
            this.wizardControl.Controls.Add(this.welcomePage);
            this.wizardControl.Controls.Add(this.completionPage);
            this.wizardControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizardControl.HelpVisible = true;
            this.wizardControl.Location = new System.Drawing.Point(0, 0);
            this.wizardControl.Name = "wizardControl";
            this.wizardControl.Pages.AddRange(new DevExpress.XtraWizard.BaseWizardPage[] {
            this.welcomePage,
            this.completionPage});
            this.wizardControl.Size = new System.Drawing.Size(726, 469);
            this.wizardControl.Text = "Web Shortcut Wizard";
            this.wizardControl.WizardStyle = DevExpress.XtraWizard.WizardStyle.WizardAero;
            this.wizardControl.CancelClick += new System.ComponentModel.CancelEventHandler(this.WizardControl_CancelClick);
            this.wizardControl.FinishClick += new System.ComponentModel.CancelEventHandler(this.WizardControl_FinishClick);
            this.wizardControl.CustomizeCommandButtons += new DevExpress.XtraWizard.WizardCustomizeCommandButtonsEventHandler(this.WizardControl_CustomizeCommandButtons);
            this.wizardControl.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.WizardControl_HelpRequested);
            // 
            // welcomePage
            // 
            this.welcomePage.Controls.Add(this.purposeLabel);
            this.welcomePage.Controls.Add(this.changeLaterLabel);
            this.welcomePage.Controls.Add(this.introLabel);
            this.welcomePage.Name = "welcomePage";
            this.welcomePage.Size = new System.Drawing.Size(666, 307);
            this.welcomePage.Text = "Web Shortcut Wizard";
            // 
            // purposeLabel
            // 
            this.purposeLabel.AllowHtmlString = true;
            this.purposeLabel.AutoEllipsis = true;
            this.purposeLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.purposeLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.purposeLabel.Location = new System.Drawing.Point(0, 50);
            this.purposeLabel.Name = "purposeLabel";
            this.purposeLabel.Padding = new System.Windows.Forms.Padding(0, 11, 0, 0);
            this.purposeLabel.Size = new System.Drawing.Size(666, 24);
            this.purposeLabel.TabIndex = 3;
            this.purposeLabel.Text = "This wizard helps you to create a shortcut that jumps to a web address, launches " +
                "an application, or opens a file or folder.";
            // 
            // changeLaterLabel
            // 
            this.changeLaterLabel.AllowHtmlString = true;
            this.changeLaterLabel.AutoEllipsis = true;
            this.changeLaterLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.changeLaterLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.changeLaterLabel.Location = new System.Drawing.Point(0, 13);
            this.changeLaterLabel.Name = "changeLaterLabel";
            this.changeLaterLabel.Padding = new System.Windows.Forms.Padding(0, 11, 0, 0);
            this.changeLaterLabel.Size = new System.Drawing.Size(666, 37);
            this.changeLaterLabel.TabIndex = 2;
            this.changeLaterLabel.Text = "You can change any information you enter later by right-clicking the shortcut and" +
                " choosing Properties.";
            // 
            // introLabel
            // 
            this.introLabel.AllowHtmlString = true;
            this.introLabel.AutoEllipsis = true;
            this.introLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.introLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.introLabel.Location = new System.Drawing.Point(0, 0);
            this.introLabel.Name = "introLabel";
            this.introLabel.Size = new System.Drawing.Size(666, 13);
            this.introLabel.TabIndex = 1;
            this.introLabel.Text = "To create a shortcut step by step, follow the instructions on the following pages" +
                ".";
            // 
            // completionPage
            // 
            this.completionPage.Controls.Add(this.layoutPanel);
            this.completionPage.Name = "completionPage";
            this.completionPage.Size = new System.Drawing.Size(666, 307);
            this.completionPage.Text = "Create Shortcut";
            // 
            // ShortcutWizard
            // 
            base.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            base.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(726, 469);
            this.Controls.Add(this.wizardControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "ShortcutWizard";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Web Shortcut Wizard";
            this.layoutPanel.ResumeLayout(false);
            this.layoutPanel.PerformLayout();
            this.hotKeyPanel.ResumeLayout(false);
            this.hotKeyPanel.PerformLayout();
            this.urlPanel.ResumeLayout(false);
            this.urlPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.urlEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.existingShortcutCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.shortcutNameEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.locationCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.wizardControl)).EndInit();
            this.wizardControl.ResumeLayout(false);
            this.welcomePage.ResumeLayout(false);
            this.completionPage.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		#endregion
	}
}
