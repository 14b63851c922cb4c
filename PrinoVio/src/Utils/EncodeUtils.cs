/*
 * Maps a configured encoding name to a .NET Encoding, returning UTF-8 for a null, empty or
 * unrecognized name.
 */
using System;
using System.Text;
using config = PrinoVio.APISdk.Utils.GlobalConfig;
using PrinoVio.APISdk.Utils;
namespace PrinoVio.APISdk.Utils
{
    /// <summary>
    /// 编码转换类
    /// </summary>
    public class EncodeUtils
    {
        /// <summary>
        /// These are the names the switch below recognizes; matching is exact and case-sensitive.
        /// </summary>
        public static string[] listChangeEncoding = { "Default", "GBK", "gb2312", "Unicode" };
        public static Encoding GetCurrEncoding(string sEncoding)
        {
            Encoding currEncoding = System.Text.Encoding.UTF8;           
            if (String.IsNullOrEmpty(sEncoding))
                return currEncoding;
            switch (sEncoding)
            {
                case "Default":
                    currEncoding = System.Text.Encoding.Default;
                    break;
                case "GBK":
                    currEncoding = System.Text.Encoding.GetEncoding("GBK");
                    break;
                case "gb2312":
                    currEncoding = System.Text.Encoding.GetEncoding("gb2312");
                    break;
                case "Unicode":
                    currEncoding = System.Text.Encoding.Unicode;
                    break;
                // Any other name, including differently cased ones such as "gbk" or "unicode",
                // falls back to UTF-8 instead of throwing.
                default:
                    currEncoding = System.Text.Encoding.UTF8;
                    break;
            }
            return currEncoding;
        }
    }
}
