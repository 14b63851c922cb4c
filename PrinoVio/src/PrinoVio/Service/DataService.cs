using System.Collections.Generic;
using PrinoVio.APISdk.EnumData;
using PrinoVio.APISdk.Model.UCenterOutput;
using PrinoVio.APISdk.ServiceAPI;
using PrinoVio.APISdk.Utils;

namespace PrinoVio.Service
{
    /// <summary>
    /// 公告条目；带广告位置(AdLocation)的条目为广告
    /// </summary>
    public class AnnounceItem
    {
        /// <summary>
        /// 公告内容
        /// </summary>
        public string Context = "";
        /// <summary>
        /// 公告链接
        /// </summary>
        public string Url = "";
        /// <summary>
        /// 是否弹窗公告
        /// </summary>
        public bool IsPop;
        /// <summary>
        /// 广告位置，空则为公告
        /// </summary>
        public string AdLocation = "";
    }

    /// <summary>
    /// 广告信息
    /// </summary>
    public class AdInfo
    {
        public string Title = "";
        public string Url = "";
        /// <summary>
        /// 广告位置，"1"为第一行
        /// </summary>
        public string AdLocation = "";
    }

    /// <summary>
    /// 数据服务：OEM设置、公告、广告
    /// </summary>
    internal static class DataService
    {
        /// <summary>
        /// 当前OEM版本的设置
        /// </summary>
        static Dictionary<string, string> dictOem = new Dictionary<string, string>();

        public static List<AnnounceItem> Announces_Pop = new List<AnnounceItem>();
        public static List<AnnounceItem> Announces_NoPop = new List<AnnounceItem>();
        public static List<AdInfo> AdInfoList = new List<AdInfo>();
        /// <summary>
        /// 微信推广开关，默认关闭
        /// </summary>
        public static bool EnableWeiXinSpread = false;

        /// <summary>
        /// 初始化服务，取得OEM设置与公告、广告
        /// </summary>
        public static void InitService(int SoftID, string OEMVersionKey, string sSoftKey)
        {
            EndService();
            OutputForOem oOem = OemUtil.GetOemInfo(OEMVersionKey, SoftID);
            if (oOem.ExcuteCode == Enum_ExcuteCode.Success && oOem.dictOemSetting.ContainsKey(OEMVersionKey))
                dictOem = oOem.dictOemSetting[OEMVersionKey];
            else
                LogTools.SaveLog(string.Format("获取OEM设置失败:{0}", oOem.ExcuteCode));

            int iAgentID;
            int.TryParse(LoginService.LoginStatus.AgentID, out iAgentID);
            OutputForAnnounce oAnnounce = AnnounceUtil.GetAnnounce(iAgentID, SoftID);
            if (oAnnounce.ExcuteCode != Enum_ExcuteCode.Success || oAnnounce.AnnounceList == null)
            {
                LogTools.SaveLog(string.Format("获取公告失败:{0}", oAnnounce.ExcuteCode));
                return;
            }
            foreach (AnnounceItem oItem in oAnnounce.AnnounceList)
            {
                if (!string.IsNullOrEmpty(oItem.AdLocation))
                    AdInfoList.Add(new AdInfo() { Title = oItem.Context, Url = oItem.Url, AdLocation = oItem.AdLocation });
                else if (oItem.IsPop)
                    Announces_Pop.Add(oItem);
                else
                    Announces_NoPop.Add(oItem);
            }
        }

        /// <summary>
        /// 结束服务
        /// </summary>
        public static void EndService()
        {
            dictOem = new Dictionary<string, string>();
            Announces_Pop.Clear();
            Announces_NoPop.Clear();
            AdInfoList.Clear();
        }

        /// <summary>
        /// 根据Name取得OEM设置值，没有则为空
        /// </summary>
        public static string GetOEM(string Name)
        {
            string sValue;
            if (Name != null && dictOem.TryGetValue(Name, out sValue))
                return sValue;
            return "";
        }
    }
}
