/*
 * Wraps Newtonsoft.Json for (de)serialization and rewrites DataContract-style date text so
 * JsonConvertUtil can retry Newtonsoft on it.
 */
using System;
using RWXCSharpPackToHTML5;

namespace PrinoVio.APISdk.Utils
{
    /// <summary>
    /// Json格式化序列化和反序列化工具类
    /// </summary>
    public class JsonConvertUtil2
    {
        /// <summary>
        /// 反序列化对象
        /// </summary>
        /// <typeparam name="T">数据类型</typeparam>
        /// <param name="sJsonString">Json格式字符串</param>
        /// <returns>返回指定类型的数据</returns>
        public static T DeserializeObject<T>(string sJsonString)
        {
            if (string.IsNullOrEmpty(sJsonString))
            {
                return default(T);
            }
            // Null or empty text gives default(T) before Newtonsoft sees it; other invalid text
            // makes Newtonsoft throw, and JsonConvertUtil catches that.
            return Newtonsoft.Json.JsonConvert.DeserializeObject<T>(sJsonString);
        }

        /// <summary>
        /// 序列化对象
        /// </summary>
        /// <typeparam name="T">数据类型</typeparam>
        /// <param name="eData">源数据对象</param>
        /// <returns>返回序列化结果</returns>
        public static string SerializeObject<T>(T eData)
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(eData);
        }

        /// <summary>
        /// Newtonsoft.Json自动兼容日期类型
        /// </summary>
        /// <remarks>需要处理Windows.NET JSON序列化方式的日期兼容问题，当前无需处理，2013-09-02</remarks>
        /// <param name="sJsonData"></param>
        /// <returns></returns>
        public static string ConvertRuntimeSerialization2NewtonJson(string sJsonData)
        {
            if (string.IsNullOrEmpty(sJsonData))
            {
                return string.Empty;
            }
            bool bFindNewShortDate = false;
            // Text that already contains "new Date" counts as converted, so the wrapping steps
            // below are skipped and only the removals run.
            if (sJsonData.IndexOf("new Date") > -1)
            {
                bFindNewShortDate = true;
            }
            if (!bFindNewShortDate)
            {
                // "/Date(" becomes "new Date(", and a ")/" right before a closing quote and brace
                // loses its slash; each Replace hits every occurrence anywhere in the text, string
                // values included.
                sJsonData = sJsonData.Replace("/Date(", "new Date(");
                sJsonData = sJsonData.Replace(")/\"}", ")\"}");
            }
            // Date type hints, with or without the #System namespace, are cut out together with
            // their opening brace and trailing comma.
            sJsonData = sJsonData.Replace("{\"__type\":\"Date:#System\",", "").Replace("{\"__type\":\"Date:\",", "");
            if (!bFindNewShortDate)
            {
                // Puts a quote in front of every "new Date(" produced by the earlier step.
                sJsonData = sJsonData.Replace("new Date(", "\"new Date(");
            }
            // Removes ")" followed by a quote and comma, and ")+0800" followed by a quote and
            // brace, wherever they appear.
            sJsonData = sJsonData.Replace(")\",", "").Replace(")+0800\"}", "").Replace(")+0800\"}", "");
            return sJsonData;
        }
    }
}
