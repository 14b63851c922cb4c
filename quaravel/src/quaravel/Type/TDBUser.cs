/*
 * Holds two MySQL credential pairs. Each pair is created non-null with an empty user name and
 * password, so callers can read the fields without null checks.
 */
using System;

namespace quaravel.Type
{
    /// <summary>
    /// 数据库管理账户信息
    /// </summary>
    public class TDBUser
    {
        public TMySQLUser QunDBUser { get; set; }
        public TMySQLUser QQDBUser { get; set; }

        public TDBUser()
        {
            QunDBUser = new TMySQLUser();
            QQDBUser = new TMySQLUser();
        }
    }

    /// <summary>
    /// MySQL用户信息
    /// </summary>
    public class TMySQLUser
    {
        /// <summary>
        /// 用户名
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// 密码
        /// </summary>
        public string Password { get; set; }

        public TMySQLUser()
        {
            UserName = "";
            Password = "";
        }
    }
}
