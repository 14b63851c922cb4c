using System.Collections.Generic;
using PrinoVio.APISdk.Model.UCenterOutput;
using PrinoVio.APISdk.ServiceAPI;

namespace PrinoVio.Service
{
    /// <summary>
    /// 软件与用户数据服务
    /// </summary>
    internal static class SoftServerData
    {
        /// <summary>
        /// 当前软件ID
        /// </summary>
        public static int SoftID { get; set; }

        public static OutputForSetUserData SetUserData(int iSoftID, string sUserName, string sSceneName, string sLoginUID, Dictionary<string, string> dictSoftUserData)
        {
            return ServerDataUtil.SaveUserData(iSoftID, sUserName, sSceneName, sLoginUID, dictSoftUserData);
        }

        public static OutputForGetUserData GetUserData(string sUserName, string sSceneName, int iSoftID, string sLoginUID)
        {
            return ServerDataUtil.GetUserData(sUserName, sSceneName, iSoftID, sLoginUID);
        }

        public static OutputForSoftBaseInfo GetSoftData(string sUserName, string sLoginUID, int iSoftID)
        {
            return ServerDataUtil.GetSoftData(sUserName, iSoftID, sLoginUID);
        }
    }
}
