/*
 * Runs deferred work on the thread that owns a Control, found by an integer id in a static
 * registry. Post queues callbacks in a normal and a low queue, and TimerScan registers periodic
 * callbacks that have an end time. A Windows Forms timer drains both every 27 ms on that thread.
 * Each tick runs at most one live queued callback, preferring the normal queue, then walks the
 * periodic list, then raises the Timer event. Invoke and BeginInvoke instead marshal a callback
 * directly through the control. Overloads without an id use a per-thread current instance, set by
 * the constructor or AttachToInstance, so a worker thread must attach first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Threading;

namespace CALVETO
{
  /// <summary>
  /// An instance must be created on the thread whose message loop should run the callbacks, since
  /// its timer and window handle belong to that thread.
  /// </summary>
  public class Defer : Control
  {
    public enum Priority : int { Normal = 0, Low = 1 }

    private class QueuedAction
    {
      /// <summary>
      /// Counter for generated ids, shared by queued and periodic entries and only incremented
      /// under _lst_locker; starting at long.MinValue keeps generated ids negative, apart from
      /// positive caller ids.
      /// </summary>
      public static long  NextId = long.MinValue;

      public long       Id = 0;
      public Action     Callback = null;
      /// <summary>
      /// Cleared when a later Post uses the same non-zero id; the entry stays queued and is dropped
      /// unrun when a tick dequeues it.
      /// </summary>
      public bool       IsPending = true;
    }

    private class ScheduledAction
    {
      public long       Id = 0;
      public Action     Callback = null;
      /// <summary>
      /// DueTime is when the scan ends; NextDueTime is the earliest time of its next run.
      /// </summary>
      public DateTime   DueTime;
      public DateTime   NextDueTime;
      public TimeSpan   Period;
      /// <summary>
      /// Set before the first run; an entry past DueTime is removed only once this is true, so each
      /// scan runs at least once.
      /// </summary>
      public bool       HasRun;
    }

    /// <summary>
    /// One lock for all instances, guarding the registry, the queues and the periodic lists.
    /// </summary>
    private readonly static object _lst_locker = new object();
    private static Dictionary<Int32, Defer> _instances = new Dictionary<Int32, Defer>();
    /// <summary>
    /// Per thread, so each thread can target a different instance; 0 means none and makes the
    /// parameterless Post, Invoke and BeginInvoke overloads return without effect.
    /// </summary>
    [ThreadStatic] internal static volatile Int32 CurrentInstance;

    private readonly System.Windows.Forms.Timer  _timer;
    private volatile Action                      _on_timer = null;
    private readonly Queue<QueuedAction>         _def_list;
    private readonly Queue<QueuedAction>         _def_list_low;
    private readonly List<ScheduledAction>       _commons;
    private bool                                 _disposed = false;



    /// <summary>
    /// Loops only while the entry just dequeued was superseded, so one tick skips dead entries and
    /// still runs at most one live one. Example: Post(A, 5) then Post(B, 5) leaves A not pending;
    /// the first pass dequeues A, skips it, finds the low queue empty and loops, and the second
    /// pass dequeues and runs B. An exception from a queued callback is swallowed and ends the
    /// loop.
    /// </summary>
    private void _LocTimerTick( object a, EventArgs b )
    {
      QueuedAction action = null;
      do
      {
        try
        {
          action = null;

          // 1. Invoke or ThreadPool: die wichtgsten zuerst:
          if ( _def_list.Count > 0 ) { lock ( _lst_locker ) { action = _def_list.Dequeue(); } }
          if ( action != null && action.IsPending ) action.Callback();
          else
          {
            // Also reached when the normal entry was superseded, so a low entry can run in the
            // same pass.
            if ( _def_list_low.Count > 0 ) { lock ( _lst_locker ) { action = _def_list_low.Dequeue(); } }
            if ( action != null && action.IsPending ) action.Callback();
          }

          // 3. DateTime mit State.
          // Periodische Rufen:
          if ( _commons.Count > 0 )
          {
            DateTime now = DateTime.UtcNow;

            ScheduledAction expired = null;
            int lst_i = 0;
            int lst_count = _commons.Count;
            while ( lst_i < lst_count ) { // lst_count < _commons.Count bedeutet - wenn in Laufe onTimer() eine neue Taska bekommt - wird es zum Bearbeiten in Nachster Mall genommen.
              // Guards against the list having shrunk during an earlier callback, for example
              // through TimerScan replacing an entry.
              if ( lst_i < _commons.Count )
              {
                ScheduledAction common;
                lock ( _lst_locker ) common = _commons[lst_i];
                // Example: time_to 100 ms and period 500 ms; at 100 ms the entry is due but has
                // not run, so it is kept; at 500 ms it runs once, and the next pass removes it.
                // Only the last expired entry found is removed per pass; others go on later
                // passes.
                if ( now >= common.DueTime && common.HasRun ) expired = common;
                else if ( now >= common.NextDueTime ) {
                  // Counted from now rather than from the old due time, so a late tick shifts the
                  // schedule instead of causing catch-up runs.
                  common.NextDueTime = now.Add( common.Period );
                  try
                  {
                    common.HasRun = true;
                    common.Callback();
                  }
                  catch
                  {
                  }
                }
              }
              lst_i++;
            }
            if ( expired != null ) _commons.Remove( expired );
          }
        }
        catch
        {
        }
      }
      while ( action != null && !action.IsPending );

      if ( _on_timer != null ) _on_timer();
    }








    private Defer()
    {
      // The timer starts enabled, but nothing handles its ticks until the public constructor
      // attaches one.
      _timer = new System.Windows.Forms.Timer { Enabled = true, Interval = 27 };

      _def_list = new Queue<QueuedAction>();
      _def_list_low = new Queue<QueuedAction>();
      _commons = new List<ScheduledAction>();
    }


    public Defer( Int32 instance ) : this()
    {
      // Replaces any instance already registered under the same id.
      lock ( _lst_locker ) _instances[instance] = this;

      // The constructing thread becomes attached, so its parameterless calls target this instance.
      CurrentInstance = instance;

      _timer.Tick += _LocTimerTick;

      // A handle is needed before Control.Invoke and BeginInvoke can marshal calls to this thread.
      CreateHandle();
    }



    protected override void Dispose( bool disposing )
    {
      if ( !_disposed )
      {
        // Queued and periodic entries are discarded without running.
        lock ( _lst_locker )
        {
          _def_list.Clear();
          _def_list_low.Clear();
          _commons.Clear();

          _on_timer = null;
          // The entry is found by its value, so it is removed whichever thread calls Dispose.
          foreach ( var key in _instances.Where( p => p.Value == this ).Select( p => p.Key ).ToList() ) _instances.Remove( key );
          _timer.Dispose();

          // Only the calling thread's attachment is reset; other threads keep their id, which no
          // longer resolves unless an instance is registered under it again.
          if ( !_instances.ContainsKey( CurrentInstance ) ) CurrentInstance = 0;
        }

        _disposed = true;
      }

      base.Dispose( disposing );
    }





    
    
    
    



    /// <summary>
    /// Handlers go to the instance the calling thread is attached to; with none, add and remove are
    /// ignored.
    /// </summary>
    public static event Action Timer
    {
      add
      {
        Defer _this;
        lock ( _lst_locker ) 
        {
          _this = _instances.ContainsKey( CurrentInstance ) ? _instances[CurrentInstance] : null;
          if ( _this != null )_this._on_timer += value;
        }
      }
      remove
      {
        Defer _this;
        lock ( _lst_locker ) 
        {
          _this = _instances.ContainsKey( CurrentInstance ) ? _instances[CurrentInstance] : null;
          if ( _this != null )_this._on_timer -= value;
        }
      }
    }


    public static void AttachToInstance( Int32 instance )
    {
      CurrentInstance = instance;
    }



    /// <summary>
    /// Returns silently for id 0 or an unknown id. A non-zero action_id supersedes any pending
    /// entry with that id in both queues, whatever the priority, so only the latest post runs; id 0
    /// never supersedes anything and gets a generated id.
    /// </summary>
    public static void Post( Int32 instance_id, Action action, long action_id = 0, Defer.Priority priority = Priority.Normal )
    {
      if ( instance_id == 0 ) return;

      Func<QueuedAction, bool> _LocPred = x => x.Id == action_id && x.IsPending;
      lock ( _lst_locker )
      {
        Defer _this = _instances.ContainsKey( instance_id ) ? _instances[instance_id] : null;
        if ( _this == null ) return;

        if ( action_id != 0 ) 
        {
          var already = _this._def_list.FirstOrDefault( _LocPred );
          if ( already != null ) { already.IsPending = false; }
        }
        if ( action_id != 0 ) 
        {
          var already = _this._def_list_low.FirstOrDefault( _LocPred );
          if ( already != null ) { already.IsPending = false; }
        }
        Queue<QueuedAction> def_list = priority == Priority.Normal ? _this._def_list : _this._def_list_low;
        def_list.Enqueue( new QueuedAction() { Id = action_id != 0 ? action_id : QueuedAction.NextId++, Callback = action } );
      }

    }
    public static void PostLow( Action action, long action_id = 0 )
    {
      Defer.Post( CurrentInstance, action, action_id, Defer.Priority.Low );
    }
    public static void Post( Action action, long action_id = 0 )
    {
      Defer.Post( CurrentInstance, action, action_id, Defer.Priority.Normal );
    }
    public static void PostLow( Int32 instance_id, Action action, long action_id = 0 )
    {
      Defer.Post( instance_id, action, action_id, Defer.Priority.Low );
    }






    private void LocBeginInvoke ( Action action ) { action(); }
    /// <summary>
    /// Wraps the callback for Control.BeginInvoke, which runs it on the control's thread; returns
    /// null instead of an IAsyncResult when no instance matches.
    /// </summary>
    public static IAsyncResult BeginInvoke( Int32 instance_id, Action action )
    {
      if ( instance_id == 0 ) return null;


      Defer _this;
      lock ( _lst_locker ) _this = _instances.ContainsKey( instance_id ) ? _instances[instance_id] : null;
      if ( _this == null ) return null;
      Action<Action> del = new Action<Action>( _this.LocBeginInvoke );
      return _this.BeginInvoke( del, new object[] { action } );
    }
    public static void BeginInvoke( Action action )
    {
      if ( CurrentInstance == 0 ) return;
      BeginInvoke( CurrentInstance, action );
    }
    /// <summary>
    /// Blocks until the callback has run on the control's thread.
    /// </summary>
    public static void Invoke( Int32 instance_id, Action action )
    {
      if ( instance_id == 0 ) return;
      Defer _this;
      lock ( _lst_locker ) _this = _instances.ContainsKey( instance_id ) ? _instances[instance_id] : null;
      if ( _this == null ) return;

      Action<Action> del = new Action<Action>( _this.LocBeginInvoke );
      _this.Invoke( del, new object[] { action } );
    }
    public static void Invoke( Action action )
    {
      if ( CurrentInstance == 0 ) return;
      Invoke( CurrentInstance, action );
    }
    /// <summary>
    /// Attaches the pool thread before the callback runs, so its parameterless Defer calls reach
    /// that instance; exceptions from the callback are swallowed.
    /// </summary>
    public static void ThreadPoolLaunch( Action action, Int32 attach_to_instance = 0 )
    {
      ThreadPool.QueueUserWorkItem( _ =>
      {
        try
        {
          if ( attach_to_instance != 0 ) Defer.AttachToInstance( attach_to_instance );
          action();
        }
        catch { }
      } );
    }
    public static void ThreadScan1( Action async, DateTime time_to, TimeSpan interval )
    {
    }




    /// <summary>
    /// A negative id means the calling thread's instance. A scan with the same scanner_id replaces
    /// the old one, and the first run comes one period after registration, not at once.
    /// </summary>
    public static void TimerScan( Int32 instance_id, Action action, TimeSpan time_to, TimeSpan period, long scanner_id = 0 )
    {
      if ( instance_id < 0 ) instance_id = CurrentInstance;

      Defer _this;
      lock ( _lst_locker ) _this = _instances.ContainsKey( instance_id ) ? _instances[instance_id] : null;
      if ( _this == null ) return;

      Predicate<ScheduledAction> _LocPred = delegate( ScheduledAction x ) { return x.Id == scanner_id; };
      lock ( _lst_locker )
      {
        _this._commons.RemoveAll( _LocPred );
        _this._commons.Add( new ScheduledAction() { Id = scanner_id != 0 ? scanner_id : QueuedAction.NextId++, Callback = action, 
                                              DueTime = DateTime.UtcNow.Add( time_to ), 
                                              NextDueTime = DateTime.UtcNow.Add( period ), 
                                              Period = period } );
      }
    }
    public static void TimerScan( Action action, TimeSpan time_to, TimeSpan period, long scanner_id = 0 )
    {
      Defer.TimerScan( -1, action, time_to, period, scanner_id );
    }





    public static void JointedAsync( Action async, Action invoke_result )
    {
    }
 }
}
