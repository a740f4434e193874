/*
 * A binding list that keeps a modified flag and raises PropertyChanged only while UpdatingMode is
 * zero. Any list change marks it modified, and disposing sets UpdatingMode to zero and flags it
 * disposed.
 */
using System;
using System.ComponentModel;

namespace CALVETO.Framework
{
    public partial class BaseDataList<T> : BindingList<T>, IDisposable, INotifyPropertyChanged, IMessages, IModifiable
    {
        public bool Modified
        {
            get{return isModified;}
            set
            {
                // OnModified runs only when the flag would change, and the stored flag is whatever
                // OnModified returns, which need not equal value.
                if (value != isModified)
                {
                    isModified = OnModified(value);
                }
            }
        }

        // Implement INotifyPropertyChanged interface.
        public event PropertyChangedEventHandler PropertyChanged
        {
            add { propertyChangedHandler += value; }
            remove { propertyChangedHandler -= value; }
        }

        // Create the OnPropertyChanged method to raise the event.
        public virtual void OnPropertyChanged(string name, bool modify)
        {
            // OR-assignment means passing modify=false never clears an existing modified state.
            Modified |= modify;
            // Any nonzero UpdatingMode, including the default of 1, suppresses the event.
            if(UpdatingMode == 0 && propertyChangedHandler != null && name != null)
                propertyChangedHandler(this, new PropertyChangedEventArgs(name));
        }

        public int UpdatingMode = 1;

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public BaseDataList()
        {
            ErrorState = new ErrorStateInfo(this);
        }

        // Implement the Dispose method.
        protected virtual void Dispose(bool disposing)
        {
            UpdatingMode = 0;
            this.IsDisposed = true;
        }

        protected override void OnListChanged(ListChangedEventArgs e)
        {
            // Modified is set before base raises ListChanged, so subscribers already see it as
            // true.
            Modified = true;
            base.OnListChanged(e);
        }
    }
}
