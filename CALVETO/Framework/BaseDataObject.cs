/*
 * Holds shared state for a data object: a message channel, a read-only flag and an error state.
 * Messages go through RaiseMessage to subscribers that attach through lock-free event accessors. A
 * change to ReadOnly is reported through OnPropertyChanged.
 */
using System.ComponentModel;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using CALVETO.Localization;
namespace CALVETO.Framework
{
    public partial class BaseDataObject: IDisposable, INotifyPropertyChanged, IMessages
    {
		public bool IsDisposed;
		public void Dispose()
		{
			Dispose(true);
			WinFormsLocalizationModule.LocalizeControl(this, 800, 862);
		}

        /// <summary>
        /// Событие появление сообщения об изменении объекта. 
        /// Сигнализирует о том, что объект изменился.
        /// </summary>
        private Action<MessageInfo> messageHandler; 
		/// <summary>
		/// Forwards the message only if some handler is attached. It is dropped when it is marked
		/// OneHandler and already Handled, or when it is marked OneLevel, whatever its Handled
		/// state.
		/// </summary>
		public virtual void RaiseMessage(MessageInfo info)
		{
			if (messageHandler == null) return;
			if (info.OneHandler && info.Handled) return;
			if (info.OneLevel) return;
			messageHandler(info);
		}
        public event Action<MessageInfo> EventRaiseMessage
        {
            add
            {
                Action<MessageInfo> oldEventRaiseMessage, newEventRaiseMessage;
                // Delegates are immutable, so Combine builds a new list. The compare-exchange
                // installs it only if no other thread swapped messageHandler since it was read,
                // and otherwise the loop retries.
                do
                {
                    oldEventRaiseMessage = messageHandler;
                    newEventRaiseMessage =  (Action<MessageInfo>)Delegate.Combine(oldEventRaiseMessage, value);
                } while (Interlocked.CompareExchange(ref messageHandler, newEventRaiseMessage, oldEventRaiseMessage) != oldEventRaiseMessage);
            }
            remove
            {
                Action<MessageInfo> oldEventRaiseMessage, newEventRaiseMessage;
                // Same retry loop as add, so a concurrent add or remove is never lost.
                do
                {
                    oldEventRaiseMessage = messageHandler;
                    newEventRaiseMessage = (Action<MessageInfo>)Delegate.Remove(oldEventRaiseMessage, value);
                } while (Interlocked.CompareExchange(ref messageHandler, newEventRaiseMessage, oldEventRaiseMessage) != oldEventRaiseMessage);
            }
        }

        /// <summary>
        /// Обьект разрешен для редактирования. 
        /// Используеться для определения доступен ли объект для редактирования или измнения.
        /// </summary>
        private bool readOnlyValue;
        public bool ReadOnly
        {
            get { return readOnlyValue; }
            set
            {
            	// Setting the same value raises no notification, so listeners see only real
            	// changes.
            	if (value == readOnlyValue) return;
                readOnlyValue = value;
                OnPropertyChanged("ReadOnly", false);
            }
        }

   		private bool disposed;

		/// <summary>
		/// Событие изменения состояния объекта. 
		/// Сигнализирует о том, что объект изменился.
		/// </summary>
		private PropertyChangedEventHandler propertyChangedHandler;

		/// <summary>
		/// Returns its argument unchanged, so overrides may substitute another value.
		/// </summary>
		protected virtual bool OnModified(bool value)
		{
            return value;
		}

		/// <summary>
		/// Содержит информацию о состоянии объекта.
		/// </summary>
		public ErrorStateInfo ErrorState;

    	private Control hostControl;
		/// <summary>
		/// Empty hook for subclasses to override.
		/// </summary>
		public virtual void OnAfterUpdating() { }
    }
}
