// Stand-in for the archive calls of m.1688.com's company pages (rule 020): a company page
// /winport/company/{id}.html asked with __wing_navigate_url=winport:modules/archive/{module}
// answers that module (sites/m.1688.com/winport/company/{id}/{module}.html) when its _csrf is the
// token written in the company page ("csrf":"…"), else 403. The page itself and the rest of the
// site are page files (SiteFiles).
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Web;

namespace StandInServer
{
    public class M1688Archive : IHostHandler
    {
        private readonly Server server;

        public M1688Archive(Server server)
        {
            this.server = server;
        }

        public bool Handle(HttpListenerContext context)
        {
            string pathAndQuery = Server.PathOf(context.Request);
            int q = pathAndQuery.IndexOf('?');
            if (Server.HostOf(context.Request) != "m.1688.com" || q < 0 || !pathAndQuery.StartsWith("/winport/company/"))
                return false;
            var query = HttpUtility.ParseQueryString(pathAndQuery.Substring(q + 1));
            string module = query["__wing_navigate_url"];
            if (module == null)
                return false;

            string page = Path.Combine(server.sRoot, "sites", "m.1688.com", pathAndQuery.Substring(1, q - 1));
            string file = Path.Combine(Path.ChangeExtension(page, null), module.Substring(module.LastIndexOf('/') + 1) + ".html");
            string csrf = File.Exists(page) ? File.ReadAllText(page) : "";
            int i = csrf.IndexOf("csrf\":\"");
            csrf = i < 0 ? null : csrf.Substring(i + 7, csrf.IndexOf('"', i + 7) - i - 7);
            if (csrf == null || csrf != query["_csrf"] || !File.Exists(file))
            {
                Server.Reply(context, 403, "text/plain", Encoding.UTF8.GetBytes("forbidden"));
                return true;
            }
            Server.Reply(context, 200, "text/html; charset=utf-8", File.ReadAllBytes(file));
            return true;
        }
    }
}
