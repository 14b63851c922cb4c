/*
 * Reads string settings from the application configuration's appSettings and returns an empty
 * string whenever the key is empty or absent; three named settings are exposed through that
 * reader.
 */
using System;
using System.Configuration;

namespace PrinoVio.APISdk.Utils
{
    public class GlobalConfig
    {
        /// <summary>
        /// 获取App配置值
        /// </summary>
        /// <param name="sKey">配置的Key值</param>
        /// <returns>Key值对应的Value</returns>
        public static string GetAppSetting(string sKey)
        {
            if (string.IsNullOrEmpty(sKey))
                return String.Empty;
            // A missing key yields String.Empty, so callers cannot tell an absent setting from an
            // empty one; an empty name passed to EncodeUtils.GetCurrEncoding selects UTF-8.
            if (ConfigurationManager.AppSettings[sKey] == null)
                return String.Empty;
            string sValue = String.Empty;
            try
            {
                sValue = ConfigurationManager.AppSettings[sKey];
            }
            catch (Exception ex)
            {
                LogTools.SaveLog(String.Format("获取App配置文件发生错误:Key={0},Exception={1}", sKey, ex.Message));
            }
            return sValue;
        }

        /// <summary>
        /// 是否用base64
        /// </summary>
        public static bool IsBase64()
        {
            // Only the exact text "True" enables Base64; "true", "1" or an absent key all give
            // false.
            if (GetAppSetting("EncryptionType") == "True")
                return true;            
            return false;
        }

        /// <summary>
        /// 页面使用的编码方式
        /// </summary>
        /// <returns>添加和返回时请求页面使用的编码</returns>
        public static string GetPageEncode()
        {
            return GetAppSetting("PageEncode");
        }

        /// <summary>
        /// 反序列化后返回的数据的编码
        /// </summary>
        /// <returns>返回的结果集的编码</returns>
        public static string GetDeserialEncode()
        {
            return GetAppSetting("DeserialEncode");
        }
    }
}
