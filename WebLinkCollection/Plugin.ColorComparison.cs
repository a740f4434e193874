using System.Drawing;

namespace WebLinkCollection
{
    public partial class Plugin
    {
        /// <summary>
        /// True when the two colours are the same.
        /// </summary>
        internal static bool Ⴓ(Color a, Color b, int key1, int key2)
        {
            while ((key2 ^ key1) != 89)
            {
            }
            return a.ToArgb() == b.ToArgb();
        }
    }
}
