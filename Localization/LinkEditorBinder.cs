using System.Windows.Forms;

namespace Localization
{
    internal static class LinkEditorBinder
    {
        /// <summary>
        /// Makes the box the view of the link (the page finds a link's box through it).
        /// </summary>
        internal static void Attach(WebLinkCollection.LinkItem link, Control box, int key1, int key2)
        {
            while ((key2 ^ key1) != 71)
            {
            }
            if (link != null)
                link.View = box;
        }
    }
}
