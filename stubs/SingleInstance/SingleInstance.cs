// Stands in for Microsoft.Shell's SingleInstance<TApplication> (SingleInstance.cs of the WPF samples, not a
// package; the sample uses a named mutex and a .NET Remoting IPC channel). Here the first process owns the
// identifier by listening on a loopback TCP port derived from it and the user name; a later launch connects
// to that port, hands over its command line and is told it is not the first. The arguments reach
// ISingleInstanceApp.SignalExternalCommandLineArgs of the running application on the dispatcher of the
// thread that called InitializeAsFirstInstance.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows;
using System.Windows.Threading;

namespace Microsoft.Shell
{
    public static class SingleInstance<TApplication> where TApplication : class, ISingleInstanceApp
    {
        private static TcpListener listener;
        private static Dispatcher dispatcher;

        /// <summary>
        /// Finds the running application the arguments go to: the WPF application.
        /// </summary>
        internal static Func<TApplication> Current = () => Application.Current as TApplication;

        /// <summary>
        /// True for the first process with this identifier; otherwise its command line is passed to that
        /// process and false is returned.
        /// </summary>
        public static bool InitializeAsFirstInstance(string uniqueName)
        {
            int port = PortOf(uniqueName + Environment.UserName);
            var server = new TcpListener(IPAddress.Loopback, port);
            try
            {
                server.Start();
            }
            catch (SocketException)
            {
                SignalFirstInstance(port, Environment.GetCommandLineArgs());
                return false;
            }
            listener = server;
            dispatcher = Dispatcher.CurrentDispatcher;
            new Thread(Listen) { IsBackground = true, Name = "SingleInstance" }.Start(server);
            return true;
        }

        /// <summary>
        /// Gives up the identifier.
        /// </summary>
        public static void Cleanup()
        {
            if (listener != null)
            {
                listener.Stop();
                listener = null;
            }
        }

        private static int PortOf(string name)
        {
            int hash = 17;
            foreach (char c in name)
            {
                hash = unchecked(hash * 31 + c);
            }
            return 49152 + (int)((uint)hash % 16000);
        }

        private static void SignalFirstInstance(int port, string[] args)
        {
            try
            {
                using (var client = new TcpClient())
                {
                    client.Connect(IPAddress.Loopback, port);
                    using (var writer = new BinaryWriter(client.GetStream()))
                    {
                        writer.Write(args.Length);
                        foreach (string arg in args)
                        {
                            writer.Write(arg);
                        }
                    }
                }
            }
            catch (IOException)
            {
            }
            catch (SocketException)
            {
            }
        }

        private static void Listen(object state)
        {
            var server = (TcpListener)state;
            try
            {
                while (true)
                {
                    using (TcpClient client = server.AcceptTcpClient())
                    {
                        try
                        {
                            var reader = new BinaryReader(client.GetStream());
                            var args = new string[reader.ReadInt32()];
                            for (int i = 0; i < args.Length; i++)
                            {
                                args[i] = reader.ReadString();
                            }
                            dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() => Current().SignalExternalCommandLineArgs(args)));
                        }
                        catch (Exception)
                        {
                            // Not a launch of this program: ignored.
                        }
                    }
                }
            }
            catch (SocketException)
            {
                // Cleanup stopped the listener.
            }
            catch (ObjectDisposedException)
            {
            }
        }
    }
}
