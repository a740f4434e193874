// Stand-in for the DevExpress WinForms suite (not served by any registry): only the members this program calls.
namespace DevExpress.XtraGrid.Views.BandedGrid
{
    public partial class BandedGridColumn
    {
        /// <summary>How many rows of its band the column's cell spans (a layout setting of the banded view).</summary>
        public int RowCount { get; set; } = 1;
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public partial class RepositoryItem
    {
        private bool allowFocused = true;

        /// <summary>Whether the editor may take the focus; a change tells the editors that use the item.</summary>
        public bool AllowFocused { get => allowFocused; set { if (allowFocused != value) { allowFocused = value; OnChanged(); } } }
    }

    public partial class RepositoryItemMemoEdit
    {
        private int linesCount;

        /// <summary>The lines of text the memo shows (0: as many as fit).</summary>
        public int LinesCount { get => linesCount; set { if (linesCount != value) { linesCount = value; OnChanged(); } } }
    }
}
