/*
 * Static forwarders: each method passes its arguments, along with a fixed pair of integer
 * constants, to one method of ControlHelpers, UiHelpers, UiHelpers2, ComponentAccessors or the
 * other part of this partial class, and returns that result unchanged. Every method except
 * IsSupportedName ignores its own check1 and check2. No state is kept.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;
using DevExpress.XtraEditors;
using CALVETO.Framework;

namespace App.Ui
{
    internal sealed partial class ControlHelper
    {
        static internal void DetachControlHandler(Control control, EventHandler handler, int check1, int check2)
        {
            ControlHelpers.DetachControlHandler(control, handler, 131, 167);
        }

        /// <summary>
        /// The branch depends on the check pair. If check1 XOR check2 equals 96, for example 100
        /// and 4 (1100100 ^ 0000100 = 1100000), the result comes from UiHelpers.IsBlank. Any other
        /// pair falls through to FileExists.
        /// </summary>
        static internal bool IsSupportedName(string name, int check1, int check2)
        {
            if ((check2 ^ check1) == 96)
                return UiHelpers.IsBlank(name, 217, 186);
            // FileExists is declared in the other part of this partial class.
            return FileExists(name, 109, 70);
        }

        static internal TreeListNode GetHitNode(TreeListHitInfo hitInfo, int check1, int check2)
        {
            return UiHelpers.GetHitNode(hitInfo, 747, 746);
        }

        static internal bool CompareDates(DateTime first, DateTime second, int check1, int check2)
        {
            return UiHelpers2.IsEarlierThan(first, second, 223, 199);
        }

        static internal System.Collections.IEnumerator GetNodeEnumerator(TreeListNodes nodes, int check1, int check2)
        {
            return UiHelpers2.GetNodeEnumerator(nodes, 631, 591);
        }

        static internal void DetachPopupClosing(PopupBaseEdit edit, CancelEventHandler handler, int check1, int check2)
        {
            ControlHelpers.SubscribeQueryPopUp(edit, handler, 180, 162);
        }

        static internal IntPtr GetMainWindowHandle(Process process, int check1, int check2)
        {
            return UiHelpers.GetMainWindowHandle(process, 29, 11);
        }

        static internal void DetachEditHandler(BaseEdit edit, EventHandler handler, int check1, int check2)
        {
            ComponentAccessors.AddEditValueChangedHandler(edit, handler, 999, 991);
        }

        /// <summary>
        /// Returns whatever UiHelpers2.GetRequestingAssembly gives for the same args.
        /// </summary>
        static internal Assembly ResolveAssembly(ResolveEventArgs args, int check1, int check2)
        {
            return UiHelpers2.GetRequestingAssembly(args, 754, 725);
        }

        static internal PopupContainerEdit GetOwnerEdit(PopupContainerControl control, int check1, int check2)
        {
            return UiHelpers2.GetOwnerEdit(control, 385, 479);
        }

        static internal void ScaleContainer(ContainerControl container, SizeF size, int check1, int check2)
        {
            // SetAutoScaleSize is also declared in the other part of this partial class. The size
            // argument is passed through as given.
            SetAutoScaleSize(container, size, 637, 520);
        }

        static internal void FreeWindowHandle(IntPtr handle, int check1, int check2)
        {
            ComponentAccessors.FreeCoTaskMemory(handle, 654, 766);
        }

        static internal string ComposeText(string first, string second, int check1, int check2)
        {
            return UiHelpers.ConcatStrings(first, second, 729, 676);
        }

        static internal Thread CreateWorkerThread(int check1, int check2)
        {
            // No thread is passed in. The returned Thread is whatever
            // ControlHelpers.GetCurrentThread yields.
            return ControlHelpers.GetCurrentThread(1004, 902);
        }
    }
}
