using System;
using System.ComponentModel;
using System.Windows.Forms;

using DevExpress.XtraEditors;

namespace Localization
{
	/// <summary>
	/// The URL template box of the web-service dialog (EditLinkForm): one text editor filling the
	/// panel; Text is the template, with its {placeholders}.
	/// </summary>
	internal sealed class ValueSourcePanel : XtraUserControl
	{
		private readonly TextEdit valueEdit = new TextEdit { Dock = DockStyle.Top };

		public ValueSourcePanel()
		{
			Controls.Add(valueEdit);
			valueEdit.EditValueChanged += (s, e) => OnTextChanged(EventArgs.Empty);
		}

		[Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public override string Text
		{
			get { return valueEdit.Text; }
			set { valueEdit.Text = value; }
		}

		public override System.Drawing.Size GetPreferredSize(System.Drawing.Size proposedSize)
		{
			return new System.Drawing.Size(Math.Max(Width, proposedSize.Width), valueEdit.Height + Padding.Vertical);
		}
	}
}
