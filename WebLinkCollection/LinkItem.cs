/*
 * Holds one web link (header, RTF and plain text) and keeps the set of substitution keys found in
 * its text in step with that text. SetText stores the text, and when the plain text changes
 * ExtractDataFromText reparses the fragments and splits the [[...]] keys into local and shared
 * dictionaries, then prunes stale value histories through CheckHistory. Values entered for keys go
 * through SetSubstValue into the session values and a most-recent-first history. GetSubstInfos
 * gathers keys, codepages and values, taking shared values from the owning PageItem. Property
 * changes travel as messages to the page the link is attached to.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;
using System.Globalization;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using CALVETO.Framework;
using Extenders;
using Localization;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace WebLinkCollection {
    [Serializable]
    public class LinkItem : BaseDataObject, ISerializable {

        #region Message Event IDs
        // Message Id to subscribe to receive notification when a LinkItem property has been changed.
        public const int EventID_PropertyChanged = 9974921;
        // Message Id to subscribe to receive notification when a LinkItem is Modified.
        public const int EventID_OnModified = 253504452;
        #endregion

        #region Persistent Properties

        /// <summary>
        /// Assigned a new GUID string by the default constructor, and by the deserialization
        /// constructor when the stream has no usable Id.
        /// </summary>
        private string Id_;

        public string Id {
            get { return Id_; }
            set {
                if(value == Id_) {
                    return;
                }
                Id_ = value;
                OnPropertyChanged("Id", true);
            }
        }

        private string header_;

        public string Header {
            get { return header_; }
            set {
                if(header_ == value) {
                    return;
                }
                header_ = value;
            
                OnPropertyChanged("Header", true);
            }
        }

        /// <summary>
        /// Assigned once in each constructor, before any SetText call, because ExtractDataFromText
        /// reads it.
        /// </summary>
        public readonly LinkTextFragmentsCollection Fragments;

        private string rtf_;

        public string RTF
        {
            get 
            { 
                return rtf_; 
            }
        }

        private string text_;

        public string Text
        {
            get 
            { 
                return text_; 
            }
        }

        /// <summary>
        /// A change to the RTF alone still raises "Text" but skips reparsing, since keys are taken
        /// only from the plain text. For example, reformatting bold text changes rtf but not text,
        /// so the keys stay as they were.
        /// </summary>
        public void SetText(string rtf, string text) {
            bool textChanged = text != text_;
            if(textChanged || rtf != rtf_) {
                rtf_ = rtf;
                text_ = text;
                OnPropertyChanged("Text", true);
                if(textChanged) {
                    ExtractDataFromText();
                }
            }
        }

        /// <summary>
        /// Matches [[...]] spans that are not preceded by \{ and whose first inner character is not
        /// $. Inner characters are anything but a backslash or ], or a backslash followed by any
        /// character, so an escaped \] stays inside the key.
        /// </summary>
        private static Regex rLink = new Regex(@"(?<!\\\{)\[\[(?!\$)([^\\\]]|\\.)+\]\]");

        /// <summary>
        /// Keys are stored with their brackets, e.g. "[[Name]]". The third character (the first
        /// after [[) decides the dictionary: an uppercase letter makes the key shared and anything
        /// else makes it local. Duplicates within the text are counted once.
        /// </summary>
        public void ExtractDataFromText() {
            Fragments.Modified = false;
            Fragments.Update(text_);
            if(Fragments.Modified) {
                OnPropertyChanged("SharedSubsts", false);
            }
            List<string> localSubstKeys = new List<string>();
            List<string> sharedSubstKeys = new List<string>();
            foreach(LinkTextFragment linkTextFragment in Fragments) {
                // Only fragments of Type 1 or 2 that carry a non-null Link are scanned for keys.
                if(linkTextFragment.Type != 1 && linkTextFragment.Type != 2) {
                    continue;
                }
                if(linkTextFragment.Link == null)
                    continue;

                foreach(Match m in rLink.Matches(linkTextFragment.Link)) {

                    string k = m.Value;
                    if(char.GetUnicodeCategory(k[2]) == UnicodeCategory.UppercaseLetter) {
                        if(!sharedSubstKeys.Contains(k)) {
                            sharedSubstKeys.Add(k);
                        }
                    } else if(!localSubstKeys.Contains(k)) {
                        localSubstKeys.Add(k);
                    }
                }
            }
            // New keys start with codepage 0, and codepages already set for surviving keys are
            // kept.
            bool localSubstsChanged = false;
            foreach(string k in localSubstKeys) {
                if(LocalSubsts.ContainsKey(k)) {
                    continue;
                }
                localSubstsChanged = true;
                LocalSubsts.Add(k, 0);
            }
            // Once every found key has been added, the counts can differ only if the dictionary
            // still holds keys that are gone from the text. Example: LocalSubsts {[[a]], [[b]]}
            // and text with [[a]], [[c]]: adding [[c]] gives 3 against 2, so [[b]] is removed.
            if(LocalSubsts.Count != localSubstKeys.Count) {
                localSubstsChanged = true;
                string[] keysToRemove = LocalSubsts.Keys.Where(x => !localSubstKeys.Contains(x)).ToArray();
                for(int i = 0; i < keysToRemove.Length; i++) {
                    string k = keysToRemove[i];
                    LocalSubsts.Remove(k);
                }
            }
            bool sharedSubstsChanged = false;
            foreach(string k in sharedSubstKeys) {
                if(SharedSubsts.ContainsKey(k)) {
                    continue;
                }
                sharedSubstsChanged = true;
                SharedSubsts.Add(k, 0);
            }
            if(SharedSubsts.Count != sharedSubstKeys.Count) {
                sharedSubstsChanged = true;
                string[] keysToRemove = SharedSubsts.Keys.Where(x => !sharedSubstKeys.Contains(x)).ToArray();
                for(int i = 0; i < keysToRemove.Length; i++) {
                    string k = keysToRemove[i];
                    SharedSubsts.Remove(k);
                }
            }
            // CheckHistory runs before the notifications so that the histories of removed keys are
            // already dropped when listeners react.
            if(localSubstsChanged && sharedSubstsChanged) {
                CheckHistory();
                OnPropertyChanged("LocalSubsts", true);
                OnPropertyChanged("SharedSubsts", true);
            } else if(localSubstsChanged) {
                CheckHistory();
                OnPropertyChanged("LocalSubsts", true);
            } else if(sharedSubstsChanged) {
                CheckHistory();
                OnPropertyChanged("SharedSubsts", true);
            }
        }

        /// <summary>
        /// Maps each local key to its codepage. GetObjectData does not write it; its keys are
        /// rebuilt from the text when the item is loaded.
        /// </summary>
        public readonly SerializableDictionary<string, int> LocalSubsts = new SerializableDictionary<string, int>();

        public void RemoveLocalSubsts(string key) {
            if(LocalSubsts.ContainsKey(key)) {
                LocalSubsts.Remove(key);
                OnPropertyChanged("LocalSubsts", true);
                CheckHistory();
            }
        }

        /// <summary>
        /// Adds the key if it is absent. When the stored codepage already equals the argument,
        /// nothing is raised.
        /// </summary>
        public void SetLocalSubsts(string key, int codepage) {
            int prevCodepage = 0;
            if(LocalSubsts.TryGetValue(key, out prevCodepage) && prevCodepage == codepage)
                return;
            LocalSubsts[key] = codepage;
            OnPropertyChanged("LocalSubsts", true);
            CheckHistory();
        }

        /// <summary>
        /// Maps each shared key to its codepage. Any change also asks the owning page, if there is
        /// one, to rebuild its own shared set.
        /// </summary>
        public readonly SerializableDictionary<string, int> SharedSubsts = new SerializableDictionary<string, int>();

        public void RemoveSharedSubsts(string key) {
            if(SharedSubsts.ContainsKey(key)) {
                SharedSubsts.Remove(key);
                OnPropertyChanged("SharedSubsts", true);
                if(PageItem != null) {
                    PageItem.RebuildSharedSubsts();
                }
                CheckHistory();
            }
        }

        public void SetSharedSubst(string key, int codepage) {
            int prevCodepage = 0;
            if(!SharedSubsts.TryGetValue(key, out prevCodepage) || prevCodepage != codepage) {
                SharedSubsts[key] = codepage;
                OnPropertyChanged("SharedSubsts", true);
                if(PageItem != null) {
                    PageItem.RebuildSharedSubsts();
                }
                CheckHistory();
            }
        }

        /// <summary>
        /// For each key, the values entered so far, newest first and capped at 20 by SetSubstValue.
        /// It is written under "subst_history_".
        /// </summary>
        internal SerializableDictionary<string, SerializableList<string>> history = new SerializableDictionary<string, SerializableList<string>>();
        /// <summary>
        /// Values entered in this session. GetObjectData does not write them.
        /// </summary>
        private Dictionary<string, string> sessionSubstValues_ = new Dictionary<string, string>();

        /// <summary>
        /// Returns the key's history list, creating and storing an empty one first, so the result
        /// is never null.
        /// </summary>
        public SerializableList<string> ForceHistory(string key) {
            SerializableList<string> substHistory = null;
            if(!history.TryGetValue(key, out substHistory)) {
                substHistory = new SerializableList<string>();
                history[key] = substHistory;
            }
            return substHistory;
        }

        /// <summary>
        /// Iterates over a copy so that entries can be removed from history inside the loop. A
        /// history is dropped when its key is in neither dictionary or its list is null.
        /// </summary>
        public void CheckHistory() {
            KeyValuePair<string, SerializableList<string>>[] substHistories = history.ToArray();
            for(int i = 0; i < substHistories.Length; i++) {
                KeyValuePair<string, SerializableList<string>> substHistory = substHistories[i];
                if((!LocalSubsts.ContainsKey(substHistory.Key) && !SharedSubsts.ContainsKey(substHistory.Key)) || substHistory.Value == null) {
                    history.Remove(substHistory.Key);
                    continue;
                }
                // Only the first value that TextHelper.Empty reports as empty is removed per key
                // on each call.
                string emptyString = substHistory.Value.FirstOrDefault(x => TextHelper.Empty(x));
                if(emptyString == null)
                    continue;
                substHistory.Value.Remove(emptyString);
            }
        }

        /// <summary>
        /// Each read resynchronises the dictionary with LocalSubsts. Keys no longer local are
        /// dropped, and new local keys appear with a null value, so callers always see one entry
        /// per local key.
        /// </summary>
        public Dictionary<string, string> SessionSubstValues {
            get {
                KeyValuePair<string, string>[] substValues = sessionSubstValues_.ToArray();
                for(int i = 0; i < substValues.Length; i++) {
                    KeyValuePair<string, string> substValue = substValues[i];
                    if(!LocalSubsts.ContainsKey(substValue.Key)) {
                        sessionSubstValues_.Remove(substValue.Key);
                    }
                }
                foreach(string key in LocalSubsts.Keys) {
                    if(!sessionSubstValues_.ContainsKey(key)) {
                        sessionSubstValues_.Add(key, null);
                    }
                }
                return sessionSubstValues_;
            }
        }

        /// <summary>
        /// The session value is stored even when it is empty, but only non-empty values enter the
        /// history. Example: history [x, y] and value "y" becomes [y, x]. A value already at the
        /// front leaves the list unchanged and raises nothing. A new value that would make 21
        /// entries pushes out the oldest one.
        /// </summary>
        public void SetSubstValue(string key, int codepage, string value) {
            if(LocalSubsts.ContainsKey(key)) {
                SetLocalSubsts(key, codepage);
            }
            SessionSubstValues[key] = value;

            if(TextHelper.Empty(value)) {
                return;
            }
            SerializableList<string> substHistory = ForceHistory(key);
            if(substHistory.Count > 0 && substHistory[0] == value) {
                return;
            }
            if(substHistory.Contains(value)) {
                substHistory.Remove(value);
            }
            substHistory.Insert(0, value);
            if(substHistory.Count > 20) {
                substHistory.RemoveAt(substHistory.Count - 1);
            }
            OnPropertyChanged("SessionSubstValues", true);
        }

        /// <summary>
        /// Local values come from this item's own session values, and keys without a value get a
        /// null text.
        /// </summary>
        public List<Browsers.SubstInfo> GetSubstInfos() {
            List<Browsers.SubstInfo> result = new List<Browsers.SubstInfo>();
            if(LocalSubsts != null) {
                foreach(KeyValuePair<string, int> item in LocalSubsts) {
                    string text = null;
                    SessionSubstValues.TryGetValue(item.Key, out text);
                    result.Add(new Browsers.SubstInfo(item.Key, item.Value, text));
                }
            }
            if(SharedSubsts != null) {
                foreach(KeyValuePair<string, int> item in SharedSubsts) {
                    string text = null;
                    // Shared values are read only from the owning page's session values; with no
                    // page there is no value yet.
                    if(PageItem != null) {
                        PageItem.SessionSubstValues.TryGetValue(item.Key, out text);
                    }
                    result.Add(new Browsers.SubstInfo(item.Key, item.Value, text));
                }
            }
            return result;
        }

        private DockEnum dock_;

        public DockEnum Dock {
            get { return dock_; }
            set {
                if(value != dock_) {
                    dock_ = value;
                    OnPropertyChanged("Dock", true);
                }
            }
        }

        private string encoding_;

        public string Encoding {
            get { return encoding_; }
            set {
                if(value != encoding_) {
                    encoding_ = value;
                    OnPropertyChanged("Encoding", true);
                }
            }
        }

        /// <summary>
        /// The value 0 means no browser is chosen for this link.
        /// </summary>
        private Browsers.BrowsersEnum preferred_ = 0;

        /// <summary>
        /// Falls back to the browser in LinkSettings, obtained through the message service, when no
        /// browser is set for this link.
        /// </summary>
        public Browsers.BrowsersEnum GetPreferredBrowser() {
            if(PreferredBrowser != 0) {
                return PreferredBrowser;
            }
            LinkSettings settings = ((IMessages)this).ServiceRequest<LinkSettings>(0);
            return settings.Browser;
        }

        public Browsers.BrowsersEnum PreferredBrowser {
            get { return preferred_; }
            set {
                if(value != preferred_) {
                    preferred_ = value;
                    OnPropertyChanged("PreferredBrowser", true);
                }
            }
        }

        [NonSerialized]
        private PageItem pageItem = null;

        public PageItem PageItem {
            get {
                return pageItem;
            }
            // Moves the link: it leaves the old page's list and joins the new one's, so null
            // detaches it and a page attaches it (the page's view then builds its box). Its
            // messages go to the page it is on, and through it to the collection.
            set {
                if(value == pageItem)
                    return;
                PageItem old = pageItem;
                pageItem = value;
                if(old != null) {
                    EventRaiseMessage -= old.RaiseMessage;
                    if(old.Contains(this))
                        old.Remove(this);
                }
                if(pageItem != null) {
                    EventRaiseMessage += pageItem.RaiseMessage;
                    if(!pageItem.Contains(this))
                        pageItem.Add(this);
                }
            }
        }

        /// <summary>
        /// Wraps each PropertyChanged event in a message carrying the event args, so subscribers to
        /// EventID_PropertyChanged on the page receive it.
        /// </summary>
        void linkItem_PropertyChanged(object sender, PropertyChangedEventArgs e) {
            RaiseMessage(new MessageInfo() { Id = EventID_PropertyChanged, Object = this, Data = e });
        }

        #endregion

        /// <summary>
        /// Keys, dock and preferred browser are not considered. Only the header, text, RTF and
        /// encoding decide emptiness.
        /// </summary>
        public bool IsEmpty() {
            if(!string.IsNullOrEmpty(Header)) {
                return false;
            }
            if(!string.IsNullOrEmpty(Text)) {
                return false;
            }
            if(!string.IsNullOrEmpty(RTF)) {
                return false;
            }
            return string.IsNullOrEmpty(Encoding);
        }

        /// <summary>
        /// A message handler can replace the result: if it marks the message Handled, its Result is
        /// returned instead of the base value.
        /// </summary>
        protected override bool OnModified(bool value) {
            bool result = base.OnModified(value);
            MessageInfo messageInfo = new MessageInfo(EventID_OnModified, 0, this, result, true, false);
            messageInfo.Result = result;
            RaiseMessage(messageInfo);
            if(messageInfo.Handled) {
                return (bool)messageInfo.Result;
            }
            return result;
        }

        public LinkItem() {
            Id = Guid.NewGuid().ToString();
            UpdatingMode = 0;
            this.PropertyChanged += new PropertyChangedEventHandler(linkItem_PropertyChanged);

            Fragments = new LinkTextFragmentsCollection(this);
        }

        /// <summary>
        /// Fragments is created first because SetText below reparses the text through it. Id, Dock
        /// and history are each read in their own try, so a stream without them keeps the defaults.
        /// The PropertyChanged forwarding is not attached here; OnAfterDeserialized attaches it and
        /// must be called once afterwards, since a second call would subscribe it twice.
        /// </summary>
        public LinkItem(SerializationInfo info, StreamingContext context) {
            Fragments = new LinkTextFragmentsCollection(this);
            try {
                try {
                    Id = info.GetString("Id");
                } catch { }
                if(string.IsNullOrEmpty(Id)) {
                    Id = Guid.NewGuid().ToString();
                }
                header_ = info.GetString("Header");
                SetText(info.GetString("RTF"), info.GetString("Text"));
                encoding_ = info.GetString("Encoding");
                this.preferred_ = (Browsers.BrowsersEnum)info.GetValue("PreferredBrowser", typeof(Browsers.BrowsersEnum));
                try {
                    dock_ = (DockEnum)info.GetValue("dock_", typeof(DockEnum));
                } catch { }
                try {
                    history = (SerializableDictionary<string, SerializableList<string>>)info.GetValue("subst_history_", typeof(SerializableDictionary<string, SerializableList<string>>));
                } catch { }
            }
            finally {
                // Clears the Modified state set by the property setters and by SetText during
                // loading.
                UpdatingMode = 0;
                Modified = false;
            }
        }

        /// <summary>
        /// Each fix-up runs in its own try, so a failure in one does not skip the rest.
        /// CheckHistory runs after history is loaded so that histories for keys missing from the
        /// rebuilt dictionaries are dropped.
        /// </summary>
        public void OnAfterDeserialized() {
            ++UpdatingMode;
            try {
                try {
                    LocalSubsts.OnAfterDeserialization();
                }
                catch { }
                try {
                    SharedSubsts.OnAfterDeserialization();
                }
                catch { }
                try {
                    history.OnAfterDeserialization();
                    foreach(KeyValuePair<string, SerializableList<string>> item in history) {
                        item.Value.OnAfterDeserialization();
                    }
                } catch { }
                CheckHistory();
                this.PropertyChanged += new PropertyChangedEventHandler(linkItem_PropertyChanged);
            }
            finally {
                --UpdatingMode;
                Modified = false;
            }
        }

        /// <summary>
        /// View is cleared before the control is disposed, and a control that is already disposed
        /// is not disposed again.
        /// </summary>
        public void DisposeView() {
            Control control = View;
            View = null;
            if(control == null) {
                return;
            }
            if(!control.IsDisposed) {
                control.Dispose();
            }
        }

        /// <summary>
        /// Only detaches the view; unlike DisposeView it does not dispose the control.
        /// </summary>
        protected override void Dispose(bool disposing) {
            View = null;
            base.Dispose(disposing);
        }

        #region Serialization
        /// <summary>
        /// The names written here must match those read by the deserialization constructor.
        /// LocalSubsts, SharedSubsts, session values and PageItem are not written.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context) {
            info.AddValue("Id", Id);
            info.AddValue("Header", Header);
            info.AddValue("RTF", RTF);
            info.AddValue("Text", Text);
            info.AddValue("Encoding", Encoding);
            info.AddValue("PreferredBrowser", this.PreferredBrowser);
            info.AddValue("subst_history_", history);
            info.AddValue("dock_", Dock);
        }
        #endregion
    }
}
