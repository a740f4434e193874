using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using CALVETO.Framework;
using CALVETO.Localization;

namespace CALVETO.Organizer
{
    /// <summary>
    /// The location selector of the main window: two panels side by side (left and right), each a
    /// drop-down that shows one location (an OrgIndex of the controller) and opens the controller's
    /// index selector popup. The panel that last took the focus is the selected one, and its
    /// location is the selected location.
    /// </summary>
    public partial class OrgLocationControl : XtraUserControl, IComponentsPublisher
    {
        private readonly TableLayoutPanel layout;
        private readonly PopupContainerEdit[] panelEdits;
        private readonly OrgIndex[] panelLocations = new OrgIndex[2];
        private OrgController controller;
        private int selectedPanel;
        private int loadingDepth;

        /// <summary>
        /// Raised with the new selected location whenever it changes (another panel selected, or a
        /// new location chosen in the selected panel).
        /// </summary>
        public event Action<OrgIndex> SelectedLocationChanged;

        /// <summary>
        /// Raised when a panel's location or the selected panel changes, that is when the state that
        /// SaveState writes has changed. Not raised by LoadState.
        /// </summary>
        public event Action LocationDataChanged;

        public OrgLocationControl()
        {
            layout = new TableLayoutPanel();
            layout.ColumnCount = 2;
            layout.RowCount = 1;
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            layout.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            layout.Dock = DockStyle.Top;
            layout.AutoSize = true;
            layout.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            layout.Padding = new Padding(2);
            panelEdits = new PopupContainerEdit[2];
            for (int panel = 0; panel < panelEdits.Length; panel++)
            {
                PopupContainerEdit edit = new PopupContainerEdit();
                edit.Name = panel == 0 ? "leftLocationEdit" : "rightLocationEdit";
                edit.Dock = DockStyle.Fill;
                edit.Margin = new Padding(2);
                edit.Properties.ReadOnly = true;
                int owner = panel;
                edit.Enter += (sender, e) => SelectedPanel = owner;
                edit.QueryPopUp += (sender, e) => OnPanelQueryPopUp(owner, e);
                edit.QueryResultValue += (sender, e) => OnPanelQueryResultValue(owner, e);
                panelEdits[panel] = edit;
                layout.Controls.Add(edit, panel, 0);
            }
            Controls.Add(layout);
            ShowSelectedPanel();
        }

        /// <summary>
        /// The controller whose locations the panels show and whose index selector popup they open.
        /// Setting it drops locations that belong to another controller.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public OrgController Controller
        {
            get { return controller; }
            set
            {
                if (value == controller)
                    return;
                controller = value;
                for (int panel = 0; panel < panelLocations.Length; panel++)
                {
                    if (panelLocations[panel] != null && panelLocations[panel].Controller != controller)
                        SetPanelLocation(panel, null);
                }
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public OrgIndex LeftPanelLocation
        {
            get { return panelLocations[0]; }
            set { SetPanelLocation(0, value); }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public OrgIndex RightPanelLocation
        {
            get { return panelLocations[1]; }
            set { SetPanelLocation(1, value); }
        }

        /// <summary>
        /// 0 for the left panel, 1 for the right one; other values are brought into that range.
        /// </summary>
        [DefaultValue(0)]
        public int SelectedPanel
        {
            get { return selectedPanel; }
            set
            {
                int panel = value <= 0 ? 0 : 1;
                if (panel == selectedPanel)
                    return;
                OrgIndex old = SelectedLocation;
                selectedPanel = panel;
                ShowSelectedPanel();
                OnLocationDataChanged();
                if (SelectedLocation != old)
                    OnSelectedLocationChanged();
            }
        }

        /// <summary>
        /// The location of the selected panel; setting it puts the location into that panel.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public OrgIndex SelectedLocation
        {
            get { return panelLocations[selectedPanel]; }
            set { SetPanelLocation(selectedPanel, value); }
        }

        /// <summary>
        /// As high as the row of panels (the control is auto-sized and docked at the top of the
        /// main window), as wide as it is given.
        /// </summary>
        public override Size GetPreferredSize(Size proposedSize)
        {
            int width = proposedSize.Width > 0 ? proposedSize.Width : Width;
            Size panels = layout.GetPreferredSize(new Size(width, 0));
            return new Size(Math.Max(width, panels.Width), panels.Height + Padding.Vertical);
        }

        /// <summary>
        /// Opens the index selector popup of the selected panel.
        /// </summary>
        public void ShowPopup()
        {
            panelEdits[selectedPanel].Focus();
            panelEdits[selectedPanel].ShowPopup();
        }

        /// <summary>
        /// Restores what SaveState wrote under the same key: the selected panel under key, and the
        /// position in the controller of the left and right panels' locations under key + 1 and
        /// key + 2 (-1 for none). Raises SelectedLocationChanged if the selected location changes.
        /// </summary>
        public void LoadState(Vault vault, int key)
        {
            if (vault == null)
                return;
            OrgIndex old = SelectedLocation;
            loadingDepth++;
            try
            {
                SelectedPanel = vault.TryGetInt(key, 0);
                for (int panel = 0; panel < panelLocations.Length; panel++)
                {
                    int position = vault.TryGetInt(key + 1 + panel, -1);
                    OrgIndex location = null;
                    if (controller != null && position >= 0 && position < controller.Count)
                        location = controller[position];
                    SetPanelLocation(panel, location);
                }
            }
            finally
            {
                loadingDepth--;
            }
            if (SelectedLocation != old)
                OnSelectedLocationChanged();
        }

        /// <summary>
        /// Writes the selected panel and the positions of both panels' locations in the controller
        /// under key, key + 1 and key + 2 (see LoadState).
        /// </summary>
        public void SaveState(Vault vault, int key)
        {
            if (vault == null)
                return;
            vault.Set(key, selectedPanel);
            for (int panel = 0; panel < panelLocations.Length; panel++)
            {
                OrgIndex location = panelLocations[panel];
                vault.Set(key + 1 + panel, location == null || controller == null ? -1 : controller.IndexOf(location));
            }
        }

        private void SetPanelLocation(int panel, OrgIndex location)
        {
            if (panelLocations[panel] == location)
                return;
            panelLocations[panel] = location;
            panelEdits[panel].EditValue = LocationText(location);
            OnLocationDataChanged();
            if (panel == selectedPanel)
                OnSelectedLocationChanged();
        }

        private static string LocationText(OrgIndex location)
        {
            if (location == null || location.FolderPath == null)
                return string.Empty;
            return Convert.ToString(location.FolderPath);
        }

        /// <summary>
        /// The selected panel's text is bold.
        /// </summary>
        private void ShowSelectedPanel()
        {
            for (int panel = 0; panel < panelEdits.Length; panel++)
            {
                Font font = panelEdits[panel].Font;
                FontStyle style = panel == selectedPanel ? FontStyle.Bold : FontStyle.Regular;
                if (font.Style != style)
                    panelEdits[panel].Font = new Font(font, style);
            }
        }

        /// <summary>
        /// The controller's index selector popup is shared by both panels: it is attached to the
        /// panel that opens it and shows that panel's location as selected.
        /// </summary>
        private void OnPanelQueryPopUp(int panel, CancelEventArgs e)
        {
            if (controller == null)
            {
                e.Cancel = true;
                return;
            }
            SelectedPanel = panel;
            PopupContainerEdit edit = panelEdits[panel];
            OrgIndexSelectorPopup popup = controller.ForceIndexSelectorPopup(edit);
            edit.Properties.PopupControl = popup.PopupContainer;
            popup.RefreshIndexes();
            if (panelLocations[panel] != null && controller.Contains(panelLocations[panel]))
                popup.SelectIndex(panelLocations[panel]);
        }

        /// <summary>
        /// When the popup closes, its selected index becomes the panel's location; the editor's
        /// value is the location's text.
        /// </summary>
        private void OnPanelQueryResultValue(int panel, QueryResultValueEventArgs e)
        {
            OrgIndexSelectorPopup popup = controller == null ? null : controller.IndexSelectorPopup;
            if (popup != null && !popup.IsDisposed && popup.SelectedIndex != null)
                SetPanelLocation(panel, popup.SelectedIndex);
            e.Value = LocationText(panelLocations[panel]);
        }

        private void OnSelectedLocationChanged()
        {
            if (loadingDepth > 0)
                return;
            SelectedLocationChanged?.Invoke(SelectedLocation);
        }

        private void OnLocationDataChanged()
        {
            if (loadingDepth > 0)
                return;
            LocationDataChanged?.Invoke();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
    }
}
