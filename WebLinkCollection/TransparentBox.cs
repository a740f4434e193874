/*
 * A small control that draws all of its content in OnPaintBackground: a white 16x16 square at the
 * top-left with the assigned image scaled onto an 11x11 area over it. OnPaint is left empty, so no
 * base foreground painting happens. The image constructor sizes the control to match the image.
 */
using System.Windows.Forms;
using System.Drawing;

namespace WebLinkCollection
{
	public class TransparentBox : Control
	{
		private Image image;
		private Point point = new Point();

		public Image Image
		{
			set
			{
				// Setting a different image does not call Invalidate, so the new image shows only
				// at the next repaint.
				if (value != image)
				{
					image = value;
				}
			}

			get
			{
				return image;
			}
		}

		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams cp = base.CreateParams;

				// Adds one extended window style bit to the parameters the base class builds,
				// keeping all of its other bits.
				cp.ExStyle |= 0x00000020;
				return cp;
			}
		}

		/// <summary>
		/// Left empty on purpose so the base painting is skipped. All drawing happens in
		/// OnPaintBackground.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
		}

		protected override void OnPaintBackground(PaintEventArgs pevent)
		{
			using (System.Drawing.Drawing2D.GraphicsPath gp = new System.Drawing.Drawing2D.GraphicsPath())
			{
				Graphics g;

				g = pevent.Graphics;
				g.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceOver;
				g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
				g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBilinear;
				g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
				g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;

				// Both sizes are fixed and do not follow the control size. For example, a 32x32
				// image is shrunk to 11x11, and any area beyond 16x16 is not painted here.
				g.FillRectangle(new SolidBrush(Color.White), new Rectangle(0, 0, 16, 16));
				if (Image != null)
					g.DrawImage(Image, new Rectangle(0, 0, 11, 11));
			}
		}

		public TransparentBox()
		{
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);
		}

		public TransparentBox(Image back_image)
		{
			DoubleBuffered = false;
			// The control takes the image's size, so back_image must not be null.
			Width = back_image.Width;
			Height = back_image.Height;

			SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			Image = back_image;
			BackColor = Color.Transparent;

		}
	}
}
