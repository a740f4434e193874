/*
 * A RichTextBox subclass that intercepts keys and serves a context menu for links found in its
 * text. ProcessCmdKey sends F2, Up and Down to three events the host subscribes to; Up and Down
 * are only diverted while the host-set FirstLine and LastLine flags are true. ProcessDialogKey,
 * only while FormattingShortcuts is on, sends PageUp and PageDown to the same hot-key event and
 * toggles bold, italic, strikeout or underline on the selection through Add_SelectionFont. The
 * menu handlers rely on QueryShowPopupMenu having placed the caret at the right-click point first.
 * They then find the link under the caret, using a LinkTextFragmentsCollection passed in or one
 * built on the spot from Text, and hand it to OpenURL, ShortcutWizard or the WebLinkEditor;
 * several of them swallow every exception.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.ServiceModel ;
using System.Text.RegularExpressions ;
using System.Linq ;
using System.Xml.Linq;


using CALVETO;
using CALVETO.Framework;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

#region Configuration
namespace WebLinkCollection
{
    #region Forms_without_controller

    #region RichTextBoxOverride

    /// <summary>
    /// Adds no state of its own beyond three event delegates and three flags; everything else works
    /// on the inherited Text, selection and font properties.
    /// </summary>
    public class RichTextBoxOverride : RichTextBox
    {
        // События
        // события перехвата нажатых клавиш:
        // Событие на перехват горячей нажатой клавиши:
        private Action<Keys> m_HotKey;
        /// <summary>
        /// The accessors publish a new combined delegate with a compare-and-swap loop instead of a
        /// lock, so two threads subscribing at once cannot overwrite each other's handler.
        /// </summary>
        public event Action<Keys> HotKey
        {
            add
            {
                var before = m_HotKey;
                var after = (Action<Keys>)Delegate.Combine(before , value) ;
                // CompareExchange stores after only if the field still holds before; if another
                // thread changed it in between, the loop rereads the field and rebuilds from the
                // fresh value. For example, if A and B both read null and A wins, B's exchange
                // returns A's delegate, so B retries and combines with A.
                while (Interlocked.CompareExchange(ref m_HotKey , after , before) != before)
                {
                    before = m_HotKey;
                    after = (Action<Keys>)Delegate.Combine(before , value) ;
                }
            }
            remove
            {
                var before = m_HotKey;
                var after = (Action<Keys>)Delegate.Remove(before , value) ;
                while (Interlocked.CompareExchange(ref m_HotKey , after , before) != before)
                {
                    before = m_HotKey;
                    after = (Action<Keys>)Delegate.Remove(before , value) ;
                }
            }
        }
        // Cобытия на перехват горячей нажатой клавиши в первой строке:
        private Action m_FirstLineKeyUp;
        /// <summary>
        /// Same lock-free pattern; raised by ProcessCmdKey on a plain Up press while FirstLine is
        /// true, letting the host move focus out of the box instead of the caret.
        /// </summary>
        public event Action FirstLineKeyUp
        {
            add
            {
                var before = m_FirstLineKeyUp;
                var after = (Action)Delegate.Combine(before , value) ;
                while (Interlocked.CompareExchange(ref m_FirstLineKeyUp , after , before) != before)
                {
                    before = m_FirstLineKeyUp;
                    after = (Action)Delegate.Combine(before , value) ;
                }
            }
            remove
            {
                var before = m_FirstLineKeyUp;
                var after = (Action)Delegate.Remove(before , value) ;
                while (Interlocked.CompareExchange(ref m_FirstLineKeyUp , after , before) != before)
                {
                    before = m_FirstLineKeyUp;
                    after = (Action)Delegate.Remove(before , value) ;
                }
            }
        }
        // Cобытия на перехват горячей нажатой клавиши в последней строке:
        private Action m_LastLineKeyDown;
        /// <summary>
        /// Counterpart of FirstLineKeyUp, raised on a plain Down press while LastLine is true.
        /// </summary>
        public event Action LastLineKeyDown
        {
            add
            {
                var before = m_LastLineKeyDown;
                var after = (Action)Delegate.Combine(before , value) ;
                while (Interlocked.CompareExchange(ref m_LastLineKeyDown , after , before) != before)
                {
                    before = m_LastLineKeyDown;
                    after = (Action)Delegate.Combine(before , value) ;
                }
            }
            remove
            {
                var before = m_LastLineKeyDown;
                var after = (Action)Delegate.Remove(before , value) ;
                while (Interlocked.CompareExchange(ref m_LastLineKeyDown , after , before) != before)
                {
                    before = m_LastLineKeyDown;
                    after = (Action)Delegate.Remove(before , value) ;
                }
            }
        }

        /// <summary>
        /// Defaults to false, so the formatting and PageUp/PageDown shortcuts stay off until the
        /// host turns them on.
        /// </summary>
        bool m_FormattingShortcuts;

        /// <summary>
        /// Признак того, что шорткаты к форматированию активны.
        /// </summary>
        public bool FormattingShortcuts
        {
            set { m_FormattingShortcuts = value; }
            get { return m_FormattingShortcuts; }
        }

        // публичные поля:
        public bool FirstLine = true;
        /// <summary>
        /// FirstLine and LastLine are plain public fields; nothing in this class updates them, so
        /// the host must set them from the caret position. FirstLine starts true, so Up is diverted
        /// from the start if a handler exists.
        /// </summary>
        public bool LastLine = false;

        // Методы:
        protected override bool ProcessCmdKey(ref Message msg , Keys keyData)
        {
            // keyData carries modifiers, so only the bare keys match these cases; Shift+Up or
            // Ctrl+F2 fall through to the base. Returning true marks the key as handled and the
            // control never moves the caret for it.
            switch (keyData)
            {
                // перехватываем горячую клавишу F2:
                case Keys.F2:
                    {
                        // With no subscriber the key is not consumed and the box keeps its default
                        // behaviour for F2.
                        if (m_HotKey != null)
                        {
                            m_HotKey(keyData);
                            return true;
                        }
                        break;
                    }

                // перехватываем клавишу "вверх" в первой строке:
                case Keys.Up:
                    {
                        // Up is swallowed only when both the flag is set and a handler exists;
                        // otherwise the caret moves up as usual.
                        if (FirstLine == true)
                        {
                            if (m_FirstLineKeyUp != null)
                            {
                                m_FirstLineKeyUp();
                                return true;
                            }
                        }
                        break;
                    }

                // перехватываем клавишу "вниз" в последней строке:
                case Keys.Down:
                    {
                        // Same rule as Up, using LastLine and the LastLineKeyDown event.
                        if (LastLine == true)
                        {
                            if (m_LastLineKeyDown != null)
                            {
                                m_LastLineKeyDown();
                                return true;
                            }
                        }
                        break;
                    }

            }

            // Every key not consumed above, including F2, Up and Down without a handler, goes on
            // to normal RichTextBox processing.
            return base.ProcessCmdKey(ref msg , keyData);
        }

        /// <summary>
        /// All the shortcuts below are ignored while FormattingShortcuts is false, and the key
        /// reaches the base unchanged.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (FormattingShortcuts)
            {
                switch (keyData)
                {
                    // PageUp:
                    case Keys.PageUp:
                    // PageDown:
                    case Keys.PageDown:
                        {
                            // PageUp and PageDown reuse the F2 hot-key event; the handler receives
                            // the key itself, so it can tell the three apart.
                            if (m_HotKey != null)
                            {
                                m_HotKey(keyData);
                                return true;
                            }
                            break;
                        }

                    // Bold:
                    case Keys.Control | Keys.B:
                        {
                            // The four formatting keys return true even if Add_SelectionFont fails
                            // silently, so the base never sees Ctrl+B, Ctrl+I, Ctrl+O or Ctrl+U
                            // while shortcuts are on.
                            Add_SelectionFont(keyData);
                            return true;
                        }

                    // Italic:
                    case Keys.Control | Keys.I:
                        {
                            Add_SelectionFont(keyData);
                            return true;
                        }

                    // Strikeout:
                    case Keys.Control | Keys.O:
                        {
                            Add_SelectionFont(keyData);
                            return true;
                        }

                    // Underline:
                    case Keys.Control | Keys.U:
                        {
                            Add_SelectionFont(keyData);
                            return true;
                        }

                }
            }

            return base.ProcessDialogKey(keyData);
        }

        // Добавить параметры шрифтам в элементе richtextbox:
        private void Add_SelectionFont(Keys keyData)
        {
            try
            {
                // SelectionFont is null when the selection mixes fonts; the fallback then applies
                // FontSettings.DefaultFont, with the toggled style, to the whole selection.
                Font new_font = SelectionFont;
                if (new_font == null)
                {
                    new_font = FontSettings.DefaultFont;
                }

                // Style is a flags value, so each case flips one bit and leaves the others as they
                // were; with Bold|Italic, Ctrl+B gives Italic alone.
                FontStyle Style = new_font.Style;

                switch (keyData)
                {

                    // Bold:
                    case Keys.Control | Keys.B:
                        {
                            // A toggle: clears Bold if present, otherwise sets it, so pressing
                            // Ctrl+B twice restores the original style.
                            if (Style.HasFlag(FontStyle.Bold))
                            {
                                Style &= ~FontStyle.Bold;
                            }
                            else
                            {
                                Style |= FontStyle.Bold;
                            }
                            break;
                        }

                    // Italic:
                    case Keys.Control | Keys.I:
                        {
                            if (Style.HasFlag(FontStyle.Italic))
                            {
                                Style &= ~FontStyle.Italic;
                            }
                            else
                            {
                                Style |= FontStyle.Italic;
                            }
                            break;
                        }

                    // Strikeout:
                    case Keys.Control | Keys.O:
                        {
                            if (Style.HasFlag(FontStyle.Strikeout))
                            {
                                Style &= ~FontStyle.Strikeout;
                            }
                            else
                            {
                                Style |= FontStyle.Strikeout;
                            }
                            break;
                        }

                    // Underline:
                    case Keys.Control | Keys.U:
                        {
                            if (Style.HasFlag(FontStyle.Underline))
                            {
                                Style &= ~FontStyle.Underline;

                            }
                            else
                            {
                                Style |= FontStyle.Underline;
                            }

                            break;
                        }

                }

                // The Font(Font, FontStyle) constructor keeps the family and size of new_font and
                // changes only the style; any exception is swallowed by the empty catch below.
                SelectionFont = new Font(new_font , Style);
            }
            catch { }
        }

        #region Popup_menu_Scripting


        // Показ выпадающего меню при щелчке правой кнопкой мыши:
        public void QueryShowPopupMenu(DevExpress.XtraBars.QueryShowPopupMenuEventArgs e)
        {
            // e.Position is in screen coordinates, so it is converted to client coordinates before
            // asking which character lies under the click.
            Point ClientPosition = this.PointToClient(e.Position);
            int Position = this.GetCharIndexFromPosition(ClientPosition);

            // щелчок после последнего символа - ставим курсор в конец текста:
            if (Position == Text.Length - 1)
            {
                // GetCharIndexFromPosition gives the last character's index for a click past the
                // end, so the caret is moved after it; with Text "abc" the returned 2 becomes 3. A
                // click on the last character itself gets the same treatment.
                Position = Text.Length;
            }
            // если щелкнули вне выделенного текста, переносим курсор в место щелчка:
            if (Position < SelectionStart || Position >= SelectionStart + SelectionLength)
            {
                // A click inside the current selection keeps it so Cut and Copy act on it; with
                // SelectionStart 5 and SelectionLength 4 the kept range is 5 to 8, and a click at
                // 9 collapses the caret to 9.
                this.Select(Position , 0);
            }

            // фокусируем RichTextBox для правильного функционирования команд Cut и Paste из контекстного меню:
            this.Focus();
        }

        #endregion

        #region context_menu_TEXT

        // ------------ methods support for management main context_menu_Text  ------------

        /// <summary>
        /// Внутренний метод для обработки нажатия главной кнопки в контекстном меню для управления ссылками.
        /// </summary>
        internal void OpenSelectedLinks(DevExpress.XtraBars.ItemClickEventArgs e , Controller controller ,
            LinkItem link_item = null , LinkTextFragmentsCollection fragment_collection = null)
        {
            // Fragments come from, in order, the collection passed in, the link item's own
            // Fragments, or a fresh parse of Text. A fragment's link occupies Position + LinkStart
            // through Position + LinkStart + LinkLength in Text.
            try
            {
                // если фрагменты отсутствуют, то:
                if (fragment_collection == null)
                {
                    // если LinkItem отсутствует, то формируем фрагменты по тексту:
                    if (link_item != null) fragment_collection = link_item.Fragments;
                    else
                    {
                        // Built from the current Text only when neither a collection nor a link
                        // item was supplied.
                        fragment_collection = new LinkTextFragmentsCollection(null);
                        fragment_collection.Update(Text);
                    }
                }

                // фрагменты ссылок для открытия:
                List<LinkTextFragment> selected_fragments = null;

                // если текст не выделен:
                if (SelectionLength == 0)
                {
                    // берём выделенный фрагмент:
                    LinkTextFragment select = fragment_collection.GetSelectedFragment(this);

                    // если курсор попал в ссылку:
                    if (select != null)
                        if (SelectionStart >= select.Position + select.LinkStart)
                            if (SelectionStart <= select.Position + select.LinkStart + select.LinkLength)
                            {
                                // переносим курсор в конец ссылки:
                                Select(select.Position + select.LinkStart + select.LinkLength , 0);

                                // With no selection, only the fragment under the caret counts, and
                                // both ends are inclusive, so a caret just after the link's last
                                // character still hits it; the caret is first moved to the end of
                                // the link.
                                selected_fragments = new List<LinkTextFragment>();
                                selected_fragments.Add(select);
                            }
                }
                else
                {
                    // берём все фрагменты, которые пересекаются с выделенным текстом:
                    foreach (LinkTextFragment fragment in fragment_collection)
                    {
                        // With a selection, a fragment is taken if its link range touches the
                        // selection at all. For a link spanning 10 to 20, a selection starting at
                        // 21 is skipped, one from 5 with length 5 ending at 10 is taken because
                        // touching counts, and one from 5 with length 4 ending at 9 is skipped by
                        // the next line.
                        if (SelectionStart > fragment.Position + fragment.LinkStart + fragment.LinkLength) continue;
                        if (SelectionStart + SelectionLength < fragment.Position + fragment.LinkStart) continue;

                        // The list is created lazily, so it stays null when nothing matches and
                        // the method returns before opening anything.
                        if (selected_fragments == null)
                        {
                            selected_fragments = new List<LinkTextFragment>();
                        }

                        selected_fragments.Add(fragment);
                    }
                }

                // если фрагментов ссылок нету:
                if (selected_fragments == null) return;

                // перебираем все фрагменты ссылок:
                foreach (LinkTextFragment fragment in selected_fragments)
                {
                    // Fragments without a Link are skipped; each remaining one is opened on its
                    // own, so a selection covering three links opens three.
                    if (string.IsNullOrEmpty(fragment.Link)) continue;

                    // (1) браузер для открытия ссылки:
                    Browsers.BrowsersEnum browser = (link_item != null) ?
                        link_item.GetPreferredBrowser()
                        :
                        controller.GetSettings().Browser;

                    // (2) шаблон кэша для навигации:
                    PathInfo cache_template = null;
                    // With a link item, the browser, cache template, encoding and URL
                    // substitutions all come from it; without one, only the settings' default
                    // browser is used and the other three stay null.
                    if (link_item != null)
                    {
                        IndexItem index_item = link_item.PageItem.Collection.GetIndexItem();
                        // The cache template is the index's CacheFolder combined with the index
                        // file name without extension plus a fixed postfix; for an index file
                        // "news.xml" the name becomes "news" followed by that postfix.
                        cache_template = ((Index)index_item.Index).CacheFolder.Combine(new string[] { Path.GetFileNameWithoutExtension(index_item.File.Path) + AppConstants.global_local_adapter_xsl_file_name_postfix });
                    }

                    // (3) кодировка источника страницы:
                    string encoding = (link_item != null) ? link_item.Encoding : null;

                    // (4) подстановки в URL:
                    List<Browsers.SubstInfo> subst_infos = null;
                    if (link_item != null)
                    {
                        subst_infos = link_item.GetSubstInfos();
                    }

                    // The controller's settings are read for every fragment, so a settings change
                    // between links would apply to later ones.
                    OpenURL.Open((URLInfo)fragment.Link , browser , cache_template , encoding , subst_infos , controller.GetSettings() , controller);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Внутренний метод для открытия ссылки, находящейся под курсором мыши.
        /// </summary>
        internal void OpenLinkAtCursor(LinkClickedEventArgs e , Controller controller , LinkItem link_item = null)
        {
            // Unlike OpenSelectedLinks, this finds the link by running the URL regex over the
            // whole Text at the mouse position read now, not by consulting fragments or the caret.
            string link_text = null;

            // позиция курсора мыши:
            Point mouse_position = PointToClient(MousePosition);
            // MousePosition is in screen coordinates and is converted before mapping it to a
            // character index.
            int char_index = GetCharIndexFromPosition(mouse_position);

            // регулярное выражение для поиска ссылок:
            Regex url_regex = new Regex(AppConstants.url_regex_pattern , RegexOptions.IgnoreCase);
            // The pattern is case-insensitive and is rebuilt on every call.
            MatchCollection matches = url_regex.Matches(Text);

            foreach (Match match in matches)
            {
                // A match is kept when char_index lies within Index to Index + Length inclusive; a
                // match at 4 with length 6 accepts 4 to 10. If two adjacent matches both touch the
                // index, the later one wins because the loop does not stop.
                if (match.Index > char_index) continue;
                if (match.Index + match.Length < char_index) continue;

                // The caret is moved to the end of the matched link, so the click leaves no
                // selection over it.
                Select(match.Index + match.Length , 0);
                link_text = match.Value;
            }

            // A click that hits no regex match opens nothing.
            if (link_text == null) return;

            // если LinkItem не указан в параметрах функции:
            if (link_item == null)
            {
                // Without a link item, the link opens in the settings' default browser with no
                // cache template, encoding or substitutions.
                OpenURL.Open((URLInfo)link_text , controller.GetSettings().Browser , null , null , null , controller.GetSettings() , controller);
                return;
            }

            // With a link item, the same four values are taken from it as in OpenSelectedLinks.
            Browsers.BrowsersEnum browser = link_item.GetPreferredBrowser();

            // кэш директория:
            IndexItem index_item = link_item.PageItem.Collection.GetIndexItem();
            // Built the same way as the cache template in OpenSelectedLinks.
            PathInfo cache_template = ((Index)index_item.Index).CacheFolder.Combine(new string[] { Path.GetFileNameWithoutExtension(index_item.File.Path) + AppConstants.global_local_adapter_xsl_file_name_postfix });

            // кодировка страницы:
            string encoding = link_item.Encoding;

            // подстановки в URL:
            List<Browsers.SubstInfo> subst_infos = link_item.GetSubstInfos();

            // Only the single link under the mouse is opened.
            OpenURL.Open((URLInfo)link_text , browser , cache_template , encoding , subst_infos , controller.GetSettings() , controller);
        }

        /// <summary>
        /// Функция для переключения ссылок.
        /// </summary>
        public void context_menu_Text_ItemClick(DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // DetectUrls is the RichTextBox switch that marks URLs as clickable links; each click
            // flips it, so a second click turns link detection back off.
            DetectUrls = !DetectUrls;
        }

        #endregion

        #region context_menu_Cut
        // ------------ methods support for management context_menu_Cut  ------------

        /// <summary>
        /// Функция для вырезки текста.
        /// </summary>
        public void context_menu_Cut_ItemClick(DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Cuts whatever QueryShowPopupMenu left selected; with only a caret there is nothing
            // to cut.
            Cut();
        }


        #endregion

        #region context_menu_Copy
        // ------------ methods support for management context_menu_Copy  ------------

        /// <summary>
        /// Функция для копирования текста.
        /// </summary>
        public void context_menu_Copy_ItemClick(DevExpress.XtraBars.ItemClickEventArgs e , LinkTextFragmentsCollection fragment_collection = null)
        {
            // With no selection, the link under the caret is selected and copied instead; when the
            // caret is in no link, nothing is copied.
            try
            {
                // проверка:
                if (SelectedText.Length == 0)
                {
                    // формируем фрагменты:
                    if (fragment_collection == null)
                    {
                        LinkTextFragmentsCollection fragments_selectedText = new LinkTextFragmentsCollection(null);
                        fragments_selectedText.Update(Text);
                        fragment_collection = fragments_selectedText;
                    }

                    // берём выделенный фрагмент:
                    LinkTextFragment select = fragment_collection.GetSelectedFragment(this);

                    // если курсор попал в ссылку:
                    if (select != null)
                    {
                        // выделяем ссылку и копируем её:
                        if (SelectionStart >= select.Position + select.LinkStart)
                            if (SelectionStart <= select.Position + select.LinkStart + select.LinkLength)
                            {
                                // Selects exactly the link part of the fragment, so the copy holds
                                // only the URL, and the selection stays on it afterwards; a link
                                // at Position 10, LinkStart 2 and LinkLength 15 selects 12 to 26.
                                Select(select.Position + select.LinkStart , select.LinkLength);
                                Copy();
                            }
                    }
                }
                else
                {
                    // A non-empty selection is copied as it is, links or not.
                    Copy();
                }
            }
            catch
            {
            }
        }

        #endregion

        #region context_menu_Paste
        // ------------ methods support for management context_menu_Paste ------------

        /// <summary>
        /// Функция для вставки текста.
        /// </summary>
        public void context_menu_Paste_ItemClick(DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Pasting Text:
            Paste();
        }

        #endregion

        #region context_menu_create_shortcut_to_url_item
        /// <summary>
        /// Внутренний метод для обработки создания ярлыков:
        /// </summary>
        public void context_menu_create_shortcut_to_url_item_ItemClick(LinkTextFragmentsCollection fragment_collection , Controller controller)
        {
            // The wizard is opened even when the caret is in no link, with a null link passed.
            try
            {
                // формируем полные варинты:
                if (fragment_collection == null)
                {
                    fragment_collection = new LinkTextFragmentsCollection(null);
                    // Built from the current Text only when the caller supplies no collection.
                    fragment_collection.Update(Text);
                }

                // берём выделенный фрагмент:
                LinkTextFragment selected_fragment = fragment_collection.GetSelectedFragment(this);

                // если курсор попал в ссылку:
                string link = (selected_fragment != null) ? selected_fragment.Link : null;

                // запускаем мастер создания ярлыков:
                ShortcutWizard.OpenWizard(link , controller.GetMainForm() , controller);
            }
            catch
            {
            }
        }

        #endregion

        #region context_menu_create_service_item
        /// <summary>
        /// Внутренний метод для обработки создания сервисов:
        /// </summary>
        public void context_menu_create_service_item_ItemClick(LinkTextFragmentsCollection fragment_collection , Controller controller)
        {
            // Uses the same fragment lookup as the shortcut handler, then also picks a caption
            // text for the editor.
            try
            {
                // формируем полные варинты:
                if (fragment_collection == null)
                {
                    fragment_collection = new LinkTextFragmentsCollection(null);
                    fragment_collection.Update(Text);
                }

                // Stays null when the caret is in no link.
                LinkTextFragment selected_fragment = null;

                // берём выделенный фрагмент:
                selected_fragment = fragment_collection.GetSelectedFragment(this);

                // выделенный текст:
                string text = null;

                // если курсор попал в ссылку:
                if (selected_fragment != null)
                {
                    // если текст, который перед выделенным текстом не равен пустоте:
                    text = selected_fragment.GetBeforeLinkText();
                    if (string.IsNullOrEmpty(text) == true)
                    {
                        // если текст, который после выделенного текста не равен пустоте:
                        text = selected_fragment.GetAfterLinkText();
                    }

                    // Last fallback, reached only when both the before and after texts are null or
                    // empty.
                    if (string.IsNullOrEmpty(text) == true)
                    {
                        text = selected_fragment.GetAllText();
                    }
                }

                // запускаем мастер создания сервисов:
                Localization.WebLinkEditor.Show(text , selected_fragment.Link , controller);
            }
            catch
            {
            }
        }
        #endregion

        #region context_menu_create_startmenu_item
        /// <summary>
        /// Внутренний метод для обработки создания элементов меню "Пуск":
        /// </summary>
        public void context_menu_create_startmenu_item_ItemClick(LinkTextFragmentsCollection fragment_collection , Controller controller)
        {
            // Finds the fragment under the caret the same way as the other handlers and opens
            // ShortcutWizard with its link.
            try
            {
                // формируем полные варинты:
                if (fragment_collection == null)
                {
                    fragment_collection = new LinkTextFragmentsCollection(null);
                    // Built from the current Text only when the caller supplies no collection.
                    fragment_collection.Update(Text);
                }

                // Stays null when the caret is in no link.
                LinkTextFragment selected_fragment = null;

                // берём выделенный фрагмент:
                selected_fragment = fragment_collection.GetSelectedFragment(this);

                // выделенный текст:
                string text = null;

                // если курсор попал в ссылку:
                if (selected_fragment != null)
                {
                    // если текст, который перед выделенным текстом не равен пустоте:
                    text = selected_fragment.GetBeforeLinkText();
                    // Same before, after, whole-text fallback as the service handler.
                    if (string.IsNullOrEmpty(text) == true)
                    {
                        // если текст, который после выделенного текста не равен пустоте:
                        text = selected_fragment.GetAfterLinkText();
                    }

                    if (string.IsNullOrEmpty(text) == true)
                    {
                        // Reached only when the before and after texts are both null or empty.
                        text = selected_fragment.GetAllText();
                    }
                }

                // запускаем мастер создания элементов меню "Пуск":
                ShortcutWizard.OpenWizard(selected_fragment.Link , controller.GetMainForm() , controller);
            }
            catch
            {
            }
        }
        #endregion
    }

    #endregion

    #endregion
}
#endregion
