using System;

namespace quaravel.Type
{
    /// <summary>
    /// 登录用户信息
    /// </summary>
    public class TUser
    {
        /// <summary>
        /// 用户名
        /// </summary>
        public string Username { get; set; }
        /// <summary>
        /// 密码
        /// </summary>
        public string Password { get; set; }
        /// <summary>
        /// 用户类型
        /// </summary>
        public UserType Type { get; set; }
        /// <summary>
        /// 登录时间
        /// </summary>
        public DateTime LoginTime { get; set; }
        /// <summary>
        /// 到期时间
        /// </summary>
        public DateTime Expire { get; set; }
    }

    /// <summary>
    /// 用户类型
    /// </summary>
    public enum UserType
    {
        /// <summary>
        /// 正式用户
        /// </summary>
        QunFaSMS,
        /// <summary>
        /// 试用用户
        /// </summary>
        QunFaTest
    }
}
