// Stand-in for the part of Microsoft.VisualBasic.ApplicationServices that FREEWAY_111 calls:
// WindowsFormsApplicationBase (single instance, visual styles, main form, command line, Run),
// StartupNextInstanceEventArgs and ShutdownMode.
//
// Single instance: the first instance binds a TCP listener on 127.0.0.1 at a port derived from
// the entry assembly's name. A later instance fails to bind, connects to that port, sends its
// command line and exits; the first instance raises StartupNextInstance on its UI thread.

using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace Microsoft.VisualBasic.ApplicationServices
{
	public enum ShutdownMode
	{
		AfterMainFormCloses = 0
	}

	public class StartupNextInstanceEventArgs : EventArgs
	{
		private readonly ReadOnlyCollection<string> commandLine;

		public StartupNextInstanceEventArgs(ReadOnlyCollection<string> args)
		{
			commandLine = args;
		}

		public ReadOnlyCollection<string> CommandLine
		{
			get { return commandLine; }
		}
	}

	public delegate void StartupNextInstanceEventHandler(object sender, StartupNextInstanceEventArgs e);

	public class WindowsFormsApplicationBase
	{
		private const int ConnectTimeoutMs = 3000;
		private const int ReadTimeoutMs = 5000;
		private const int MaxArgs = 10000;

		private ReadOnlyCollection<string> commandLineArgs = new ReadOnlyCollection<string>(new string[0]);
		private TcpListener listener;

		public bool IsSingleInstance { get; set; }

		public bool EnableVisualStyles { get; set; }

		public ShutdownMode ShutdownStyle { get; set; }

		public Form MainForm { get; set; }

		public ReadOnlyCollection<string> CommandLineArgs
		{
			get { return commandLineArgs; }
		}

		public event StartupNextInstanceEventHandler StartupNextInstance;

		// The derived application sets MainForm here.
		protected virtual void OnCreateMainForm()
		{
		}

		public void Run(string[] commandLine)
		{
			string[] args = commandLine == null ? new string[0] : (string[])commandLine.Clone();
			commandLineArgs = new ReadOnlyCollection<string>(args);

			if (EnableVisualStyles)
			{
				Application.EnableVisualStyles();
			}

			if (IsSingleInstance)
			{
				int port = InstancePort();
				if (!TryListen(port) && SendToFirstInstance(port, args))
				{
					return;
				}
			}

			try
			{
				OnCreateMainForm();
				if (MainForm == null)
				{
					throw new InvalidOperationException("OnCreateMainForm did not set MainForm.");
				}
				if (listener != null)
				{
					// Connections wait in the listener's backlog until the form can receive them.
					if (MainForm.IsHandleCreated)
					{
						StartAccepting();
					}
					else
					{
						MainForm.HandleCreated += MainForm_HandleCreated;
					}
				}
				Application.Run(MainForm);
			}
			finally
			{
				if (listener != null)
				{
					listener.Stop();
					listener = null;
				}
			}
		}

		// A fixed port per program: 20000 + (sum of the entry assembly name's chars % 20000).
		private static int InstancePort()
		{
			Assembly entry = Assembly.GetEntryAssembly();
			string name = entry != null ? entry.GetName().Name : AppDomain.CurrentDomain.FriendlyName;
			int sum = 0;
			foreach (char c in name)
			{
				sum = (sum + c) % 20000;
			}
			return 20000 + sum;
		}

		private bool TryListen(int port)
		{
			TcpListener candidate = new TcpListener(IPAddress.Loopback, port);
			try
			{
				candidate.ExclusiveAddressUse = true;
				candidate.Start();
				listener = candidate;
				return true;
			}
			catch (SocketException)
			{
				return false;
			}
		}

		// Sends the command line to the running instance: a count, then each argument
		// (BinaryWriter strings, UTF-8). False if nobody could be reached.
		private static bool SendToFirstInstance(int port, string[] args)
		{
			try
			{
				using (TcpClient client = new TcpClient())
				{
					IAsyncResult connecting = client.BeginConnect(IPAddress.Loopback, port, null, null);
					if (!connecting.AsyncWaitHandle.WaitOne(ConnectTimeoutMs))
					{
						return false;
					}
					client.EndConnect(connecting);
					using (BinaryWriter writer = new BinaryWriter(client.GetStream(), Encoding.UTF8))
					{
						writer.Write(args.Length);
						foreach (string arg in args)
						{
							writer.Write(arg ?? "");
						}
						writer.Flush();
					}
				}
				return true;
			}
			catch (SocketException)
			{
				return false;
			}
			catch (IOException)
			{
				return false;
			}
		}

		private void MainForm_HandleCreated(object sender, EventArgs e)
		{
			((Form)sender).HandleCreated -= MainForm_HandleCreated;
			StartAccepting();
		}

		private void StartAccepting()
		{
			TcpListener current = listener;
			Form form = MainForm;
			Thread thread = new Thread(() => AcceptLoop(current, form));
			thread.IsBackground = true;
			thread.Name = "Single instance listener";
			thread.Start();
		}

		private void AcceptLoop(TcpListener current, Form form)
		{
			while (true)
			{
				TcpClient client;
				try
				{
					client = current.AcceptTcpClient();
				}
				catch (SocketException)
				{
					return; // listener stopped
				}
				catch (ObjectDisposedException)
				{
					return;
				}
				catch (InvalidOperationException)
				{
					return;
				}

				string[] args = ReadArgs(client);
				if (args == null)
				{
					continue;
				}
				try
				{
					form.BeginInvoke(new Action<string[]>(RaiseStartupNextInstance), new object[] { args });
				}
				catch (InvalidOperationException)
				{
					return; // the form is gone
				}
			}
		}

		// Null if the connection did not carry a well-formed command line.
		private static string[] ReadArgs(TcpClient client)
		{
			try
			{
				using (client)
				{
					client.ReceiveTimeout = ReadTimeoutMs;
					using (BinaryReader reader = new BinaryReader(client.GetStream(), Encoding.UTF8))
					{
						int count = reader.ReadInt32();
						if (count < 0 || count > MaxArgs)
						{
							return null;
						}
						string[] args = new string[count];
						for (int i = 0; i < count; i++)
						{
							args[i] = reader.ReadString();
						}
						return args;
					}
				}
			}
			catch (IOException)
			{
				return null;
			}
			catch (SocketException)
			{
				return null;
			}
			catch (ObjectDisposedException)
			{
				return null;
			}
		}

		private void RaiseStartupNextInstance(string[] args)
		{
			StartupNextInstanceEventHandler handler = StartupNextInstance;
			if (handler != null)
			{
				handler(this, new StartupNextInstanceEventArgs(new ReadOnlyCollection<string>(args)));
			}
		}
	}
}
