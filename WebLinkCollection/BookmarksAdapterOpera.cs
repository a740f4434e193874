/*
 * Turns a bookmarks text file under the user's application-data folder into tab pages holding
 * bookmark boxes, and rebuilds them when the file changes. The constructor points ConfigFolder at
 * the file, which arms the FileSystemWatcher, and posts TryDataUpdate through Defer; every watcher
 * event posts it again. TryDataUpdate clears the adapter and calls ParseFolder. ParseFolder walks
 * the lines recursively, hands item blocks to ParseItem and turns each folder's collected text
 * into a BookmarksBoxView.
 */
using CALVETO;
using CALVETO.Framework;
using CALVETO.Localization;
using DevExpress.XtraEditors.Controls;
using Microsoft.WindowsAPICodePack.Dialogs.Controls;
using System;
using System.IO;
using System.Text;

namespace WebLinkCollection
{
	public class BookmarksAdapterOpera : BookmarksAdapter
	{
		/// <summary>
		/// Holds the full path of the watched bookmarks file; its directory and file name become
		/// the watcher's Path and Filter.
		/// </summary>
		private ShellPathInfo configFolder;
		/// <summary>
		/// Created with events off in the constructor and enabled only once ConfigFolder receives a
		/// non-null path.
		/// </summary>
		private FileSystemWatcher watcher;

		private ShellPathInfo ConfigFolder
		{
			get
			{
				return configFolder;
			}
			set
			{
				// Assigning the same value again returns early and leaves the watcher as it is.
				if (!(value != configFolder))
				{
					return;
				}

				configFolder = value;

				if (configFolder != null)
				{
					// A failure here is swallowed, and because it skips the line that enables
					// events, the watcher stays off.
					try
					{
						watcher.Path = Path.GetDirectoryName(configFolder.Path);
						watcher.Filter = Path.GetFileName(configFolder.Path);

						// Removing each handler before adding it keeps one subscription per event
						// even if the path is set more than once.
						watcher.Changed -= new FileSystemEventHandler(OnBookmarksFileChanged);
						watcher.Changed += new FileSystemEventHandler(OnBookmarksFileChanged);

						watcher.Created -= new FileSystemEventHandler(OnBookmarksFileChanged);
						watcher.Created += new FileSystemEventHandler(OnBookmarksFileChanged);

						watcher.Deleted -= new FileSystemEventHandler(OnBookmarksFileChanged);
						watcher.Deleted += new FileSystemEventHandler(OnBookmarksFileChanged);

						watcher.EnableRaisingEvents = true;
					}
					catch { }
				}
			}
		}

		private void OnBookmarksFileChanged(object sender, FileSystemEventArgs e)
		{
			// Changed, Created and Deleted all lead here; the rebuild is posted through Defer
			// instead of being run inside the event handler.
			Defer.Post(1, new Action(TryDataUpdate), 8861576L, Defer.Priority.Normal);
		}

		/// <summary>
		/// Collects one item block starting at start into text and returns how many lines it
		/// consumed. Lines are read while they carry the block's prefix, and later name, URL or
		/// description lines overwrite earlier ones. A block without a URL writes nothing.
		/// Otherwise it writes the name only when it differs from the URL, then the URL, an
		/// optional marked description line and a blank separator line.
		/// </summary>
		private int ParseItem(string[] lines, int start, int depth, StringBuilder text)
		{
			string name = null;
			string url = null;
			string description = null;

			// If no stopping line is found this stays lines.Length, which pushes the caller's
			// index past the end and ends its loop too.
			int result = lines.Length;

			for (int i = start; i < lines.Length; i++)
			{
				string line = lines[i];

				if (String.IsNullOrEmpty(line)
					|| !line.StartsWith(CommonFileDialogRadioButtonListItem.ႤႼ(1813089233), StringComparison.Ordinal))
				{
					// Returns how many lines were consumed before the stopping line, so the
					// caller's loop increment lands on the stopping line and it is still parsed.
					result = i - start;
					break;
				}

				if (line.StartsWith(CommonFileDialogRadioButtonListItem.ႤႨ(1739011967), StringComparison.Ordinal))
				{
					name = line.Substring(6);
				}
				else if (line.StartsWith(CommonFileDialogRadioButtonListItem.ႳႣ(1541683949), StringComparison.Ordinal))
				{
					url = line.Substring(5);
				}
				else if (line.StartsWith(CommonFileDialogRadioButtonListItem.ႤႨ(1739011966), StringComparison.Ordinal))
				{
					description = line.Substring(13);
				}
			}

			if (String.IsNullOrEmpty(url))
			{
				return result;
			}

			if (!String.IsNullOrEmpty(name) && name != url)
			{
				text.Append(name);
				text.Append(Environment.NewLine);
			}

			text.AppendLine(url);
			if (!String.IsNullOrEmpty(description))
			{
				text.Append(CommonFileDialogRadioButtonListItem.ႤႨ(1739011965));
				text.Append(description);
				text.Append(Environment.NewLine);
			}

			text.Append(Environment.NewLine);
			return result;
		}

		private int ParseFolder(string[] lines, int start, int depth, TabPageView tab)
		{
			int level = depth + 1;
			bool ownTab = false;

			// Only the root call (depth 0) and its direct subfolders (depth 1) get their own tab;
			// deeper folders add their boxes to the tab they were passed.
			if (depth <= 1)
			{
				ownTab = true;
				TabPageView newTab = new TabPageView();
				// Level 1 is the root call, so it gets the Drive image; level 2 folders get
				// Folder.
				newTab.ImageSource = level == 1 ? Properties.Resources.Drive : Properties.Resources.Folder;
				newTab.Aggregator = Collection;
				tab = newTab;
			}

			string folderName = null;
			// Taken before children are parsed, so this folder's box can later be moved ahead of
			// boxes that nested folders add to the same tab.
			int index = tab.Controls.Count;
			bool skipContent = false;
			StringBuilder text = new StringBuilder();
			int result = lines.Length;

			int count = lines.Length;
			for (int i = start; i < count; i++)
			{
				string line = lines[i];

				if (line.StartsWith(CommonFileDialogRadioButtonListItem.ႤႭ(1584678053), StringComparison.Ordinal))
				{
					i += ParseFolder(lines, i + 1, level, tab);
				}
				else if (line.StartsWith(CommonFileDialogRadioButtonListItem.ႳႣ(1541683948), StringComparison.Ordinal))
				{
					i += ParseItem(lines, i + 1, level, text);
				}
				else if (line.StartsWith(CommonFileDialogRadioButtonListItem.ႳႳ(171696674), StringComparison.Ordinal))
				{
					folderName = line.Substring(6);
					if (ownTab)
					{
						tab.Text = folderName;
					}
				}
				else if (line.StartsWith(CommonFileDialogRadioButtonListItem.ႤႨ(1739011964), StringComparison.Ordinal))
				{
					// Items in this folder are still parsed and consumed, but no box is made for
					// them; nested folders keep their own flag.
					skipContent = true;
				}
				else if (line.StartsWith(CommonFileDialogRadioButtonListItem.ႤႰ(822949782), StringComparison.Ordinal))
				{
					// Counts the end marker as consumed, which the caller's arithmetic relies on.
					result = i + 1;
					break;
				}
			}

			if (!skipContent && text.Length > 0)
			{
				BookmarksBoxView box = new BookmarksBoxView(Collection, this, level - 1, folderName,
					text.ToString().Trim());
				box.TabPageView = tab;
				tab.Controls.SetChildIndex(box, index);
			}

			// A tab that ends up with no controls is dropped.
			if (ownTab && tab.Controls.Count > 0)
			{
				if (level == 1)
				{
					// The root tab always goes first, and its text is replaced by a localized
					// caption, overriding any name read from the file.
					base.Insert(0, tab);
					tab.Text = LocalizationHelper.Localize(CommonFileDialogRadioButtonListItem.ႤႨ(1739011963), 111, 0);
				}
				else
				{
					base.Add(tab);
				}
			}

			return result - start;
		}

		/// <summary>
		/// Rebuilds from scratch by clearing, then re-reading and re-parsing the whole file, and
		/// raises OnDataUpdate even when the file is absent. An exception is swallowed, and
		/// OnDataUpdate is then not raised.
		/// </summary>
		protected internal override void TryDataUpdate()
		{
			string[] lines;

			try
			{
				Clear();

				if (ConfigFolder.Exists())
				{
					lines = Extenders.TextHelper.Lines(File.ReadAllText(ConfigFolder.Path, Encoding.UTF8));
					ParseFolder(lines, 0, 0, null);
				}

				OnDataUpdate();
			}
			catch { }
		}

		public BookmarksAdapterOpera(BookmarksVirtualCollection collection)
			: base(collection)
		{
			// Events stay off until ConfigFolder is set, so nothing fires before the first parse
			// is queued.
			FileSystemWatcher fileWatcher = new FileSystemWatcher();
			fileWatcher.EnableRaisingEvents = false;
			watcher = fileWatcher;

			try
			{
				// The path joins the roaming application-data folder with three fixed segments; if
				// this throws, no initial parse is posted.
				ConfigFolder = new ShellPathInfo(Path.Combine(new string[]
				{
					Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
					CommonFileDialogRadioButtonListItem.ႤႨ(1739011962),
					CommonFileDialogRadioButtonListItem.Ⴄ(667610914),
					CommonFileDialogRadioButtonListItem.ႤႭ(1584678054)
				}), null, null, null);

				Defer.Post(1, new Action(TryDataUpdate), 8861576L, Defer.Priority.Normal);
			}
			catch { }
		}

		[System.Security.SecuritySafeCriticalAttribute]
		static BookmarksAdapterOpera()
		{
			// Runs once before the type is first used, so the resolver is registered ahead of any
			// other member.
			IMessagesExtensions.RegisterAssemblyResolver();
		}

		/// <summary>
		/// Only imageIndex is applied to the item.
		/// </summary>
		internal static void Ⴐ(ImageComboBoxItem item, int imageIndex, int key1, int key2)
		{
			item.ImageIndex = imageIndex;
		}
	}
}
