/*
 * Hosts a password prompt for one WebLinkCollection.IndexItem. On OK, the text typed into
 * execute_process is passed through PayloadCodec.DeriveKeys and handed to the item. The item's
 * ErrorState then decides the next step: either the owning controller's pages are refreshed, or an
 * error box is shown and the text is reselected. Cancel closes the item's page through a queued
 * call. A 300 ms timer refreshes the input-language and Caps Lock indicators, and resize and
 * layout events recenter the bordered group.
 */
#pragma warning disable 0108

using System;
using System.Windows.Forms;

namespace Localization {
    sealed partial class LinkEditorControl : DevExpress.XtraEditors.XtraUserControl, CALVETO.Framework.IMessages {

        /// <summary>
        /// Handlers run only when at least one is attached, the message is not OneLevel, and either
        /// OneHandler is false or Handled is still false.
        /// </summary>
        public void RaiseMessage (CALVETO.Framework.MessageInfo msg) {
            if ( raiseMessageHandlers != null ) {
                if (!msg.OneHandler || !msg.Handled)
                    if (!msg.OneLevel)
                        raiseMessageHandlers (msg);}
        }

        private System.Action <CALVETO.Framework.MessageInfo> raiseMessageHandlers;
        public event System.Action <CALVETO.Framework.MessageInfo> EventRaiseMessage {
            add {
                // Retries Delegate.Combine until CompareExchange finds the field unchanged since
                // it was read, so concurrent add calls cannot drop each other's handler.
                System.Action <CALVETO.Framework.MessageInfo> a, b = raiseMessageHandlers;
                do {
                    a = b;
                    System.Action <CALVETO.Framework.MessageInfo> combined = (System.Action <CALVETO.Framework.MessageInfo>) Delegate.Combine(a, value);
                    b = System.Threading.Interlocked.CompareExchange(ref raiseMessageHandlers, combined, a);
                } while ( a != b );
            }
            remove { 
                // Same compare-and-swap loop as add, using Delegate.Remove instead.
                System.Action <CALVETO.Framework.MessageInfo> a, b = raiseMessageHandlers;
                do {
                    a = b;
                    System.Action <CALVETO.Framework.MessageInfo> combined = (System.Action <CALVETO.Framework.MessageInfo>) Delegate.Remove(a, value);
                    b = System.Threading.Interlocked.CompareExchange(ref raiseMessageHandlers, combined, a);
                } while ( a != b );
            }
        }


        WebLinkCollection.IndexItem item;

        /// <summary>
        /// A null or empty location hides both the location label and its read-only box.
        /// </summary>
        public void ApplyItemName (string value) {
            for_escape.Text = value;
            for_escape.Visible = !string.IsNullOrEmpty (value);
            location_label.Visible = for_escape.Visible;
        }

        protected override void OnResize (EventArgs e) {
            base.OnResize(e);
            ResizeForm();
        }

        void layoutChanged (object sender, EventArgs e) {
            ResizeForm ();
        }

        /// <summary>
        /// Needs a grandparent because the horizontal centre uses its client width; without one,
        /// nothing is moved or resized.
        /// </summary>
        private void ResizeForm () {
            if ( Parent == null || Parent.Parent == null)
                return;

            // The group is sized to the inner table plus one pixel, centred horizontally and
            // placed a third of the way down. Example: width 800 and group width 483 give x = 158;
            // height 474 and group height 242 give y = 77. x is clamped to at least 1 and y to at
            // least 24.
            border_group.Size = new System.Drawing.Size (container_form.Right + 1, container_form.Bottom + 1);
            int center_x = (Parent.Parent.ClientSize.Width - border_group.Width) / 2;
            int center_y = ((Height - border_group.Height) / 3);
            if ( center_x <= 0)
                center_x = 1;

            if ( center_y <= 24)
                center_y = 24;
            border_group.Location = new System.Drawing.Point (center_x, center_y);
        }




        internal  LinkEditorControl () {
            InitializeComponent ();
        }
        

        internal LinkEditorControl (WebLinkCollection.IndexItem value) : base () {
            item = value;
            // Layout stays suspended while the caption and location are applied, so these settings
            // take effect in a single layout pass.
            SuspendLayout ();
            InitializeComponent ();

            Lucene.Net.Index.KeepOnlyLastCommitDeletionPolicy.ApplyFormTranslation (this, 116, 493, 454);
            AutoScroll = true;
            Dock = DockStyle.Fill;

            border_group.Text = value.Name;
            ApplyItemName (value.GetLocation ());
            ResumeLayout ();
        }
        
        void Click_button_dialog_ok(object sender, EventArgs e) {
            // Any exception from deriving, unlocking or refreshing is caught and ignored, and the
            // control stays as it is.
            try {
                item.SetIconBytes (PayloadCodec.DeriveKeys (execute_process.Text, 4, 50));
                item.SetLocked (false);
                // A null ErrorState after SetLocked(false) is treated as success.
                if ( item.ErrorState == null) {
                    ((WebLinkCollection.Controller) item.Collection.Owner).Pages.Refresh (true);
                }
                else {
                    DevExpress.XtraEditors.XtraMessageBox.Show (this,
                        Lucene.Net.Search.FilteredTermEnum.Translate ("The password is not correct.", 116, 0, 839, 798),
                        Lucene.Net.Index.KeepOnlyLastCommitDeletionPolicy.GetItemFile (item, 988, 1015).Name,
                        MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    // Selecting the whole text lets the user type a new password straight away.
                    execute_process.Select (); execute_process.SelectAll();
                }
            }
            catch { }
        }

        private void keyboardVisibleChanged(object sender, EventArgs e) {
            string language = string.Concat (" ", Lucene.Net.Index.KeepOnlyLastCommitDeletionPolicy.NormalizeString (InputLanguage.CurrentInputLanguage.Culture.TwoLetterISOLanguageName, 319, 275), " ");
            // The text is reassigned only when it differs, so an unchanged language does not reset
            // the label on every tick.
            if ( input_language_label.Text != language)
                input_language_label.Text = language;
            caps_lock_label.Visible = IsKeyLocked (Keys.CapsLock);
        }

        private void togglePassword(object sender, EventArgs e) {
            // A PasswordChar of '\0' shows the text unmasked, so each click switches between plain
            // text and '*'.
            execute_process.Properties.PasswordChar = execute_process.Properties.PasswordChar == '\0' ? '*' : '\0';
        }

        private void Click_button_dialog_cancel(object sender, EventArgs e) {
            // CancelEdit is queued rather than run here; the box is cleared within this call.
            CALVETO.Defer.BeginInvoke (new Action (CancelEdit));
            execute_process.Text = null;
        }

        private void CancelEdit () {
            try {
                ((WebLinkCollection.Controller) item.Collection.Owner).Pages.Close (item);
            }
            catch { }
        }

        private void EditBox_KeyPressCheck (object sender, System.Windows.Forms.KeyEventArgs e) {
            // Enter and Ctrl+Enter both submit; null sender and args are passed because the OK
            // handler reads neither.
            if ( e.KeyData == Keys.Return || e.KeyData == (Keys.Control | Keys.Return))
                Click_button_dialog_ok (null, null);
        }
    }
}
