// Stand-in for the DevExpress WinForms suite (not served by any registry): only the members this program calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public partial class XtraForm : Form
    {
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public AppearanceObject Appearance { get; } = new AppearanceObject();

        // Mono sizes an AutoSize form without its MinimumSize, so a form whose children are all
        // docked shrinks to nothing there; the form keeps its MinimumSize, as under .NET.
        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            base.SetBoundsCore(x, y, Math.Max(width, MinimumSize.Width), Math.Max(height, MinimumSize.Height), specified);
        }
    }

    public partial class XtraUserControl : UserControl
    {
        public XtraUserControl()
        {
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
        }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public partial class XtraPanel : Panel { }

    public partial class XtraScrollableControl : ScrollableControl
    {
        public XtraScrollableControl()
        {
            // Like the suite's own panel, it may show its parent through a transparent background.
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            AutoScroll = true;
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
        }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public bool AlwaysScrollActiveControlIntoView { get; set; } = true;
    }

    /// <summary>
    /// Base of the editors and buttons. A BaseControl hosts the Windows Forms control that does its work
    /// (a TextBox, a Button, a Label...) docked over its whole area, and passes that control's input events on as its own.
    /// </summary>
    public partial class BaseControl : Control, ISupportInitialize
    {
        private static readonly ToolTip Tips = new ToolTip();
        private string toolTip;
        private ToolTipController toolTipController;
        protected Control Inner { get; private set; }

        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();

        public string ToolTip
        {
            get => toolTip ?? "";
            set { toolTip = value; Tips.SetToolTip(this, value); if (Inner != null) Tips.SetToolTip(Inner, value); }
        }

        public ToolTipController ToolTipController
        {
            get => toolTipController;
            set { toolTipController?.Detach(this, Inner); toolTipController = value; toolTipController?.Attach(this, Inner); }
        }

        protected void Host(Control inner)
        {
            Inner = inner;
            inner.Dock = DockStyle.Fill;
            inner.Click += (s, e) => OnClick(e);
            inner.DoubleClick += (s, e) => OnDoubleClick(e);
            inner.KeyDown += (s, e) => OnKeyDown(e);
            inner.KeyUp += (s, e) => OnKeyUp(e);
            inner.KeyPress += (s, e) => OnKeyPress(e);
            inner.MouseDown += (s, e) => OnMouseDown(e);
            inner.MouseUp += (s, e) => OnMouseUp(e);
            inner.MouseMove += (s, e) => OnMouseMove(e);
            inner.MouseEnter += (s, e) => OnMouseEnter(e);
            inner.MouseLeave += (s, e) => OnMouseLeave(e);
            inner.Text = Text;
            Controls.Add(inner);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            if (Inner != null && Inner.Text != Text) Inner.Text = Text;
            base.OnTextChanged(e);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            Inner?.Focus();
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    /// <summary>An editor: holds an EditValue and raises EditValueChanged when it changes.</summary>
    public partial class BaseEdit : BaseControl
    {
        private object editValue;
        private RepositoryItem properties;

        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;

        public RepositoryItem Properties => properties ?? (properties = CreateProperties());

        /// <summary>When set, Enter moves the focus to the next control, as Tab does.</summary>
        public bool EnterMoveNextControl { get; set; }
        public DevExpress.XtraBars.BarManager MenuManager { get; set; }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (!e.Handled && EnterMoveNextControl && e.KeyCode == Keys.Enter && !e.Control && !e.Alt)
            {
                e.Handled = e.SuppressKeyPress = true;
                FindForm()?.SelectNextControl(this, !e.Shift, true, true, true);
            }
        }

        /// <summary>Runs the control's validation (Validating/Validated) and tells whether it passed.</summary>
        public bool DoValidate()
        {
            var e = new CancelEventArgs();
            OnValidating(e);
            if (e.Cancel) return false;
            OnValidated(EventArgs.Empty);
            return true;
        }
        protected virtual RepositoryItem CreateProperties() => new RepositoryItem();

        public virtual object EditValue
        {
            get => editValue;
            set
            {
                if (Equals(editValue, value)) return;
                var changing = new ChangingEventArgs(editValue, value);
                EditValueChanging?.Invoke(this, changing);
                if (changing.Cancel) { ShowValue(editValue); return; }
                editValue = value;
                ShowValue(value);
                OnEditValueChanged();
            }
        }

        /// <summary>Shows the value in the hosted control.</summary>
        protected virtual void ShowValue(object value) { }

        protected virtual void OnEditValueChanged()
        {
            EditValueChanged?.Invoke(this, EventArgs.Empty);
            Properties.RaiseEditValueChanged(this);
        }
    }

    /// <summary>A one-line text editor built on a TextBox: the TextBox's text is the EditValue.</summary>
    public partial class TextEdit : BaseEdit
    {
        private bool showing;
        protected readonly TextBox Box;

        public TextEdit() : this(new TextBox()) { }

        protected TextEdit(TextBox box)
        {
            Box = box;
            Host(box);
            box.TextChanged += (s, e) =>
            {
                if (showing) return;
                if (Text != box.Text) Text = box.Text;
                EditValue = box.Text;
            };
            Size = new Size(100, box.PreferredHeight);
            Properties.Changed += (s, e) => ApplyProperties();
        }

        protected override RepositoryItem CreateProperties() => new RepositoryItemTextEdit();
        public new RepositoryItemTextEdit Properties => (RepositoryItemTextEdit)base.Properties;

        protected override void ShowValue(object value)
        {
            showing = true;
            try { Box.Text = Convert.ToString(value); if (Text != Box.Text) Text = Box.Text; }
            finally { showing = false; }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (!showing && Box.Text != Text) Box.Text = Text;
        }

        protected virtual void ApplyProperties()
        {
            var p = Properties;
            Box.ReadOnly = p.ReadOnly;
            if (p.PasswordChar != '\0') Box.PasswordChar = p.PasswordChar;
            Box.BorderStyle = p.BorderStyle == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.Fixed3D;
            p.Appearance.ApplyTo(Box);
        }

        public int SelectionStart { get => Box.SelectionStart; set => Box.SelectionStart = value; }
        public int SelectionLength { get => Box.SelectionLength; set => Box.SelectionLength = value; }
        public string SelectedText { get => Box.SelectedText; set => Box.SelectedText = value; }
        public void SelectAll() => Box.SelectAll();
        public void Select(int start, int length) => Box.Select(start, length);
        public void DeselectAll() => Box.DeselectAll();
    }

    public partial class MemoEdit : TextEdit
    {
        public MemoEdit() : base(new TextBox { Multiline = true, ScrollBars = ScrollBars.Vertical, AcceptsReturn = true }) { Size = new Size(100, 96); }
        protected override RepositoryItem CreateProperties() => new RepositoryItemMemoEdit();
        public new RepositoryItemMemoEdit Properties => (RepositoryItemMemoEdit)base.Properties;
    }

    /// <summary>A text editor with buttons beside the text (ToolStrip buttons); pressing one raises ButtonClick and ButtonPressed.</summary>
    public partial class ButtonEdit : TextEdit
    {
        // Flow layout: a button taller than the strip is still shown (and clicked), not moved to an overflow.
        private readonly ToolStrip buttonStrip = new ToolStrip { Dock = DockStyle.Right, GripStyle = ToolStripGripStyle.Hidden, AutoSize = true, Padding = Padding.Empty, RenderMode = ToolStripRenderMode.System, CanOverflow = false, LayoutStyle = ToolStripLayoutStyle.Flow };

        public ButtonEdit()
        {
            Controls.Add(buttonStrip);
            buttonStrip.SendToBack();
            Properties.Buttons.Changed += (s, e) => RebuildButtons();
            RebuildButtons();
        }

        protected override RepositoryItem CreateProperties() => new RepositoryItemButtonEdit();
        public new RepositoryItemButtonEdit Properties => (RepositoryItemButtonEdit)base.Properties;

        public event ButtonPressedEventHandler ButtonClick;
        public event ButtonPressedEventHandler ButtonPressed;

        private void RebuildButtons()
        {
            buttonStrip.Items.Clear();
            foreach (EditorButton b in Properties.Buttons)
            {
                if (!b.Visible) continue;
                var button = b;
                var item = new ToolStripButton(ButtonText(b), b.Image) { ToolTipText = b.ToolTip, Enabled = b.Enabled, DisplayStyle = b.Image != null ? ToolStripItemDisplayStyle.Image : ToolStripItemDisplayStyle.Text };
                item.MouseDown += (s, e) => OnButtonPressed(button);
                item.Click += (s, e) => OnButtonClick(button);
                buttonStrip.Items.Add(item);
            }
            buttonStrip.Visible = buttonStrip.Items.Count > 0;
        }

        private static string ButtonText(EditorButton b)
        {
            if (!string.IsNullOrEmpty(b.Caption)) return b.Caption;
            switch (b.Kind)
            {
                case ButtonPredefines.Combo: case ButtonPredefines.DropDown: return "\u25BE";
                case ButtonPredefines.Ellipsis: return "...";
                case ButtonPredefines.Minus: return "-";
                case ButtonPredefines.Plus: return "+";
                case ButtonPredefines.Delete: case ButtonPredefines.Close: return "\u00D7";
                default: return "";
            }
        }

        protected virtual void OnButtonPressed(EditorButton button)
        {
            var e = new ButtonPressedEventArgs(button);
            ButtonPressed?.Invoke(this, e);
            Properties.RaiseButtonPressed(this, e);
        }

        protected virtual void OnButtonClick(EditorButton button)
        {
            var e = new ButtonPressedEventArgs(button);
            ButtonClick?.Invoke(this, e);
            Properties.RaiseButtonClick(this, e);
        }
    }

    /// <summary>A button edit with a drop-down: ShowPopup opens the popup under the editor, ClosePopup closes it.</summary>
    public partial class PopupBaseEdit : ButtonEdit
    {
        protected readonly ToolStripDropDown DropDown = new ToolStripDropDown { AutoClose = true, Padding = Padding.Empty };

        public PopupBaseEdit()
        {
            DropDown.Closed += (s, e) => OnPopupClosed();
            // A drop-down stays open while a dialog opened from it runs (its form is disabled meanwhile),
            // and is shown again once the dialog is gone, so that a click outside closes it as before.
            DropDown.Closing += (s, e) =>
            {
                if (e.CloseReason == ToolStripDropDownCloseReason.CloseCalled || FindForm()?.Enabled != false) return;
                e.Cancel = true;
                EventHandler reopen = null;
                reopen = (o, a) => { if (FindForm()?.Enabled != false) { Application.Idle -= reopen; if (DropDown.Visible) DropDown.Show(this, new Point(0, Height)); } };
                Application.Idle += reopen;
            };
        }

        public event EventHandler Popup;
        public event CancelEventHandler QueryPopUp;
        public event ClosedEventHandler Closed;

        public bool IsPopupOpen => DropDown.Visible;

        protected override void OnButtonClick(EditorButton button)
        {
            base.OnButtonClick(button);
            if (button.Kind == ButtonPredefines.Combo || button.Kind == ButtonPredefines.DropDown)
            {
                if (IsPopupOpen) ClosePopup(); else ShowPopup();
            }
        }

        protected virtual Control CreatePopupContent() => null;

        public virtual void ShowPopup()
        {
            var query = new CancelEventArgs();
            QueryPopUp?.Invoke(this, query);
            if (query.Cancel) return;
            var content = CreatePopupContent();
            if (content == null) return;
            DropDown.Items.Clear();
            var host = new ToolStripControlHost(content) { Margin = Padding.Empty, Padding = Padding.Empty, AutoSize = false, Size = content.Size };
            // Not finalized: under Mono the host's finalizer disposes the content it holds.
            GC.SuppressFinalize(host);
            DropDown.Items.Add(host);
            DropDown.Show(this, new Point(0, Height));
            Popup?.Invoke(this, EventArgs.Empty);
        }

        public virtual void ClosePopup()
        {
            if (DropDown.Visible) DropDown.Close(ToolStripDropDownCloseReason.CloseCalled);
        }

        protected virtual void OnPopupClosed()
        {
            // Give back the hosted control so that it can be shown again next time.
            foreach (var host in DropDown.Items.OfType<ToolStripControlHost>().ToList()) { DropDown.Items.Remove(host); host.Control.Parent = null; }
            Closed?.Invoke(this, new ClosedEventArgs(PopupCloseMode.Normal));
        }
    }

    /// <summary>Shows a PopupContainerControl as its drop-down. On close, QueryResultValue gives the new EditValue and QueryDisplayText its text.</summary>
    public partial class PopupContainerEdit : PopupBaseEdit
    {
        public PopupContainerEdit()
        {
            Properties.Buttons.Add(new EditorButton(ButtonPredefines.Combo));
        }

        protected override RepositoryItem CreateProperties() => new RepositoryItemPopupContainerEdit();
        public new RepositoryItemPopupContainerEdit Properties => (RepositoryItemPopupContainerEdit)base.Properties;

        public event QueryResultValueEventHandler QueryResultValue;

        protected override Control CreatePopupContent()
        {
            var popup = Properties.PopupControl;
            if (popup == null) return null;
            popup.OwnerEdit = this;
            popup.Visible = true;
            return popup;
        }

        protected override void OnPopupClosed()
        {
            base.OnPopupClosed();
            var e = new QueryResultValueEventArgs(EditValue);
            QueryResultValue?.Invoke(this, e);
            Properties.RaiseQueryResultValue(this, e);
            EditValue = e.Value;
        }
    }

    public partial class PopupContainerControl : PanelControl
    {
        public PopupContainerEdit OwnerEdit { get; internal set; }
        public bool AlwaysScrollActiveControlIntoView { get; set; } = true;
    }

    /// <summary>A drop-down list editor built on a ComboBox; Properties.Items are its items.</summary>
    public partial class ComboBoxEdit : BaseEdit
    {
        private readonly ComboBox combo = new ComboBox();
        private bool showing;

        public ComboBoxEdit()
        {
            // A new editor has its drop-down button (Buttons[0]); a designer's BeginInit on the
            // properties drops it, as the designer lists the buttons itself.
            Properties.Buttons.Add(new EditorButton(ButtonPredefines.Combo));
            Host(combo);
            // Its drop-down button comes first, as code that adds buttons expects.
            Properties.Buttons.Add(new EditorButton(ButtonPredefines.Combo));
            Size = new Size(100, combo.PreferredHeight);
            Properties.Items.Changed += (s, e) =>
            {
                combo.Items.Clear();
                combo.Items.AddRange(Properties.Items.Cast<object>().ToArray());
            };
            Properties.Changed += (s, e) => combo.DropDownStyle = Properties.TextEditStyle == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
            combo.SelectedIndexChanged += (s, e) => { if (!showing) { EditValue = combo.SelectedItem; SelectedIndexChanged?.Invoke(this, EventArgs.Empty); SelectedValueChanged?.Invoke(this, EventArgs.Empty); } };
            combo.TextChanged += (s, e) => { if (!showing && combo.DropDownStyle == ComboBoxStyle.DropDown && combo.SelectedIndex < 0) EditValue = combo.Text; };
        }

        protected override RepositoryItem CreateProperties() => new RepositoryItemComboBox();
        public new RepositoryItemComboBox Properties => (RepositoryItemComboBox)base.Properties;

        public event EventHandler SelectedIndexChanged;
        public event EventHandler SelectedValueChanged;
        public event CancelEventHandler QueryPopUp;

        public int SelectedIndex { get => combo.SelectedIndex; set => combo.SelectedIndex = value; }
        public void ShowPopup()
        {
            var e = new CancelEventArgs();
            QueryPopUp?.Invoke(this, e);
            if (e.Cancel) return;
            popping = true;
            combo.DroppedDown = true;
            popping = false;
        }
        private bool popping;
        public void ClosePopup() => combo.DroppedDown = false;
        public bool IsPopupOpen => combo.DroppedDown;
        public object SelectedItem { get => combo.SelectedItem; set => combo.SelectedItem = value; }

        protected override void ShowValue(object value)
        {
            showing = true;
            try
            {
                int i = combo.Items.IndexOf(value);
                if (i >= 0) combo.SelectedIndex = i;
                else if (combo.DropDownStyle == ComboBoxStyle.DropDown) combo.Text = Convert.ToString(value);
                else combo.SelectedIndex = -1;
                Text = combo.Text;
            }
            finally { showing = false; }
        }
    }

    /// <summary>A check box editor: EditValue is the Checked state.</summary>
    public partial class CheckEdit : BaseEdit
    {
        private readonly CheckBox box = new CheckBox();
        public CheckEdit()
        {
            Host(box);
            Size = new Size(75, 19);
            box.CheckedChanged += (s, e) => { EditValue = box.Checked; CheckedChanged?.Invoke(this, EventArgs.Empty); };
            base.EditValue = false;
        }
        public event EventHandler CheckedChanged;
        public bool Checked { get => box.Checked; set => box.Checked = value; }
        protected override void ShowValue(object value) => box.Checked = value is bool b && b;
    }

    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }
    public enum LineLocation { Default, Top, Bottom, Left, Right, Center }

    /// <summary>A text label built on a Label.</summary>
    public partial class LabelControl : BaseControl
    {
        private readonly Label label = new Label { AutoSize = false, UseMnemonic = false, BackColor = Color.Transparent };
        private LabelAutoSizeMode autoSizeMode;

        public LabelControl()
        {
            Host(label);
            Appearance.Changed += (s, e) => { ApplyAppearance(); FitSize(); };
            Size = new Size(63, 13);
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public LineLocation LineLocation { get => lineLocation; set { lineLocation = value; Invalidate(); } }
        private LineLocation lineLocation;
        public bool LineVisible { get => lineVisible; set { lineVisible = value; Invalidate(); } }
        private bool lineVisible;
        public Color LineColor { get => lineColor; set { lineColor = value; Invalidate(); } }
        private Color lineColor = SystemColors.ControlDark;
        public bool AutoEllipsis { get => label.AutoEllipsis; set => label.AutoEllipsis = value; }
        public ImageAlignToText ImageAlignToText { get; set; }
        public BorderStyles BorderStyle
        {
            get => borderStyle;
            set { borderStyle = value; label.BorderStyle = value == BorderStyles.NoBorder || value == BorderStyles.Default ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
        }
        private BorderStyles borderStyle;

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!lineVisible) return;
            using (var pen = new Pen(lineColor))
            {
                int y = lineLocation == LineLocation.Top ? 0 : lineLocation == LineLocation.Bottom ? Height - 1 : Height / 2;
                e.Graphics.DrawLine(pen, 0, y, Width, y);
            }
        }
        public bool AllowHtmlString { get; set; }

        public LabelAutoSizeMode AutoSizeMode
        {
            get => autoSizeMode;
            set { autoSizeMode = value; FitSize(); }
        }

        private void ApplyAppearance()
        {
            Appearance.ApplyTo(label);
            label.Image = Appearance.Image;
            var t = Appearance.TextOptions;
            bool top = t.VAlignment == VertAlignment.Top, bottom = t.VAlignment == VertAlignment.Bottom;
            switch (t.HAlignment)
            {
                case HorzAlignment.Center: label.TextAlign = top ? ContentAlignment.TopCenter : bottom ? ContentAlignment.BottomCenter : ContentAlignment.MiddleCenter; break;
                case HorzAlignment.Far: label.TextAlign = top ? ContentAlignment.TopRight : bottom ? ContentAlignment.BottomRight : ContentAlignment.MiddleRight; break;
                default: label.TextAlign = top ? ContentAlignment.TopLeft : bottom ? ContentAlignment.BottomLeft : ContentAlignment.MiddleLeft; break;
            }
            label.AutoEllipsis = t.Trimming == Trimming.EllipsisCharacter || t.Trimming == Trimming.EllipsisWord || t.Trimming == Trimming.EllipsisPath;
        }

        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); FitSize(); }
        protected override void OnFontChanged(EventArgs e) { base.OnFontChanged(e); FitSize(); }

        private void FitSize()
        {
            switch (autoSizeMode)
            {
                case LabelAutoSizeMode.Default:
                case LabelAutoSizeMode.Horizontal:
                    Size = label.GetPreferredSize(Size.Empty);
                    break;
                case LabelAutoSizeMode.Vertical:
                    Height = label.GetPreferredSize(new Size(Width, 0)).Height;
                    break;
            }
        }
    }

    /// <summary>A push button built on a Button; it can be a form's AcceptButton or CancelButton.</summary>
    public partial class SimpleButton : BaseControl, IButtonControl
    {
        protected readonly Button Button = new Button { UseVisualStyleBackColor = true };

        public SimpleButton()
        {
            Host(Button);
            Size = new Size(75, 23);
            Appearance.Changed += (s, e) => Appearance.ApplyTo(Button);
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public DialogResult DialogResult { get => Button.DialogResult; set => Button.DialogResult = value; }
        public Image Image { get => Button.Image; set => Button.Image = value; }
        public ImageLocation ImageLocation
        {
            get => imageLocation;
            set
            {
                imageLocation = value;
                Button.ImageAlign = value == ImageLocation.MiddleLeft ? ContentAlignment.MiddleLeft : value == ImageLocation.MiddleRight ? ContentAlignment.MiddleRight : ContentAlignment.MiddleCenter;
                Button.TextImageRelation = value == ImageLocation.MiddleLeft ? TextImageRelation.ImageBeforeText : value == ImageLocation.MiddleRight ? TextImageRelation.TextBeforeImage : TextImageRelation.Overlay;
            }
        }
        private ImageLocation imageLocation;

        public void NotifyDefault(bool value) => ((IButtonControl)Button).NotifyDefault(value);
        public void PerformClick() => Button.PerformClick();
    }

    /// <summary>A button with an arrow part at its right: the arrow opens the drop-down, the rest of the button clicks.</summary>
    public partial class DropDownButton : SimpleButton
    {
        private const int ArrowWidth = 16;
        private bool onArrow;
        private DialogResult result;

        public DropDownButton()
        {
            // A press on the arrow neither clicks nor gives the form the button's DialogResult.
            Button.MouseDown += (s, e) =>
            {
                onArrow = e.X >= Button.Width - ArrowWidth;
                if (onArrow) { result = Button.DialogResult; Button.DialogResult = DialogResult.None; }
            };
            Button.MouseUp += (s, e) =>
            {
                if (onArrow) { onArrow = false; Button.DialogResult = result; }
            };
            Button.Paint += (s, e) =>
            {
                int x = Button.Width - ArrowWidth / 2, y = Button.Height / 2;
                e.Graphics.FillPolygon(SystemBrushes.ControlText, new[] { new Point(x - 3, y - 1), new Point(x + 4, y - 1), new Point(x, y + 3) });
            };
        }

        protected override void OnClick(EventArgs e)
        {
            if (onArrow) ShowDropDown();
            else base.OnClick(e);
        }
        /// <summary>A PopupMenu (or a ContextMenuStrip) opened under the button.</summary>
        public object DropDownControl { get; set; }
        public void ShowDropDown()
        {
            if (DropDownControl is DevExpress.XtraBars.PopupMenu menu) menu.ShowPopup(PointToScreen(new Point(0, Height)));
            else if (DropDownControl is ContextMenuStrip strip) strip.Show(this, new Point(0, Height));
        }
    }

    public enum ImageLocation { Default, TopCenter, TopLeft, TopRight, MiddleCenter, MiddleLeft, MiddleRight, BottomCenter, BottomLeft, BottomRight }
    public enum ImageAlignToText { None, LeftTop, LeftCenter, LeftBottom, RightTop, RightCenter, RightBottom, TopLeft, TopCenter, TopRight, BottomLeft, BottomCenter, BottomRight }

    /// <summary>A panel with a border.</summary>
    public partial class PanelControl : Panel, ISupportInitialize
    {
        private BorderStyles borderStyle;
        private Image contentImage;
        private ContentAlignment contentImageAlignment = ContentAlignment.MiddleCenter;

        public PanelControl()
        {
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();

        // The border is painted inside the panel, as the suite's panel does: under Mono a change of a
        // panel's Windows border style makes its window and its children's anew (under the mouse,
        // a tile of the speed dial that changes its border on entering did so without end).
        private System.Windows.Forms.BorderStyle paintedBorder;

        public new BorderStyles BorderStyle
        {
            get => borderStyle;
            set
            {
                borderStyle = value;
                paintedBorder = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : value == BorderStyles.Style3D ? System.Windows.Forms.BorderStyle.Fixed3D : System.Windows.Forms.BorderStyle.FixedSingle;
                PerformLayout();
                Invalidate();
            }
        }

        public override Rectangle DisplayRectangle
        {
            get
            {
                Rectangle r = base.DisplayRectangle;
                int width = paintedBorder == System.Windows.Forms.BorderStyle.Fixed3D ? 2 : paintedBorder == System.Windows.Forms.BorderStyle.FixedSingle ? 1 : 0;
                r.Inflate(-width, -width);
                return r;
            }
        }

        public Image ContentImage { get => contentImage; set { contentImage = value; Invalidate(); } }
        public ContentAlignment ContentImageAlignment { get => contentImageAlignment; set { contentImageAlignment = value; Invalidate(); } }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (paintedBorder == System.Windows.Forms.BorderStyle.Fixed3D)
                ControlPaint.DrawBorder3D(e.Graphics, ClientRectangle, Border3DStyle.Sunken);
            else if (paintedBorder == System.Windows.Forms.BorderStyle.FixedSingle)
                ControlPaint.DrawBorder(e.Graphics, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
            if (contentImage == null) return;
            var r = ClientRectangle;
            int x = r.Left, y = r.Top;
            switch (contentImageAlignment)
            {
                case ContentAlignment.TopCenter: case ContentAlignment.MiddleCenter: case ContentAlignment.BottomCenter: x = r.Left + (r.Width - contentImage.Width) / 2; break;
                case ContentAlignment.TopRight: case ContentAlignment.MiddleRight: case ContentAlignment.BottomRight: x = r.Right - contentImage.Width; break;
            }
            switch (contentImageAlignment)
            {
                case ContentAlignment.MiddleLeft: case ContentAlignment.MiddleCenter: case ContentAlignment.MiddleRight: y = r.Top + (r.Height - contentImage.Height) / 2; break;
                case ContentAlignment.BottomLeft: case ContentAlignment.BottomCenter: case ContentAlignment.BottomRight: y = r.Bottom - contentImage.Height; break;
            }
            e.Graphics.DrawImage(contentImage, x, y, contentImage.Width, contentImage.Height);
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public partial class GroupControl : PanelControl
    {
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, Text, Font, new Point(4, 2), ForeColor);
        }
        public override Rectangle DisplayRectangle
        {
            get { var r = base.DisplayRectangle; int h = Font.Height + 4; return new Rectangle(r.X, r.Y + h, r.Width, Math.Max(0, r.Height - h)); }
        }
        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); Invalidate(); }
    }

    /// <summary>Message boxes in the suite's style: Windows Forms' MessageBox.</summary>
    public static partial class XtraMessageBox
    {
        public static DialogResult Show(string text) => MessageBox.Show(text);
        public static DialogResult Show(string text, string caption) => MessageBox.Show(text, caption);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) => MessageBox.Show(text, caption, buttons, icon);
        public static DialogResult Show(IWin32Window owner, string text) => MessageBox.Show(owner, text);
        public static DialogResult Show(IWin32Window owner, string text, string caption) => MessageBox.Show(owner, text, caption);
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons) => MessageBox.Show(owner, text, caption, buttons);
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) => MessageBox.Show(owner, text, caption, buttons, icon);
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton) => MessageBox.Show(owner, text, caption, buttons, icon, defaultButton);
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }
    public enum ButtonPredefines { Glyph, Close, Right, Left, Up, Down, Ellipsis, Combo, DropDown, Plus, Minus, Redo, Undo, Delete, OK, Search, Clear }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
    public enum ShowDropDown { SingleClick, DoubleClick, Never }
    public enum PopupCloseMode { Normal, Cancel, Immediate, ButtonClick, CloseUpKey }

    public partial class EditorButton
    {
        public EditorButton() { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        public ButtonPredefines Kind { get; set; }
        public string Caption { get; set; }
        public Image Image { get; set; }
        public string ToolTip { get; set; }
        public bool Visible { get; set; } = true;
        public bool Enabled { get; set; } = true;
        public object Tag { get; set; }
        public int Width { get; set; } = -1;
        public bool IsLeft { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public partial class EditorButtonCollection : CollectionBase
    {
        public event EventHandler Changed;
        public EditorButton this[int index] => (EditorButton)List[index];
        public int Add(EditorButton button) => List.Add(button);
        public void AddRange(EditorButton[] buttons) { foreach (var b in buttons) List.Add(b); }
        protected override void OnInsertComplete(int index, object value) => Changed?.Invoke(this, EventArgs.Empty);
        protected override void OnRemoveComplete(int index, object value) => Changed?.Invoke(this, EventArgs.Empty);
        protected override void OnClearComplete() => Changed?.Invoke(this, EventArgs.Empty);
    }

    public partial class BaseContainerValidateEditorEventArgs : EventArgs
    {
        public BaseContainerValidateEditorEventArgs(object value) { Value = value; }
        public object Value { get; set; }
        public bool Valid { get; set; } = true;
        public string ErrorText { get; set; }
    }
    public delegate void BaseContainerValidateEditorEventHandler(object sender, BaseContainerValidateEditorEventArgs e);

    public partial class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button) { Button = button; }
        public EditorButton Button { get; }
    }
    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    public partial class QueryResultValueEventArgs : EventArgs
    {
        public QueryResultValueEventArgs(object value) { Value = value; }
        public object Value { get; set; }
    }
    public delegate void QueryResultValueEventHandler(object sender, QueryResultValueEventArgs e);

    public partial class ChangingEventArgs : CancelEventArgs
    {
        public ChangingEventArgs(object oldValue, object newValue) { OldValue = oldValue; NewValue = newValue; }
        public object OldValue { get; }
        public object NewValue { get; set; }
    }
    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);

    public partial class ClosedEventArgs : EventArgs
    {
        public ClosedEventArgs(PopupCloseMode mode) { CloseMode = mode; }
        public PopupCloseMode CloseMode { get; }
    }
    public delegate void ClosedEventHandler(object sender, ClosedEventArgs e);

    /// <summary>The items of a combo box's drop-down list.</summary>
    public partial class ComboBoxItemCollection : CollectionBase
    {
        public event EventHandler Changed;
        public object this[int index] => List[index];
        public int Add(object item) => List.Add(item);
        public void AddRange(object[] items) { foreach (var i in items) List.Add(i); }
        public int IndexOf(object item) => List.IndexOf(item);
        public void Remove(object item) => List.Remove(item);
        public bool Contains(object item) => List.Contains(item);
        protected override void OnInsertComplete(int index, object value) => Changed?.Invoke(this, EventArgs.Empty);
        protected override void OnRemoveComplete(int index, object value) => Changed?.Invoke(this, EventArgs.Empty);
        protected override void OnClearComplete() => Changed?.Invoke(this, EventArgs.Empty);
    }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>The settings of an editor. A repository item also stands alone, as the editor of a bar item or a column.</summary>
    public partial class RepositoryItem : Component
    {
        private bool readOnly;
        public RepositoryItem()
        {
            Appearance.Changed += (s, e) => OnChanged();
        }

        internal event EventHandler Changed;
        protected void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);

        public event EventHandler EditValueChanged;
        internal void RaiseEditValueChanged(object editor) => EditValueChanged?.Invoke(editor, EventArgs.Empty);

        public string Name { get; set; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceFocused { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();
        public AppearanceObject AppearanceReadOnly { get; } = new AppearanceObject();
        public bool AutoHeight { get; set; } = true;
        public bool ReadOnly { get => readOnly; set { readOnly = value; OnChanged(); } }
    }

    public partial class RepositoryItemTextEdit : RepositoryItem
    {
        private char passwordChar;
        private BorderStyles borderStyle;
        public char PasswordChar { get => passwordChar; set { passwordChar = value; OnChanged(); } }
        public BorderStyles BorderStyle { get => borderStyle; set { borderStyle = value; OnChanged(); } }
        public bool ValidateOnEnterKey { get; set; }
        public int MaxLength { get; set; }
        public DevExpress.XtraEditors.Mask.MaskProperties Mask { get; } = new DevExpress.XtraEditors.Mask.MaskProperties();
    }

    public partial class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        public ScrollBars ScrollBars { get; set; } = ScrollBars.Vertical;
        public bool WordWrap { get; set; } = true;
    }

    public partial class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        private TextEditStyles textEditStyle;
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public TextEditStyles TextEditStyle { get => textEditStyle; set { textEditStyle = value; OnChanged(); } }

        public event ButtonPressedEventHandler ButtonClick;
        public event ButtonPressedEventHandler ButtonPressed;
        internal void RaiseButtonClick(object editor, ButtonPressedEventArgs e) => ButtonClick?.Invoke(editor, e);
        internal void RaiseButtonPressed(object editor, ButtonPressedEventArgs e) => ButtonPressed?.Invoke(editor, e);
    }

    public partial class RepositoryItemPopupBase : RepositoryItemButtonEdit
    {
        public bool CloseOnLostFocus { get; set; } = true;
        public bool CloseOnOuterMouseClick { get; set; } = true;
        public ShowDropDown ShowDropDown { get; set; }
        public bool ShowPopupCloseButton { get; set; } = true;
    }

    public partial class RepositoryItemPopupContainerEdit : RepositoryItemPopupBase
    {
        public PopupContainerControl PopupControl { get; set; }
        public bool UsePopupControlMinSize { get; set; }
        public bool PopupSizeable { get; set; } = true;

        public event QueryResultValueEventHandler QueryResultValue;
        internal void RaiseQueryResultValue(object editor, QueryResultValueEventArgs e) => QueryResultValue?.Invoke(editor, e);
    }

    public partial class RepositoryItemComboBox : RepositoryItemPopupBase
    {
        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();
    }
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, Simple, Regular, RegEx, Numeric, DateTime }
    public partial class MaskProperties
    {
        public MaskType MaskType { get; set; }
        public string EditMask { get; set; }
    }
}

namespace DevExpress.XtraEditors.Container
{
    /// <summary>A control that holds in-place editors; its ToolTipController shows their tips.</summary>
    public partial class EditorContainer : Control
    {
        private DevExpress.Utils.ToolTipController toolTipController;
        public DevExpress.Utils.ToolTipController ToolTipController
        {
            get => toolTipController;
            set { toolTipController?.Detach(this); toolTipController = value; toolTipController?.Attach(this); }
        }
    }
}

namespace DevExpress.XtraEditors.DXErrorProvider
{
    public enum ErrorType { None, Default, Information, Warning, Critical, User1, User2, User3, User4, User5, User6, User7, User8, User9 }

    /// <summary>Marks controls that hold a wrong value: Windows Forms' ErrorProvider.</summary>
    public partial class DXErrorProvider : Component, ISupportInitialize
    {
        private readonly ErrorProvider provider = new ErrorProvider { BlinkStyle = ErrorBlinkStyle.NeverBlink };

        public DXErrorProvider() { }
        public DXErrorProvider(IContainer container) { container?.Add(this); }

        public ContainerControl ContainerControl { get => provider.ContainerControl; set => provider.ContainerControl = value; }
        public void SetError(Control control, string text) => provider.SetError(control, text);
        public void SetError(Control control, string text, ErrorType errorType) => provider.SetError(control, text);
        public string GetError(Control control) => provider.GetError(control);
        public void ClearErrors() => provider.Clear();

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }

        protected override void Dispose(bool disposing)
        {
            if (disposing) provider.Dispose();
            base.Dispose(disposing);
        }
    }
}

namespace DevExpress.XtraEditors.Popup { internal static class Namespace { } }
namespace DevExpress.XtraEditors.ViewInfo { internal static class Namespace { } }
