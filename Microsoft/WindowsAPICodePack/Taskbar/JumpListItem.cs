/*
 * A jump list item that is a shell file at a given path, plus a helper that sets a dock control's
 * size.
 */
namespace Microsoft.WindowsAPICodePack.Taskbar
{
    using DevExpress.XtraBars;
    using Microsoft.WindowsAPICodePack.Shell;
    using System.Drawing;

    public class JumpListItem : ShellFile, IJumpListItem
    {
        public JumpListItem(string path) : base(path)
        {
        }

        /// <summary>
        /// Reading returns the base path; writing sets ParsingName instead.
        /// </summary>
        public string Path
        {
            get
            {
                return base.Path;
            }
            set
            {
                base.ParsingName = value;
            }
        }

        internal static void ApplySize(BarDockControl control, Size size, int c, int d)
        {
            control.Size = size;
        }
    }
}
