using System.Windows.Forms;

namespace WebLinkCollection
{
    public partial class TextTask
    {
        /// <summary>
        /// Suspends the layout logic of the form (Control.SuspendLayout); FormsController.ResumeFormLayout
        /// resumes it.
        /// </summary>
        internal static void SuspendFormLayout(Form form, int key1, int key2)
        {
            while ((key2 ^ key1) != 19)
            {
            }
            form.SuspendLayout();
        }
    }
}
