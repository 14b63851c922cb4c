using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using PrinoVio.APISdk.EnumData;
using PrinoVio.APISdk.Model.UCenterOutput;
using PrinoVio.Enumeration;
using PrinoVio.Service;

namespace PrinoVio
{
    /// <summary>
    /// 退出事件委托
    /// </summary>
    public delegate void LoginOutHandle(EnumerationOutCauses OutCauses);

    /// <summary>
    /// COM接口，公开RENSATRAComClass的属性与方法
    /// </summary>
    public interface IRWXComClass
    {
        string UserName { get; }
        string Password { get; }
        string AgentID { get; }
        string SubscribeStatus { get; }
        string LoginUID { get; }
        string SqueezedByOtherRemark { get; }
        string VerifyCode { get; }
        string TokenKey { get; }
        string SeriesInnerID { get; }
        EnumerationUserType UserType { get; }
        DateTime ExpTime { get; }
        EnumerationServerLoc ServiceLoc { get; }
        List<AnnounceItem> Announce_Pop { get; }
        List<AnnounceItem> Announces_NoPop { get; }
        List<AdInfo> AdInfoList { get; }
        bool EnableWeixinYXDXSpread { get; }
        void Init(string[] StartArgs, int SoftID, string sSoftKey, string OEMVersionKey, int TestSeconds);
        void Init_VB(string StartArgStr, int SoftID, string sSoftKey, string OEMVersionKey, int TestSeconds);
        void End();
        Enum_ExcuteCode Login(string UserName, string Password, int iSoftID);
        Enum_ExcuteCode Check(string UserName, string Password, int iSoftID, string sLoginUID);
        Enum_ExcuteCode CheckUserOnline(string UserName, string Password, int iSoftID);
        bool Out(string UserName, string Password, int iSoftID, string sLoginUID);
        string GetOEM(string Name);
        OutputForSetUserData SaveUserData(string sSceneName, Dictionary<string, string> dictSoftUserData);
        OutputForGetUserData GetUserData(string sSceneName);
        OutputForGetSoftData GetSoftData();
    }

    /// <summary>
    /// COM事件接口，方法名与事件名一致
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IRWXComClassEvent
    {
        void LoginOut(EnumerationOutCauses OutCauses);
    }
}
