using System.Diagnostics;
using System.Threading;
using EncodedStrings = Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication;

namespace WebLinkCollection.Tests
{
    // The program keeps its state in statics (the data folder, the locale, the option templates),
    // so these tests run on their own: the start command in a child process, the rest in an
    // application domain of its own.
    [CollectionDefinition("CommandLine", DisableParallelization = true)]
    public class CommandLineCollection { }

    [Collection("CommandLine")]
    public class CommandLineTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "wlc-cmd-" + Guid.NewGuid().ToString("N"));
        private string Record => Path.Combine(folder, "record.txt");
        private string Data => Path.Combine(folder, "data");

        public CommandLineTests()
        {
            Directory.CreateDirectory(Path.Combine(folder, "home"));
            Directory.CreateDirectory(Data);
        }

        public void Dispose()
        {
            try { Directory.Delete(folder, true); } catch { }
        }

        // Option names as Program.Main and ShellPathLoader build them (hidden strings: tokens here).
        private static string BrowserOption(Browsers.BrowsersEnum browser) => EncodedStrings.DecryptString2(1569802002) + browser.ToString().ToLowerInvariant();
        private static string DataFolderOption => ShellPathLoader.DefaultTemplate.Name;

        /// <summary> Runs the program's start command with the stand-in browser registered. </summary>
        private Process Start(params string[] args)
        {
            var setup = new ProcessStartInfo("sh", "\"" + BrowserStub("register-browser") + "\"") { UseShellExecute = false };
            var run = new ProcessStartInfo("mono", string.Join(" ", new[] { typeof(Program).Assembly.Location }.Concat(args).Select(a => "\"" + a + "\""))) { UseShellExecute = false };
            foreach (var psi in new[] { setup, run })
            {
                psi.EnvironmentVariables["HOME"] = Path.Combine(folder, "home");
                psi.EnvironmentVariables["MONO_REGISTRY_PATH"] = Path.Combine(folder, "registry");
                psi.EnvironmentVariables["RECORD_BROWSER_FILE"] = Record;
                psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            }
            using (var p = Process.Start(setup))
                p.WaitForExit();
            return Process.Start(run);
        }

        private static void Ends(Process process, int seconds = 60)
        {
            if (!process.WaitForExit(seconds * 1000))
            {
                process.Kill();
                Assert.Fail("the program did not end");
            }
        }

        private static void BrowserSetting()
        {
            AppSettings.BaseInitPath = Arg(0);
            var settings = new LinkSettings(null);
            settings.Browser = (Browsers.BrowsersEnum)Enum.Parse(typeof(Browsers.BrowsersEnum), Arg(1));
            settings.SaveToFile();
        }

        private static void Language()
        {
            Program.CommandLine = new ShellPathLoader(new[] { Arg(0) });
            Program.CommandLine.LoadPaths();
            Program.InitializeGUI();
            Result(LocalizationHelper.CurrentLocale);
        }

        [Fact]
        public void UrlOpensInTheBrowserOfTheLinkSettingsWithNoMainWindow()
        {
            InOwnDomain(BrowserSetting, Data, "Firefox");
            using (var program = Start(DataFolderOption, Data, "https://example.com/a?b=1"))
            {
                Ends(program);
                Assert.Equal(0, program.ExitCode);
            }
            Assert.Equal(new[] { "firefox [https://example.com/a?b=1]" }, File.ReadAllLines(Record));
        }

        [Fact]
        public void LastBrowserOptionPicksTheBrowser()
        {
            using (var program = Start(BrowserOption(Browsers.BrowsersEnum.Opera), BrowserOption(Browsers.BrowsersEnum.Chrome), "https://example.com/"))
                Ends(program);
            Assert.Equal(new[] { "chrome [https://example.com/]" }, File.ReadAllLines(Record));
        }

        [Fact]
        public void DataFolderOptionMakesAWritableFolderTheDataFolderAndRefusesAMissingOne()
        {
            InOwnDomain(SavedLocation, Data);
            string settings = Path.Combine(Data, "GlobalProperties.serialized");
            using (var program = Start(DataFolderOption, Data))
            {
                // The main window runs; its controller saves the settings into the data folder.
                for (int i = 0; i < 120 && !File.Exists(settings) && !program.HasExited; i++)
                    Thread.Sleep(500);
                Assert.False(program.HasExited);
                program.Kill();
            }
            Assert.True(File.Exists(settings));

            using (var program = Start(DataFolderOption, Path.Combine(folder, "missing")))
            {
                // The program waits on its message until the user closes it.
                Assert.False(program.WaitForExit(8000));
                using (var key = Process.Start(new ProcessStartInfo("xdotool", "key Return") { UseShellExecute = false }))
                    key.WaitForExit();
                Ends(program);
                Assert.Equal(-1, unchecked((sbyte)program.ExitCode));
            }
        }

        [Fact]
        public void LanguageTagSetsTheUiLocale()
        {
            Assert.Equal("ru-ru", InOwnDomain(Language, "ru-RU"));
        }

        [Fact]
        public void CollectionPathIsAShellPathForTheMainWindow()
        {
            // What PostloadProcessCommandLine then does with it rests on the hidden extensions
            // (Program.cs, the two DecodeString calls it compares Path.GetExtension with).
            string file = Path.Combine(Data, "links.links");
            File.WriteAllText(file, "");
            var command_line = new ShellPathLoader(new[] { file });
            command_line.LoadPaths();
            Assert.Equal(new[] { file }, command_line.ShellPaths.Select(path => path.Path).ToArray());
            Assert.Null(command_line.UrlInfo);
        }

        [Fact]
        public void SecondStartHandsItsArgumentsToTheClientAndEnds()
        {
            // With no running instance to answer (and no client side of the pipe under Mono),
            // sending and closing must not throw: Program.Main would end in the crash dialog.
            using (var client = new ServiceClient())
                client.SendCommandLine(new[] { "https://example.com/" });
        }
    }
}
