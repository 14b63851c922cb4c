using System;
using System.Collections.Generic;
using System.Configuration;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace quaravel.PublicLib
{
    /// <summary>
    /// 用户中心：企业数据服务的客户端（登录、在线检查、企业搜索与分页、地区、热门关键词、地图数据）。
    /// 服务地址为 app.config 的 UserCenterUrl；每个方法以 JSON 请求体 POST 到 地址+方法名，
    /// 回复为 JSON 对象，Result 为状态（"Success"、"Repeat"、"Password Error"、"Not Find UID"、"Database connect error" 等）。
    /// 连接失败或超时时返回空字符串。
    /// </summary>
    public static class UserCenter
    {
        /// <summary>
        /// 服务地址
        /// </summary>
        public static string sServiceUrl = ConfigurationManager.AppSettings["UserCenterUrl"];

        public static int m_Uid;
        public static string m_UserName;
        public static string m_PassWord;
        /// <summary>
        /// 登录回复中的登录编号（交给 softUpdate.exe）
        /// </summary>
        public static string m_LoginUID;

        #region 类型
        /// <summary>
        /// 用户类型：试用、普通、收费三种，其余名称为同值的别名
        /// </summary>
        public enum UserTypeEnum
        {
            Tester = 0,
            试用用户 = Tester,
            Normal = 1,
            Charged = 2,
            全功能版_正式用户 = Charged,
            高级版 = Charged,
            Enterprise = Charged,
            BaseUser = Charged,
        }

        /// <summary>
        /// 登录用户
        /// </summary>
        public class TUserInfo
        {
            public int uid { get; set; }
            public string UserName { get; set; }
            public string Password { get; set; }
            public string AgentID { get; set; }
            public UserTypeEnum UserType { get; set; }
            public DateTime ExpTime { get; set; }
        }

        /// <summary>
        /// 一条企业数据；CompId 相同的附加联系人与企业同列
        /// </summary>
        public class TDataItem
        {
            public string CompId { get; set; }
            public string DataSourceType { get; set; }
            public string CompanyName { get; set; }
            public string Contact { get; set; }
            public string Job { get; set; }
            public string Gender { get; set; }
            public string Phone { get; set; }
            public string Email { get; set; }
            public string Tel { get; set; }
            public string Fax { get; set; }
            public string Province { get; set; }
            public string City { get; set; }
            public string Address { get; set; }
            public string Zip { get; set; }
            public string Website { get; set; }
            public string Registered { get; set; }
            public string Representative { get; set; }
            public string Employees { get; set; }
            public string CompanyType { get; set; }
            public string BusinessModel { get; set; }
            public string BusinessScope { get; set; }
            public string Customers { get; set; }
            public string Supply { get; set; }
            public string Profile { get; set; }
            public string RegNumber { get; set; }
            public bool isForeign { get; set; }
            public bool isExport { get; set; }

            /// <summary>
            /// 按字段名取值并转换为 T
            /// </summary>
            public T GetValue<T>(string Key)
            {
                return (T)Convert.ChangeType(typeof(TDataItem).GetProperty(Key).GetValue(this, null), typeof(T));
            }
        }

        /// <summary>
        /// 地区；顶级地区的 Superiors 为 -1
        /// </summary>
        public class TLocal
        {
            public int ID { get; set; }
            public string Name { get; set; }
            public int Superiors { get; set; }
        }

        /// <summary>
        /// 热门关键词：名次、关键词、搜索次数、上周名次（0 为新上榜）
        /// </summary>
        public class TTop
        {
            public int Top { get; set; }
            public string Key { get; set; }
            public int Quantity { get; set; }
            public int LastWeek { get; set; }
        }

        /// <summary>
        /// 地图上的一家企业；Geo 为 "经度,纬度"
        /// </summary>
        public class MapData
        {
            public string CompanyName { get; set; }
            public string CompId { get; set; }
            public string ProvinceID { get; set; }
            public string Geo { get; set; }
        }
        #endregion

        #region 请求
        /// <summary>
        /// POST 参数到 地址+方法名，返回回复；连接失败返回 null
        /// </summary>
        private static JObject Call(string sMethod, object oArgs)
        {
            try
            {
                using (WebClient wc = new WebClient())
                {
                    wc.Encoding = Encoding.UTF8;
                    wc.Headers[HttpRequestHeader.ContentType] = "application/json; charset=utf-8";
                    return JObject.Parse(wc.UploadString(sServiceUrl.TrimEnd('/') + "/" + sMethod, JsonConvert.SerializeObject(oArgs)));
                }
            }
            catch
            {
                return null;
            }
        }

        private static string Result(JObject joReply)
        {
            return joReply == null ? "" : (string)joReply["Result"] ?? "";
        }
        #endregion

        #region 用户
        /// <summary>
        /// 登录；成功时（结果含 "Success"）User 为服务器返回的用户
        /// </summary>
        public static string Login(string UserName, string PassWord, string OEM, ref TUserInfo User)
        {
            JObject joReply = Call("Login", new { UserName, PassWord, OEM });
            string sResult = Result(joReply);
            if (sResult.Contains("Success"))
            {
                User = joReply["User"].ToObject<TUserInfo>();
                m_LoginUID = (string)joReply["LoginUID"];
            }
            return sResult;
        }

        /// <summary>
        /// 检查是否在线："" 为掉线，"Password Error" 为密码已改
        /// </summary>
        public static string Check(int uid, string PassWord)
        {
            return Result(Call("Check", new { uid, PassWord }));
        }

        /// <summary>
        /// 退出登录
        /// </summary>
        public static void Out()
        {
            Call("Out", new { uid = m_Uid });
        }

        /// <summary>
        /// 提交投诉建议
        /// </summary>
        public static string Complaints(string UserName, string Contact, string Content)
        {
            return Result(Call("Complaints", new { UserName, Contact, Content }));
        }
        #endregion

        #region 企业数据
        /// <summary>
        /// 按字段、关键词、地区（地区编号，逗号分隔）搜索，得到总数与逗号分隔的编号
        /// </summary>
        public static string Search(int uid, string Field, string KeyWord, string Region, ref int Count, ref string Ids)
        {
            JObject joReply = Call("Search", new { uid, Field, KeyWord, Region });
            string sResult = Result(joReply);
            if (sResult == "Success")
            {
                Count = (int)joReply["Count"];
                Ids = (string)joReply["Ids"];
            }
            return sResult;
        }

        /// <summary>
        /// 取一页（逗号分隔的编号）的企业与附加联系人
        /// </summary>
        public static string GetPage(int uid, string Region, string Ids, ref List<TDataItem> Data, ref List<TDataItem> MutilData)
        {
            JObject joReply = Call("GetPage", new { uid, Region, Ids });
            string sResult = Result(joReply);
            if (sResult == "Success")
            {
                Data = joReply["Data"].ToObject<List<TDataItem>>();
                MutilData = joReply["MutilData"].ToObject<List<TDataItem>>();
            }
            return sResult;
        }

        /// <summary>
        /// 全部地区；失败返回 null
        /// </summary>
        public static List<TLocal> GetLocal()
        {
            JObject joReply = Call("GetLocal", new { });
            return Result(joReply) == "Success" ? joReply["Data"].ToObject<List<TLocal>>() : null;
        }

        /// <summary>
        /// 热门关键词；失败返回 null
        /// </summary>
        public static TTop[] GetTop()
        {
            JObject joReply = Call("GetTop", new { });
            return Result(joReply) == "Success" ? joReply["Data"].ToObject<TTop[]>() : null;
        }
        #endregion

        #region 地图
        /// <summary>
        /// 区域（"经度,纬度;经度,纬度;..." 的多边形，两点为矩形的对角）内含关键词的企业，及其省份编号（逗号分隔）
        /// </summary>
        public static string GetMapData(int uid, string KeyWord, string Coordinate, ref List<MapData> Data, ref string ProvinceList)
        {
            JObject joReply = Call("GetMapData", new { uid, KeyWord, Coordinate });
            string sResult = Result(joReply);
            if (sResult == "Success")
            {
                Data = joReply["Data"].ToObject<List<MapData>>();
                ProvinceList = (string)joReply["ProvinceList"];
            }
            return sResult;
        }

        /// <summary>
        /// 地图上选中企业（逗号分隔的编号）的完整数据
        /// </summary>
        public static string GetMapDataAll(int uid, string Ids, string ProvinceList, ref List<TDataItem> Data)
        {
            JObject joReply = Call("GetMapDataAll", new { uid, Ids, ProvinceList });
            string sResult = Result(joReply);
            if (sResult == "Success")
            {
                Data = joReply["Data"].ToObject<List<TDataItem>>();
            }
            return sResult;
        }

        /// <summary>
        /// 地图标注的信息：成功时为该企业数据的 JSON，否则为状态
        /// </summary>
        public static string GetMapDataNum(int uid, string DataId, string ProvinceId)
        {
            JObject joReply = Call("GetMapDataNum", new { uid, DataId, ProvinceId });
            string sResult = Result(joReply);
            return sResult == "Success" ? joReply["Data"].ToString(Formatting.None) : sResult;
        }
        #endregion
    }
}
