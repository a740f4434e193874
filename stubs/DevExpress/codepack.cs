// Stand-in for the DevExpress WinForms suite (not served by any registry): only the members this program calls.
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public partial class Bar
    {
        private int barItemHorzIndent;
        private bool horzIndentHooked;

        /// <summary>The horizontal space around each item of the bar, in pixels.</summary>
        public int BarItemHorzIndent
        {
            get => barItemHorzIndent;
            set
            {
                if (barItemHorzIndent == value) return;
                barItemHorzIndent = value;
                if (!horzIndentHooked) { horzIndentHooked = true; Strip.ItemAdded += (s, e) => ApplyHorzIndent(e.Item); }
                foreach (ToolStripItem item in Strip.Items) ApplyHorzIndent(item);
            }
        }

        private void ApplyHorzIndent(ToolStripItem item)
        {
            Padding margin = item.Margin;
            item.Margin = new Padding(barItemHorzIndent, margin.Top, barItemHorzIndent, margin.Bottom);
        }
    }
}
