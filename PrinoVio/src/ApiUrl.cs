namespace PrinoVio.APISdk
{
    // API地址模板，{0}为GetHostDomainUrl()（以/结尾）

    public static class ApiUrlForGetRequest
    {
        /// <summary>{0}域名 {1}用户名 {2}软件ID {3}版本ID</summary>
        public static string s_GetAgentIdApiUrl = "{0}Account/GetAgentId.ashx?UserName={1}&SoftID={2}&VersionID={3}";
        /// <summary>{0}域名 {1}老OEM {2}软件ID</summary>
        public static string getNewOem = "{0}Common/GetNewOem.ashx?OldOem={1}&SoftID={2}";
    }

    public static class ApiUrlForGetOemInfo
    {
        /// <summary>{0}域名 {1}版本ID {2}软件ID</summary>
        public static string s_GetOemInfoApiUrl = "{0}Common/GetOemInfo.ashx?VersionID={1}&SoftID={2}";
        /// <summary>{0}地址，要求Base64返回</summary>
        public static string s_GetOemInfoApiUrlForBase64 = "{0}&EncryptionType=Base64";
        /// <summary>{0}地址 {1}页面编码</summary>
        public static string s_GetOemInfoApiUrlAddEncCode = "{0}&PageEncode={1}";
    }

    public static class ApiUrlForGetUserData
    {
        /// <summary>{0}域名 {1}用户名 {2}场景 {3}软件ID {4}登录ID</summary>
        public static string s_getUserDataApiUrl = "{0}Data/GetUserData.ashx?UserName={1}&Scene={2}&SoftID={3}&LoginUID={4}";
        /// <summary>{0}域名 {1}用户名 {2}软件ID {3}登录ID</summary>
        public static string s_getUserDataApiUrl1Switch = "{0}Data/GetSoftData.ashx?UserName={1}&SoftID={2}&LoginUID={3}";
    }

    public static class ApiUrlForSetUserData
    {
        /// <summary>{0}域名</summary>
        public static string s_SetUserDataApiUrl = "{0}Data/SetUserData.ashx";
    }

    public static class PostData_SetUserData
    {
        /// <summary>{0}用户名 {1}场景 {2}软件ID {3}登录ID {4}数据(Base64)</summary>
        public static string s_SetUserData = "UserName={0}&Scene={1}&SoftID={2}&LoginUID={3}&Data={4}";
    }

    public static class ApiUrlForGetTime
    {
        /// <summary>{0}域名</summary>
        public static string s_GetTimeApiUrl = "{0}Common/GetTime.ashx";
    }
}
