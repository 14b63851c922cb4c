/*
 * Holds the process-wide server location, which LoginService sets on each successful login and
 * checks in EndService; InitService resets it to Remote.
 */
using PrinoVio.APISdk.Utils;
using PrinoVio.Enumeration;
using config = PrinoVio.APISdk.Utils.GlobalConfig;
namespace PrinoVio.Service
{
    /// <summary>
    /// 服务类
    /// </summary>
    internal static class PCommService
    {
        /// <summary>
        /// 服务端位置
        /// </summary>
        public static EnumerationServerLoc ServerLoc = EnumerationServerLoc.Remote;

        /// <summary>
        /// 初始化服务
        /// </summary>
        /// <param name="StartArgs">启动参数</param>
        /// <param name="TestSeconds">测试时间周期</param>
        public static void InitService(string[] StartArgs, int TestSeconds)
        {
            #region 判定登录服务器的位置
            // Neither argument is used; the location is set to Remote whatever the start arguments
            // are.
            ServerLoc = EnumerationServerLoc.Remote;            
            #endregion
        }

        public static void EndService()
        {
        }
    }
}
