// Stand-in for the DevExpress WinForms suite (not served by any registry): only the members this program calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }
    public enum Trimming { Default, None, Character, Word, EllipsisCharacter, EllipsisWord, EllipsisPath }
    public enum WordWrap { Default, Wrap, NoWrap }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum VertAlignment { Default, Top, Center, Bottom }

    public partial class TextOptions
    {
        public Trimming Trimming { get; set; }
        public WordWrap WordWrap { get; set; }
        public HorzAlignment HAlignment { get; set; }
        public VertAlignment VAlignment { get; set; }
    }

    public partial class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseBackColor { get; set; }
        public bool UseTextOptions { get; set; }
        public bool UseImage { get; set; }
        public bool UseBorderColor { get; set; }
    }

    /// <summary>Colours, font and text layout of a part of a control; a change raises Changed so the owner repaints.</summary>
    public partial class AppearanceObject
    {
        private Font font;
        private Color foreColor, backColor, borderColor;
        private Image image;

        private static Font defaultFont;
        public static Font DefaultFont { get => defaultFont ?? Control.DefaultFont; set => defaultFont = value; }

        public event EventHandler Changed;

        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();

        public Font Font
        {
            get => font ?? DefaultFont;
            set { font = value; Options.UseFont = value != null; OnChanged(); }
        }
        public Color ForeColor { get => foreColor; set { foreColor = value; Options.UseForeColor = !value.IsEmpty; OnChanged(); } }
        public Color BackColor { get => backColor; set { backColor = value; Options.UseBackColor = !value.IsEmpty; OnChanged(); } }
        public Color BorderColor { get => borderColor; set { borderColor = value; Options.UseBorderColor = !value.IsEmpty; OnChanged(); } }
        public Image Image { get => image; set { image = value; Options.UseImage = value != null; OnChanged(); } }
        public Color BackColor2 { get => backColor2; set { backColor2 = value; OnChanged(); } }
        public System.Drawing.Drawing2D.LinearGradientMode GradientMode { get; set; }
        public ContentAlignment ImageAlign { get; set; } = ContentAlignment.MiddleCenter;
        private Color backColor2;

        protected void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);

        public void FillRectangle(DevExpress.Utils.Drawing.GraphicsCache cache, Rectangle bounds)
        {
            using (var brush = new SolidBrush(backColor.IsEmpty ? SystemColors.Window : backColor)) cache.Graphics.FillRectangle(brush, bounds);
        }

        public void DrawString(DevExpress.Utils.Drawing.GraphicsCache cache, string text, Rectangle bounds, StringFormat format)
        {
            using (var brush = new SolidBrush(foreColor.IsEmpty ? SystemColors.WindowText : foreColor)) cache.Graphics.DrawString(text, Font, brush, bounds, format);
        }

        /// <summary>Puts the colours and font that are in use onto a Windows Forms control.</summary>
        internal void ApplyTo(Control control)
        {
            if (control == null) return;
            if (Options.UseFont && font != null) control.Font = font;
            if (Options.UseForeColor && !foreColor.IsEmpty) control.ForeColor = foreColor;
            // A Windows Forms control that does not take a see-through colour shows its parent's.
            if (Options.UseBackColor && !backColor.IsEmpty)
                control.BackColor = backColor.A < 255 && control.Parent != null ? control.Parent.BackColor : backColor.A < 255 ? SystemColors.Control : backColor;
        }
    }

    public partial class SerializableAppearanceObject : AppearanceObject { }

    /// <summary>The pictures of an ImageCollection, each with a key name.</summary>
    public partial class Images : IEnumerable
    {
        private readonly List<Image> images = new List<Image>();
        private readonly List<string> keys = new List<string>();
        internal event EventHandler Changed;

        public int Count => images.Count;
        public Image this[int index] => images[index];
        public Image this[string key] { get { int i = keys.IndexOf(key); return i < 0 ? null : images[i]; } }
        public IList<string> Keys => keys.AsReadOnly();

        public int Add(Image image) => Add(image, "");
        public int Add(Image image, string key) { images.Add(image); keys.Add(key ?? ""); Changed?.Invoke(this, EventArgs.Empty); return images.Count - 1; }
        public void Insert(int index, Image image, string key)
        {
            index = Math.Max(0, Math.Min(index, images.Count));
            images.Insert(index, image); keys.Insert(index, key ?? ""); Changed?.Invoke(this, EventArgs.Empty);
        }
        public void SetKeyName(int index, string name) { if (index >= 0 && index < keys.Count) { keys[index] = name ?? ""; Changed?.Invoke(this, EventArgs.Empty); } }
        public void Clear() { images.Clear(); keys.Clear(); Changed?.Invoke(this, EventArgs.Empty); }
        public IEnumerator GetEnumerator() => images.GetEnumerator();
    }

    /// <summary>Holds pictures with key names; ImageList gives them to Windows Forms controls.</summary>
    public partial class ImageCollection : Component, ISupportInitialize
    {
        private readonly ImageList list = new ImageList { ColorDepth = ColorDepth.Depth32Bit };

        public ImageCollection()
        {
            Images.Changed += (s, e) => Rebuild();
        }
        public ImageCollection(IContainer container) : this() { container?.Add(this); }

        public Images Images { get; } = new Images();
        public Size ImageSize { get => list.ImageSize; set { list.ImageSize = value; Rebuild(); } }
        public ImageList ImageList => list;

        public ImageCollectionStreamer ImageStream
        {
            get => new ImageCollectionStreamer(this);
            set { if (value != null) value.LoadInto(this); }
        }

        public void AddImage(Image image) => Images.Add(image);
        public void AddImage(Image image, string name) => Images.Add(image, name);

        /// <summary>Puts a picture (from a resource class) at the given place with its key name.</summary>
        public void InsertImage(Image image, string name, Type resourceType, int index) => Images.Insert(index, image, name);

        private void Rebuild()
        {
            list.Images.Clear();
            for (int i = 0; i < Images.Count; i++)
                if (Images[i] != null) list.Images.Add(Images.Keys[i], Images[i]);
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    /// <summary>The serialized pictures of an ImageCollection.</summary>
    [Serializable]
    public partial class ImageCollectionStreamer
    {
        private readonly List<Image> images = new List<Image>();
        private readonly List<string> keys = new List<string>();
        public ImageCollectionStreamer(ImageCollection owner)
        {
            if (owner == null) return;
            for (int i = 0; i < owner.Images.Count; i++) { images.Add(owner.Images[i]); keys.Add(owner.Images.Keys[i]); }
        }
        internal void LoadInto(ImageCollection target)
        {
            for (int i = 0; i < images.Count; i++) target.Images.Add(images[i], keys[i]);
        }
    }

    public partial class ToolTipControlInfo
    {
        public ToolTipControlInfo(object @object, string text) { Object = @object; Text = text; }
        public object Object { get; set; }
        public string Text { get; set; }
    }

    public partial class ToolTipControllerEventArgsBase : EventArgs
    {
        public ToolTipControllerEventArgsBase(Control selectedControl) { SelectedControl = selectedControl; }
        public Control SelectedControl { get; }
    }

    public partial class ToolTipControllerGetActiveObjectInfoEventArgs : ToolTipControllerEventArgsBase
    {
        public ToolTipControllerGetActiveObjectInfoEventArgs(Control control, Point position) : base(control) { ControlMousePosition = position; }
        public Point ControlMousePosition { get; }
        public ToolTipControlInfo Info { get; set; }
    }

    public delegate void ToolTipControllerGetActiveObjectInfoEventHandler(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e);

    /// <summary>Shows tool tips over the controls given to it, asking GetActiveObjectInfo for the text at the mouse.</summary>
    public partial class ToolTipController : Component
    {
        private readonly ToolTip tip = new ToolTip();
        private readonly Dictionary<Control, Control> owners = new Dictionary<Control, Control>();
        private object lastObject;

        public ToolTipController() { }
        public ToolTipController(IContainer container) { container?.Add(this); }

        public event ToolTipControllerGetActiveObjectInfoEventHandler GetActiveObjectInfo;

        /// <summary>Shows tips for <paramref name="control"/>, following the mouse over <paramref name="source"/> (the control itself or a child that fills it).</summary>
        internal void Attach(Control control, Control source = null)
        {
            source = source ?? control;
            if (control == null || owners.ContainsKey(source)) return;
            owners[source] = control;
            source.MouseMove += OnMouseMove;
            source.MouseLeave += OnMouseLeave;
        }

        internal void Detach(Control control, Control source = null)
        {
            source = source ?? control;
            if (source == null || !owners.Remove(source)) return;
            source.MouseMove -= OnMouseMove;
            source.MouseLeave -= OnMouseLeave;
            tip.Hide(source);
        }

        private void OnMouseLeave(object sender, EventArgs e)
        {
            tip.Hide((Control)sender);
            lastObject = null;
        }

        private void OnMouseMove(object sender, MouseEventArgs e)
        {
            var source = (Control)sender;
            var control = owners[source];
            var position = control == source ? e.Location : control.PointToClient(source.PointToScreen(e.Location));
            var args = new ToolTipControllerGetActiveObjectInfoEventArgs(control, position);
            GetActiveObjectInfo?.Invoke(this, args);
            var info = args.Info;
            if (info == null || string.IsNullOrEmpty(info.Text)) { tip.Hide(source); lastObject = null; return; }
            if (Equals(info.Object, lastObject)) return;
            lastObject = info.Object;
            tip.Show(info.Text, source, e.X + 12, e.Y + 18);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) tip.Dispose();
            base.Dispose(disposing);
        }
    }
}

namespace DevExpress.Utils.Drawing
{
    /// <summary>The Graphics a custom draw handler paints on.</summary>
    public partial class GraphicsCache
    {
        public GraphicsCache(Graphics graphics) { Graphics = graphics; }
        public Graphics Graphics { get; }
    }

    public enum ItemVerticalAlignment { Default, Top, Center, Bottom, Stretch }
    public enum ItemHorizontalAlignment { Default, Left, Center, Right, Stretch }
}
