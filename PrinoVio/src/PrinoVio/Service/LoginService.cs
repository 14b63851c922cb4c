/*
 * Signs a user in against the account API, keeps the session in one shared LoginStatus instance,
 * and watches that session from background threads. Login fills LoginStatus and starts
 * CheckExpTimeFunc, and for server logins also CheckOnlineFunc. Those loops raise LoginOut when
 * the session expires, when the credentials stop validating, or when another login squeezes this
 * one out. CheckOnlineFunc and EndService pass the stored credentials and LoginUID back to Check
 * and Out, so Login must succeed before they mean anything. The b_AllowRunCheckLogin flag links
 * Out to the online loop: a successful logout clears it, and the loop exits on its next pass.
 */
using PrinoVio.Utilities;
using PrinoVio.APISdk;
using PrinoVio.APISdk.EnumData;
using PrinoVio.APISdk.ServiceAPI;
using PrinoVio.APISdk.Utils;
using PrinoVio.APISdk.Model.UCenterOutput;
using PrinoVio.Enumeration;
using System;
using System.Net.NetworkInformation;
using config = PrinoVio.APISdk.Utils.GlobalConfig;
namespace PrinoVio.Service
{
    #region === 登录服务类
    /// <summary>
    /// 登录服务类
    /// </summary>
    internal static class LoginService
    {
        #region === 字段
        
        /// <summary>
        /// 测试时长
        /// </summary>
        static int _TestSeconds = 600;
        /// <summary>
        /// 登录状态
        /// </summary>
        static LoginStatus _LoginStatus = new LoginStatus();
        /// <summary>
        /// 是否正在检查过期时间
        /// </summary>
        static bool m_CheckExpTimeIsRun = false;
        /// <summary>
        /// 是否正在检查在线状态
        /// </summary>
        static bool m_CheckOnlineIsRun = false;
        /// <summary>
        /// 是否正在检查在线状态 - 局域网
        /// </summary>
        static bool m_CheckOnlineIsRun_L = false;
        /// <summary>
        /// 是否已经检测过微信扫描
        /// </summary>
        static bool m_checkWeiXinSubscribed = false;
        /// <summary>
        /// 检查过期时间的线程
        /// </summary>
        static System.Threading.Thread m_CheckExpTimeThread = null;
        /// <summary>
        /// 检查在线状态的线程
        /// </summary>
        static System.Threading.Thread m_CheckOnlineThread = null;
        /// <summary>
        /// 检查在线的线程 - 局域网使用
        /// </summary>
        static System.Threading.Thread m_CheckOnlineThread_L = null;
        /// <summary>
        /// 是否允许继续线程
        /// </summary>
        static bool b_AllowRunCheckLogin = true;
        #endregion

        #region === 事件

        /// <summary>
        /// 退出事件
        /// </summary>
        public static event LoginOutHandle LoginOut;

        #endregion

        #region === 属性

        /// <summary>
        /// 登录状态
        /// </summary>
        public static LoginStatus LoginStatus { get { return _LoginStatus; } }
        
        #endregion

        #region === 方法

        /// <summary>
        /// 系统退出事件
        /// </summary>
        static void OnLoginOut(EnumerationOutCauses OutCode)
        {
            // Handlers run on the calling thread, which for every call shown here is one of the
            // background checking threads, not the UI thread.
            if (LoginOut != null)
                LoginOut(OutCode);
        }
        /// <summary>
        /// 初始化服务
        /// </summary>
        /// <param name="TestSeconds">测试时间</param>
        public static void InitService(int TestSeconds)
        {
            // This only affects sessions started after the call, because Login reads _TestSeconds
            // when it sets ExpTime; an existing ExpTime is not recomputed.
            _TestSeconds = TestSeconds;
        }
        /// <summary>
        /// 结束服务
        /// </summary>
        public static void EndService()
        {
            // Shutdown stops watcher threads only in Remote mode, and only those whose run flag
            // shows they are still looping; each loop clears its flag in its finally block, so a
            // thread that has already exited is not aborted again.
            if (PCommService.ServerLoc == EnumerationServerLoc.Remote)
            {
                if ((m_CheckExpTimeThread != null) && m_CheckExpTimeIsRun)
                {
                    m_CheckExpTimeThread.Abort();
                }
                if ((m_CheckOnlineThread != null) && m_CheckOnlineIsRun)
                {
                    m_CheckOnlineThread.Abort();
                    // The server is told about the logout, using the stored credentials and
                    // LoginUID, only when the online watcher was still running; a session whose
                    // online watcher has stopped sends no logout here.
                    LoginService.Out(_LoginStatus.UserName, _LoginStatus.Password, _LoginStatus.SoftID, _LoginStatus.LoginUID);
                }
                if ((m_CheckOnlineThread_L != null) && m_CheckOnlineIsRun_L)
                {
                    m_CheckOnlineThread_L.Abort();
                }
            }
        }
        /// <summary>
        /// 登录
        /// </summary>
        /// <param name="UserName">用户名</param>
        /// <param name="Password">密码</param>
        /// <param name="SoftID">软件ID</param>
        /// <returns>服务器API反馈代码</returns>
        public static Enum_ExcuteCode Login(string UserName, string Password, int iSoftID)
        {
            #region === 参数判定

            // Validation returns before any state changes: a null or empty user name, or one
            // longer than 32 characters, is rejected, and the password is not checked here.
            if (String.IsNullOrEmpty(UserName))
                return Enum_ExcuteCode.Fail_Params_SomeParamsIsNotFound;
            if (UserName.Length > 32)
                return Enum_ExcuteCode.Fail_Params_ParamsIsError;
            if (String.IsNullOrEmpty(UserName))
                return Enum_ExcuteCode.Fail_Params_SomeParamsIsNotFound;
            if (UserName.Length > 32)
                return Enum_ExcuteCode.Fail_Params_ParamsIsError;

            #endregion
            try
            {
                #region === 固定测试账号
                // The fixed test account signs in without contacting the server: it becomes a Test
                // user whose session lasts _TestSeconds from now, and only the expiry watcher is
                // started, so there is no online polling for it.
                if ((UserName == "123") && (Password == "123"))
                {
                    b_AllowRunCheckLogin = true;
                    _LoginStatus.UserName = "123";
                    _LoginStatus.Password = "123";
                    _LoginStatus.UserType = EnumerationUserType.Test;
                    // With the default of 600 seconds, a login at 10:00:00 expires at 10:10:00,
                    // after which CheckExpTimeFunc raises LoginOut with TimeEnd.
                    _LoginStatus.ExpTime = DateTime.Now.AddSeconds(_TestSeconds);
                    _LoginStatus.SoftID = iSoftID;

                    m_CheckExpTimeThread = new System.Threading.Thread(CheckExpTimeFunc);
                    m_CheckExpTimeThread.IsBackground = true;
                    // The apartment state can only be set before the thread starts, which is why
                    // this call comes before Start.
                    m_CheckExpTimeThread.TrySetApartmentState(System.Threading.ApartmentState.STA);
                    m_CheckExpTimeThread.Start();
                    PCommService.ServerLoc = EnumerationServerLoc.Remote;
                    return Enum_ExcuteCode.Success;
                }
                #endregion
                #region === 正常登录
                OutputForUpdateAPI oOutput = AccountValidateUtil.Login(UserName, Password, iSoftID);
                if (oOutput.ExcuteCode != Enum_ExcuteCode.Success)
                {
                    // A RequestAPIException result triggers exactly one retry after
                    // PublicConst.SetAPIDomin(false); any other failure code, or a failed retry,
                    // is returned to the caller unchanged.
                    if (oOutput.ExcuteCode == Enum_ExcuteCode.Fail_Client_RequestAPIException)
                    {
                        PublicConst.SetAPIDomin(false);
                        oOutput = AccountValidateUtil.Login(UserName, Password, iSoftID);
                        if (oOutput.ExcuteCode != Enum_ExcuteCode.Success)
                            return oOutput.ExcuteCode;
                    }
                    else
                        return oOutput.ExcuteCode;
                }

                // The response must carry a permission entry keyed by the software ID as a string,
                // for example "5" for iSoftID 5, and every later lookup uses that key.
                if ((oOutput.SoftPerm == null) || !oOutput.SoftPerm.ContainsKey(iSoftID.ToString()))
                    return Enum_ExcuteCode.Fail_Inner_NotFoundExpectedDataItemInResultData;

                #region === 客户端权限解析
                // A missing or unparsable expiry falls back to DateTime.MinValue and is logged;
                // MinValue is never later than ServerTime, so such a user cannot become VIP below.
                DateTime ExpiryTime = DateTime.MinValue;
                try
                {
                    ExpiryTime = DateTime.Parse(oOutput.SoftPerm[iSoftID.ToString()].ExpiryTime);
                }
                catch
                {
                    ExpiryTime = DateTime.MinValue;
                }
                if (ExpiryTime == DateTime.MinValue)
                    LogTools.SaveLog(String.Format("ExpiryTime：{0}", ExpiryTime));

                DateTime WhetherLogin;
                try
                {
                    // A value of "0" maps to MinValue, while a value that fails to convert maps to
                    // MaxValue, so the two cases can be told apart in the log.
                    if (oOutput.SoftPerm[iSoftID.ToString()].WhetherLogin == "0")
                        WhetherLogin = DateTime.MinValue;
                    else
                        WhetherLogin = Convert.ToDateTime(oOutput.SoftPerm[iSoftID.ToString()].WhetherLogin);
                }
                catch (System.Exception ex)
                {
                    LogTools.SaveLog(String.Format("Get SoftPerm.WhetherLogin Errpor :{0}", ex.Message));
                    WhetherLogin = DateTime.MaxValue;
                }
                if (WhetherLogin == DateTime.MaxValue)
                    LogTools.SaveLog(String.Format("WhetherLogin：{0}", WhetherLogin));

                DateTime ServerTime;
                try
                {
                    // If the server time cannot be read, the local clock stands in for it, and the
                    // VIP decision then compares the expiry against local time.
                    ServerTime = Convert.ToDateTime(oOutput.ServerTime);
                }
                catch
                {
                    ServerTime = DateTime.Now;
                    LogTools.SaveLog(String.Format("ServerTime原数据：{0}", ServerTime));
                }
                #endregion
                // Session state is overwritten in place on the shared instance, so anyone holding
                // LoginService.LoginStatus sees the new values without fetching it again.
                _LoginStatus.UserName = UserName;
                _LoginStatus.Password = Password;
                _LoginStatus.SoftID = iSoftID;
                _LoginStatus.LoginUID = oOutput.LoginUID;
                _LoginStatus.AgentID = oOutput.AgentID;
                _LoginStatus.SeriesInnerID = oOutput.SoftPerm[iSoftID.ToString()].SeriesInnerID;
                // VIP requires ProUser "1" and an expiry later than server time, and VIP sessions
                // end at that expiry; everyone else gets a trial of _TestSeconds from the local
                // clock. Example: ProUser "1" with an ExpiryTime of yesterday gives a User session
                // that ends 600 seconds from now.
                if ((oOutput.SoftPerm[iSoftID.ToString()].ProUser == "1") && (ExpiryTime > ServerTime))
                {
                    _LoginStatus.UserType = EnumerationUserType.VIP;
                    _LoginStatus.ExpTime = ExpiryTime;
                }
                else
                {
                    _LoginStatus.UserType = EnumerationUserType.User;
                    _LoginStatus.ExpTime = DateTime.Now.AddSeconds(_TestSeconds);
                }
                // The flag is reset before the online watcher starts; otherwise a previous
                // successful Out would make the new loop exit at once.
                b_AllowRunCheckLogin = true;
                // Each successful login starts a new pair of watchers; both are background
                // threads, so they do not keep the process alive at exit.
                m_CheckExpTimeThread = new System.Threading.Thread(CheckExpTimeFunc);
                m_CheckExpTimeThread.IsBackground = true;
                m_CheckExpTimeThread.TrySetApartmentState(System.Threading.ApartmentState.STA);
                m_CheckExpTimeThread.Start();
                m_CheckOnlineThread = new System.Threading.Thread(CheckOnlineFunc);
                m_CheckOnlineThread.IsBackground = true;
                m_CheckOnlineThread.TrySetApartmentState(System.Threading.ApartmentState.STA);
                m_CheckOnlineThread.Start();
                PCommService.ServerLoc = EnumerationServerLoc.Remote;

                // These three values are stored after both watchers have already started.
                LoginStatus.VerifyCode = oOutput.VerifyCode;
                LoginStatus.TokenKey = oOutput.Tokenkey;
                LoginStatus.SubscribeStatus = oOutput.SubscribeStatus;
                return Enum_ExcuteCode.Success;
                #endregion
            }
            catch (System.Net.WebException ex)
            {
                // A WebException maps to the timeout code only when the request timed out; every
                // other WebException, and any other exception in this method, becomes
                // Fail_Other_UnExpectException.
                LogTools.SaveLog(String.Format("登录失败:{0},{1}", ex.Message, ex.StackTrace));
                if (ex.Status == System.Net.WebExceptionStatus.Timeout)
                    return Enum_ExcuteCode.Fail_Client_RequestAPITimeOut;
                else
                    return Enum_ExcuteCode.Fail_Other_UnExpectException;
            }
            catch
            {
                return Enum_ExcuteCode.Fail_Other_UnExpectException;
            }
        }

        /// <summary>
        /// 检查当前用户是否在线
        /// </summary>
        /// <param name="UserName">用户名</param>
        /// <param name="Password">密码</param>
        /// <param name="SoftID">软件ID</param>
        /// <returns>服务器API反馈代码</returns>
        public static Enum_ExcuteCode CheckUserOnLine(string UserName, string Password, int iSoftID)
        {
            try
            {
                // The API's code passes through unchanged; a WebException yields
                // Fail_Inner_Exception and any other exception yields
                // Fail_Client_RequestAPIException.
                OutputForCheckOnLine CheckResult = AccountValidateUtil.CheckUserOnLine(UserName, Password, iSoftID);
                return CheckResult.ExcuteCode;
            }
            catch (System.Net.WebException ex)
            {
                LogTools.SaveLog(String.Format("检查用户是否在线发生WebException:{0},{1}", ex.Message, ex.StackTrace));
                return Enum_ExcuteCode.Fail_Inner_Exception;
            }
            catch
            {
                return Enum_ExcuteCode.Fail_Client_RequestAPIException;
            }
        }

        /// <summary>
        /// 保持登录状态
        /// </summary>
        /// <param name="UserName">用户名</param>
        /// <param name="Password">密码</param>
        /// <param name="SoftID">软件ID</param>
        /// <returns>服务器API反馈代码</returns>
        public static Enum_ExcuteCode Check(string UserName, string Password, int iSoftID, string sLoginUID)
        {
            try
            {
                // CheckOnlineFunc calls this once a minute; when the user has been squeezed out,
                // the server's remark is saved on the shared LoginStatus before returning, so
                // LoginOut handlers can read it.
                OutputForCheckLogin CheckResult = AccountValidateUtil.CheckLogin(UserName, Password, iSoftID, sLoginUID);
                if (CheckResult.ExcuteCode == Enum_ExcuteCode.Fail_Account_SqueezedByOtherUser)
                    LoginService._LoginStatus.SqueezedByOtherRemark = CheckResult.Remark;
                return CheckResult.ExcuteCode;
            }
            catch (System.Net.WebException ex)
            {
                LogTools.SaveLog(String.Format("检查在线状态发生异常{0}:堆栈{1}", ex.Message, ex.StackTrace));
                // A network error is reported as Success, so a dropped connection keeps the online
                // loop polling instead of logging the user out; other exceptions return a code
                // that the loop also ignores.
                return Enum_ExcuteCode.Success;
            }
            catch
            {
                return Enum_ExcuteCode.Fail_Client_RequestAPIException;
            }
        }
        public static OutputForWeiXinSubcribeStatu CheckWeiXinSubscribe(string sUserName, int iIdentityType)
        {
            // This default result (status -1, RequestAPIException) is returned for an empty user
            // name, for an identity type other than 1 or 2, and for any exception.
            OutputForWeiXinSubcribeStatu oRet = new OutputForWeiXinSubcribeStatu()
            {
                VeryfyCode = "",
                SubScribeStatus = -1,
                ExcuteCode = APISdk.EnumData.Enum_ExcuteCode.Fail_Client_RequestAPIException
            };
            try
            {
                if (String.IsNullOrEmpty(sUserName))
                    return oRet;
                #region === 设备
                // Type 1 queries the device's status and uses sUserName only for the empty check;
                // type 2 queries the named user.
                if (iIdentityType == 1)
                {
                    oRet = WeiXinAPIUtil.GetDeviceWeiXinSubscribeStatus();
                }
                #endregion

                #region === 用户
                else if (iIdentityType == 2)
                {
                    oRet = WeiXinAPIUtil.GetUserWeiXinSubscribeStatus(sUserName);
                }
                #endregion
                return oRet;
            }
            catch (System.Net.WebException ex)
            {
                LogTools.SaveLog(String.Format("获取微信关注状态发生异常:{0},{1}", ex.Message, ex.StackTrace));
                return oRet;
            }
            catch
            {
                return oRet;
            }
        }
        /// <summary>
        /// 离线操作
        /// </summary>
        /// <param name="UserName">用户名</param>
        /// <param name="Password">密码</param>
        /// <param name="SoftID">软件ID</param>
        /// <returns>服务器API访问是否正常</returns>
        public static bool Out(string UserName, string Password, int iSoftID, string sLoginUID)
        {
            try
            {
                // Only a Success reply clears b_AllowRunCheckLogin, which ends CheckOnlineFunc at
                // its next pass, up to 60 seconds later.
                OutputBase RetOut = AccountValidateUtil.LoginOut(UserName, Password, iSoftID, sLoginUID);
                if (RetOut.ExcuteCode == Enum_ExcuteCode.Success)
                {
                    b_AllowRunCheckLogin = false;
                    return true;
                }
                else
                {
                    LogTools.SaveLog(String.Format("退出错误:{0}", RetOut.ExcuteCode));
                    return false;
                }
            }
            catch (System.Net.WebException)
            {
                // A network failure counts as a finished logout and returns true, but the flag
                // stays set, so the online loop keeps running.
                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// 检查时间
        /// </summary>
        static void CheckExpTimeFunc()
        {
            try
            {
                // The run flag is set inside the thread, so it reads false for a short time after
                // Start; EndService relies on it to decide whether to abort the thread.
                m_CheckExpTimeIsRun = true;
                while (true)
                {
                    // The expiry is checked once a second against the local clock; once ExpTime
                    // has passed, TimeEnd is raised on every pass, because the loop ends only when
                    // the thread is aborted or a handler throws.
                    if (DateTime.Now > LoginService._LoginStatus.ExpTime)
                        LoginService.OnLoginOut(EnumerationOutCauses.TimeEnd);
                    System.Threading.Thread.Sleep(1000);
                }
            }
            catch (System.Threading.ThreadAbortException)
            {
            }
            finally
            {
                // The flag is cleared on every exit path, including Abort, so EndService then
                // treats the thread as stopped.
                m_CheckExpTimeIsRun = false;
            }
        }

        /// <summary>
        /// 检查是否在线
        /// </summary>
        static void CheckOnlineFunc()
        {
            try
            {
                m_CheckOnlineIsRun = true;
                while (true)
                {
                    // The flag is checked before each server call, so a logout made during the
                    // 60-second sleep takes effect on the next pass.
                    if (!b_AllowRunCheckLogin)
                        break;
                    // The shared LoginStatus is read on each pass, so a loop that is still running
                    // uses the credentials from any newer Login.
                    Enum_ExcuteCode Ret = LoginService.Check(LoginService._LoginStatus.UserName, LoginService._LoginStatus.Password, LoginService._LoginStatus.SoftID, LoginService._LoginStatus.LoginUID);
                    // Only two replies end the session: bad credentials and being squeezed out by
                    // another login each raise LoginOut once and stop the loop. Any other code,
                    // including errors, just waits another minute.
                    if (Ret == Enum_ExcuteCode.Fail_Account_ValideAccountOrPwdFailure)
                    {
                        LoginService.OnLoginOut(EnumerationOutCauses.UserNameOrPasswordError);
                        break;
                    }
                    if (Ret == Enum_ExcuteCode.Fail_Account_SqueezedByOtherUser)
                    {
                        LoginService.OnLoginOut(EnumerationOutCauses.SqueezedByOtherUser);
                        break;
                    }
                    System.Threading.Thread.Sleep(60000);
                }
            }
            catch (System.Threading.ThreadAbortException)
            {
            }
            finally
            {
                m_CheckOnlineIsRun = false;
            }
        }
        #endregion
    }
    #endregion



    #region === 登录状态类
    /// <summary>
    /// Holds the signed-in session: credentials, user type, expiry and the identifiers the server
    /// returns. LoginService keeps one instance and updates its fields in place, and the
    /// constructor gives every string a non-null default, so a caller can read any field before
    /// login.
    /// </summary>
    internal class LoginStatus
    {
        /// <summary>
        /// ExpTime starts at MinValue and SoftID at -1 until Login fills them; SubscribeStatus
        /// starts at "2" and AgentID at "0".
        /// </summary>
        public LoginStatus()
        {
            UserName = "";
            Password = "";
            UserType = EnumerationUserType.Test;
            ExpTime = DateTime.MinValue;
            SoftID = -1;
            SubscribeStatus = "2";
            VerifyCode = "";
            TokenKey = "";
            LoginUID = "";
            AgentID = "0";
            SeriesInnerID = "";
            SqueezedByOtherRemark = "";
        }


        /// <summary>
        /// 用户名
        /// </summary>
        public string UserName;
        /// <summary>
        /// 密码
        /// </summary>
        public string Password;
        /// <summary>
        /// 登录用户类别
        /// </summary>
        public EnumerationUserType UserType;
        /// <summary>
        /// 过期时间
        /// </summary>
        public DateTime ExpTime;
        /// <summary>
        /// 软件ID
        /// </summary>
        public int SoftID;
        /// <summary>
        /// 登录用户是否已经关注微信号
        /// </summary>
        public string SubscribeStatus;
        /// <summary>
        /// 用户登录成功后由服务器返回的验证码
        /// </summary>
        public string VerifyCode;
        /// <summary>
        /// 设备标识
        /// </summary>
        public string TokenKey;
        /// <summary>
        /// 云登录的标识
        /// </summary>
        public string LoginUID;
        /// <summary>
        /// 代理商ID(本机器上面)
        /// </summary>
        public string AgentID;
        /// <summary>
        /// 本软件在数据中的ID标识
        /// </summary>
        public string SeriesInnerID;
        /// <summary>
        /// 挤占其它用户的提示信息
        /// </summary>
        public string SqueezedByOtherRemark;
    }
    #endregion
}
