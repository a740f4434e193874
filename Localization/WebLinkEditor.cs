/*
 * Lets the user edit link settings and a reorderable list of saved links. Init must run first: it
 * stores the controller, reads settings into the radio buttons, shortcut box and check boxes, and
 * binds the settings' link list to listBox. Toolbar buttons and double-click then edit that shared
 * list in place. SaveSettings writes the controls back into the settings. ResetDefaults refills
 * the controls from fixed values without touching the list.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using Extenders;
using Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties;
using WebLinkCollection;

namespace Localization
{
internal sealed partial class WebLinkEditor : XtraUserControl
{
	/// <summary>
	/// Each editor raises ToolboxDaemon.SuspendCount by one; Dispose lowers it again, so the count
	/// stays raised while the editor is alive.
	/// </summary>
	public WebLinkEditor()
	{
		InitializeComponent();
		WebLinkCollection.ToolboxDaemon.SuspendCount++;
	}

	internal static void Show (string name, string url, Controller controller)
	{
		// The AddLink call is handed to CALVETO.Defer.BeginInvoke before ShowDialog blocks, and
		// the dialog is disposed once ShowDialog returns.
		var d = new OptionsForm (controller, PropertySystemCommunication.GetCachedString (329907083));
		CALVETO.Defer.BeginInvoke (new Action (() => d.highlightPanel.AddLink (name, url, controller)));
		d.ShowDialog (controller.GetMainForm ());
		d.Dispose ();
	}

	/// <summary>
	/// Null name or url is passed on untrimmed. The item is added only when the edit dialog returns
	/// OK, and data must already be set by Init.
	/// </summary>
	internal void AddLink (string name, string url, Controller controller)
	{
		if (name != null)
			name = name.Trim ();
		if (url != null)
			url = url.Trim ();
		var item = new URLServiceInfo ();
		item.Name = name;
		item.URL = url;
		var ddc = new EditLinkForm (item, controller);
		if (ddc.ShowDialog (this) != DialogResult.OK)
			return;
		data.InsertItem (item);
	}

	internal void ResetDefaults ()
	{
		tbShortCut.Text = TextHelper.Texts (PropertySystemCommunication.GetCachedString2 (1875512421), new string[] { PropertySystemCommunication.DecryptString (1613836392) }).FirstOrDefault ();
		cbShortCut.Checked			= PropertySystemCommunication.DecodeString3 (1512833459).Contains (PropertySystemCommunication.DecodeString4 (1169476608));
		cbShowIfPlainText.Checked	= PropertySystemCommunication.GetDecodedString (257380005).Contains (PropertySystemCommunication.DecodeLiteral (703277673));
		cbShowIfWebAddress.Checked	= PropertySystemCommunication.DecryptString (1613836311).Contains (PropertySystemCommunication.DecodeString2 (2134921405));
		// The mouse action is fixed to Middle here, so only btnShowIfMidButton ends up checked.
		var ms = MouseButtons.Middle;
		btnShowIfLeftButton.Checked	= ms == MouseButtons.None;
		btnShowIfMidButton.Checked	= ms == MouseButtons.Middle;
		btnShowIfRes1.Checked		= ms == MouseButtons.XButton1;
		btnShowIfRes2.Checked		= ms == MouseButtons.XButton2;
	}

	internal void Init (IContainer container, Controller controller)
	{
		this.controller = controller;
		container.Add (barManager);
		var ss = controller.GetSettings ();
		var ms = ss.SecondaryMouseAction;
		// The value is compared by equality, so a combination of several buttons checks no radio
		// button at all.
		btnShowIfLeftButton.Checked	= ms == MouseButtons.None;
		btnShowIfMidButton.Checked	= ms == MouseButtons.Middle;
		btnShowIfRes1.Checked		= ms == MouseButtons.XButton1;
		btnShowIfRes2.Checked		= ms == MouseButtons.XButton2;
		
		var sc = ss.LinkTitle;
		// When LinkTitle equals this fixed value, the shortcut box keeps its current text.
		if (sc != PropertySystemCommunication.DecodeLiteral (703277674))
			tbShortCut.Text = TextHelper.Texts (sc, new string[] { PropertySystemCommunication.DecodeString (320167000) }).FirstOrDefault ();
		
		// LinkTitle must be non-null here. Each check box is set if its own marker appears
		// anywhere in the title, so marker order does not matter.
		cbShortCut.Checked				= sc.Contains (PropertySystemCommunication.GetCachedString2 (1875512379));
		cbShowIfPlainText.Checked		= sc.Contains (PropertySystemCommunication.DecryptString2 (1569802085));
		cbShowIfWebAddress.Checked 		= sc.Contains (PropertySystemCommunication.GetCachedString2 (1875512467));
		// data and listBox share this list, so moves, removals and edits change the settings' list
		// directly.
		data							= ss.OtherItems;
		listBox.DataSource 				= data;
	}

	internal bool SaveSettings ()
	{
		try {
			// If the form is not an OptionsForm, the cast throws, and the catch makes the method
			// return false.
			var settings = ((OptionsForm) FindForm ()).controller.GetSettings ();
			// The left-button choice adds no flag, so it saves as None. With Res1 checked, the
			// result is XButton1.
			settings.SecondaryMouseAction =
				(btnShowIfMidButton.Checked ? MouseButtons.Middle : MouseButtons.None) |
				(btnShowIfRes1.Checked ? MouseButtons.XButton1 : MouseButtons.None) |
				(btnShowIfRes2.Checked ? MouseButtons.XButton2 : MouseButtons.None);
			
			// An empty box falls back to the fixed default, then one marker is added for each
			// checked box.
			var sc = string.IsNullOrEmpty (tbShortCut.Text) ? PropertySystemCommunication.GetCachedString2 (1875512421) : tbShortCut.Text;
			if (cbShortCut.Checked)
				sc += PropertySystemCommunication.GetCachedString2 (1875512379);
			if (cbShowIfPlainText.Checked)
				sc += PropertySystemCommunication.DecryptString2 (1569802085);
			if (cbShowIfWebAddress.Checked)
				sc += PropertySystemCommunication.GetCachedString2 (1875512467);
			settings.LinkTitle				= sc;
			return true;
		} catch {
			/* setting controller properties may raise exception */
			return false;
		}
	}

	void OnEditShortCutPress (object sender, KeyEventArgs evt)
	{
		switch (evt.KeyCode) {
			case Keys.Back:
			case Keys.Delete:
				tbShortCut.Text = null;
				cbShortCut.Checked = false;
				cbShowIfPlainText.Checked = false;
				cbShowIfWebAddress.Checked = false;
				break;
			// Alt alone and other modifier-only keys are ignored, so the last full shortcut stays
			// in the box.
			case Keys.Menu:
				break;
			default:
				if (API.KeyboardHelper.ModifiersKeys.Contains (evt.KeyData))
					break;
				string s = API.KeyboardHelper.KeysToShortcutCode (evt.KeyData);
				if (s == null) {
					tbShortCut.Text = null;
					break;
				}
				// Only the text before this separator goes into the box; the check boxes still
				// test the full code.
				int p = s.IndexOf (PropertySystemCommunication.GetCachedString (329907050));
				if (p >= 0) {
					tbShortCut.Text = s.Substring (0, p);
				} else 
					tbShortCut.Text = s;

				cbShortCut.Checked = s.Contains (PropertySystemCommunication.DecryptString2 (1569802139));
				cbShowIfPlainText.Checked = s.Contains (PropertySystemCommunication.DecodeString4 (1169476609));
				cbShowIfWebAddress.Checked = s.Contains (PropertySystemCommunication.DecodeString2 (2134921405));
				break;
		}
	}

	/// <summary>
	/// The Edit button also uses this handler. The row is refreshed even if the dialog was
	/// cancelled.
	/// </summary>
	void OnDoubleClick (object sender, EventArgs evt)
	{
		if (listBox.SelectedItem == null) 
			return;
		if (!(listBox.SelectedItem is URLServiceInfo)) 
			return;
		var ddc = new EditLinkForm (listBox.SelectedItem as URLServiceInfo, controller);
		ddc.ShowDialog (this);
		data.ResetItem (listBox.SelectedIndex);
	}

	int CurrentSelectedIndex { get { return listBox.SelectedIndex; } }

	void OnItemMoveDown (object s, DevExpress.XtraBars.ItemClickEventArgs ev)
	{
		var p = CurrentSelectedIndex;
		if (p < 0)
			return;
		// The last item cannot move down: with 3 items, p = 2 returns here. The selection moves
		// with the item.
		if (p >= data.Count - 1)
			return;
		data.MoveItem (p, p + 1);
		listBox.SelectedIndex = p + 1;
		listBox.Refresh ();
	}

	void OnItemMoveUp (object s, DevExpress.XtraBars.ItemClickEventArgs ev)
	{
		var p = CurrentSelectedIndex;
		// A missing selection (-1) or the first item (0) cannot move up.
		if (p <= 0)
			return;
		data.MoveItem (p, p - 1);
		listBox.SelectedIndex = p - 1;
		listBox.Refresh ();
	}

	void CreateNewAndInsert (object s, DevExpress.XtraBars.ItemClickEventArgs ev)
	{
		var item = new URLServiceInfo ();
		var ddc = new EditLinkForm (item, controller);
		if (ddc.ShowDialog (this) != DialogResult.OK)
			return;
		data.InsertItem (item);
	}
	
	void RemoveItem (object s, DevExpress.XtraBars.ItemClickEventArgs ex)
	{
		var p = CurrentSelectedIndex;
		if (p < 0) 
			return;
		data.RemoveAt (listBox.SelectedIndex);
	}
}
}
