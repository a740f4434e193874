/*
 * Keeps a list of FileType entries and saves it to a file under the application data path after
 * changes. Each list change posts a deferred PersistChanges call. That call binary-serializes the
 * whole cluster into memory and passes the bytes to WriteToFile. A successful write clears
 * Modified. A failed write or an exception is recorded in ErrorState instead of being thrown.
 * GetObjectData stores the entries as one array.
 */
using System;
using System.IO;
using System.Linq;
using CALVETO;
using CALVETO.Framework;
using Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace WebLinkCollection
{
	[Serializable]
	internal sealed class Cluster : BaseDataList<FileType>, ISerializable
	{
		private static PathInfo fileTypeClusterPath = Localization.AppSettings.DataPath.Combine(new string[] { PropertySystemCommunication.GetDecodedString(257380238) });

		internal Cluster()
		{
		}

		#region Save/Reload file type cluster Methods
		/// <summary>
		/// Field Type list has changed (and needs to be saved).
		/// </summary>
		protected override void OnListChanged(ListChangedEventArgs e)
		{
			// The save is scheduled through Defer rather than run inline, and the change
			// notification still reaches base listeners afterwards.
			Defer.Post(1, PersistChanges, 1637552719L, Defer.Priority.Normal);
			base.OnListChanged(e);
		}

		/// <summary>
		/// Saves cluster of file types.
		/// </summary>
		internal void PersistChanges()
		{
			// Nothing is written for a read-only or unmodified list, or while ErrorState already
			// holds a failure.
			if (ReadOnly || !Modified) return;
			if (ErrorState.CurrentFailure != null) return;
			try
			{
				using (var ms = new MemoryStream())
				{
					var bf = new BinaryFormatter();
					bf.Serialize(ms, this); // serializes Cluster class (note Cluster's static members are not serialized)
					// Modified is cleared only on a reported successful write, so a failed save
					// leaves the list marked as changed.
					if (WriteToFile(ms, null, fileTypeClusterPath.Path, Path.Combine(fileTypeClusterPath.Path, PropertySystemCommunication.GetCachedString2(1875512634)), 1858719165))
					{
						Modified = false;
					}
					else
					{
						ErrorState.Add(new FailInfo(41944469, 5458383, PropertySystemCommunication.DecodeString4(1169477365), new object[0]));
					}
				}
			}
			catch
			{
				// Any exception from serializing or writing is swallowed and recorded as a
				// FailInfo.
				ErrorState.Add(new FailInfo(41944469, 9339275, "Save Failed", new object[0]));
			}
		}
		#endregion

		#region Implement ISerializable
		// called by BinaryFormatter
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Only the list's items, as an array under the key "Data", go into the serialized
			// form.
			info.AddValue("Data", this.ToArray());
		}
		#endregion
	}
}
