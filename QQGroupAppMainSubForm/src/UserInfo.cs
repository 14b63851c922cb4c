/*
 * One login account of the account list (TComCollection, TUserEdit). Stored by XmlSerializer under
 * the default names: a List<UserInfo> is written as ArrayOfUserInfo/UserInfo/UserName.
 */
namespace QQGroup.AppMain.SubForm
{
    public class UserInfo
    {
        /// <summary>帐号(QQ帐号)</summary>
        public string UserName { get; set; }

        /// <summary>密码(QQ密码)</summary>
        public string UserPass { get; set; }

        /// <summary>QQ状态</summary>
        public string UserStatc { get; set; }
    }
}
