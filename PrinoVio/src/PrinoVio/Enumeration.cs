namespace PrinoVio.Enumeration
{
    /// <summary>
    /// 服务端位置
    /// </summary>
    public enum EnumerationServerLoc
    {
        Remote,
        Asia,
        Server,
        SkyDrive
    }

    /// <summary>
    /// 账号类型：试用、普通、VIP
    /// </summary>
    public enum EnumerationUserType
    {
        Test,
        User,
        VIP
    }

    /// <summary>
    /// 退出原因
    /// </summary>
    public enum EnumerationOutCauses
    {
        TimeEnd,
        UserNameOrPasswordError,
        SqueezedByOtherUser
    }
}
