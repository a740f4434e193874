/*
 * Provides static wrappers that pass a bar item, appearance options or a text pair to shared
 * helper classes, each adding a fixed pair of numbers. Also holds a nested matcher that checks
 * whether an OrgIndex's folder path equals one of two stored paths.
 */
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using CALVETO.Framework;
using CALVETO.Localization;
using App.Ui;

namespace CALVETO.Organizer
{
    public partial class OrgLocationControl : DevExpress.XtraEditors.XtraUserControl, IComponentsPublisher
    {
        internal static void SetBarItemText(BarItem item, string text, int key1, int key2)
        {
            ControlHelpers.SetItemCaption(item, text, 62, 112);
        }

        internal static void ApplyAppearanceOption(AppearanceOptions options, bool value, int key1, int key2)
        {
            ControlHelpers.ApplyAppearance(options, value, 540, 581);
        }

        internal static void ShowConfirmation(string text, string caption, bool flag, int key1, int key2)
        {
            ControlHelper.ApplyStringSetting(text, caption, flag, 486, 492);
        }

        internal static void ShowNotice(string text, string caption, int key1, int key2)
        {
            UiHelpers2.ApplyStringPair(text, caption, 49, 64);
        }

        /// <summary>
        /// Callers assign SourcePath and TargetPath from outside, then use the two match methods to
        /// test indexes against either path.
        /// </summary>
        private sealed class FolderPathMatcher
        {
            public ShellPathInfo SourcePath;
            public ShellPathInfo TargetPath;

            [System.Security.SecuritySafeCritical]
            static FolderPathMatcher()
            {
                // Runs once, before the matcher is first used, so the resolver is registered
                // before any matching happens.
                IMessagesExtensions.RegisterAssemblyResolver();
            }

            public bool MatchesSourcePath(OrgIndex index)
            {
                // Both sides are cast to PathInfo, so PathInfo's equality operator decides the
                // match rather than any comparison on ShellPathInfo.
                return (PathInfo)index.FolderPath == (PathInfo)SourcePath;
            }

            public bool MatchesTargetPath(OrgIndex index)
            {
                return (PathInfo)index.FolderPath == (PathInfo)TargetPath;
            }
        }
    }
}
