using System.Drawing;
using System.Windows.Forms;

namespace WebLinkCollection
{
    /// <summary>
    /// How the bookmark boxes are drawn: header colour, the separator line above a box, the dot
    /// before its header, and the fonts of header and body.
    /// </summary>
    internal static class BoxViewStyle
    {
        /// <summary>The header colour that the box's designer gives its header.</summary>
        internal static readonly Color HeaderForeColor = Color.FromArgb(170, 170, 170);

        internal static Pen SeparatorPen
        {
            get { return global::Localization.AppSettings.SeparatorPen; }
        }

        internal static Brush BulletBrush
        {
            get { return global::Localization.AppSettings.MarkerBrush; }
        }

        /// <summary>The program's UI font (AppSettings.UiFont), or the system's default before it is set.</summary>
        internal static Font DialogsFont
        {
            get { return global::Localization.AppSettings.UiFont ?? Control.DefaultFont; }
        }

        /// <summary>The system's default font.</summary>
        internal static Font DefFont
        {
            get { return Control.DefaultFont; }
        }
    }
}
