/*
 * A DevExpress panel that switches between two looks through IsActive. When active, it uses a 3D
 * border with the Office 2003 style and the base panel painting. When inactive, it returns to the
 * default skin and draws only an eight-point outline. OnResize recomputes the size-dependent
 * outline points, so the polygon drawn in OnPaint follows each resize, while the constructor fixes
 * the two points that never depend on size.
 */
namespace Localization
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.LookAndFeel;
    using DevExpress.XtraEditors;

    #region class BorderedPanel

    /// <summary>
    ///   Panel that draws its own outline while inactive
    /// </summary>
    sealed class BorderedPanel : PanelControl
    {
        private bool _isActive;
        private Pen _darkTabBorderPen = new Pen(Color.FromArgb(204, 206, 213));
        private Brush _gripBrush;
        /// <summary>
        /// Outline vertices in clockwise order, with each corner cut by one or two pixels; points 1
        /// to 6 stay at (0,0) until the first resize.
        /// </summary>
        private Point[] _topGrip = new Point[8];

        public bool IsActive
        {
            get { return _isActive; }
            set
            {
                if (value)
                {
                    BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
                    LookAndFeel.Style = LookAndFeelStyle.Office2003;
                    LookAndFeel.UseDefaultLookAndFeel = false;
                }
                else
                {
                    BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
                    LookAndFeel.Style = LookAndFeelStyle.Skin;
                    LookAndFeel.UseDefaultLookAndFeel = true;
                }
                _isActive = value;
            }
        }       

        public BorderedPanel()
        {
            _topGrip[0].X = 2;
            _topGrip[0].Y = 1;
            _topGrip[7].X = 1;
            _topGrip[7].Y = 2;

            DefaultLookAndFeel lookAndFeel = new DefaultLookAndFeel();
            DevExpress.Skins.Skin currentSkin = DevExpress.Skins.CommonSkins.GetSkin(lookAndFeel.LookAndFeel);
            // The brush colour comes from the skin current at construction, translated from the
            // system active-border colour.
            _gripBrush = new SolidBrush(currentSkin.TranslateColor(SystemColors.ActiveBorder));

        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // The base painting fills the background, so a transparent back colour shows what lies
            // behind the panel.
            base.OnPaintBackground(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {

            Graphics g = e.Graphics;

            // An inactive panel skips base painting entirely, so only the outline is drawn over
            // the background.
            if (!IsActive)
            {
                g.DrawPolygon(_darkTabBorderPen, _topGrip);
            }
            else
            {
                base.OnPaint(e);
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            // For a 100 by 50 panel, points 1 to 6 become (96,1), (98,2), (98,47), (97,48), (2,48)
            // and (1,46).
            _topGrip[1].X = Width - 4;
            _topGrip[1].Y = 1;

            _topGrip[2].X = Width - 2;
            _topGrip[2].Y = 2;

            _topGrip[3].X = Width - 2;
            _topGrip[3].Y = Height - 3;

            _topGrip[4].X = Width - 3;
            _topGrip[4].Y = Height - 2;

            _topGrip[5].X = 2;
            _topGrip[5].Y = Height - 2;

            _topGrip[6].X = 1;
            _topGrip[6].Y = Height - 4;
        }

    }
    #endregion
}
