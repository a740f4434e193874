using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using System.Runtime.InteropServices;
using System.Security;
using global::Ⴗ;
using CALVETO;
using System.ServiceModel;
using System.Xml.Linq;
using System.Reflection;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraBars.Alerter;

namespace WebLinkCollection
{
    public partial class CollectionView : DevExpress.XtraEditors.XtraForm, CALVETO.Localization.IComponentsPublisher, CALVETO.Framework.IMessages
    {
        [SecuritySafeCritical]
        static CollectionView()
        {
            Lucene.Net.Search.CachingWrapperFilter.Ⴄ();
        }

        public void FindPrev()
        {
            try
            {
                ForceInputWrited();
                string text1 = m_FindToolbar.FindText;
                if (Microsoft.WindowsAPICodePack.Shell.AeroGlassCompositionChangedEventArgs.Ⴓ(text1, 575, 614))
                {
                    return;
                }
                Control control1 = null;
                if (LastSelectedLinkView != null)
                {
                    control1 = LastSelectedLinkView.FocusedControl;
                }
                IEnumerable<Control> candidates = GetAllControls(control1, false);
                foreach (Control control2 in candidates)
                {
                    if (GoToCtrl(control2, text1, control1, false))
                    {
                        ShowFoundControl(control2, control1);
                        return;
                    }
                }
                foreach (Control control3 in GetNextControl(candidates, false))
                {
                    if (GoToCtrl(control3, text1, control1, false))
                    {
                        ShowFoundControl(control3, control1);
                        return;
                    }
                }
            }
            catch
            {
            }
        }
        private void ႳႰ()
        {
            Lucene.Net.Search.Spans.SpanWeight.Ⴍ(se, 610, 526);
        }
        private void ႨႣ(object sender, EventArgs e)
        {
            se.SetBounds(Microsoft.WindowsAPICodePack.Dialogs.TaskDialogRadioButton.Ⴍ(documentsTab, 938, 961) + 1, MS.WindowsAPICodePack.Internal.CoreHelpers.Ⴄ(documentsTab, 255, 154) + 1, Lucene.Net.Search.FuzzyQuery.Ⴄ(documentsTab, 506, 455) - 6, documentsTab.Height - 6);
        }
        private void ႨႼ(string name, string value)
        {
            crController.GetSettings().SetSetting(name, value, null);
        }
        private void ႳႥ()
        {
            try
            {
                Localization.PageEditorForm linkView1 = SelectedLinkView;
                if (linkView1 == null)
                {
                    return;
                }
                RichTextBox richTextBox1 = linkView1.FocusedControl as RichTextBox;
                if (richTextBox1 == null)
                {
                    return;
                }
                Font font1 = Microsoft.WindowsAPICodePack.Shell.SystemImageUpdatedEventArgs.Ⴄ(richTextBox1, 913, 961);
                if (font1 == null)
                {
                    font1 = global::Ⴗ.ႳႭ.ahs;
                }
                FontStyle style1 = font1.Style;
                if ((style1 & FontStyle.Bold) == FontStyle.Bold)
                {
                    style1 &= ~FontStyle.Bold;
                }
                else
                {
                    style1 |= FontStyle.Bold;
                }
                richTextBox1.SelectionFont = new Font(font1, style1);
                linkView1.pendingUpdate = true;
            }
            catch
            {
            }
        }
        private void ႳႠ()
        {
            try
            {
                Localization.PageEditorForm linkView1 = SelectedLinkView;
                if (linkView1 == null)
                {
                    return;
                }
                RichTextBox richTextBox1 = linkView1.FocusedControl as RichTextBox;
                if (richTextBox1 == null)
                {
                    return;
                }
                Font font1 = Microsoft.WindowsAPICodePack.Shell.SystemImageUpdatedEventArgs.Ⴄ(richTextBox1, 379, 299);
                if (font1 == null)
                {
                    font1 = global::Ⴗ.ႳႭ.ahs;
                }
                FontStyle style1 = font1.Style;
                if ((style1 & FontStyle.Italic) == FontStyle.Italic)
                {
                    style1 &= ~FontStyle.Italic;
                }
                else
                {
                    style1 |= FontStyle.Italic;
                }
                richTextBox1.SelectionFont = new Font(font1, style1);
                linkView1.pendingUpdate = true;
            }
            catch
            {
            }
        }
        private void ႳႨ()
        {
            try
            {
                Localization.PageEditorForm linkView1 = SelectedLinkView;
                if (linkView1 == null)
                {
                    return;
                }
                RichTextBox richTextBox1 = linkView1.FocusedControl as RichTextBox;
                if (richTextBox1 == null)
                {
                    return;
                }
                Font font1 = Microsoft.WindowsAPICodePack.Shell.SystemImageUpdatedEventArgs.Ⴄ(richTextBox1, 678, 758);
                if (font1 == null)
                {
                    font1 = global::Ⴗ.ႳႭ.ahs;
                }
                FontStyle style1 = font1.Style;
                if ((style1 & FontStyle.Underline) == FontStyle.Underline)
                {
                    style1 &= ~FontStyle.Underline;
                }
                else
                {
                    style1 |= FontStyle.Underline;
                }
                richTextBox1.SelectionFont = new Font(font1, style1);
                linkView1.pendingUpdate = true;
            }
            catch
            {
            }
        }
        private void ႳႷ()
        {
            try
            {
                Localization.PageEditorForm linkView1 = SelectedLinkView;
                if (linkView1 == null)
                {
                    return;
                }
                RichTextBox richTextBox1 = linkView1.FocusedControl as RichTextBox;
                if (richTextBox1 == null)
                {
                    return;
                }
                Font font1 = Microsoft.WindowsAPICodePack.Shell.SystemImageUpdatedEventArgs.Ⴄ(richTextBox1, 676, 756);
                if (font1 == null)
                {
                    font1 = global::Ⴗ.ႳႭ.ahs;
                }
                FontStyle style1 = font1.Style;
                if ((style1 & FontStyle.Strikeout) == FontStyle.Strikeout)
                {
                    style1 &= ~FontStyle.Strikeout;
                }
                else
                {
                    style1 |= FontStyle.Strikeout;
                }
                richTextBox1.SelectionFont = new Font(font1, style1);
                linkView1.pendingUpdate = true;
            }
            catch
            {
            }
        }
        private void ႳႣ()
        {
            try
            {
                Localization.PageEditorForm linkView1 = SelectedLinkView;
                if (linkView1 != null)
                {
                    RichTextBox richTextBox1 = linkView1.FocusedControl as RichTextBox;
                    if (richTextBox1 != null && global::Ⴗ.ႳႨႳ.Ⴐ(m_ShowImageCheckEdit, 564, 520) != null)
                    {
                        global::Ⴗ.ႳႭႼ.ႳႼႭ.Ⴓ(richTextBox1, (Color)global::Ⴗ.ႳႨႳ.Ⴐ(m_ShowImageCheckEdit, 612, 600), 591, 611);
                        linkView1.pendingUpdate = true;
                    }
                }
                m_ShowImageCheckEdit.EditValue = null;
            }
            catch
            {
            }
        }
        private void ႳႼ()
        {
            try
            {
                Localization.PageEditorForm linkView1 = SelectedLinkView;
                if (linkView1 != null)
                {
                    RichTextBox richTextBox1 = linkView1.FocusedControl as RichTextBox;
                    if (richTextBox1 != null && global::Ⴗ.ႳႨႳ.Ⴐ(m_BackColorEdit, 176, 140) != null)
                    {
                        if (Plugin.Ⴓ((Color)global::Ⴗ.ႳႨႳ.Ⴐ(m_BackColorEdit, 208, 236), Microsoft.WindowsAPICodePack.Shell.PropertySystem.SystemProperties.System.AppUserModel.Ⴄ(m_ShowImageCheck, 64, 74), 520, 593))
                        {
                            Microsoft.WindowsAPICodePack.Shell.PropertySystem.PropertySystemException.Ⴍ(richTextBox1, Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemContact.Ⴐ(richTextBox1, 125, 64), 198, 197);
                        }
                        else
                        {
                            richTextBox1.SelectionBackColor = (Color)m_BackColorEdit.EditValue;
                        }
                        linkView1.pendingUpdate = true;
                    }
                }
                m_BackColorEdit.EditValue = null;
            }
            catch
            {
            }
        }
        private void ႰႭ()
        {
            try
            {
                Localization.PageEditorForm linkView1 = SelectedLinkView;
                if (linkView1 == null)
                {
                    return;
                }
                RichTextBox richTextBox1 = linkView1.FocusedControl as RichTextBox;
                if (richTextBox1 == null)
                {
                    return;
                }
                global::Ⴗ.ႳႨႰ.Ⴍ(linkView1.contentEditor, crController.GetSettings().DisplayFont, 507, 475);
                global::Ⴗ.ႳႭႼ.ႳႼႭ.Ⴓ(linkView1.contentEditor, Lucene.Net.Search.BooleanScorer.ႤႼႳ.Ⴀ(linkView1.contentEditor, 49, 118), 460, 480);
                linkView1.contentEditor.SelectionBackColor = linkView1.contentEditor.BackColor;
                linkView1.pendingUpdate = true;
            }
            catch
            {
            }
        }
        private void ႰႤ()
        {
            try
            {
                Localization.PageEditorForm linkView1 = SelectedLinkView;
                if (linkView1 == null)
                {
                    return;
                }
                RichTextBox richTextBox1 = linkView1.FocusedControl as RichTextBox;
                if (richTextBox1 == null)
                {
                    return;
                }
                Lucene.Net.Search.Filter.Ⴓ(richTextBox1, 732, 747);
                linkView1.pendingUpdate = true;
            }
            catch
            {
            }
        }
        private void ႰႳ()
        {
            try
            {
                Localization.PageEditorForm linkView1 = SelectedLinkView;
                if (linkView1 == null)
                {
                    return;
                }
                RichTextBox richTextBox1 = linkView1.FocusedControl as RichTextBox;
                if (richTextBox1 == null)
                {
                    return;
                }
                global::Ⴗ.ႳႭႼ.Ⴐ(richTextBox1, 131, 128);
                linkView1.pendingUpdate = true;
            }
            catch
            {
            }
        }
        private void ႰႰ()
        {
            PageView pageView1 = currentPageView;
            if (pageView1 == null)
            {
                return;
            }
            if (!CALVETO.ScriptPad.Ⴄ(pageView1, 923, 931))
            {
                Point point1 = currentPageView.PointToScreen(new Point(Lucene.Net.Search.FuzzyQuery.Ⴄ(currentPageView, 939, 918), 0));
                this.Ⴈ(point1.X);
                ႳႰ();
            }
        }
        private void ႰႥ()
        {
            if (SelectedBox != null)
            {
                SelectedBox.Focus();
            }
        }
        private static bool ႤႥ(XtraTabPage page)
        {
            return (page is PageView);
        }
        private static IEnumerable<Control> ႤႠ(Control control)
        {
            if (control is DockableLinkView)
            {
                ((DockableLinkView)control).WriteData();
            }
            return ((IEnumerable)Lucene.Net.Search.FieldComparator.DocComparator.Ⴓ(control, 773, 885)).OfType<Control>();
        }
        private void ႷႭ(string name, string value)
        {
            crController.GetSettings().SetSetting(name, value, null);
        }
        private static IEnumerable<Control> ႤႨ(Control control)
        {
            if (control is DockableLinkView)
            {
                DockableLinkView view1 = (DockableLinkView)control;
                view1.GetCurrentLink().Dock = DockEnum.None;
                System.Action action1 = delegate
                {
                    view1.Dock = DockStyle.Fill;
                };
                Defer.BeginInvoke(action1);
            }
            return ((IEnumerable)Lucene.Net.Search.FieldComparator.DocComparator.Ⴓ(control, 959, 975)).OfType<Control>();
        }
        internal static Rectangle ႷႤ(DevExpress.XtraGrid.Views.Base.CustomDrawEventArgs args, int key1, int key2)
        {
            return args.Bounds;
        }
        internal static object ႷႳ(PropertyInfo property, object target, object[] index, int key1, int key2)
        {
            return property.GetValue(target, index);
        }
        internal static System.Windows.Media.GeneralTransform ႷႰ(System.Windows.Media.Visual visual, System.Windows.Media.Visual target, int key1, int key2)
        {
            return visual.TransformToVisual(target);
        }
        // Nested Types
        [StructLayout(LayoutKind.Sequential)]
        private struct ad
        {
            [MarshalAs(UnmanagedType.U4)]
            public uint Ⴍ;
            [MarshalAs(UnmanagedType.U4)]
            public uint Ⴄ;
            [SecuritySafeCritical]
            static ad()
            {
                Lucene.Net.Search.CachingWrapperFilter.Ⴄ();
            }
        }
    }


}
