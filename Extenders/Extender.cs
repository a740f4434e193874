/*
 * Static WinForms helpers, mostly extension methods, that compose images, find the focused
 * control, list nested controls, hide or show a RichTextBox caret, move focus onward on click,
 * size a RichTextBox to its text and report which scrollbars a window's style has. Focus, caret
 * and scrollbar work goes through user32, either through the externs declared here or through the
 * API.User32 class. The attach-style helpers keep no state of their own. They only subscribe
 * static handlers from this class to a control's events, and HideCaretSet and UnhideCaretSet are
 * meant to be called as a pair.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Extenders
{
    /// <summary>
    /// Class that exposes useful extension methods to Controls
    /// </summary>
    public static class Extender 
    {
        [DllImport("user32", EntryPoint = "HideCaret")]
        public static extern bool HideCaret(IntPtr hWnd);

        [DllImport("user32", EntryPoint = "DestroyCaret")]
        public static extern bool DestroyCaret();

        /// <summary>
        /// Private, and called only by UnhideCaretSet to bring the caret back.
        /// </summary>
        [DllImport("user32", EntryPoint = "ShowCaret")]
        private static extern bool ShowCaret(IntPtr hWnd);

        /// <summary>
        /// Draws one image over the top of another
        /// </summary>
        /// <param name="canvas"></param>
        /// <param name="draw_image"></param>
        /// <param name="alignment"></param>
        public static void DrawBitmap(this Image canvas, Image draw_image, ContentAlignment alignment)
        {
            // Drawing goes straight onto canvas, so the caller's image is changed in place, and
            // GDI+ cannot create a Graphics for an indexed-pixel image.
            using (Graphics g = Graphics.FromImage(canvas))
            {
                // X and Y start at 0 for TopLeft and are set separately: the first two chains pick
                // the column, the last two the row. For a 100x60 canvas and a 40x20 image with
                // MiddleRight, X = 100 - 40 = 60 and Y = (60 - 20) / 2 = 20.
                Point pnt = new Point(0, 0);
                if (alignment == ContentAlignment.TopCenter)
                {
                    // When the image is wider than the canvas the offset goes negative and the
                    // image is clipped on both sides: (30 - 41) / 2 truncates to -5.
                    pnt.X = (canvas.Width - draw_image.Width) / 2;
                }
                else if (alignment == ContentAlignment.MiddleCenter)
                {
                    pnt.X = (canvas.Width - draw_image.Width) / 2;
                }
                else if (alignment == ContentAlignment.BottomCenter)
                {
                    pnt.X = (canvas.Width - draw_image.Width) / 2;
                }
                if (alignment == ContentAlignment.TopRight)
                {
                    pnt.X = canvas.Width - draw_image.Width;
                }
                else if (alignment == ContentAlignment.MiddleRight)
                {
                    pnt.X = canvas.Width - draw_image.Width;
                }
                else if (alignment == ContentAlignment.BottomRight)
                {
                    pnt.X = canvas.Width - draw_image.Width;
                }
                if (alignment == ContentAlignment.MiddleLeft)
                {
                    pnt.Y = (canvas.Height - draw_image.Height) / 2;
                }
                else if (alignment == ContentAlignment.MiddleCenter)
                {
                    pnt.Y = (canvas.Height - draw_image.Height) / 2;
                }
                else if (alignment == ContentAlignment.MiddleRight)
                {
                    pnt.Y = (canvas.Height - draw_image.Height) / 2;
                }
                if (alignment == ContentAlignment.BottomLeft)
                {
                    pnt.Y = canvas.Height - draw_image.Height;
                }
                else if (alignment == ContentAlignment.BottomCenter)
                {
                    pnt.Y = canvas.Height - draw_image.Height;
                }
                else if (alignment == ContentAlignment.BottomRight)
                {
                    pnt.Y = canvas.Height - draw_image.Height;
                }
                g.DrawImage(draw_image, pnt);
            }
        }
        /// <summary>
        /// Returns the control that has focus.
        /// </summary>
        /// <param name="form"></param>
        /// <returns></returns>
        public static Control FocusedControl(this Control form)
        {
            Control focused = null;
            // GetFocus only sees focus on the calling thread's message queue, so this returns null
            // when focus is elsewhere or when the handle belongs to no WinForms control.
            IntPtr hWnd = API.User32.GetFocus();
            if (hWnd != IntPtr.Zero)
            {
                focused = Control.FromHandle(hWnd);
            }
            return focused;
        }

        /// <summary>
        /// Returns the actual control with focus including when the 
        /// control with focus is a ContainerControl.
        /// </summary>
        /// <param name="control"></param>
        /// <returns></returns>
        public static Control ActiveControlFinal(this Control control)
        {
            // Walks down the ActiveControl chain, for example Form to UserControl to TextBox. If a
            // container has no active control, control becomes null, the type test fails and null
            // is returned. A control that is not a container is returned unchanged.
            while (control is ContainerControl)
            {
                control = (control as ContainerControl).ActiveControl;
            }
            return control;
        }

        /// <summary>
        /// Gets a list contains all all controls' containers as recursively
        /// deep as nessecary to get to the bottom.
        /// </summary>
        /// <param name="control"></param>
        /// <returns></returns>
        public static IEnumerable<Control> DescendantControls(this Control control)
        {
            // Because this is an iterator, this check and the whole walk only run when the
            // sequence is first enumerated.
            if (control == null)
            {
                yield break;
            }
            Control sub_current = null;
            // An explicit stack gives a depth-first pre-order walk without recursion. The starting
            // control is yielded first. Children are pushed in collection order, so they come out
            // last-first: a panel holding A then B yields the panel, then B and its descendants,
            // then A.
            Stack<Control> stack = new Stack<Control>();
            stack.Push(control);
            while (stack.Count > 0)
            {
                sub_current = stack.Pop();
                if (sub_current.Controls.Count > 0)
                {
                    foreach (Control child_control in sub_current.Controls)
                    {
                        stack.Push(child_control);
                    }
                }
                yield return sub_current;
            }
        }

        /// <summary>
        /// Hides the caret of this control
        /// </summary>
        /// <param name="control"></param>
        public static void HideCaret(this Control control)
        {
            // The IntPtr argument selects the user32 extern rather than this overload. Reading
            // Handle creates the window if it does not exist yet.
            HideCaret(control.Handle);
        }

        /// <summary>
        /// Hides the caret of the passed control. 
        /// Used for Event Handling 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public static void HideCaret(object sender, EventArgs e)
        {
            // The sender must be a Control, or the cast throws.
            Control c = (Control)sender;
            HideCaret(c.Handle);
        }

        /// <summary>
        /// Hides the caret of the passed control. 
        /// Used for Event Handling.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public static void HideCaret(object sender, MouseEventArgs e)
        {
            Control c = (Control)sender;
            HideCaret(c.Handle);
        }

        /// <summary>
        /// Hide caret RichTextBoxes
        /// </summary>
        /// <param name="rich_text_box"></param>
        public static void HideCaretSet(this RichTextBox rich_text_box)
        {
            // The same static handler is hooked to focus, click and mouse events so the caret is
            // hidden again after each of these interactions. Calling this twice subscribes each
            // handler twice.
            rich_text_box.Click += new EventHandler(HideCaret);
            rich_text_box.Enter += new EventHandler(HideCaret);
            rich_text_box.GotFocus += new EventHandler(HideCaret);
            rich_text_box.MouseEnter += new EventHandler(HideCaret);
            rich_text_box.MouseDown += new MouseEventHandler(HideCaret);
            rich_text_box.MouseMove += new MouseEventHandler(HideCaret);
            // The arrow cursor replaces the text I-beam so the box no longer looks editable.
            rich_text_box.Cursor = Cursors.Default;
            HideCaret(rich_text_box.Handle);
        }

        /// <summary>
        /// Unhide caret RichTextBoxes
        /// </summary>
        /// <param name="rich_text_box"></param>
        public static void UnhideCaretSet(this RichTextBox rich_text_box)
        {
            // Removal works because each new delegate to the same static method compares equal to
            // the one added earlier. One call removes one subscription per event.
            rich_text_box.Click -= new EventHandler(HideCaret);
            rich_text_box.Enter -= new EventHandler(HideCaret);
            rich_text_box.GotFocus -= new EventHandler(HideCaret);
            rich_text_box.MouseEnter -= new EventHandler(HideCaret);
            rich_text_box.MouseDown -= new MouseEventHandler(HideCaret);
            rich_text_box.MouseMove -= new MouseEventHandler(HideCaret);
            ShowCaret(rich_text_box.Handle);
            rich_text_box.Cursor = Cursors.IBeam;
        }

        /// <summary>
        /// Passes focus to next control
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public static void SkipFocus(object sender, EventArgs e)
        {
            Control c = (Control)sender;
            // This moves forward to the next tab-stop control among the parent's children, without
            // descending into nested containers and without wrapping. It does nothing after the
            // last one and needs a non-null Parent.
            c.Parent.SelectNextControl(c, true, true, false, false);
        }

        /// <summary>
        /// Passes focus to next control
        /// </summary>
        /// <param name="control"></param>
        public static void SkipFocus(this Control control)
        {
            // Only Click is hooked, so focus moves on when the control is clicked, not when it is
            // entered by keyboard.
            control.Click += new EventHandler(SkipFocus);
        }

        public static void HeightToContents(this RichTextBox rich_text_box)
        {
            // Only the handler is attached here, so the height first changes on the next
            // ContentsResized event.
            rich_text_box.ContentsResized += new ContentsResizedEventHandler(HeightToContents);
        }

        /// <summary>
        /// Resize a RichTextBox automatically as its contents grow and shrink
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public static void HeightToContents(object sender, ContentsResizedEventArgs e)
        {
            RichTextBox racTextBx = (RichTextBox)sender;
            Rectangle sRect = e.NewRectangle;
            // The new height is the content rectangle's height plus the bottom padding, for
            // example 48 + 4 = 52. Width is left alone.
            racTextBx.Height = sRect.Height + racTextBx.Padding.Bottom;
        }

        public static ScrollBars GetVisibleScrollbars(this Control control)
        {
            // This reads the window's current style bits, so it reports WS_HSCROLL and WS_VSCROLL
            // as they stand at the moment of the call. The two flags then map to the four
            // ScrollBars values; for example, both bits set gives Both.
            int windowStyle = API.User32.GetWindowLong(control.Handle, (int)API.User32.GWL.GWL_STYLE);
            bool horizontalScrollBarVisible = ((windowStyle & API.User32.WS.WS_HSCROLL) != 0);
            bool verticalScrollBarVisible = ((windowStyle & API.User32.WS.WS_VSCROLL) != 0);
            if (horizontalScrollBarVisible)
            {
                if (!verticalScrollBarVisible)
                {
                    return ScrollBars.Horizontal;
                }
                else
                {
                    return ScrollBars.Both;
                }
            }
            else
            {
                if (!verticalScrollBarVisible)
                {
                    return ScrollBars.None;
                }
                else
                {
                    return ScrollBars.Vertical;
                }
            }
        }
    }
}
