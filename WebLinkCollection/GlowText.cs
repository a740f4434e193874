using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace WebLinkCollection
{
    /// <summary>
    /// A one-line caption for glass: with desktop composition the text is drawn with a glow
    /// behind it (Glass.DrawText), otherwise plainly. Long text ends in an ellipsis.
    /// </summary>
    public class GlowText : XtraUserControl
    {
        public GlowText()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
        }

        public override string Text
        {
            get { return base.Text; }
            set
            {
                base.Text = value;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            const TextFormatFlags flags = TextFormatFlags.SingleLine | TextFormatFlags.HorizontalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix;
            Rectangle bounds = ClientRectangle;
            if (Glass.IsCompositionEnabled)
            {
                Glass.DrawText(e.Graphics, Text, Font, bounds, Padding, ForeColor, flags, TextStyle.Glowing);
            }
            else
            {
                Rectangle inner = new Rectangle(bounds.Left + Padding.Left, bounds.Top + Padding.Top,
                    bounds.Width - Padding.Horizontal, bounds.Height - Padding.Vertical);
                TextRenderer.DrawText(e.Graphics, Text, Font, inner, ForeColor, flags);
            }
        }
    }
}
