using System;
using System.IO;
using System.IO.Pipes;
using System.Threading;

namespace DalleTia.Panel
{
	/// <summary>
	/// Hands a command from a second start of the panel to the running one over a named pipe.
	/// </summary>
	public class PipeCommunications
	{
		private static readonly ManualResetEvent s_closeEvent = new ManualResetEvent(false);
		private readonly Action<string> m_action;

		public PipeCommunications()
		{
		}

		public PipeCommunications(Action<string> action)
		{
			m_action = action;
		}

		/// <summary>
		/// Starts a background thread that accepts one connection at a time and hands each command
		/// received to the action, until SignalCloseEvent.
		/// </summary>
		public void CreateListenPipeThread()
		{
			s_closeEvent.Reset();
			Thread listener = new Thread(ListenPipe);
			listener.IsBackground = true;
			listener.Start();
		}

		private void ListenPipe()
		{
			while (true)
			{
				using (var server = new NamedPipeServerStream(Program.MUTEX, PipeDirection.In, 1, PipeTransmissionMode.Byte, PipeOptions.Asynchronous))
				{
					IAsyncResult connecting = server.BeginWaitForConnection(null, null);
					if (WaitHandle.WaitAny(new WaitHandle[] { connecting.AsyncWaitHandle, s_closeEvent }) == 1)
					{
						return;
					}
					server.EndWaitForConnection(connecting);
					string cmd = new StreamReader(server).ReadToEnd();
					try
					{
						m_action?.Invoke(cmd);
					}
					catch
					{
					}
				}
			}
		}

		public void SendCommandToServer(string cmd)
		{
			using (var client = new NamedPipeClientStream(".", Program.MUTEX, PipeDirection.Out))
			{
				client.Connect(5000);
				var writer = new StreamWriter(client);
				writer.Write(cmd);
				writer.Flush();
			}
		}

		public static void SignalCloseEvent()
		{
			s_closeEvent.Set();
		}
	}
}
