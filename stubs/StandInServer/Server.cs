// Stand-in server: one small HTTP server on this machine that stands in for the hosts the
// program talks to (the licence API, the company-data API, the web sites the rules and the
// spider read). The program reaches it as its HTTP proxy, so the host names in its code stay.
// Each area answers through a class that implements IHostHandler; what no handler takes is
// served from the page files under sites/<host>/<path> (see SiteFiles).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;

namespace StandInServer
{
    /// <summary>One area of the stand-in: answers the requests it knows, returns false for the rest.</summary>
    public interface IHostHandler
    {
        bool Handle(HttpListenerContext context);
    }

    public class Server
    {
        private HttpListener listener;
        private readonly List<IHostHandler> lstHandlers;

        /// <summary>The folder that holds sites/ and the data files.</summary>
        public string sRoot { get; private set; }

        public int iPort { get; private set; }

        public Server(string root)
        {
            sRoot = root;
            lstHandlers = typeof(Server).Assembly.GetTypes()
                .Where(t => typeof(IHostHandler).IsAssignableFrom(t) && !t.IsInterface && !t.IsAbstract)
                .OrderBy(t => t == typeof(SiteFiles) ? 1 : 0)
                .Select(t => (IHostHandler)Activator.CreateInstance(t, this))
                .ToList();
        }

        /// <summary>The folder of this assembly's source, where sites/ lies (bin/ is below it).</summary>
        public static string FindRoot()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (dir != null && !Directory.Exists(Path.Combine(dir, "sites")))
                dir = Directory.GetParent(dir)?.FullName;
            if (dir == null)
            {
                dir = AppDomain.CurrentDomain.BaseDirectory;
                while (dir != null && !Directory.Exists(Path.Combine(dir, "stubs", "StandInServer", "sites")))
                    dir = Directory.GetParent(dir)?.FullName;
                if (dir != null) dir = Path.Combine(dir, "stubs", "StandInServer");
            }
            return dir;
        }

        /// <summary>Starts listening on the port given (0: a free one).</summary>
        public void Start(int port)
        {
            if (port == 0)
            {
                var probe = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }
            iPort = port;
            listener = new HttpListener();
            listener.Prefixes.Add("http://*:" + port + "/");
            listener.Start();
            new Thread(Loop) { IsBackground = true, Name = "StandInServer" }.Start();
        }

        public void Stop()
        {
            if (listener != null) listener.Close();
        }

        private void Loop()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); }
                catch { return; }
                ThreadPool.QueueUserWorkItem(_ => Serve(context));
            }
        }

        private void Serve(HttpListenerContext context)
        {
            try
            {
                bool handled = false;
                foreach (IHostHandler handler in lstHandlers)
                {
                    if (handler.Handle(context)) { handled = true; break; }
                }
                if (!handled) Reply(context, 404, "text/plain", Encoding.UTF8.GetBytes("not found"));
            }
            catch (Exception ex)
            {
                try { Reply(context, 500, "text/plain", Encoding.UTF8.GetBytes(ex.ToString())); } catch { }
            }
        }

        /// <summary>The host the request was meant for: the proxy-form URL's host, else the Host header.</summary>
        public static string HostOf(HttpListenerRequest request)
        {
            string raw = request.RawUrl;
            if (raw.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || raw.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
                return new Uri(raw).Host.ToLowerInvariant();
            string host = request.Headers["Host"] ?? request.Url.Host;
            int colon = host.IndexOf(':');
            return (colon >= 0 ? host.Substring(0, colon) : host).ToLowerInvariant();
        }

        /// <summary>The path and query of the request, without the host.</summary>
        public static string PathOf(HttpListenerRequest request)
        {
            string raw = request.RawUrl;
            if (raw.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || raw.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
                return new Uri(raw).PathAndQuery;
            return raw;
        }

        public static string ReadBody(HttpListenerRequest request)
        {
            using (var reader = new StreamReader(request.InputStream, request.ContentEncoding ?? Encoding.UTF8))
                return reader.ReadToEnd();
        }

        public static void Reply(HttpListenerContext context, int status, string contentType, byte[] body)
        {
            context.Response.StatusCode = status;
            context.Response.ContentType = contentType;
            context.Response.ContentLength64 = body.Length;
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.OutputStream.Close();
        }

        public static void ReplyText(HttpListenerContext context, string text, string contentType = "text/plain; charset=utf-8")
        {
            Reply(context, 200, contentType, Encoding.UTF8.GetBytes(text));
        }
    }
}
