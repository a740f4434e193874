using System.Drawing;
using System.Resources;

namespace WebLinkCollection.Properties
{
    /// <summary>
    /// The program's own pictures (Resources.resx): the glyphs of the main window's toolbar and of
    /// the bookmarks windows.
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceManager;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceManager == null)
                    resourceManager = new ResourceManager(typeof(Resources).FullName, typeof(Resources).Assembly);
                return resourceManager;
            }
        }

        internal static Bitmap ScriptGlyph { get { return (Bitmap)ResourceManager.GetObject(nameof(ScriptGlyph)); } }
        internal static Bitmap HelpGlyph { get { return (Bitmap)ResourceManager.GetObject(nameof(HelpGlyph)); } }
        internal static Bitmap ViewGlyph { get { return (Bitmap)ResourceManager.GetObject(nameof(ViewGlyph)); } }
        internal static Bitmap SettingsGlyph { get { return (Bitmap)ResourceManager.GetObject(nameof(SettingsGlyph)); } }
        internal static Bitmap AboutGlyph { get { return (Bitmap)ResourceManager.GetObject(nameof(AboutGlyph)); } }
        internal static Bitmap CopyLink { get { return (Bitmap)ResourceManager.GetObject(nameof(CopyLink)); } }
        internal static Bitmap ico_explorer { get { return (Bitmap)ResourceManager.GetObject(nameof(ico_explorer)); } }
        internal static Bitmap _61_1_Refresh_TB_ico { get { return (Bitmap)ResourceManager.GetObject(nameof(_61_1_Refresh_TB_ico)); } }
        internal static Bitmap ico_Web { get { return (Bitmap)ResourceManager.GetObject(nameof(ico_Web)); } }
        internal static Bitmap InternetExplorer { get { return (Bitmap)ResourceManager.GetObject(nameof(InternetExplorer)); } }
        internal static Bitmap Chrome { get { return (Bitmap)ResourceManager.GetObject(nameof(Chrome)); } }
        internal static Bitmap Opera { get { return (Bitmap)ResourceManager.GetObject(nameof(Opera)); } }
        internal static Bitmap Firefox { get { return (Bitmap)ResourceManager.GetObject(nameof(Firefox)); } }
        internal static Bitmap Find { get { return (Bitmap)ResourceManager.GetObject(nameof(Find)); } }
        internal static Bitmap Drive { get { return (Bitmap)ResourceManager.GetObject(nameof(Drive)); } }
        internal static Bitmap Folder { get { return (Bitmap)ResourceManager.GetObject(nameof(Folder)); } }
        internal static Bitmap Back { get { return (Bitmap)ResourceManager.GetObject(nameof(Back)); } }
        internal static Bitmap Forward { get { return (Bitmap)ResourceManager.GetObject(nameof(Forward)); } }
        internal static Bitmap Revert { get { return (Bitmap)ResourceManager.GetObject(nameof(Revert)); } }
        internal static Bitmap Options { get { return (Bitmap)ResourceManager.GetObject(nameof(Options)); } }
    }
}
