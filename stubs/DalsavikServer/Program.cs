// Stand-in for the Dalsavik server: starts it on 127.0.0.1 at the port given on the command line.
using System;
using System.IO;
using System.Threading;

namespace Dalsavik.Server
{
    internal static class Program
    {
        /// <summary>
        /// DalsavikServer.exe port [accounts file]; the accounts file defaults to users.txt beside the program.
        /// </summary>
        private static int Main(string[] args)
        {
            int port;
            if (args.Length < 1 || !int.TryParse(args[0], out port))
            {
                Console.Error.WriteLine("usage: DalsavikServer.exe port [accounts file]");
                return 2;
            }
            string accounts = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "users.txt");
            Server server = new Server(port, accounts);
            server.Start();
            Console.WriteLine("Dalsavik server stand-in listening on 127.0.0.1:" + server.Port);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
