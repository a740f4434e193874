using System;
using System.ServiceModel;

using CALVETO;

using Localization;

namespace WebLinkCollection
{
	/// <summary>
	/// What a second start of the program asks of the running one over the named pipe.
	/// </summary>
	[ServiceContract(SessionMode = SessionMode.Allowed, CallbackContract = typeof(IApplicationServerCallbackContract))]
	public interface IApplicationServerContract
	{
		/// <summary> Round-trip that tells a client whether the running instance still answers. </summary>
		[OperationContract]
		void Check();

		/// <summary> Hands the command line of another start to the running instance. </summary>
		[OperationContract]
		void SendCommandLine(string[] args);
	}

	/// <summary>
	/// What the running instance may call back on a connected client.
	/// </summary>
	public interface IApplicationServerCallbackContract
	{
		[OperationContract(IsOneWay = true)]
		void OnEvent();
	}

	/// <summary>
	/// The pipe service of the running instance (opened by Program.Main). A command line it
	/// receives is parsed here and handled on the UI thread, as if it had been given to this
	/// instance, through Program.PostloadProcessCommandLine(..., external: true).
	/// </summary>
	[ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple, UseSynchronizationContext = false)]
	public class ApplicationServer : IApplicationServerContract, IDisposable
	{
		private bool disposed;

		public void Check()
		{
		}

		public void SendCommandLine(string[] args)
		{
			if (disposed || args == null)
				return;

			var command_line = new ShellPathLoader(args);
			command_line.LoadPaths();

			// Defer instance 1 belongs to the main window's thread (MainForm creates it).
			Defer.BeginInvoke(1, () => Program.PostloadProcessCommandLine(command_line, true));
		}

		public void Dispose()
		{
			disposed = true;
		}
	}
}
