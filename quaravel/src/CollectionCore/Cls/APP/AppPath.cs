using System;
using System.IO;

namespace CollectionCore.Cls.APP
{
    /// <summary>
    /// 程序目录 - 规则目录与数据目录都在程序启动目录下
    /// </summary>
    public static class AppPath
    {
        /// <summary>
        /// 规则目录 (程序目录\Rule)
        /// </summary>
        public static string sRulePath
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Rule"); }
        }

        /// <summary>
        /// 数据目录 (程序目录\Data)
        /// </summary>
        public static string sDataPath
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data"); }
        }

        /// <summary>
        /// 计划文件目录 (程序目录\Data\Plan)
        /// </summary>
        public static string sPlanPath
        {
            get { return Path.Combine(sDataPath, "Plan"); }
        }
    }
}
