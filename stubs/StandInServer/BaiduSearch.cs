// Stand-in for Baidu web search, as the web crawler (EngineSpider.Spider) reads it:
// GET http://www.baidu.com/s?wd=<keyword>&pn=<first result>&rn=<results per page> builds a result
// page from the site page files under sites/ (every .htm/.html page whose text holds each word of
// the keyword is a result, sorted by host and path). Each result is an <h3><a> whose href is a
// redirect link http://www.baidu.com/link?url=<token>; GET on that link answers 302 to the page.
// The token is the page address in URL-safe Base64 (the real engine's token format is unknown).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;

namespace StandInServer
{
    public class BaiduSearch : IHostHandler
    {
        private const string sHost = "www.baidu.com";
        private readonly Server server;

        public BaiduSearch(Server server)
        {
            this.server = server;
        }

        public bool Handle(HttpListenerContext context)
        {
            if (Server.HostOf(context.Request) != sHost)
                return false;
            string pathAndQuery = Server.PathOf(context.Request);
            int q = pathAndQuery.IndexOf('?');
            string path = q >= 0 ? pathAndQuery.Substring(0, q) : pathAndQuery;
            var query = HttpUtility.ParseQueryString(q >= 0 ? pathAndQuery.Substring(q + 1) : "", Encoding.UTF8);

            if (path == "/link")
            {
                string url;
                try { url = Encoding.UTF8.GetString(Convert.FromBase64String((query["url"] ?? "").Replace('-', '+').Replace('_', '/'))); }
                catch (FormatException) { url = null; }
                if (string.IsNullOrEmpty(url)) return false;
                context.Response.RedirectLocation = url;
                Server.Reply(context, 302, "text/html; charset=utf-8", new byte[0]);
                return true;
            }
            if (path != "/s")
                return false;

            string wd = (query["wd"] ?? "").Trim();
            int pn, rn;
            if (!int.TryParse(query["pn"], out pn) || pn < 0) pn = 0;
            if (!int.TryParse(query["rn"], out rn) || rn <= 0) rn = 10;
            string[] words = wd.Split(new[] { ' ', '\u3000' }, StringSplitOptions.RemoveEmptyEntries);

            var results = words.Length == 0 ? new List<Page>() : Pages().Where(p => words.All(w => p.sText.IndexOf(w, StringComparison.OrdinalIgnoreCase) >= 0)).ToList();
            var sb = new StringBuilder();
            sb.Append("<!DOCTYPE html><html><head><meta charset=\"utf-8\"><title>").Append(HttpUtility.HtmlEncode(wd)).Append("_百度搜索</title></head><body>\n");
            sb.Append("<div id=\"content_left\">\n");
            int i = pn;
            foreach (Page page in results.Skip(pn).Take(rn))
            {
                string token = Convert.ToBase64String(Encoding.UTF8.GetBytes(page.sUrl)).Replace('+', '-').Replace('/', '_');
                sb.Append("<div class=\"result c-container\" id=\"").Append(++i).Append("\">")
                  .Append("<h3 class=\"t\"><a href=\"http://www.baidu.com/link?url=").Append(token).Append("\" target=\"_blank\">")
                  .Append(HttpUtility.HtmlEncode(page.sTitle)).Append("</a></h3>")
                  .Append("<div class=\"c-abstract\">").Append(HttpUtility.HtmlEncode(Snippet(page.sText, words[0]))).Append("</div>")
                  .Append("<div class=\"f13\"><a class=\"c-showurl\">").Append(HttpUtility.HtmlEncode(page.sHost)).Append("/</a></div></div>\n");
            }
            sb.Append("</div>\n<div id=\"page\">");
            if (pn + rn < results.Count)
                sb.Append("<a class=\"n\" href=\"/s?wd=").Append(Uri.EscapeDataString(wd)).Append("&amp;pn=").Append(pn + rn).Append("&amp;rn=").Append(rn).Append("\">下一页&gt;</a>");
            sb.Append("</div>\n<span class=\"nums\">百度为您找到相关结果约").Append(results.Count).Append("个</span></body></html>");
            Server.ReplyText(context, sb.ToString(), "text/html; charset=utf-8");
            return true;
        }

        private class Page
        {
            public string sHost, sUrl, sTitle, sText;
        }

        /// <summary>Every .htm/.html page file under sites/ (query variants "@..." left out).</summary>
        private IEnumerable<Page> Pages()
        {
            string sites = Path.Combine(server.sRoot, "sites");
            foreach (string hostDir in Directory.GetDirectories(sites).OrderBy(d => d, StringComparer.Ordinal))
            {
                string host = Path.GetFileName(hostDir);
                if (host == sHost) continue;
                var files = Directory.GetFiles(hostDir, "*", SearchOption.AllDirectories)
                    .Where(f => (f.EndsWith(".html") || f.EndsWith(".htm")) && !Path.GetFileName(f).Contains("@"))
                    .Select(f => f.Substring(hostDir.Length + 1).Replace('\\', '/'))
                    .OrderBy(f => f == "index.html" ? "" : f, StringComparer.Ordinal);
                foreach (string rel in files)
                {
                    string html = File.ReadAllText(Path.Combine(hostDir, rel), Encoding.UTF8);
                    Match title = Regex.Match(html, @"<title>(.*?)</title>", RegexOptions.Singleline | RegexOptions.IgnoreCase);
                    string text = Regex.Replace(Regex.Replace(html, @"<(script|style)[^>]*>.*?</\1>", " ", RegexOptions.Singleline | RegexOptions.IgnoreCase), @"<[^>]+>", " ");
                    yield return new Page
                    {
                        sHost = host,
                        sUrl = "http://" + host + "/" + (rel == "index.html" ? "" : rel),
                        sTitle = title.Success ? HttpUtility.HtmlDecode(title.Groups[1].Value.Trim()) : host,
                        sText = Regex.Replace(HttpUtility.HtmlDecode(text), @"\s+", " ")
                    };
                }
            }
        }

        private static string Snippet(string text, string word)
        {
            int at = Math.Max(0, text.IndexOf(word, StringComparison.OrdinalIgnoreCase) - 30);
            return text.Substring(at, Math.Min(100, text.Length - at)).Trim();
        }
    }
}
