using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using CALVETO.Localization;

using DevExpress.XtraEditors;

namespace WebLinkCollection
{
	/// <summary>
	/// Picks the code page a URL placeholder's value is encoded in: the first row (0) means the
	/// default encoding, the others are the encodings the system knows. Result is the chosen code
	/// page once the dialog closes with OK.
	/// </summary>
	internal sealed class EncodingForm : XtraForm
	{
		private readonly ListBox list = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };
		private readonly SimpleButton okButton = new SimpleButton { Text = "OK", DialogResult = DialogResult.OK };
		private readonly SimpleButton cancelButton = new SimpleButton { Text = "Cancel", DialogResult = DialogResult.Cancel };
		private readonly int[] codepages;

		public EncodingForm(int codepage)
		{
			Result = codepage;

			var encodings = Encoding.GetEncodings().OrderBy(info => info.DisplayName).ToArray();
			codepages = new[] { 0 }.Concat(encodings.Select(info => info.CodePage)).ToArray();
			list.Items.Add(LocalizationHelper.Localize("Default", 0, 0));
			foreach (var info in encodings)
				list.Items.Add(info.DisplayName + " (" + info.Name + ")");
			int index = Array.IndexOf(codepages, codepage);
			list.SelectedIndex = index < 0 ? 0 : index;
			list.DoubleClick += (s, e) => { if (list.SelectedIndex >= 0) { DialogResult = DialogResult.OK; Close(); } };

			var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36, Padding = new Padding(6) };
			buttons.Controls.Add(cancelButton);
			buttons.Controls.Add(okButton);

			Text = LocalizationHelper.Localize("Encoding", 0, 0);
			FormBorderStyle = FormBorderStyle.SizableToolWindow;
			StartPosition = FormStartPosition.CenterParent;
			ShowInTaskbar = false;
			ClientSize = new System.Drawing.Size(320, 360);
			Controls.Add(list);
			Controls.Add(buttons);
			AcceptButton = okButton;
			CancelButton = cancelButton;
			FormClosing += (s, e) => { if (DialogResult == DialogResult.OK && list.SelectedIndex >= 0) Result = codepages[list.SelectedIndex]; };
		}

		/// <summary> The chosen code page (0: the default encoding). </summary>
		public int Result { get; private set; }
	}
}
