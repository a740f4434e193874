/*
 * A DevExpress panel with two painting modes chosen by Hot. When Hot is false, it skips base
 * painting and draws only a thin gray outline whose corners are cut by one or two pixels. When Hot
 * is true, it switches to a 3D border with the Office2003 look and paints normally. The outline
 * points are kept in pt: two fixed corner points are set in the constructor, and OnResize
 * recomputes the other six from the current size.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using System;

namespace WebLinkCollection
{
	public class XPanelControl : PanelControl
	{
		private bool hot;
		private Brush brush;
		public bool Hot
		{
			get { return hot; }
			// The setter reapplies the border and look-and-feel on every assignment, even when the
			// value does not change.
			set
			{
				if (value)
				{
					BorderStyle = BorderStyles.Style3D;
					LookAndFeel.Style = LookAndFeelStyle.Office2003;
					LookAndFeel.UseDefaultLookAndFeel = false;
				}
				else
				{
					BorderStyle = BorderStyles.Default;
					LookAndFeel.Style = LookAndFeelStyle.Skin;
					LookAndFeel.UseDefaultLookAndFeel = true;
				}

				hot = value;
			}
		}

		private Pen pUp  = new Pen(Color.FromArgb(204, 206, 213));
		private Point[] pt = new Point[8];

		public XPanelControl()
		{
			// These two points near the top-left corner do not depend on size, so they are set
			// only once here.
			pt[0].X = 2;
			pt[0].Y = 1;
			
			pt[7].X = 1;
			pt[7].Y = 2;

			UserLookAndFeel look = new DefaultLookAndFeel().LookAndFeel;
			Skin skin = CommonSkins.GetSkin(look);

			brush = new SolidBrush(skin.TranslateColor(SystemColors.ActiveBorder));
		}


		protected override void OnPaintBackground(PaintEventArgs e)
		{
			base.OnPaintBackground(e);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g;			

			g = e.Graphics;

			// In non-Hot mode the base OnPaint is never called, so only the polygon appears.
			if (Hot == false)
				g.DrawPolygon(pUp, pt);
			else
				base.OnPaint(e);
			
		}



		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);

			// For Width 100 and Height 40, the polygon runs (2,1), (96,1), (98,2), (98,37),
			// (97,38), (2,38), (1,36), (1,2), which keeps it inside the bounds.
			pt[1].X = Width - 4;
			pt[1].Y = 1;
			
			pt[2].X = Width - 2;
			pt[2].Y = 2;
			
			pt[3].X = Width - 2;
			pt[3].Y = Height - 3;
			
			pt[4].X = Width - 3;
			pt[4].Y = Height - 2;
			
			pt[5].X = 2;
			pt[5].Y = Height - 2;

			pt[6].X = 1;
			pt[6].Y = Height - 4;

			
		}

	}
}
