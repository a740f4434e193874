/*
 * Holds the fields, a native input-time import, and the component and disposal plumbing of a
 * tabbed form built from toolbar, menu and docking items, which publishes its components and
 * receives messages. The toolbar manager is exposed through a container that is created lazily.
 * Disposal undoes the form's hookups in a fixed order: it handles the host form, detaches the idle
 * check from the timer and the message handler from the controller, and only then disposes the
 * container and the base form.
 */
namespace Localization {
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Runtime.InteropServices;
	using System.Windows.Forms;
	using DevExpress.XtraEditors;
	using DevExpress.XtraEditors.Repository;
	using DevExpress.XtraBars;
	using DevExpress.XtraBars.Docking;
	using DevExpress.XtraTab;
	using CALVETO;
	using CALVETO.Framework;
	using CALVETO.Localization;
	using WebLinkCollection;
	using WebLinkCollection.Browsers;

	internal sealed partial class LinkBrowserForm : XtraForm, IComponentsPublisher, IMessages {
		#region Fields
		private RepositoryItemPopupContainerEdit popupEditor;
		private PersistentWindow persistentWindow;
		internal XXtraTabControl MainTabs;
		private XXtraTabControl contentTabs;
		private PopupMenu tabPopupMenu;
		private BarButtonItem newTabItem;
		private BarButtonItem closeTabItem;
		private BarButtonItem toolbarButton;
		private BarButtonItem backItem;
		private BarButtonItem forwardItem;
		private SubstitutionPanel layoutTracker;
		private PanelControl contentPanel;
		private BarButtonItem printItem;
		private BarDockControl topDock;
		private BarDockControl bottomDock;
		private BarDockControl leftDock;
		private BarDockControl rightDock;
		private Bar mainBar;
		private BarLargeButtonItem largeHomeItem;
		private BarLargeButtonItem largeBookmarkItem;
		private BarLargeButtonItem largeHistoryItem;
		private PopupMenu bookmarkMenu;
		private PopupMenu historyMenu;
		private BarButtonItem zoomInItem;
		private BarButtonItem zoomOutItem;
		private BarButtonItem zoomResetItem;
		private BarLargeButtonItem largeRefreshItem;
		private BarSubItem localBrowsersMenu;
		private IContainer components;
		private BarButtonItem saveItem;
		private BarButtonItem saveAsItem;
		private BarButtonItem exportItem;
		private BarEditItem colorEditItem;
		private RepositoryItemColorPickEdit colorPickEdit;
		private BarButtonItem fontItem;
		private BarButtonItem findItem;
		private BarButtonItem replaceItem;
		private BarEditItem backColorItem;
		private BarButtonItem undoItem;
		private Bar secondaryBar;
		private BarButtonItem redoItem;
		private BarButtonItem cutItem;
		private BarButtonItem copyItem;
		private BarButtonItem pasteItem;
		private BarButtonItem selectAllItem;
		private BarButtonItem deleteItem;
		private BarButtonItem renameItem;
		private FindToolbar findToolbar;
		private BarButtonItem aboutItem;
		internal DockManager DockingManager;
		internal BarAndDockingController BarController;
		internal BarAndDockingController DockingController;
		private BarButtonItem optionsItem;
		private BarButtonItem helpItem;
		private BarButtonItem updateItem;
		private BarSubItem fileSubItem;
		private XtraTabPage contentPage;
		internal BarLargeButtonItem LargeNewTabItem;
		private BarButtonItem contextButton;
		private BarButtonItem reloadItem;
		private BarButtonItem homeItem;
		private BarButtonItem favoritesItem;
		private BarButtonItem downloadsItem;
		private BarButtonItem privacyItem;
		internal PopupMenu contextMenu;
		private BarButtonItem screenshotItem;
		internal BarManager ToolbarManager;
		internal PopupMenu BrowsersPopupMenu;
		private BarSubItem toolsSubItem;
		private BarButtonItem scriptItem;
		private BarButtonItem settingsItem;
		private IndexItem currentIndexItem;
		private int activeIndex;
		private XtraTabPage currentTabPage;
		private PageItem currentItem;
		private PageEditorForm currentPage;
		public PageEditorForm ActivePage;
		private Action<MessageInfo> messageHandler;
		internal Controller LinkController;
		private MainForm idleTimer;
		internal Form HostForm;
		public bool IsDockedView;
		public bool IsClosing;
		private Form activeForm;
		private int retryCount;
		private bool isRestoring;
		private FailInfo failInfo;
		private BrowsersEnum browserKind;
		private int nestingDepth;
		private bool isDirty;
		private LinkRichTextBox activeLinkPanel;
		public PageEditorForm ArchiveStore;
		/// <summary>
		/// Static delegates shared by every instance: one is a predicate over tab pages, and the
		/// other two each map a control to a sequence of controls.
		/// </summary>
		private static Func<XtraTabPage, bool> isTabVisible;
		private static Func<Control, IEnumerable<Control>> childControlsWalker;
		private static Func<Control, IEnumerable<Control>> descendantSelector;
		#endregion

		#region Native
		/// <summary>
		/// Windows API that fills the structure with the tick count of the session's last keyboard
		/// or mouse input. It returns false on failure, so the structure should only be read after
		/// a true result.
		/// </summary>
		[DllImport("user32.dll", EntryPoint = "GetLastInputInfo")]
		private static extern bool GetLastInputInfo(out LastInputInfo info);
		#endregion

		#region Components
		/// <summary>
		/// Lets other code reach the form's components, with the toolbar manager included, without
		/// depending on how the form was built.
		/// </summary>
		public ComponentCollection Components {
			get {
				// A container is created and the toolbar manager registered only when none exists
				// yet. If components was already assigned elsewhere, its existing contents are
				// returned and the toolbar manager is not added here.
				if (components == null) {
					components = new Container();
					components.Add(ToolbarManager);
				}
				return components.Components;
			}
		}

		protected override void Dispose(bool disposing) {
			// When the flag read from the host form is not set, the helper is called on the host
			// form before anything else is torn down.
			if (HostForm != null && !TaskDialogContext.ReadControlFlag(HostForm, 316, 311)) ControlHelpers.ႷႰႳ.Ⴄ(HostForm, 170, 147);
			// Unhooking the idle check stops the timer from calling into a disposed form and from
			// keeping it reachable through the handler. Removing a handler that was never added
			// does nothing.
			CALVETO.Defer.Timer -= CheckUserIdle;
			// Unhooking the message handler stops the controller from delivering messages to a
			// disposed form. The null check covers a form whose controller was never set.
			if (LinkController != null) LinkController.EventRaiseMessage -= HandleMessage;
			// The container is disposed only on explicit disposal, not during finalization. If
			// Components was read earlier, this also disposes the toolbar manager it holds.
			if (disposing && components != null) components.Dispose();
			base.Dispose(disposing);
		}
		#endregion
	}
}
