/*
 * Keeps a list of tab pages in step with one text file of link entries under the user's
 * application-data folder. The constructor fixes that path, and the PathInfo setter points a file
 * watcher at the file's folder. Each watcher event routed to OnFolderChanged only queues ResetAll
 * through CALVETO.Defer. ResetAll clears the list, reads the whole file and hands its lines to
 * ParseGroup. ParseGroup walks group markers recursively and passes each run of link fields to
 * ParseLink, which appends text to a StringBuilder that becomes one LinkEditorForm per group.
 */
namespace Localization
{
    using API;
    using CALVETO.Framework;
    using Microsoft.WindowsAPICodePack.Dialogs;
    using Microsoft.WindowsAPICodePack.Shell.PropertySystem;
    using System;
    using System.IO;
    using System.Text;
    using WebLinkCollection;
    using PropertySystemCommunication = Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication;
    using PropertySystemLayoutPattern = Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemLayoutPattern;
    using PropertySystemSync = Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemSync;

    /// <summary>
    /// Rebuilds its tab pages from one link file, re-reading the whole file on every change in its
    /// folder and posting the rebuild through CALVETO.Defer rather than running it inline.
    /// </summary>
    internal sealed class FolderWatcher : TabPageList
    {
        /// <summary>
        /// Path of the link file; ResetAll reads it on every rebuild, and it changes only through
        /// the PathInfo setter.
        /// </summary>
        private ShellPathInfo _pathInfo;
        /// <summary>
        /// Watcher on the link file's parent folder, filtered to the file's name.
        /// </summary>
        private FileSystemWatcher csh;

        public FolderWatcher(MainForm2 pageFrame) : base(pageFrame)
        {
            FileSystemWatcher watcher = new FileSystemWatcher();
            // Events stay off here; the PathInfo setter turns them on only after path, filter and
            // handlers are in place.
            Lucene.Net.Search.MultiPhraseQuery.SetEnableRaisingEvents(watcher, false, 945, 991);
            this.csh = watcher;
            try
            {
                // The path is the application-data folder joined with three further segments; if
                // building it throws, the catch also skips the initial rebuild and the list stays
                // empty.
                this.PathInfo = PageHeaderForm.FormLocalizationModule.CreateShellPathInfo(new string[] { Lucene.Net.Search.Explanation.IDFExplanation.GetFolderPath(Environment.SpecialFolder.ApplicationData, 141, 155), PropertySystemCommunication.DecodeLiteral(703277448), PropertySystemCommunication.DecodeString(320167032), PropertySystemCommunication.DecodeString2(2134921372) }, 554, 514);
                // The first fill is queued the same way as folder changes, not run inline.
                CALVETO.Defer.Post(1, new Action(this.ResetAll), 0x8738c8L, CALVETO.Defer.Priority.Normal);
            }
            catch
            {
            }
        }

        private ShellPathInfo PathInfo
        {
            get
            {
                return this._pathInfo;
            }
            set
            {
                // The assignment goes ahead only when SamePath reports true for the new and
                // current values; otherwise the field and the watcher are left as they were.
                if (!PageSettingsWatcher.SettingsDocument.SamePath(value, this._pathInfo, 220, 145))
                {
                    return;
                }
                this._pathInfo = value;
                if (PageSettingsWatcher.SettingsDocument.SamePath(this._pathInfo, null, 829, 880))
                {
                    try
                    {
                        // Watching the parent folder with the file name as filter limits events to
                        // that one file.
                        SystemProperties.System.Image.SetWatcherPath(this.csh, SystemProperties.System.DRM.PathToString(XXtraTabPage.GetParentPathInfo(this._pathInfo, 578, 576), 906, 1021), 933, 910);
                        TaskDialogProgressBar.SetWatcherFilter(this.csh, SystemProperties.System.Devices.GetFileName(this._pathInfo, 253, 217), 791, 777);
                        SplashWaitForm.SubscribeWatcher(this.csh, new FileSystemEventHandler(this.OnFolderChanged), 171, 163);
                        XLinqExtender.AttachWatcherHandler(this.csh, new FileSystemEventHandler(this.OnFolderChanged), 831, 854);
                        // Each handler is removed before it is added, so running the setter again
                        // keeps one subscription per event.
                        this.csh.Created -= new FileSystemEventHandler(this.OnFolderChanged);
                        this.csh.Created += new FileSystemEventHandler(this.OnFolderChanged);
                        this.csh.Deleted -= new FileSystemEventHandler(this.OnFolderChanged);
                        this.csh.Deleted += new FileSystemEventHandler(this.OnFolderChanged);
                        // Raising starts last, so no event arrives before path, filter and
                        // handlers are set; a failure above leaves it off.
                        this.csh.EnableRaisingEvents = true;
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Touches no pages itself; it only queues ResetAll with the same arguments the constructor
        /// uses.
        /// </summary>
        private void OnFolderChanged(object sender, FileSystemEventArgs e)
        {
            CALVETO.Defer.Post(1, new Action(this.ResetAll), 0x8738c8L, CALVETO.Defer.Priority.Normal);
        }

        protected internal override void ResetAll()
        {
            try
            {
                // The list is emptied first, so a missing file or a failure below leaves no pages;
                // an exception also skips NotifyChanged.
                this.Clear();
                // When the path is not a file, the list stays empty but listeners are still
                // notified.
                if (LinkInfoList.IsFilePath(this.PathInfo, 721, 723))
                {
                    string[] extFileNames = Extenders.TextHelper.Lines(ControlHelpers.TextReaderHelpers.ReadAll(LinkInfoList.OpenTextReader(PathHelpers.GetFileInfo(this.PathInfo, 349, 383), 322, 265), 493, 443));
                    // Level 0 with no page makes ParseGroup create the root page; the returned
                    // line count is not needed here.
                    this.ParseGroup(extFileNames, 0, 0, null);
                }
                this.NotifyChanged();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reads one link's field lines from index until a blank line or one without the field
        /// prefix, returning how many it consumed so ParseGroup can skip them. If no such line is
        /// met, the count stays lines.Length, which carries the caller's index past the end. Each
        /// recognised field keeps the text after a fixed number of leading characters, and a
        /// repeated field overwrites the earlier one.
        /// </summary>
        private int ParseLink(string[] lines, int index, int cnt1, StringBuilder stb)
        {
            string str4 = null;
            string regionString = null;
            string appId = null;
            int length = lines.Length;
            int num5 = index;
            int num6 = lines.Length;
            while (num5 < num6)
            {
                string str2 = lines[num5];
                if (StringChecks.IsBlank(str2, 52, 45) || !PropertySystemSync.StartsWithText(str2, PropertySystemCommunication.GetCachedString2(1875512346), 337, 328))
                {
                    // The count stops before the line that ended the run, so the caller's own
                    // increment lands on that line and it is still parsed.
                    length = num5 - index;
                    break;
                }
                if (PropertySystemSync.StartsWithText(str2, PropertySystemCommunication.DecodeLiteral(703277443), 660, 653))
                {
                    appId = ShellHelper.SkipLeading(str2, 6, 59, 37);
                }
                else if (PropertySystemSync.StartsWithText(str2, PropertySystemCommunication.GetDecodedString(257380188), 115, 106))
                {
                    regionString = ShellHelper.SkipLeading(str2, 5, 0x22, 60);
                }
                else if (PropertySystemSync.StartsWithText(str2, PropertySystemCommunication.DecodeLiteral(703277452), 258, 283))
                {
                    str4 = ShellHelper.SkipLeading(str2, 13, 600, 582);
                }
                num5++;
            }
            // A link without this field adds no text, though its lines still count as consumed.
            if (Lucene.Net.Search.Searcher.IsEmptyText(regionString, 678, 684))
            {
                return length;
            }
            // appId gets its own line before regionString only when it is non-blank and
            // MatchStrings accepts the pair.
            if (!StringChecks.IsBlank(appId, 328, 337) && Lucene.Net.Index.KeepOnlyLastCommitDeletionPolicy.MatchStrings(appId, regionString, 754, 734))
            {
                stb.Append(appId);
                stb.Append(Environment.NewLine);
            }
            stb.AppendLine(regionString);
            // The optional field goes on its own line after a fixed prefix.
            if (!string.IsNullOrEmpty(str4))
            {
                stb.Append(PropertySystemCommunication.DecodeLiteral(703277453));
                stb.Append(str4);
                stb.Append(Environment.NewLine);
            }
            // The empty line separates this entry from the next in the shared builder.
            stb.Append(Environment.NewLine);
            return length;
        }

        private int ParseGroup(string[] lines, int index, int cnt1, TabPageView page)
        {
            int childLevel = cnt1 + 1;
            bool ownsPage = false;
            if (cnt1 <= 1)
            {
                ownsPage = true;
                TabPageView page2 = new TabPageView();
                Lucene.Net.Index.SnapshotDeletionPolicy.SetText(page2, (childLevel == 1) ? LocalizedText.GetRootTitle() : LocalizedText.GetGroupTitle(), 164, 247);
                page = page2;
            }
            string header = null;
            // Taken before nested content is parsed, so this group's editor is later placed at
            // this child index, before controls added by nested groups.
            int insertIndex = SystemProperties.System.Identity.GetCount(LocalizationSetup.GetControls(page, 939, 915), 217, 196);
            bool flag = false;
            StringBuilder stb = new StringBuilder();
            int num2 = lines.Length;
            int index1 = index;
            int num4 = lines.Length;
            while (index1 < num4)
            {
                string item = lines[index1];
                if (PropertySystemSync.StartsWithText(item, PropertySystemCommunication.DecodeString2(2134921371), 936, 945))
                {
                    // Nested groups get childLevel, so only a group directly under the root gets
                    // its own page.
                    index1 += this.ParseGroup(lines, index1 + 1, childLevel, page);
                }
                else if (PropertySystemSync.StartsWithText(item, PropertySystemCommunication.GetDecodedString(257380189), 608, 633))
                {
                    index1 += this.ParseLink(lines, index1 + 1, childLevel, stb);
                }
                else if (PropertySystemSync.StartsWithText(item, PropertySystemCommunication.DecodeString4(1169477592), 141, 148))
                {
                    header = ShellHelper.SkipLeading(item, 6, 6, 0x18);
                    // Headers rename the page only when this call created it; otherwise header is
                    // kept just for the editor.
                    if (ownsPage)
                    {
                        TaskDialogContext.SetControlText(page, header, 400, 410);
                    }
                }
                else if (PropertySystemSync.StartsWithText(item, PropertySystemCommunication.DecodeLiteral(703277454), 209, 200))
                {
                    // This marker stops an editor from being made for the group's links.
                    flag = true;
                }
                else if (PropertySystemSync.StartsWithText(item, PropertySystemCommunication.DecodeString3(1512833121), 104, 113))
                {
                    // num2 includes the end marker line so the returned count skips it.
                    num2 = index1 + 1;
                    break;
                }
                index1++;
            }
            if (!flag && (PropertySystemLayoutPattern.GetLength(stb, 470, 481) > 0))
            {
                // childLevel - 1 is this group's own level; all link text gathered for the group
                // goes into this one editor.
                LinkEditorForm editor = new LinkEditorForm(base.Host, this, childLevel - 1, header, TaskDialogTickEventArgs.TrimText(MatchExtractor.ErrorReporter.BuilderToString(stb, 695, 764), 563, 635));
                editor.SetActiveTab(page);
                page.Controls.SetChildIndex(editor, insertIndex);
            }
            // Pages left without controls are dropped.
            if (ownsPage && (page.Controls.Count > 0))
            {
                if (childLevel == 1)
                {
                    // The root page goes first in the list, and its title is replaced by a
                    // localized string, overriding any header text.
                    base.Insert(0, page);
                    page.Text = CALVETO.Localization.LocalizationHelper.L(PropertySystemCommunication.DecodeLiteral(703277455), 111, 0);
                }
                else
                {
                    base.Add(page);
                }
            }
            return (num2 - index);
        }

        /// <summary>
        /// Builds a PathInfo from the given segments.
        /// </summary>
        internal static PathInfo CreatePathInfo(string[] parts, int b, int c)
        {
            return CALVETO.Framework.PathInfo.Create(parts);
        }
    }
}
