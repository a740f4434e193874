/*
 * Keeps several named string lists in one dictionary and persists it between sessions.
 * "OpenUrlHistory" holds recent URLs with the newest first, "Options" holds the chosen browser in
 * slot 0, and any other key holds a date stamp in slot 0 followed by recent values. LoadHistory
 * fills the dictionary from PrimaryPath, or from FallbackPath if that fails. Every mutator sets
 * Modified, and Activator saves only when Modified is set, so each change should be followed by an
 * Activator call to be kept.
 */
using CALVETO.Framework;
using Localization;
using System;

namespace WebLinkCollection
{
  
    public class OpenUrlHistoryData : BaseDataObject
    {
        #region programmable
        /// <summary>
        /// Activator hands both paths to WriteToFile, while LoadHistory reads the second only when
        /// reading the first throws.
        /// </summary>
        internal static readonly PathInfo PrimaryPath = AppSettings.AppDataPath.Combine(new string[] { "OpenUrlHistoryData" });
        internal static readonly PathInfo FallbackPath = AppSettings.AppDataPath.Combine(new string[] { "OpenUrlHistoryData.bin" });
        internal SerializableDictionary<string, SerializableList<string>> UrlHistory = new SerializableDictionary<string, SerializableList<string>>();
        /// <summary>
        /// Values of UpdatingMode: Automatic (0) raises PropertyChanged on every change.
        /// </summary>
        public static class HistoryUpdatingMode
        {
            public const int Automatic = 0;
        }
        /// <summary>
        /// True when the history file exists and is marked read-only; Activator then writes nothing.
        /// </summary>
        internal bool IsReadOnly
        {
            get
            {
                try
                {
                    // Any exception while checking the file counts as not read-only, so Activator
                    // still tries to save.
                    return System.IO.File.Exists(PrimaryPath.Path) && (System.IO.File.GetAttributes(PrimaryPath.Path) & System.IO.FileAttributes.ReadOnly) != 0;
                }
                catch
                {
                    return false;
                }
            }
        }
        internal void LoadHistory()
        {
            try
            {
                // The constant must match the one Activator passes to WriteToFile. UrlHistory is
                // replaced only after the dictionary and every list have run
                // OnAfterDeserialization.
                SerializableDictionary<string, SerializableList<string>> data_new = ReadFromFile<SerializableDictionary<string, SerializableList<string>>>(PrimaryPath, 783798545);
                    data_new.OnAfterDeserialization();
                    foreach (SerializableList<string> list in data_new.Values)
                    {
                        list.OnAfterDeserialization();
                    }
                    UrlHistory = data_new;
                    return;
                       
            }
            catch
            {             
                // If the fallback also fails, the error is swallowed and UrlHistory keeps its
                // current contents.
                try
                {
                    SerializableDictionary<string, SerializableList<string>> data_Old = ReadFromFile<SerializableDictionary<string, SerializableList<string>>>(FallbackPath, 783798545);
                    data_Old.OnAfterDeserialization();

                    foreach (SerializableList<string> list in data_Old.Values)
                    {
                        list.OnAfterDeserialization();
                    }
                    UrlHistory = data_Old;
                    return;
                    

                }
                catch
                {
                }
            }            
        }
        public void Activator()
        {
            if (IsReadOnly || !Modified)
            {
                return;
            }
            // While ErrorState.CurrentFailure is set, nothing is written and Modified stays true,
            // so a later call can still save.
            if (ErrorState.CurrentFailure == null)
            {
                try
                {
                    using (System.IO.MemoryStream stream = new System.IO.MemoryStream())
                    {
                        new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter().Serialize(stream, UrlHistory);
                        WriteToFile(stream, PrimaryPath, FallbackPath, 783798545);
                    }
                }
                catch { }
                // Modified is cleared even when serialization or the write threw, so a failed save
                // is not retried until the next change.
                Modified = false;
            }
            return;
        }
        #endregion

        #region Business Method
        /// <summary>
        /// Returns a new list without slot 0, the date stamp. For example, [date, "a", "b"] gives
        /// ["a", "b"]. Changing the result does not touch the history, and an unknown key gives
        /// null.
        /// </summary>
        internal SerializableList<string> GetEntries(string key)
        {
            SerializableList<string> list;
            if (UrlHistory.TryGetValue(key, out list))
            {
                SerializableList<string> newList = new SerializableList<string>();
                for (int i = 1, max = list.Count; i < max; i++)
                {
                    newList.Add(list[i]);
                }
                return newList;
            }
            return null;
        }
        /// <summary>
        /// Moves item.Value to slot 1 as the most recent entry and refreshes the date in slot 0.
        /// For example, with [d, "x", "y"], adding "y" finds index 2, removes it, inserts it at 1
        /// and gives [d, "y", "x"].
        /// </summary>
        internal void AddVisit(SubstValueRecord item)
        {
            SerializableList<string> list;
            if (!UrlHistory.TryGetValue(item.Key, out list))
            {
                list = new SerializableList<string>();
                UrlHistory[item.Key] = list;
            }

            if (list.Count == 0)
            {
                list.Add(DateTime.Now.ToShortDateString());
            }

            int index = list.IndexOf(item.Value);
            if (index > 1)
            {
                list.RemoveAt(index);
            }
            // Index 1 means the value is already the most recent entry, so no insert is needed.
            if (index != 1)
            {
                list.Insert(1, item.Value);
            }

            // The limit of 16 includes the date stamp, so at most 15 values are kept and the
            // oldest is dropped.
            if (list.Count > 16)
            {
                list.RemoveAt(list.Count - 1);
            }

            list[0] = DateTime.Now.ToShortDateString();
            Modified = true;
        }
        internal Browsers.BrowsersEnum GetBrowser()
        {
            try
            {
                SerializableList<string> list;
                // Reads the "Options" key, where SetBrowser writes the browser.
                if (!UrlHistory.TryGetValue("Options", out list))
                {
                    list = new SerializableList<string>();
                }
                // The list is stored back even when it already existed, so reading creates
                // "Options". Modified is not set, so this alone is never saved.
                UrlHistory["Options"] = list;
                if (list.Count < 1)
                {
                    list.Add("UrlColletion");
                }
                Browsers.BrowsersEnum e = Browsers.BrowsersEnum.None;
                // On a failed parse, Enum.TryParse sets e to the enum's zero value, which replaces
                // the None assigned just before.
                Enum.TryParse<Browsers.BrowsersEnum>(list[0], out e);

                return e;
            }
            catch { }
            return Browsers.BrowsersEnum.None;
        }
        internal void SetBrowser(Browsers.BrowsersEnum value)
        {
            try
            {
                SerializableList<string> list;
                if (!UrlHistory.TryGetValue("Options", out list))
                {
                    list = new SerializableList<string>();
                    UrlHistory["Options"] = list;
                }

                if (list.Count < 1)
                {
                    // The placeholder only creates slot 0, and the line below overwrites it at
                    // once.
                    list.Add("DefaultBrowsers");
                }

                string str = value.ToString();
                // Modified is set only when the stored name actually changes, which avoids
                // needless saves.
                if (list[0] != str)
                {
                    list[0] = str;
                    Modified = true;
                }
            }
            catch { }
        }
        #endregion

        #region Simple Method
        /// <summary>
        /// Puts str first. For example, ["a", "b", "c"] plus "c" gives ["c", "a", "b"]. A URL that
        /// is already first returns early without setting Modified.
        /// </summary>
        internal void AddUrl(string str)
        {
            SerializableList<string> list;
            if (!UrlHistory.TryGetValue("OpenUrlHistory", out list))
            {
                list = new SerializableList<string>();
                UrlHistory["OpenUrlHistory"] = list;
            }

            int index = list.IndexOf(str);
            if (index == 0)
            {
                return;
            }


            if (index > 0)
            {
                list.RemoveAt(index);
            }


            list.Insert(0, str);

            // Insert adds at most one element, so removing one item keeps the list at 16.
            if (list.Count > 16)
            {
                list.RemoveAt(list.Count - 1);
            }
            Modified = true;

        }
        /// <summary>
        /// Returns a copy as an array, or null if no URL has been added yet.
        /// </summary>
        internal string[] GetRecentUrls()
        {
            SerializableList<string> list;
            if (UrlHistory.TryGetValue("OpenUrlHistory", out list))
            {
                return list.ToArray();
            }
            return null;
        }
        #endregion
    }

}
