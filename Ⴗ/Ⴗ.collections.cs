using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;

namespace Ⴗ
{
    internal static partial class ႳႭ
    {
        /// <summary>
        /// The font taken when the box's selection has none (it mixes fonts).
        /// </summary>
        internal static Font ahs
        {
            get { return Control.DefaultFont; }
        }
    }

    internal static partial class ႳႨႳ
    {
        /// <summary>
        /// The value of the bar editor.
        /// </summary>
        internal static object Ⴐ(BarEditItem item, int key1, int key2)
        {
            while ((key2 ^ key1) != 60)
            {
            }
            return item.EditValue;
        }
    }

    internal static partial class ႳႨႰ
    {
        /// <summary>
        /// Sets the font of the box's selected text.
        /// </summary>
        internal static void Ⴍ(RichTextBox box, Font font, int key1, int key2)
        {
            while ((key2 ^ key1) != 32)
            {
            }
            box.SelectionFont = font;
        }
    }

    internal static partial class ႳႭႼ
    {
        /// <summary>
        /// The box's selected text takes the box's own font and colours.
        /// </summary>
        internal static void Ⴐ(RichTextBox box, int key1, int key2)
        {
            while ((key2 ^ key1) != 3)
            {
            }
            box.SelectionFont = box.Font;
            box.SelectionColor = box.ForeColor;
            box.SelectionBackColor = box.BackColor;
        }

        internal static partial class ႳႼႭ
        {
            /// <summary>
            /// Sets the colour of the box's selected text.
            /// </summary>
            internal static void Ⴓ(RichTextBox box, Color color, int key1, int key2)
            {
                box.SelectionColor = color;
            }
        }
    }
}
