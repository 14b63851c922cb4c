/*
 * Exposes the login SDK to COM clients. Init wires together the shared static services, and the
 * read-only properties mirror the current LoginService.LoginStatus, with fixed fallbacks when no
 * login exists. The login, data and OEM methods forward to LoginService, SoftServerData and
 * DataService. All state lives in those static services, not in this instance, so several
 * instances see one session. The service's LoginOut event is relayed to this class's own LoginOut
 * event. Init must run before the other calls, and End tears the services down in reverse order.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using PrinoVio.APISdk.EnumData;
using PrinoVio.Enumeration;
using PrinoVio.Service;
using PrinoVio.APISdk.Model.UCenterOutput;
using PrinoVio.APISdk.Utils;

namespace PrinoVio
{
    /// <summary>
    /// With ClassInterfaceType.None no class interface is generated, so COM clients reach members
    /// only through IRWXComClass and receive events through the IRWXComClassEvent source interface.
    /// The Guid and ProgId form the registered COM identity, so changing them breaks clients
    /// registered against the old values.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]//表示自动公开类的公共方法和字段,ClassInterfaceType.AutoDual双接口,等于是4个接口
    [Guid("21208D46-A736-45F9-ACA0-099308F47A66"), ProgId("RENSATRAComClass"),
    ComSourceInterfaces(typeof(IRWXComClassEvent))]
    public class RENSATRAComClass : IRWXComClass
    {
        /// <summary>
        /// 退出事件
        /// </summary>
        public event LoginOutHandle LoginOut;

        #region

        /// <summary>
        /// 账号
        /// </summary>
        public string UserName
        {
            get
            {
                // Each property reads LoginService.LoginStatus afresh on every access, so values
                // change as soon as the service replaces or clears the status; with no status it
                // returns the fallback below.
                if (LoginService.LoginStatus != null)
                    return LoginService.LoginStatus.UserName;
                return "";
            }
        }

        /// <summary>
        /// 密码
        /// </summary>
        public string Password
        {
            get
            {
                if (LoginService.LoginStatus != null)
                    return LoginService.LoginStatus.Password;
                return "";
            }
        }

        /// <summary>
        /// 代理ID
        /// </summary>
        public string AgentID
        {
            get
            {
                if (LoginService.LoginStatus != null)
                    return LoginService.LoginStatus.AgentID;
                return "";
            }
        }

        /// <summary>
        /// 学习状态
        /// </summary>
        public string SubscribeStatus
        {
            get
            {
                if (LoginService.LoginStatus != null)
                    return LoginService.LoginStatus.SubscribeStatus;
                // Without a login the subscription state falls back to "PreSubscribe" rather than
                // an empty string.
                return "PreSubscribe";
            }
        }

        /// <summary>
        /// 登录状态唯一ID
        /// </summary>
        public string LoginUID
        {
            get
            {
                if (LoginService.LoginStatus != null)
                    return LoginService.LoginStatus.LoginUID;
                return "";
            }
        }

        /// <summary>
        /// 挤出原因
        /// </summary>
        public string SqueezedByOtherRemark
        {
            get
            {
                if (LoginService.LoginStatus != null)
                    return LoginService.LoginStatus.SqueezedByOtherRemark;
                return "";
            }
        }

        /// <summary>
        /// 验证码，暂时不使用
        /// </summary>
        public string VerifyCode
        {
            get
            {
                if (LoginService.LoginStatus != null)
                    return LoginService.LoginStatus.VerifyCode;
                return "";
            }
        }

        /// <summary>
        /// 通信TokenKey
        /// </summary>
        public string TokenKey
        {
            get
            {
                if (LoginService.LoginStatus != null)
                    return LoginService.LoginStatus.TokenKey;
                return "";
            }
        }

        /// <summary>
        /// 系列账号的内部ID，暂时没用到
        /// </summary>
        public string SeriesInnerID
        {
            get
            {
                if (LoginService.LoginStatus != null)
                    return LoginService.LoginStatus.SeriesInnerID;
                return "";
            }
        }

        /// <summary>
        /// 账号类型
        /// </summary>
        public EnumerationUserType UserType
        {
            get
            {
                if (LoginService.LoginStatus != null)
                    return LoginService.LoginStatus.UserType;
                // No login reports the Test user type, so this property alone cannot tell a
                // logged-out state from a real Test account.
                return EnumerationUserType.Test;
            }
        }

        /// <summary>
        /// 用户过期时间，可以用来在程序运行不同阶段做处理
        /// </summary>
        public DateTime ExpTime
        {
            get
            {
                // With no login status a fixed DateTime is returned, so any comparison with the
                // current time treats it as already past.
                if (LoginService.LoginStatus != null)
                    return LoginService.LoginStatus.ExpTime;
                else
                    return new DateTime(1970, 1, 1, 8, 0, 0);
            }
        }

        /// <summary>
        /// 服务端地址
        /// </summary>
        public EnumerationServerLoc ServiceLoc
        {
            get
            {
                // The location comes from PCommService but is only reported once a login status
                // exists; before that Remote is returned whatever PCommService holds.
                if (LoginService.LoginStatus != null)
                    return PCommService.ServerLoc;
                return EnumerationServerLoc.Remote;
            }
        }

        /// <summary>
        /// 取得弹窗公告列表
        /// </summary>
        public List<AnnounceItem> Announce_Pop
        {
            get { return DataService.Announces_Pop; }
        }

        /// <summary>
        /// 取得非弹窗公告列表
        /// </summary>
        public List<AnnounceItem> Announces_NoPop
        {
            get { return DataService.Announces_NoPop; }
        }

        /// <summary>
        /// 取得广告图片信息列表
        /// </summary>
        public List<AdInfo> AdInfoList
        {
            get { return DataService.AdInfoList; }
        }


        /// <summary>
        /// 微信运营点SDK推广接口开关。支持软件的后台如果有剩余的推广点，则可以点击免费推广。默认是关闭的。如果想要传播，请联系管理员打开。
        /// </summary>
        public bool EnableWeixinYXDXSpread
        {
            get
            {
                return DataService.EnableWeiXinSpread;
            }
        }

        #endregion

        #region 登录管理


        /// <summary>
        /// 构造函数
        /// </summary>
        public RENSATRAComClass()
        {

        }

        /// <summary>
        /// 初始化服务
        /// </summary>
        public void Init(string[] StartArgs,int SoftID,string sSoftKey, string OEMVersionKey,int TestSeconds)
        {
            LogTools.SaveLog(string.Format("启动了{0}秒", "启动服务-Init"));
            // The order matters: SoftID is stored first for later SoftServerData calls,
            // PCommService starts before LoginService, and DataService is initialised last with
            // the same SoftID.
            SoftServerData.SoftID = SoftID;
            PCommService.InitService(StartArgs,TestSeconds);
            LoginService.InitService(TestSeconds);
            // Each Init adds one subscription and End removes one, so calling Init twice without
            // End makes LoginOut fire twice per logout.
            LoginService.LoginOut += LoginService_LoginOut;
            DataService.InitService(SoftID, OEMVersionKey, sSoftKey);
        }

        /// <summary>
        /// 初始化服务,给VB用的
        /// </summary>
        public void Init_VB(string StartArgStr, int SoftID, string sSoftKey, string OEMVersionKey, int TestSeconds)
        {
            SoftServerData.SoftID = SoftID;
            //VB里没法传数组参数，所以转为;分号相连的字符串来传递参数
            if (string.IsNullOrEmpty(StartArgStr))
            {
                // A null or empty argument string passes null to Init, so PCommService.InitService
                // receives no start arguments.
                Init(null, SoftID, sSoftKey, OEMVersionKey, TestSeconds);
                return;
            }
            // Arguments arrive joined by semicolons and empty entries are dropped, so "a;;b;"
            // becomes {"a", "b"}.
            string[] StartArgs = StartArgStr.Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries);
            Init(StartArgs, SoftID, sSoftKey, OEMVersionKey, TestSeconds);
        }

        /// <summary>
        /// 关闭服务
        /// </summary>
        public void End()
        {
            // Shutdown reverses Init's order and detaches the relay before LoginService stops, so
            // nothing raised while LoginService ends is forwarded to COM clients.
            DataService.EndService();
            LoginService.LoginOut -= LoginService_LoginOut;
            LoginService.EndService();
            PCommService.EndService();
        }

        /// <summary>
        /// 软件登录函数
        /// </summary>
        /// <param name="UserName">用户名(小写登录，尽量大写)</param>
        /// <param name="Password">密码(账号原小写密码，非大写密码)</param>
        /// <param name="iSoftID"></param>
        /// <returns></returns>
        public Enum_ExcuteCode Login(string UserName, string Password, int iSoftID)
        {
            // Login, Check, CheckUserOnline and Out pass their arguments straight to LoginService;
            // the properties above show whatever status LoginService records.
            return LoginService.Login(UserName, Password, iSoftID);
        }

        /// <summary>
        /// 验证账号密码正确性，不获取令牌
        /// </summary>
        /// <param name="UserName">用户名</param>
        /// <param name="Password">密码，非大写密码</param>
        /// <param name="iSoftID">软件ID</param>
        /// <param name="sLoginUID"></param>
        /// <returns></returns>
        public Enum_ExcuteCode Check(string UserName, string Password, int iSoftID, string sLoginUID)
        {
            return LoginService.Check(UserName, Password, iSoftID, sLoginUID);
        }

        /// <summary>
        /// 检查账号是否在线
        /// </summary>
        /// <param name="UserName"></param>
        /// <param name="Password"></param>
        /// <param name="iSoftID"></param>
        /// <returns></returns>
        public Enum_ExcuteCode CheckUserOnline(string UserName, string Password, int iSoftID)
        {
            return LoginService.CheckUserOnLine(UserName, Password, iSoftID);
        }

        /// <summary>
        /// 登出
        /// </summary>
        /// <param name="UserName"></param>
        /// <param name="Password"></param>
        /// <param name="iSoftID"></param>
        /// <param name="sLoginUID"></param>
        /// <returns></returns>
        public bool Out(string UserName, string Password, int iSoftID, string sLoginUID)
        {
            return LoginService.Out(UserName, Password, iSoftID, sLoginUID);
        }

        /// <summary>
        /// 根据Name变量名，获取对应的值
        /// </summary>
        /// <param name="Name"></param>
        /// <returns></returns>
        public string GetOEM(string Name)
        {
            return DataService.GetOEM(Name);
        }

        #endregion


        /// <summary>
        /// 退出事件
        /// </summary>
        /// <param name="OutCauses"></param>
        private void LoginService_LoginOut(EnumerationOutCauses OutCauses)
        {
            // The null check skips raising the event when no client has subscribed, which would
            // otherwise throw a NullReferenceException.
            if (LoginOut != null) LoginOut(OutCauses);
        }



        /// <summary>
        /// 存储用户自定义的软件参数变量
        /// 软件本身的参数，可以自行存储
        /// </summary>
        /// <param name="sSceneName">不要存数据到Soft场景了，该场景存储软件方基础数据。用SoftResource,SoftModel,SoftUser等关键词比较好  //资源关键词 SoftRes 模块关键词 SoftModel 账号关键词 SoftUser</param>
        /// <param name="dictSoftUserData"></param>
        /// <returns></returns>
        public OutputForSetUserData SaveUserData(string sSceneName, Dictionary<string, string> dictSoftUserData)
        {
            // UserName and LoginUID come from the properties above, so before a login they are
            // sent as empty strings; SoftID is the value Init stored.
            return SoftServerData.SetUserData(SoftServerData.SoftID, UserName, sSceneName, LoginUID, dictSoftUserData);
        }


        /// <summary>
        /// 请求用户自定义的软件参数变量
        /// 软件本身的参数，可以直接自行存储
        /// </summary>
        /// <param name="sSceneName">不要存数据到Soft场景了，该场景存储软件方基础数据。用SoftResource,SoftModel,SoftUser等关键词比较好  //资源关键词 SoftRes 模块关键词 SoftModel 账号关键词 SoftUser</param>
        /// <returns></returns>
        public OutputForGetUserData GetUserData(string sSceneName)
        {
            // Uses the same stored SoftID, user name and login ID as SaveUserData, though the
            // argument order differs from the SetUserData call.
            return SoftServerData.GetUserData(UserName, sSceneName, SoftServerData.SoftID, LoginUID);
        }


        /// <summary>
        /// 获取软件信息，特别是代理的脚本文件(基本上已经废弃，启动源码别再依赖这个了，最好从web或者别的方式获取);
        /// </summary>
        /// <returns></returns>
        public OutputForGetSoftData GetSoftData()
        {
            // The server result is reduced to one code: a failed code is passed through unchanged,
            // an empty or missing attribute list becomes Fail_Business_DataIsNotFound, and only
            // otherwise are attributes copied and Success set.
            OutputForSoftBaseInfo data = SoftServerData.GetSoftData(UserName, LoginUID, SoftServerData.SoftID);
            OutputForGetSoftData dataReturn = new OutputForGetSoftData();
            if (data == null)
            {
                //返回的是null，则服务器是无法解析的，直接返回内部错误
                dataReturn.ExcuteCode = Enum_ExcuteCode.Fail_Inner_Exception;
                return dataReturn;
            }
            if (data.ExcuteCode != Enum_ExcuteCode.Success)
            {
                dataReturn.ExcuteCode = data.ExcuteCode;
                return dataReturn;
            }
            if (data.listSoftAttr == null || data.listSoftAttr.Count == 0)
            {
                dataReturn.ExcuteCode = Enum_ExcuteCode.Fail_Business_DataIsNotFound;
                return dataReturn;
            }

            // Each attribute's dKey is used as the index into SoftData and its dValue stored
            // there, in list order.
            for (int i = 0; i < data.listSoftAttr.Count; i++)
            {
                dataReturn.SoftData[data.listSoftAttr[i].dKey] = data.listSoftAttr[i].dValue;
            }
            dataReturn.ExcuteCode = Enum_ExcuteCode.Success;
            return dataReturn;
        }
    }
}
