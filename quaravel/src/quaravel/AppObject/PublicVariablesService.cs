/*
 * Holds constants and static fields shared by the whole program. The static constructor creates
 * the RwxCom instance before any member of the class is first used, so callers never have to set
 * it up.
 */
using System.Drawing;

namespace quaravel.AppObject
{
    /// <summary>
    /// 软件全局公共变量
    /// </summary>
    public static class PublicVariablesService
    {
        public const double SoftVersion = 4.2; //当前软件版本号
        public const int SoftID = 15;          //当前软件ID,ID必须唯一
        public const string SoftKey = "zongheyingxiao"; //软件序列号
        public const string Domain = "validate.example"; //验证服务器域名
        
        /// <summary>
        /// Set by the static constructor, but it is a public field, so any code can replace it
        /// later.
        /// </summary>
        public static PrinoVio.RENSATRAComClass RwxCom;
        public static Icon AppIcon;                     //应用程序图标
        public static Image ADImg;                      //广告图

        static PublicVariablesService()
        {
            RwxCom = new PrinoVio.RENSATRAComClass();
        }
    }
}
