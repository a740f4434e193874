/*
 * Vertical scroll bar that animates scrolling instead of jumping. Scroll events and mouse wheel
 * deltas only move a target value, virtualValue. Each raised Defer.Timer event then steps Value
 * toward that target by thumbScrollingSpeed. startThumbScrollingTime equal to the default
 * trackMouseTime marks the idle state. OnPaint draws the arrows and the thumb itself, the thumb
 * taken from slices of an image.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CALVETO;
using DevExpress.XtraEditors.ViewInfo;

namespace WebLinkCollection {
    public class XScrollBar : DevExpress.XtraEditors.VScrollBar {
        /// <summary>
        /// Set to one second ahead when an animation starts. The shown code only compares it with
        /// trackMouseTime, never with the clock.
        /// </summary>
        private DateTime startThumbScrollingTime;
        /// <summary>
        /// Animation target, clamped to the range from Minimum to Maximum - LargeChange + 1.
        /// </summary>
        private int virtualValue;
        private int lastValue;
        private int thumbScrollingSpeed;

        private DateTime trackMouseTime = new DateTime();
        /// <summary>
        /// Distance below which a fixed step of 16 is used instead of a proportional one.
        /// </summary>
        private int scrollThickness = 160;
        private Point[] arrows = new Point[3];
        private Image img = dialog_resources.vscroll;

        protected override void OnScroll(ScrollEventArgs e) {
            OnScroll(e.NewValue - e.OldValue);
            // Undoes the immediate move so that only the timer changes Value.
            e.NewValue = e.OldValue; 
        }

        private void Defer_Timer() {
            if (startThumbScrollingTime == trackMouseTime)
                return;
            if (base.Value == virtualValue) {
                startThumbScrollingTime = trackMouseTime;
                return;
            }
            int value = base.Value + thumbScrollingSpeed;
            // Stops at the target instead of overshooting. With Value 100, speed 16 and target
            // 110, the sum 116 is cut back to 110.
            if (thumbScrollingSpeed > 0 ? value >= virtualValue : thumbScrollingSpeed < 0 && value <= virtualValue)
                value = virtualValue;
            base.Value = value;
        }

        public XScrollBar() {
            // The handler is on a static event, so Dispose must remove it, or the event keeps this
            // control reachable.
            Defer.Timer += Defer_Timer;
        }
        protected override void Dispose(bool disposing) {
            Defer.Timer -= Defer_Timer;
            base.Dispose(disposing);
        }
        protected override void OnPaintBackground(PaintEventArgs pevent) {
        }
        protected override void OnPaint(PaintEventArgs e) {
            ScrollBarViewInfo info = base.ViewInfo;
            Graphics g = e.Graphics;
            g.Clear(this.BackColor == Color.Transparent ? SystemColors.Control : this.BackColor);

            Rectangle b1 = info.BottomButtonBounds;
            int x = b1.X + b1.Width / 2;
            Rectangle b2 = info.BottomButtonBounds;
            int y = b2.Y + b2.Height / 2;
            // Builds an 8-pixel-wide triangle pointing down, centred on the bottom button.
            arrows[0].X = x - 4;
            arrows[0].Y = y - 2;
            arrows[1].X = x + 4;
            arrows[1].Y = y - 2;
            arrows[2].X = x;
            arrows[2].Y = y + 2;

            bool flag = info.State.HasFlag(ScrollBarState.IncButtonHot);
            g.FillPolygon(flag ? SystemBrushes.ControlDarkDark : SystemBrushes.ControlDark, arrows);

            Rectangle b3 = info.TopButtonBounds;
            x = b3.X + b3.Width / 2;
            Rectangle b4 = info.TopButtonBounds;
            y = b4.Y + b4.Height / 2;
            arrows[0].X = x - 4;
            arrows[0].Y = y + 2;
            arrows[1].X = x + 4;
            arrows[1].Y = y + 2;
            arrows[2].X = x;
            arrows[2].Y = y - 3;

            flag = info.State.HasFlag(ScrollBarState.DecButtonHot);
            g.FillPolygon(flag ? SystemBrushes.ControlDarkDark : SystemBrushes.ControlDark, arrows);
            if (!info.IsThumbVisible)
                return;

            Rectangle pos = info.ThumbButtonBounds;
            bool clicked = info.State.HasFlag(ScrollBarState.ThumbHot);
            // Picks the hot or normal rows of the image for the 4-pixel top cap, the middle and
            // the bottom cap.
            Rectangle src1 = new Rectangle(0, clicked ? 17 : 0, 16, 4);
            Rectangle src2 = new Rectangle(0, clicked ? 23 : 6, 16, 4);
            Rectangle src3 = new Rectangle(0, clicked ? 30 : 13, 16, 4);
            g.DrawImage(img, pos.X, pos.Y, src1, GraphicsUnit.Pixel);
            g.DrawImage(img, pos.X, pos.Bottom - 4, src3, GraphicsUnit.Pixel);
            // The middle slice is stretched over the thumb height minus the two 4-pixel caps.
            Rectangle dstRect = new Rectangle(0, pos.Top + 4, 16, pos.Height - 8);
            g.DrawImage(img, dstRect, 0, src2.Top, 16, src2.Height, GraphicsUnit.Pixel);
        }

        public void MouseWheel(MouseEventArgs e) {
            // A positive wheel delta, from rolling up, lowers the value.
            OnScroll(-e.Delta);
        }

        protected override void OnValueChanged(EventArgs e) {
            base.OnValueChanged(e);
            lastValue = base.Value;
        }
        
        private void OnScroll(int ThumbScrollingDirection) {
            if (ThumbScrollingDirection == 0)
                return;
            // When idle, the target starts from the current Value. During an animation, further
            // input adds onto the pending target.
            if (startThumbScrollingTime == trackMouseTime)
                virtualValue = base.Value + ThumbScrollingDirection;
            else
                virtualValue += ThumbScrollingDirection;
            // With Maximum 1000 and LargeChange 100, the highest reachable value is 901.
            int maxValue = base.Maximum - base.LargeChange + 1;
            if (virtualValue < base.Minimum)
                virtualValue = base.Minimum;
            else if (virtualValue > maxValue)
                virtualValue = maxValue;
            // Distances under scrollThickness animate at a fixed ±16 per tick.
            if (base.Value - virtualValue < scrollThickness && virtualValue - base.Value < scrollThickness) {
                startThumbScrollingTime = DateTime.Now.AddSeconds(1.0);
                thumbScrollingSpeed = base.Value > virtualValue ? -16 : 16;
                return;
            }
            // Larger distances move one fifth of the distance per tick. A distance of 400 gives
            // 80.
            thumbScrollingSpeed = (virtualValue - base.Value) / 5;
            if (thumbScrollingSpeed > 0) 
                thumbScrollingSpeed = thumbScrollingSpeed < 5 ? 5 : thumbScrollingSpeed;
            else if (thumbScrollingSpeed < 0)
                thumbScrollingSpeed = thumbScrollingSpeed > -5 ? -5 : thumbScrollingSpeed;
            startThumbScrollingTime = DateTime.Now.AddSeconds(1.0);
        }
	}
}
