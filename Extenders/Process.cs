using System;
using System.Diagnostics;
using System.Threading;

namespace Extenders
{
	/// <summary>Represent the <see cref="Process.Start()" /> command. Make possible to wait for process exit.</summary>
	public class ProcessStartCommand : IDisposable
	{
		public readonly ProcessStartInfo StartInfo = new ProcessStartInfo();
		/// <summary>
		/// Used as a lock around start and wait operations. It starts signaled, and every path that
		/// takes it must Set it again, or later Start, WaitProcess and WaitForExit calls block.
		/// </summary>
		private readonly AutoResetEvent cmd_synch = new AutoResetEvent(true);
		/// <summary>
		/// Starts signaled, so waiting with no process assigned returns at once. It is Reset only
		/// when a new process is assigned.
		/// </summary>
		private readonly ManualResetEvent wait_exit = new ManualResetEvent(true);
		
		
		private bool started = false;
		private Process process = null;
		
		/// <summary>Indicate that there are error in the start command and the process successfully not started.</summary>
		public bool NotStarted = false;
		
		private bool exited = false;
		private bool exit_wait_abandoned = false;
		private long started_process_id = 0;
		
		/// <summary>Error occured while waiting for process exit.</summary>
		public class ExitWaitingAbandoned : Exception {}
		
		
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		
		~ProcessStartCommand() {Dispose(false);}
		
		/// <summary>
		/// After the first call, started is true, so later calls (including from the finalizer)
		/// leave Process untouched.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if(!started)
			{
				Process = null;
			}
			
			started = true;
		}
		
		
		
		/// <summary>The process over which command was executed last time.</summary>
		public Process Process
		{
			get {return process;}
			private set
			{
				if(process != value)
				{
					if(process != null)
					{
						// Releases threads still waiting on the previous process before its Exited
						// handler is removed.
						AbandonWaitForExit();
						
						process.Exited -= ProcessExited;
					}
					
					process = value;
					exited = false;
					
					if(process != null)
					{
						process.Exited += ProcessExited;
						
						wait_exit.Reset();
						
						exit_wait_abandoned = false;
						
						// A process that exited before the handler was attached raises no later
						// event, so the exit is recorded here.
						if(process.HasExited) ProcessExited(process, EventArgs.Empty);
					}
				}
			}
		}
		
		
		/// <summary>Indicate that the process associated with this object has exited.</summary>
		public void ProcessExited(object o, EventArgs e)
		{
			exited = true;
			wait_exit.Set();
		}
		
		/// <summary>Executes process.</summary>
		/// <param name="timeout">The number of milliseconds to wait to lock execute command, or -1 to wait indefinitely. 0 for check only.</param>
		/// <exception cref="DuplicateWaitObjectException">Timeout has reached and locking thread start process was not obtain.</exception>
		public ProcessStartCommand Start(int timeout = -1)
		{
			// Throws DuplicateWaitObjectException rather than TimeoutException. Callers catching
			// timeouts must handle both.
			if (!cmd_synch.WaitOne(timeout)) throw new DuplicateWaitObjectException();

			started_process_id++;
			// Clearing Process first also abandons any exit wait on the previous process.
			Process = null;

			NotStarted = false;

			try
			{
				Process = Process.Start(StartInfo);
			}
			catch
			{
				// Any failure from Process.Start is swallowed. Callers must check NotStarted or
				// whether Process is null.
				NotStarted = true;
			}
			
			cmd_synch.Set();

			return this;
		}
		
		/// <summary>Begins to executes process.</summary>
		/// <param name="timeout">The number of milliseconds to wait to lock execute command, or -1 to wait indefinitely. 0 for check only. When not in check only mode and timeout has reached, exception is occured.</param>
		/// <exception cref="TimeoutException">Timeout has reached and locking thread start process was not obtain.</exception>
		public ProcessStartCommand BeginStart(int timeout)
		{
			WaitCallback cmd = null;
			
			// The lock taken here is released by the worker item, not by this method, so a
			// following WaitProcess blocks until the start attempt has finished.
			if (!cmd_synch.WaitOne(timeout)) throw new TimeoutException();
			
			try
			{
				started_process_id++;
				Process = null;
				exit_wait_abandoned = false;

				NotStarted = false;

				cmd = delegate
				{
					try
					{
						// Skipped when waiting was abandoned before the worker ran. Process then
						// stays null and NotStarted stays false.
						if (!exit_wait_abandoned) Process = Process.Start(StartInfo);
					}
					catch
					{
						NotStarted = true;
					}
					
					cmd_synch.Set();
				};
				
				ThreadPool.QueueUserWorkItem(cmd, null);
			}
			catch
			{
				// Reached only if queueing the work item fails. The lock is released here because
				// no worker will release it.
				Process = null;
				
				NotStarted = false;
				
				cmd_synch.Set();
			}
			
			return this;
		}
		
		/// <summary>Wait until the current start command is completed.</summary>
		/// <param name="timeout">The number of milliseconds to wait to lock execute command, or -1 to wait indefinitely.</param>
		/// <exception cref="TimeoutException">Timeout has reached before the start command was completed.</exception>
		public ProcessStartCommand WaitProcess(int timeout = -1)
		{
			// The lock is taken and given straight back, only to block until a pending start has
			// completed.
			if(!cmd_synch.WaitOne(timeout)) throw new TimeoutException();
			
			cmd_synch.Set();
			
			return this;
		}
				

		/// <summary>
		/// Holds the lock for the whole wait, so Start and BeginStart on this object block until it
		/// returns or throws.
		/// </summary>
		public ProcessStartCommand WaitForExit(int timeout = -1)
		{
			if(!cmd_synch.WaitOne(timeout)) throw new TimeoutException();
					
			try
			{
				int interval, i = 0;
				
				// Polls in 50 ms steps. For example, timeout 1000 gives 20 polls, about one
				// second. A timeout below 50 gives 0 polls, leaving only the single HasExited
				// check below.
				if(timeout < 0) interval = Int32.MaxValue;
				else interval = timeout / 50;
				
				while(i < interval && !exited && !exit_wait_abandoned && !wait_exit.WaitOne(50))
				{
					// Polling HasExited catches an exit even when no Exited event arrives.
					if(!exited && process != null && process.HasExited) ProcessExited(null, null);

					i++;
				}
				
				if(!exited && process != null && process.HasExited) ProcessExited(null, null);
				
				// Abandonment is reported before the timeout check, even if the wait also timed
				// out.
				if(exit_wait_abandoned) throw new ExitWaitingAbandoned();
				
				if(!exited) throw new TimeoutException();
				
				return this;
			}
			finally {cmd_synch.Set();}
		}
		
		
		/// <summary>Prevent all threads waiting for process exit from.</summary>
		public void AbandonWaitForExit()
		{
			exit_wait_abandoned = true;
			wait_exit.Set();
		}
	}
	
	
	public static class ProcessHelper
	{
		/// <summary>Start a process, using the system command processor.</summary>
		/// <param name="timeout">The number of milliseconds to wait to lock execute command, or -1 to wait indefinitely. 0 for check only.</param>
		public static ProcessStartCommand CreateProcess(string filename, string parameters = null, int timeout = -1, string working_directory = null)
		{
			ProcessStartCommand process = new ProcessStartCommand();
			
			process.StartInfo.FileName = filename;
			
			process.StartInfo.Arguments = parameters;
			
			process.StartInfo.WorkingDirectory = working_directory;
			
			// Without the shell, FileName must name an executable, not a document or link.
			process.StartInfo.UseShellExecute = false;
			
			return process.Start(timeout);
		}
		
		/// <summary>Begins to start a process, using the system command processor. Method don't wait process initialized and returns immediately.</summary>
		/// <param name="timeout">The number of milliseconds to wait to lock execute command, or -1 to wait indefinitely. 0 for check only. When not in check only mode and timeout has reached, exception is occured.</param>
		public  static ProcessStartCommand BeginCreateProcess(string filename, string parameters = null, int timeout = -1)
		{
			ProcessStartCommand process = new ProcessStartCommand();
			
			process.StartInfo.FileName = filename;
			
			process.StartInfo.Arguments = parameters;
			
			process.StartInfo.UseShellExecute = false;
			
			return process.BeginStart(timeout);
		}
		
		/// <summary>Try to begin to start a process, using the system command processor. Method don't wait process initialized and returns immediately. Retruns null if filename is unacceptable.</summary>
		/// <param name="timeout">The number of milliseconds to wait to lock execute command, or -1 to wait indefinitely. 0 for check only. When not in check only mode and timeout has reached, exception is occured.</param>
		public  static ProcessStartCommand TryBeginCreateProcess(string filename, string parameters = null, int timeout = -1)
		{
			try
			{
				ProcessStartCommand process = new ProcessStartCommand();
				
				process.StartInfo.FileName = filename;
				
				process.StartInfo.Arguments = parameters;
				
				process.StartInfo.UseShellExecute = false;
				
				return process.BeginStart(timeout);
			}
			catch {return null;}
		}
		
		/// <summary>Start a process, using the OS shell.</summary>
		/// <param name="timeout">The number of milliseconds to wait to lock execute command, or -1 to wait indefinitely. 0 for check only.</param>
		public static ProcessStartCommand ShellExecute(string filename, string parameters = null, int timeout = -1)
		{
			ProcessStartCommand process = new ProcessStartCommand();

			process.StartInfo.FileName = filename;
			
			process.StartInfo.Arguments = parameters;
			
			// The shell lets FileName be a document or link opened by its associated program.
			// Process may then be null if no new process was started.
			process.StartInfo.UseShellExecute = true;
			
			return process.Start(timeout);
		}

		/// <summary>Start a process, using the OS shell, and wait until the process is ready for input.</summary>
		/// <param name="timeout">The number of milliseconds to wait to lock execute command and for the process input idle, or -1 to wait indefinitely. 0 for check only.</param>
		public static ProcessStartCommand ShellExecuteWaitInput(string filename, string parameters = null, int timeout = -1)
		{
			ProcessStartCommand process = new ProcessStartCommand();
			
			process.StartInfo.FileName = filename;
			
			process.StartInfo.Arguments = parameters;
			
			process.StartInfo.UseShellExecute = true;

			// The same timeout applies to both the lock and the input-idle wait, so the total wait
			// can reach twice its value.
			process.Start(timeout);
			
			// Exceptions from WaitForInputIdle, for example when the process has no graphical
			// interface, are not caught here.
			if(process.Process != null) process.Process.WaitForInputIdle(timeout);

			return process;
		}

		/// <summary>Begins to start a process, using the OS shell. Method don't wait process initialized and returns immediately.</summary>
		public static ProcessStartCommand BeginShellExecute(string filename, string parameters = null, int timeout = -1)
		{
			ProcessStartCommand process = new ProcessStartCommand();
			
			process.StartInfo.FileName = filename;
			
			process.StartInfo.Arguments = parameters;
			
			process.StartInfo.UseShellExecute = true;
			
			return process.BeginStart(timeout);
		}
		
		/// <summary>Try to begin to start a process, using the OS shell. Method don't wait process initialized. Retruns null if filename is unacceptable.</summary>
		/// <param name="timeout">The number of milliseconds to wait to lock execute command, or -1 to wait indefinitely. 0 for check only. When not in check only mode and timeout has reached, exception is occured.</param>
		public static ProcessStartCommand TryBeginShellExecute(string filename, string parameters = null, int timeout = -1)
		{
			try
			{
				ProcessStartCommand process = new ProcessStartCommand();

				process.StartInfo.FileName = filename;
				
				process.StartInfo.Arguments = parameters;
				
				process.StartInfo.UseShellExecute = true;
				
				return process.BeginStart(timeout);
			}
			catch {return null;}
		}
	}
}
