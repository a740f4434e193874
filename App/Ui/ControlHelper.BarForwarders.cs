/*
 * Static forwarders pass bar, editor, file, hashing, resource and layout calls to helper classes,
 * always with their own fixed integer pair. Nearly every method ignores its key1 and key2
 * arguments, so callers' values have no effect. SetShortcutDisplayText is the only one whose
 * behaviour depends on its keys.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Security.Cryptography;
using System.Windows.Forms;
using CALVETO.Framework;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;

namespace App.Ui
{
    internal sealed partial class ControlHelper
    {
        internal static void ApplyBarDocking(Bar bar, BarCanDockStyle dockStyle, int key1, int key2)
        {
            UiHelpers.SetBarCanDockStyle(bar, dockStyle, 893, 872);
        }

        internal static void ApplyBarOptions(BarOptions options, bool value, int key1, int key2)
        {
            ControlHelpers.SetAllowQuickCustomization(options, value, 486, 432);
        }

        /// <summary>
        /// Branches on the caller's keys: it sets ShortcutKeyDisplayString directly only when key1
        /// XOR key2 equals 89 (for example, 80 and 9 give 89); any other pair routes the text to
        /// UiHelpers2.SetItemHint instead.
        /// </summary>
        internal static void SetShortcutDisplayText(BarItem item, string text, int key1, int key2)
        {
            if ((key2 ^ key1) == 89)
            {
                item.ShortcutKeyDisplayString = text;
                return;
            }
            // Both key arguments are replaced here by the constant pair 897 and 977.
            UiHelpers2.SetItemHint(item, text, 897, 977);
        }

        internal static void ConfigurePopupEdit(PopupBaseEdit edit, int key1, int key2)
        {
            ComponentAccessors.CloseEditPopup(edit, 485, 437);
        }

        internal static DateTime ResolveFrameworkDate(int key1, int key2)
        {
            return ComponentAccessors.GetCurrentTime(885, 818);
        }

        /// <summary>
        /// Despite the method name, the two strings and the overwrite flag go straight to
        /// ControlHelpers.CopyFile.
        /// </summary>
        internal static void ApplyStringSetting(string sourceFileName, string destFileName, bool overwrite, int key1, int key2)
        {
            ControlHelpers.CopyFile(sourceFileName, destFileName, overwrite, 307, 299);
        }

        internal static SHA384 CreateSha384Hasher(string algorithmName, int key1, int key2)
        {
            return ControlHelpers.CreateSha384(algorithmName, 769, 889);
        }

        /// <summary>
        /// Takes no algorithm name and calls the unqualified CreateSha384 of this partial class,
        /// not CreateSha384Hasher above.
        /// </summary>
        internal static SHA384 CreateDefaultHasher(int key1, int key2)
        {
            return CreateSha384(40, 67);
        }

        internal static object GetResourceObject(ResourceManager manager, string name, int key1, int key2)
        {
            return UiHelpers2.GetResourceObject(manager, name, 348, 284);
        }

        /// <summary>
        /// Delegates to SetManagerForm, another member of this partial class.
        /// </summary>
        internal static void AttachBarManager(BarManager manager, Control form, int key1, int key2)
        {
            SetManagerForm(manager, form, 345, 346);
        }

        internal static void SetItemImage(BarItem item, Image image, int key1, int key2)
        {
            UiHelpers2.SetItemGlyph(item, image, 1012, 1007);
        }

        internal static TableLayoutControlCollection GetPanelControls(TableLayoutPanel panel, int key1, int key2)
        {
            return UiHelpers2.GetTableControls(panel, 101, 39);
        }

        /// <summary>
        /// Delegates to OpenManifestResource of this class; the Stream it returns goes back to the
        /// caller unchanged.
        /// </summary>
        internal static Stream OpenEmbeddedResource(Assembly assembly, string resourceName, int key1, int key2)
        {
            return OpenManifestResource(assembly, resourceName, 352, 368);
        }
    }
}
