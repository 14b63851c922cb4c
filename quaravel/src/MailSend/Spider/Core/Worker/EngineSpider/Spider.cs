using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using HtmlAgilityPack;
using quaravel.AppMain.MainControl;
using quaravel.PublicLib;

namespace MailSend.Spider.Core.Worker.EngineSpider
{
    /// <summary>
    /// 网络爬虫：按关键字通过百度查找网站（Startszentevio），按网址采集页面中的联系方式（Start）。
    /// 两个方法都在调用的线程上等到采集结束，结束时置 Quit 为 true。
    /// </summary>
    public class Spider
    {
        public event UserTCollect.TShowLog ShowLog;
        public event UserTCollect.TOutMail OutMail;
        public event UserTCollect.TShowUrl ShowUrl;

        private volatile bool m_Quit;
        /// <summary>
        /// 停止标志：界面置 true 要求停止；采集结束时爬虫自己置 true
        /// </summary>
        public bool Quit
        {
            get { return m_Quit; }
            set { m_Quit = value; }
        }

        /// <summary>
        /// 已找到的网站（关键字搜索）或已排队的网址（页面采集）；界面停止时会清空它
        /// </summary>
        public Hashtable HtURLList = new Hashtable();

        /// <summary>
        /// 百度搜索地址：关键字、起始条数、每页条数
        /// </summary>
        private const string sSearchUrl = "http://www.baidu.com/s?wd={0}&pn={1}&rn={2}";
        private const int iPageSize = 50;

        private static readonly Regex regPhone = new Regex(@"(?<!\d)1[3-9]\d{9}(?!\d)");
        private static readonly Regex regTEL = new Regex(@"(?<![\d-])(?:\((0[1-9]\d{1,2})\)|(0[1-9]\d{1,2})-)\s?([2-9]\d{6,7})(?!\d)");
        private static readonly Regex regTEL2 = new Regex(@"(?<![\d-])([48]00)[-\s]?(\d{3})[-\s]?(\d{4})(?!\d)");
        private static readonly Regex regEmail = new Regex(@"[A-Za-z0-9._%+-]+@[A-Za-z0-9-]+(?:\.[A-Za-z0-9-]+)*\.[A-Za-z]{2,}");
        private static readonly Regex regQQ = new Regex(@"(?i)(?:qq(?!群)|扣扣)(?:号码|号)?\s*[:：]?\s*([1-9]\d{4,10})(?!\d)|uin=([1-9]\d{4,10})(?!\d)|(?<![\w.-])([1-9]\d{4,10})@qq\.com");
        private static readonly Regex regCharset = new Regex(@"charset\s*=\s*[""']?([\w-]+)", RegexOptions.IgnoreCase);

        private readonly object oLock = new object();
        private int iBusy;
        private int iNodeID = -1;
        private TSpiderConfig etConfig = new TSpiderConfig();
        private Regex regCreat;

        public Spider()
        {
        }

        #region 按关键字搜索网址

        /// <summary>
        /// 每个关键字（#号隔开）搜索第 HowNum 到第 StopNum 页，每个网站报告一次
        /// </summary>
        public void Startszentevio(TEngineSetting Setting)
        {
            try
            {
                etConfig = TSpiderConfig.Load();
                Queue<KeyValuePair<string, int>> queue = new Queue<KeyValuePair<string, int>>();
                foreach (string sKey in (Setting.KeyWord ?? "").Split('#'))
                {
                    if (sKey.Trim() == "")
                        continue;
                    for (int iPage = Math.Max(1, Setting.HowNum); iPage <= Setting.StopNum; iPage++)
                        queue.Enqueue(new KeyValuePair<string, int>(sKey.Trim(), iPage));
                }
                RunQueue(queue, Setting.ThreadNum, SearchPage);
            }
            finally
            {
                Quit = true;
            }
        }

        private void SearchPage(KeyValuePair<string, int> item)
        {
            Uri uriPage = new Uri(string.Format(sSearchUrl, Uri.EscapeDataString(item.Key), (item.Value - 1) * iPageSize, iPageSize));
            Uri uriBase;
            string sHtml = GetHtml(uriPage, out uriBase);
            if (sHtml == null)
                return;
            HtmlDocument doc = new HtmlDocument();
            doc.LoadHtml(sHtml);
            HtmlNodeCollection nodes = doc.DocumentNode.SelectNodes("//h3/a[@href]");
            int iCount = 0;
            if (nodes != null)
            {
                foreach (HtmlNode node in nodes)
                {
                    if (Quit)
                        return;
                    Uri uriSite;
                    if (!Uri.TryCreate(uriBase, HtmlEntity.DeEntitize(node.GetAttributeValue("href", "")), out uriSite))
                        continue;
                    // 百度的结果链接是跳转地址，取跳转到的网址
                    if (uriSite.Host.EndsWith("baidu.com", StringComparison.OrdinalIgnoreCase) && uriSite.AbsolutePath.StartsWith("/link"))
                        uriSite = GetRedirect(uriSite);
                    if (uriSite == null || !IsWeb(uriSite) || IsFilter(uriSite))
                        continue;
                    lock (oLock)
                    {
                        if (HtURLList.Contains(uriSite.Host))
                            continue;
                        HtURLList[uriSite.Host] = uriSite.AbsoluteUri;
                    }
                    iCount++;
                    UserTCollect.TShowUrl show = ShowUrl;
                    if (show != null)
                        show(new MsgUrl { URL = uriSite.AbsoluteUri, KeyWord = item.Key, NodeID = -1 });
                }
            }
            Log(string.Format("关键词[{0}]第{1}页：找到{2}个网站", item.Key, item.Value, iCount));
        }

        /// <summary>
        /// 不跟随跳转，取跳转地址
        /// </summary>
        private Uri GetRedirect(Uri uri)
        {
            try
            {
                HttpWebRequest request = CreateRequest(uri);
                request.AllowAutoRedirect = false;
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    Uri uriTarget;
                    string sLocation = response.Headers["Location"];
                    if (!string.IsNullOrEmpty(sLocation) && Uri.TryCreate(uri, sLocation, out uriTarget))
                        return uriTarget;
                }
            }
            catch (Exception ex)
            {
                Log("网址跳转失败:" + uri + " " + ex.Message);
            }
            return null;
        }

        #endregion

        #region 按网址采集页面

        /// <summary>
        /// 采集网址列表中的网页及其下级网页（到 Depth 层），每个网页输出一行
        /// </summary>
        public void Start(TEngineSetting Setting)
        {
            try
            {
                etConfig = TSpiderConfig.Load();
                regCreat = null;
                if (Setting.CehckCreat && !string.IsNullOrEmpty(etConfig.CreatRegex))
                {
                    try
                    {
                        regCreat = new Regex(etConfig.CreatRegex);
                    }
                    catch (ArgumentException ex)
                    {
                        Log("自定义采集条件有误:" + ex.Message);
                    }
                }
                Queue<XSite> queue = new Queue<XSite>();
                foreach (MsgUrl msg in Setting.ListUrlAddress ?? new List<MsgUrl>())
                {
                    Uri uri;
                    if (!TryGetWebUri(msg.URL, out uri) || HtURLList.Contains(uri.AbsoluteUri))
                        continue;
                    HtURLList[uri.AbsoluteUri] = null;
                    queue.Enqueue(new XSite { Uri = uri, Depth = 1, NodeID = msg.NodeID });
                }
                Log(string.Format("共{0}个网址，开始采集", queue.Count));
                RunQueue(queue, Setting.ThreadNum, site => CrawlPage(site, Setting, queue));
            }
            finally
            {
                Quit = true;
            }
        }

        /// <summary>
        /// 采集一个网页；XSite.NodeID 是上级网页的编号
        /// </summary>
        private void CrawlPage(XSite site, TEngineSetting Setting, Queue<XSite> queue)
        {
            Uri uriBase;
            string sHtml = GetHtml(site.Uri, out uriBase);
            if (sHtml == null)
                return;
            HtmlDocument doc = new HtmlDocument();
            doc.LoadHtml(sHtml);

            List<string> lstText = new List<string>();
            HtmlNodeCollection texts = doc.DocumentNode.SelectNodes("//text()[not(ancestor::script) and not(ancestor::style)]");
            if (texts != null)
            {
                foreach (HtmlNode node in texts)
                    lstText.Add(HtmlEntity.DeEntitize(node.InnerText));
            }
            List<Uri> lstLinks = new List<Uri>();
            HtmlNodeCollection links = doc.DocumentNode.SelectNodes("//a[@href]");
            if (links != null)
            {
                foreach (HtmlNode node in links)
                {
                    string sHref = HtmlEntity.DeEntitize(node.GetAttributeValue("href", "")).Trim();
                    // mailto: 和 QQ 对话链接里的邮箱、QQ号也要采集
                    lstText.Add(sHref);
                    Uri uriLink;
                    if (Uri.TryCreate(uriBase, sHref, out uriLink) && IsWeb(uriLink))
                        lstLinks.Add(new Uri(uriLink.GetLeftPart(UriPartial.Query)));
                }
            }
            string sText = string.Join("\n", lstText.ToArray());

            Model etModel = new Model
            {
                Url = site.Uri.AbsoluteUri,
                NodeID = Interlocked.Increment(ref iNodeID),
                ParentId = site.NodeID
            };
            if (Setting.CheckPhone)
                etModel.Phone = Join(regPhone, sText, m => m.Value);
            if (Setting.CheckTEL)
                etModel.TEL = Join(regTEL, sText, m => (m.Groups[1].Value + m.Groups[2].Value) + "-" + m.Groups[3].Value);
            if (Setting.CheckTEL2)
                etModel.TEL2 = Join(regTEL2, sText, m => m.Groups[1].Value + "-" + m.Groups[2].Value + "-" + m.Groups[3].Value);
            if (Setting.CheckEmail)
                etModel.Email = Join(regEmail, sText, m => m.Value);
            if (Setting.ChenkQQ)
                etModel.QQ = Join(regQQ, sText, m => m.Groups[1].Value + m.Groups[2].Value + m.Groups[3].Value);
            if (regCreat != null)
                etModel.Creat = Join(regCreat, sText, m => m.Groups.Count > 1 ? m.Groups[1].Value : m.Value);

            if (site.Depth < Setting.Depth)
            {
                lock (oLock)
                {
                    foreach (Uri uriLink in lstLinks)
                    {
                        if (etConfig.SameSite && !string.Equals(uriLink.Host, uriBase.Host, StringComparison.OrdinalIgnoreCase))
                            continue;
                        if (IsFilter(uriLink) || HtURLList.Contains(uriLink.AbsoluteUri))
                            continue;
                        HtURLList[uriLink.AbsoluteUri] = null;
                        queue.Enqueue(new XSite { Uri = uriLink, Depth = site.Depth + 1, NodeID = etModel.NodeID });
                    }
                    Monitor.PulseAll(oLock);
                }
            }

            UserTCollect.TOutMail outMail = OutMail;
            if (outMail != null)
                outMail(new List<Model> { etModel });
        }

        /// <summary>
        /// 一个字段的多个值用逗号连接，值中不含空白和逗号，重复的只留一个
        /// </summary>
        private static string Join(Regex reg, string sText, Func<Match, string> value)
        {
            List<string> lstValues = new List<string>();
            foreach (Match m in reg.Matches(sText))
            {
                string sValue = Regex.Replace(value(m), @"[\s,，]", "");
                if (sValue != "" && !lstValues.Exists(s => string.Equals(s, sValue, StringComparison.OrdinalIgnoreCase)))
                    lstValues.Add(sValue);
            }
            return string.Join(",", lstValues.ToArray());
        }

        private static bool TryGetWebUri(string sAddress, out Uri uri)
        {
            string sValue = (sAddress ?? "").Trim();
            uri = null;
            if (sValue == "")
                return false;
            if (sValue.IndexOf(Uri.SchemeDelimiter, StringComparison.Ordinal) < 0)
                sValue = Uri.UriSchemeHttp + Uri.SchemeDelimiter + sValue;
            return Uri.TryCreate(sValue, UriKind.Absolute, out uri) && IsWeb(uri);
        }

        #endregion

        #region 线程、下载

        /// <summary>
        /// 用 iThreadNum 个线程处理队列（处理时可再加入），队列空且没有线程在处理或 Quit 时结束
        /// </summary>
        private void RunQueue<T>(Queue<T> queue, int iThreadNum, Action<T> work)
        {
            List<Thread> lstThreads = new List<Thread>();
            for (int i = 0; i < Math.Max(1, iThreadNum); i++)
            {
                Thread thread = new Thread(() => Work(queue, work)) { IsBackground = true };
                lstThreads.Add(thread);
                thread.Start();
            }
            foreach (Thread thread in lstThreads)
                thread.Join();
        }

        private void Work<T>(Queue<T> queue, Action<T> work)
        {
            while (!Quit)
            {
                T item;
                lock (oLock)
                {
                    if (queue.Count == 0)
                    {
                        if (iBusy == 0)
                            return;
                        Monitor.Wait(oLock, 200);
                        continue;
                    }
                    item = queue.Dequeue();
                    iBusy++;
                }
                try
                {
                    work(item);
                }
                catch (Exception ex)
                {
                    Log("采集出错:" + ex.Message);
                }
                finally
                {
                    lock (oLock)
                    {
                        iBusy--;
                        Monitor.PulseAll(oLock);
                    }
                }
            }
        }

        private static HttpWebRequest CreateRequest(Uri uri)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(uri);
            request.UserAgent = "Mozilla/5.0 (Windows NT 6.1; WOW64) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/45.0.2454.101 Safari/537.36";
            request.Timeout = 15000;
            request.ReadWriteTimeout = 15000;
            return request;
        }

        /// <summary>
        /// 下载网页，按响应头或网页 meta 中的编码解码；不是文本时返回 null
        /// </summary>
        private string GetHtml(Uri uri, out Uri uriResponse)
        {
            uriResponse = uri;
            try
            {
                using (HttpWebResponse response = (HttpWebResponse)CreateRequest(uri).GetResponse())
                {
                    string sType = response.ContentType ?? "";
                    if (sType != "" && !sType.StartsWith("text/", StringComparison.OrdinalIgnoreCase))
                        return null;
                    uriResponse = response.ResponseUri;
                    MemoryStream ms = new MemoryStream();
                    using (Stream stream = response.GetResponseStream())
                        stream.CopyTo(ms);
                    byte[] data = ms.ToArray();
                    Match m = regCharset.Match(sType);
                    if (!m.Success)
                        m = regCharset.Match(Encoding.ASCII.GetString(data, 0, Math.Min(data.Length, 4096)));
                    Encoding encoding = Encoding.UTF8;
                    if (m.Success)
                    {
                        try
                        {
                            encoding = Encoding.GetEncoding(m.Groups[1].Value);
                        }
                        catch (ArgumentException)
                        {
                        }
                    }
                    return encoding.GetString(data);
                }
            }
            catch (Exception ex)
            {
                Log("网页抓取失败:" + uri + " " + ex.Message);
                return null;
            }
        }

        private static bool IsWeb(Uri uri)
        {
            return uri.IsAbsoluteUri && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps);
        }

        private bool IsFilter(Uri uri)
        {
            foreach (string sFilter in etConfig.FilterUrl)
            {
                if ((sFilter ?? "").Trim() != "" && uri.AbsoluteUri.IndexOf(sFilter.Trim(), StringComparison.OrdinalIgnoreCase) >= 0)
                    return true;
            }
            return false;
        }

        private void Log(string sLog)
        {
            UserTCollect.TShowLog show = ShowLog;
            if (show != null)
                show(sLog);
        }

        #endregion
    }
}
