/*
 * Checks a remote manifest for a newer build of the program, downloads it in the background, then
 * offers to launch it and exit. CheckForUpdate must run first: it fills LatestVersion and
 * DownloadLocation, and BeginUpdate does nothing while DownloadLocation is null. The download runs
 * on a pool thread, while the alert form and install prompt are handed to Defer. The shared fields
 * updateState and IsDisposed are read and written across these threads with no locking.
 */
using System;
using System.Windows.Forms;
using CALVETO;
using CALVETO.Framework;
using CALVETO.Localization;
using Extenders;
using DevExpress.XtraEditors;
using Localization;

namespace WebLinkCollection
{
	/// <summary>
	/// Auto-updates WebLinkCollection.exe file, if update is detected on server
	/// </summary>
	public partial class LiveUpdateInfo : IDisposable
	{
		/// <summary>
		/// URL of remote file, containing information about last version of WebLinkCollection.exe
		/// </summary>
		internal string ManifestPath;
		/// <summary>
		/// Product name, used to find the line of the remote file describing this program
		/// </summary>
		internal string ProductName;
		/// <summary>
		/// Current version of WebLinkCollection.exe
		/// </summary>
		internal Version CurrentVersion;
		/// <summary>
		/// Updated version of WebLinkCollection.exe (is remote version greather then current, aviable for update)
		/// </summary>
		internal Version LatestVersion;
		/// <summary>
		/// Download URL of the updated version
		/// </summary>
		internal string DownloadLocation;
		/// <summary>
		/// Thread routine status
		/// </summary>
		internal UpdateState updateState;
		/// <summary>
		/// Normalized thread state
		/// </summary>
		internal enum UpdateState
		{ 
			/// <summary>
			/// Nothing in progress
			/// </summary>
			Idle,
			/// <summary>
			/// Detecting updates...
			/// </summary>
			Checking,
			/// <summary>
			/// Downloading the new version...
			/// </summary>
			Downloading,
			/// <summary>
			/// New version downloaded, ready to install.
			/// </summary>
			Downloaded
		};
		/// <summary>
		/// Live update window message box
		/// </summary>
		LiveUpdateForm alertForm;
		/// <summary>
		/// Whether this instance was disposed
		/// </summary>
		public bool IsDisposed;
		/// <summary>
		/// Local folder receiving downloaded versions
		/// </summary>
		private PathInfo updateFolder = AppSettings.DataFolder.Combine(new string[] { "LiveUpdate" });

		/// <summary>
		/// Check thread entry point
		/// </summary>
		internal bool CheckForUpdate()
		{
			// The finally block resets this to Idle on every exit path, so Checking lasts only
			// while the manifest is fetched and parsed.
			updateState = UpdateState.Checking;
			try
			{
				// A null result means the manifest could not be read, and reports failure.
				string buffer = WebHelper.GetHtml(ManifestPath, 40000, 20000);
				if (buffer == null)
					return false;

				// Tabs and carriage returns are stripped so that each entry is one clean line.
				string[] news = TextHelper.Texts(buffer.Replace("\t", null).Replace("\r", null), new string[] { "\n" });
				// Lines are matched on this prefix, so only entries written for this product and
				// its exact current version are considered, e.g. product "X" at 1.2 gives
				// "WebLinkCollection-NewX1.2".
				string file = string.Concat("WebLinkCollection-New", ProductName, CurrentVersion.ToString());
				int index = -1;
				string remoteVersion = null, buff = null, location = null;
				Version remoteVersionParsed;

				string[] arr = news;
				for (int i = 0; i < arr.Length; i++)
				{
					buff = arr[i];
					if (buff.StartsWith(file))
					{
						// The remote version runs from the end of the prefix to the first
						// following space, and the download URL is everything after that space.
						// Lines with no space are skipped.
						index = buff.IndexOf(' ', file.Length);
						if (index < 0)
							continue;
						remoteVersion = buff.Substring(file.Length, index - file.Length);
						location = buff.Substring(index + 1);
						// Unparsable versions, and versions not newer than CurrentVersion, are
						// skipped. The first newer match wins.
						if (Version.TryParse(remoteVersion, out remoteVersionParsed))
						{
							if(remoteVersionParsed > CurrentVersion)
							{
								LatestVersion = remoteVersionParsed;
								DownloadLocation = location;
								return true;
							}
						}
					}
				}
				// True here means only that the manifest was read. LatestVersion and
				// DownloadLocation stay unchanged when nothing newer was found.
				return true;
			}
			catch
			{
			}
			finally
			{
				updateState = UpdateState.Idle;
			}
			return false;
		}
		/// <summary>
		/// Downloads the new version in background and shows alert window to user
		/// </summary>
		internal void BeginUpdate(LinkSettings source, Form owner)
		{
			// The download is queued on the thread pool, so the caller is not blocked.
			if (DownloadLocation != null)
				Defer.ThreadPoolLaunch(new Action(() => DownloadPackages(source, owner)), 0);
		}
		/// <summary>
		/// Download thread entry point
		/// </summary>
		private void DownloadPackages(LinkSettings source, Form owner)
		{
			try
			{
				// The alert form is shown through Defer while this thread keeps downloading.
				updateState = UpdateState.Downloading;
				Defer.BeginInvoke(1, new Action(() => ShowUpdateForm(source, owner)));
				// The file is named from LatestVersion, e.g. 2.1 gives WebLinkCollection-2.1.exe
				// inside the LiveUpdate data folder.
				PathInfo target = updateFolder.Combine(new string[] { TextHelper.Fmt("WebLinkCollection-{0}.exe", new object[] { LatestVersion.ToString() }) });
				target.TryCreateParentDirectory();
				// Everything already in the folder is deleted before the new download, so only one
				// package is kept.
				foreach (PathInfo child in updateFolder.Childs((string)null))
					child.TryFileDelete();
				// IsDisposed is passed by reference so the download call sees the live flag. The
				// install prompt is posted only when this returns true.
				if (WebHelper.DownloadFile(DownloadLocation, (string)target, -1, ref IsDisposed))
				{
					updateState = UpdateState.Downloaded;
					Defer.Post(1, new Action(() => PromptAndInstall(owner, target)), 0L, Defer.Priority.Normal);
				}
			}
			catch
			{
			}
			finally
			{
				// This also overwrites Downloaded, so Downloaded is visible only until the method
				// returns.
				updateState = UpdateState.Idle;
			}
		}
		/// <summary>
		/// Shows alert window to user
		/// </summary>
		private void ShowUpdateForm(LinkSettings source, Form owner)
		{
			// Any earlier alert form is disposed before a new one replaces it.
			if (alertForm != null)
				if (!alertForm.IsDisposed)
					alertForm.Dispose();
			alertForm = new LiveUpdateForm(this, source, owner);
			alertForm.Show(owner);
		}
		/// <summary>
		/// Asks user to install the downloaded version, then starts it and closes the program
		/// </summary>
		private void PromptAndInstall(Form owner, PathInfo target)
		{
			DialogResult result = XtraMessageBox.Show(owner, TextHelper.Fmt("Version {0} has been downloaded. Install it now?", new object[] { LatestVersion.ToString() }), "Live Update", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
			// Declining leaves the downloaded file in the update folder.
			if (result != DialogResult.Yes)
				return;
			// The culture is cut at the first '-' or '_', e.g. "fr-FR" gives "fr", and is then
			// mapped through To2LetterISOCode.
			string language = WebHelper.CurrentCulture;
			if (language != null)
			{
				if (language.Contains("-"))
					language = language.Substring(0, language.IndexOf("-"));
				if (language.Contains("_"))
					language = language.Substring(0, language.IndexOf("_"));
				Languages.To2LetterISOCode.TryGetValue(language, out language);
			}
			// No argument is passed for English or an unknown language. The program exits right
			// after the new file is started.
			ProcessHelper.TryBeginShellExecute((string)target, language == null || language.ToUpperInvariant() == "EN" ? "" : "/lang:" + language, -1);
			Application.Exit();
		}
		/// <summary>
		/// Clears unmanaged resources
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
            GC.SuppressFinalize(this);
		}
		/// <summary>
		/// Clears managed and unmanaged resources
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			// Repeated calls do nothing. The flag is set after the form is closed, and a running
			// download can observe it through its reference.
			if (IsDisposed)
				return;
			if (alertForm != null)
				if (!alertForm.IsDisposed)
					alertForm.Dispose();
			IsDisposed = true;
		}
        /// <summary>
        /// Dispose
        /// </summary>
        ~LiveUpdateInfo()
        {
            // The finalizer path runs only when Dispose was never called.
            Dispose(false);
        }
	}
}
