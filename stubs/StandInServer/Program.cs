// Stand-in server: starts the dispatch and management services on 127.0.0.1 (port from the first
// argument, 8731 by default) and serves until the process is ended.
using System;
using System.IO;
using System.Threading;

namespace StandInServer
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8731;
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            Server server = new Server(Path.Combine(folder, "accounts.json"), Path.Combine(folder, "data.json"));
            server.Open(port);
            Console.WriteLine("Stand-in server on http://127.0.0.1:{0}/", port);
            Thread.Sleep(Timeout.Infinite);
            GC.KeepAlive(server);
        }
    }
}
