using System.Windows.Forms;

namespace WebLinkCollection
{
    /// <summary>
    /// Toolstrip renderer that can leave out the professional background and border while drawing
    /// everything else as usual.
    /// </summary>
    public class ToolStripOptionalRenderer : ToolStripProfessionalRenderer
    {
        public bool DisableBackground = false;
        public bool DisableBorder = false;
        protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
        {
            if (!this.DisableBackground)
                base.OnRenderToolStripBackground(e);
        }
        protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
        {
            if (!this.DisableBorder)
                base.OnRenderToolStripBorder(e);
        }
    }
}
