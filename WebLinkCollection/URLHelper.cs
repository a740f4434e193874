/*
 * Holds one or more URLs with a browser preference and opens them. TryOpenLink runs each URL
 * through EncodeURL, which applies the user's substitutions and then the internal replacement map,
 * and passes the results to Browsers.OpenUrl with the preferred browser and profiles path.
 * Instances come from a string array or from multi-line text with one URL per non-blank line. A
 * nested localization module supplies Russian and French texts for browser-related labels.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using CALVETO;

namespace WebLinkCollection
{
    public class URLHelper
    {
        /// <summary>
        /// Applied after the user substitutions. With only the space entry, "a b" becomes "a%20b".
        /// </summary>
        static readonly Dictionary<string, string> URLENCODE_MAP = new Dictionary<string, string>
        {
            {" ", "%20"},
        };

        public string[] URLs;
        public EncodeInfo Encode;
        public Browsers.BrowsersEnum PreferredBrowser;
        public CALVETO.Framework.PathInfo ProfilesPath;
        public List<Browsers.SubstInfo> Substitutions;

        /// <summary>
        /// Each substitution replaces its Key with its Value everywhere in the URL, in list order,
        /// so a later key can match text inserted by an earlier value.
        /// </summary>
        public static string EncodeURL(string url, List<Browsers.SubstInfo> substs, bool percent_encode, EncodeInfo encode_to_codepage)
        {
            // пользовательские спецсимволы
            if (substs != null)
                foreach (Browsers.SubstInfo subsinfo in substs)
                {
                    string key = subsinfo.Key;
                    int codepage = subsinfo.Encoding;
                    string value = subsinfo.Value;

                    string value_enc = value;
                    // просто оптимизация - BugsPlace!! некорректно, если это произойдёт случайно, но в другом месте, до или после подстановок
                    if (url.Contains(key) && codepage != 0 && codepage != Encoding.Unicode.CodePage)
                        try
                        {
                            Encoding default_enc = Encoding.Default;
                            Encoding _1251 = Encoding.GetEncoding(codepage);
                            // The value's bytes in the substitution's codepage. Each byte at or
                            // above 128 is replaced by the ASCII text "unicode" plus its decimal
                            // value, so byte 200 becomes "unicode200". Bytes below 128 are kept.
                            byte[] u8bb = Encoding.Convert(default_enc, _1251, default_enc.GetBytes(value));
                            List<byte> ubb = new List<byte>(value.Length * 2);
                            for (int i = 0; i < u8bb.Length; ++i)
                            {
                                byte b = u8bb[i];
                                if (b >= 128)
                                {
                                    string ubs = String.Format(@"unicode{0}", b);
                                    ubb.AddRange(Encoding.Convert(default_enc, _1251, default_enc.GetBytes(ubs)));
                                }
                                else
                                    ubb.Add(b);
                            }
                            // The rebuilt bytes are decoded back through the default encoding. Any
                            // exception in this block leaves value_enc as the raw value.
                            value_enc = default_enc.GetString(Encoding.Convert(_1251, default_enc, ubb.ToArray()));
                        }
                        catch
                        {
                        }

                    url = url.Replace(key, value_enc);
                }

            // внутренние
            foreach (var item in URLENCODE_MAP)
            {
                url = url.Replace(item.Key, item.Value);
            }

            return url;
        }


        public static implicit operator URLHelper(string text)
        {
            return new URLHelper(text);
        }
        public static implicit operator string(URLHelper url_info)
        {
            return url_info.ToString();
        }


        public URLHelper(string[] urls, EncodeInfo encode_url = null, Browsers.BrowsersEnum preferred_browser = Browsers.BrowsersEnum.System, List<Browsers.SubstInfo> parameters = null)
        {
            URLs = urls;
            Encode = encode_url;
            PreferredBrowser = preferred_browser;
            Substitutions = parameters;
        }
        public URLHelper(string urls, Browsers.BrowsersEnum preferred_browser = Browsers.BrowsersEnum.System, string profile_path = null, List<Browsers.SubstInfo> parameters = null)
        {
            // Splits on LF or CRLF and drops blank or whitespace-only lines, so "a\r\n  \nb" gives
            // ["a", "b"]. Encode is not assigned by this constructor.
            URLs = urls.Split(new string[] { "\n", "\r\n" }, StringSplitOptions.RemoveEmptyEntries).Where(item => !String.IsNullOrWhiteSpace(item)).ToArray();
            PreferredBrowser = preferred_browser;
            ProfilesPath = profile_path;
            Substitutions = parameters;
        }

        public void OpenLink()
        {
        }
        public void TryOpenLink()
        {
            // Substitutions and Encode are passed as they stand. A null Substitutions list goes
            // straight to the internal map.
            var urls = URLs.Select(url => EncodeURL(url, Substitutions, true, Encode)).ToArray();
            Browsers.OpenUrl(urls, PreferredBrowser, ProfilesPath);
        }

        /// <summary>
        /// Picks translations by the current thread's culture name. For cultures other than ru-RU
        /// and fr-FR, BaseDictionary is not assigned here.
        /// </summary>
        public class BrowsersHelper_RUS_FRA_50 : CALVETO.Localization.LocalizationModule
        {
            public BrowsersHelper_RUS_FRA_50()
            {
                switch (System.Threading.Thread.CurrentThread.CurrentCulture.Name)
                {
                    case "ru-RU":
                        BaseDictionary = new Dictionary<string, string> {
                            { "system default browser", "Браузер по умолчанию" },
                            { "default browse", "Обзор…" },
                            { "You have not chosen a profiles path", "Вы не выбрали путь к профилям" },
                            { "New profile %name%", "Новый профиль" },
                            { "select profiles path", "Выберите путь к профилям" }
                        };
                        break;
                    case "fr-FR":
                        BaseDictionary = new Dictionary<string, string> {
                            { "select profiles path", "Choisissez le chemin d'accès aux listes des profiles" },
                            { "system default browser", "Navigateur Défaut" },
                            { "default browse", "Parcourir…" },
                            { "You have not chosen a profiles path", "Vous n'avez pas choisi de chemin d'accès aux listes des profiles" },
                            { "New profile %name%", "Nouveau profil" }
                        };
                        break;
                }
            }
        }
    }
}
