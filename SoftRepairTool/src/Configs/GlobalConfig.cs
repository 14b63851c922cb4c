namespace SoftRepairTool.Configs
{
    using System;
    using System.Configuration;
    using System.IO;

    public class GlobalConfig
    {
        /// <summary>
        /// 命令行程序(cmd.exe)的完整路径，命令从标准输入写入。设置CmdExeFullFileName(相对程序目录)优先，否则取%ComSpec%
        /// </summary>
        public static string CurrCmdExeFullFileName = string.IsNullOrEmpty(ConfigurationManager.AppSettings["CmdExeFullFileName"])
            ? Environment.GetEnvironmentVariable("ComSpec")
            : Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["CmdExeFullFileName"]));
    }
}
