/*
 * Draws text with the Windows visual-style text API and reports or sets desktop composition. Both
 * DrawText overloads end in one routine, which renders the text into an off-screen bitmap sized to
 * the target bounds and then copies that bitmap onto the caller's Graphics. The private structs
 * exist only to be marshalled by reference into DrawThemeTextEx. The three internal helpers at the
 * end each return a single value taken straight from their argument.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Drawing;
using System.Runtime.InteropServices;

using DevExpress.Utils.Drawing;
using DevExpress.XtraGrid.Views.Base;

using System.IO;

using Localization;

namespace WebLinkCollection
{
    /// <summary>
    /// The Glass static class provides interaction with the Aero theme.
    /// </summary>
    public static class Glass
    {
        /// <summary>
        /// The setter passes the value straight to DwmApi. The getter returns false when the OS
        /// major version is below 6, so DwmApi.IsAeroThemeEnabled is reached only on version 6 or
        /// later; a version of 5.1, for example, yields false without any native call.
        /// </summary>
        public static bool IsCompositionEnabled
        {
            set
            {
                DwmApi.DWM_EnableComposition(value ? DWM_GC.DWM_EC_ENABLECOMPOSITION : DWM_GC.DWM_EC_DISABLECOMPOSITION);
            }
            get
            {
                if (Environment.OSVersion.Version.Major < 6)
                    return false;
                return DwmApi.IsAeroThemeEnabled();
            }
        }
        private struct NativeSize
        {
            public int Width;
            public int Height;
        }
        /// <summary>
        /// The field order Left, Top, Right, Bottom sets the marshalled layout, so reordering the
        /// fields would misplace the rectangle handed to DrawThemeTextEx.
        /// </summary>
        private struct NativeRect
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;
            public NativeRect(int Left, int Top, int Right, int Bottom)
            {
                this.Left = Left;
                this.Top = Top;
                this.Right = Right;
                this.Bottom = Bottom;
            }
            public override string ToString()
            {
                return "L=" + Left + ", T=" + Top + ", R=" + Right + ", B=" + Bottom;
            }
        }
        /// <summary>
        /// Sequential fields define the native layout, so adding, removing or reordering them
        /// changes what DrawThemeTextEx reads; Size must hold the marshalled size before the call.
        /// </summary>
        private struct TextDrawOptions
        {
            public int Size;
            public int Flags;
            public int TextColor;
            public int BorderColor;
            public int ShadowColor;
            public int ShadowType;
            public NativeSize ShadowOffset;
            public int BorderSize;
            public int FontPropId;
            public int ColorPropId;
            public int StateId;
            public bool ApplyOverlay;
            public int GlowSize;
            public int CallbackPointer;
            public IntPtr LParam;
        }
        /// <summary>
        /// Delegates to the full overload with TextStyle.Normal.
        /// </summary>
        public static void DrawText(Graphics graphics, string text, Font font, Rectangle bounds, Padding padding, Color color, TextFormatFlags flags)
        {
            Glass.DrawText(graphics, text, font, bounds, padding, color, flags, TextStyle.Normal);
        }
        public static void DrawText(Graphics g, string text, Font font, Rectangle bounds, Padding padding, Color color, TextFormatFlags flags, TextStyle textStyle)
        {
            IntPtr hdc = g.GetHdc();
            try
            {
                IntPtr hdcPaint = CreateCompatibleDC(hdc);
                IntPtr intPtr = Glass.CreateCompatibleBitmap(hdc, bounds.Width, bounds.Height);
                // Selecting the bitmap makes drawing land on it, so coordinates from here on start
                // at the bitmap origin rather than at bounds.Left and bounds.Top.
                SelectObject(hdcPaint, intPtr);
                IntPtr hgdiobj2 = font.ToHfont();
                // The previous font is kept so it can be selected back before the new HFONT is
                // deleted.
                IntPtr oldFont = SelectObject(hdcPaint, hgdiobj2);
                VisualStyleRenderer visualStyleRenderer = new VisualStyleRenderer(VisualStyleElement.Window.Caption.Active);
                Glass.TextDrawOptions dtTOPTS = default(Glass.TextDrawOptions);
                dtTOPTS.Size = Marshal.SizeOf(typeof(Glass.TextDrawOptions));
                // TextStyle.Glowing selects the other flag value; GlowSize is set for both styles.
                if (textStyle == TextStyle.Glowing)
                    dtTOPTS.Flags = 10241;
                else
                    dtTOPTS.Flags = 8193;
                dtTOPTS.TextColor = ColorTranslator.ToWin32(color);
                dtTOPTS.GlowSize = 8;
                // Built from padding and bounds size only. For bounds 200x30 with padding 5 on
                // every side, the rect is L=5, T=5, R=190, B=20, since Right takes Width minus
                // Horizontal (10) and Bottom takes Height minus Vertical (10).
                Glass.NativeRect rect = new Glass.NativeRect(padding.Left, padding.Top, bounds.Width - padding.Horizontal, bounds.Height - padding.Vertical);
                // A character count of -1 lets the API measure the string itself; flags is passed
                // through as the raw TextFormatFlags value.
                Glass.DrawThemeTextEx(visualStyleRenderer.Handle, hdcPaint, 0, 0, text, -1, (int)flags, ref rect, ref dtTOPTS);
                // The whole memory bitmap, taken from its origin, is copied onto the target at
                // bounds.
                Glass.StretchBlt(hdc, bounds.Left, bounds.Top, bounds.Width, bounds.Height, hdcPaint, 0, 0, bounds.Width, bounds.Height, 13369376);
                // Cleanup order: the font is deselected, then deleted, then the memory DC goes,
                // and the bitmap is deleted last, after the DC that held it.
                SelectObject(hdcPaint, oldFont);
                Glass.DeleteObject(hgdiobj2);
                Glass.DeleteDC(hdcPaint);
                Glass.DeleteObject(intPtr);
            }
            finally
            {
                // Releasing in finally returns the HDC to the Graphics even when drawing throws,
                // so the Graphics can be used again afterwards.
                g.ReleaseHdc(hdc);
            }
        }
        /// <summary>
        /// Native GDI and UxTheme entry points used only by DrawText.
        /// </summary>
        [DllImport("gdi32.dll", EntryPoint = "CreateCompatibleDC", SetLastError = true, ExactSpelling = true)]
        private static extern IntPtr CreateCompatibleDC(IntPtr hdc);
        [DllImport("gdi32.dll", ExactSpelling = true)]
        private static extern IntPtr SelectObject(IntPtr hdc, IntPtr hgdiobj);
        [DllImport("gdi32.dll", ExactSpelling = true, SetLastError = true)]
        private static extern bool DeleteObject(IntPtr hObject);
        [DllImport("gdi32.dll", ExactSpelling = true, SetLastError = true)]
        private static extern bool DeleteDC(IntPtr hdc);
        [DllImport("gdi32.dll")]
        private static extern bool StretchBlt(IntPtr hdcDest, int nXOriginDest, int nYOriginDest, int nWidthDest, int nHeightDest, IntPtr hdcSrc, int nXOriginSrc, int nYOriginSrc, int nWidthSrc, int nHeightSrc, int dwRop);
        [DllImport("UxTheme.dll", CharSet = CharSet.Unicode)]
        private static extern int DrawThemeTextEx(IntPtr hTheme, IntPtr hdc, int iPartId, int iStateId, string text, int iCharCount, int dwFlags, ref Glass.NativeRect pRect, ref Glass.TextDrawOptions pOptions);
        [DllImport("gdi32.dll")]
        private static extern IntPtr CreateCompatibleBitmap(IntPtr hdc, int nWidth, int nHeight);
        /// <summary>
        /// Natural logarithm.
        /// </summary>
        /// <param name="num">The num<see cref="double"/>.</param>
        /// <returns>The <see cref="double"/>.</returns>
        internal static double NaturalLog(double num)
        {
            // Follows Math.Log: an input of 0 gives negative infinity, and a negative input gives
            // NaN.
            return Math.Log(num);
        }
        /// <summary>
        /// Returns the GraphicsCache instance associated with the current CustomDrawEventArgs class instance.
        /// </summary>
        /// <param name="e"> A <see cref="CustomDrawEventArgs"/> object representing the Custom Draw handler.</param>
        internal static GraphicsCache GetDrawCache(CustomDrawEventArgs e)
        {
            // Returns e.Cache as is, so a null e throws NullReferenceException.
            return e.Cache;
        }
        /// <summary>
        /// Returns the filter string of the watcher.
        /// </summary>
        /// <param name="watcher">The watcher<see cref="FileSystemWatcher"/>.</param>
        /// <returns>The <see cref="string"/>.</returns>
        internal static string GetWatcherFilter(FileSystemWatcher watcher)
        {
            // Returns the watcher's current Filter string unchanged, so a null watcher throws
            // NullReferenceException.
            return watcher.Filter;
        }
    }
}
