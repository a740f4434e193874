/*
 * PageItem is a serializable list of LinkItem objects that belongs to a LinkCollection and reports
 * its changes to that collection as MessageInfo messages. Property changes, list changes and the
 * Modified flag are each wrapped in a message and sent through RaiseMessage, which the Collection
 * setter wires to the owning collection. It merges the links' shared substitution keys and their
 * codepages into SharedSubsts, keeps one session value per key, and records each value entered in
 * every matching link's history. After the deserializing constructor, OnAfterDeserialized must be
 * called to hand the loaded links this page.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;
using System.Windows.Forms;
using CALVETO.Framework;
using Extenders;

namespace WebLinkCollection
{
    [Serializable]
    public class PageItem : BaseDataList<LinkItem>, ISerializable
    {
        /// <summary>
        /// Message ids this class puts in MessageInfo.Id for property, list and Modified
        /// notifications.
        /// </summary>
        public const int EventID_PropertyChanged = 178982143;
        public const int EventID_ListChanged = 71823;
        public const int EventID_OnModified = 142680063;

        /// <summary>
        /// Not serialized, so a loaded page has no collection until Collection is set.
        /// </summary>
        [NonSerialized]
        private LinkCollection fCollection;
        /// <summary>
        /// Holds loaded links only between the deserializing constructor and OnAfterDeserialized,
        /// which clears it.
        /// </summary>
        private LinkItem[] fItems;

        private string fId;
        public string Id
        {
            get
            {
                return fId;
            }
            set
            {
                // A change is raised only when the value differs, so assigning the same id sends
                // nothing.
                if (value != fId)
                {
                    fId = value;
                    OnPropertyChanged("Id", true);
                }
            }
        }

        private string fText;
        public string Text
        {
            get
            {
                return fText;
            }
            set
            {
                if (value != fText)
                {
                    fText = value;
                    OnPropertyChanged("Text", true);
                }
            }
        }

        /// <summary>
        /// Maps each substitution key used by any link to a codepage. Only RebuildSharedSubsts
        /// keeps it in step with the links.
        /// </summary>
        public readonly Dictionary<string, int> SharedSubsts = new Dictionary<string, int>();

        /// <summary>
        /// Sets the codepage of key in every link that uses it and then re-merges the page's map.
        /// Links already holding that codepage are skipped, and the rebuild runs only if at least
        /// one link changed.
        /// </summary>
        public void SetSharedSubst(string key, int codepage)
        {
            bool updated = false;
            foreach (var item in this.Where(link => link.SharedSubsts.ContainsKey(key)))
            {
                int old;
                if (!item.SharedSubsts.TryGetValue(key, out old))
                    continue;
                if (old == codepage)
                    continue;
                item.SharedSubsts[key] = codepage;
                item.OnPropertyChanged("SharedSubsts", true);
                item.CheckHistory();
                updated = true;
            }
            if (updated)
                RebuildSharedSubsts();
        }

        /// <summary>
        /// The first link in list order that has a key decides its codepage. For example, links
        /// {q:1252} and {q:65001, p:1251} give {q:1252, p:1251}. Keys no link uses any more are
        /// dropped, and one change event is raised only if the map really changed.
        /// </summary>
        internal void RebuildSharedSubsts()
        {
            var keys = new Dictionary<string,int>();
            foreach (var item in this)
            {
                foreach (var s in item.SharedSubsts)
                {
                    if (keys.ContainsKey(s.Key))
                        continue;
                    keys[s.Key] = s.Value;
                }
            }
            bool updated = false;
            // Iterates a copy because removing from a Dictionary while enumerating it throws.
            var sites = SharedSubsts.ToArray();
            for (int i = 0; i < sites.Length; i++)
            {
                var site = sites[i];
                if (keys.ContainsKey(site.Key))
                    continue;
                SharedSubsts.Remove(site.Key);
                updated = true;
            }
            foreach (var k in keys)
            {
                if (!SharedSubsts.ContainsKey(k.Key) || SharedSubsts[k.Key] != k.Value)
                {
                    SharedSubsts[k.Key] = k.Value;
                    updated = true;
                }
            }
            if (updated)
                OnPropertyChanged("SharedSubsts", false);
        }

        private Dictionary<string,string> fSessionSubstValues = new Dictionary<string,string>();
        /// <summary>
        /// Each read brings the map in line with SharedSubsts. Keys no longer shared are removed,
        /// and new shared keys are added with a null value. Stored values for keys that remain are
        /// kept.
        /// </summary>
        public Dictionary<string,string> SessionSubstValues
        {
            get
            {
                var deleted = fSessionSubstValues.ToArray();
                for (int i = 0; i < deleted.Length; i++)
                {
                    var k = deleted[i];
                    if (SharedSubsts.ContainsKey(k.Key))
                        continue;
                    fSessionSubstValues.Remove(k.Key);
                }
                foreach (var item in SharedSubsts)
                {
                    if (fSessionSubstValues.ContainsKey(item.Key))
                        continue;
                    fSessionSubstValues.Add(item.Key, null);
                }
                return fSessionSubstValues;
            }
        }

        /// <summary>
        /// The assignment goes through the syncing getter. If key is not shared, the entry is added
        /// anyway but is dropped again on the next read.
        /// </summary>
        public void SetSubstValue(string key, int codepage, string value)
        {
            if (SharedSubsts.ContainsKey(key))
                SetSharedSubst(key, codepage);

            SessionSubstValues[key] = value;
            // For each link using key, the value is moved to the front of its history. For
            // example, history [a, b, c] with value b becomes [b, a, c]. A value already first
            // causes no change event, and the oldest entry is dropped past 20.
            if (!value.Empty())
            {
                foreach (var item in this.Where(link => link.SharedSubsts.ContainsKey(key)))
                {
                    var history = item.ForceHistory(key);
                    if (history.Count > 0 && history[0] == value)
                        continue;
                    if (history.Contains(value))
                        history.Remove(value);
                    history.Insert(0, value);
                    if (history.Count > 20)
                        history.RemoveAt(history.Count - 1);

                    item.OnPropertyChanged("History", true);
                }
            }
        }

        public LinkCollection Collection
        {
            get
            {
                return fCollection;
            }
            // Moves the page: it leaves the old collection's list and joins the new one's, so
            // null detaches (deletes) it. Its messages go to the collection it is in.
            set
            {
                if (value == fCollection)
                    return;
                LinkCollection old = fCollection;
                fCollection = value;
                if (old != null)
                {
                    EventRaiseMessage -= old.RaiseMessage;
                    if (old.Contains(this))
                        old.Remove(this);
                }
                if (fCollection != null)
                {
                    EventRaiseMessage += fCollection.RaiseMessage;
                    if (!fCollection.Contains(this))
                        fCollection.Add(this);
                }
            }
        }

        public PageItem(LinkCollection collection)
        {
            // Set before the handler below is attached, so this first Id change is not forwarded
            // as a message.
            Id = Guid.NewGuid().ToString();
            // Assigns the field directly, so unlike the Collection setter it neither adds the page
            // to the collection's list nor hooks EventRaiseMessage.
            fCollection = collection;
            UpdatingMode = 0;
            PropertyChanged += Item_PropertyChanged;
        }

        public PageItem(SerializationInfo info, StreamingContext context)
        {
            try
            {
                // Reads fields directly, bypassing the setters and their change events. Links stay
                // in fItems because they are not yet tied to this page.
                fId = info.GetString("Id");
                fText = info.GetString("Text");
                fItems = info.GetValue("Items", typeof(LinkItem[])) as LinkItem[];
                PropertyChanged += Item_PropertyChanged;
            }
            finally
            {
                // Runs even if reading fails, so the page never keeps a leftover updating count or
                // Modified flag.
                UpdatingMode = 0;
                Modified = false;
            }
        }
        private void Item_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            RaiseMessage(new MessageInfo()
            {
                Id = EventID_PropertyChanged,
                Object = this,
                Data = e
            });
        }

        /// <summary>
        /// The base handling runs first, then listeners are told, then the merged keys are
        /// recomputed so added or removed links are reflected.
        /// </summary>
        protected override void OnListChanged(ListChangedEventArgs e)
        {
            base.OnListChanged(e);

            RaiseMessage(new MessageInfo()
            {
                Id = EventID_ListChanged,
                Object = this,
                Data = e
            });

            RebuildSharedSubsts();
        }

        /// <summary>
        /// Any listener can override the returned flag by setting Handled and Result on the
        /// message.
        /// </summary>
        protected override bool OnModified(bool value)
        {
            bool result = base.OnModified(value);
            var msg = new MessageInfo(
                EventID_OnModified, 0, this, result, true, false);
            msg.Result = result;
            RaiseMessage(msg);
            if (msg.Handled)
                return (bool)msg.Result;
            return result;
        }

        /// <summary>
        /// Writes the same three names the deserializing constructor reads. The collection and the
        /// substitution maps are not stored.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("Id", Id);
            info.AddValue("Text", Text);
            info.AddValue("Items", this.ToArray());
        }

        /// <summary>
        /// UpdatingMode is raised while the loaded links are set up. Each link finishes its own
        /// loading before it is given this page. Clearing fItems makes a repeated call skip the
        /// links, and Modified is reset so loading does not count as an edit.
        /// </summary>
        public void OnAfterDeserialized()
        {
            UpdatingMode++;
            try
            {
                if (fItems != null)
                {
                    var items = fItems;
                    var len = items.Length;
                    for (int i = 0; i < len; i++)
                    {
                        var item = items[i];
                        item.OnAfterDeserialized();
                        item.PageItem = this;
                    }
                    fItems = null;
                }
                RebuildSharedSubsts();
            }
            finally
            {
                UpdatingMode--;
                Modified = false;
            }
        }

        public void DisposeView()
        {
            // View is cleared before the control is disposed, and an already disposed control is
            // left alone.
            var ctrl = View;
            View = null;
            if (ctrl != null && !ctrl.IsDisposed)
                ctrl.Dispose();
        }
        protected override void Dispose(bool disposing)
        {
            // Only detaches the view. Unlike DisposeView, it does not dispose the control.
            View = null;
            base.Dispose(disposing);
        }
    }
}
