/*
 * Keeps the application's settings in one string-to-string dictionary. The dictionary is loaded
 * from a binary file in the config folder, or from its backup copy, or else starts empty, and
 * SaveToFile writes it back when Modified is set. Typed properties convert between stored strings
 * and values such as mouse buttons, a hex-coded enum, a browser name, a font and expiry
 * timestamps. They report changes, which the constructor's handler forwards as messages to the
 * IMessages sink. Two speed dial lists are parsed lazily from XML held in the dictionary, and
 * their list changes post a commit that serializes them back. RebuildJumpList turns the first list
 * and a Controller's favorites into the taskbar jump list.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Runtime.Serialization.Formatters.Binary;

using CALVETO;
using CALVETO.Framework;
using CALVETO.Localization;
using CALVETO.Organizer;

using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Xml;
using Microsoft.WindowsAPICodePack.Taskbar;
using Microsoft.WindowsAPICodePack.Shell;

using WebLinkCollection;

namespace Localization
{
    #region - LinkSettings -
    internal sealed class LinkSettings : BaseDataObject
    {
        #region - Constructor / Destructor -
        /// <summary>
        /// Both files sit in the config folder; the backup is the second target given to
        /// WriteToFile and the fallback read by the constructor.
        /// </summary>
        private static readonly PathInfo propertiesPath = AppSettings.ConfigPath.Combine(@"GlobalProperties.serialized");
        private static readonly PathInfo backupPath = AppSettings.ConfigPath.Combine(@"GlobalProperties.serialized.backup");

        /// <summary>
        /// Loads the dictionary, restores the font, then wires messages; windowHandle is optional
        /// and a zero handle leaves the taskbar owner as it was.
        /// </summary>
        public LinkSettings(IMessages messages, IntPtr windowHandle = default(IntPtr))
        {
            SetTaskbarWindowHandle(windowHandle);

            // Any failure in this block that the inner catch does not absorb, including one from
            // the attribute reset, lands in the outer catch and yields an empty dictionary.
            try
            {
                propertiesPath.SetAttributes(FileAttributes.Normal);

                if (!propertiesPath.Exists())
                {
                    customSettings = new SerializableDictionary<string, string>();
                }
                else
                {
                    try
                    {
                        // The number passed here is the same one SaveToFile hands to WriteToFile,
                        // so reading and writing must keep it in step.
                        var properties = BaseDataObject.ReadFromFile<SerializableDictionary<string, string>>(propertiesPath.Path, 1634563986);
                        properties.OnAfterDeserialization();
                        customSettings = properties;
                    }
                    catch
                    {
                        // Path.ChangeExtension turns GlobalProperties.serialized into
                        // GlobalProperties.serialized.backup, the same file as backupPath; if this
                        // read also throws, the outer catch starts empty.
                        var properties = BaseDataObject.ReadFromFile<SerializableDictionary<string, string>>(Path.ChangeExtension(propertiesPath.Path, ".serialized.backup"), 1634563986);
                        properties.OnAfterDeserialization();
                        customSettings = properties;
                    }
                }
            }
            catch
            {
                // An empty dictionary keeps the getters working, since they fall back to defaults
                // when a key is missing.
                customSettings = new SerializableDictionary<string, string>();
            }

            try
            {
                // The field already holds its initializer font here; each TryGetValue then
                // replaces the local with the stored string, or with null when that key is absent.
                var key = menuWebListFont.FontFamily.Name;

                customSettings.TryGetValue("MenuWebListFontFamily", out key);

                var sizeStr = menuWebListFont.GetHeight().ToString();
                customSettings.TryGetValue("MenuWebListFontSize", out sizeStr);

                // The size text is parsed with the current culture, which matches the
                // Size.ToString written by DisplayFont.
                menuWebListFont = new Font(key, float.Parse(sizeStr));
            }
            catch
            {
                // Reached when the stored family or size cannot produce a font, for example when
                // MenuWebListFontSize is absent and float.Parse receives null; assigning through
                // DisplayFont also stores the fallback's family and size in the dictionary.
                DisplayFont = new Font("Tahoma", 10.0f);
            }

            // Each property change becomes a message, which reaches a sink only once Messages is
            // set on the next step.
            PropertyChanged += OnPropertyChanged;

            Messages = messages;

            // Modified is cleared last so the freshly built object starts unmodified, whatever
            // loading changed along the way.
            this.UpdatingMode = DataUpdatingMode.Passive;
            Modified = false;
        }
        #endregion

        #region - Collection Handle -
        #region - List/BudgeList/Collection -
        /// <summary>
        /// Set on the first read of Items or OtherItems, before parsing, so each list is parsed
        /// from the dictionary at most once, even when parsing fails.
        /// </summary>
        private bool urlSpeedDialListLoaded;
        private bool pluginSpeedDialListLoaded;

        /// <summary>
        /// Backs Items; it is filled lazily from the UrlSpeedDialListString XML and written back by
        /// UrlSpeedDialListCommitChange.
        /// </summary>
        private readonly BaseDataList<URLServiceInfo> urlSpeedDialList = new BaseDataList<URLServiceInfo>()
        {
            UpdatingMode = DataUpdatingMode.Passive,
        };

        /// <summary>
        /// Every ListChanged event posts the commit instead of serializing on the spot.
        /// </summary>
        private void OnUrlSpeedDialListModifiedChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
        {
            Defer.Post(UrlSpeedDialListCommitChange, 2020052683);
        }

        /// <summary>
        /// The first read parses the stored XML array into the list and only then subscribes to
        /// ListChanged, so the adds made while loading do not post a commit. A missing key gives a
        /// null string, StringReader throws, and the empty catch leaves the list empty.
        /// </summary>
        public BaseDataList<URLServiceInfo> Items
        {
            get
            {
                if (!urlSpeedDialListLoaded)
                {
                    try
                    {
                        urlSpeedDialListLoaded = true;

                        string urlListStr = null;
                        customSettings.TryGetValue("UrlSpeedDialListString", out urlListStr);

                        // The reader rejects DTDs and resolves no external resources while parsing
                        // the stored text.
                        using (var sr = new StringReader(urlListStr))
                        using (var reader = XmlReader.Create(sr, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
                        {
                            foreach (var e in (URLServiceInfo[])(new XmlSerializer(typeof(URLServiceInfo[]))).Deserialize(reader))
                            {
                                urlSpeedDialList.Add(e);
                            }
                        }
                    }
                    catch
                    {

                    }

                    this.urlSpeedDialList.ListChanged += OnUrlSpeedDialListModifiedChanged;
                }

                return urlSpeedDialList;
            }
        }

        private void OnPluginSpeedDialListModifiedChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
        {
            Defer.Post(PluginSpeedDialListCommitChange, 2306383836);
        }

        private readonly BaseDataList<URLServiceInfo> pluginSpeedDialList = new BaseDataList<URLServiceInfo>()
        {
            UpdatingMode = DataUpdatingMode.Passive,
        };

        /// <summary>
        /// Same lazy pattern as Items, using PluginSpeedDialListString, its own loaded flag and
        /// PluginSpeedDialListCommitChange.
        /// </summary>
        public BaseDataList<URLServiceInfo> OtherItems
        {
            get
            {
                if (!pluginSpeedDialListLoaded)
                {
                    try
                    {
                        pluginSpeedDialListLoaded = true;

                        string urlListStr = null;
                        customSettings.TryGetValue("PluginSpeedDialListString", out urlListStr);

                        using (var sr = new StringReader(urlListStr))
                        using (var reader = XmlReader.Create(sr, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
                        {
                            foreach (var e in (URLServiceInfo[])(new XmlSerializer(typeof(URLServiceInfo[]))).Deserialize(reader))
                            {
                                pluginSpeedDialList.Add(e);
                            }
                        }
                    }
                    catch
                    {

                    }

                    this.pluginSpeedDialList.ListChanged += OnPluginSpeedDialListModifiedChanged;
                }

                return pluginSpeedDialList;
            }
        }
        #endregion

        #region - Properties -
        /// <summary>
        /// Stored as a button name; a missing key, or any other stored text including null, reads
        /// as None.
        /// </summary>
        public MouseButtons MouseAction
        {
            get
            {
                string key = null;
                if (!this.customSettings.TryGetValue("FormSpeedDialMouseKey", out key))
                    return MouseButtons.None;

                switch (key)
                {
                    case "XButton1":
                        return MouseButtons.XButton1;

                    case "XButton2":
                        return MouseButtons.XButton2;

                    case "Middle":
                        return MouseButtons.Middle;
                }

                return MouseButtons.None;
            }
            // Only Middle, XButton1 and XButton2 are kept by name and every other value stores
            // null; the entry is written only when it is missing or differs.
            set
            {
                string str = null;

                switch (value)
                {
                    case MouseButtons.Middle:
                        str = "Middle";
                        break;

                    case MouseButtons.XButton1:
                        str = "XButton1";
                        break;

                    case MouseButtons.XButton2:
                        str = "XButton2";
                        break;

                    default:
                        str = null;
                        break;
                }

                string value2 = null;
                if (!this.customSettings.TryGetValue("FormSpeedDialMouseKey", out value2) || value2 != str)
                {
                    this.customSettings["FormSpeedDialMouseKey"] = str;
                    OnPropertyChanged("WebListCollection", true);
                }
            }
        }

        /// <summary>
        /// Differs from MouseAction in its default: a missing key reads as Middle, but once the
        /// setter has stored null for None the key exists and the getter returns None, so choosing
        /// None sticks.
        /// </summary>
        public MouseButtons SecondaryMouseAction
        {
            get
            {
                string key = null;
                if (!this.customSettings.TryGetValue("FormSpeedDialSecondaryMouseKey", out key))
                    return MouseButtons.Middle;

                switch (key)
                {
                    case "XButton1":
                        return MouseButtons.XButton1;

                    case "XButton2":
                        return MouseButtons.XButton2;

                    case "Middle":
                        return MouseButtons.Middle;
                }

                return MouseButtons.None;
            }
            set
            {
                string str = null;

                switch (value)
                {
                    case MouseButtons.Middle:
                        str = "Middle";
                        break;

                    case MouseButtons.XButton1:
                        str = "XButton1";
                        break;

                    case MouseButtons.XButton2:
                        str = "XButton2";
                        break;

                    default:
                        str = null;
                        break;
                }

                string value2 = null;
                if (!this.customSettings.TryGetValue("FormSpeedDialSecondaryMouseKey", out value2) || value2 != str)
                {
                    this.customSettings["FormSpeedDialSecondaryMouseKey"] = str;
                    OnPropertyChanged("SecondaryMouseAction", true);
                }
            }
        }

        /// <summary>
        /// Backed by the FormOptionsUserAgentSelect key; a missing or null entry reads as an empty
        /// string, and a change is reported as BrowserConfig.
        /// </summary>
        public string DisplayTitle
        {
            get
            {
                string key = null;
                this.customSettings.TryGetValue("FormOptionsUserAgentSelect", out key);

                return key ?? "";
            }

            set
            {
                string value2 = null;
                if (!customSettings.TryGetValue("FormOptionsUserAgentSelect", out value2) || value2 != value)
                {
                    this.customSettings["FormOptionsUserAgentSelect"] = value;
                    OnPropertyChanged("BrowserConfig", true);
                }
            }
        }

        /// <summary>
        /// Same pattern under its own key; assigning null stores a null entry, which still reads
        /// back as an empty string.
        /// </summary>
        public string LinkTitle
        {
            get
            {
                string key = null;
                this.customSettings.TryGetValue("LinkTitle", out key);

                return key ?? "";
            }

            set
            {
                string value2 = null;
                if (!customSettings.TryGetValue("LinkTitle", out value2) || value2 != value)
                {
                    this.customSettings["LinkTitle"] = value;
                    OnPropertyChanged("LinkTitle", true);
                }
            }
        }

        /// <summary>
        /// The setter sets Modified directly instead of raising a property change, and the getter
        /// returns null, not an empty string, when nothing is stored.
        /// </summary>
        public string ExtraArguments
        {
            get
            {
                string key = null;
                this.customSettings.TryGetValue("ExtraArguments", out key);

                return key;
            }

            set
            {
                string value2 = null;
                if (!customSettings.TryGetValue("ExtraArguments", out value2) || value2 != value)
                {
                    this.customSettings["ExtraArguments"] = value;
                    Modified = true;
                }
            }
        }

        /// <summary>
        /// Stored as the enum's integer in uppercase hex, so a value of 26 is written as 1A and
        /// parsed back to 26; text that does not parse gives 0.
        /// </summary>
        public FormFillerCustomizeMenuEnum CustomizeMenuMode
        {
            get
            {
                string key = null;
                if (!customSettings.TryGetValue("FormFillerCustomizeMenu", out key))
                    return FormFillerCustomizeMenuEnum.None;

                var result = 0;

                Int32.TryParse(key, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out result);

                return (FormFillerCustomizeMenuEnum)result;
            }

            set
            {
                var str = ((int)value).ToString("X");

                string value2 = null;
                if (!customSettings.TryGetValue("FormFillerCustomizeMenu", out value2) || value2 != str)
                {
                    customSettings["FormFillerCustomizeMenu"] = str;
                    OnPropertyChanged("PageExamineCustomizeMenu", true);
                }
            }
        }

        /// <summary>
        /// Reads SavedPagesTime as an expiry moment: true while that moment is still ahead, false
        /// once it has passed, and true when the key is missing or the text does not parse as a
        /// date.
        /// </summary>
        internal bool HasSavedPages
        {
            get
            {
                lock (Sync)
                {
                    string value = null;
                    DateTime time;
                    if (customSettings.TryGetValue("SavedPagesTime", out value) && value != null && DateTime.TryParse(value, out time))
                        return time > DateTime.Now;
                }

                return true;
            }
        }

        /// <summary>
        /// Sets the expiry 2 days ahead, or 7 with longPeriod, so a call at noon on the 1st without
        /// longPeriod keeps HasSavedPages false until noon on the 3rd; the date is written and
        /// later parsed with the current culture.
        /// </summary>
        internal void SaveTimestamp(bool longPeriod = false)
        {
            lock (Sync)
            {
                customSettings["SavedPagesTime"] = DateTime.Now.AddDays(longPeriod ? 7 : 2).ToString();
                OnPropertyChanged("HasSavedPages", true);
            }
        }

        /// <summary>
        /// True whenever the Backup key holds any non-null text.
        /// </summary>
        internal bool HasBackup
        {
            get
            {
                lock (Sync)
                {
                    string value = null;
                    customSettings.TryGetValue("Backup", out value);
                    return value != null;
                }
            }
        }

        /// <summary>
        /// Stored as True or as a null entry; the getter goes through GetSetting, which takes the
        /// same lock.
        /// </summary>
        internal bool PinnedToTaskbar
        {
            get { return GetSetting("PinnedToTaskbar") != null; }
            set
            {
                lock (Sync)
                {
                    customSettings["PinnedToTaskbar"] = value ? "True" : null;
                    OnPropertyChanged("PinnedToTaskbar", true);
                }
            }
        }

        /// <summary>
        /// Null and the font already held are ignored, and the check repeats inside the lock in
        /// case another thread set the same font meanwhile; the stored family and size are what the
        /// constructor reads back at the next start.
        /// </summary>
        public Font DisplayFont
        {
            get
            {
                return menuWebListFont;
            }
            set
            {
                if (value == menuWebListFont)
                    return;
                if (value == null)
                    return;

                lock (Sync)
                {
                    if (value == menuWebListFont)
                        return;

                    this.menuWebListFont = value;

                    // Keeps the size between 8 and 16, for example a 20-point font is recreated
                    // at 16.
                    if (menuWebListFont.Size < 8f)
                    {
                        menuWebListFont = new Font(menuWebListFont.FontFamily, 8F);
                    }

                    if (menuWebListFont.Size > 16f)
                    {
                        menuWebListFont = new Font(menuWebListFont.FontFamily, 16F);
                    }

                    customSettings["MenuWebListFontFamily"] = menuWebListFont.FontFamily.Name;
                    customSettings["MenuWebListFontSize"] = menuWebListFont.Size.ToString();
                    OnPropertyChanged("WebListCollection", true);
                }
            }
        }
        #endregion

        #region - Method -        
        /// <summary>
        /// Runs later through Defer.Post and writes only when the list's Modified flag is set,
        /// replacing the stored XML with the whole list. The flag is cleared only after the
        /// dictionary write and change report, so a serialization failure leaves it set for the
        /// next commit.
        /// </summary>
        private void UrlSpeedDialListCommitChange()
        {
            if (urlSpeedDialList.Modified)
            {
                using (var sw = new StringWriter())
                {
                    try
                    {
                        new XmlSerializer(typeof(URLServiceInfo[])).Serialize(sw, urlSpeedDialList.ToArray());

                        sw.Flush();

                        customSettings["UrlSpeedDialListString"] = sw.ToString();
                        OnPropertyChanged("Items", true);
                        urlSpeedDialList.Modified = false;
                    }
                    catch
                    {

                    }
                }
            }
        }

        /// <summary>
        /// Mirror of the speed dial commit for OtherItems, stored under PluginSpeedDialListString.
        /// </summary>
        private void PluginSpeedDialListCommitChange()
        {
            if (pluginSpeedDialList.Modified)
            {
                using (var sw = new StringWriter())
                {
                    try
                    {
                        new XmlSerializer(typeof(URLServiceInfo[])).Serialize(sw, pluginSpeedDialList.ToArray());

                        sw.Flush();

                        customSettings["PluginSpeedDialListString"] = sw.ToString();
                        OnPropertyChanged("OtherItems", true);
                        pluginSpeedDialList.Modified = false;
                    }
                    catch
                    {

                    }
                }
            }
        }
        #endregion
        #endregion

        #region - Browsers -
        /// <summary>
        /// Stored as the enum member's name. A missing key gives None, and a name Enum.TryParse
        /// cannot match gives the enum's default value; Enum.GetName returns null for a value with
        /// no named member, which stores a null entry.
        /// </summary>
        public Browsers.BrowsersEnum Browser
        {
            get
            {
                string key = null;
                if(!customSettings.TryGetValue("Browser", out key))
                    return Browsers.BrowsersEnum.None;

                var result = Browsers.BrowsersEnum.None;

                Enum.TryParse<Browsers.BrowsersEnum>(key, out result);

                return result;
            }
            set
            {
                var str = Enum.GetName(typeof(Browsers.BrowsersEnum), value);

                string value2 = null;
                if (!customSettings.TryGetValue("Browser", out value2) || value2 != str)
                {
                    customSettings["Browser"] = str;
                    OnPropertyChanged("BrowserConfig", true);
                }
            }
        }
        #endregion

        #region - Custom Settings -
        /// <summary>
        /// Single store for every setting, keyed by name, with a null value meaning unset; it is
        /// the object SaveToFile serializes.
        /// </summary>
        private readonly SerializableDictionary<string, string> customSettings;

        /// <summary>
        /// Get individual Custom Settings.
        /// </summary>
        public string GetSetting(string key)
        {
            lock (Sync)
            {
                string value = null;
                customSettings.TryGetValue(key, out value);
                return value;
            }
        }

        /// <summary>
        /// Set individual Custom Settings.
        /// Set it to null to clean this setting.
        /// </summary>
        public void SetSetting(string key, string value, string update = null)
        {
            // update is passed on as the changed property's name. Nothing is written or reported
            // when value equals the current entry, and a missing key counts as null, so clearing
            // an absent setting does nothing.
            lock (Sync)
            {
                string value2 = null;
                customSettings.TryGetValue(key, out value2);

                if (value != value2)
                {
                    customSettings[key] = value;
                    OnPropertyChanged(update, true);
                }
            }
        }
        #endregion

        #region - IMessages -
        private IMessages messages;
        public override void RaiseMessage(MessageInfo e)
        {
            base.RaiseMessage(e);
        }

        /// <summary>
        /// Moves the base EventRaiseMessage subscription from the previous sink to the new one;
        /// assigning the same sink returns early, so it is never subscribed twice.
        /// </summary>
        private IMessages Messages
        {
            set
            {
                var old = messages;

                if (value == messages)
                    return;

                messages = value;

                if (old != null)
                    base.EventRaiseMessage -= old.RaiseMessage;

                if (messages != null)
                    base.EventRaiseMessage += messages.RaiseMessage;
            }
        }

        /// <summary>
        /// Forwards each property change of this object as a message with a fixed Id, carrying the
        /// object and the original event args.
        /// </summary>
        private void OnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            RaiseMessage(new MessageInfo() { Id = 502260000, Object = this, Data = e });
        }
        #endregion

        #region - Fonts -
        /// <summary>
        /// Initial font set before the constructor body runs; the constructor reads its family and
        /// height as defaults and then replaces it.
        /// </summary>
        private Font menuWebListFont = new Font("宋体", 9.0f);
        #endregion

        #region - Save -
        /// <summary>
        /// Earliest moment a save may be tried; it starts at construction time and moves checkTime,
        /// 10 seconds, ahead after a failed write.
        /// </summary>
        private DateTime lastCheckTime = DateTime.Now;
        private readonly TimeSpan checkTime = TimeSpan.FromSeconds(10);

        // Save the properties to disk when they changed.
        public void SaveToFile()
        {
            // The cheap checks run first without the lock and repeat inside it, so concurrent
            // callers write once per change. The dictionary is binary-serialized in memory and
            // passed to WriteToFile with both paths. Success clears Modified, while a false result
            // or an exception postpones retries, so a failure at 12:00:00 makes calls before
            // 12:00:10 return at once.
            if (IsDisposed)
                return;
            if (Modified == false)
                return;
            if (!(DateTime.Now > lastCheckTime))
                return;

            lock (Sync)
            {
                if (Modified && DateTime.Now > lastCheckTime)
                {
                    try
                    {
                        using (var memoryStream = new MemoryStream())
                        {
                            new BinaryFormatter().Serialize(memoryStream, customSettings);

                            if (WriteToFile(memoryStream, propertiesPath.Path, backupPath.Path, 1634563986))
                            {
                                Modified = false;
                            }
                            else
                            {
                                lastCheckTime = DateTime.Now.Add(checkTime);
                            }
                        }
                    }
                    catch
                    {
                        lastCheckTime = DateTime.Now.Add(checkTime);
                    }
                }
            }
        }
        #endregion

        #region - Jump List -
        /// <summary>
        /// A zero handle is ignored, and any exception from the taskbar manager is swallowed so a
        /// failure here never stops construction.
        /// </summary>
        public void SetTaskbarWindowHandle(IntPtr windowHandle)
        {
            if (windowHandle == IntPtr.Zero)
                return;

            try
            {
                TaskbarManager.Instance.OwnerHandle = windowHandle;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Rebuilds the parts of the current command line that jump list entries repeat: the
        /// language, then the default template's value as Name="item". With language L and a
        /// default-template node whose first item is P in template T, it returns L T="P". With
        /// neither it returns null, so callers can skip the prefix.
        /// </summary>
        private string GetCommandLineArguments()
        {
            var arguments = new StringBuilder();
            var commandLine = Program.CommandLine;

            if (commandLine.Language != null)
            {
                if (arguments.Length > 0)
                    arguments.Append(" ");

                arguments.Append(commandLine.Language);
            }

            if (commandLine.TemplateNodes != null)
            {
                // LastOrDefault picks the final node for the default template, so a later
                // occurrence wins over an earlier one.
                var node = commandLine.TemplateNodes.LastOrDefault(e => e.Parent == ShellPathLoader.DefaultTemplate);

                if (node != null && node.Items.Length > 0)
                {
                    if (arguments.Length > 0)
                        arguments.Append(" ");

                    arguments.Append(ShellPathLoader.DefaultTemplate.Name);
                    arguments.Append("=");
                    arguments.Append("\"");
                    arguments.Append(node.Items[0]);
                    arguments.Append("\"");
                }
            }

            if (arguments.Length == 0)
                return null;

            return arguments.ToString();
        }

        /// <summary>
        /// Builds a Speed Dial category from Items and a Favorites category from the controller's
        /// favorite index items, then replaces the taskbar jump list; any exception abandons the
        /// rebuild silently.
        /// </summary>
        internal void RebuildJumpList(Controller controller)
        {
            try
            {
                var applicationPath = new PathInfo(Assembly.GetEntryAssembly().Location);
                var extraArguments = GetCommandLineArguments();
                var iconPath = applicationPath.Parent.Combine(@"Icons\icon.ico");

                var speedDialLinkList = new List<JumpListLink>();

                // Reading Items here loads the speed dial list if nothing has read it yet.
                foreach(var e in Items)
                {
                    var browserKey = Browsers.GetBrowser(e.Browser).Key;

                    // The title is the entry's name, or its URL when the name is blank; entries
                    // with neither are left out.
                    var value = e.Name;
                    if (string.IsNullOrWhiteSpace(value))
                    {
                        value = e.URL;
                    }

                    if (string.IsNullOrWhiteSpace(value))
                        continue;

                    var i = new JumpListLink(applicationPath.Path, value);

                    // A null extraArguments gives an empty builder. A browser choice then adds
                    // -key and the URL follows with spaces as %20, so no extra arguments, browser
                    // key k and URL a b give -k a%20b.
                    var argumentsStr = new StringBuilder(extraArguments);

                    if(e.Browser != Browsers.BrowsersEnum.None)
                    {
                        if (argumentsStr.Length > 0)
                            argumentsStr.Append(" ");

                        argumentsStr.Append("-");
                        argumentsStr.Append(browserKey);
                    }

                    if (argumentsStr.Length > 0)
                        argumentsStr.Append(" ");

                    argumentsStr.Append(e.URL.Replace(" ", "%20"));
                    
                    i.Arguments = argumentsStr.ToString();
                    // Icon index 0 of the bundled icon file marks speed dial entries; favorites
                    // use index 1.
                    i.IconReference = new IconReference(iconPath.Path, 0);
                    speedDialLinkList.Add(i);
                }

                var favoriteLinkList = new List<JumpListLink>();

                // Only favorite items with a non-blank name become links, each opening its file
                // with any extra arguments put first.
                foreach (OrgIndex index in controller)
                {
                    foreach (IndexItem item in index)
                    {
                        if (!item.Favorite)
                            continue;

                        if (string.IsNullOrWhiteSpace(item.Name))
                            continue;

                        // Quoted, so a path with spaces stays one argument.
                        var arguments = "\"" + item.File.Path + "\"";

                        if (extraArguments != null)
                            arguments = extraArguments + " " + arguments;

                        JumpListLink link = new JumpListLink(applicationPath.Path, item.Name);
                        link.Arguments = arguments;
                        link.IconReference = new IconReference(iconPath.Path, 1);
                        favoriteLinkList.Add(link);
                    }
                }

                JumpList jumpList = JumpList.CreateJumpList();

                JumpListCustomCategory speeedDialLinkCategory = new JumpListCustomCategory(LocalizationHelper.Localize("Speed Dial", 85, 0));
                speeedDialLinkCategory.AddJumpListItems(speedDialLinkList.ToArray());

                JumpListCustomCategory favoriteCategory = new JumpListCustomCategory(LocalizationHelper.Localize("Favorites", 102, 0));
                // Favorites are sorted by title, while speed dial links keep the list's order.
                favoriteCategory.AddJumpListItems(favoriteLinkList.OrderBy<JumpListLink, string>((e)=> { return e.Title; }).ToArray());

                // Favorites are added before Speed Dial.
                jumpList.AddCustomCategories(favoriteCategory, speeedDialLinkCategory);

                // The list is applied now and applied again from a posted action, whose own
                // failures are ignored.
                jumpList.Refresh();

                Defer.Post(new Action(() =>
                {
                    try
                    {
                        jumpList.Refresh();
                    }
                    catch
                    {

                    }
                }), 0L);
            }
            catch
            {

            }
        }
        #endregion

        /// <summary>
        /// True until the intro tip has been shown once.
        /// </summary>
        internal bool ShowIntro
        {
            // The stored flag is inverted: an absent or null IntroShown entry means the tip is
            // still due, and setting ShowIntro to false writes True.
            get
            {
                lock (Sync)
                {
                    string value = null;
                    customSettings.TryGetValue("IntroShown", out value);
                    return value == null;
                }
            }
            set
            {
                lock (Sync)
                {
                    customSettings["IntroShown"] = value ? null : "True";
                    OnPropertyChanged("ShowIntro", true);
                }
            }
        }

        /// <summary>
        /// True when the intro tip is turned off for good.
        /// </summary>
        internal bool IntroDisabled
        {
            // Any non-null IntroDisabled text counts as disabled.
            get
            {
                lock (Sync)
                {
                    string value = null;
                    customSettings.TryGetValue("IntroDisabled", out value);
                    return value != null;
                }
            }
        }
    }
    #endregion
}
