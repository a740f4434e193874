using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Security;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Utilities
{
    /// <summary>
    /// Static forwarding layer: every member passes its arguments on to another helper class and
    /// never uses its own key1 and key2 except where it branches on them.
    /// </summary>
    internal sealed class Bootstrap
    {
        /// <summary>
        /// The static constructor runs before the first member of this class is used, so the
        /// resolver is registered before any call below can need an embedded assembly.
        /// </summary>
        [SecuritySafeCritical]
        static Bootstrap()
        {
            // Must stay first; moving helper calls into this constructor ahead of it could load a
            // type whose assembly cannot yet be resolved.
            EmbeddedAssemblyLoader.RegisterAssemblyResolver();
        }

        /// <summary>
        /// The caller's key1 and key2 are ignored here and in the members without a branch; fixed
        /// pairs are passed on instead.
        /// </summary>
        internal static Int32 ComputeLength(String text, Int32 key1, Int32 key2)
        {
            return StreamHelpers.ComputeLength(text, 620, 565);
        }

        internal static Int32 FindCharIndex(String text, Char[] chars, Int32 key1, Int32 key2)
        {
            return InteropUtilities.IndexOfAnyChar(text, chars, 309, 262);
        }

        internal static Object ResolveAssemblyObject(AppDomain domain, String name, Int32 key1, Int32 key2)
        {
            return InteropUtilities.CreateDomainInstance(domain, name, 844, 872);
        }

        internal static String FormatText(String text, Int32 start, Int32 key1, Int32 key2)
        {
            return UiHelpers.SliceText(text, start, 355, 300);
        }

        internal static void RunLoop(Int32 key1, Int32 key2)
        {
            StreamHelpers.RunLoop(487, 452);
        }

        internal static String BuildPath(String text, String oldValue, String newValue, Int32 key1, Int32 key2)
        {
            // Only the XOR of the two keys picks the branch. For example, key1 = 16 and key2 = 64
            // give 80 and take the first call; any other pair takes the second.
            if ((key2 ^ key1) == 80)
                return Helpers.BuildReplacedText(text, oldValue, newValue, 896, 997);
            return Helpers.BuildReplacedText(text, oldValue, newValue, 264, 366);
        }

        internal static Int32 MeasureBuilder(StringBuilder builder, Int32 key1, Int32 key2)
        {
            return Helpers.MeasureStringBuilder(builder, 112, 51);
        }

        internal static IEnumerator EnumerateMatches(MatchCollection matches, Int32 key1, Int32 key2)
        {
            return StreamHelpers.EnumerateMatches(matches, 741, 694);
        }

        internal static Int32 GetCaptureLength(Capture capture, Int32 key1, Int32 key2)
        {
            // Same pattern with 61. For example, key1 = 13 and key2 = 48 give 61; every other pair
            // falls through to the second call.
            if ((key2 ^ key1) == 61)
                return UiHelpers.GetCaptureIndex(capture, 695, 646);
            return UiHelpers.GetCaptureIndex(capture, 597, 613);
        }

        internal static void SaveImage(Image image, Stream stream, ImageFormat format, Int32 key1, Int32 key2)
        {
            WebHelper.SaveImage(image, stream, format, 219, 247);
        }

        internal static String GetDisplayName(Int32 key1, Int32 key2)
        {
            return WebHelper.GetKeyString(425, 405);
        }

        internal static WebRequest CreateRequest(String url, Int32 key1, Int32 key2)
        {
            return StreamHelpers.CreateRequest(url, 547, 566);
        }

        internal static String ReadResponseText(HttpWebResponse response, Int32 key1, Int32 key2)
        {
            return InteropUtilities.GetResponseText(response, 927, 988);
        }

        internal static Int64 GetContentLength(WebResponse response, Int32 key1, Int32 key2)
        {
            return Helpers.GetContentLength(response, 271, 353);
        }

        internal static void ApplySmoothing(Graphics graphics, SmoothingMode mode, Int32 key1, Int32 key2)
        {
            InteropUtilities.SetSmoothingMode(graphics, mode, 401, 463);
        }

        internal static HtmlDocument GetDocument(WebBrowser browser, Int32 key1, Int32 key2)
        {
            return InteropUtilities.GetDocument(browser, 697, 729);
        }

        internal static void DisposeComponent(Component component, Int32 key1, Int32 key2)
        {
            WebHelper.DisposeComponent(component, 1020, 912);
        }

        internal static HtmlWindow GetParentWindow(HtmlDocument document, Int32 key1, Int32 key2)
        {
            return UiHelpers.GetDocumentWindow(document, 198, 160);
        }
    }
}
