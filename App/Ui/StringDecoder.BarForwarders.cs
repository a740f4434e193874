/*
 * Each method hands its real arguments to a helper in UiHelpers, UiHelpers2, ControlHelpers,
 * ControlHelper or the framework accessors and returns any result unchanged. Every method except
 * NormalizeFileName ignores its own key1 and key2 and passes the helper a fixed pair of integers
 * instead. NormalizeFileName reads both keys to choose which helper handles the name. No state is
 * shared, so the methods can be called in any order.
 */
using System;
using System.Text;

namespace App.Ui
{
    internal sealed partial class StringDecoder
    {
        internal static void ApplySkin(DevExpress.LookAndFeel.UserLookAndFeel lookAndFeel, string skinName, int key1, int key2)
        {
            UiHelpers.SetSkinName(lookAndFeel, skinName, 407, 432);
        }

        /// <summary>
        /// The point is passed on by reference, so any change the helper makes to it reaches the
        /// caller's variable.
        /// </summary>
        internal static int ComputeHitIndex(ref System.Drawing.Point point, int key1, int key2)
        {
            return UiHelpers2.GetPointY(ref point, 563, 549);
        }

        internal static StringBuilder AppendPadded(StringBuilder builder, int index, char value, int key1, int key2)
        {
            return ControlHelpers.InsertChar(builder, index, value, 647, 746);
        }

        internal static DevExpress.XtraBars.BarOptions GetBarOptions(DevExpress.XtraBars.Bar bar, int key1, int key2)
        {
            return UiHelpers2.GetBarOptions(bar, 126, 70);
        }

        internal static void ApplyBarOptions(DevExpress.XtraBars.BarOptions options, bool value, int key1, int key2)
        {
            UiHelpers.SetBarOptionFlag(options, value, 387, 480);
        }

        internal static void ApplyBarLayout(DevExpress.XtraBars.BarOptions options, bool value, int key1, int key2)
        {
            ControlHelper.SetDisableCustomization(options, value, 893, 818);
        }

        internal static DevExpress.XtraTreeList.Nodes.TreeListNode GetNodeFromEvent(DevExpress.XtraTreeList.NodeEventArgs args, int key1, int key2)
        {
            return UiHelpers.GetNode(args, 252, 240);
        }

        internal static bool IsNodeSelectable(DevExpress.XtraTreeList.Nodes.TreeListNode node, int key1, int key2)
        {
            return UiHelpers2.ReadNodeState(node, 917, 927);
        }

        internal static System.Reflection.Assembly LoadAssemblyForType(System.Type type, int key1, int key2)
        {
            return ControlHelpers.GetTypeAssembly(type, 518, 614);
        }

        internal static object CreateFromHandle(nint handle, System.Type type, int key1, int key2)
        {
            return UiHelpers2.GetTypedObjectFromUnknown(handle, type, 186, 243);
        }

        internal static System.Security.Cryptography.MD5 ComputeMd5(string text, int key1, int key2)
        {
            return UiHelpers.CreateMd5FromText(text, 29, 49);
        }

        internal static string NormalizeFileName(string fileName, int key1, int key2)
        {
            // Only the XOR of the two keys matters. For example, key1 5 and key2 10 give 15 and
            // reach the first ChangeCase call, while equal keys give 0 and fall to the default.
            switch (key2 ^ key1)
            {
                case 15:
                    return UiHelpers.ChangeCase(fileName, 961, 950);
                case 16:
                    return CALVETO.Framework.ComponentAccessors.GetNormalizedName(fileName, 136, 223);
                case 17:
                    return UiHelpers.ChangeCase(fileName, 193, 185);
                default:
                    // Path.GetFileName keeps only the text after the last directory separator, so
                    // "logs/run.txt" becomes "run.txt", and null stays null.
                    return System.IO.Path.GetFileName(fileName);
            }
        }

        internal static int GetHandleState(nint handle, int key1, int key2)
        {
            return UiHelpers2.ConvertIntPtrToInt(handle, 456, 504);
        }

        internal static void AttachToolTip(DevExpress.XtraEditors.Container.EditorContainer container, DevExpress.Utils.ToolTipController controller, int key1, int key2)
        {
            UiHelpers.SetToolTipController(container, controller, 395, 505);
        }

        internal static bool TryReadValue(string text, ref int value, int key1, int key2)
        {
            // The value is passed by reference, so the caller sees whatever the helper writes to
            // it, and the returned flag comes straight from the helper.
            return UiHelpers.TryParseInt(text, ref value, 570, 572);
        }
    }
}
