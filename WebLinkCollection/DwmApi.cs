using System;
using System.Drawing;
using System.Runtime.InteropServices;
using Localization;

namespace WebLinkCollection
{
    /// <summary>
    /// Desktop composition (dwmapi.dll). Where dwmapi is not there (before Windows Vista, or off
    /// Windows) composition counts as off.
    /// </summary>
    internal static class DwmApi
    {
        [DllImport("dwmapi.dll", EntryPoint = "DwmEnableComposition")]
        static extern int DwmEnableComposition(DWM_GC uCompositionAction);

        [DllImport("dwmapi.dll", EntryPoint = "DwmIsCompositionEnabled")]
        static extern int DwmIsCompositionEnabled(out bool enabled);

        internal static void DWM_EnableComposition(DWM_GC action)
        {
            try
            {
                DwmEnableComposition(action);
            }
            catch (DllNotFoundException)
            {
            }
            catch (EntryPointNotFoundException)
            {
            }
        }

        internal static bool IsAeroThemeEnabled()
        {
            try
            {
                bool enabled;
                return DwmIsCompositionEnabled(out enabled) == 0 && enabled;
            }
            catch (DllNotFoundException)
            {
                return false;
            }
            catch (EntryPointNotFoundException)
            {
                return false;
            }
        }
    }

    /// <summary>The actions of DwmEnableComposition.</summary>
    internal enum DWM_GC
    {
        DWM_EC_DISABLECOMPOSITION = 0,
        DWM_EC_ENABLECOMPOSITION = 1
    }

    /// <summary>How Glass.DrawText draws: plain, or with a glow behind the text.</summary>
    public enum TextStyle
    {
        Normal,
        Glowing
    }

    /// <summary>The widths of the glass frame at each edge of a window (MARGINS); -1 everywhere makes the whole window glass.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct DwmMargins
    {
        public int Left;
        public int Right;
        public int Top;
        public int Bottom;

        public DwmMargins(int left, int right, int top, int bottom)
        {
            Left = left;
            Right = right;
            Top = top;
            Bottom = bottom;
        }

        /// <summary>With sheetOfGlass the whole window is glass (every margin -1); otherwise there is no glass frame.</summary>
        public DwmMargins(bool sheetOfGlass)
            : this(sheetOfGlass ? -1 : 0, sheetOfGlass ? -1 : 0, sheetOfGlass ? -1 : 0, sheetOfGlass ? -1 : 0)
        {
        }
    }

    /// <summary>
    /// The glass side window's settings: the colour that stands for "transparent" (black, which
    /// the glass frame shows through), and whether the glass frame is switched off
    /// (AppSettings.GlassDisabled).
    /// </summary>
    internal static class GlassSettings
    {
        internal static readonly Color TransparentColor = Color.Black;

        internal static bool GlassFrameDisabled
        {
            get { return AppSettings.GlassDisabled; }
        }
    }

    internal static partial class NativeMethods
    {
        /// <summary>Extends the window's glass frame into its client area by the margins.</summary>
        [DllImport("dwmapi.dll")]
        internal static extern int DwmExtendFrameIntoClientArea(IntPtr hWnd, ref DwmMargins margins);
    }
}
