using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Microsoft.WindowsAPICodePack.Shell.PropertySystem;
using System.ComponentModel;
using System.Windows.Forms;
using ShellProperties = Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties;

namespace Localization
{
  internal sealed partial class OpenUrlForm
  {
    private System.ComponentModel.IContainer components = null;
    private TableLayoutPanel tlpMain;
    private PanelControl pnCenter;
    private TableLayoutPanel tlpButtons;
    private SimpleButton btnCancel;
    private SubstitutionPanel _selectTextControl;
    private ComboBoxEdit cboxCurrentURL;
    private PanelControl pnTop;
    private DevExpress.XtraEditors.DropDownButton btnNext;
    private DevExpress.XtraBars.PopupMenu _PopupMenu;
    private LabelControl _lbtxtCurrentURL;
    private BarAndDockingController barAndDockingController1;
    private DevExpress.XtraBars.BarManager BarManager;
    private DevExpress.XtraBars.BarDockControl barDockControl1;
    private DevExpress.XtraBars.BarDockControl barDockControl2;
    private DevExpress.XtraBars.BarDockControl barDockControl3;
    private DevExpress.XtraBars.BarDockControl barDockControl4;
    private Label label1;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing) {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      components = new System.ComponentModel.Container();
      ComponentResourceManager resources = new(typeof(OpenUrlForm));
      tlpMain = new TableLayoutPanel();
      cboxCurrentURL = new ComboBoxEdit();
      _lbtxtCurrentURL = new LabelControl();
      pnCenter = new PanelControl();
      tlpButtons = new TableLayoutPanel();
      btnCancel = new SimpleButton();
      btnNext = new DevExpress.XtraEditors.DropDownButton();
      _PopupMenu = new DevExpress.XtraBars.PopupMenu(components);
      BarManager = new DevExpress.XtraBars.BarManager(components);
      barAndDockingController1 = new BarAndDockingController(components);
      barDockControl1 = new DevExpress.XtraBars.BarDockControl();
      barDockControl2 = new DevExpress.XtraBars.BarDockControl();
      barDockControl3 = new DevExpress.XtraBars.BarDockControl();
      barDockControl4 = new DevExpress.XtraBars.BarDockControl();
      pnTop = new PanelControl();
      _selectTextControl = new SubstitutionPanel();
      label1 = new Label();
      tlpMain.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)cboxCurrentURL.Properties).BeginInit();
      ((System.ComponentModel.ISupportInitialize)pnCenter).BeginInit();
      pnCenter.SuspendLayout();
      tlpButtons.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)_PopupMenu).BeginInit();
      ((System.ComponentModel.ISupportInitialize)BarManager).BeginInit();
      ((System.ComponentModel.ISupportInitialize)barAndDockingController1).BeginInit();
      ((System.ComponentModel.ISupportInitialize)pnTop).BeginInit();
      pnTop.SuspendLayout();
      SuspendLayout();
      // 
      // tlpMain
      // 
      tlpMain.AutoSize = true;
      tlpMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      tlpMain.ColumnCount = 2;
      tlpMain.ColumnStyles.Add(new ColumnStyle());
      tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
      tlpMain.Controls.Add(cboxCurrentURL, 1, 0);
      tlpMain.Controls.Add(_lbtxtCurrentURL, 0, 0);
      tlpMain.Dock = DockStyle.Top;
      tlpMain.Location = new System.Drawing.Point(24, 24);
      tlpMain.Name = "tlpMain";
      tlpMain.RowCount = 1;
      tlpMain.RowStyles.Add(new RowStyle());
      tlpMain.Size = new System.Drawing.Size(553, 26);
      tlpMain.TabIndex = 0;
      // 
      // cboxCurrentURL
      // 
      cboxCurrentURL.Anchor = AnchorStyles.Left | AnchorStyles.Right;
      cboxCurrentURL.EnterMoveNextControl = true;
      cboxCurrentURL.Location = new System.Drawing.Point(39, 3);
      cboxCurrentURL.Name = "cboxCurrentURL";
      cboxCurrentURL.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
      cboxCurrentURL.Size = new System.Drawing.Size(511, 20);
      cboxCurrentURL.TabIndex = 0;
      cboxCurrentURL.EditValueChanged += cboxCurrentURL_EditValueChanged;
      // 
      // _lbtxtCurrentURL
      // 
      _lbtxtCurrentURL.Anchor = AnchorStyles.Left;
      _lbtxtCurrentURL.Location = new System.Drawing.Point(3, 6);
      _lbtxtCurrentURL.Margin = new Padding(3, 3, 10, 3);
      _lbtxtCurrentURL.Name = "_lbtxtCurrentURL";
      _lbtxtCurrentURL.Size = new System.Drawing.Size(23, 13);
      _lbtxtCurrentURL.TabIndex = 1;
      _lbtxtCurrentURL.Text = "URL:";
      // 
      // pnCenter
      // 
      pnCenter.AutoSize = true;
      pnCenter.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      pnCenter.BorderStyle = BorderStyles.NoBorder;
      pnCenter.Controls.Add(tlpMain);
      pnCenter.Dock = DockStyle.Top;
      pnCenter.Location = new System.Drawing.Point(0, 0);
      pnCenter.Margin = new Padding(0);
      pnCenter.Name = "pnCenter";
      pnCenter.Padding = new Padding(24, 24, 17, 2);
      pnCenter.Size = new System.Drawing.Size(594, 52);
      pnCenter.TabIndex = 2;
      // 
      // tlpButtons
      // 
      tlpButtons.AutoSize = true;
      tlpButtons.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      tlpButtons.BackColor = System.Drawing.Color.FromArgb(235, 236, 239);
      tlpButtons.ColumnCount = 3;
      tlpButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
      tlpButtons.ColumnStyles.Add(new ColumnStyle());
      tlpButtons.ColumnStyles.Add(new ColumnStyle());
      tlpButtons.Controls.Add(btnCancel, 2, 0);
      tlpButtons.Controls.Add(btnNext, 1, 0);
      tlpButtons.Dock = DockStyle.Bottom;
      tlpButtons.Location = new System.Drawing.Point(0, 88);
      tlpButtons.Name = "tlpButtons";
      tlpButtons.RowCount = 1;
      tlpButtons.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
      tlpButtons.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
      tlpButtons.Size = new System.Drawing.Size(594, 48);
      tlpButtons.TabIndex = 1;
      // 
      // btnCancel
      // 
      btnCancel.Anchor = AnchorStyles.Right;
      btnCancel.Appearance.Font = new System.Drawing.Font(ShellProperties.PropertySystemCommunication.DecodeString3(1512833407), 9F);
      btnCancel.Appearance.Options.UseFont = true;
      btnCancel.DialogResult = DialogResult.Cancel;
      btnCancel.Location = new System.Drawing.Point(498, 12);
      btnCancel.LookAndFeel.SkinName = ShellProperties.PropertySystemCommunication.GetCachedString2(1875512783);
      btnCancel.LookAndFeel.UseDefaultLookAndFeel = false;
      btnCancel.Margin = new Padding(8, 12, 20, 12);
      btnCancel.Name = "btnCancel";
      btnCancel.Size = new System.Drawing.Size(76, 24);
      btnCancel.TabIndex = 1;
      btnCancel.Text = "&Cancel";
      btnCancel.Click += btncan_Click;
      // 
      // btnNext
      // 
      btnNext.Anchor = AnchorStyles.Right;
      btnNext.DialogResult = DialogResult.OK;
      btnNext.DropDownControl = _PopupMenu;
      btnNext.Location = new System.Drawing.Point(392, 12);
      btnNext.LookAndFeel.SkinName = ShellProperties.PropertySystemCommunication.DecodeString3(1512833412);
      btnNext.LookAndFeel.UseDefaultLookAndFeel = false;
      btnNext.Name = "btnNext";
      btnNext.Size = new System.Drawing.Size(95, 24);
      btnNext.TabIndex = 2;
      btnNext.Text = "&Probe";
      btnNext.Click += btnNext_Click;
      // 
      // _PopupMenu
      // 
      _PopupMenu.Manager = BarManager;
      _PopupMenu.Name = "_PopupMenu";
      // 
      // BarManager
      // 
      BarManager.AllowCustomization = false;
      BarManager.AllowQuickCustomization = false;
      BarManager.AllowShowToolbarsPopup = false;
      BarManager.Controller = barAndDockingController1;
      BarManager.DockControls.Add(barDockControl1);
      BarManager.DockControls.Add(barDockControl2);
      BarManager.DockControls.Add(barDockControl3);
      BarManager.DockControls.Add(barDockControl4);
      BarManager.Form = this;
      BarManager.MaxItemId = 1;
      // 
      // barAndDockingController1
      // 
      barAndDockingController1.LookAndFeel.SkinName = "Microsoft Visual Studio 2013 White UIAero";
      barAndDockingController1.LookAndFeel.UseDefaultLookAndFeel = false;
      // 
      // barDockControl1
      // 
      barDockControl1.CausesValidation = false;
      barDockControl1.Dock = DockStyle.Top;
      barDockControl1.Location = new System.Drawing.Point(0, 0);
      barDockControl1.Size = new System.Drawing.Size(594, 0);
      // 
      // barDockControl2
      // 
      barDockControl2.CausesValidation = false;
      barDockControl2.Dock = DockStyle.Bottom;
      barDockControl2.Location = new System.Drawing.Point(0, 136);
      barDockControl2.Size = new System.Drawing.Size(594, 0);
      // 
      // barDockControl3
      // 
      barDockControl3.CausesValidation = false;
      barDockControl3.Dock = DockStyle.Left;
      barDockControl3.Location = new System.Drawing.Point(0, 0);
      barDockControl3.Size = new System.Drawing.Size(0, 136);
      // 
      // barDockControl4
      // 
      barDockControl4.CausesValidation = false;
      barDockControl4.Dock = DockStyle.Right;
      barDockControl4.Location = new System.Drawing.Point(594, 0);
      barDockControl4.Size = new System.Drawing.Size(0, 136);
      // 
      // pnTop
      // 
      pnTop.Appearance.BackColor = System.Drawing.SystemColors.Window;
      pnTop.Appearance.Options.UseBackColor = true;
      pnTop.AutoSize = true;
      pnTop.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      pnTop.BorderStyle = BorderStyles.NoBorder;
      pnTop.Controls.Add(_selectTextControl);
      pnTop.Dock = DockStyle.Top;
      pnTop.Location = new System.Drawing.Point(0, 52);
      pnTop.Margin = new Padding(0);
      pnTop.Name = "pnTop";
      pnTop.Padding = new Padding(24, 0, 17, 24);
      pnTop.Size = new System.Drawing.Size(594, 28);
      pnTop.TabIndex = 0;
      // 
      // _selectTextControl
      // 
      _selectTextControl.Appearance.BackColor = System.Drawing.SystemColors.Window;
      _selectTextControl.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
      _selectTextControl.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
      _selectTextControl.Appearance.Options.UseBackColor = true;
      _selectTextControl.Appearance.Options.UseFont = true;
      _selectTextControl.AutoSize = true;
      _selectTextControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      _selectTextControl.SetSelectedIndex(0);
      _selectTextControl.Dock = DockStyle.Top;
      _selectTextControl.Location = new System.Drawing.Point(24, 0);
      _selectTextControl.MinimumSize = new System.Drawing.Size(200, 0);
      _selectTextControl.Name = "_selectTextControl";
      _selectTextControl.Padding = new Padding(6, 2, 3, 2);
      _selectTextControl.Size = new System.Drawing.Size(553, 4);
      _selectTextControl.TabIndex = 0;
      // 
      // label1
      // 
      label1.BackColor = System.Drawing.Color.FromArgb(225, 225, 230);
      label1.Dock = DockStyle.Bottom;
      label1.Location = new System.Drawing.Point(0, 87);
      label1.Name = "label1";
      label1.Size = new System.Drawing.Size(594, 1);
      label1.TabIndex = 7;
      // 
      // OpenUrlForm
      // 
      AcceptButton = btnNext;
      Appearance.BackColor = System.Drawing.SystemColors.Window;
      Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
      Appearance.Options.UseBackColor = true;
      Appearance.Options.UseFont = true;
      AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
      AutoScaleMode = AutoScaleMode.Font;
      AutoSize = true;
      AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      CancelButton = btnCancel;
      ClientSize = new System.Drawing.Size(594, 136);
      Controls.Add(label1);
      Controls.Add(pnTop);
      Controls.Add(pnCenter);
      Controls.Add(tlpButtons);
      Controls.Add(barDockControl3);
      Controls.Add(barDockControl4);
      Controls.Add(barDockControl2);
      Controls.Add(barDockControl1);
      FormBorderStyle = FormBorderStyle.FixedDialog;
      Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
      MaximizeBox = false;
      MinimumSize = new System.Drawing.Size(600, 155);
      Name = "OpenUrlForm";
      StartPosition = FormStartPosition.CenterScreen;
      Text = "New Universal Link Analyzer";
      tlpMain.ResumeLayout(false);
      tlpMain.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)cboxCurrentURL.Properties).EndInit();
      ((System.ComponentModel.ISupportInitialize)pnCenter).EndInit();
      pnCenter.ResumeLayout(false);
      pnCenter.PerformLayout();
      tlpButtons.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)_PopupMenu).EndInit();
      ((System.ComponentModel.ISupportInitialize)BarManager).EndInit();
      ((System.ComponentModel.ISupportInitialize)barAndDockingController1).EndInit();
      ((System.ComponentModel.ISupportInitialize)pnTop).EndInit();
      pnTop.ResumeLayout(false);
      pnTop.PerformLayout();
      ResumeLayout(false);
      PerformLayout();
    }

    #endregion
  }
}
