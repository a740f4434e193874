/*
 * Builds and shows a context menu of paste choices drawn from the clipboard, the selected link
 * fragment and the input box, and pastes the chosen text into the target window. BuildPopupMenu
 * clears the menu and then adds sections in a fixed order: clipboard words, lines and a paste
 * command; fragment macros, link, words and lines; input box words and lines; and a closing
 * command. The customizeMenu flags loaded by RefreshCustomizeMode decide which clipboard and
 * fragment sections appear. AddTextItems and AddLineItems share a HashSet with their caller so
 * that a string appears only once per source. Both add entries through AddMenuItem, whose click
 * handler either runs an Action stored in the item's Tag or passes the item's caption to
 * PasteAndCount.
 */
using CALVETO.Localization;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using Extenders;
using Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WebLinkCollection;

namespace Localization
{
    internal sealed partial class MainForm3 : XtraForm, IComponentsPublisher
    {
        /// <summary>
        /// Moves the list selection to the fragment after the current one and stays put on the last
        /// item. With no selection the index starts at 0 and is then advanced, so with three
        /// fragments the selection lands on index 1. A selected item not found in linkFragments
        /// gives -1, which becomes 0.
        /// </summary>
        private void SelectMatchingFragment()
        {
            if (linkFragments.Count <= 0)
            {
                return;
            }
            LinkTextFragment selected = fragmentListBox.SelectedItem as LinkTextFragment;
            int index = 0;
            if (selected != null)
            {
                index = linkFragments.IndexOf(selected);
            }
            if (index + 1 < linkFragments.Count)
            {
                index++;
            }
            fragmentListBox.SelectedIndex = index;
        }

        /// <summary>
        /// Adds a submenu to links and gives its link the pending separator flag, then clears the
        /// flag so that only the first entry of a section starts a new group. Callers add child
        /// entries through the returned item's ItemLinks.
        /// </summary>
        public BarSubItem AddSubMenu(string caption, ref bool beginGroup, BarItemLinkCollection links, string name = null)
        {
            BarSubItem item = new BarSubItem();
            item.Caption = caption;
            BarItemLink link = links.Add(item);
            link.BeginGroup = beginGroup;
            beginGroup = false;
            return item;
        }

        /// <summary>
        /// Follows the same grouping rule as AddSubMenu, for a button whose click goes to
        /// OnMenuItemClick. The link is returned so callers can set a glyph or a Tag, or swap the
        /// click handler.
        /// </summary>
        public BarItemLink AddMenuItem(string caption, ref bool beginGroup, BarItemLinkCollection links)
        {
            BarButtonItem item = new BarButtonItem();
            item.Caption = caption;
            BarItemLink link = links.Add(item);
            link.BeginGroup = beginGroup;
            beginGroup = false;
            item.ItemClick += new ItemClickEventHandler(OnMenuItemClick);
            return link;
        }

        /// <summary>
        /// Offers the words of text as menu entries. The text is split on line and space
        /// separators, then mapped and filtered. Strings already in added are skipped, and new ones
        /// are recorded there.
        /// </summary>
        private void AddTextItems(string text, ref bool beginGroup, HashSet<string> added)
        {
            ExcludedNameFilter filter = new ExcludedNameFilter();
            // Only the first 8000 characters are considered, which bounds the split and the
            // menu-building work.
            if (text.Length > 8000)
            {
                text = text.Substring(0, 8000);
            }
            string[] parts = TextHelper.Texts(text, TextHelper.LineAndSpaceSeparators);
            // The mapper and the filter are created on first use and kept in fields for later
            // calls.
            if (lineMapper == null)
            {
                lineMapper = new Func<string, string>(NormalizeText);
            }
            IEnumerable<string> mapped = parts.Select(lineMapper);
            if (lineFilter == null)
            {
                lineFilter = new Func<string, bool>(IsLongText);
            }
            // words is a deferred query, so each Count() and enumeration below runs the split
            // results through the mapper and the filter again.
            IEnumerable<string> words = mapped.Where(lineFilter);
            // More than five words puts the first four at top level and the rest in a submenu;
            // five or fewer all go at top level. For seven words that means four top-level
            // entries, and the submenu gets the other three.
            bool tooMany = words.Count() > 5;
            filter.excludedNames = tooMany ? words.Take(4).ToArray() : words.ToArray();
            foreach (string word in filter.excludedNames)
            {
                if (!added.Contains(word))
                {
                    AddMenuItem(word, ref beginGroup, contextMenu.ItemLinks);
                    added.Add(word);
                }
            }
            // No submenu is built when every word already went to the top level, for example five
            // words against five top-level entries.
            if (words.Count() <= filter.excludedNames.Count())
            {
                return;
            }
            // The submenu holds at most 40 words that filter.IsNotExcluded accepts.
            BarSubItem moreItem = AddSubMenu(LocalizationHelper.Localize(PropertySystemCommunication.GetDecodedString(257380267), 112, 0), ref beginGroup, contextMenu.ItemLinks, null);
            foreach (string word in words.Where(filter.IsNotExcluded).Take(40))
            {
                if (!added.Contains(word))
                {
                    AddMenuItem(word, ref beginGroup, moreItem.ItemLinks);
                    added.Add(word);
                }
            }
        }

        /// <summary>
        /// Line-based counterpart of AddTextItems: each line of text becomes an entry, with the
        /// same four-plus-submenu split and the same 40-entry cap.
        /// </summary>
        private void AddLineItems(string text, ref bool beginGroup, HashSet<string> added)
        {
            NameSetFilter filter = new NameSetFilter();
            // Sharing the caller's set means lines added here also block the same string in later
            // sections fed from the same source.
            filter.nameSet = added;
            if (text.Length > 8000)
            {
                text = text.Substring(0, 8000);
            }
            // IsNewName reads nameSet, so the lines are captured once before nameSet is filled
            // below, and later counts and enumerations see the same lines.
            IEnumerable<string> lines = TextHelper.Lines(text).Where(filter.IsNewName).ToList();
            // Uses the same threshold as AddTextItems: six lines give four top-level entries and a
            // submenu for the other two.
            bool tooMany = lines.Count() > 5;
            filter.names = tooMany ? lines.Take(4).ToArray() : lines.ToArray();
            foreach (string line in filter.names)
            {
                // The set is checked again at insertion, so a string that is already present,
                // including one repeated within lines, gets only one entry.
                if (!filter.nameSet.Contains(line))
                {
                    AddMenuItem(line, ref beginGroup, contextMenu.ItemLinks);
                    filter.nameSet.Add(line);
                }
            }
            if (lines.Count() <= filter.names.Count())
            {
                return;
            }
            BarSubItem moreItem = AddSubMenu(LocalizationHelper.Localize(PropertySystemCommunication.DecryptString(1613836557), 112, 0), ref beginGroup, contextMenu.ItemLinks, null);
            foreach (string line in lines.Where(filter.IsNotExcludedName).Take(40))
            {
                if (!filter.nameSet.Contains(line))
                {
                    AddMenuItem(line, ref beginGroup, moreItem.ItemLinks);
                    filter.nameSet.Add(line);
                }
            }
        }

        /// <summary>
        /// A stored mode of zero has no flags set. It is read as unset and replaced by all six
        /// sections, rather than producing an empty menu.
        /// </summary>
        private void RefreshCustomizeMode()
        {
            customizeMenu = controller.GetSettings().CustomizeMenuMode;
            if (customizeMenu == 0)
            {
                customizeMenu = FormFillerCustomizeMenuEnum.ClipboardText
                    | FormFillerCustomizeMenuEnum.ClipboardTextAsWords
                    | FormFillerCustomizeMenuEnum.ClipboardTextAsLines
                    | FormFillerCustomizeMenuEnum.Link
                    | FormFillerCustomizeMenuEnum.LinkDataAsWords
                    | FormFillerCustomizeMenuEnum.LinkDataAsLines;
            }
        }

        internal void BuildPopupMenu()
        {
            try
            {
                // Entries from the previous build are removed so the menu reflects the current
                // clipboard, fragment and input text.
                contextMenu.ClearLinks();
                HashSet<string> added = new HashSet<string>();
                bool beginGroup = true;
                if (Clipboard.ContainsText(TextDataFormat.UnicodeText)
                    && (customizeMenu.HasFlag(FormFillerCustomizeMenuEnum.ClipboardText)
                        || customizeMenu.HasFlag(FormFillerCustomizeMenuEnum.ClipboardTextAsWords)
                        || customizeMenu.HasFlag(FormFillerCustomizeMenuEnum.ClipboardTextAsLines)))
                {
                    string clipboardText = Clipboard.GetText(TextDataFormat.UnicodeText);
                    // Each section resets beginGroup so that its first entry gets a separator
                    // above it.
                    beginGroup = true;
                    if (customizeMenu.HasFlag(FormFillerCustomizeMenuEnum.ClipboardTextAsWords))
                    {
                        AddTextItems(clipboardText, ref beginGroup, added);
                    }
                    beginGroup = true;
                    if (customizeMenu.HasFlag(FormFillerCustomizeMenuEnum.ClipboardTextAsLines))
                    {
                        AddLineItems(clipboardText, ref beginGroup, added);
                    }
                    beginGroup = true;
                    if (customizeMenu.HasFlag(FormFillerCustomizeMenuEnum.ClipboardText) && !string.IsNullOrEmpty(clipboardText))
                    {
                        BarItemLink pasteLink = AddMenuItem(LocalizationHelper.Localize(PropertySystemCommunication.GetDecodedString(257380260), 112, 0), ref beginGroup, contextMenu.ItemLinks);
                        pasteLink.Item.Glyph = LocalizedText.PasteGlyph();
                        // The paste entry swaps the default handler for OnPasteItemClick, so
                        // clicking it does not paste its caption.
                        pasteLink.Item.ItemClick -= new ItemClickEventHandler(OnMenuItemClick);
                        pasteLink.Item.ItemClick += new ItemClickEventHandler(OnPasteItemClick);
                    }
                }
                // Clearing the set limits duplicate suppression to one source, so a word found in
                // both the clipboard and the fragment appears in both sections.
                added.Clear();
                LinkTextFragment fragment = GetSelectedFragment();
                if (fragment != null)
                {
                    beginGroup = true;
                    // ExtractMacro is called first; MacroNames and Macros are then read at the
                    // same index, one entry per macro name.
                    fragment.ExtractMacro();
                    if (fragment.ContainsMacro)
                    {
                        int count = fragment.MacroNames.Length;
                        for (int i = 0; i < count; i++)
                        {
                            SendTextRetryAction action = new SendTextRetryAction();
                            action.form = this;
                            string macroName = fragment.MacroNames[i];
                            action.text = fragment.Macros[i];
                            BarItemLink macroLink = AddMenuItem(macroName, ref beginGroup, contextMenu.ItemLinks);
                            macroLink.Item.Glyph = LocalizedText.MacroGlyph();
                            // The Tag holds the send action, so OnMenuItemClick runs
                            // SendTextWithRetry with the macro text instead of pasting the
                            // caption.
                            macroLink.Item.Tag = new Action(action.SendTextWithRetry);
                        }
                    }
                    beginGroup = true;
                    if (customizeMenu.HasFlag(FormFillerCustomizeMenuEnum.Link) && fragment.Link != null)
                    {
                        AddMenuItem(fragment.Link, ref beginGroup, contextMenu.ItemLinks);
                    }
                    beginGroup = true;
                    if (customizeMenu.HasFlag(FormFillerCustomizeMenuEnum.LinkDataAsWords))
                    {
                        AddTextItems(fragment.Text, ref beginGroup, added);
                    }
                    beginGroup = true;
                    if (customizeMenu.HasFlag(FormFillerCustomizeMenuEnum.LinkDataAsLines))
                    {
                        AddLineItems(fragment.Text, ref beginGroup, added);
                    }
                }
                added.Clear();
                // Input box words and lines are added whenever the box has text; no customizeMenu
                // flag controls them.
                if (inputBox.TextLength > 0)
                {
                    beginGroup = true;
                    AddTextItems(inputBox.Text, ref beginGroup, added);
                    beginGroup = true;
                    AddLineItems(inputBox.Text, ref beginGroup, added);
                }
                beginGroup = true;
                BarItemLink lastLink = AddMenuItem(LocalizationHelper.Localize(PropertySystemCommunication.GetCachedString(329906924), 112, 0), ref beginGroup, contextMenu.ItemLinks);
                // The closing entry routes clicks to OnMenuItemClick2 instead of pasting its
                // caption.
                lastLink.Item.ItemClick -= new ItemClickEventHandler(OnMenuItemClick);
                lastLink.Item.ItemClick += new ItemClickEventHandler(OnMenuItemClick2);
                Point position = Control.MousePosition;
                // The popup opens one pixel up and to the left of the pointer. Any exception
                // before this point means the menu is not shown.
                contextMenu.ShowPopup(new Point(position.X - 1, Control.MousePosition.Y - 1));
            }
            catch
            {
            }
        }

        /// <summary>
        /// Works as a toggle: an open menu is hidden; otherwise the tab at index 1 is selected and
        /// the menu is rebuilt and shown. Exceptions are swallowed here as well.
        /// </summary>
        internal void ShowMenuOrFallback()
        {
            if (contextMenu.Visible)
            {
                contextMenu.HidePopup();
                return;
            }
            try
            {
                if (tabControl.SelectedTabPageIndex != 1)
                {
                    tabControl.SelectedTabPageIndex = 1;
                }
                BuildPopupMenu();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Selects the tab at index 1, the second page in zero-based order, without building the
        /// menu.
        /// </summary>
        internal void ActivateFirstTab()
        {
            if (tabControl.SelectedTabPageIndex != 1)
            {
                tabControl.SelectedTabPageIndex = 1;
            }
        }

        /// <summary>
        /// Hides the menu and pastes text into TargetWindowHandle, passing whether Shift is held.
        /// initState is incremented before the paste starts, and DecrementPendingOperations is
        /// handed to PasteText as its callback.
        /// </summary>
        private void PasteAndCount(string text)
        {
            contextMenu.HidePopup();
            initState++;
            SendInput.PasteText(TargetWindowHandle, text, Control.ModifierKeys.HasFlag(Keys.Shift), new Action(DecrementPendingOperations));
        }

        /// <summary>
        /// Default click handler: an item with an Action in its Tag, such as a macro entry, runs
        /// that action. Any other item pastes its own caption, so the visible text is exactly what
        /// gets sent. Exceptions from either path are swallowed.
        /// </summary>
        private void OnMenuItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                if (e.Item.Tag is Action)
                {
                    Action action = (Action)e.Item.Tag;
                    action();
                }
                else
                {
                    contextMenu.HidePopup();
                    string text = e.Item.Caption;
                    PasteAndCount(text);
                }
            }
            catch
            {
            }
        }
    }
}
