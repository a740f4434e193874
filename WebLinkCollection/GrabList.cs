/*
 * Keeps a list of ToolboxListRecord items saved to a file in the data folder. Every list change
 * posts a deferred SaveChanges, which binary-serializes the list through GetObjectData and writes
 * it out, clearing Modified on success. Load reads the file back, or a second path derived from
 * FileName if the first read throws. It falls back to an empty list when no file is found or both
 * reads fail. Deserialization only stores the records in loadedItems, so ReloadItems must run
 * afterwards to insert them into the list.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security;
using ShellProperties = Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties;
using CALVETO;
using CALVETO.Framework;
using Localization;
using System.IO;

namespace WebLinkCollection {
    [Serializable]
    sealed class GrabList : BaseDataList<ToolboxListRecord>, ISerializable
    {
        /// <summary>
        /// Set once in the static constructor; both saving and loading derive their paths from it.
        /// </summary>
        static readonly PathInfo FileName;
        /// <summary>
        /// Holds deserialized records until ReloadItems inserts them; null once inserted or when
        /// the list was built directly.
        /// </summary>
        ToolboxListRecord[] loadedItems;

        protected override void OnListChanged(ListChangedEventArgs e)
        {
            // Saving is posted through Defer instead of being run here; SaveChanges itself skips
            // the write unless Modified is set.
            Defer.Post(1, SaveChanges, 4904465358L, Defer.Priority.Normal);
            base.OnListChanged(e);
        }

        internal void SaveChanges()
        {
            // Nothing is written while the list is read-only or unmodified, or while ErrorState
            // already holds a failure; a failed write or an exception adds a FailInfo to
            // ErrorState.
            if (!ReadOnly && Modified)
                if (ErrorState.CurrentFailure == null)
                    try
                    {
                        using (var stream = new MemoryStream())
                        {
                            new BinaryFormatter().Serialize(stream, this);
                            if (WriteToFile(stream, null, FileName.ToString(), FileName.ToString() + ShellProperties.PropertySystemCommunication.GetCachedString2(1875512634), 1958627196))
                            {
                                Modified = false;
                            }
                            else
                            {
                                ErrorState.Add(new FailInfo(2064442714, 15380233, ShellProperties.PropertySystemCommunication.DecodeString4(1169477365)));
                            }
                        }
                    }
                    catch
                    {
                        ErrorState.Add(new FailInfo(2064442714, 3253809, ShellProperties.PropertySystemCommunication.DecodeString2(2134921653)));
                    }
        }

        internal static GrabList Load()
        {
            var list = null as GrabList;
            try
            {
                if (LinkInfoList.IsFilePath(FileName, 664, 666))
                    try
                    {
                        list = ReadFromFile<GrabList>(FileName.ToString(), 1958627196);
                        list.ReloadItems();
                    }
                    catch
                    {
                        // Reached if reading or reloading the main file throws; an exception here
                        // goes to the outer catch and yields an empty list.
                        list = ReadFromFile<GrabList>(FileName.ToString() + ShellProperties.PropertySystemCommunication.GetCachedString(329906755), 1958627196);
                        list.ReloadItems();
                    }
                else
                    list = new GrabList();
            }
            catch
            {
                list = new GrabList();
            }
            // A freshly loaded or empty list counts as unchanged, so only later edits make
            // SaveChanges write.
            list.Modified = false;
            list.UpdatingMode = 0;

            return list;
        }
        internal GrabList() {}

        /// <summary>
        /// Reads a list written by GetObjectData; ReloadItems then puts the records into the list.
        /// </summary>
        GrabList(SerializationInfo info, StreamingContext context)
        {
            loadedItems = (ToolboxListRecord[])info.GetValue(ShellProperties.PropertySystemCommunication.GetCachedString(329907044), typeof(ToolboxListRecord[]));
        }

        public void ReloadItems()
        {
            // UpdatingMode is raised while inserting, and finally lowers it and clears Modified
            // even if an insert throws.
            UpdatingMode++;
            try
            {
                if (loadedItems != null)
                {
                    var items = loadedItems;
                    for (var index = 0; index < items.Length; index++)
                    {
                        var item = items[index];
                        InsertItem(item);
                    }
                    // Cleared so that a second call does not insert the same records again.
                    loadedItems = null;
                }
            }
            finally
            {
                UpdatingMode--;
                Modified = false;
            }
        }


        /// <summary>
        /// Stores the current items as an array under the same key the deserializing constructor
        /// reads.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context) => info.AddValue(ShellProperties.PropertySystemCommunication.GetCachedString(329907044), this.ToArray());

        [SecuritySafeCritical]
        static GrabList()
        {
            IMessagesExtensions.RegisterAssemblyResolver();
            FileName = AppSettings.DataFolder.Combine(ShellProperties.PropertySystemCommunication.GetCachedString2(1875512371));
        }
    }

}
