using System;
using System.Configuration;
using System.Threading;

namespace StandInServer
{
    internal static class Program
    {
        private static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : int.Parse(ConfigurationManager.AppSettings["Port"]);
            Server server = new Server(Server.FindRoot());
            server.Start(port);
            Console.WriteLine("StandInServer listening on 127.0.0.1:" + port + ", serving " + server.sRoot);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
