/*
 * Implements "find next" across the text controls of the collection view. FindNext commits pending
 * input, then walks the sequence from ႤႰ starting at the focused control of the last selected link
 * view. It asks GoToCtrl to select the next match in each control, and wraps round to the controls
 * before it. The first control that reports a match is brought into view by ShowFoundControl,
 * which switches documentsTab to the enclosing PageView and focuses the control.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using CALVETO;

namespace WebLinkCollection
{
    public partial class CollectionView
    {
        /// <summary>
        /// SkipWhile drops every item before parent, so the sequence starts at parent itself. If
        /// parent is null, every non-null item is skipped, and if parent is absent the result is
        /// empty.
        /// </summary>
        IEnumerable<Control> GetAllControls(Control parent, bool noChilds = true)
        {
            var res = ႤႰ(noChilds);
            return res.SkipWhile(item => item != parent);
        }

        /// <summary>
        /// Except enumerates ႤႰ again and drops anything already in list, with set semantics, so
        /// duplicates are removed too. This yields the wrap-around part of the search.
        /// </summary>
        IEnumerable<Control> GetNextControl(IEnumerable<Control> list, bool noChilds = true)
        {
            var ptr = ႤႰ(noChilds);
            return ptr.Except(list);
        }

        /// <summary>
        /// FindNext calls this first, before it reads any control text.
        /// </summary>
        public void ForceInputWrited()
        {
            var linkview = SelectedLinkView;
            if (linkview != null)
                linkview.CommitChanges();
        }

        /// <summary>
        /// Selects the next match (forward) or the previous match in a RichTextBox, TextBox or
        /// TextEdit and returns true. Any other control type, or no match, returns false. Only the
        /// control equal to elem searches from its caret; other controls search their whole text.
        /// </summary>
        bool GoToCtrl(Control current, string text, Control elem, bool forward)
        {
            if (forward)
            {
                if (current is RichTextBox)
                {
                    var rich = (RichTextBox)current;
                    if (rich.TextLength == 0)
                        return false;

                    // When the current selection already equals the search text, ignoring case,
                    // the search starts one past it so the same match is not found again. For
                    // example, text "ab" in "xabyab" with "ab" selected at 1 gives pos 2, finds 4
                    // and selects 4 to 6.
                    int pos = current != elem ? 0
                        : rich.SelectedText.ToLower() == text.ToLower() ? rich.SelectionStart + 1
                        : rich.SelectionStart;

                    rich.SelectionLength = 0;
                    // RichTextBoxFinds.None does not match case, unlike the IndexOf calls below.
                    int found = rich.Find(text, pos, RichTextBoxFinds.None);
                    if (found < 0)
                        return false;

                    rich.Select(found, text.Length);
                    return true;
                }

                if (current is TextBox)
                {
                    var box = (TextBox)current;
                    if (box.TextLength == 0)
                        return false;

                    int pos = current != elem ? 0
                        : box.SelectedText.ToLower() == text.ToLower() ? box.SelectionStart + 1
                        : box.SelectionStart;

                    box.SelectionLength = 0;
                    int found = box.Text.IndexOf(text, pos);
                    if (found < 0)
                        return false;

                    box.Select(found, text.Length);
                    return true;
                }

                if (current is TextEdit)
                {
                    var edit = (TextEdit)current;
                    if (edit.Text == null)
                        return false;

                    int pos = current != elem ? 0
                        : edit.SelectedText.ToLower() == text.ToLower() ? edit.SelectionStart + 1
                        : edit.SelectionStart;

                    edit.SelectionLength = 0;
                    int found = edit.Text.IndexOf(text, pos);
                    if (found < 0)
                        return false;

                    edit.Select(found, text.Length);
                    return true;
                }

                return false;
            }

            // Backward search scans matches from the start and keeps the last one that begins
            // before limit. For example, "abXab" with the caret at 3 finds 0 and 3, and 3 is not
            // below 3, so 0 is selected.
            if (current is RichTextBox)
            {
                var rich = (RichTextBox)current;
                if (rich.TextLength == 0)
                    return false;

                int limit = current != elem ? rich.TextLength : rich.SelectionStart;
                rich.SelectionLength = 0;

                int last = -1;
                int found = rich.Find(text, 0, RichTextBoxFinds.None);
                while (found >= 0 && found < limit)
                {
                    last = found;
                    // Stops once a match starts at the final character, so the next search never
                    // begins past the end of the text.
                    if (found >= rich.TextLength - 1)
                        break;
                    found = rich.Find(text, found + 1, RichTextBoxFinds.None);
                }

                if (last < 0)
                    return false;

                rich.Select(last, text.Length);
                return true;
            }

            if (current is TextBox)
            {
                var box = (TextBox)current;
                if (box.TextLength == 0)
                    return false;

                int limit = current != elem ? box.Text.Length : box.SelectionStart;
                box.SelectionLength = 0;

                int last = -1;
                int found = box.Text.IndexOf(text);
                while (found >= 0 && found < limit)
                {
                    last = found;
                    if (found >= box.TextLength - 1)
                        break;
                    found = box.Text.IndexOf(text, found + 1);
                }

                if (last < 0)
                    return false;

                box.Select(last, text.Length);
                return true;
            }

            if (current is TextEdit)
            {
                var edit = (TextEdit)current;
                if (edit.Text == null || edit.Text.Length == 0)
                    return false;

                int limit = current != elem ? edit.Text.Length : edit.SelectionStart;
                edit.SelectionLength = 0;

                int last = -1;
                int found = edit.Text.IndexOf(text);
                while (found >= 0 && found < limit)
                {
                    last = found;
                    if (found >= edit.Text.Length - 1)
                        break;
                    found = edit.Text.IndexOf(text, found + 1);
                }

                if (last < 0)
                    return false;

                edit.Select(last, text.Length);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Climbs the parent chain to the nearest PageView and makes it the selected tab page, so
        /// the found control is shown before it takes focus.
        /// </summary>
        void ShowFoundControl(Control control, Control initctrl)
        {
            var elem = control.Parent;
            while (elem != null && !(elem is PageView))
                elem = elem.Parent;
            if (elem is PageView)
                documentsTab.SelectedTabPage = (PageView)elem;

            control.Select();
            control.Focus();

            System.Action del = delegate
            {
                control.Focus();
            };

            // Focus is requested a second time through CALVETO.Defer.BeginInvoke.
            CALVETO.Defer.BeginInvoke(del);
        }

        /// <summary>
        /// Any exception thrown during the search is caught and ignored, so a failed search simply
        /// leaves the selection unchanged.
        /// </summary>
        public void FindNext()
        {
            try
            {
                ForceInputWrited();

                var text = m_FindToolbar.FindText;
                if (string.IsNullOrEmpty(text))
                    return;

                // With no last selected link view, initctrl stays null. The first pass then yields
                // nothing, and the second pass covers every control.
                Control initctrl = null;
                var initpage = this.LastSelectedLinkView;

                if (initpage != null)
                    initctrl = initpage.FocusedControl;

                // First pass: from the focused control to the end of the sequence, with the
                // focused control searched from its caret.
                var ptr = GetAllControls(initctrl, true);
                var ptr2 = ptr.GetEnumerator();
                try
                {
                    while (ptr2.MoveNext())
                    {
                        Control i = ptr2.Current;
                        if (!GoToCtrl(i, text, initctrl, true))
                            continue;

                        ShowFoundControl(i, initctrl);
                        return;
                    }
                }
                finally
                {
                    if (ptr2 != null)
                        ptr2.Dispose();
                }

                // Second pass: the controls not visited in the first pass, so the focused control
                // is not searched again and any text before its caret is skipped.
                ptr = GetNextControl(ptr, true);
                var ptr1 = ptr.GetEnumerator();
                try
                {
                    while (ptr1.MoveNext())
                    {
                        Control i = ptr1.Current;
                        if (!GoToCtrl(i, text, initctrl, true))
                            continue;
                        ShowFoundControl(i, initctrl);
                        return;
                    }
                }
                finally
                {
                    if (ptr1 != null)
                        ptr1.Dispose();
                }
            }
            catch
            {
            }
        }

    }
}
