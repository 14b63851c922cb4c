/*
 * Converts text to and from Base64 through a chosen text encoding, with UTF-8 overloads that
 * delegate to the versions taking an encoding. Both directions return the input string when the
 * conversion inside the try block throws, so the caller is never told that it failed.
 */
using System;
using System.Text;

namespace PrinoVio.APISdk.Utils
{
    /// <summary>
    /// 编码解码公共类
    /// </summary>
    public class Base64Tool
    {
        /// <summary>
        /// 将字符串编码为Base64字符串
        /// </summary>
        /// <param name="source">待编码的字符串</param>
        /// <returns>编码后的Base64字符串</returns>
        public static string EncodeBase64(Encoding encode, string source)
        {
            // Encoding happens before the try, so a null source or a null encoding throws out of
            // this method instead of falling back. Example: "hi" in UTF-8 is the bytes 0x68 0x69,
            // which gives "aGk=".
            byte[] bytes = encode.GetBytes(source);
            string result = "";
            try
            {
                result = Convert.ToBase64String(bytes);
            }
            catch
            {
                result = source;
            }
            return result;
        }

        /// <summary>
        /// 将字符串编码为Base64字符串
        /// </summary>
        /// <param name="source">待编码的字符串</param>
        /// <returns>编码后的Base64字符串</returns>
        public static string EncodeBase64(string source)
        {
            return EncodeBase64(System.Text.Encoding.UTF8, source);
        }

        /// <summary>
        /// 将Base64字符串解码为普通字符串
        /// </summary>
        /// <param name="result">Base64字符串</param>
        /// <returns>解码后的字符串</returns>
        public static string DecodeBase64(Encoding encode, string result)
        {
            string decode = "";
            try
            {
                // Input that is not valid Base64, such as "abc", whose length is not a multiple of
                // four, comes back unchanged, so a caller cannot tell decoded text from a failed
                // decode.
                byte[] bytes = Convert.FromBase64String(result);
                decode = encode.GetString(bytes);
            }
            catch
            {
                decode = result;
            }
            return decode;
        }

        /// <summary>
        /// 将Base64字符串解码为普通字符串，默认按utf8编码
        /// </summary>
        /// <param name="result">Base64字符串</param>
        /// <returns>解码后的字符串</returns>
        public static string DecodeBase64(string result)
        {
            return DecodeBase64(System.Text.Encoding.UTF8, result);
        }
    }
}
