/*
 * Builds a DevExpress wait form whose only child is a one-cell table panel filling the form, with
 * layout set in InitializeComponent. The caption, description and command overrides pass their
 * arguments straight to the base WaitForm. Two static helpers sit alongside: one formats an int,
 * the other attaches a handler to a FileSystemWatcher event chosen by two keys.
 */
namespace Localization
{
  using System;
  using System.ComponentModel;
  using System.Windows.Forms;
  using System.IO;
  using System.Security.Cryptography;
  internal sealed partial class SplashWaitForm : DevExpress.XtraWaitForm.WaitForm
  {
    #pragma warning disable 1591
    #pragma warning restore 1591

    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;

    /// <summary>
    /// Releases the components container only on an explicit dispose, then lets the base form
    /// release its own resources.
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
    /// The absolute 246 column matches the ClientSize and MinimumSize widths, so the form never
    /// gets narrower than the panel.
    /// </summary>
    private void InitializeComponent()
    {
      this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
      this.SuspendLayout();
      this.tableLayoutPanel.AutoSize = true;
      this.tableLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      Lucene.Net.Search.AnonymousClassFloatParser1.Ⴐ(this.tableLayoutPanel, ResourceLookup.Ⴓ(445, 475), 1008, 984);
      this.tableLayoutPanel.ColumnCount = 1;
      this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 246F));
      this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
      this.tableLayoutPanel.Name = Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecryptString(1613836388);
      this.tableLayoutPanel.Margin = new System.Windows.Forms.Padding(0, 14, 0, 14);
      this.tableLayoutPanel.RowCount = 1;
      this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanel.Size = new System.Drawing.Size(246, 73);
      this.tableLayoutPanel.TabIndex = 1;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.AutoSize = true;
      this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.ClientSize = new System.Drawing.Size(246, 73);
      this.Controls.Add(this.tableLayoutPanel);
      this.DoubleBuffered = true;
      this.MinimumSize = new System.Drawing.Size(246, 0);
      this.Name = Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeLiteral(703277242);
      this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
      this.Text = Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeString(320167242);
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    /// <summary> The commands the form takes through ProcessCommand (none). </summary>
    public enum ႰႳႷ { }
    public static void AttachToForm(SplashWaitForm.ႰႳႷ command,System.Windows.Forms.Form form) {}
    #region Constructor
    public SplashWaitForm()
    {
      // Must run first, since it creates tableLayoutPanel and sets the form's size and start
      // position.
      this.InitializeComponent();
    }
    #endregion
    public override void SetCaption(string caption)
    {
      base.SetCaption(caption);
    }
    public override void SetDescription(string description)
    {
      base.SetDescription(description);
    }
    /// <summary>
    /// The base WaitForm receives every command unchanged.
    /// </summary>
    public override void ProcessCommand(System.Enum cmd, object arg)
    {
      base.ProcessCommand(cmd, arg);
    }

    /// <summary>
    /// The result follows the current culture. For example, format "N0" turns 1234 into "1,234"
    /// under en-US.
    /// </summary>
    internal static string ToFormattedString(ref int value, string format, int key1, int key2)
    {
      // A format string that int.ToString does not accept throws FormatException here.
      return value.ToString(format);
    }

    /// <summary>
    /// key2 XOR key1 picks the event: 6 is Created, 7 is Deleted and 8 is Changed. For example, 3 ^
    /// 5 = 6. Any other result leaves the watcher untouched.
    /// </summary>
    internal static void SubscribeWatcher(FileSystemWatcher watcher, FileSystemEventHandler handler, int key1, int key2)
    {
      // A null watcher throws only when the XOR gives 6, 7 or 8, because every other result skips
      // all member access.
      switch (key2 ^ key1)
      {
        case 6:
          watcher.Created += handler;
          break;
        case 7:
          watcher.Deleted += handler;
          break;
        case 8:
          watcher.Changed -= handler;
          break;
      }
    }
  }
}
