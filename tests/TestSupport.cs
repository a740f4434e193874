global using System;
global using System.IO;
global using System.Linq;
global using System.Reflection;
global using System.Windows.Forms;
global using CALVETO.Framework;
global using CALVETO.Localization;
global using Localization;
global using WebLinkCollection;
global using Xunit;
global using Assert = Xunit.Assert;
global using static WebLinkCollection.Tests.TestSupport;
using System.Runtime.Serialization.Formatters.Binary;

namespace WebLinkCollection.Tests
{
    /// <summary> The helpers the tests share. </summary>
    internal static class TestSupport
    {
        /// <summary>
        /// Runs the static method in an application domain of its own; data in and out by name. The
        /// domain is unloaded after, unless it is to stay (see ListsAndLuceneStartInTheTestsDomain).
        /// </summary>
        internal static string InOwnDomain(CrossAppDomainDelegate work, params string[] data) => InOwnDomain(true, work, data);

        internal static string InOwnDomain(bool unload, CrossAppDomainDelegate work, params string[] data)
        {
            AppDomain domain = AppDomain.CreateDomain("wlc-" + Guid.NewGuid().ToString("N"), null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                for (int i = 0; i < data.Length; i++)
                    domain.SetData("arg" + i, data[i]);
                domain.DoCallBack(work);
                return (string)domain.GetData("result");
            }
            finally
            {
                if (unload)
                    AppDomain.Unload(domain);
            }
        }

        internal static string Arg(int i) => (string)AppDomain.CurrentDomain.GetData("arg" + i);

        internal static void Result(string value) => AppDomain.CurrentDomain.SetData("result", value);

        /// <summary>
        /// The data folder a previous run leaves (the data folder of the program from now on): one
        /// location, the folder Links holding the given collection files, selected. Hands back Links.
        /// </summary>
        internal static string SavedLocation(string data, params string[] files)
        {
            AppSettings.BaseInitPath = data;
            string links = Directory.CreateDirectory(Path.Combine(data, "Links")).FullName;
            foreach (string file in files)
                File.WriteAllText(Path.Combine(links, file), "");
            var saved = new Controller(null);
            saved.GetIndex(new ShellPathInfo(links, null, null, null), true);
            saved.Vault.Set(678635976 + 1, 0);
            saved.Activator();
            return links;
        }

        /// <summary> The saved location in the data folder handed to the application domain. </summary>
        internal static void SavedLocation() => SavedLocation(Arg(0));

        /// <summary> The saved location, then the main window as Program builds it, shown. </summary>
        internal static MainForm MainWindow(string data, out string links, params string[] files)
        {
            links = SavedLocation(data, files);
            LocalizationHelper.SetCurrentLocale("en-US", true, new LocalizableTypes(), null);
            var main = new MainForm();
            main.Show();
            return main;
        }

        internal static MainForm MainWindow(string data, params string[] files) => MainWindow(data, out _, files);

        /// <summary>
        /// Writes the collection to the file with its own writer, as the program saves it. The save ends
        /// at a write-back file named by a hidden string (LinkCollection.cs:227) that names no file under
        /// the stand-in; the writer is given one beside the file.
        /// </summary>
        internal static void Write(LinkCollection collection, string file)
        {
            using (var stream = new MemoryStream())
            {
                new BinaryFormatter().Serialize(stream, collection);
                Assert.True((bool)typeof(BaseDataList<PageItem>).GetMethod("WriteToFile", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(collection, new object[] { stream, null, file, file + ".saving", 1731716983 }));
            }
        }

        /// <summary> A file of the stand-in browser (stubs/browser), in the repository the tests run from. </summary>
        internal static string BrowserStub(string name)
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "stubs", "browser", name)))
                root = Path.GetDirectoryName(root.TrimEnd('/'));
            return Path.Combine(root, "stubs", "browser", name);
        }

        internal static T Field<T>(object owner, string name)
        {
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (field != null)
                    return (T)field.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        /// <summary> Calls a method of the object as its event or key runs it (with no arguments: an event handler's two). </summary>
        internal static object Call(object owner, string method, params object[] args)
        {
            return owner.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, args.Length == 0 ? new object[] { null, null } : args);
        }

        /// <summary> Handles the window messages, deferred calls and timers until the condition holds or the time is up. </summary>
        internal static bool Pump(Func<bool> done, double seconds = 30)
        {
            for (DateTime end = DateTime.Now.AddSeconds(seconds); !done() && DateTime.Now < end; System.Threading.Thread.Sleep(20))
                Application.DoEvents();
            return done();
        }

        /// <summary>
        /// Answers the next window of type T the program opens (that passes the test), once it shows; a
        /// modal one runs its own loop. Hands back the timer that waits for it.
        /// </summary>
        internal static Timer WhenShown<T>(Action<T> answer, Func<T, bool> which = null) where T : Form
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && (which == null || which(f)));
                if (form == null)
                    return;
                timer.Dispose();
                answer(form);
            };
            timer.Start();
            return timer;
        }

        internal static System.Collections.Generic.IEnumerable<Control> Descendants(Control control)
        {
            foreach (Control child in control.Controls)
            {
                yield return child;
                foreach (var below in Descendants(child))
                    yield return below;
            }
        }
    }
}
