// Stand-in for the licence API of the PrinoVio SDK (hosts api.service.example and its backup
// api-backup.service.example; the vendor's server can't be had). It ALWAYS refuses: Login,
// LoginForBox, CheckLoginUser, CheckUserOnLine and GetLoginSN answer
// Fail_Account_ValideAccountOrPwdFailure for every account; LogoutUser answers Success.
// GetOemInfo (the settings under the VersionID asked for) and GetAnnounce (announcements, pop-up
// or not, and the ad lines with their AdLocation) are served from licence.json. Replies are JSON
// as the SDK reads them: ExcuteCode by name and the "RespCode" marker; gzip when the client asks.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Text;
using System.Web.Script.Serialization;

namespace StandInServer
{
    public class LicenceApi : IHostHandler
    {
        private const string Refusal = "Fail_Account_ValideAccountOrPwdFailure";
        private readonly JavaScriptSerializer json = new JavaScriptSerializer();
        private readonly Dictionary<string, object> dictOemSetting;
        private readonly List<Dictionary<string, object>> lstAnnounces = new List<Dictionary<string, object>>();

        public LicenceApi(Server server)
        {
            var data = json.Deserialize<Dictionary<string, object>>(File.ReadAllText(Path.Combine(server.sRoot, "licence.json")));
            dictOemSetting = (Dictionary<string, object>)data["OemSetting"];
            foreach (Dictionary<string, object> item in (System.Collections.ArrayList)data["Announces"])
                lstAnnounces.Add(new Dictionary<string, object> { { "Context", item["Context"] }, { "Url", item["Url"] }, { "IsPop", item["IsPop"] } });
            foreach (Dictionary<string, object> item in (System.Collections.ArrayList)data["Ads"])
                lstAnnounces.Add(new Dictionary<string, object> { { "Context", item["Title"] }, { "Url", item["Url"] }, { "AdLocation", item["AdLocation"] } });
        }

        public bool Handle(HttpListenerContext context)
        {
            string sHost = Server.HostOf(context.Request);
            if (sHost != "api.service.example" && sHost != "api-backup.service.example") return false;
            string[] parts = Server.PathOf(context.Request).Split(new[] { '?' }, 2);
            var query = System.Web.HttpUtility.ParseQueryString(parts.Length > 1 ? parts[1] : "");
            var reply = new Dictionary<string, object> { { "RespCode", 1 }, { "ExcuteCode", Refusal } };
            switch (parts[0].ToLowerInvariant())
            {
                case "/account/login.ashx":
                case "/account/loginforbox.ashx":
                case "/account/checkloginuser.ashx":
                case "/account/checkuseronline.ashx":
                case "/account/getloginsn.ashx":
                    break;
                case "/account/logoutuser.ashx":
                    reply = Success();
                    break;
                case "/common/getoeminfo.ashx":
                    reply = Success();
                    reply["dictOemSetting"] = new Dictionary<string, object> { { query["VersionID"] ?? "", dictOemSetting } };
                    break;
                case "/common/getannounce.ashx":
                    reply = Success();
                    reply["AnnounceList"] = lstAnnounces;
                    break;
                default:
                    return false;
            }
            byte[] body = Encoding.UTF8.GetBytes(json.Serialize(reply));
            if ((context.Request.Headers["Accept-Encoding"] ?? "").IndexOf("gzip", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                var ms = new MemoryStream();
                using (var gz = new GZipStream(ms, CompressionMode.Compress))
                    gz.Write(body, 0, body.Length);
                body = ms.ToArray();
                context.Response.AddHeader("Content-Encoding", "gzip");
            }
            Server.Reply(context, 200, "application/json; charset=utf-8", body);
            return true;
        }

        private static Dictionary<string, object> Success()
        {
            return new Dictionary<string, object> { { "RespCode", 0 }, { "ExcuteCode", "Success" } };
        }
    }
}
