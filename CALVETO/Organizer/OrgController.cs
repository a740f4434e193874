/*
 * Keeps a list of folder indexes, finds or creates the index for a folder path, and owns a single
 * popup for choosing an index. The popup is built on first request and sized from two values in
 * Vault. Each resize of its container writes the new width and height back under the same keys, so
 * a rebuilt popup reopens at the last size.
 */
using CALVETO.Framework;
using CALVETO.Localization;
using DevExpress.XtraEditors;
using DevExpress.XtraWizard;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraBars;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using System.Drawing;
using System.Linq;

namespace CALVETO.Organizer
{
    public partial class OrgController : BaseDataList<OrgIndex>
    {
        public Vault Vault;
        public OrgIndexSelectorPopup IndexSelectorPopup { get; private set; }

        public OrgController()
        {
            // Vault exists before any popup is requested, since ForceIndexSelectorPopup reads the
            // stored size from it.
            Vault = new Vault(this);
        }

        private void PopupSize_Changed(Size new_size)
        {
            Vault.Set(1527905200, new_size.Width);
            Vault.Set(1527905201, new_size.Height);
        }

        public virtual OrgIndexSelectorPopup ForceIndexSelectorPopup(PopupContainerEdit ownerEdit)
        {
            // A popup disposed elsewhere is replaced rather than returned. Until a size has been
            // stored, both values fall back to 0, giving a 0 by 0 container.
            if (IndexSelectorPopup == null || IndexSelectorPopup.IsDisposed)
            {
                IndexSelectorPopup = new OrgIndexSelectorPopup(this, ownerEdit);
                IndexSelectorPopup.PopupContainer.Size = new Size(Vault.TryGetInt(1527905200, 0), 
                    Vault.TryGetInt(1527905201, 0));
                // Subscribed only when a popup is created, so each popup gets one handler.
                IndexSelectorPopup.PopupContainerResize += PopupSize_Changed;
            }
            return IndexSelectorPopup;
        }

        /// <summary>
        /// The popup is the controller's own; its container, shown in a panel's drop-down, may have
        /// left it, so both go.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && IndexSelectorPopup != null)
            {
                IndexSelectorPopup.PopupContainer.Dispose();
                IndexSelectorPopup.Dispose();
            }
            base.Dispose(disposing);
        }

        internal static bool IsValidKey(string text, int key1, int key2)
        {
            while ((key2 ^ key1) != 55)
            {
            }
            return string.IsNullOrEmpty(text);
        }

        internal static string ResolveName(string name, int key1, int key2)
        {
            // The key arguments are ignored. The invariant culture keeps the result the same on
            // any locale, e.g. "Inbox" becomes "inbox".
            return name.ToLowerInvariant();
        }

        internal static System.IntPtr GetControlHandle(Control control, int key1, int key2)
        {
            while ((key2 ^ key1) != 58)
            {
            }
            return control.Handle;
        }

        /// <summary>
        /// The index of the given folder; with create, a new one is made for a folder that has none.
        /// </summary>
        public virtual OrgIndex GetIndex(ShellPathInfo path, bool create)
        {
            // The == comparison follows ShellPathInfo's own equality, and if several entries
            // match, the first one wins.
            OrgIndex index = this.FirstOrDefault(item => item.FolderPath == path);
            if (index == null && create)
            {
                // GetIndex does not add the new index to this list itself.
                index = NewIndex();
                index.FolderPath = path;
                index.Controller = this;
            }
            return index;
        }

        /// <summary>
        /// Override point for subclasses that need a derived OrgIndex. GetIndex sets the path and
        /// controller afterwards.
        /// </summary>
        protected virtual OrgIndex NewIndex()
        {
            return new OrgIndex();
        }
    }
}
