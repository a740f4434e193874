using System;
using System.ComponentModel;
using System.Windows.Forms;

using CALVETO.Framework;
using CALVETO.Localization;

using DevExpress.XtraEditors;

using WebLinkCollection;

namespace Localization
{
	/// <summary>
	/// The links page of the Options dialog: the speed-dial list of web addresses (LinkSettings.Items),
	/// with add, edit, remove and move. The list box is bound to the settings list itself, so every
	/// change reaches the settings at once; QueueLinkSave opens the dialog on this page and adds a link.
	/// </summary>
	internal sealed class WebLinkEditorControl : XtraUserControl
	{
		private readonly ListBox listBox = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false, DisplayMember = "Name" };
		private readonly FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Right, FlowDirection = FlowDirection.TopDown, AutoSize = true, Padding = new Padding(6, 0, 0, 0) };
		private Controller controller;
		private BaseDataList<URLServiceInfo> data;

		public WebLinkEditorControl()
		{
			AddButton("Add", (s, e) => AddLink(null, null, controller));
			AddButton("Edit", (s, e) => EditSelected());
			AddButton("Remove", (s, e) => RemoveSelected());
			AddButton("Up", (s, e) => MoveSelected(-1));
			AddButton("Down", (s, e) => MoveSelected(1));
			listBox.DoubleClick += (s, e) => EditSelected();
			Controls.Add(listBox);
			Controls.Add(buttons);
		}

		private void AddButton(string caption, EventHandler click)
		{
			var button = new SimpleButton { Text = LocalizationHelper.Localize(caption, 85, 0), Size = new System.Drawing.Size(90, 24), Margin = new Padding(0, 0, 0, 6) };
			button.Click += click;
			buttons.Controls.Add(button);
		}

		/// <summary> Binds the page to the controller's settings list. </summary>
		internal void AttachController(IContainer container, Controller controller)
		{
			this.controller = controller;
			data = controller.GetSettings().Items;
			listBox.DataSource = data;
		}

		/// <summary>
		/// Whether the dialog may close: the page edits the settings list directly, so there is
		/// nothing left to save.
		/// </summary>
		internal bool CanDefer()
		{
			return true;
		}

		/// <summary> Asks for a new link (name and address given or blank) and adds it to the list. </summary>
		internal void AddLink(string name, string url, Controller controller)
		{
			if (data == null)
				return;
			var item = new URLServiceInfo();
			item.Name = name == null ? null : name.Trim();
			item.URL = url == null ? null : url.Trim();
			using (var form = new EditLinkForm(item, controller))
				if (form.ShowDialog(this) != DialogResult.OK)
					return;
			data.InsertItem(item);
		}

		private void EditSelected()
		{
			var item = listBox.SelectedItem as URLServiceInfo;
			if (item == null)
				return;
			using (var form = new EditLinkForm(item, controller))
				if (form.ShowDialog(this) != DialogResult.OK)
					return;
			data.ResetItem(listBox.SelectedIndex);
		}

		private void RemoveSelected()
		{
			int index = listBox.SelectedIndex;
			if (index >= 0)
				data.RemoveAt(index);
		}

		private void MoveSelected(int step)
		{
			int index = listBox.SelectedIndex;
			int target = index + step;
			if (index < 0 || target < 0 || target >= data.Count)
				return;
			data.MoveItem(index, target);
			listBox.SelectedIndex = target;
		}

		/// <summary>
		/// Opens the Options dialog on the links page and, once it is shown, asks for the new link
		/// with the given text and address.
		/// </summary>
		internal static void QueueLinkSave(string text, string url, Controller controller)
		{
			var d = new OptionsForm(controller);
			d.SelectLinksPage();
			CALVETO.Defer.BeginInvoke(new Action(() => d.spellCheckPanel.AddLink(text, url, controller)));
			d.ShowDialog(controller.GetMainForm());
			d.Dispose();
		}
	}
}
