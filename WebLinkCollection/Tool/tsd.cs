using System;
using System.Drawing;
using System.Windows.Forms;

namespace WebLinkCollection.Tool
{
    /// <summary>
    /// Colour tools of the boxes.
    /// </summary>
    internal static class tsd
    {
        internal static class tool
        {
            /// <summary>
            /// Shifts the control's background colour: every channel moves by shift, and the
            /// result is mixed with the old colour in the given proportion (0: unchanged, 1: fully
            /// shifted). E.g. shift -45 at 0.23 darkens each channel by about 10.
            /// </summary>
            internal static void ColorCorrection(Control control, int shift, double proportion)
            {
                if (control == null)
                    return;
                Color c = control.BackColor;
                Func<int, int> move = v => Math.Max(0, Math.Min(255, (int)Math.Round(v + shift * proportion)));
                control.BackColor = Color.FromArgb(c.A, move(c.R), move(c.G), move(c.B));
            }
        }
    }
}
