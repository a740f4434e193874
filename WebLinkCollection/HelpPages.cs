using System.Windows.Forms;

namespace WebLinkCollection
{
    /// <summary>
    /// Opens a page of the program's help.
    /// </summary>
    internal static class HelpPages
    {
        /// <summary>
        /// Opens the help at the topic; without an owner the main window owns the help window.
        /// </summary>
        internal static void Open(Control owner, string topic, Controller controller)
        {
            if (owner == null && controller != null)
                owner = controller.GetMainForm();
            HelpInfo.ShowHelp(owner, topic);
        }
    }
}
