namespace SoftRepairTool.BLL
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// 结束进程并禁止启动
    /// </summary>
    public class BDisableProcessService
    {
        /// <summary>
        /// 与手机识别冲突(占用adb端口)的手机助手进程
        /// </summary>
        private static readonly string[] arrAdbConflictProcess = { "tadb", "kadb", "wandoujia_daemon", "sjk_daemon", "AndroidServer", "360MobileLink" };

        /// <summary>
        /// 给定进程名时结束该进程并停止、禁用同名服务；为null时结束与手机识别冲突的进程
        /// </summary>
        /// <param name="sProcessName">进程名(不带.exe)</param>
        /// <returns>命令行的输出</returns>
        public static string Check(string sProcessName)
        {
            List<string> lstCmd = new List<string>();
            if (sProcessName == null)
            {
                foreach (string sName in arrAdbConflictProcess)
                {
                    lstCmd.Add(string.Format("taskkill /f /im {0}.exe", sName));
                }
            }
            else
            {
                lstCmd.Add(string.Format("taskkill /f /im \"{0}.exe\"", sProcessName));
                lstCmd.Add(string.Format("sc stop \"{0}\"", sProcessName));
                lstCmd.Add(string.Format("sc config \"{0}\" start= disabled", sProcessName));
            }
            return Repair.RunCmd(lstCmd.ToArray());
        }
    }
}
