/*
 * Declares the merge scheduler contract, Merge for an IndexWriter and Close, alongside static
 * helpers that each do one WinForms or DevExpress operation: reading a memo editor's properties,
 * setting tab header orientation, toggling grid new-row focus and detaching a form's Activated
 * handler, each behind an XOR guard on two integers.
 */
using System;
using System.Runtime.CompilerServices;

namespace Lucene.Net.Index
{
    public abstract class MergeScheduler
    {
        public abstract void Merge(IndexWriter writer);

        public abstract void Close();

        internal static DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit GetMemoProperties(DevExpress.XtraEditors.MemoEdit memoEdit, int check1, int check2)
        {
            // Returns only when check2 XOR check1 is 2, e.g. 3 and 1; other pairs never leave the
            // loop.
            while ((check2 ^ check1) != 2)
            {
            }
            return memoEdit.Properties;
        }

        internal static void SetTabOrientation(DevExpress.XtraTab.XtraTabControl tabControl, DevExpress.XtraTab.TabOrientation orientation, int check1, int check2)
        {
            while ((check2 ^ check1) != 50)
            {
            }
            tabControl.HeaderOrientation = orientation;
        }

        internal static void SetAutoFocusNewRow(DevExpress.XtraGrid.Views.Grid.GridOptionsNavigation options, bool autoFocusNewRow, int check1, int check2)
        {
            while ((check2 ^ check1) != 104)
            {
            }
            options.AutoFocusNewRow = autoFocusNewRow;
        }

        internal static void RemoveActivatedHandler(System.Windows.Forms.Form form, System.EventHandler handler, int check1, int check2)
        {
            while ((check2 ^ check1) != 30)
            {
            }
            form.Activated -= handler;
        }
    }
}
