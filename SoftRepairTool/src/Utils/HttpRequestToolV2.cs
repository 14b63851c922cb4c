/*
 * Sends one synchronous GET or POST through HttpWebRequest and returns the status code, the
 * decoded body and any error text in a ResponseResult, which it returns instead of letting the
 * exception escape. An instance keeps one cookie container across calls: a response's cookie
 * header replaces it, later requests with cookies enabled send it, and ClearCache drops it. A 302
 * Found response is followed by a new GET through SendRequestByGet, which calls back into
 * SendRequest. The body is read either by its declared ContentLength or, when that is unknown, to
 * the end of the stream.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net;
using System.IO;

namespace SoftRepairTool.Utils
{
    public class HttpRequestToolV2
    {
        /// <summary>
        /// Cookies from the last response that had a cookie header; null until then or after
        /// ClearCache, and only attached when the caller asks for cookies.
        /// </summary>
        CookieContainer valideCookie;

        /// <summary>
        /// 清空Cookie信息
        /// </summary>
        public void ClearCache()
        {
            // The next cookie-enabled request goes out without cookies until a response sets the
            // container again.
            valideCookie = null;
        }

        /// <summary>
        /// 获取绝对路径
        /// </summary>
        /// <param name="sHostUrl"></param>
        /// <param name="sRerectToUrl"></param>
        /// <param name="sReferUrl"></param>
        /// <returns></returns>
        private string GetAbsoluteUrl(string sHostUrl, string sRerectToUrl, string sReferUrl)
        {
            // An empty or missing Location header gives an empty URL, which the follow-up GET then
            // reports as "no address given" with NotFound.
            if (string.IsNullOrEmpty(sRerectToUrl))
            {
                return "";
            }

            if (sRerectToUrl.IndexOf("http")<0)
            {
              return string.Format("http{0}://{1}/{2}", (sReferUrl.IndexOf("https")>-1?"s":""), sHostUrl, sRerectToUrl.TrimStart('/'));
            }
            else
            {
                return sRerectToUrl;
            }
        }
        
        /// <summary>
        /// 描述：未异步请求，HTTP GET, HTTP POST请求
        /// </summary>
        /// <param name="URL">请求url</param>
        /// <param name="Timeout">请求超时时间</param>
        /// <param name="sPostData">post数据(HTTP POST请求需要指定)</param>
        /// <param name="writeEnc">base64编码(HTTP POST请求需要指定)</param>
        /// <param name="readerEnc">编码类型：gb2312 utf-8</param>
        /// <param name="dictRequestHeader"></param>
        /// <param name="sAccept">可接受的文件类型application/json, text/javascript, */*; q=0.01</param>
        /// <param name="sUserAgent">客户端代理信息 Mozilla/5.0 (Windows NT 6.1; WOW64; rv:15.0) Gecko/20100101 Firefox/15.0.1 或 Mozilla/6.0 (iPhone; CPU iPhone OS 8_0 like Mac OS X) AppleWebKit/536.26 (KHTML, like Gecko) Version/8.0 Mobile/10A5376e Safari/8536.25）</param>
        /// <param name="bKeepAlive">是否允许一次TCP连接以便多次通信</param>
        /// <param name="bEnableP3P">是否为启用P3P,由于百度使用了P3P协议，所以需要设置</param>
        /// <param name="bAllowRedrect"></param>
        /// <returns>响应实体</returns>
        public ResponseResult SendRequest(string URL, int Timeout, string sMethod, string sPostData, Encoding writeEnc, Encoding readerEnc, bool bWithCookie, Dictionary<HttpRequestHeader, string> dictRequestHeader, string sAccept, string sUserAgent, bool bKeepAlive, bool bEnableP3P, bool bAllowRedrect)
        {
            ResponseResult responseResult = new ResponseResult();
            if (URL == null || string.IsNullOrEmpty(URL))
            {
                responseResult.ExceptionMsg = "没有提供待访问的接口地址";
                responseResult.CurrHttpStatuCode = HttpStatusCode.NotFound;
                return responseResult;
            }


            // The method is only compared against GET, so any other value, such as "PUT", is sent
            // as POST.
            sMethod = sMethod.ToUpper();
            HttpWebRequest request = null;
            HttpWebResponse WebResponse = null;
            string tCookie = "";//临时Cookie
            try
            {
                request = (HttpWebRequest)WebRequest.Create(URL);
                request.Method = string.Compare(sMethod, "GET", true)==0?"GET":"POST";
                request.Accept = (string.IsNullOrEmpty(sAccept) ? "text/html, application/xhtml+xml, */*" : sAccept);
                request.KeepAlive = bKeepAlive;
                request.AllowAutoRedirect = bAllowRedrect;

                if (bEnableP3P)
                {
                    // The P3P header is added as-is.
                    request.Headers.Add("P3P", "CP=\"ALL\u00A0ADM\u00A0DEV\u00A0PSAi\u00A0COM\u00A0OUR\u00A0OTRo\u00A0STP\u00A0IND\u00A0ONL\"");//针对百度进行设置
                }
                // Referer and Content-Type are set through their properties because HttpWebRequest
                // rejects those restricted headers when they are added through Headers.Add.
                if (dictRequestHeader != null&&dictRequestHeader.Count>0)
                {
                    foreach (HttpRequestHeader header in dictRequestHeader.Keys)
                    {
                        if (header== HttpRequestHeader.Referer)
                        {
                            request.Referer = dictRequestHeader[header];
                        }
                        else if (header == HttpRequestHeader.ContentType)
                        {
                            request.ContentType = dictRequestHeader[header];
                        }
                        else
                        {
                            request.Headers.Add(header, dictRequestHeader[header]);
                        }
                    }
                    if (dictRequestHeader.ContainsKey(HttpRequestHeader.Referer))
                    {
                        request.Referer = dictRequestHeader[HttpRequestHeader.Referer];
                    }
                }
                request.UserAgent = (string.IsNullOrEmpty(sUserAgent) ? "Mozilla/5.0 (compatible;Windows NT 6.1; WOW64;Trident/6.0;MSIE 9.0) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/33.0.1750.27 Safari/537.36" : sUserAgent);
                // Timeout is taken in seconds and converted to milliseconds; 20 becomes 20000.
                request.Timeout = Timeout * 1000;
                // The stored container is only attached when the caller wants cookies and an
                // earlier response has filled it.
                if (bWithCookie&&valideCookie!=null)
                {
                    request.CookieContainer = valideCookie;
                }
                // A body is written only when post data is present, so a POST with empty data
                // sends no body. ContentLength is set before the request stream is opened.
                if (!string.IsNullOrEmpty(sPostData))
                {
                    Encoding currEnc=writeEnc;
                    if (writeEnc==null)
                    {
                        currEnc = Encoding.UTF8;
                    }
                    byte[] data = currEnc.GetBytes(sPostData);
                    request.ContentLength = data.Length;
                    Stream writer = request.GetRequestStream();
                    writer.Write(data, 0, data.Length);
                    writer.Close();
                }
                // For 4xx and 5xx answers GetResponse throws a WebException. The catch then stores
                // only its message, and CurrHttpStatuCode keeps its default value.
                WebResponse = request.GetResponse() as HttpWebResponse;
                if (WebResponse != null)
                {
                    // The whole container is replaced, not merged, and the cookies are bound to
                    // the requested URL.
                    if (bWithCookie)
                    {
                        //解析Header头Set-Cookie:expires=Tue, 11-Nov-2014 16:25:44 GMT; domain=sogou.com; path=/
                        tCookie = WebResponse.Headers.Get("Set-Cookie");
                        if (tCookie == null)
                        {
                            tCookie = WebResponse.Headers.Get("Cookie");
                        }
                        if (!string.IsNullOrEmpty(tCookie))
                        {
                            //cookie赋值
                            valideCookie = new CookieContainer();
                            valideCookie.SetCookies(new Uri(URL), tCookie);
                        }
                    }

                    responseResult.CurrHttpStatuCode = WebResponse.StatusCode;


                    // Only 302 is handled here, and only when automatic redirects are off, since
                    // otherwise HttpWebRequest follows it itself. The follow-up is a plain GET
                    // with cookies, without the caller's headers, post data or P3P, and with
                    // auto-redirect off, so a chain of 302s recurses once per hop. The finally
                    // block still closes this response first.
                    if (WebResponse.StatusCode == HttpStatusCode.Found)
                    {
                        string redirectUrl = WebResponse.Headers["Location"];
                        redirectUrl = GetAbsoluteUrl(request.Host, redirectUrl, URL);

                        return SendRequestByGet(redirectUrl, 20, null, writeEnc, readerEnc, true, null, sAccept, sUserAgent, true, false, false);
                    }

                }
                else
                {
                    responseResult.ExceptionMsg = "http响应为null";
                    responseResult.ResponseData = "";
                    responseResult.CurrHttpStatuCode = HttpStatusCode.InternalServerError;

                }
                using (Stream streamResponse = WebResponse.GetResponseStream())
                {
                    if (streamResponse != null)
                    {
                        // ContentLength is -1 when the server sends none, which falls through to
                        // the StreamReader branch.
                        int Length = (int)WebResponse.ContentLength;
                        if (Length > 0)    //如果能获取到ContentLength信息则根据ContentLength来读取流，否则用StreamReader
                        {
                            Byte[] buffer = new Byte[Length];
                            int offset = 0, actual;
                            // Reads at most 512 bytes per call until Length bytes arrive or the
                            // stream ends. For 1300 bytes it reads 512, 512, then 276.
                            while (offset < Length)    //读取ContentLength个字节，每次从流中读取512个
                            {
                                if (Length - offset > 512)    //预防丢包问题
                                {
                                    actual = streamResponse.Read(buffer, offset, 512);
                                }
                                else
                                {
                                    actual = streamResponse.Read(buffer, offset, Length - offset);
                                }
                                if (actual <= 0)
                                {
                                    break;
                                }
                                offset += actual;
                            }

                            //按指定编码解码字符串，未指定时使用UTF8
                            if (readerEnc == null)
                            {
                                responseResult.ResponseData = Encoding.UTF8.GetString(buffer);
                            }
                            else
                            {
                                responseResult.ResponseData = readerEnc.GetString(buffer);
                            }
                        }
                        else
                        {
                            // Without a known length the reader decodes until the end of the
                            // stream, using readerEnc or UTF-8.
                            StreamReader sReader = new StreamReader(streamResponse, readerEnc ?? Encoding.UTF8);
                            responseResult.ResponseData = sReader.ReadToEnd();
                        }
                    }
                    else
                    {
                        responseResult.ExceptionMsg = "远程服务器的http响应为null";
                        responseResult.ResponseData = "";
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Any failure from creating, sending or reading ends here, and ResponseData may be
                // left null.
                responseResult.ExceptionMsg = ex.Message;
            }
            finally
            {
                // Runs on every path, including the redirect return, so the response and its
                // connection are released.
                if (WebResponse != null)
                {
                    WebResponse.Close();
                }
                if (request != null)
                {
                    request.Abort();
                    request = null;
                }
            }
            return responseResult;
        }

        /// <summary>
        /// 描述：未异步请求，HTTP GET请求
        /// </summary>
        /// <param name="URL">请求url</param>
        /// <param name="Timeout">请求超时时间</param>
        /// <param name="sPostData">post数据(HTTP POST请求需要指定)</param>
        /// <param name="writeEnc">base64编码(HTTP POST请求需要指定)</param>
        /// <param name="readerEnc">编码类型：gb2312 utf-8</param> 
        /// <param name="sAccept">可接受的文件类型application/json, text/javascript, */*; q=0.01</param>
        /// <param name="sUserAgent">客户端代理信息 Mozilla/5.0 (Windows NT 6.1; WOW64; rv:15.0) Gecko/20100101 Firefox/15.0.1 或 Mozilla/6.0 (iPhone; CPU iPhone OS 8_0 like Mac OS X) AppleWebKit/536.26 (KHTML, like Gecko) Version/8.0 Mobile/10A5376e Safari/8536.25）</param>
        /// <param name="bKeepAlive">是否允许一次TCP连接以便多次通信</param>
        /// <param name="dictRequestHeader"></param>
        /// <param name="bEnableP3P">是否为启用P3P,由于百度使用了P3P协议，所以需要设置</param>
        /// <param name="bAllowRedrect"></param>
        /// <returns>响应实体</returns>
        public ResponseResult SendRequestByGet(string URL, int Timeout, string sPostData, Encoding writeEnc, Encoding readerEnc, bool bWithCookie, Dictionary<HttpRequestHeader, string> dictRequestHeader, string sAccept, string sUserAgent, bool bKeepAlive, bool bEnableP3P, bool bAllowRedrect)
        {
            // The request is always a GET with a 20-second timeout, no body and cookies enabled,
            // whatever Timeout, sPostData and bWithCookie hold. Encodings, headers, Accept,
            // User-Agent, keep-alive, P3P and redirect settings are passed through.
            return SendRequest(URL, 20, "GET", null, writeEnc, readerEnc, true, dictRequestHeader, sAccept, sUserAgent, bKeepAlive, bEnableP3P, bAllowRedrect);

        }
    }
    /// <summary>
    /// Outcome of one request. Callers tell success from failure by ExceptionMsg being empty, not
    /// by ResponseData.
    /// </summary>
    public class ResponseResult
    {
        /// <summary>
        /// 响应结果
        /// </summary>
        public string ResponseData
        {
            get; set;
        }
        /// <summary>
        /// Starts as an empty string, so GetFormatErrorTips returns "" for a result where no error
        /// was recorded.
        /// </summary>
        private string _exceptionMsg = "";
        /// <summary>
        /// 异常信息
        /// </summary>
        public string ExceptionMsg
        {
            get { return _exceptionMsg; }
            set { _exceptionMsg = value; }
        }


        /// <summary>
        /// 错误提示信息
        /// </summary>
        /// <returns></returns>
        public string GetFormatErrorTips()
        {

            // Returns an empty string when no error text was stored. Otherwise it returns the text
            // behind a fixed prefix.
            if (string.IsNullOrEmpty(_exceptionMsg))
            {
                return "";
            }

            return string.Format("异常：{0}", _exceptionMsg);
        }

        /// <summary>
        /// Left at the default enum value (0) when the request threw before a response was read.
        /// </summary>
        public HttpStatusCode CurrHttpStatuCode
        {
            get;
            set;
        }
    }
}
