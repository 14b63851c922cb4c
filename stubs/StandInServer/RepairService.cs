// Stand-in for the time service of api.repair-service.example (SoftRepairTool's connection test):
// GET /commonapi/time.ashx answers this machine's current time. The reply format of the real host
// is unknown; the tool shows any non-empty reply as it is. The pages its DNS checks read lie under
// sites/api.repair-service.example and sites/data.repair-service.example.
using System;
using System.Net;

namespace StandInServer
{
    public class RepairService : IHostHandler
    {
        public RepairService(Server server)
        {
        }

        public bool Handle(HttpListenerContext context)
        {
            if (Server.HostOf(context.Request) != "api.repair-service.example"
                || !Server.PathOf(context.Request).StartsWith("/commonapi/time.ashx", StringComparison.OrdinalIgnoreCase))
                return false;
            Server.ReplyText(context, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            return true;
        }
    }
}
