using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using CALVETO.Localization;

namespace WebLinkCollection
{
    /// <summary>
    /// Web requests of the program (live update): a page's text and a file download.
    /// </summary>
    internal static class WebHelper
    {
        /// <summary>
        /// The program's language (its current locale, else the user's interface language), e.g.
        /// "en" or "ru-RU".
        /// </summary>
        internal static string CurrentCulture
        {
            get
            {
                string locale = LocalizationHelper.CurrentLocale;
                return string.IsNullOrEmpty(locale) ? CultureInfo.CurrentUICulture.Name : locale;
            }
        }

        /// <summary>
        /// The text at the address, or null when it cannot be had within the timeouts
        /// (milliseconds).
        /// </summary>
        internal static string GetHtml(string url, int timeout, int readWriteTimeout)
        {
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Timeout = timeout;
                request.ReadWriteTimeout = readWriteTimeout;
                using (WebResponse response = request.GetResponse())
                using (Stream stream = response.GetResponseStream())
                {
                    Encoding encoding = Encoding.UTF8;
                    HttpWebResponse http = response as HttpWebResponse;
                    if (http != null && !string.IsNullOrEmpty(http.CharacterSet))
                    {
                        try { encoding = Encoding.GetEncoding(http.CharacterSet); }
                        catch (ArgumentException) { }
                    }
                    using (StreamReader reader = new StreamReader(stream, encoding))
                        return reader.ReadToEnd();
                }
            }
            catch (WebException)
            {
                return null;
            }
            catch (UriFormatException)
            {
                return null;
            }
            catch (NotSupportedException)
            {
                return null;
            }
        }

        /// <summary>
        /// Downloads the address into the file (timeout in milliseconds, -1: none). Stops, and
        /// removes the partial file, as soon as cancel turns true. True when the whole file came.
        /// </summary>
        internal static bool DownloadFile(string url, string path, int timeout, ref bool cancel)
        {
            string partial = path + ".part";
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                if (timeout >= 0)
                    request.Timeout = timeout;
                using (WebResponse response = request.GetResponse())
                using (Stream stream = response.GetResponseStream())
                using (FileStream file = new FileStream(partial, FileMode.Create, FileAccess.Write))
                {
                    byte[] buffer = new byte[81920];
                    int read;
                    while ((read = stream.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        if (cancel)
                            break;
                        file.Write(buffer, 0, read);
                    }
                }
                if (cancel)
                {
                    File.Delete(partial);
                    return false;
                }
                if (File.Exists(path))
                    File.Delete(path);
                File.Move(partial, path);
                return true;
            }
            catch (Exception)
            {
                try { if (File.Exists(partial)) File.Delete(partial); }
                catch (IOException) { }
                return false;
            }
        }
    }
}
