// Stand-in for the DevExpress WinForms suite (not served by any registry): only the members this program calls.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraBars.Docking
{
    public enum DockVisibility { Visible, Hidden, AutoHide }

    /// <summary>The area of a dock panel that holds its contents.</summary>
    public partial class ControlContainer : Panel
    {
        public ControlContainer() { Dock = System.Windows.Forms.DockStyle.Fill; }
    }

    /// <summary>A window that holds a floating dock panel.</summary>
    public partial class FloatForm : Form
    {
        public FloatForm()
        {
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
        }
    }

    public partial class DockPanel
    {
        private ControlContainer container;

        /// <summary>The side the panel is docked at (Float when it is in a float window).</summary>
        public new DockingStyle Dock { get => DockStyle; set => DockStyle = value; }

        /// <summary>The panel this one is docked into (tab or split container), or null.</summary>
        public DockPanel ParentPanel
        {
            get
            {
                Control parent = Parent;
                if (parent is ControlContainer) parent = parent.Parent;
                return parent as DockPanel;
            }
        }

        /// <summary>The area that holds the panel's contents.</summary>
        public ControlContainer ControlContainer
        {
            get
            {
                if (container == null || container.IsDisposed)
                {
                    container = new ControlContainer();
                    Controls.Add(container);
                }
                return container;
            }
        }

        public DockVisibility Visibility
        {
            get => Visible ? DockVisibility.Visible : DockVisibility.Hidden;
            set => Visible = value != DockVisibility.Hidden;
        }

        /// <summary>Raised (from Close) before the panel closes; a handler can cancel.</summary>
        public event DockPanelCancelEventHandler ClosingPanel;

        /// <summary>Closes the panel unless a ClosingPanel handler (of the panel or its manager) cancels.</summary>
        public void Close()
        {
            var e = new DockPanelCancelEventArgs(this);
            ClosingPanel?.Invoke(this, e);
            DockManager?.RaiseClosingPanel(e);
            if (e.Cancel) return;
            Form floating = Parent as FloatForm;
            Dispose();
            if (floating != null && floating.Controls.Count == 0) floating.Dispose();
        }

        /// <summary>Docks this panel next to the target, at the same side of the same container.</summary>
        public void DockAsTab(DockPanel target)
        {
            if (target == null || target == this) return;
            Control host = target.Parent;
            Parent = null;
            DockStyle = target.DockStyle;
            if (host != null)
            {
                host.Controls.Add(this);
                host.Controls.SetChildIndex(this, host.Controls.GetChildIndex(target));
            }
            DockManager?.RaiseEndDocking(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) DockManager?.Unregister(this);
            base.Dispose(disposing);
        }
    }

    public partial class DockingOptions
    {
        public bool HideImmediatelyOnAutoHide { get; set; }
    }

    public partial class DockManagerSerializationOptions
    {
        public bool RestoreDockPanelsText { get; set; } = true;
    }

    public partial class DockManager
    {
        private readonly List<DockPanel> panels = new List<DockPanel>();
        private int updates;

        public DockingOptions DockingOptions { get; } = new DockingOptions();
        public DockManagerSerializationOptions SerializationOptions { get; } = new DockManagerSerializationOptions();
        public string LayoutVersion { get; set; }
        public StringCollection TopZIndexControls { get; } = new StringCollection();

        public event DockPanelEventHandler UnregisterDockPanel;
        public event DockPanelCancelEventHandler ClosingPanel;
        public event EndDockingEventHandler EndDocking;

        /// <summary>All panels of the manager.</summary>
        public DockPanel[] Panels => panels.Where(p => !p.IsDisposed).ToArray();

        /// <summary>The panels docked directly at an edge of the form, or floating.</summary>
        public DockPanel[] RootPanels => Panels.Where(p => p.ParentPanel == null).ToArray();

        /// <summary>A new panel at the given side of the form (Float: in a new float window).</summary>
        public DockPanel AddPanel(DockingStyle dock)
        {
            var panel = new DockPanel { DockManager = this, Size = new Size(200, 200) };
            panels.Add(panel);
            if (dock == DockingStyle.Float)
            {
                var floatForm = new FloatForm { Size = new Size(300, 240) };
                panel.DockStyle = DockingStyle.Float;
                floatForm.Controls.Add(panel);
                ((Control)panel).Dock = System.Windows.Forms.DockStyle.Fill;
                if (Form is Form owner) floatForm.Owner = owner;
                floatForm.Show();
            }
            else
            {
                panel.DockStyle = dock;
                if (Form != null)
                {
                    Form.Controls.Add(panel);
                    // Panels dock inside the bars: they go before the bar dock controls.
                    int index = Form.Controls.Cast<Control>().Count(c => c is DevExpress.XtraBars.BarDockControl);
                    Form.Controls.SetChildIndex(panel, Math.Max(0, Form.Controls.Count - 1 - index));
                }
            }
            RaiseEndDocking(panel);
            return panel;
        }

        public void BeginUpdate()
        {
            if (updates++ == 0) Form?.SuspendLayout();
        }

        public void EndUpdate()
        {
            if (updates > 0 && --updates == 0) Form?.ResumeLayout(true);
        }

        internal void Unregister(DockPanel panel)
        {
            if (panels.Remove(panel)) UnregisterDockPanel?.Invoke(this, new DockPanelEventArgs(panel));
        }

        internal void RaiseClosingPanel(DockPanelCancelEventArgs e) => ClosingPanel?.Invoke(this, e);

        internal void RaiseEndDocking(DockPanel panel) => EndDocking?.Invoke(this, new EndDockingEventArgs(panel));
    }
}

namespace DevExpress.XtraTab.ViewInfo
{
    public partial class XtraTabHitInfo
    {
        /// <summary>True when the point lay inside the tab control.</summary>
        public bool IsValid { get; internal set; } = true;
    }
}

namespace DevExpress.XtraTab
{
    public partial class XtraTabControl
    {
        public DevExpress.Utils.DefaultBoolean ShowHeaderFocus { get; set; }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public partial class RepositoryItemPopupContainerEdit
    {
        public DevExpress.Utils.DefaultBoolean AllowDropDownWhenReadOnly { get; set; }
        public bool ShowPopupShadow { get; set; } = true;
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public partial class RepositoryItemColorPickEdit
    {
        /// <summary>The colour that stands for "automatic" (the editor's own colour).</summary>
        public Color AutomaticColor { get; set; } = Color.Black;
    }
}

namespace DevExpress.XtraBars
{
    public partial class BarItem
    {
        /// <summary>Whether a right click on the item's link in a menu offers the customization menu.</summary>
        public bool AllowRightClickInMenu { get; set; } = true;
        /// <summary>Whether clicking the item validates the focused control first.</summary>
        public bool CausesValidation { get; set; }
    }

    public partial class BarItemLinkCollection
    {
        /// <summary>A new link of the item, placed before the given link (at the end when it is not in the list).</summary>
        public BarItemLink Insert(BarItemLink before, BarItem item)
        {
            var link = item.CreateLink(false);
            int index = before == null ? -1 : list.IndexOf(before);
            if (index < 0) list.Add(link); else list.Insert(index, link);
            Changed?.Invoke(this, EventArgs.Empty);
            return link;
        }
    }

    public partial class BarItemLink
    {
        /// <summary>Puts the focus on the link's shown control (an editor's box), or selects its tool strip item.</summary>
        public void Focus()
        {
            foreach (var shown in Shown)
            {
                if (shown is ToolStripControlHost host) { host.Control.Focus(); return; }
                if (shown.Owner != null && shown.Owner.Visible) { shown.Select(); return; }
            }
        }
    }

    public partial class Bar
    {
        /// <summary>The bar's look (its background colour is the tool strip's).</summary>
        public DevExpress.Utils.AppearanceObject Appearance => BarAppearance.Normal;

        /// <summary>A link of the item, placed before the given link of this bar.</summary>
        public BarItemLink InsertItem(BarItemLink before, BarItem item) => ItemLinks.Insert(before, item);

        public void RemoveLink(BarItemLink link) => ItemLinks.Remove(link);
    }

    public partial class BarManager
    {
        /// <summary>Selects the link: its shown control takes the focus.</summary>
        public void SelectLink(BarItemLink link) => link?.Focus();
    }

    public partial class BarButtonItem
    {
        /// <summary>Whether the item's drop-down part opens its DropDownControl.</summary>
        public bool DropDownEnabled { get; set; } = true;
        public BarItemEventFireMode ItemClickFireMode { get; set; }
    }

    public partial class BarStaticItem
    {
        /// <summary>The item's look (font and colours of its label).</summary>
        public BarItemAppearance ItemAppearance { get; } = new BarItemAppearance();
        public DevExpress.XtraEditors.Controls.BorderStyles Border { get; set; }
        public DevExpress.XtraEditors.Controls.BorderStyles BorderStyle { get => Border; set => Border = value; }
    }

    public partial class BarItemAppearance
    {
        public DevExpress.Utils.AppearanceObject Normal { get; } = new DevExpress.Utils.AppearanceObject();
        public DevExpress.Utils.AppearanceObject Hovered { get; } = new DevExpress.Utils.AppearanceObject();
        public DevExpress.Utils.AppearanceObject Pressed { get; } = new DevExpress.Utils.AppearanceObject();
        public DevExpress.Utils.AppearanceObject Disabled { get; } = new DevExpress.Utils.AppearanceObject();
    }

    public partial class BarEditItem
    {
        /// <summary>Whether the editor stretches over the bar's free width.</summary>
        public bool AutoFillWidth { get; set; }
    }

    public partial class BarAndDockingController
    {
        public string PaintStyleName { get; set; }
    }
}

namespace DevExpress.Utils
{
    /// <summary>A key combination that presses an editor button.</summary>
    public partial class KeyShortcut
    {
        public KeyShortcut(Keys key) { Key = key; }
        public Keys Key { get; }
        public static readonly KeyShortcut Empty = new KeyShortcut(Keys.None);
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public partial class EditorButton
    {
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft,
            DevExpress.XtraEditors.ImageLocation imageLocation, Image image, DevExpress.Utils.KeyShortcut shortcut,
            DevExpress.Utils.AppearanceObject appearance, string toolTip, object tag, object superTip, bool enableImageTransparency)
        {
            Kind = kind;
            Caption = caption;
            Width = width;
            Enabled = enabled;
            Visible = visible;
            IsLeft = isLeft;
            Image = image;
            Shortcut = shortcut;
            ToolTip = toolTip;
            Tag = tag;
        }

        public DevExpress.Utils.KeyShortcut Shortcut { get; set; }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public partial class RepositoryItem
    {
        /// <summary>Raised for a key pressed in an editor of this item (sender: the editor).</summary>
        public event KeyEventHandler KeyDown;
        /// <summary>Raised when an editor of this item validates its value (sender: the editor).</summary>
        public event CancelEventHandler Validating;
        internal void RaiseKeyDown(object editor, KeyEventArgs e) => KeyDown?.Invoke(editor, e);
        internal void RaiseValidating(object editor, CancelEventArgs e) => Validating?.Invoke(editor, e);
    }
}
