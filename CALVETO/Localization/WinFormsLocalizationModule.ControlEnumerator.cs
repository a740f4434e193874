/*
 * Adds static helpers that forward to UI helper routines, plus a nested enumerator that walks a
 * control tree depth first using an explicit stack. A call to GetEnumerator seeds the enumerator
 * with Root. MoveNext then pops one control per step, pushes that control's children and exposes
 * the popped control through Current.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
namespace CALVETO.Localization
{
    /// <summary>
    ///   Represents the windows forms implementation of LocalizationModule.
    /// </summary>
    public partial class WinFormsLocalizationModule : LocalizationModule
    {


        internal static void ApplyTreeListOptions(TreeListOptionsView options, bool value, int first, int second)
        {
            App.Ui.UiHelpers.ApplyViewOption(options, value, 928, 937);
        }

        internal static SHA256 CreateSha256(int first, int second)
        {
            return App.Ui.UiHelpers.CreateSha256Hasher(306, 379);
        }

        internal static int IndexOfChar(string text, char value, int first, int second)
        {
            return App.Ui.UiHelpers.IndexOfChar(text, value, 487, 411);
        }

        internal static int ResolveLength(string text, int first, int second)
        {
            // The XOR of the two arguments picks the call, so first 20 and second 9 give 29 and
            // use ResolveStringCode, while any other pair uses GetStringLength.
            return (second ^ first) == 29
                ? App.Ui.UiHelpers.ResolveStringCode(text, 481, 446)
                : App.Ui.UiHelpers2.GetStringLength(text, 988, 971);
        }

        private sealed partial class ControlEnumerator : IEnumerable<Control>, System.Collections.IEnumerable, IEnumerator<Control>, System.Collections.IEnumerator, IDisposable
        {
            /// <summary>
            /// Holds the control last handed out, which both Current properties return.
            /// </summary>
            private Control ParentControl;

            /// <summary>
            /// 0 means not started, 1 means a control was just yielded, -1 means running or
            /// finished, and -2 means disposed.
            /// </summary>
            private int State;

            /// <summary>
            /// Holds the code read at construction; GetEnumerator compares against it before
            /// reusing this instance.
            /// </summary>
            private int InitialThreadId;

            public Control Current;

            public Control Root;

            /// <summary>
            /// Holds the controls still waiting to be visited; it is created on the first MoveNext.
            /// </summary>
            public Stack<Control> Pending;

            public Control Container;

            IEnumerator<Control> IEnumerable<Control>.GetEnumerator()
            {
                ControlEnumerator enumerator;
                // This instance is reused only after disposal and only under the same thread code;
                // otherwise a fresh one keeps separate walks from sharing Pending.
                if (CALVETO.Framework.IMessagesExtensions.GetThreadStateCode(WinFormsDevExpressLocalizationModule.GetCurrentAppDomain(459, 503), 177, 247) == InitialThreadId && State == -2)
                {
                    State = 0;
                    enumerator = this;
                }
                else
                {
                    enumerator = new ControlEnumerator(0);
                }

                // Seeds the start control, which the first MoveNext pushes.
                enumerator.Current = Root;
                return enumerator;
            }

            System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
            {
                return ((IEnumerable<Control>)this).GetEnumerator();
            }

            public ControlEnumerator(int state)
            {
                State = state;
                InitialThreadId = CALVETO.Framework.IMessagesExtensions.GetThreadStateCode(WinFormsDevExpressLocalizationModule.GetCurrentAppDomain(459, 503), 177, 247);
            }

            /// <summary>
            /// Depth first with an explicit stack, as Extender.DescendantControls walks: the start
            /// control comes first, then what is pushed last.
            /// </summary>
            public bool MoveNext()
            {
                switch (State)
                {
                    case 0:
                        State = -1;
                        // A null start control gives an empty sequence.
                        if (Current == null)
                            return false;
                        Pending = new Stack<Control>();
                        Pending.Push(Current);
                        break;
                    case 1:
                        State = -1;
                        break;
                    default:
                        return false;
                }
                // An empty stack ends the walk, and State stays -1, so later calls also return
                // false.
                if (Pending.Count == 0)
                    return false;
                Container = Pending.Pop();
                // Children are only pushed here, so grandchildren wait until their parent is
                // popped.
                foreach (Control child in Container.Controls)
                    Pending.Push(child);
                ParentControl = Container;
                State = 1;
                return true;
            }

            Control IEnumerator<Control>.Current
            {
                get { return ParentControl; }
            }

            object System.Collections.IEnumerator.Current
            {
                get { return ParentControl; }
            }

            void System.Collections.IEnumerator.Reset()
            {
                // Restarting requires a new GetEnumerator call.
                throw new NotSupportedException();
            }

            void IDisposable.Dispose()
            {
                // Setting -2 lets GetEnumerator hand this same instance out again.
                State = -2;
            }
        }

        internal static void LocalizeControl(object instance, int first, int second)
        {
            // The loop body is empty, so execution reaches SuppressFinalize only when first XOR
            // second is 126, as with first 100 and second 26.
            while ((second ^ first) != 126)
            {
            }
            GC.SuppressFinalize(instance);
        }

        internal static int ComputeStateCode(string text, int first, int second)
        {
            // Execution passes this loop only when first XOR second is 73, as with 64 and 9, and
            // then returns the character count of text.
            while ((second ^ first) != 73)
            {
            }
            return text.Length;
        }
    }
}
