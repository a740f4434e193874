/*
 * A BindingList<T> that adds a message-forwarding event, a read-only flag that reports its
 * changes, and state for modification tracking, sorting, error info, disposal and a synchronizing
 * control. Messages sent to RaiseMessage reach the handlers attached through EventRaiseMessage
 * unless the MessageInfo flags block them. Handlers are added and removed without locks.
 */
using System;
using System.ComponentModel;
using System.Security.Cryptography;
using System.Threading;
using System.Windows.Forms;
using CALVETO.Localization;

namespace CALVETO.Framework {
    public partial class BaseDataList<T> : BindingList<T>, IDisposable, INotifyPropertyChanged, IMessages, IModifiable {
        #region
        public const int EventID_BeforeMoveItem = 838278;
        public const int EventID_AfterMoveItem = 838279;
        #endregion

        #region IMessages Members
        Action<CALVETO.Framework.MessageInfo> messageHandler;
        /// <summary>
        /// Calls every attached handler through the one combined delegate. It returns early when no
        /// handler is attached, when OneHandler is set and the message is already Handled, or
        /// whenever OneLevel is set.
        /// </summary>
        public virtual void RaiseMessage(CALVETO.Framework.MessageInfo info) {
            #region Preconditions
            #endregion
            if (messageHandler == null)
                return;
            if (info.OneHandler && info.Handled)
                return;
            if (info.OneLevel)
                return;
            messageHandler(info);
        }
        public event Action<CALVETO.Framework.MessageInfo> EventRaiseMessage {
            add {
                #region Preconditions
                #endregion
                // Combines against a snapshot and stores the result only if messageHandler still
                // equals that snapshot. If another thread changed it meanwhile, CompareExchange
                // returns the newer value and the loop retries, so no concurrent subscription is
                // lost.
                Action<CALVETO.Framework.MessageInfo> current = messageHandler;
                Action<CALVETO.Framework.MessageInfo> previous;
                do {
                    previous = current;
                    Action<CALVETO.Framework.MessageInfo> combined = (Action<CALVETO.Framework.MessageInfo>)Delegate.Combine(previous, value);
                    current = Interlocked.CompareExchange(ref messageHandler, combined, previous);
                } while (current != previous);
            }
            remove {
                #region Preconditions
                #endregion
                // Uses the same retry loop with Delegate.Remove. Removing a handler that is not
                // attached leaves the chain unchanged.
                Action<CALVETO.Framework.MessageInfo> current = messageHandler;
                Action<CALVETO.Framework.MessageInfo> previous;
                do {
                    previous = current;
                    Action<CALVETO.Framework.MessageInfo> reduced = (Action<CALVETO.Framework.MessageInfo>)Delegate.Remove(previous, value);
                    current = Interlocked.CompareExchange(ref messageHandler, reduced, previous);
                } while (current != previous);
            }
        }
        #endregion

        #region ITransactable Members
        public object Sync { 
            get { 
                #region Preconditions
                #endregion
                // Returns the collection's own SyncRoot, so code locking on Sync shares the lock
                // used by ICollection consumers.
                return ((System.Collections.ICollection)this).SyncRoot; } }
        #endregion

        #region IUpdatable Members
        public virtual void OnAfterUpdating() {
            #region Preconditions
            #endregion
        }
        #endregion

        #region IReadOnly Members
        bool isReadOnly;
        public bool ReadOnly { 
            get {
                #region Preconditions
                #endregion
                return isReadOnly;
            } 
            set {
                #region Preconditions
                #endregion
                // Setting the current value returns early, so the change notification fires only
                // on an actual change.
                if(value == isReadOnly)
                    return;
                isReadOnly = value;
                OnPropertyChanged(WinFormsLocalizationModule.GetLocalizedString(1938005747), false);
            } 
        }
        #endregion

        #region IModifiable Members
        bool isModified;
        int changeCounter;
        /// <summary>
        /// Returns value unchanged here. Overrides can substitute another result.
        /// </summary>
        protected virtual bool OnModified(bool value) {
            #region Preconditions
            #endregion
            return value;
        }
        #endregion

        #region ISortable Members
        public Func<T, T, int> SortComparator;
        #endregion
        #region INotifyPropertyChanged Members
        PropertyChangedEventHandler propertyChangedHandler;
        #endregion

        #region Hints

        public ErrorStateInfo ErrorState;
        public bool IsDisposed;

        #region Collection accessor

        Control syncControl;

        #endregion


        #endregion
        #region GetGuid
        /// <summary>
        /// Because this static field is in a generic class, there is one instance per closed type
        /// argument, not one shared by every BaseDataList.
        /// </summary>
        static SHA1 hashAlgorithm;
        #endregion
    }
}
