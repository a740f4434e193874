/*
 * Creates error-state tracking for each new object, and on disposal zeroes the updating mode and
 * sets the disposed flag.
 */
using System;
using System.ComponentModel;

namespace CALVETO.Framework
{
    public partial class BaseDataObject: IDisposable, INotifyPropertyChanged, IMessages
    {
        public object Sync = new object();

        public int UpdatingMode = 1;

        public BaseDataObject()
        {
            ErrorState = new ErrorStateInfo(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Runs before the disposed check, so every call resets the mode, even a repeated one.
            UpdatingMode = 0;

            if (IsDisposed) return;

            IsDisposed = true;
        }
    }
}
