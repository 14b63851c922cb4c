/*
 * Turns JSON text into objects and objects into JSON, choosing between Newtonsoft.Json (through
 * JsonConvertUtil2) and DataContractJsonSerializer. The one- and two-argument DeserializeObject
 * overloads first check IsRunAtServer, which is read once from the MODE.RUN_AT_SERVER app setting
 * and cached in a static string. In server mode those overloads use DataContractJsonSerializer
 * alone. Otherwise they run a fallback chain: plain Newtonsoft, then Newtonsoft after rewriting
 * date tokens, then DataContractJsonSerializer. Serialization uses DataContractJsonSerializer and
 * decodes the output as UTF-8.
 */
using System;
using System.Text;
using RWXCSharpPackToHTML5;

namespace PrinoVio.APISdk.Utils
{
    /// <summary>
    /// Json格式化序列化和反序列化工具类
    /// </summary>
    public class JsonConvertUtil
    {
        #region 静态类变量
        /// <summary>
        /// 是否运行在服务器上
        /// </summary>
        private static string _isRunAtServer = "";
        #endregion

        #region 属性
        /// <summary>
        /// 获取web.config配置的MODE.RUN_AT_SERVER是否配置为服务器模式，以兼容MONO的跨平台，2016-04-05
        /// </summary>
        public static bool IsRunAtServer
        {
            get
            {
                // The empty string marks "not read yet"; once the field holds the setting or "0"
                // it is never reread, so later changes to the setting are not seen by this
                // process.
                if (string.IsNullOrEmpty(_isRunAtServer))
                {
                    _isRunAtServer = GlobalConfig.GetAppSetting("MODE.RUN_AT_SERVER");
                    if (string.IsNullOrEmpty(_isRunAtServer))
                    {
                        LogTools.SaveLog(string.Format("bug:{0}，从配置文件中读取数据为空，自动设置为0【OK】", "MODE.RUN_AT_SERVER"));
                        // A missing setting is treated as "0", which is client mode.
                        _isRunAtServer = "0";
                    }
                    else
                    {
                        LogTools.SaveLog(string.Format("bug:{0}，从配置文件读取成功：{1}【OK】", "MODE.RUN_AT_SERVER", _isRunAtServer));
                    }
                }

                // Only the exact text "1" enables server mode; values such as "true" or " 1" do
                // not.
                return _isRunAtServer == "1";
            }
        }
        #endregion

        #region 反序列化实现
        /// <summary>
        /// 反序列化对象
        /// <remarks>通过检测特征判断后决定使用Newtonsoft还是使用MS库的特性与方法。</remarks>
        /// </summary>
        /// <typeparam name="T">数据类型</typeparam>
        /// <param name="sJsonString">Json格式字符串</param>
        /// <param name="bConvertRuntimeSerialization2NewtonJson">默认为true，可转换日期格式</param>
        /// <returns>返回指定类型的数据</returns>
        public static T DeserializeObject<T>(string sJsonString, bool bConvertRuntimeSerialization2NewtonJson)
        {
            // UTF-8 here is used only by the final DataContractJsonSerializer attempt.
            return DeserializeObject<T>(sJsonString, bConvertRuntimeSerialization2NewtonJson, Encoding.UTF8);
        }

        /// <summary>
        /// 反序列化对象，扩充指定编码
        /// <remarks>通过检测特征判断后决定使用Newtonsoft还是使用MS库的特性与方法。</remarks>
        /// </summary>
        /// <typeparam name="T">数据类型</typeparam>
        /// <param name="sJsonString">Json格式字符串</param>
        /// <param name="eCodeding">指定编码格式</param>
        /// <param name="bConvertRuntimeSerialization2NewtonJson">默认为true，可转换日期格式</param>
        /// <returns>返回指定类型的数据</returns>
        public static T DeserializeObject<T>(string sJsonString, bool bConvertRuntimeSerialization2NewtonJson, Encoding eCodeding)
        {
            // Null or empty text yields default(T): null for reference types, zero for numeric
            // types.
            if (string.IsNullOrEmpty(sJsonString))
            {
                return default(T);
            }
            // Every branch before the check further down sets this to false, so the
            // DataContractJsonSerializer attempt runs whenever the Newtonsoft steps return null or
            // throw.
            bool bNotFindMatch = true;
            T obj = default(T);
            //优先使用Newtonsoft.Json反序列化
            try
            {
                //Newtonsoft.Json则直接反序列化数据时，不再转换Windows的JSON格式为Newtonsoft.Json格式
                obj = JsonConvertUtil2.DeserializeObject<T>(sJsonString);
                // A non-null Newtonsoft result is returned at once; a null result, as for the JSON
                // literal null, falls through to the next attempts.
                if (obj != null)
                {
                    return obj;
                }
                bNotFindMatch = false;
            }
            catch (Exception e)
            {
                // Exceptions from this first attempt are dropped without a log entry; only the
                // later attempts log.
                bNotFindMatch = false;
            }
            if (bConvertRuntimeSerialization2NewtonJson)
            {//添加默认无日期格式转换时，不再处理，以兼容.net
                try
                {
                    // Retries after rewriting date tokens with
                    // ConvertRuntimeSerialization2NewtonJson; this step is skipped when the flag
                    // is false.
                    obj = JsonConvertUtil2.DeserializeObject<T>(JsonConvertUtil2.ConvertRuntimeSerialization2NewtonJson(sJsonString));
                    if (obj != null)
                    {
                        return obj;
                    }
                    bNotFindMatch = false;
                }
                catch (Exception e)
                {
                    bNotFindMatch = false;
                    LogTools.SaveLog(string.Format("bug:{0},Newtonsoft.Json反序列化数据失败：\r\n{1}", e.Message, e.StackTrace));
                }
            }
            if (!bNotFindMatch)
            {
                try
                {
                    // Last resort: the text is turned into bytes with eCodeding, or UTF-8 when it
                    // is null, and read by DataContractJsonSerializer.
                    System.Runtime.Serialization.Json.DataContractJsonSerializer ser = new System.Runtime.Serialization.Json.DataContractJsonSerializer(typeof(T));
                    System.IO.Stream stream = null;
                    if (eCodeding != null)
                    {
                        stream = new System.IO.MemoryStream(eCodeding.GetBytes(sJsonString));
                    }
                    else
                    {
                        stream = new System.IO.MemoryStream(Encoding.UTF8.GetBytes(sJsonString));
                    }
                    obj = (T)ser.ReadObject(stream);
                    if (obj != null)
                    {
                        return obj;
                    }
                    bNotFindMatch = false;
                }
                catch (Exception e)
                {
                    bNotFindMatch = false;
                    LogTools.SaveLog(string.Format("bug:{0},DataContractJsonSerializer反序列化数据失败：\r\n{1}", e.Message, e.StackTrace));
                }
            }
            // Reaching here means every attempt threw or produced null, so the result is
            // default(T).
            return obj;
        }

        /// <summary>
        /// 反序列化对象，服务器专用
        /// </summary>
        /// <typeparam name="T">数据类型</typeparam>
        /// <param name="sJsonString">Json格式字符串</param>
        /// <returns>返回指定类型的数据</returns>
        public static T DeserializeObjectForServer<T>(string sJsonString)
        {
            if (string.IsNullOrEmpty(sJsonString))
            {
                return default(T);
            }

            // Unlike the client path there is no Newtonsoft attempt and no catch, so malformed
            // JSON throws to the caller.
            System.Runtime.Serialization.Json.DataContractJsonSerializer ser = new System.Runtime.Serialization.Json.DataContractJsonSerializer(typeof(T));
            System.IO.Stream stream = new System.IO.MemoryStream(Encoding.UTF8.GetBytes(sJsonString));
            return (T)ser.ReadObject(stream);
        }

        /// <summary>
        /// 反序列化对象
        /// <remarks>通过检测特征判断后决定使用Newtonsoft还是使用MS库的特性与方法。</remarks>
        /// </summary>
        /// <typeparam name="T">数据类型</typeparam>
        /// <param name="sJsonString">Json格式字符串</param>
        /// <returns>返回指定类型的数据</returns>
        public static T DeserializeObject<T>(string sJsonString)
        {
            // Server mode bypasses the whole fallback chain.
            if (IsRunAtServer)
            {
                //直接使用Microsoft的处理类
                return DeserializeObjectForServer<T>(sJsonString);
            }
            return DeserializeObject<T>(sJsonString, true);
        }

        /// <summary>
        /// 反序列化对象
        /// <remarks>通过检测特征判断后决定使用Newtonsoft还是使用MS库的特性与方法。</remarks>
        /// </summary>
        /// <typeparam name="T">数据类型</typeparam>
        /// <param name="sJsonString">Json格式字符串</param>
        /// <param name="eCoding">编码类型</param>
        /// <returns>返回指定类型的数据</returns>
        public static T DeserializeObject<T>(string sJsonString, Encoding eCoding)
        {
            // In server mode eCoding is ignored and the text is always encoded as UTF-8.
            if (IsRunAtServer)
            {
                //直接使用Microsoft的处理类
                return DeserializeObjectForServer<T>(sJsonString);
            }
            return DeserializeObject<T>(sJsonString, true, eCoding);
        }
        #endregion

        #region 序列化实现
        /// <summary>
        /// 序列化对象
        /// </summary>
        /// <typeparam name="T">数据类型</typeparam>
        /// <param name="eData">源数据对象</param>
        /// <returns>返回序列化结果</returns>
        public static string SerializeObject<T>(T eData)
        {
            //不在处理MONO的序列化类差异性，2013-08-31。
            System.Runtime.Serialization.Json.DataContractJsonSerializer ser = new System.Runtime.Serialization.Json.DataContractJsonSerializer(typeof(T));
            System.IO.Stream stream = new System.IO.MemoryStream();
            ser.WriteObject(stream, eData);
            // The buffer is sized from the stream length after writing, so it holds exactly the
            // serialized bytes.
            byte[] resultBytes = new byte[stream.Length];
            // Writing left the position at the end; without rewinding to 0 the read would return
            // no bytes.
            stream.Position = 0;
            stream.Read(resultBytes, 0, (int)stream.Length);
            return Encoding.UTF8.GetString(resultBytes);
        }

        /// <summary>
        /// 序列化对象,扩充编码支持
        /// </summary>
        /// <typeparam name="T">数据类型</typeparam>
        /// <param name="eData">源数据对象</param>
        /// <param name="eEncoding">指定编码格式</param>
        /// <returns>返回序列化结果</returns>
        public static string SerializeObject<T>(T eData, Encoding eEncoding)
        {
            System.Runtime.Serialization.Json.DataContractJsonSerializer ser = new System.Runtime.Serialization.Json.DataContractJsonSerializer(typeof(T));
            System.IO.Stream stream = new System.IO.MemoryStream();
            ser.WriteObject(stream, eData);
            byte[] resultBytes = new byte[stream.Length];
            stream.Position = 0;
            stream.Read(resultBytes, 0, (int)stream.Length);
            string sJsonStr = "";
            if (eEncoding != null)
            {
                // The serializer writes UTF-8, so the bytes are decoded as UTF-8 whatever
                // encoding is given.
                sJsonStr = Encoding.UTF8.GetString(resultBytes);
            }
            else
            {
                sJsonStr = Encoding.UTF8.GetString(resultBytes);
            }
            return sJsonStr;
        }
        #endregion
    }
}
