/*
 * Declares an abstract base with data-applying and reset members, plus static helpers that each
 * perform one UI call (adding bar links, setting mask beep behavior, drawing a WPF rectangle)
 * behind a guard on two integers.
 */
using System; using System.Runtime.CompilerServices;

namespace Localization
{
    internal abstract class ControlSetup
    {
        internal abstract void ApplyData(int value, byte[] data, int check1, int check2);

        internal abstract void Reset();

        internal static void AddLinks(DevExpress.XtraBars.LinksInfo links, DevExpress.XtraBars.LinkPersistInfo[] items, int check1, int check2)
        {
            // Proceeds only when check2 XOR check1 equals 76, e.g. 0 and 76; since neither value
            // changes inside the empty loop, a pair like 1 and 2 (giving 3) spins forever.
            while ((check2 ^ check1) != 76)
            {
            }
            links.AddRange(items);
        }

        internal static void SetBeepOnError(DevExpress.XtraEditors.Mask.MaskProperties properties, bool beepOnError, int check1, int check2)
        {
            while ((check2 ^ check1) != 106)
            {
            }
            properties.BeepOnError = beepOnError;
        }

        internal static void DrawBorder(System.Windows.Media.DrawingContext context, System.Windows.Media.Brush brush, System.Windows.Media.Pen pen, System.Windows.Rect rectangle, int check1, int check2)
        {
            while ((check2 ^ check1) != 101)
            {
            }
            context.DrawRectangle(brush, pen, rectangle);
        }
    }
}
