using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;

namespace WebLinkCollection.Tests
{
    // The settings file's path, the deferred queue and the data folder are statics, so each test runs
    // in an application domain of its own, one after the other.
    [CollectionDefinition("SettingsAboutHelpCrash", DisableParallelization = true)]
    public class SettingsAboutHelpCrashCollection { }

    [Collection("SettingsAboutHelpCrash")]
    public class SettingsAboutHelpCrashTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "wlc-sahc-" + Guid.NewGuid().ToString("N"));

        public SettingsAboutHelpCrashTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            AppSettings.BaseInitPath = null;
            WebRequest.DefaultWebProxy = proxy;
            try { Directory.Delete(folder, true); } catch { }
        }

        private readonly IWebProxy proxy = WebRequest.DefaultWebProxy;

        /// <summary> Closes the windows a test opened, before its application domain goes. </summary>
        private static void CloseAll()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                form.Dispose();
        }

        /// <summary> Answers the next message box and hands back its text. </summary>
        private static Func<string> AnswerMessage(DialogResult answer)
        {
            string text = null;
            WhenShown<Form>(box => { text = Field<string>(box, "msgbox_text"); box.DialogResult = answer; }, f => f.GetType().Name == "MessageBoxForm");
            return () => text;
        }

        /// <summary> A web server on this machine: answers each request and keeps what came. </summary>
        private sealed class Server : IDisposable
        {
            private HttpListener listener;
            public readonly List<string> Requests = new List<string>();
            public byte[] Body;

            public Server(int port, Func<string, byte[]> answer)
            {
                // The report's port is fixed: wait while another run holds it.
                for (int i = 0; ; i++)
                    try
                    {
                        listener = new HttpListener();
                        listener.Prefixes.Add("http://*:" + port + "/");
                        listener.Start();
                        break;
                    }
                    catch (Exception) when (i < 120) { listener.Close(); Thread.Sleep(500); }
                new Thread(() =>
                {
                    try
                    {
                        while (true)
                        {
                            HttpListenerContext context = listener.GetContext();
                            using (var body = new MemoryStream())
                            {
                                context.Request.InputStream.CopyTo(body);
                                if (body.Length > 0)
                                    Body = body.ToArray();
                            }
                            byte[] data = answer(context.Request.Url.AbsolutePath) ?? new byte[0];
                            lock (Requests)
                                Requests.Add(context.Request.HttpMethod + " " + context.Request.RawUrl);
                            context.Response.ContentLength64 = data.Length;
                            context.Response.OutputStream.Write(data, 0, data.Length);
                            context.Response.Close();
                        }
                    }
                    catch (Exception) { }
                }) { IsBackground = true }.Start();
            }

            public static int FreePort()
            {
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                int port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
                return port;
            }

            public void Dispose() => listener.Close();
        }

        // The options dialog's pages, OK, and the next start.

        private static void SetPagesAndPressOk()
        {
            AppSettings.BaseInitPath = Arg(0);
            // The main window's deferred queue (a main window made in a domain that is unloaded breaks the next one).
            new CALVETO.Defer(1);
            var controller = new Controller(null);
            using (var form = new OptionsForm(controller, "general"))
            {
                form.Show();
                Field<CheckBox>(form, "optionCheckBox").Checked = false;
                var filler = Field<FormFillerCustomizeControl>(form, "formFillerPanel");
                Field<TextBox>(filler, "shortcutKeyTextBox").Text = "E";
                Field<CheckBox>(filler, "ctrlCheckBox").Checked = true;
                Field<CheckBox>(filler, "winCheckBox").Checked = true;
                Field<RadioButton>(filler, "middleButtonRadioButton").Checked = true;
                Field<RadioButton>(form.highlightPanel, "btnShowIfRes1").Checked = true;
                Field<CheckBox>(form.highlightPanel, "cbShowIfPlainText").Checked = true;
                Field<CheckBox>(form.highlightPanel, "cbShowIfWebAddress").Checked = true;
                // A service with an address and no name, added through the service dialog.
                WhenShown<EditLinkForm>(edit =>
                {
                    Field<ValueSourcePanel>(edit, "urlEditControl1").Text = "http://127.0.0.1/find?q={text}";
                    Field<SimpleButton>(edit, "btnOK").PerformClick();
                });
                Field<BarButtonItem>(form.highlightPanel, "btnAdd").PerformClick();
                Field<SimpleButton>(form, "okButton").PerformClick();
                form.Close();
                // The list reaches the settings on the deferred queue; the main window's timer then saves them.
                Pump(() => controller.GetSettings().GetSetting("PluginSpeedDialListString") != null);
                controller.Activator();
            }
            CloseAll();
        }

        private static void OpenOptionsAgain()
        {
            Controller controller = MainWindow(Arg(0)).LoadController();
            using (var form = new OptionsForm(controller, null))
            {
                var filler = Field<FormFillerCustomizeControl>(form, "formFillerPanel");
                var services = Field<ListBoxControl>(form.highlightPanel, "listBox");
                Result(string.Join("|",
                    Field<CheckBox>(form, "optionCheckBox").Checked,
                    Field<TextBox>(filler, "shortcutKeyTextBox").Text,
                    Field<CheckBox>(filler, "ctrlCheckBox").Checked,
                    Field<CheckBox>(filler, "winCheckBox").Checked,
                    Field<RadioButton>(filler, "middleButtonRadioButton").Checked,
                    Field<RadioButton>(form.highlightPanel, "btnShowIfRes1").Checked,
                    Field<CheckBox>(form.highlightPanel, "cbShowIfPlainText").Checked,
                    Field<CheckBox>(form.highlightPanel, "cbShowIfWebAddress").Checked,
                    services.ItemCount,
                    services.GetItemText(0),
                    // The main window's Start menu lists the services.
                    Field<ListBoxControl>(new StartMenu(controller), "m_Bookmarks").GetItemText(0),
                    SaveWithoutCtrlAndReadBack(filler, controller)));
                CloseAll();
            }
        }

        // Saved without Ctrl, the key reads back alone, and saving again stores the same shortcut.
        private static string SaveWithoutCtrlAndReadBack(FormFillerCustomizeControl filler, Controller controller)
        {
            Field<CheckBox>(filler, "ctrlCheckBox").Checked = false;
            filler.TrySaveSettings();
            filler.LoadMenuFlags(null);
            filler.TrySaveSettings();
            return Field<TextBox>(filler, "shortcutKeyTextBox").Text + "|" + controller.GetSettings().DisplayTitle;
        }

        [Fact]
        public void OptionsOkSavesThePagesAndTheNextStartReadsThemBack()
        {
            InOwnDomain(SetPagesAndPressOk, folder);
            Assert.True(File.Exists(Path.Combine(folder, "GlobalProperties.serialized")));
            // A service with no name is listed by its address (URLServiceInfo.ToString).
            Assert.Equal("False|E|True|True|True|True|True|True|1|http://127.0.0.1/find?q={text}|http://127.0.0.1/find?q={text}|E|ELWin", InOwnDomain(OpenOptionsAgain, folder));
        }

        private static void SetThePasteKeyFromTheMainWindow()
        {
            MainForm main = MainWindow(Arg(0));
            ToolboxDaemon watcher = main.LoadController().Watcher;
            bool general = false;
            WhenShown<OptionsForm>(form =>
            {
                general = Field<DevExpress.XtraTab.XtraTabControl>(form, "tabControl").SelectedTabPage == Field<DevExpress.XtraTab.XtraTabPage>(form, "generalPage");
                Field<TextBox>(Field<FormFillerCustomizeControl>(form, "formFillerPanel"), "shortcutKeyTextBox").Text = "F10";
                Field<SimpleButton>(form, "okButton").PerformClick();
            });
            Call(main, "settingsButton_ItemClick");
            Pump(() => Field<int>(watcher, "notHotKeyCode") == (int)Keys.F10, 5);
            Result(string.Join("|", general, (Keys)Field<int>(watcher, "notHotKeyCode"), ToolboxDaemon.SuspendCount));
            CloseAll();
        }

        [Fact]
        public void SettingsOpenOnTheGeneralPageAndAKeySetThereWorksAtOnceWithTheHotkeysNoLongerSuspended()
        {
            Assert.Equal("True|F10|0", InOwnDomain(SetThePasteKeyFromTheMainWindow, folder));
        }

        private static void ChooseFontThenCancel()
        {
            AppSettings.BaseInitPath = Arg(0);
            var controller = new Controller(null);
            var form = new OptionsForm(controller, null);
            float before = controller.GetSettings().DisplayFont.Size;
            form.Show();
            Field<ZoomTrackBarControl>(form, "fontSizeTrackBar").EditValue = 14;
            float chosen = controller.GetSettings().DisplayFont.Size;
            Field<SimpleButton>(form, "cancelButton").PerformClick();
            // Defaults on the form-filler page: the C key with Ctrl and Win, every menu entry.
            var filler = Field<FormFillerCustomizeControl>(form, "formFillerPanel");
            Field<DevExpress.XtraTab.XtraTabControl>(form, "tabControl").SelectedTabPage = Field<DevExpress.XtraTab.XtraTabPage>(form, "formFillerPage");
            Field<SimpleButton>(form, "defaultsButton").PerformClick();
            string defaults = string.Join("|", Field<TextBox>(filler, "shortcutKeyTextBox").Text, Field<CheckBox>(filler, "ctrlCheckBox").Checked, Field<CheckBox>(filler, "winCheckBox").Checked, Field<CheckBox>(filler, "linkCheckBox").Checked);
            // Delete clears the key, then the Win key let go with Shift held ticks the Win box.
            Call(filler, "OnShortcutKeyUp", null, new KeyEventArgs(Keys.Delete));
            Call(filler, "OnShortcutKeyUp", null, new KeyEventArgs(Keys.LWin | Keys.Shift));
            Result(string.Join("|", before, chosen, controller.GetSettings().DisplayFont.Size, defaults, Field<CheckBox>(filler, "winCheckBox").Checked));
            CloseAll();
        }

        [Fact]
        public void FontIsAppliedWhileChoosingAndCancelPutsItBackDefaultsResetThePage()
        {
            Assert.Equal("10|14|10|C|True|True|True|True", InOwnDomain(ChooseFontThenCancel, folder));
        }

        // About, with the update check against a server on this machine.

        private string CheckForUpdateFromAbout(int port)
        {
            MainForm main = MainWindow(folder);
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + port);
            var about = new AboutForm(main, main.LoadController());
            string version = Field<LabelControl>(about, "lblVersionNumber").Text;
            about.Show();
            Func<string> prompt = AnswerMessage(DialogResult.No);
            Call(about, "lnkContact_LinkClicked");
            Pump(() => prompt() != null);
            CloseAll();
            return version + "|" + prompt();
        }

        [Fact]
        public void AboutShowsTheVersionAndTheUpdateCheckDownloadsTheNewerVersionThenAsks()
        {
            int port = Server.FreePort();
            byte[] newer = Encoding.ASCII.GetBytes("newer");
            using (var server = new Server(port, path =>
                path == "/weblinkcollection.xml" ? Encoding.UTF8.GetBytes("WebLinkCollection-NewWeb Link Collection1.0.0.122.0.0.0 http://127.0.0.1:" + port + "/new.exe\n")
                : path == "/new.exe" ? newer : null))
            {
                string result = CheckForUpdateFromAbout(port);
                Assert.Equal("Version 1.0.0.12|Version 2.0.0.0 has been downloaded. Install it now?", result);
                // The address the About box names (plain text) went to this machine through the proxy setting.
                Assert.Equal(new[] { "GET http://update.weblinks.example/weblinkcollection.xml", "GET /new.exe" }, server.Requests);
            }
            Assert.Equal(newer, File.ReadAllBytes(Path.Combine(folder, "LiveUpdate", "WebLinkCollection-2.0.0.0.exe")));
        }

        private string CheckForUpdateAnswer(int port)
        {
            AppSettings.BaseInitPath = folder;
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + port);
            var owner = new Form();
            var about = new AboutForm(owner, new Controller(null));
            about.Show();
            Func<string> answer = AnswerMessage(DialogResult.OK);
            Call(about, "lnkContact_LinkClicked");
            CloseAll();
            return answer();
        }

        [Fact]
        public void UpdateCheckSaysSoWhenNothingIsNewerOrTheServerCannotBeReached()
        {
            int port = Server.FreePort();
            using (new Server(port, path => Encoding.UTF8.GetBytes("WebLinkCollection-NewWeb Link Collection1.0.0.121.0.0.12 http://127.0.0.1/same.exe\n")))
                Assert.Equal("You are using the latest version of Web Link Collection.", CheckForUpdateAnswer(port));
            Assert.Equal("Failed to upgrade web link collection. Please check network connection status and try again.", CheckForUpdateAnswer(Server.FreePort()));
            Assert.False(Directory.Exists(Path.Combine(folder, "LiveUpdate")));
        }

        // Help, handed to the HTML Help host (Mono runs MONO_HELP_VIEWER with "file::/topic").

        [Fact]
        public void HelpOpensTheHelpFileOfTheUiCultureAtTheTopicElseTheDefaultOne()
        {
            string record = Path.Combine(folder, "viewer.txt"), viewer = Path.Combine(folder, "viewer");
            File.WriteAllText(viewer, "#!/bin/sh\necho \"$@\" >> '" + record + "'\n");
            using (var chmod = System.Diagnostics.Process.Start("chmod", "+x \"" + viewer + "\""))
                chmod.WaitForExit();
            string exe = Path.GetFileNameWithoutExtension(Application.ExecutablePath) + ".chm";
            string culture = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "HelpInfo", "fr-FR");
            var ui = Thread.CurrentThread.CurrentUICulture;
            Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", viewer);
            Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("fr-FR");
            try
            {
                using (var owner = new Form())
                {
                    HelpInfo.ShowHelp(owner, "main");
                    Assert.True(Pump(() => File.Exists(record), 10));
                    Directory.CreateDirectory(culture);
                    File.WriteAllText(Path.Combine(culture, exe), "");
                    HelpInfo.ShowHelp(owner, "main");
                    Assert.True(Pump(() => File.ReadAllLines(record).Length == 2, 10));
                }
            }
            finally
            {
                Thread.CurrentThread.CurrentUICulture = ui;
                Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", null);
                if (Directory.Exists(culture))
                    Directory.Delete(Path.GetDirectoryName(culture), true);
            }
            string base_path = "file://" + AppDomain.CurrentDomain.BaseDirectory;
            Assert.Equal(new[] { base_path + "/HelpInfo/2019/" + exe + "::/main", base_path + "/HelpInfo/fr-FR/" + exe + "::/main" },
                File.ReadAllLines(record).Select(line => line.Replace("//HelpInfo", "/HelpInfo")).ToArray());
        }

        // The crash dialog.

        [Fact]
        public void CrashDialogSendsTheReportToTheReportAddressAndEscOrCtrlEnterCloseIt()
        {
            using (var server = new Server(18011, path => null))
            {
                Exception error;
                try { throw new InvalidOperationException("broken on purpose"); }
                catch (Exception e) { error = e; }
                using (var dialog = new CriticalErrorForm(error))
                {
                    dialog.Show();
                    Field<SimpleButton>(dialog, "send_error_button").PerformClick();
                    Assert.False(dialog.Visible);
                }
                Assert.Equal(new[] { "POST /report" }, server.Requests);
                Assert.Equal(new byte[] { 0xff, 0xfe }, server.Body.Take(2));
                string report = Encoding.Unicode.GetString(server.Body, 2, server.Body.Length - 2);
                Assert.StartsWith(error.ToString(), report);
                Assert.Contains("\nProgram: WebLinkCollection\nVersion: 1.0.0.0\nSystem: " + Environment.OSVersion, report.Replace("\r\n", "\n"));

                foreach (Keys key in new[] { Keys.Escape, Keys.Control | Keys.Enter })
                    using (var dialog = new CriticalErrorForm(error))
                    {
                        dialog.Show();
                        Call(dialog, "ProcessDialogKey", key);
                        Assert.False(dialog.Visible);
                    }
                Assert.Single(server.Requests);
            }
        }
    }
}
