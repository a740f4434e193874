/*
 * Launches web pages and bare browser windows. OpenUrl hands each URL to the browser chosen by
 * GetBrowser, and OpenBrowser starts a browser with no page. GetBrowser falls back to the System
 * item for any kind that was not detected, so each named branch below runs only for a detected
 * browser and the final step handles the rest. Executable browsers are started once per URL
 * through ShellExecuteWaitInput, with the URL passed through QuoteArgument. Internet Explorer is
 * driven through its COM automation object instead. Local-profile variants point the browser at a
 * profile directory, which is created before the launch.
 */
using CALVETO.Framework;
using System;
using System.ServiceModel;
using System.Text;

namespace WebLinkCollection
{
    public partial class Browsers
    {
        public static void OpenUrl(string[] urls, BrowsersEnum preferred_browser, PathInfo local_profile_path = null)
        {
            // browser.Path is null for the System item, which is harmless because that item only
            // reaches the final loop, and that loop does not use proc_path.
            BrowserItem browser = GetBrowser(preferred_browser);
            string proc_path = browser.Path;

            if (browser.Browser == Browsers.BrowsersEnum.InternetExplorer)
            {
                Type t = Type.GetTypeFromProgID("InternetExplorer.Application", true);
                // One automation instance receives every URL in turn. A URL whose Navigate2 call
                // throws is skipped, and the remaining URLs are still sent. The window is made
                // visible only after all the navigations have been issued.
                dynamic IE = Activator.CreateInstance(t);

                foreach (var url in urls)
                {
                    try
                    {
                        IE.Navigate2(url, 0x1000);
                    }
                    catch
                    {

                    }
                }

                IE.Visible = true;
                IE.Silent = true;

                return;
            }
            if (browser.Browser == Browsers.BrowsersEnum.Opera)
            {
                foreach (var url in urls)
                {
                    Extenders.ProcessHelper.ShellExecuteWaitInput(proc_path, QuoteArgument(url), -1);
                }
                return;
            }
            if (browser.Browser == Browsers.BrowsersEnum.OperaLocalProfile)
            {
                // Unlike OpenBrowser, this method requires a profile root. The Opera subfolder
                // from Settings is combined onto it and created before any launch.
                if (local_profile_path == null)
                    throw new ArgumentException();
                PathInfo p = local_profile_path.Combine(Settings.Default.OperaLocalProfilePath);
                p.TryCreateDirectory();
                foreach (var url in urls)
                {
                    // A separate process call is made for each URL, and each call carries the same
                    // -pd profile directory.
                    string opera_args = "-pd \"" + p + "\" -idle -newpage " + QuoteArgument(url);
                    Extenders.ProcessHelper.ShellExecuteWaitInput(proc_path, opera_args, -1);
                }
                return;
            }
            if (browser.Browser == Browsers.BrowsersEnum.Firefox)
            {
                foreach (var url in urls)
                {
                    Extenders.ProcessHelper.ShellExecuteWaitInput(proc_path, QuoteArgument(url), -1);
                }
                return;
            }
            if (browser.Browser == Browsers.BrowsersEnum.FirefoxLocalProfile)
            {
                if (local_profile_path == null)
                    throw new ArgumentException();
                PathInfo p = local_profile_path.Combine(Settings.Default.FirefoxLocalProfilePath);
                p.TryCreateDirectory();
                foreach (var url in urls)
                {
                    // Each call repeats the full argument set, with the profile directory placed
                    // after the URL.
                    string ff_args = "-no-remote -P 1 -UILocale en-US -new-tab " + QuoteArgument(url) + " -profile \"" + p + "\"";
                    Extenders.ProcessHelper.ShellExecuteWaitInput(proc_path, ff_args, -1);
                }
                return;
            }
            if (browser.Browser == Browsers.BrowsersEnum.Chrome)
            {
                foreach (var url in urls)
                {
                    Extenders.ProcessHelper.ShellExecuteWaitInput(proc_path, QuoteArgument(url), -1);
                }
                return;
            }
            if (browser.Browser == Browsers.BrowsersEnum.ChromeLocalProfile)
            {
                if (local_profile_path == null)
                    throw new ArgumentException();
                PathInfo p = local_profile_path.Combine(Settings.Default.ChromeLocalProfilePath);
                p.TryCreateDirectory();
                foreach (var url in urls)
                {
                    string chrome_args = "-no-remote -P 1 -UILocale en-US -chrome-frame --user-data-dir=\"" + p + "\" -new-tab " + QuoteArgument(url);
                    Extenders.ProcessHelper.ShellExecuteWaitInput(proc_path, chrome_args, -1);
                }
                return;
            }
            // This loop is reached for System, None and any browser missing from Found. The URL
            // itself is shell-executed, so the operating system's default handler opens it.
            foreach (var url in urls)
            {
                Extenders.ProcessHelper.ShellExecuteWaitInput(url, null, -1);
            }
        }

        public static void OpenBrowser(BrowsersEnum preferred_browser, PathInfo local_profile = null)
        {
            BrowserItem browser = GetBrowser(preferred_browser);
            string proc_path = browser.Path;
            // Here local_profile is used directly as the profile directory, without the Settings
            // subfolder that OpenUrl appends.
            if (browser.Browser == Browsers.BrowsersEnum.OperaLocalProfile)
            {
                // A null local_profile starts the browser with no arguments.
                local_profile?.TryCreateDirectory();
                string opera_args = local_profile != null ? "-pd \"" + local_profile + "\"" : null;
                Extenders.ProcessHelper.ShellExecuteWaitInput(proc_path, opera_args, -1);
                return;
            }
            if (browser.Browser == Browsers.BrowsersEnum.FirefoxLocalProfile)
            {
                local_profile?.TryCreateDirectory();
                string ff_args = local_profile != null ? "-no-remote -P 1 -UILocale en-US -profile \"" + local_profile + "\"" : null;
                Extenders.ProcessHelper.ShellExecuteWaitInput(proc_path, ff_args, -1);
                return;
            }
            if (browser.Browser == Browsers.BrowsersEnum.ChromeLocalProfile)
            {
                local_profile?.TryCreateDirectory();
                string chrome_args = local_profile != null ? "-no-remote -P 1 -UILocale en-US -chrome-frame --user-data-dir=\"" + local_profile + "\"" : null;
                Extenders.ProcessHelper.ShellExecuteWaitInput(proc_path, chrome_args, -1);
                return;
            }
            // For System, a Shell.Application COM object is created and made visible instead of
            // starting an executable.
            if (browser.Browser == Browsers.BrowsersEnum.System)
            {
                Type t = Type.GetTypeFromProgID("Shell.Application", true);
                dynamic a = Activator.CreateInstance(t);
                a.Visible = true;
                return;
            }
            // Internet Explorer returns here without starting anything.
            if (browser.Browser == Browsers.BrowsersEnum.InternetExplorer)
            {
                return;
            }

            // Reached for plain Opera, Firefox and Chrome, which are started with no arguments.
            Extenders.ProcessHelper.ShellExecuteWaitInput(proc_path, null, -1);
        }

        /// <summary>
        /// Wraps one argument in quotes using the Windows command-line convention, so it parses
        /// back as a single argument. For example, C:\dir\ becomes "C:\dir\\", a\"b becomes
        /// "a\\\"b", and a null argument gives an empty pair of quotes.
        /// </summary>
        private static string QuoteArgument(string arg)
        {
            StringBuilder sb = new StringBuilder("\"");
            int backslashes = 0;
            // backslashes counts the run of backslashes not yet written. They are emitted only
            // once the next character shows whether they come before a quote.
            foreach (char c in arg ?? string.Empty)
            {
                if (c == '\\')
                {
                    backslashes++;
                    continue;
                }
                // Before a quote, each pending backslash is doubled and one more is added to
                // escape the quote itself. Before any other character, the pending backslashes are
                // written unchanged.
                if (c == '"')
                    sb.Append('\\', backslashes * 2 + 1);
                else
                    sb.Append('\\', backslashes);
                sb.Append(c);
                backslashes = 0;
            }
            // Trailing backslashes are doubled so that the closing quote is not escaped.
            sb.Append('\\', backslashes * 2);
            sb.Append('"');
            return sb.ToString();
        }
    }
}
