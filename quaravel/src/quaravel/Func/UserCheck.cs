/*
 * Checks user name, password and software ID against a remote validation service through
 * NetWork.GetUrlText, with all three values placed in the query string of an HTTP GET. Login
 * parses the service's pipe-separated reply into a LoginRet holding a status and a TUser. LoginOut
 * and LoginCheck call checklogin.asp with pattern 2 and pattern 1 and reduce the reply to a bool.
 * Login treats an empty reply as a timeout.
 */
using System;
using quaravel.Type;

namespace quaravel.Func
{
    /// <summary>
    /// 用户校验类
    /// </summary>
    public class UserCheck
    {
        /// <summary>
        /// 校验用户登录
        /// </summary>
        /// <param name="UserName">用户名</param>
        /// <param name="Password">密码</param>
        /// <param name="SoftID">软件ID</param>
        public static LoginRet Login(string UserName, string Password, string SoftID)
        {
            // The three values are inserted into the query exactly as given, with no URL escaping.
            string Result = NetWork.GetUrlText(string.Format("http://validate.softcheck.example/update.asp?username={0}&password={1}&softid={2}", UserName, Password, SoftID));

            LoginRet ret = new LoginRet();
            if (!string.IsNullOrEmpty(Result))
            {
                string[] RetList = Result.Split('|');
                // Success needs the first field to be "1". For example, the reply "0" gives
                // UserNameOrPasswordError.
                if (Result != "0" && RetList[0] == "1")
                {
                    // Five fields are expected: success flag, charge flag, expiry, last check and
                    // login time. A reply such as "1|1" passes the flag test but ends as Error
                    // here.
                    if (RetList != null && RetList.Length >= 5)
                    {
                        ret.Status = LoginStatus.OK;
                        // Only "1" marks a paid user, and any other text counts as unpaid. For
                        // example, "1|0|x|y|z" gives Status OK and Charges false.
                        ret.Charges = RetList[1] == "1";

                        try
                        {
                            ret.ExpireTime = Convert.ToDateTime(RetList[2]);
                        }
                        catch
                        {
                            // An unparsable expiry or last-check field becomes DateTime.MinValue,
                            // so the x and y in the example above give MinValue.
                            ret.ExpireTime = DateTime.MinValue;
                        }

                        try
                        {
                            ret.LastCheckTime = Convert.ToDateTime(RetList[3]);
                        }
                        catch
                        {
                            ret.LastCheckTime = DateTime.MinValue;
                        }

                        try
                        {
                            ret.LoginTime = Convert.ToDateTime(RetList[4]);
                        }
                        catch
                        {
                            // An unparsable login time falls back to the current local time rather
                            // than MinValue, so z in the example gives the time of the call.
                            ret.LoginTime = DateTime.Now;
                        }

                        // A paid user gets type QunFaSMS and keeps the parsed expiry. An unpaid
                        // user gets QunFaTest with Expire forced to MinValue.
                        ret.LoginUser = new TUser() { Username = UserName, Password = Password, Type = ret.Charges ? UserType.QunFaSMS : UserType.QunFaTest, LoginTime = ret.LoginTime, Expire = ret.Charges ? ret.ExpireTime : DateTime.MinValue };
                    }
                    else
                    {
                        ret.Status = LoginStatus.Error;
                    }
                }
                else
                {
                    ret.Status = LoginStatus.UserNameOrPasswordError;
                }
            }
            else
            {
                ret.Status = LoginStatus.TimeOut;
            }

            return ret;
        }

        /// <summary>
        /// 校验退出
        /// </summary>
        /// <param name="UserName">用户名</param>
        /// <param name="Password">密码</param>
        /// <param name="SoftID">软件ID</param>
        public static bool LoginOut(string UserName, string Password, string SoftID)
        {
            // Returns true only when the reply is empty or null. Any non-empty text counts as a
            // failed logout.
            return string.IsNullOrEmpty(NetWork.GetUrlText(string.Format("http://validate.softcheck.example/checklogin.asp?pattern=2&username={0}&password={1}&softid={2}", UserName, Password, SoftID)));
        }

        /// <summary>
        /// 校验登录状态
        /// </summary>
        /// <param name="UserName">用户名</param>
        /// <param name="Password">密码</param>
        /// <param name="SoftID">软件ID</param>
        public static bool LoginCheck(string UserName, string Password, string SoftID)
        {
            string Result = NetWork.GetUrlText(string.Format("http://validate.softcheck.example/checklogin.asp?pattern=1&username={0}&password={1}&softid={2}", UserName, Password, SoftID));
            // Returns false only for the exact reply "0". An empty reply, including no response at
            // all, counts as still logged in.
            return (string.IsNullOrEmpty(Result) || Result != "0") ? true : false;
        }

        /// <summary>
        /// 登录返回信息
        /// </summary>
        public struct LoginRet
        {
            /// <summary>
            /// 校验状态
            /// </summary>
            public LoginStatus Status;

            /// <summary>
            /// 用户信息
            /// </summary>
            public TUser LoginUser;

            /// <summary>
            /// 是否付费
            /// </summary>
            public bool Charges;

            /// <summary>
            /// 过期时间
            /// </summary>
            public DateTime ExpireTime;

            /// <summary>
            /// 上次登录时间
            /// </summary>
            public DateTime LastCheckTime;

            /// <summary>
            /// 本次登录时间
            /// </summary>
            public DateTime LoginTime;
        }

        /// <summary>
        /// 登录错误状态
        /// </summary>
        public enum LoginStatus
        {
            /// <summary>
            /// 登录成功
            /// </summary>
            OK = 0,

            /// <summary>
            /// 用户名密码错误
            /// </summary>
            UserNameOrPasswordError = 1,

            /// <summary>
            /// 连接超时
            /// </summary>
            TimeOut = 2,

            /// <summary>
            /// 其他系统错误
            /// </summary>
            Error = 3
        }
    }
}
