/*
 * Partial DevExpress XtraForm that implements IComponentsPublisher and IMessages. It holds
 * toolbar, menu, tab and docking components, along with state about the current page, link view,
 * browser and index. The Components property builds a container the first time it is read, puts
 * the bar manager bm1 into it, and returns the container's components. Dispose uses that same
 * container and tears things down in a fixed order: the float form, then the static timer
 * subscription, then the controller message handler, and finally the components and the base form.
 */
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using CALVETO;
using CALVETO.Localization;
using CALVETO.Organizer;
using CALVETO.Framework;
using System.ServiceModel;
using System.Threading;
using System.ComponentModel;
using WebLinkCollection;
using System.Runtime.InteropServices;

namespace WebLinkCollection
{
    public partial class CollectionView : DevExpress.XtraEditors.XtraForm, IComponentsPublisher,IMessages
    {
        /// <summary>
        /// Public constant, so outside code can use the same identifier value without holding an
        /// instance of the form.
        /// </summary>
        public const int EventID_VisibleChanged = 1586665850;


        DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit repositoryItemPopupContainerEdit1;

        /// <summary>
        /// The fields from here down to barButtonItem24 hold the form's tab controls, popup menus,
        /// bar items and dock controls. Some are internal so other classes in the assembly can
        /// reach them directly.
        /// </summary>
        private PersistentWindow persistentWindow;
        internal XXtraTabControl xtraTabControl1;
        private XXtraTabControl xtraTabControl2;
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        private DevExpress.XtraBars.BarButtonItem barButtonItemGroupBy;
        private DevExpress.XtraBars.BarButtonItem barButtonItemRowCount;
        private DevExpress.XtraBars.BarButtonItem barButtonItemFooter;
        private DevExpress.XtraBars.BarButtonItem barButtonItemGroupFooter;
        private DevExpress.XtraBars.BarButtonItem barButtonItem4;
        private SubstsControl substsControl;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraBars.BarButtonItem barButtonItemCopyToList;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.Bar bar3;
 
        DevExpress.XtraBars.BarLargeButtonItem barLargeButtonItemAttach;
        DevExpress.XtraBars.BarLargeButtonItem barLargeButtonItemFind;
        DevExpress.XtraBars.BarLargeButtonItem bbuttonOpenLinkPath;
 
        private DevExpress.XtraBars.PopupMenu popupMenu_advanced_file_operations;

        private DevExpress.XtraBars.PopupMenu quick_scripts;
        private DevExpress.XtraBars.BarButtonItem quick_scripts_open_external_settings;

        DevExpress.XtraBars.BarButtonItem barButtonItemAddIndexFromFile;
        private DevExpress.XtraBars.BarButtonItem barButtonItemAddIndexFromXML;
        private DevExpress.XtraBars.BarLargeButtonItem barLargeButtonItemSplitTabs;
        private DevExpress.XtraBars.BarSubItem barButtonItemAddPageToIndexBrowser;
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraBars.BarButtonItem barButtonItemExitOnlyFromMain;
        private DevExpress.XtraBars.BarButtonItem barButtonItemRestart;
        private DevExpress.XtraBars.BarButtonItem barButtonItemOpenMainEditSettings;
        private DevExpress.XtraBars.BarEditItem barEditItem_appColorsEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemColorPickEdit repositoryItemColorPickEdit1;

        private DevExpress.XtraBars.BarButtonItem barButtonItem17;
        private DevExpress.XtraBars.BarButtonItem barButtonItemShowHideFinder;
        private DevExpress.XtraBars.BarButtonItem barButtonItemShowHideLastFinder;
        private DevExpress.XtraBars.BarEditItem barEditItemCurrentCountSelectedRecords;


        private DevExpress.XtraBars.BarButtonItem barButtonItemActivateForm;

        private DevExpress.XtraBars.Bar bar5;
        private DevExpress.XtraBars.BarButtonItem barButtonItem19;

        private DevExpress.XtraBars.BarButtonItem bb1;
        private DevExpress.XtraBars.BarButtonItem bb2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem20;
        private DevExpress.XtraBars.BarButtonItem barButtonItem21;
        private DevExpress.XtraBars.BarButtonItem barButtonItem22;
        private DevExpress.XtraBars.BarButtonItem barButtonItem23;
        private FindToolbar findToolbar1;

        private DevExpress.XtraBars.BarButtonItem barButtonItemRunSite;

        internal DevExpress.XtraBars.Docking.DockManager PrivateEditorLayoutDockManager;
        internal DevExpress.XtraBars.BarAndDockingController PrivateEditorBarAndDockingController;
        internal DevExpress.XtraBars.BarAndDockingController barAndDockingController1;


        private DevExpress.XtraBars.BarButtonItem cbb_0;
        private DevExpress.XtraBars.BarButtonItem cbb_1;
        private DevExpress.XtraBars.BarButtonItem cbb_3;
        private DevExpress.XtraBars.BarSubItem cbb_2;
        private DevExpress.XtraTab.XtraTabPage new_added_xtpForeignProject;
        internal DevExpress.XtraBars.BarLargeButtonItem bbutton_open_ssh_link;
        private DevExpress.XtraBars.BarButtonItem quick_scripts_res_pic;


        private DevExpress.XtraBars.BarButtonItem quick_scripts_qr;
        private DevExpress.XtraBars.BarButtonItem quick_scripts_search_error_xml;
        private DevExpress.XtraBars.BarButtonItem quick_scripts_write_path;

        private DevExpress.XtraBars.BarButtonItem quick_scripts_open_project_note;
        private DevExpress.XtraBars.BarButtonItem quick_scripts_restore_tabs_errors;


        internal DevExpress.XtraBars.PopupMenu popup_browser_menu;
        private DevExpress.XtraBars.BarButtonItem popup_browser_menu_large_icons;
        /// <summary>
        /// bm1 is the only component the Components getter adds to the container. Once that getter
        /// has run, bm1 is released together with the container in Dispose.
        /// </summary>
        internal DevExpress.XtraBars.BarManager bm1;
        internal DevExpress.XtraBars.PopupMenu popupMenu2;
        private DevExpress.XtraBars.BarSubItem barSubItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem24;




        /// <summary>
        /// Selection state for the page and link view currently in use. LastSelectedLinkView is
        /// internal, so other classes in the assembly can read or replace it.
        /// </summary>
        private int currentIndex;
        private PageView currentPageView;
        private PageItem currentPageItem;
        private Localization.PageEditorForm currentLinkView;
        internal Localization.PageEditorForm LastSelectedLinkView;
        private Action<MessageInfo> messageHandler;


        /// <summary>
        /// Dispose removes Controller_RaiseMessage from this controller's EventRaiseMessage, but
        /// only when the field is not null.
        /// </summary>
        internal Controller crController;

        MainForm wbForm;
        internal System.Windows.Forms.Form floatForm_ITEM_REMINDERMain;

        public bool ActiveForm_CollectionViewVsFormFiller;
        public bool ActiveForm_CollectionViewVsFloatForm;
        System.Windows.Forms.Form floatForm_ScriptLogForms_BrowserParser;
        SubstsControl PrlBrMain;
        DateTime browser_parser_date_last_update;

        /// <summary>
        /// Public error fields that outside code can read or write directly. Dispose does not reset
        /// them.
        /// </summary>
        public bool ErrorState1;
        public object Error;
        public string ErrorMessage;

        /// <summary>
        /// Browser state: a project id, a browser value taken from Browsers.BrowsersEnum, and a
        /// flag for the link context menu.
        /// </summary>
        int browser_current_project_id;
        Browsers.BrowsersEnum browser_current_browser;
        private bool link_context_menu_is_enabled;

        RichTextBoxOverride browser_current_richtextbox;



        internal Localization.PageEditorForm linkview_browser_menu_activated;

        string url_of_current_index;
        IndexItem index_of_current_index;

        /// <summary>
        /// Win32 GetLastInputInfo from user32.dll reports when the last keyboard or mouse input
        /// happened. It fills the out parameter and returns whether the call succeeded.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern bool GetLastInputInfo(out ad lastInputInfo);

        /// <summary>
        /// The container is created lazily. The first read with components null creates it and adds
        /// bm1, and every later read returns the same collection without adding bm1 a second time.
        /// </summary>
        public System.ComponentModel.ComponentCollection Components
        {
            get
            {
                if (components == null)
                {
                    components = new System.ComponentModel.Container();
                    // bm1 joins the container only on this path. If components was already set
                    // somewhere else, the getter returns that collection unchanged and does not
                    // add bm1.
                    components.Add(bm1);
                }

                // This returns the container's live collection, so components added to the
                // container later also show up through this property.
                return components.Components;
            }
        }
       

        /// <summary>
        /// Cleanup runs in a fixed order. External references to the form are removed before its
        /// own components and base controls are released.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // This runs whether disposing is true or false, and only when the float form exists
            // and is not already disposed. A float form that was closed earlier is therefore left
            // alone.
            if (floatForm_ITEM_REMINDERMain != null)
            {
                if (!floatForm_ITEM_REMINDERMain.IsDisposed)
                    floatForm_ITEM_REMINDERMain.Dispose();
            }

            // Detach from the static CALVETO.Defer.Timer event before anything else. A static event
            // keeps a reference to this form, so without this the form stays reachable after
            // closing and Activator keeps firing on disposed controls.
            CALVETO.Defer.Timer -= Activator;
     
            // Removing the handler stops the controller from holding a reference to this form. The
            // null check covers the case where no controller was ever assigned.
            if (crController != null)
                crController.EventRaiseMessage -= Controller_RaiseMessage;

            // The container is disposed only on the explicit disposing path, and disposing it
            // disposes every component it holds, such as bm1.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            // Base disposal comes last, so the handlers above are already detached before the
            // form's controls are torn down.
            base.Dispose(disposing);
        }
    }
}
