/*
 * Runs a small dialog for creating, renaming or moving a link collection file among the
 * controller's indexes, then carries out the chosen operation. The constructor fixes the starting
 * mode, name and folder, widens the form to fit the longest index name and centres it over the
 * owner. Each name edit runs validation, which sets valueOk. Name and folder changes both go
 * through UpdateInputFields, which picks the effective mode that labels or hides the OK button.
 * The OK click stores a DialogReturnValue, which the static Show reads after the dialog closes to
 * create the file or transfer the existing one.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CALVETO.Framework;
using CALVETO.Organizer;
using CALVETO.Localization;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;

namespace WebLinkCollection
{
	public partial class MoveCollectionForm : XtraForm, IComponentsPublisher
	{
		/// <summary>
		/// Created anew each time the folder drop-down opens, and disposed when it hands back its
		/// selection.
		/// </summary>
		private OrgIndexSelectorPopup orgIndexSelectorPopup;
		private Controller controller ;
		private IndexItem indexItem;
		private Index index;
		private string sourceName;  
		private DialogModeEnum sourceMode;  
		/// <summary>
		/// Flag values: RenameOrMove is 2|4 = 6 and MoveOrRename is 8|6 = 14, so HasFlag on a
		/// combined starting mode is true for each of its parts.
		/// </summary>
		public enum DialogModeEnum : int {
			None	= 0,
			Create	= 1,
			Rename	= 2,
			Move	= 4,
			MoveDefault = 8,
			RenameOrMove = Rename | Move,
			MoveOrRename = MoveDefault | RenameOrMove		
		}
		/// <summary>
		/// Filled only by an OK click while the name is valid; otherwise it stays null, which Show
		/// treats as a cancel.
		/// </summary>
		internal DialogReturnValue result;
		public class DialogReturnValue {
			internal string ResultName;
			internal Index   TargetIndex;
			internal DialogModeEnum ResultMode;
			internal ShellPathInfo TargetPath;
			
			public DialogReturnValue()
			{
			}
		}
		
		public MoveCollectionForm()
		{
			InitializeComponent();
		}

		private DialogModeEnum DialogMode {
			// Acts only when the mode changes. None hides the OK button, so nothing can be
			// confirmed until a valid change exists.
			set {
				if( value != _dialogMode ) {
					_dialogMode = value;
					switch( _dialogMode ) {
						case DialogModeEnum.Create:
							buttonCreate.Text = LocalizationHelper.Localize("MoveCollectionForm.ButtonCreate", 104, 0);
							buttonCreate.Visible = true;
							break;
						case DialogModeEnum.Move:
							buttonCreate.Text = LocalizationHelper.Localize("MoveCollectionForm.ButtonMove", 104, 0);
							buttonCreate.Visible = true;	
							break;
						case DialogModeEnum.Rename:
							buttonCreate.Text = LocalizationHelper.Localize("MoveCollectionForm.ButtonRename", 104, 0);
							buttonCreate.Visible = true;	
							break;
						default:
							buttonCreate.Visible = false;
							break;
					}
				}
			}
		}
		
		
		private DialogModeEnum _dialogMode;
		
		/// <summary>
		/// Starts true because the initial name is the source name, which validation always
		/// accepts.
		/// </summary>
		private bool valueOk = true;
		
		internal MoveCollectionForm(Controller controller, Index index, IndexItem indexItem, DialogModeEnum initialDialogMode, Form mainForm)
		{
			this.controller = controller;
			this.index = index;
			this.indexItem = indexItem;
			this.sourceMode = initialDialogMode;
			// A new collection gets a name not yet used in the index; otherwise the item's current
			// name is the baseline that change detection compares against.
			this.sourceName = (null == indexItem ? 	NameResolver.ResolveUniqueName( index ) : indexItem.Name);
			this.Owner = mainForm;
			InitializeComponent();
			Lucene.Net.Index.KeepOnlyLastCommitDeletionPolicy.ApplyFormTranslation(this, 104, 580, 623);
			
			this.nodeName.Text = sourceName;
			this.parentNode.EditValue = index;
			if( initialDialogMode == DialogModeEnum.Create ) {
				this.Text = LocalizationHelper.Localize("1415", 104, 0);
				this.iconPanel.ContentImage = dialog_resources.fav_document_create;
			} else if( initialDialogMode == DialogModeEnum.Move ) {
				this.Text = LocalizationHelper.Localize("1416", 104, 0);
				this.parentNode.Visible = true;
			}		
			else if( initialDialogMode == DialogModeEnum.Rename ) {
				this.Text = LocalizationHelper.Localize("1417", 104, 0);
			}		
			else if( initialDialogMode == DialogModeEnum.RenameOrMove ) {
				this.Text = LocalizationHelper.Localize("1400", 104, 0);
			}		
			else if( initialDialogMode == DialogModeEnum.MoveOrRename ) {
				this.Text = LocalizationHelper.Localize("1401", 104, 0);
				this.parentNode.Visible = true;
			}
			// Measures every index name in the controller with the folder editor's font, so the
			// editor can be sized to show the longest one.
			int maxWidth = 0;
			using( var g = this.parentNode.CreateGraphics() ) {
				foreach(var controllerIndex in controller ) {
					SizeF size = g.MeasureString(((Index)controllerIndex).Name, this.parentNode.Font);
					int width = (int) size.Width;
					if( width > maxWidth )
						maxWidth = width;
				}			
			}
			// Swaps the editor's designer width for the measured one plus 8 pixels and keeps the
			// rest of the form; for a 495-wide form, a 340-wide editor and a widest name of 200,
			// the requested width is 495 - 340 + 200 + 8 = 363.
			this.Width = this.Width - this.parentNode.Width + maxWidth + 8; 
			// Runs after the name and folder are set, so the first mode reflects an unchanged
			// dialog.
			UpdateInputFields();
			// While the secondary form is shown, centres horizontally between the owner's left
			// edge and the secondary form's right edge; for 100 and 900 the centre is 50 + 450 =
			// 500.
			if( this.Owner is MainForm && ((MainForm) this.Owner).SecondaryForm.Visible) {
				var owner = (MainForm) this.Owner;
				this.Left = (owner.Left / 2 + owner.SecondaryForm.Right / 2) - this.Width / 2;
				this.Top = (owner.Top / 2 + owner.Bottom / 2) - this.Height/ 2;	
			}
			else {
				this.Left = (mainForm.Left + mainForm.Right) /2 - this.Width / 2;
				this.Top = (mainForm.Top + mainForm.Bottom) / 2 - this.Height/ 2;				
			}
			this.TopMost = true;
		}

		/// <summary>
		/// Runs the dialog over the owner and carries out what the user chose: Create lists the new
		/// collection in the chosen location and writes its file, Move and Rename move the item's
		/// file through the shell. Returns the new path, or null when the dialog was cancelled or
		/// the move failed.
		/// </summary>
		internal static ShellPathInfo Show(Controller controller, Index index, IndexItem indexItem, DialogModeEnum initialDialogMode, Form mainForm)
		{
			using( var form = new MoveCollectionForm(controller, index, indexItem, initialDialogMode, mainForm) ) {
				// Cancel, an invalid name or a path that could not be built all end here with
				// null.
				if( form.ShowDialog(mainForm) != DialogResult.OK || form.result == null || form.result.TargetPath == null )
					return null;
				DialogReturnValue result = form.result;
				if( result.ResultMode == DialogModeEnum.Create ) {
					// The collection is made before its file, so it is a new (writable) one; the
					// empty file stands until the collection's save fills it.
					IndexItem item = new IndexItem(result.TargetPath);
					item.Index = result.TargetIndex;
					LinkCollection collection = item.GetLinkCollection();
					System.IO.File.Create(result.TargetPath.Path).Dispose();
					collection.Modified = true;
					collection.SaveInBackground();
				}
				else if( indexItem != null && (result.ResultMode == DialogModeEnum.Move || result.ResultMode == DialogModeEnum.Rename) ) {
					if( !FileOperations.TransferPaths(mainForm, indexItem.File, result.TargetPath,
						result.ResultMode == DialogModeEnum.Move ? API.ShellOperations.FO_FUNC.FO_MOVE : API.ShellOperations.FO_FUNC.FO_RENAME) )
						return null;
				}
				return result.TargetPath;
			}
		}

		/// <summary>
		/// The same as Show.
		/// </summary>
		internal static ShellPathInfo Open(Controller controller, Index index, IndexItem indexItem, DialogModeEnum initialDialogMode, Form mainForm)
		{
			return Show(controller, index, indexItem, initialDialogMode, mainForm);
		}

		public ComponentCollection Components {
			get {
				// Creates the container on first use when it is missing.
				if( components == null )
					components = new Container();
				return components.Components;
			}
		}
		
		private void nodeName_EditValueChanged(object sender, EventArgs e)
		{
			// Forces validation on every edit instead of only when focus leaves, so the error icon
			// and the OK button follow each keystroke.
			nodeName.DoValidate();
		}

		private void nodeName_Validating(object sender, CancelEventArgs e)
		{
			// The original name is always accepted without checking the folder, so an unchanged
			// item stays valid.
			if( this.nodeName.Text == sourceName ) {
				valueOk = true;
			}
			else {
				valueOk = this.nodeName.Text != "";

				if( !valueOk ) {
					errorProvider.SetError(nodeName, LocalizationHelper.Localize("MoveCollectionForm.EmptyName", 104, 0), ErrorType.Critical);
				}
				else {
					ShellPathInfo shellPathInfo = SelectedDirectory;
					// Rejects a target path that could not be built or whose type is Invalid or
					// File.
					valueOk = valueOk && shellPathInfo != null && shellPathInfo.Type != ShellPathInfoType.Invalid && shellPathInfo.Type != ShellPathInfoType.File;
					if( !valueOk ) {
						errorProvider.SetError(nodeName, LocalizationHelper.Localize("1404", 104, 0), ErrorType.Critical);
					}
					else
						errorProvider.SetError(nodeName, null, ErrorType.None);
				}
			}
			// Re-evaluates the mode because valueOk may have just changed.
			UpdateInputFields();
		}

		void UpdateInputFields() {
			// Create shows both fields, Rename and Move each show only their own, and the combined
			// modes show both.
			nodeName.Visible = sourceMode.HasFlag(DialogModeEnum.Rename) || sourceMode.HasFlag(DialogModeEnum.Create);
			parentNode.Visible = sourceMode.HasFlag(DialogModeEnum.Move) || sourceMode.HasFlag(DialogModeEnum.Create);

			bool nameChanged = nodeName.Text != sourceName;
			// A reference comparison, since EditValue is an object: any other object in the folder
			// editor counts as a changed folder.
			bool parentChanged = parentNode.EditValue != index;

			// Priority is Create, then a folder change, then a name change; for example, a new
			// name in a new folder becomes Move.
			if( sourceMode.HasFlag(DialogModeEnum.Create) )
				DialogMode = DialogModeEnum.Create;
			else if( parentChanged )
				DialogMode = DialogModeEnum.Move;
			else if( nameChanged )
				DialogMode = DialogModeEnum.Rename;
			else
				DialogMode = DialogModeEnum.None;

			// An invalid name or an empty folder overrides any choice above and hides the OK
			// button.
			if( !valueOk || parentNode.EditValue == null )
				DialogMode = DialogModeEnum.None;
		}

		private ShellPathInfo SelectedDirectory {
			get {
				try {
					// A value that is not an Index makes the cast throw, and the catch turns that
					// into null like the other failures.
					var index = (Index) parentNode.EditValue;
					if( index == null )
						return null;
					// Returns null when nothing is selected or the path cannot be built, for
					// example from an invalid name. The file keeps its extension (a new one gets
					// the collection files' extension), so an existing collection of that name is
					// found.
					return ((ShellPathInfo)index.LinkDirectoryFullName).Combine(this.nodeName.Text + (indexItem != null ? indexItem.File.Extension : Index.CollectionFileExtension));
				}
				catch {
					return null;
				}
			}
		}
	
		private void parentNode_Popup(object sender, CancelEventArgs e)
		{
			// QueryPopUp fires before the drop-down opens, so the popup control is built fresh and
			// attached just in time.
			orgIndexSelectorPopup = new OrgIndexSelectorPopup(controller, this.parentNode );
			parentNode.Properties.PopupControl = orgIndexSelectorPopup.PopupContainer;
		}
		
		void ParentNodePropertiesQueryResultValue(object sender, QueryResultValueEventArgs e)
		{
			// Relies on the popup built in parentNode_Popup. Its selected index becomes the
			// editor's value, and the popup is then released, so the next opening must create a
			// new one.
			e.Value = orgIndexSelectorPopup.SelectedIndex;
			orgIndexSelectorPopup.Dispose();
		}

		private void parentNode_EditValueChanged(object sender, EventArgs e)
		{
			UpdateInputFields();
		}

		void ButtonCreateClick(object sender, EventArgs e)
		{
			// The button's DialogResult is OK, so the form closes after this handler runs. With an
			// invalid name the result is switched to Cancel, and Show returns null.
			if( valueOk ) { 
				this.result = new DialogReturnValue();
				this.result.ResultName = this.nodeName.Text;
				this.result.TargetIndex = (Index) parentNode.EditValue; 
				// Stores the effective mode chosen by UpdateInputFields, not the starting one.
				this.result.ResultMode = _dialogMode ;
				this.result.TargetPath = SelectedDirectory;  
			}
			else
				DialogResult = DialogResult.Cancel;
		}

		private static class NameResolver {
			/// <summary>
			/// Finds, case-insensitively, the highest n among items named as the base name followed
			/// by (n), and returns the base name with n + 1; for example, with "New collection" and
			/// "new collection (2)" it returns "New collection (3)".
			/// </summary>
			internal static string ResolveUniqueName(Index index)
			{
				string baseName = LocalizationHelper.Localize("MoveCollectionForm.NewCollectionName", 104, 0);
				int maxNumber = 0;
				string prefix = (baseName + " (").ToLower();

				foreach( IndexItem item in index ) {
					string itemName = item.Name.ToLower();
					if( itemName.StartsWith(prefix) && itemName.EndsWith(")") ) {
						string numberText = itemName.Substring(prefix.Length, itemName.Length - prefix.Length - 1);
						int number = 0;
						// Text that is not an integer is skipped, and negative numbers never reach
						// the starting 0.
						if( int.TryParse(numberText, out number) && number >= maxNumber )
							maxNumber = number;
					}
				}

				// With no numbered copies, the bare base name is used if it is free; if only the
				// bare name exists, the result is the base name with (1).
				if( maxNumber == 0 ) {
					string expectedName = baseName.ToLower();
					if( index.FirstOrDefault(item => item.Name.ToLower() == expectedName) == null )
						return baseName;
				}
				return baseName + " (" + (maxNumber + 1).ToString() + ")";
			}
		}
	}
}
