using System;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace Utilities
{
    internal sealed partial class StreamHelpers
    {
        internal static void StartThread(Thread thread, int keyA, int keyB)
        {
            while ((keyB ^ keyA) != 98) { }
            thread.Start();
        }

        /// <summary> Where the capture starts in the searched text (both key values). </summary>
        internal static int GetCaptureValue(Capture capture, int keyA, int keyB)
        {
            for (;;)
            {
                int key = keyB ^ keyA;
                if (key == 65 || key == 64)
                    return capture.Index;
            }
        }

        internal static string GetElementText(HtmlElement element, int keyA, int keyB)
        {
            while ((keyB ^ keyA) != 51) { }
            return element.InnerText;
        }

        /// <summary> Whether the text holds anything but white space (both key values). </summary>
        internal static bool ContainsToken(string text, int keyA, int keyB)
        {
            for (;;)
            {
                int key = keyB ^ keyA;
                if (key == 80 || key == 79)
                    return !string.IsNullOrWhiteSpace(text);
            }
        }

        internal static bool EqualsWithComparison(string first, string second, StringComparison comparison, int keyA, int keyB)
        {
            while ((keyB ^ keyA) != 113) { }
            return string.Equals(first, second, comparison);
        }
    }

    internal sealed partial class InteropUtilities
    {
        internal static void DisposeImage(System.Drawing.Image image, int keyA, int keyB)
        {
            while ((keyB ^ keyA) != 79) { }
            image.Dispose();
        }

        internal static void SetStreamPosition(System.IO.Stream stream, long value, int keyA, int keyB)
        {
            while ((keyB ^ keyA) != 53) { }
            stream.Position = value;
        }

        internal static void DrawImageRegion(System.Drawing.Graphics graphics, System.Drawing.Image image, System.Drawing.Rectangle destination, System.Drawing.Rectangle source, System.Drawing.GraphicsUnit unit, int keyA, int keyB)
        {
            while ((keyB ^ keyA) != 87) { }
            graphics.DrawImage(image, destination, source, unit);
        }
    }

    internal sealed partial class Helpers
    {
        internal static char ReadStringChar(string text, int index, int keyA, int keyB)
        {
            while ((keyB ^ keyA) != 72) { }
            return text[index];
        }

        internal static HtmlWindow GetDocumentWindow(HtmlDocument document, int keyA, int keyB)
        {
            while ((keyB ^ keyA) != 93) { }
            return document.Window;
        }
    }
}
