/*
 * Builds a panel of up to five label-and-combo rows, one per substitution key passed to
 * LoadSubsts, and keeps SubstValuesBuffer in step with what is loaded or edited. Each row's combo
 * holds a text value and keeps a codepage number in its Tag; its second button shows the codepage
 * name and opens an encoding dialog. Rows push their value into the buffer through SetBuffer on
 * load, on validation and after an encoding is chosen, and SetBuffer raises SubstValueChanged only
 * when something actually changed. Combo widths are recomputed on every layout, resize and value
 * change so each combo's right edge meets a common bound. Height and visibility changes are
 * reported through HeightChanged, and the dropdown list is filled on demand from HistoryRequest.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Xml.XPath;
using System.Xml.Schema;
using System.ServiceModel;

using DevExpress.XtraEditors; // DevExpress
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraTreeList;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;


using CALVETO;

namespace WebLinkCollection {
    public class SubstsControl : DevExpress.XtraEditors.XtraUserControl {

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;

        /// <summary>
        /// One record per distinct key; SetBuffer is the only code here that adds to it or changes
        /// its entries.
        /// </summary>
        public readonly List<SubstValueRecord> SubstValuesBuffer = new List<SubstValueRecord>();

        public SubstsControl() {
            InitializeComponent();
            // Zero means no right bound is set, so AdjustComboWidths stretches combos to the
            // control's own width.
            clientRightBound = 0;
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The table docks to the top and both it and the control grow and shrink with content, so
        /// the control's height follows the number of rows LoadSubsts creates.
        /// </summary>
        private void InitializeComponent() {
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.AutoSize = true;
            this.tableLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel.ColumnCount = 2;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel.Location = new System.Drawing.Point(6, 2);
            this.tableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 1;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(188, 0);
            this.tableLayoutPanel.TabIndex = 8;
            this.tableLayoutPanel.Layout += new System.Windows.Forms.LayoutEventHandler(this.tableLayoutPanel_Layout);
            // 
            // SubstsControl
            // 
            this.Appearance.BackColor = System.Drawing.SystemColors.Window;
            this.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.tableLayoutPanel);
            this.MinimumSize = new System.Drawing.Size(200, 0);
            this.Name = "SubstsControl";
            this.Padding = new System.Windows.Forms.Padding(6, 2, 6, 2);
            this.Size = new System.Drawing.Size(200, 4);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Возникает при изменении значения подстановки
        /// </summary>
        public event Action SubstValueChanged
        {
            // Lock-free subscribe: combine with the current delegate and publish with
            // CompareExchange, retrying if another thread swapped the field in between.
            add
            {
                Action olddel = substValueChanged;
                Action currentdel;

                while (true)
                {
                    currentdel = olddel;
                    var newdel = (Action)Delegate.Combine(currentdel, value);
                    olddel = Interlocked.CompareExchange(ref substValueChanged, newdel, currentdel);

                    if (olddel == currentdel)
                    {
                        return;
                    }
                }
            }
            // Same compare-and-retry loop as add, using Delegate.Remove instead.
            remove
            {
                Action olddel = substValueChanged;
                Action currentdel;

                while (true)
                {
                    currentdel = olddel;
                    Action newdel = (Action)Delegate.Remove(currentdel, value);
                    olddel = Interlocked.CompareExchange(ref substValueChanged, newdel, currentdel);

                    if (olddel == currentdel)
                    {
                        return;
                    }
                }
            }
        }
        /// <summary>
        /// Backing delegate for SubstValueChanged, raised only by SetBuffer.
        /// </summary>
        private Action substValueChanged;

        /// <summary>
        /// Добавление новой пары ключ-значение в буфер
        /// </summary>
        /// <param name="key">Название макроса для замены</param>
        /// <param name="codepage">Кодировка значения</param>
        /// <param name="value">Значение</param>
        public void SetBuffer(string key, int codepage, string value)
        {
            // Linear search by key. For example, calling SetBuffer("A", 1251, "x") twice appends
            // one record and raises the event once; the second call returns silently.
            for (int q = 0; q < SubstValuesBuffer.Count; q++)
                if (SubstValuesBuffer[q].Key == key) {

                    // No event when both value and codepage are already equal; a change to either
                    // one updates the record and notifies.
                    if (SubstValuesBuffer[q].Value == value)
                        if (SubstValuesBuffer[q].Codepage == codepage)
                            return;

                    SubstValuesBuffer[q].Codepage = codepage;
                    SubstValuesBuffer[q].Value = value;
                    
                    if (substValueChanged != null)
                        substValueChanged();

                    return;
                }
            // An unknown key is appended, which also counts as a change.
            SubstValuesBuffer.Add(new SubstValueRecord(key, codepage, value));
            if (substValueChanged != null)
                substValueChanged();
        }

        /// <summary>
        /// Загрузка подстановок в загрузчик
        /// </summary>
        public void LoadSubsts( System.Collections.Generic.Dictionary<string, int> pars, System.Collections.Generic.Dictionary<string, string> session_vals )
        {
            // With no keys, every row is detached from the table, both lists are emptied and the
            // control is hidden. The resulting visibility change can raise HeightChanged.
            if (pars == null || pars.Count == 0)
            {
                tableLayoutPanel.SuspendLayout();
                // удаление старых подстановок
                for (int i = 0; i < labels.Count; i++)
                {
                    // labels[i] and combos[i] form one row, so both lists are always cleared or
                    // trimmed together.
                    labels[i].Parent = null;
                    combos[i].Parent = null;
                }
                labels.Clear();
                combos.Clear();
                tableLayoutPanel.ResumeLayout(true);
                this.Visible = false;
            }
            else
            {
                // At most five rows are shown. Keys beyond the fifth in the dictionary's
                // enumeration order get no row and are not put in the buffer.
                int lines = pars.Count < 5 ? pars.Count : 5;
                tableLayoutPanel.SuspendLayout();

                // если шаблонов подстановок больше, чем есть, то удаляем лишние
                for (int i = labels.Count - 1; i >= 0; i--)
                {
                    // Walking backwards keeps lower indexes valid during RemoveAt. For example, 6
                    // existing rows and 7 keys give lines = 5, so only row 5 is removed.
                    if (i >= lines)
                    {
                        labels[i].Parent = null;
                        labels.RemoveAt(i);
                        combos[i].Parent = null;
                        
                        combos.RemoveAt(i);
                    }
                }

                // y is the row being filled and moves in step with i. Existing rows are reused,
                // and a new label and combo are created only once y reaches labels.Count.
                int y = 0;
                var pairs = pars.Take(lines).ToArray();
                for (int i = 0; i < pairs.Length; i++)
                {
                    // Если в сессионной переменной существует значение этой подстановки, то загружаем его
                    var p = pairs[i];
                    string val = null;
                    // val stays null when the session has no value for the key, which clears the
                    // combo.
                    session_vals.TryGetValue(p.Key, out val);

                    // Не хватает размещения
                    if (y >= labels.Count)
                    {
                        // создание label'а
                        LabelControl label = new LabelControl();
                        // The combo is given Buttons[0] for the dropdown and a second glyph
                        // button, Buttons[1], which the handlers below use to show the codepage
                        // name.
                        label.Font = labelFont;
                        label.Text = p.Key;
                        label.Anchor = AnchorStyles.Left;
                        labels.Add(label);
                        tableLayoutPanel.Controls.Add(label);
                        tableLayoutPanel.SetColumn(label, 0);
                        tableLayoutPanel.SetRow(label, y);
                        
                        // создание combobox'а
                        ComboBoxEdit combo = new ComboBoxEdit();
                        combo.Size = new System.Drawing.Size(100, 20);
                        combo.Anchor = AnchorStyles.Left;
                        combo.Margin = new Padding(3,3,0,3);
                        combo.ShowToolTips = true;
                        combo.Properties.AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.True;
                        combo.Properties.Buttons[0].Kind = ButtonPredefines.DropDown;
                        var encodingButton = new EditorButton(ButtonPredefines.Glyph);
                        encodingButton.ImageLocation = ImageLocation.MiddleCenter;
                        combo.Properties.Buttons.Add(encodingButton);

                        // ButtonClick, QueryPopUp, EditValueChanged and Validating all look up the
                        // row by the combo's index in combos, so combos must stay parallel to
                        // labels.
                        combo.ButtonClick += combo_ButtonClick;
                        combo.QueryPopUp += combo_QueryPopUp;
                        combo.Properties.EditValueChanged += combo_PropertiesEditValueChanged;
                        combo.EditValueChanged += combo_EditValueChanged;
                        combo.Validating += combo_Validating;

                        combo.LookAndFeel.UseDefaultLookAndFeel = false;
                        combo.LookAndFeel.SkinName = this.LookAndFeel.SkinName;
                        combos.Add(combo);
                        tableLayoutPanel.Controls.Add(combo);
                        tableLayoutPanel.SetColumn(combo, 1);
                        tableLayoutPanel.SetRow(combo, y);
                    }
                    // A reused row may belong to a different key now, and the label text is what
                    // the handlers later pass to SetBuffer as the key.
                    if (labels[y].Text != p.Key)
                        labels[y].Text = p.Key;

                    combos[y].EditValue = val;

                    // ищем доступную кодовую страницу по имени
                    var codepage = new SubstValue(val, p.Value);

                    // SubstValue is built from the loaded text and the key's codepage from pars.
                    // Its resolved Codepage goes into Tag and decides the button caption, and a
                    // codepage of 0 leaves the caption empty.
                    combos[y].Tag = codepage.Codepage;
                    combos[y].Properties.Buttons[1].Caption = codepage.Codepage == 0 ? null : codepage.Codename();

                    // Loading counts as a change, so SubstValueChanged fires for each key that is
                    // new to the buffer or whose value or codepage differs.
                    SetBuffer(p.Key, codepage.Codepage, val);
                    y++;
                }
                this.Visible = true;
                tableLayoutPanel.ResumeLayout(true);
            }
            // Runs on both branches so widths match the rows that are now present.
            AdjustComboWidths();
        }
        private System.Drawing.Font labelFont = new System.Drawing.Font("Verdana", 10f);
        /// <summary>
        /// labels[i] is the caption of combos[i]; its text is the substitution key for that row.
        /// </summary>
        private readonly List<LabelControl> labels = new List<LabelControl>();

        internal readonly List<ComboBoxEdit> combos = new List<ComboBoxEdit>();

        /// <summary>
        /// Проверяет введенное значение в активном ComboBox'е
        /// </summary>
        public void ValidateInput()
        {
            // When a combo has focus, the active control is its inner text editor, whose parent is
            // the combo. Closing the popup and calling DoValidate raises Validating, which writes
            // the value into the buffer.
            ComboBoxEdit edit = (this.ActiveControl != null) ? this.ActiveControl.Parent as ComboBoxEdit : null;
            if (edit != null) {
                edit.ClosePopup();
                edit.DoValidate();
            }
        }

        /// <summary>
        /// Возникает при изменении высоты
        /// </summary>
        public event Action HeightChanged
        {
            // Same lock-free compare-and-retry pattern as SubstValueChanged, written as a do/while
            // loop.
            add
            {
                Action oldDel = heightChanged;
                Action currentDel;

                do
                {
                    currentDel = oldDel;
                    var newDel = (Action)Delegate.Combine(currentDel, value);
                    oldDel = Interlocked.CompareExchange(ref heightChanged, newDel, currentDel);
                }
                while (oldDel != currentDel);
            }
            remove
            {
                Action oldDel = heightChanged;
                Action currentDel;
                do
                {
                    currentDel = oldDel;
                    Action newDel = (Action)Delegate.Remove(currentDel, value);
                    oldDel = Interlocked.CompareExchange(ref heightChanged, newDel, currentDel);
                }
                while (oldDel != currentDel);
            }
        }
        /// <summary>
        /// Raised by OnResize and OnVisibleChanged.
        /// </summary>
        private Action heightChanged;

        /// <summary>
        /// Возникает при необходимости вывода истории подстановок
        /// </summary>
        public event Func<string, SerializableList<string>> HistoryRequest
        {
            // Same compare-and-retry pattern for the history callback. Only the last handler's
            // return value is seen when several are combined.
            add
            {
                Func<string, SerializableList<string>> olddel = historyRequest;
                Func<string, SerializableList<string>> currentdel;

                while (true)
                {
                    currentdel = olddel;
                    var newdel = (Func<string, SerializableList<string>>)Delegate.Combine(currentdel, value);
                    olddel = Interlocked.CompareExchange(ref historyRequest, newdel, currentdel);

                    if (olddel == currentdel)
                    {
                        return;
                    }
                }
            }
            remove
            {
                Func<string, SerializableList<string>> olddel = historyRequest;
                Func<string, SerializableList<string>> currentdel;

                while (true)
                {
                    currentdel = olddel;
                    var newdel = (Func<string, SerializableList<string>>)Delegate.Remove(currentdel, value);
                    olddel = Interlocked.CompareExchange(ref historyRequest, newdel, currentdel);

                    if (olddel == currentdel)
                    {
                        return;
                    }
                }
            }
        }
        /// <summary>
        /// Called with a row's key when its dropdown opens; QueryPopUp shows the returned strings.
        /// </summary>
        private Func<string, SerializableList<string>> historyRequest;

        /// <summary>
        /// Stored in this control's client coordinates; 0 means not set.
        /// </summary>
        int clientRightBound;
        /// <summary>
        /// Правая граница клиентской области
        /// </summary>
        public int ClientRightBound
        {
            // Returned in screen coordinates, the same space the setter accepts, so a value read
            // back can be assigned again.
            get {
                if (clientRightBound != 0)
                    return this.PointToScreen(new Point(clientRightBound, 0)).X;
                return 0;
            }
            set {
                if (value == 0) {
                    clientRightBound = 0;
                    return;
                }
                // Converts a screen X to client X before storing, then re-fits combos to the new
                // bound.
                clientRightBound = this.PointToClient(new Point(value, 0)).X;
                AdjustComboWidths();
            }
        }
        /// <summary>
        /// lastHeight and lastVisible hold the values last reported through HeightChanged.
        /// </summary>
        int lastHeight;
        bool lastVisible;

        void tableLayoutPanel_Layout(object sender, LayoutEventArgs e) {
            AdjustComboWidths();
        }

        void combo_PropertiesEditValueChanged(object sender, EventArgs e) {
            AdjustComboWidths();
        }

        /// <summary>
        /// Sets each combo's width so its right edge, measured from the control's left via the
        /// table offset, lands on the target X. For example, with Width 200 and padding 6+6 the
        /// target is 188; a combo at table Left 6, combo Left 80 and Width 100 ends at 186, so it
        /// grows by 2.
        /// </summary>
        void AdjustComboWidths() {
            int FreeWidth3;

            // A positive bound set through ClientRightBound overrides the control's own inner
            // width.
            if (clientRightBound > 0) // если нужно уменьшить ширину элементов
                FreeWidth3 = clientRightBound;
            else
                FreeWidth3 = this.Width - this.Padding.Horizontal;
            foreach (ComboBoxEdit combo in combos) {
                int free = FreeWidth3 - (tableLayoutPanel.Left + combo.Left + combo.Width);
                // A zero difference skips the assignment; a negative one shrinks the combo.
                if (free != 0) {
                    combo.Width += free;
                }
            }
        }

        /// <summary>
        /// Focuses the combo first, so the active control points at it while the dialog is open.
        /// </summary>
        void combo_ButtonClick(object sender, ButtonPressedEventArgs e) {
            var cmb = (ComboBoxEdit)sender;
            cmb.Select();

            var row = combos.IndexOf(cmb);

            var button = cmb.Properties.Buttons[1];

            // Buttons[0] is the dropdown button; clicking it closes the popup and skips the
            // encoding dialog.
            if (e.Button == cmb.Properties.Buttons[0]) {
                cmb.ClosePopup();
                return;
            }

            // The dialog starts from the row's current codepage, or 0 when Tag is unset.
            // Cancelling leaves Tag, the buffer and the caption unchanged.
            var form = new EncodingForm((int)(cmb.Tag ?? 0));
            if (form.ShowDialog(cmb) != DialogResult.OK)
                return;
            cmb.Tag = form.Result;

            // Pairs the current text with the chosen codepage and stores it under the row's key,
            // so a new encoding alone can raise SubstValueChanged.
            var codepage = new SubstValue((string)cmb.EditValue, (int)cmb.Tag);
            SetBuffer(labels[row].Text, codepage.Codepage, codepage.Value);

            button.Caption = codepage.Codepage == 0 ? null : codepage.Codename();
        }

        /// <summary>
        /// The list is rebuilt from history each time the popup opens, using the row's key as the
        /// query.
        /// </summary>
        void combo_QueryPopUp(object sender, System.ComponentModel.CancelEventArgs e) {
            var cmb = (ComboBoxEdit)sender;
            var row = combos.IndexOf(cmb);
            var pattern = labels[row].Text;

            cmb.Properties.Items.Clear();
            // With no handler, the list stays empty and the popup still opens.
            if (historyRequest != null) {
                var h = historyRequest(pattern);
                // A null result cancels the popup; null entries in a returned list are skipped.
                if (h == null) { // если не было истории
                    e.Cancel = true;
                    return;
                }
                foreach (string text in h) {
                    if (text == null)
                        continue;
                    cmb.Properties.Items.Add(text);
                }
            }
        }

        /// <summary>
        /// Handles an edit value that arrives as a SubstValue: its codepage moves into Tag and the
        /// combo keeps only the plain string.
        /// </summary>
        void combo_EditValueChanged(object sender, EventArgs e) {
            var cmb = (ComboBoxEdit)sender;

            SubstValue codepage = null;

            if (cmb.EditValue is SubstValue) {
                codepage = (SubstValue)cmb.EditValue;
                cmb.Tag = codepage.Codepage;
                // Setting EditValue here raises this handler again, but the value is then not a
                // SubstValue, so the handler does nothing more.
                cmb.EditValue = codepage.Value;

                var button = cmb.Properties.Buttons[1];
                button.Caption = codepage.Codepage == 0 ? null : codepage.Codename();
            }
        }

        /// <summary>
        /// Writes the row's key, codepage from Tag and text into the buffer whenever the combo
        /// validates, including through ValidateInput.
        /// </summary>
        void combo_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
            var cmb = (ComboBoxEdit)sender;
            var row = combos.IndexOf(cmb);
            SetBuffer(labels[row].Text, (int)cmb.Tag, (string)cmb.EditValue);
        }

        /// <summary>
        /// Widths are refitted before the base handler runs. HeightChanged fires only when the
        /// height differs from the last one reported.
        /// </summary>
        protected override void OnResize(EventArgs e) {
            AdjustComboWidths();
            base.OnResize(e);
            // lastHeight is updated only when a handler is attached, so a change made before
            // subscription is still reported on the next resize.
            if (this.Height != lastHeight && heightChanged != null) {
                lastHeight = this.Height;
                heightChanged();
            }
        }

        /// <summary>
        /// Showing or hiding the control changes the space it takes, so visibility changes are
        /// reported through HeightChanged too.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e) {
            base.OnVisibleChanged(e);
            if (this.Visible != lastVisible && heightChanged != null) {
                lastVisible = this.Visible;
                heightChanged();
            }
        }
    }
}
