using System;
using System.Diagnostics;
using System.Net;
using System.Text;

namespace quaravel
{
    /// <summary>
    /// 网络操作
    /// </summary>
    public static class NetWork
    {
        /// <summary>
        /// 读取网页文本，按返回的字符集解码（没有时用UTF-8），失败返回空
        /// </summary>
        public static string GetUrlText(string Url)
        {
            try
            {
                using (WebClient wc = new WebClient())
                {
                    byte[] data = wc.DownloadData(Url);
                    Encoding enc = Encoding.UTF8;
                    string type = wc.ResponseHeaders[HttpResponseHeader.ContentType];
                    int i = type == null ? -1 : type.IndexOf("charset=", StringComparison.OrdinalIgnoreCase);
                    if (i > -1) enc = Encoding.GetEncoding(type.Substring(i + 8).Split(';')[0].Trim(' ', '"'));
                    return enc.GetString(data);
                }
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// 用默认浏览器打开链接
        /// </summary>
        public static void OpenLink(object Url)
        {
            if (Url == null || Url.ToString() == "") return;
            try
            {
                Process.Start(Url.ToString());
            }
            catch
            {
            }
        }
    }
}
