/*
 * Sends HTTP GET and POST requests through HttpWebRequest and wraps each outcome in a
 * ResponseResult instead of letting exceptions escape. Every public entry point funnels into the
 * seven-argument SendRequest. That method appends a time query parameter, sets browser-like
 * headers with gzip/deflate decompression, optionally writes a form-encoded body, and reads the
 * whole response as text in the chosen encoding. Cookies live in one static CookieContainer shared
 * by all callers: a cookie-enabled response carrying Set-Cookie replaces it, and later
 * cookie-enabled calls send it. SendRequestByGetForClient repeats a GET with other encodings until
 * the decoded text contains an expected marker.
 */
using System;
using System.Text;
using System.IO;
using System.Net;

using RWXCSharpPackToHTML5;

namespace PrinoVio.APISdk.Utils
{
    /// <summary>
    /// Http请求工具，支持Get和Post方式
    /// <remarks>本类兼容MONO与.NET，2013-08-26</remarks>
    /// </summary>
    public class HttpRequestTools
    {
        #region GET方式请求
        #region 基本实现
        /// <summary>
        /// 发送Http GET请求，并以默认的UTF-8编码读取请求响应内容
        /// <remarks>已解决GZIP响应异常，2013-08-26。</remarks>
        /// </summary>
        /// <param name="URL">请求地址</param>
        /// <param name="Timeout">设置超时时间，单位：秒</param>
        /// <param name="bWithCookie">是否支持Cookie响应</param>
        /// <returns>返回请求响应结果</returns>
        public static ResponseResult SendRequestByGet(string URL, int Timeout, bool bWithCookie)
        {
            // Passes null for both body and write encoding, so the six-argument overload leaves
            // the read encoding null and the response is read as UTF-8.
            return SendRequest(URL, Timeout, "GET", null, null, bWithCookie);
        }

        /// <summary>
        /// 发送Http GET请求，并以指定编码读取请求响应内容
        /// <remarks>已解决GZIP响应异常，2013-08-26。</remarks>
        /// </summary>
        /// <param name="URL">请求地址</param>
        /// <param name="Timeout">设置超时时间，单位：秒</param>
        /// <param name="eReadEncoding">读取编码，null则采用UTF8</param>
        /// <param name="bWithCookie">是否支持Cookie响应</param>
        /// <returns>返回请求响应结果</returns>
        private static ResponseResult SendRequestByGet(string URL, int Timeout, Encoding eReadEncoding, bool bWithCookie)
        {
            // The read encoding goes straight to the core method, where null falls back to UTF-8.
            return SendRequest(URL, Timeout, "GET", null, null, eReadEncoding, bWithCookie);
        }

        /// <summary>
        /// 发送Http GET请求，并以默认的UTF-8编码读取请求响应内容
        /// <remarks>已解决GZIP响应异常，2013-08-26，自动自测各编码的退出条件，2014-06-20。</remarks>
        /// <remarks>新增自动编码读取页面结果，2016-04-06。</remarks>
        /// </summary>
        /// <param name="URL">请求地址</param>
        /// <param name="Timeout">设置超时时间，单位：秒</param>
        /// <param name="eReadEncoding">编码，null则采用UTF8</param>
        /// <param name="bWithCookie">是否支持Cookie响应</param>
        /// <param name="sMustContainsIfNotNullForChangeEncoding">写入了则自动配置，null则不进行自动配置的编码判断</param>
        /// <returns>返回请求响应结果</returns>
        public static ResponseResult SendRequestByGetForClient(string URL, int Timeout, Encoding eReadEncoding, bool bWithCookie, string sMustContainsIfNotNullForChangeEncoding)
        {
            // The first attempt uses the caller's encoding; only if a marker is given and the
            // non-empty text lacks it does the loop below refetch the page, once per candidate
            // encoding.
            ResponseResult eResult = SendRequest(URL, Timeout, "GET", null, null, eReadEncoding, bWithCookie);
            // No retry happens when the first result is empty or failed, or when the marker is
            // null; an empty marker is always found by IndexOf, so it also skips retries.
            if (eResult != null && sMustContainsIfNotNullForChangeEncoding != null && !string.IsNullOrEmpty(eResult.ResponseData) && eResult.ResponseData.IndexOf(sMustContainsIfNotNullForChangeEncoding) < 0)
            {
                Encoding eUseCoding = null;
                //显示完整编码列表
                foreach (string sEncoding in EncodeUtils.listChangeEncoding)
                {
                    // A candidate is skipped when it is the same Encoding as the caller's, so that
                    // decoding is not fetched a second time.
                    eUseCoding = EncodeUtils.GetCurrEncoding(sEncoding);
                    if (eUseCoding != eReadEncoding)
                    {
                        // Each retry request is made while holding the static lockObj, so retries
                        // from concurrent callers go out one at a time; the first request and the
                        // marker check above run outside the lock.
                        lock (lockObj)
                        {
                            eResult = SendRequest(URL, Timeout, "GET", null, null, eUseCoding, bWithCookie);
                            if (eResult != null && !string.IsNullOrEmpty(eResult.ResponseData))
                            {
                                if (eResult.ResponseData.IndexOf(sMustContainsIfNotNullForChangeEncoding) > -1)
                                {
                                    // Returns on the first decoding that contains the marker; with
                                    // candidates A, B and C where B matches, C is never requested.
                                    return eResult;
                                }
                            }
                            else
                            {
                                // An empty or failed retry ends the loop, and that retry's result,
                                // not the first one, is what gets returned below.
                                break;
                            }
                        }
                    }
                }
            }
            // If no candidate matched, eResult holds the last retry's result, decoded with the
            // last encoding tried.
            return eResult;
        }
        //当前线程锁定对象，2014-06-21。
        private static object lockObj = new object();
        #endregion

        #region Cookie支持
        /// <summary>
        /// Http请求实例对象使用的Cookie集合
        /// </summary>
        private static CookieContainer valideCookie = null;
        #endregion
        #endregion

        #region POST方式请求
        #region 基本实现
        /// <summary>
        /// 发送Http POST请求，并以默认的UTF-8编码读取请求响应内容
        /// <remarks>已解决GZIP响应异常，2013-08-26。</remarks>
        /// </summary>
        /// <param name="URL">请求地址</param>
        /// <param name="Timeout">设置超时时间，单位：秒</param>
        /// <param name="sPostData">POST请求方式，并设定POST传递的数据</param>
        /// <param name="bWithCookie">是否支持Cookie响应</param>
        /// <returns>返回请求响应结果</returns>
        public static ResponseResult SendRequestByPost(string URL, int Timeout, string sPostData, bool bWithCookie)
        {
            // The body is encoded explicitly as UTF-8, while the read encoding stays null and the
            // response is therefore also read as UTF-8.
            return SendRequest(URL, Timeout, "POST", sPostData, Encoding.UTF8, bWithCookie);
        }
        #endregion
        #endregion

        #region 核心实现
        /// <summary>
        /// Http请求核心方法，支持GET与POST方式，POST方式下可附加额外的数据
        /// </summary>
        /// <remarks>本方法兼容.NET及MONO，2013-08-26。不支持Get方式的数据传递。</remarks>
        /// <param name="URL">请求地址</param>
        /// <param name="Timeout">超时时间，单位：秒</param>
        /// <param name="sMethod">请求方式"GET"或者"POST"</param>
        /// <param name="sPostData">Post方式时的数据传递</param>
        /// <param name="writeEnc">与传递的数据相关的编码，默认为UTF-8</param>
        /// <param name="readEnc">读取时的编码，默认为UTF-8</param>
        /// <param name="bWithCookie">是否支持Cookie响应</param>
        /// <returns>返回请求响应结果</returns>        
        static ResponseResult SendRequest(string URL, int Timeout, string sMethod, string sPostData, Encoding writeEnc, Encoding readEnc, bool bWithCookie)
        {
            //构造返回值
            ResponseResult RespResult = new ResponseResult();
            // A null or empty URL returns at once with NotFound and a message; no request is
            // created and nothing is logged.
            if (URL == null || string.IsNullOrEmpty(URL))
            {
                RespResult.ExceptionMsg = "URL地址为空，无法发送请求。";
                RespResult.CurrHttpStatuCode = HttpStatusCode.NotFound;
                return RespResult;
            }

            // A timestamp query parameter is appended so each request URL differs per second and
            // caches are bypassed. For example, "a?x=1" becomes "a?x=1&times=20240101120000". Two
            // calls within the same second still share a URL.
            URL = URL + (URL.IndexOf("?") > -1 ? "&" : "?") + string.Format("times={0}", DateTime.Now.ToString("yyyyMMddHHmmss"));
            ///采用字符串比较进行Method指定，统一转换为大写
            sMethod = sMethod.ToUpper();
            // Declared outside the try so the finally block can close and abort whatever was
            // created before a failure.
            HttpWebRequest objRequest = null;      //请求类对象 
            HttpWebResponse objResponse = null;    //响应类对象 
            string sCookies = "";
            try
            {
                //创建Request实例
                objRequest = (HttpWebRequest)WebRequest.Create(URL);
                //指定请求的数据类型
                objRequest.Method = string.Compare(sMethod, "GET", true) == 0 ? "GET" : "POST";
                objRequest.Accept = "image/gif, image/x-xbitmap, image/jpeg, image/pjpeg, application/x-shockwave-flash, application/vnd.ms-excel, application/msword, application/vnd.ms-powerpoint, application/x-ms-xbap, application/vnd.ms-xpsdocument, application/xaml+xml, application/x-ms-application, */*";
                objRequest.Headers.Add(HttpRequestHeader.AcceptLanguage, "zh-cn");
                // Accept-Encoding advertises gzip and deflate, and AutomaticDecompression has the
                // framework inflate the body, so the StreamReader below receives plain bytes.
                objRequest.Headers.Add(HttpRequestHeader.AcceptEncoding, "gzip, deflate");
                objRequest.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;
                objRequest.UserAgent = "Mozilla/4.0 (compatible; MSIE 7.0; Windows NT 6.2; WOW64; Trident/6.0; .NET4.0C)";
                ///MONO不支持
                ///.NET支持
                objRequest.KeepAlive = false;
                //指定Request响应的响应超时时间，单位为：毫秒
                objRequest.Timeout = Timeout * 1000;

                // The shared container is attached only when the caller wants cookies and some
                // earlier response has set one; until then requests carry no cookies.
                if (bWithCookie && valideCookie != null)
                {
                    objRequest.CookieContainer = valideCookie;
                }

                //如果使用Post方式，则需要将待传递的数据，转换为byte数据指定为http请求的数据包传递
                if (!string.IsNullOrEmpty(sPostData))
                {
                    // A body is written only when sPostData is non-empty; a POST with an empty
                    // string goes out with no content.
                    objRequest.ContentType = "application/x-www-form-urlencoded";
                    Encoding eUseWriteEnc = writeEnc;
                    //MONO仅默认支持ASCII编码，所以统一以指定UTF-8进行强制编码转换。
                    if (writeEnc == null)
                    {
                        eUseWriteEnc = Encoding.UTF8;
                    }
                    byte[] bPostData = eUseWriteEnc.GetBytes(sPostData);
                    // ContentLength counts bytes, not characters: two Chinese characters encode to
                    // 6 UTF-8 bytes, so the length is 6.
                    objRequest.ContentLength = bPostData.Length;
                    // The body must be fully written and the stream closed before GetResponse
                    // below sends the request.
                    Stream objStream = objRequest.GetRequestStream();
                    objStream.Write(bPostData, 0, bPostData.Length);
                    objStream.Close();
                }

                // GetResponse throws WebException for error statuses such as 404 or 500, which
                // lands in the catch, so the status code below is only set for successful
                // responses.
                objResponse = objRequest.GetResponse() as HttpWebResponse;
                if (objResponse != null)
                {
                    //获取响应头中的cookies信息
                    if (bWithCookie)
                    {
                        // Headers.Get returns all Set-Cookie values as one comma-joined string,
                        // which SetCookies parses for this URL.
                        sCookies = objResponse.Headers.Get("Set-Cookie");
                        if (!string.IsNullOrEmpty(sCookies))
                        {
                            // A fresh container replaces the shared one, so cookies from earlier
                            // responses are dropped whenever any cookie-enabled response sets a
                            // cookie.
                            valideCookie = new CookieContainer();
                            valideCookie.SetCookies(new Uri(URL), sCookies);
                        }
                    }
                    //设定当前响应编码
                    RespResult.CurrHttpStatuCode = objResponse.StatusCode;
                }

                // A null read encoding means UTF-8; StreamReader still prefers a byte order mark
                // if the response starts with one.
                Encoding eReadEncoding = Encoding.UTF8;
                if (readEnc != null)
                {
                    eReadEncoding = readEnc;
                }
                using (StreamReader objStreamReader = new StreamReader(objResponse.GetResponseStream(), eReadEncoding))
                {
                    RespResult.ResponseData = objStreamReader.ReadToEnd();
                }
            }
            catch (Exception e)
            {
                // Any failure, including HTTP error statuses, ends here: the message goes into the
                // result and a log entry with host and stack trace is written, and the caller gets
                // a result instead of an exception.
                RespResult.ExceptionMsg = e.Message;
                LogTools.SaveLog(string.Format("主机:{0}发送Http请求，收到异常信息:{1}\r\n{2}", PublicConst.GetHostDomainUrl(), e.Message, e.StackTrace));
            }
            finally
            {
                // Runs on every path, closing the response and aborting the request so the
                // connection is released even after an exception.
                if (objResponse != null)
                {
                    objResponse.Close();
                }
                if (objRequest != null)
                {
                    objRequest.Abort();
                    objRequest = null;
                }
            }
            return RespResult;
        }

        /// <summary>
        /// 发送Http请求，原方法缺省UTF-8读取编码
        /// <remarks>已解决GZIP响应异常，2013-08-26。</remarks>
        /// </summary>        
        /// <param name="URL">请求地址</param>
        /// <param name="Timeout">超时时间，单位：秒</param>
        /// <param name="sMethod">请求方式"GET"或者"POST"</param>
        /// <param name="sPostData">Post方式时的数据传递</param>
        /// <param name="writeEnc">与传递的数据相关的编码，默认为UTF-8</param>
        /// <param name="bWithCookie">是否支持Cookie响应</param>
        /// <returns>返回请求响应结果</returns>
        static ResponseResult SendRequest(string URL, int Timeout, string sMethod, string sPostData, Encoding writeEnc, bool bWithCookie)
        {
            // Passing null as the read encoding makes the core method read the response as UTF-8.
            return SendRequest(URL, Timeout, sMethod, sPostData, writeEnc, null, bWithCookie);
        }

        #endregion
    }
}
