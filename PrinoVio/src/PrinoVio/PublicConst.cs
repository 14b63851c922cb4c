/*
 * Holds the public API host names and picks the primary or backup host through a process-wide
 * flag, which SetAPIDomin sets and GetHostDomainUrl reads. It also detects server responses that
 * report a login from another platform.
 */
using System;

namespace PrinoVio
{
    /// <summary>
    /// 对外的静态常量，这段代码可以对外暴露的
    /// </summary>
    public static class PublicConst
    {
        /// <summary>
        /// 原始域名
        /// </summary>
        public const string Domain = "api.service.example";
        /// <summary>
        /// 备用域名
        /// </summary>
        public const string Domain2 = "api-backup.service.example";
        /// <summary>
        /// 老的OEM转新的OEM的网址
        /// </summary>
        public const string OldOem2NewOemDomain = "http://portal.service.example";

        /// <summary>
        /// 其他平台登录的错误字符串集合
        /// </summary>
        public static string[] OtherPlatformError = new string[] { "已在其他平台登录", "已在其他平台启动\"" };

        /// <summary>
        /// 是否用了默认域名
        /// </summary>
        private static bool IsDefaultDomain = true;

        /// <summary>
        /// 取得正确的API域名
        /// </summary>
        /// <returns></returns>
        public static string GetHostDomainUrl()
        {
            if (IsDefaultDomain)
                return string.Format("http://{0}/", Domain);
            else
                return string.Format("http://{0}/", Domain2);
        }

        /// <summary>
        /// 设计API域名
        /// </summary>
        /// <param name="bIsDefault"></param>
        public static void SetAPIDomin(bool bIsDefault)
        {
            // The static flag is shared by every caller, so switching it changes the URL for all
            // later requests in the process.
            IsDefaultDomain = bIsDefault;
        }

        /// <summary>
        /// 是否是其他平台错误
        /// </summary>
        /// <param name="sHttpResponse"></param>
        /// <returns></returns>
        public static bool IsOtherPlatformError(string sHttpResponse)
        {
            if (string.IsNullOrEmpty(sHttpResponse))
                return false;
            // A null or empty response has already returned false; any entry found as a substring,
            // under the culture-sensitive IndexOf(string) comparison, returns true.
            foreach (string sItem in OtherPlatformError)
            {
                if (sHttpResponse.IndexOf(sItem) > -1)
                    return true;
            }
            return false;
        }
    }
}
