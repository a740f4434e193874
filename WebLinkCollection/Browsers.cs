/*
 * Keeps the table of supported browsers and detects which ones are installed. All maps every
 * BrowsersEnum value to a BrowserItem. The static constructor fills Found, starting with System,
 * and sets each detected item's Path from the registry or COM registration. GetBrowser reads both
 * collections to turn a requested kind into a usable item. The image list properties build their
 * lists once, in Found order, and store each item's index so list controls can refer to icons by
 * number.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Text;
using System.IO;
using System.Drawing;
using Extenders;

namespace WebLinkCollection
{
    public partial class Browsers
    {
        public static object Sync = new object();

        /// <summary>
        /// Every entry starts with a null Path. The third argument marks the local-profile
        /// variants, and BrowserItem strips the PS. prefix from titles.
        /// </summary>
        public static readonly Dictionary<BrowsersEnum, BrowserItem> All = new Dictionary<BrowsersEnum, BrowserItem>()
        {
            { BrowsersEnum.None, new BrowserItem(BrowsersEnum.None, "None", false) },
            { BrowsersEnum.System, new BrowserItem(BrowsersEnum.System, "System", false) },
            { BrowsersEnum.InternetExplorer, new BrowserItem(BrowsersEnum.InternetExplorer, "PS.InternetExplorer", false) },
            { BrowsersEnum.Opera, new BrowserItem(BrowsersEnum.Opera, "Opera", false) },
            { BrowsersEnum.OperaLocalProfile, new BrowserItem(BrowsersEnum.OperaLocalProfile, "Opera.LocalProfile", true) },
            { BrowsersEnum.Firefox, new BrowserItem(BrowsersEnum.Firefox, "Firefox", false) },
            { BrowsersEnum.FirefoxLocalProfile, new BrowserItem(BrowsersEnum.FirefoxLocalProfile, "Firefox.LocalProfile", true) },
            { BrowsersEnum.Chrome, new BrowserItem(BrowsersEnum.Chrome, "Chrome", false) },
            { BrowsersEnum.ChromeLocalProfile, new BrowserItem(BrowsersEnum.ChromeLocalProfile, "Chrome.LocalProfile", true) },
        };

        /// <summary>
        /// The order of this list is the order of detection below. The image lists use each entry's
        /// position here as its image index.
        /// </summary>
        public static readonly List<BrowsersEnum> Found = new List<BrowsersEnum>() { BrowsersEnum.System };

        static Browsers()
        {


            // IE
            try
            {
                // With throwOnError set to true, a missing ProgID throws and the exception is
                // caught, so Internet Explorer is added only when its automation class is
                // registered. No Path is stored because it is launched via COM.
                Type t = Type.GetTypeFromProgID("InternetExplorer.Application", true);
                if (t != null)
                {
                    Found.Add(BrowsersEnum.InternetExplorer);
                }
            }
            catch
            {
            }

            // Opera
            try
            {
                using (RegistryKey rk_hkcr = Registry.ClassesRoot.OpenSubKey(@"Applications\opera.exe\shell\open\command", false))
                {
                    if (rk_hkcr != null)
                    {
                        // The command may or may not be quoted. The first non-empty piece split on
                        // quotes is tried first, then the first piece split on spaces, and only an
                        // existing file is accepted. Both Opera items share that executable.
                        string cmd = (string)rk_hkcr.GetValue(null);
                        if (cmd != null)
                        {
                            string[] parts = cmd.Parts(1, "\"");
                            string path = parts.Where(o => !string.IsNullOrEmpty(o)).FirstOrDefault();
                            if (!File.Exists(path))
                            {
                                parts = cmd.Parts(1, " ");
                                path = parts.Where(o => !string.IsNullOrEmpty(o)).FirstOrDefault();
                            }
                            if (File.Exists(path))
                            {
                                Found.Add(BrowsersEnum.Opera);
                                All[BrowsersEnum.Opera].Path = path;
                                Found.Add(BrowsersEnum.OperaLocalProfile);
                                All[BrowsersEnum.OperaLocalProfile].Path = path;
                            }
                        }
                    }
                }
            }
            catch
            {
            }

            // Firefox
            try
            {
                using (RegistryKey rk_hklm = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Mozilla\Mozilla Firefox", false))
                {
                    if (rk_hklm != null)
                    {
                        // The subkeys are version names, and the one that sorts last as a string
                        // is taken. The PathToExe value under its Main subkey gives the
                        // executable.
                        string ver = rk_hklm.GetSubKeyNames().OrderByDescending(o => o).FirstOrDefault();
                        if (ver != null)
                        {
                            using (RegistryKey rk_ = rk_hklm.OpenSubKey(ver + @"\Main", false))
                            {
                                if (rk_ != null)
                                {
                                    if (rk_.GetValueNames().Contains("PathToExe"))
                                    {
                                        string path = rk_.GetValue("PathToExe") as string;
                                        if (!string.IsNullOrEmpty(path) && File.Exists(path))
                                        {
                                            // Only Firefox is added here, not FirefoxLocalProfile,
                                            // so with this detection alone GetBrowser maps
                                            // FirefoxLocalProfile to System.
                                            Found.Add(BrowsersEnum.Firefox);
                                            All[BrowsersEnum.Firefox].Path = path;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }

            // Chrome
            try
            {
                using (RegistryKey rk_hklm = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Clients\StartMenuInternet\Google Chrome\shell\open\command", false))
                {
                    if (rk_hklm != null)
                    {
                        // The default value must itself be an existing file path. Unlike the Opera
                        // step, no splitting on quotes or spaces is done.
                        string path = rk_hklm.GetValue(null) as string;
                        if (!string.IsNullOrWhiteSpace(path) && System.IO.File.Exists(path))
                        {
                            Found.Add(BrowsersEnum.Chrome);
                            All[BrowsersEnum.Chrome].Path = path;
                            Found.Add(BrowsersEnum.ChromeLocalProfile);
                            All[BrowsersEnum.ChromeLocalProfile].Path = path;
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Describes one browser entry: its enum value, a resource Key derived from the enum name,
        /// a display title, the detected executable path and icons that are looked up in
        /// browsers_resources by Key plus a file extension.
        /// </summary>
        public class BrowserItem
        {
            public BrowsersEnum Browser;
            public string Key { get; private set; }
            public string Title { get; private set; }
            public string Path;
            public Image Image16
            {
                get
                {
                    // Each image getter caches the loaded resource. A missing resource yields
                    // null, which is not cached, so the lookup repeats on every read.
                    if (image16 == null) image16 = (Image)browsers_resources.ResourceManager.GetObject(Key + ".ico");
                    return image16;
                }
            }
            /// <summary>
            /// This stays -1 until x20_ImageList has been built with this item in Found and with a
            /// non-null Image20.
            /// </summary>
            public int x20_ImageIndex
            {
                get
                {
                    return imageIndex20;
                }
            }
            public Image Image20
            {
                get
                {
                    if (image20 == null) image20 = (Image)browsers_resources.ResourceManager.GetObject(Key + ".png");
                    return image20;
                }
            }
            public Image x20_disabled
            {
                get
                {
                    // This loads the same .ico resource as Image16 but keeps its own cached copy.
                    if (image20Disabled == null) image20Disabled = (Image)browsers_resources.ResourceManager.GetObject(Key + ".ico");
                    return image20Disabled;
                }
            }
            public int x24_ImageIndex
            {
                get
                {
                    return imageIndex24;
                }
            }
            public Image Image24
            {
                get
                {
                    // Image24 also loads the .ico resource rather than the .png.
                    if (image24 == null) image24 = (Image)browsers_resources.ResourceManager.GetObject(Key + ".ico");
                    return image24;
                }
            }

            /// <summary>
            /// A value of -1 means the item has no image in the corresponding list.
            /// </summary>
            public int x16_ImageIndex = -1;
            internal int imageIndex20 = -1;
            internal int imageIndex24 = -1;

            public bool LocalProfile;

            public BrowserItem(BrowsersEnum browser, string title, bool local_profile)
            {
                Browser = browser;
                Key = browser.ToString().LowerUnderscore();
                // Strips a leading PS. from the title, so PS.InternetExplorer becomes
                // InternetExplorer. Substring needs a title of at least three characters, which
                // every title in All has.
                Title = title.Substring(0, "PS.".Length).Equals("PS.") ? title.Substring("PS.".Length) : title;
                Path = null;
                LocalProfile = local_profile;
            }

            public override string ToString()
            {
                return Title;
            }

            private Image image16 = null, image20 = null, image20Disabled = null, image24 = null;
        }

        /// <summary>
        /// Each list is built on first use by the property that owns it and is reused afterwards.
        /// </summary>
        private static ImageList ImageList20 = null, ImageList30 = null;

        public static ImageList x20_ImageList
        {
            get
            {
                if (ImageList20 == null)
                {
                    ImageList20 = new ImageList();
                    // Images are 28 by 20 pixels with 32-bit colour, and white is treated as
                    // transparent.
                    ImageList20.ImageSize = new Size(28, 20);
                    ImageList20.ColorDepth = ColorDepth.Depth32Bit;
                    ImageList20.TransparentColor = Color.White;

                    // The index stored on the item is its position in Found, so System, which is
                    // always first, gets 0.
                    for (int i = 0; i < Found.Count; i++)
                    {
                        BrowserItem bi = All[Found[i]];
                        if (bi.Image20 != null)
                        {
                            ImageList20.Images.Add(bi.Image20);
                            bi.imageIndex20 = i;
                        }
                    }
                }
                return ImageList20;
            }
        }

        public static ImageList x24_ImageList
        {
            get
            {
                if (ImageList30 == null)
                {
                    ImageList30 = new ImageList();
                    // Builds 24 by 24 images the same way as x20_ImageList, indexed by position in
                    // Found.
                    ImageList30.ImageSize = new Size(24, 24);
                    ImageList30.ColorDepth = ColorDepth.Depth32Bit;
                    ImageList30.TransparentColor = Color.White;

                    for (int i = 0; i < Found.Count; i++)
                    {
                        BrowserItem bi = All[Found[i]];
                        if (bi.Image24 != null)
                        {
                            ImageList30.Images.Add(bi.Image24);
                            bi.imageIndex24 = i;
                        }
                    }
                }

                return ImageList30;
            }
        }

        /// <summary>
        /// These values are the keys of All. None and System never receive an executable Path.
        /// </summary>
        public enum BrowsersEnum
        {
            None,
            System,
            InternetExplorer,
            Opera,
            OperaLocalProfile,
            Firefox,
            FirefoxLocalProfile,
            Chrome,
            ChromeLocalProfile,
        }

        /// <summary>
        /// A listed browser returns its own item only if it appears in Found. None, System and any
        /// undetected browser all return the System item, so the result is never null.
        /// </summary>
        public static BrowserItem GetBrowser(BrowsersEnum browser)
        {
            switch (browser)
            {
                case BrowsersEnum.InternetExplorer:
                case BrowsersEnum.Opera:
                case BrowsersEnum.OperaLocalProfile:
                case BrowsersEnum.Firefox:
                case BrowsersEnum.FirefoxLocalProfile:
                case BrowsersEnum.Chrome:
                case BrowsersEnum.ChromeLocalProfile:
                    if (Found.Contains(browser))
                        return All[browser];
                    else
                        return All[BrowsersEnum.System];
                default:
                    return All[BrowsersEnum.System];
            }
        }

        public class SubstInfo
        {
            public string Key;
            public string Value;
            public int Encoding;

            /// <summary>
            /// The constructor takes key, encoding and value in that order, which differs from the
            /// order of the fields.
            /// </summary>
            public SubstInfo(string key, int encoding, string value)
            {
                Key = key;
                Value = value;
                Encoding = encoding;
            }
        }
    }
}
