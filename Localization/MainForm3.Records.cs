/*
 * Keeps a most-recent-first list of link records, shown in a list box next to an editable text
 * box, and sizes the footer panel as a share of the links tab. The stored ratio is read and the
 * resize handlers are hooked at load, the ratio is written back on save, and ApplyListHeight
 * clamps it. AddRecord either appends a record's location to the current selection or edit, or
 * puts the record at the top with duplicates removed and the list capped. The isDirty flag, set
 * while the editor holds changes not yet taken into a record, decides whether the editor text may
 * be replaced. Toggle-item refreshes are queued through Defer.BeginInvoke instead of running
 * inline.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;
using CALVETO;
using DevExpress.XtraEditors;
using WebLinkCollection;
using DevExpress.XtraBars;
using SubstInfo = WebLinkCollection.Browsers.SubstInfo;
using Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties;

namespace Localization
{
    internal sealed partial class MainForm3 : DevExpress.XtraEditors.XtraForm, CALVETO.Localization.IComponentsPublisher
    {
        // Methods
        private void LoadListHeight()
        {
            string str = this.controller.GetSettings().GetSetting("LinkListHeight");
            this.fillRatio = 0.0;
            // A missing or unparsable setting leaves fillRatio at zero, which the next check turns
            // into the default of 0.33.
            double.TryParse(str, out this.fillRatio);
            if (this.fillRatio == 0.0)
            {
                this.fillRatio = 0.33;
            }
            // One handler is attached to both the form's and the footer panel's Resize, so it runs
            // whenever either one changes size.
            EventHandler handler4 = new EventHandler(this.OnFormLoad);
            base.Resize += handler4;
            this.footerPanel.Resize += handler4;
        }

        private void SaveListHeight()
        {
            LinkSettings settings = this.controller.GetSettings();
            // The ratio is the footer height over the tab height, e.g. 200 / 600 gives about
            // 0.333.
            this.fillRatio = ((double)this.footerPanel.Height) / ((double)this.linksTab.Height);
            settings.SetSetting("LinkListHeight", this.fillRatio.ToString(), null);
        }

        private void ApplyListHeight()
        {
            int num;
            if (this.fillRatio > 0.9)
            {
                this.fillRatio = 0.9;
            }
            // While busy, the current footer height is kept and only the 90% cap below applies to
            // it.
            if (this.IsBusy())
            {
                num = this.footerPanel.Height;
            }
            else
            {
                // For example, a ratio of 0.33 and a tab height of 600 give a footer height of
                // 198.
                num = (int)Math.Round(this.fillRatio * this.linksTab.Height);
            }
            // Integer arithmetic truncates, so a tab height of 605 gives a cap of 5445 / 10 = 544.
            int num2 = (9 * this.linksTab.Height) / 10;
            if (num > num2)
            {
                num = num2;
            }
            // Setting Height only when it differs keeps the footer's hooked Resize handler from
            // running when nothing changed.
            if (this.footerPanel.Height != num)
            {
                this.footerPanel.Height = num;
            }
        }

        internal bool GetHasPendingUrl()
        {
            return this.hasPendingUrl;
        }

        internal void SetHasPendingUrl(bool value)
        {
            Action action = null;
            // Only an actual change has any effect. Turning the flag on adds a record with force
            // set, so the blank-location guard in AddRecord does not drop it. Turning it off
            // clears every blank record.
            if (value != this.hasPendingUrl)
            {
                this.hasPendingUrl = value;
                if (this.hasPendingUrl)
                {
                    ToolboxListRecord info = new ToolboxListRecord();
                    info.SetLocation(PropertySystemCommunication.GetDecodedString(257380005));
                    this.AddRecord(info, false, true, false);
                }
                else
                {
                    this.RemoveEmptyRecords();
                }
                action = new Action(this.RefreshToggleItemState);
            }
            if (action != null)
            {
                // The toggle refresh is queued rather than called directly, and only when the flag
                // changed.
                CALVETO.Defer.BeginInvoke(action);
            }
        }

        internal void SetHasPendingText(bool value)
        {
            Action action = null;
            if (value != this.hasPendingText)
            {
                this.hasPendingText = value;
                action = new Action(this.SyncToggleItemState);
                CALVETO.Defer.BeginInvoke(action);
            }
        }

        private ToolboxListRecord GetSelectedRecord()
        {
            return this.selectedRecord;
        }

        /// <summary>
        /// If the editor holds edits (isDirty), only the field changes and the editor text is left
        /// alone.
        /// </summary>
        private void SetSelectedRecord(ToolboxListRecord value)
        {
            if (value != this.selectedRecord)
            {
                this.selectedRecord = value;
                if (!this.isDirty)
                {
                    if (this.selectedRecord != null)
                    {
                        bool detectUrls = this.editorRight.DetectUrls;
                        // URL detection is switched off while the text is set and then restored to
                        // its earlier value.
                        this.editorRight.DetectUrls = false;
                        this.editorRight.Text = this.selectedRecord.GetLocation();
                        this.editorRight.DetectUrls = detectUrls;
                        this.isDirty = false;
                    }
                    else
                    {
                        this.editorRight.Clear();
                    }
                }
            }
        }

        private void OpenServiceLink(URLServiceInfo service, string text)
        {
            URLInfo info = new URLInfo(service.URL);
            List<SubstInfo> substList = new List<SubstInfo>();
            if (info.ContainsTemplates)
            {
                // Only the first template match gets the text, at index 0. A URL with no templates
                // is opened with an empty substitution list.
                substList.Add(new SubstInfo(info.TemplateMatches[0].Value, 0, text));
            }
            OpenUrlForm.OpenFromService(service, substList, this.controller.GetSettings(), this.controller);
        }

        private void RemoveEmptyRecords()
        {
            // Walking backwards lets RemoveAt run without skipping the item that slides into the
            // freed slot.
            for (int i = this.linkGrabList.Count - 1; i >= 0; i--)
            {
                string url = this.linkGrabList[i].GetLocation();
                if (url != null)
                {
                    url = url.Trim();
                }
                if (string.IsNullOrEmpty(url))
                {
                    this.linkGrabList.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// A record is dropped when both its location and its title are blank, unless force is set.
        /// With merge, its location is appended to the editor or to the selected record. Otherwise
        /// it goes to the top of the list.
        /// </summary>
        private void AddRecord(ToolboxListRecord record, bool merge, bool force = false, bool keepOrder = false)
        {
            if (!force && string.IsNullOrWhiteSpace(record.GetLocation()) && string.IsNullOrWhiteSpace(record.GetTitle()))
            {
                return;
            }
            if (merge)
            {
                // With pending edits, the text is added to the editor only and the list is not
                // touched.
                if (this.isDirty)
                {
                    StringBuilder builder = new StringBuilder(this.editorRight.Text);
                    if (builder.Length > 0)
                    {
                        builder.Append(PropertySystemCommunication.DecodeString(320167091));
                    }
                    builder.Append(record.GetLocation());
                    bool detectUrls = this.editorRight.DetectUrls;
                    this.editorRight.DetectUrls = false;
                    this.editorRight.Text = builder.ToString();
                    this.editorRight.DetectUrls = detectUrls;
                    return;
                }

                ToolboxListRecord selected = this.GetSelectedRecord();
                this.linkListBox.BeginUpdate();
                this.linkListBox.SuspendLayout();
                // Unless keepOrder is set, the selected record moves to the top. If the record
                // that was first had a blank location, that record is removed.
                if ((this.linkListBox.SelectedIndex > 0) && !keepOrder)
                {
                    ToolboxListRecord first = this.linkGrabList[0];
                    bool firstIsEmpty = string.IsNullOrWhiteSpace(first.GetLocation());
                    this.linkGrabList.MoveItem(this.linkListBox.SelectedIndex, 0);
                    this.linkListBox.SelectedItem = selected;
                    if (firstIsEmpty)
                    {
                        this.linkGrabList.Remove(first);
                    }
                }
                selected.SetTitle(null);
                selected.SetLocation(string.Concat(selected.GetLocation(), PropertySystemCommunication.DecodeString2(2134921322), record.GetLocation()));
                // Row 0 is redrawn because the selected record's text changed in place.
                this.linkGrabList.ResetItem(0);
                bool wasDetecting = this.editorRight.DetectUrls;
                this.editorRight.DetectUrls = false;
                this.editorRight.Text = selected.GetLocation();
                this.editorRight.DetectUrls = wasDetecting;
                // The caret goes to the end so the appended part is in view.
                this.editorRight.Select(this.editorRight.TextLength, 0);
                this.editorRight.ScrollToCaret();
                this.isDirty = false;
                this.linkListBox.EndUpdate();
                this.linkListBox.ResumeLayout();
                return;
            }

            string location = (record.GetLocation() != null) ? record.GetLocation().Trim() : null;
            this.linkListBox.BeginUpdate();
            this.linkListBox.SuspendLayout();
            // The loop stops above index 0. A match at the top is handled by replaceFirst, so the
            // new record takes that slot.
            for (int i = this.linkGrabList.Count - 1; i > 0; i--)
            {
                string other = this.linkGrabList[i].GetLocation();
                if (other != null)
                {
                    other = other.Trim();
                }
                if (string.Equals(other, location))
                {
                    this.linkGrabList.RemoveAt(i);
                }
            }
            bool replaceFirst = false;
            if (this.linkGrabList.Count > 0)
            {
                string firstLocation = this.linkGrabList[0].GetLocation();
                if (firstLocation != null)
                {
                    firstLocation = firstLocation.Trim();
                }
                // For example, a first record whose location is only spaces, or is the same as the
                // new location, is overwritten instead of having the record inserted above it.
                replaceFirst = string.IsNullOrEmpty(firstLocation) || (firstLocation == location);
            }
            if (replaceFirst)
            {
                this.linkGrabList[0] = record;
            }
            else
            {
                this.linkGrabList.Insert(0, record);
            }
            if (!this.isDirty)
            {
                // Selecting the record loads it into the editor unless there are pending edits.
                this.linkListBox.SelectedItem = record;
            }
            // At most one record is added per call, so removing the last one keeps the list at 21
            // records.
            if (this.linkGrabList.Count > 21)
            {
                this.linkGrabList.RemoveAt(this.linkGrabList.Count - 1);
            }
            // If nothing is selected, isDirty is cleared first so that selecting index 0 shows
            // that record's text.
            if ((this.linkGrabList.Count > 0) && (this.linkListBox.SelectedIndex < 0))
            {
                this.isDirty = false;
                this.linkListBox.SelectedIndex = 0;
            }
            this.linkListBox.EndUpdate();
            this.linkListBox.ResumeLayout();
        }

        private void CopyRecordLocation(ToolboxListRecord record)
        {
            try
            {
                // Clipboard errors, such as the clipboard being held by another process, are
                // swallowed without notice.
                Clipboard.SetText(record.GetLocation());
            }
            catch
            {
            }
        }
    }
}
