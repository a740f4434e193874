/*
 * Exposes framework and helper calls through static methods that each take two trailing integers,
 * keyA and keyB. Most methods ignore that pair and either forward to StreamHelpers,
 * InteropUtilities, Helpers or ControlHelpers with a fixed pair of their own, or make one property
 * access or framework call directly. A few combine keyA and keyB with XOR and let the result
 * choose a branch, so callers select behaviour through the pair rather than through a flag. The
 * class holds no state, so its methods can be called in any order.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Net;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Security.Policy;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using App.Ui;

namespace Utilities
{
    internal sealed class UiHelpers
    {
        /// <summary>
        /// Both key arguments are ignored; the thread is passed on with a fixed pair.
        /// </summary>
        internal static void ApplyThreadSetting(Thread thread, int keyA, int keyB)
        {
            StreamHelpers.StartThread(thread, 478, 444);
        }

        internal static void SetControlHeight(Control control, int height, int keyA, int keyB)
        {
            // Only an XOR of 59, for example keyA 0 and keyB 59, routes the height through
            // ControlHelpers.SetHeight; any other pair sets Control.Height directly.
            if ((keyB ^ keyA) == 59)
            {
                ControlHelpers.SetHeight(control, height, 963, 1014);
                return;
            }
            control.Height = height;
        }

        internal static void RenderImage(Image image, int keyA, int keyB)
        {
            InteropUtilities.DisposeImage(image, 762, 693);
        }

        internal static void ProcessStream(Stream stream, long value, int keyA, int keyB)
        {
            InteropUtilities.SetStreamPosition(stream, value, 599, 610);
        }

        internal static string SliceText(string text, int start, int keyA, int keyB)
        {
            // The keys are ignored and the work goes to SubstringFrom, so the same range rules
            // apply here.
            return SubstringFrom(text, start, 965, 937);
        }

        internal static void DrawImageRegion(Graphics graphics, Image image, Rectangle destination, Rectangle source, GraphicsUnit unit, int keyA, int keyB)
        {
            InteropUtilities.DrawImageRegion(graphics, image, destination, source, unit, 333, 282);
        }

        internal static int GetCaptureIndex(Capture capture, int keyA, int keyB)
        {
            // Both branches call the same StreamHelpers method and differ only in the fixed pair
            // passed on; an XOR of 49 picks the first.
            if ((keyB ^ keyA) == 49)
            {
                return StreamHelpers.GetCaptureValue(capture, 624, 561);
            }
            return StreamHelpers.GetCaptureValue(capture, 590, 526);
        }

        internal static string GetElementText(HtmlElement element, int keyA, int keyB)
        {
            return StreamHelpers.GetElementText(element, 404, 423);
        }

        internal static bool ContainsToken(string text, int keyA, int keyB)
        {
            // As in GetCaptureIndex, the XOR result (65 or anything else) changes only the fixed
            // pair handed to StreamHelpers.ContainsToken.
            if ((keyB ^ keyA) == 65)
            {
                return StreamHelpers.ContainsToken(text, 630, 550);
            }
            return StreamHelpers.ContainsToken(text, 757, 698);
        }

        internal static Assembly ResolveAssembly(ResolveEventArgs args, int keyA, int keyB)
        {
            // No assembly is looked up by name here; the result is the assembly that raised the
            // resolve request, which can be null when the runtime does not know the requester.
            return GetRequestingAssembly(args, 303, 277);
        }

        internal static bool EqualsWithComparison(string first, string second, StringComparison comparison, int keyA, int keyB)
        {
            return StreamHelpers.EqualsWithComparison(first, second, comparison, 268, 381);
        }

        internal static char GetCharAt(string text, int index, int keyA, int keyB)
        {
            return Helpers.ReadStringChar(text, index, 172, 228);
        }

        internal static HtmlWindow GetDocumentWindow(HtmlDocument document, int keyA, int keyB)
        {
            return Helpers.GetDocumentWindow(document, 942, 1011);
        }

        internal static void ReleaseObject(object target, int keyA, int keyB)
        {
            // An XOR of 113 suppresses finalization of target, and 112 releases a monitor on it,
            // which throws SynchronizationLockException unless the calling thread holds that lock;
            // any other value does nothing.
            switch (keyB ^ keyA)
            {
                case 113:
                    GC.SuppressFinalize(target);
                    break;
                case 112:
                    Monitor.Exit(target);
                    break;
            }
        }

        internal static string SubstringFrom(string text, int start, int keyA, int keyB)
        {
            // Throws ArgumentOutOfRangeException when start is negative or greater than the
            // length; a start equal to the length gives an empty string.
            return text.Substring(start);
        }

        internal static void SetScrollBars(WebBrowser browser, bool enabled, int keyA, int keyB)
        {
            browser.ScrollBarsEnabled = enabled;
        }

        internal static HtmlDocument GetDocument(WebBrowser browser, int keyA, int keyB)
        {
            return browser.Document;
        }

        internal static void AddDocumentCompletedHandler(WebBrowser browser, WebBrowserDocumentCompletedEventHandler handler, int keyA, int keyB)
        {
            // The handler is added rather than replacing earlier ones, so adding it twice makes it
            // run twice for each completed document.
            browser.DocumentCompleted += handler;
        }

        internal static object GetDomainData(AppDomain domain, string name, int keyA, int keyB)
        {
            // Reads back a value stored under the same name, for example by SetDomainData; an
            // unknown name returns null.
            return domain.GetData(name);
        }

        internal static Type ResolveType(RuntimeTypeHandle handle, int keyA, int keyB)
        {
            return Type.GetTypeFromHandle(handle);
        }

        internal static string GetResponseCharset(HttpWebResponse response, int keyA, int keyB)
        {
            return response.CharacterSet;
        }

        internal static void SetSmoothingMode(Graphics graphics, SmoothingMode mode, int keyA, int keyB)
        {
            graphics.SmoothingMode = mode;
        }

        internal static Evidence GetAssemblyEvidence(Assembly assembly, int keyA, int keyB)
        {
            return assembly.Evidence;
        }

        internal static Assembly GetRequestingAssembly(ResolveEventArgs args, int keyA, int keyB)
        {
            return args.RequestingAssembly;
        }

        internal static string ReadAllText(TextReader reader, int keyA, int keyB)
        {
            return reader.ReadToEnd();
        }

        internal static void SetDomainData(AppDomain domain, string name, object value, int keyA, int keyB)
        {
            domain.SetData(name, value);
        }

        internal static void InitializeArrayFromHandle(Array array, RuntimeFieldHandle handle, int keyA, int keyB)
        {
            // The field handle must refer to static initial data whose size fits the array, which
            // RuntimeHelpers.InitializeArray copies in.
            RuntimeHelpers.InitializeArray(array, handle);
        }

        internal static void DrawBrowserToBitmap(WebBrowserBase browser, Bitmap bitmap, Rectangle bounds, int keyA, int keyB)
        {
            browser.DrawToBitmap(bitmap, bounds);
        }

        internal static string CutText(string text, int start, int length, int keyA, int keyB)
        {
            // An XOR of 26 removes the range and returns the rest, and any other value returns
            // just the range: for "abcdef" with start 1 and length 2 that gives "adef" or "bc".
            if ((keyB ^ keyA) == 26)
            {
                return text.Remove(start, length);
            }
            return text.Substring(start, length);
        }

        internal static long GetContentLength(WebResponse response, int keyA, int keyB)
        {
            return response.ContentLength;
        }
    }
}
