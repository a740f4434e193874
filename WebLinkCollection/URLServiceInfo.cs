/*
 * Serializable settings for one web service: its display name, URL and browser, plus flags for
 * POST and an open-URL dialog. Each is a plain property over a private field. ToString shows the
 * name and falls back to the URL.
 */
using System;

namespace WebLinkCollection
{
    /// <summary>
    /// With [Serializable], runtime serialization stores the private backing fields.
    /// </summary>
    [Serializable]
    public class URLServiceInfo
    {
        string _name;
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }
        string _url;
        public string URL
        {
            get
            {
                return _url;
            }
            set
            {
                _url = value;
            }
        }
        Browsers.BrowsersEnum _browser;
        public Browsers.BrowsersEnum Browser
        {
            get
            {
                return _browser;
            }
            set
            {
                _browser = value;
            }
        }
        bool _use_post;
        public bool UsePOST
        {
            get
            {
                return _use_post;
            }
            set
            {
                _use_post = value;
            }
        }
        bool _use_open_url_dialog;
        public bool UseOpenURLDialog
        {
            get
            {
                return _use_open_url_dialog;
            }
            set
            {
                _use_open_url_dialog = value;
            }
        }

        public override string ToString()
        {
            // A null, empty or whitespace-only name falls back to the URL, which may itself be
            // null.
            if (!String.IsNullOrWhiteSpace(Name))
                return Name;
            else
                return URL;
        }
    }
}
