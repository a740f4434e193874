/*
 * Routes stream, status, editor, formatting and layout calls to helper methods, with each wrapper
 * taking a key and check pair after its real arguments. All wrappers except SetControlName ignore
 * the incoming pair and pass a fixed pair of their own, so callers' values have no effect on them.
 * SetControlName is the only method whose behaviour depends on the pair it receives.
 */
namespace App.Ui
{
    internal sealed partial class UiHelpers2
    {
        internal static void CopyStream(System.IO.Stream source, System.IO.Stream destination, int key, int check)
        {
            UiHelpers.CopyStream(source, destination, 351, 379);
        }

        internal static void ReportStatus(string text, int key, int check)
        {
            ControlHelpers.ReportStatus(text, 303, 257);
        }

        internal static byte[] GetKeyBytes(System.Reflection.AssemblyName assemblyName, int key, int check)
        {
            return ControlHelpers.GetKeyBytes(assemblyName, 328, 383);
        }

        internal static void BindEditValue(DevExpress.XtraEditors.BaseEdit edit, object value, int key, int check)
        {
            // The wrapper name and its target differ: the edit and value go straight to
            // SetEditValue, with no extra step in between.
            UiHelpers.SetEditValue(edit, value, 597, 627);
        }

        internal static DevExpress.LookAndFeel.UserLookAndFeel GetLookAndFeel(DevExpress.XtraEditors.XtraScrollableControl control, int key, int check)
        {
            return GetLookAndFeel2(control, 187, 134);
        }

        internal static bool CompareSpans(System.TimeSpan first, System.TimeSpan second, int key, int check)
        {
            return ControlHelpers.CompareSpans(first, second, 379, 326);
        }

        internal static void RaisePropertyChanged(System.ComponentModel.PropertyChangedEventHandler handler, object sender, System.ComponentModel.PropertyChangedEventArgs args, int key, int check)
        {
            ControlHelper.RaisePropertyChanged(handler, sender, args, 144, 174);
        }

        internal static string FormatMessage(string format, object[] args, int key, int check)
        {
            return ControlHelper.FormatString(format, args, 460, 453);
        }

        internal static void SetControlName(System.Windows.Forms.Control control, string name, int key, int check)
        {
            // The XOR of the pair picks the path. For example, key 100 and check 23 give 115, so
            // the name is assigned directly. Any other result hands the control and name to
            // SetControlText, along with that method's own fixed pair.
            if ((check ^ key) == 115)
            {
                control.Name = name;
            }
            else
            {
                SetControlText(control, name, 919, 990);
            }
        }

        internal static void SetPopupEnabled(DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit item, bool value, int key, int check)
        {
            // Despite the wrapper's name, the flag is passed unchanged to SetPopupMinSizeUsage.
            CALVETO.Framework.ComponentAccessors.SetPopupMinSizeUsage(item, value, 843, 831);
        }

        internal static System.Windows.Forms.Control GetToolTipControl(DevExpress.Utils.ToolTipControllerEventArgsBase args, int key, int check)
        {
            return ControlHelper.GetSelectedControl(args, 87, 121);
        }

        internal static void ResizeControl(System.Windows.Forms.Control control, System.Drawing.Size size, int key, int check)
        {
            ControlHelpers.SetSize(control, size, 811, 834);
        }

        internal static void ApplyControlLayout(System.Windows.Forms.Control control, int value, int key, int check)
        {
            // Despite the wrapper's name, the integer is passed unchanged to SetTabIndex.
            SetTabIndex(control, value, 489, 394);
        }
    }
}
