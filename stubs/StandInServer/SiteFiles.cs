// Stand-in for the web sites: serves page files from sites/<host>/<path>.
// A request with a query is looked up first as "<path>@<query>" (characters a file name can't
// hold turned into '_'), then as the path alone; a path ending in '/' takes "index.html".
// A host folder may hold a file "_charset" naming the site's encoding (for example gb2312):
// its pages (all files but images and archives) are written in UTF-8 and sent in that encoding.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;

namespace StandInServer
{
    public class SiteFiles : IHostHandler
    {
        private readonly Server server;

        public SiteFiles(Server server)
        {
            this.server = server;
        }

        public bool Handle(HttpListenerContext context)
        {
            string host = Server.HostOf(context.Request);
            string hostDir = Path.Combine(server.sRoot, "sites", host);
            if (!Directory.Exists(hostDir)) return false;

            string file = FindFile(hostDir, Server.PathOf(context.Request));
            if (file == null) return false;

            byte[] body = File.ReadAllBytes(file);
            string charsetFile = Path.Combine(hostDir, "_charset");
            string ext = Path.GetExtension(Path.GetFileName(file).Split('@')[0]).ToLowerInvariant();
            string charset = "utf-8";
            if (File.Exists(charsetFile) && !new[] { ".jpg", ".jpeg", ".png", ".gif", ".zip", ".zhyx" }.Contains(ext))
            {
                charset = File.ReadAllText(charsetFile).Trim();
                body = Encoding.GetEncoding(charset).GetBytes(Encoding.UTF8.GetString(body));
            }
            Server.Reply(context, 200, ContentType(ext, charset), body);
            return true;
        }

        public static string FindFile(string hostDir, string pathAndQuery)
        {
            string path = pathAndQuery, query = null;
            int q = pathAndQuery.IndexOf('?');
            if (q >= 0)
            {
                path = pathAndQuery.Substring(0, q);
                query = pathAndQuery.Substring(q + 1);
            }
            path = Uri.UnescapeDataString(path).TrimStart('/');
            if (path == "" || path.EndsWith("/")) path += "index.html";
            if (path.Split('/').Contains("..")) return null;

            if (query != null)
            {
                string withQuery = Path.Combine(hostDir, path + "@" + Safe(query));
                if (File.Exists(withQuery)) return withQuery;
            }
            string plain = Path.Combine(hostDir, path);
            return File.Exists(plain) ? plain : null;
        }

        /// <summary>The query as it stands in a file name.</summary>
        public static string Safe(string query)
        {
            var sb = new StringBuilder();
            foreach (char c in query)
                sb.Append("/\\:*\"<>|".IndexOf(c) >= 0 ? '_' : c);
            return sb.ToString();
        }

        private static string ContentType(string ext, string charset)
        {
            switch (ext)
            {
                case ".js": return "application/javascript; charset=" + charset;
                case ".json": return "application/json; charset=" + charset;
                case ".xml": return "text/xml; charset=" + charset;
                case ".txt": return "text/plain; charset=" + charset;
                case ".jpg": case ".jpeg": return "image/jpeg";
                case ".png": return "image/png";
                case ".gif": return "image/gif";
                case ".zip": case ".zhyx": return "application/octet-stream";
                default: return "text/html; charset=" + charset;
            }
        }
    }
}
