/*
 * Tracks a modified flag, raises property-change notifications and routes message events to a
 * hosting control. OnPropertyChanged sets the flag through Modified, which passes real changes to
 * OnModified, then notifies subscribers held in a delegate field updated without locks.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;

namespace CALVETO.Framework {
  public partial class BaseDataObject : IDisposable, INotifyPropertyChanged, IMessages {

    public bool Modified {
      get { return disposed; }
      set {
        // Returning early on an unchanged value means OnModified runs only on real transitions.
        if (value == disposed)
          return;
        disposed = OnModified(value);
      }
    }

    #region INotifyPropertyChanged Members

    public event PropertyChangedEventHandler PropertyChanged {
      add {
        PropertyChangedEventHandler current = propertyChangedHandler;
        PropertyChangedEventHandler previous;
        // If another thread replaced the handler meanwhile, CompareExchange returns that newer
        // delegate and the loop retries with it.
        do {
          previous = current;
          PropertyChangedEventHandler combined = (PropertyChangedEventHandler)Delegate.Combine(previous, value);
          current = Interlocked.CompareExchange(ref propertyChangedHandler, combined, previous);
        } while (current != previous);
      }
      remove {
        PropertyChangedEventHandler current = propertyChangedHandler;
        PropertyChangedEventHandler previous;
        do {
          previous = current;
          PropertyChangedEventHandler reduced = (PropertyChangedEventHandler)Delegate.Remove(previous, value);
          current = Interlocked.CompareExchange(ref propertyChangedHandler, reduced, previous);
        } while (current != previous);
      }
    }

    public virtual void OnPropertyChanged(string name, bool modify) {
      // OR-assignment only sets the flag; passing false leaves an existing true.
      Modified |= modify;
      // While UpdatingMode is non-zero the flag still changes but no event is raised.
      if (UpdatingMode == 0 && propertyChangedHandler != null && name != null)
        propertyChangedHandler(this, new PropertyChangedEventArgs(name));
    }

    #endregion

    #region IMessages Members
    public Control View {
      get { return hostControl; }
      set {
        if (value == hostControl)
          return;
        // Detaching from the old control first keeps the message event wired only to the current
        // view.
        IMessages oldMessages = hostControl as IMessages;
        if (oldMessages != null)
          this.EventRaiseMessage -= oldMessages.RaiseMessage;
        hostControl = value;
        IMessages newMessages = hostControl as IMessages;
        if (newMessages != null)
          this.EventRaiseMessage += newMessages.RaiseMessage;
      }
    }
    #endregion

  }
}
