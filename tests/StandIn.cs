using System.Net;
using StandInServer;

namespace Tests
{
    /// <summary>The stand-in server, started once in-process on a free port and set as the HTTP proxy.</summary>
    public static class StandIn
    {
        private static Server server;
        private static readonly object locker = new object();

        public static Server Start()
        {
            lock (locker)
            {
                if (server == null)
                {
                    server = new Server(Server.FindRoot());
                    server.Start(0);
                    WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + server.iPort + "/") { BypassProxyOnLocal = false };
                    // the company-data service behind UserCenter (the program reads it from its app.config)
                    quaravel.PublicLib.UserCenter.sServiceUrl = "http://127.0.0.1:" + server.iPort + "/usercenter/";
                }
                return server;
            }
        }
    }
}
