using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Web;
using CollectionInterFace.Entity.V1;

namespace CollectionCore.Cls.Help
{
    /// <summary>
    /// Http请求 - 按UrlEntity的方式、编码、Cookie、来源页、代理、超时发送
    /// </summary>
    public static class WebHelper
    {
        public const string sUserAgent = "Mozilla/5.0 (Windows NT 6.1; WOW64; Trident/7.0; rv:11.0) like Gecko";

        /// <summary>
        /// 请求网址，返回网页字节；proxy为null时用UrlEntity的代理，再无则用系统默认代理
        /// </summary>
        public static byte[] GetBytes(UrlEntity etUrl, WebProxy proxy)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(etUrl.SUrl.Trim());
            request.Method = etUrl.SMethod.ToUpperInvariant();
            request.Timeout = etUrl.iTimeOut;
            request.ReadWriteTimeout = etUrl.iTimeOut;
            request.AllowAutoRedirect = etUrl.AllowAutoRedirect;
            request.UserAgent = sUserAgent;
            request.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;
            if (etUrl.Proxy != null)
                request.Proxy = etUrl.Proxy;
            else if (proxy != null)
                request.Proxy = proxy;
            if (etUrl.Cc != null)
                request.CookieContainer = etUrl.Cc;
            if (!string.IsNullOrEmpty(etUrl.SReferer))
                request.Referer = etUrl.SReferer;
            if (etUrl.X509 != null)
                request.ClientCertificates.Add(etUrl.X509);
            if (etUrl.HtAttribute != null)
            {
                foreach (DictionaryEntry item in etUrl.HtAttribute)
                    SetHeader(request, Convert.ToString(item.Key), Convert.ToString(item.Value));
            }

            if (request.Method == "POST")
            {
                byte[] btBody = etUrl.Encoding.GetBytes(GetBody(etUrl.HtParameter, etUrl.Encoding));
                request.ContentType = etUrl.SEnctype;
                request.ContentLength = btBody.Length;
                using (Stream stRequest = request.GetRequestStream())
                    stRequest.Write(btBody, 0, btBody.Length);
            }

            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
            using (Stream stResponse = response.GetResponseStream())
            using (MemoryStream ms = new MemoryStream())
            {
                stResponse.CopyTo(ms);
                return ms.ToArray();
            }
        }

        /// <summary>
        /// 请求网址，按UrlEntity的编码返回文本
        /// </summary>
        public static string GetText(UrlEntity etUrl, WebProxy proxy)
        {
            return etUrl.Encoding.GetString(GetBytes(etUrl, proxy));
        }

        /// <summary>
        /// 请求参数 a=1&amp;b=2 (按网页编码)
        /// </summary>
        private static string GetBody(Dictionary<string, string> htParameter, Encoding encoding)
        {
            if (htParameter == null)
                return "";
            StringBuilder sb = new StringBuilder();
            foreach (KeyValuePair<string, string> item in htParameter)
            {
                if (sb.Length > 0)
                    sb.Append('&');
                sb.Append(HttpUtility.UrlEncode(item.Key, encoding)).Append('=').Append(HttpUtility.UrlEncode(item.Value ?? "", encoding));
            }
            return sb.ToString();
        }

        /// <summary>
        /// 头部设置 - 受限的头部通过请求属性设置
        /// </summary>
        private static void SetHeader(HttpWebRequest request, string sKey, string sValue)
        {
            switch (sKey.ToLowerInvariant())
            {
                case "user-agent": request.UserAgent = sValue; break;
                case "accept": request.Accept = sValue; break;
                case "referer": request.Referer = sValue; break;
                case "content-type": request.ContentType = sValue; break;
                case "host": request.Host = sValue; break;
                case "connection":
                    if (sValue.Equals("keep-alive", StringComparison.OrdinalIgnoreCase)) request.KeepAlive = true;
                    else if (sValue.Equals("close", StringComparison.OrdinalIgnoreCase)) request.KeepAlive = false;
                    break;
                default: request.Headers[sKey] = sValue; break;
            }
        }
    }
}
