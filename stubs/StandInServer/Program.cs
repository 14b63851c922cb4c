// Stand-in server's start: runs the one HTTP server that stands in for the hosts quaravel and
// SoftRepairTool talk to (licence API, company-data API, the sites), on the port given or set in App.config.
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
