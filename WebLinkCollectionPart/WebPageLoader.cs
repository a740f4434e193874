using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace WebLinkCollectionPart
{
    /// <summary>
    /// An off-screen web browser of a given size (the capture thread's, CaptureTask.Run): loads a
    /// page, then gives a picture of it and its text. Runs on the STA thread that created it.
    /// </summary>
    internal sealed class WebPageLoader : IDisposable
    {
        private readonly WebBrowser browser;

        public WebPageLoader(int width, int height)
        {
            browser = new WebBrowser
            {
                ScriptErrorsSuppressed = true,
                ScrollBarsEnabled = false,
                Width = width,
                Height = height,
            };
        }

        public int Width
        {
            get { return browser.Width; }
            set { browser.Width = value; }
        }

        public int Height
        {
            get { return browser.Height; }
            set { browser.Height = value; }
        }

        /// <summary>
        /// Loads the page and waits, pumping messages, until it is complete or the timeout (ms)
        /// passes; false on timeout or failure. With preprocess, the browser is then widened to the
        /// page's own width so that the picture shows the page as laid out, not cut at the right.
        /// </summary>
        public bool Navigate(string url, int timeout, bool preprocess)
        {
            var deadline = DateTime.Now.AddMilliseconds(timeout);
            browser.Navigate(url);
            while (browser.ReadyState != WebBrowserReadyState.Complete)
            {
                if (DateTime.Now > deadline)
                {
                    browser.Stop();
                    return false;
                }
                Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }
            if (browser.Document == null)
                return false;
            if (preprocess && browser.Document.Body != null)
            {
                int pageWidth = browser.Document.Body.ScrollRectangle.Width;
                if (pageWidth > browser.Width)
                    browser.Width = pageWidth;
            }
            return true;
        }

        /// <summary> The browser's picture scaled to the given size. </summary>
        public Image GetImage(int width, int height)
        {
            using (var full = new Bitmap(browser.Width, browser.Height))
            {
                browser.DrawToBitmap(full, new Rectangle(0, 0, full.Width, full.Height));
                var result = new Bitmap(width, height);
                using (var graphics = Graphics.FromImage(result))
                {
                    graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                    graphics.DrawImage(full, new Rectangle(0, 0, width, height));
                }
                return result;
            }
        }

        /// <summary> The text of the loaded page, or null. </summary>
        public string GetContent()
        {
            var document = browser.Document;
            if (document == null || document.Body == null)
                return null;
            return document.Body.InnerText;
        }

        public void Dispose()
        {
            browser.Dispose();
        }
    }
}
