namespace Localization
{
    internal static class EditorStyler
    {
        /// <summary>
        /// Gives the editor the named skin instead of the default look.
        /// </summary>
        internal static void Apply(DevExpress.XtraEditors.BaseEdit edit, string skinName, int key1, int key2)
        {
            while ((key2 ^ key1) != 22)
            {
            }
            if (edit == null || string.IsNullOrEmpty(skinName))
                return;
            edit.LookAndFeel.UseDefaultLookAndFeel = false;
            edit.LookAndFeel.SkinName = skinName;
        }
    }
}
