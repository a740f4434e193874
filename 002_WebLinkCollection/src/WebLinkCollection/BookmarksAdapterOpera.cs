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
	/// <summary>
	/// Reads the Opera bookmarks file line by line, making one tab per top-level folder and one box
	/// of link text per folder that has items.
	/// </summary>
	public class BookmarksAdapterOpera : BookmarksAdapter
	{
		private ShellPathInfo configFolder;
		private FileSystemWatcher watcher;

		private ShellPathInfo ConfigFolder
		{
			get
			{
				return configFolder;
			}
			set
			{
				if (!Lucene.Net.Search.PrefixTermEnum.Ⴄ(value, configFolder, 906, 911))
				{
					return;
				}

				configFolder = value;

				if (Lucene.Net.Search.PrefixTermEnum.Ⴄ(configFolder, null, 363, 366))
				{
					try
					{
						Lucene.Net.Index.SerialMergeScheduler.Ⴄ(watcher, Lucene.Net.Search.BooleanScorer.ႤႼႳ.Ⴓ(PluginCollections.Ⴄ(configFolder, 905, 990), 103, 9), 793, 801);
						Lucene.Net.Store.AlreadyClosedException.Ⴄ(watcher, Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemDocument.Ⴓ(configFolder, 527, 604), 806, 874);

						ToolStripOptionalRenderer.Ⴓ(watcher, new FileSystemEventHandler(OnBookmarksFileChanged), 665, 755);
						Microsoft.WindowsAPICodePack.Shell.PropertySystem.SystemProperties.System.Device.Ⴍ(watcher, new FileSystemEventHandler(OnBookmarksFileChanged), 208, 214);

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

		/// <summary>
		/// Raised on a watcher thread for change, rename, create and delete; posting through Defer
		/// moves the reload off that thread and lets bursts of events share one queued update.
		/// </summary>
		private void OnBookmarksFileChanged(object sender, FileSystemEventArgs e)
		{
			Defer.Post(1, new Action(TryDataUpdate), 8861576L, Defer.Priority.Normal);
		}

		private int ParseItem(string[] lines, int start, int depth, StringBuilder text)
		{
			string name = null;
			string url = null;
			string description = null;

			// If no end marker is found, the item is taken to run to the end of the file.
			int result = lines.Length;

			for (int i = start; i < lines.Length; i++)
			{
				string line = lines[i];

				if (Lucene.Net.Documents.Field.Ⴄ(line, 462, 477)
					|| !Lucene.Net.Support.CollectionsHelper.Ⴄ(line, CommonFileDialogRadioButtonListItem.ႤႼ(1813089233), 703, 726))
				{
					// Returns how many lines were consumed counting the stopping line, so the
					// caller's loop index plus one lands on the line after it.
					result = i - start + 1;
					break;
				}

				if (Lucene.Net.Support.CollectionsHelper.Ⴄ(line, CommonFileDialogRadioButtonListItem.ႤႨ(1739011967), 178, 219))
				{
					name = BaseBoxView.Ⴐ(line, 6, 652, 756);
				}
				else if (Lucene.Net.Support.CollectionsHelper.Ⴄ(line, CommonFileDialogRadioButtonListItem.ႳႣ(1541683949), 990, 951))
				{
					url = BaseBoxView.Ⴐ(line, 5, 534, 622);
				}
				else if (Lucene.Net.Support.CollectionsHelper.Ⴄ(line, CommonFileDialogRadioButtonListItem.ႤႨ(1739011966), 310, 351))
				{
					description = BaseBoxView.Ⴐ(line, 13, 685, 725);
				}
			}

			// An entry without a URL adds no text but still reports its length, so the caller
			// skips its lines.
			if (Microsoft.WindowsAPICodePack.Shell.AeroGlassCompositionChangedEventArgs.Ⴓ(url, 770, 859))
			{
				return result;
			}

			if (!Lucene.Net.Documents.Field.Ⴄ(name, 311, 292) && Lucene.Net.Index.SegmentTermPositions.Ⴅ(name, url, 532, 595))
			{
				text.Append(name);
				text.Append(Environment.NewLine);
			}

			// Each entry ends with a blank line; the box text therefore holds entries separated by
			// empty lines.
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
			// Depth 0 is the file root and depth 1 a top-level folder; both get their own fresh
			// tab, while deeper folders add boxes to the tab passed in.
			int level = depth + 1;
			bool ownTab = false;

			if (depth <= 1)
			{
				ownTab = true;
				TabPageView newTab = new TabPageView();
				Ⴗ.ႳႭႠ.Ⴄ(newTab, level == 1 ? Ⴗ.Ⴀ.ႳႷ() : Ⴗ.Ⴀ.ႥႥ(), 913, 959);
				tab = newTab;
			}

			string folderName = null;
			// Captured before nested folders add their boxes, so this folder's own box is later
			// moved to the index it would have had, above its subfolders.
			int index = Microsoft.WindowsAPICodePack.Shell.PropertySystem.SystemProperties.System.PropList.Ⴍ(Lucene.Net.Search.FieldComparator.DocComparator.Ⴓ(tab, 558, 606), 6, 54);
			bool skipContent = false;
			StringBuilder text = new StringBuilder();
			int result = lines.Length;

			int count = lines.Length;
			for (int i = start; i < count; i++)
			{
				string line = lines[i];

				if (Lucene.Net.Support.CollectionsHelper.Ⴄ(line, CommonFileDialogRadioButtonListItem.ႤႭ(1584678053), 163, 202))
				{
					// Nested folders share this tab; adding the consumed count skips their lines.
					i += ParseFolder(lines, i + 1, level, tab);
				}
				else if (Lucene.Net.Support.CollectionsHelper.Ⴄ(line, CommonFileDialogRadioButtonListItem.ႳႣ(1541683948), 995, 906))
				{
					i += ParseItem(lines, i + 1, level, text);
				}
				else if (Lucene.Net.Support.CollectionsHelper.Ⴄ(line, CommonFileDialogRadioButtonListItem.ႳႳ(171696674), 348, 309))
				{
					folderName = BaseBoxView.Ⴐ(line, 6, 327, 319);
					if (ownTab)
					{
						Ⴗ.ႣႼ.ႳႰႷ.Ⴍ(tab, folderName, 56, 39);
					}
				}
				else if (Lucene.Net.Support.CollectionsHelper.Ⴄ(line, CommonFileDialogRadioButtonListItem.ႤႨ(1739011964), 757, 668))
				{
					// Once set, this folder keeps no box even if items follow, but nested folders
					// are still parsed.
					skipContent = true;
				}
				else if (Lucene.Net.Support.CollectionsHelper.Ⴄ(line, CommonFileDialogRadioButtonListItem.ႤႰ(822949782), 196, 173))
				{
					// Stores the position after the end marker; the returned value is that minus
					// start, so the caller skips past it.
					result = i + 1;
					break;
				}
			}

			if (!skipContent && CommonFileDialogRadioButtonList.Ⴀ(text, 72, 27) > 0)
			{
				BookmarksBoxView box = new BookmarksBoxView(Collection, this, level - 1, folderName,
					Microsoft.WindowsAPICodePack.Shell.PropertySystem.SystemProperties.System.Video.Ⴅ(Lucene.Net.Search.ConstantScoreQuery.ConstantWeight.Ⴍ(text, 179, 143), 956, 938));
				box.TabPageView = tab;
				tab.Controls.SetChildIndex(box, index);
			}

			// Empty tabs are dropped, so folders with no links show no tab.
			if (ownTab && tab.Controls.Count > 0)
			{
				if (level == 1)
				{
					// The root tab goes first and takes a localized caption instead of a folder
					// name.
					base.Insert(0, tab);
					tab.Text = LocalizationHelper.L(CommonFileDialogRadioButtonListItem.ႤႨ(1739011963), 111, 0);
				}
				else
				{
					base.Add(tab);
				}
			}

			return result - start;
		}

		protected internal override void TryDataUpdate()
		{
			string[] lines;

			try
			{
				// Clears first, so a missing folder or a read failure leaves the view empty and
				// not stale.
				Clear();

				if (Lucene.Net.Util.OpenBitSetDISI.Ⴄ(ConfigFolder, 1, 72))
				{
					lines = Extenders.TextHelper.Lines(Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemSoftware.Ⴐ(CriticalErrorForm_RUS_FRA_75.Ⴓ(Lucene.Net.Store.IndexInput.Ⴓ(ConfigFolder, 229, 233), 610, 530), 367, 265));
					ParseFolder(lines, 0, 0, null);
				}

				// Listeners are notified even when no file was read.
				OnDataUpdate();
			}
			catch { }
		}

		public BookmarksAdapterOpera(BookmarksVirtualCollection collection)
			: base(collection)
		{
			// Created before ConfigFolder is assigned, because the setter configures and starts
			// this watcher.
			FileSystemWatcher fileWatcher = new FileSystemWatcher();
			Lucene.Net.Search.FilterManager.FilterItem.Ⴅ(fileWatcher, false, 903, 1010);
			watcher = fileWatcher;

			try
			{
				ConfigFolder = ShortcutWizard.ႳႷ(new string[]
				{
					Lucene.Net.Analysis.PorterStemFilter.Ⴄ(Environment.SpecialFolder.ApplicationData, 900, 974),
					CommonFileDialogRadioButtonListItem.ႤႨ(1739011962),
					CommonFileDialogRadioButtonListItem.Ⴄ(667610914),
					CommonFileDialogRadioButtonListItem.ႤႭ(1584678054)
				}, 593, 595);

				// The first load is deferred like later reloads, so it never runs inside the
				// constructor.
				Defer.Post(1, new Action(TryDataUpdate), 8861576L, Defer.Priority.Normal);
			}
			catch { }
		}

		[System.Security.SecuritySafeCriticalAttribute]
		static BookmarksAdapterOpera()
		{
			Lucene.Net.Search.CachingWrapperFilter.Ⴄ();
		}

		internal static void Ⴐ(ImageComboBoxItem item, int imageIndex, int key1, int key2)
		{
			item.ImageIndex = imageIndex;
		}
	}
}
