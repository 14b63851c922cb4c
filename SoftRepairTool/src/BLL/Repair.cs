namespace SoftRepairTool.BLL
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Text;

    using SoftRepairTool.Configs;
    using SoftRepairTool.Utils;

    /// <summary>
    /// 修复操作：命令经GlobalConfig指定的命令行执行，返回命令行的输出
    /// </summary>
    public class Repair
    {
        /// <summary>
        /// 在命令行中依次执行命令(前一条失败也继续)，输出写入日志
        /// </summary>
        /// <param name="arrCmd">命令</param>
        /// <returns>命令行的输出</returns>
        internal static string RunCmd(params string[] arrCmd)
        {
            try
            {
                return ProcessHelper.StartCommand(false
                    , AppDomain.CurrentDomain.BaseDirectory
                    , GlobalConfig.CurrCmdExeFullFileName
                    , new string[] { string.Join(" & ", arrCmd) }
                    , Utils.SaveLog
                    , false
                    , null
                );
            }
            catch (Exception ex)
            {
                Utils.SaveErrorLog(string.Format("执行命令【{0}】失败，错误消息=【{1}】", string.Join(" & ", arrCmd), ex.Message));
                return string.Format("执行命令失败：{0}", ex.Message);
            }
        }

        /// <summary>
        /// “Failed to load control ... from MSCOMCTL.OCX”：重新注册系统的公共控件及程序目录下的控件
        /// </summary>
        public static string Repair_FailedToLoadControl()
        {
            List<string> lstCmd = new List<string>();
            lstCmd.Add(string.Format("regsvr32 \"{0}\"", Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.SystemX86), "MSCOMCTL.OCX")));
            foreach (string sOcx in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.ocx"))
            {
                lstCmd.Add(string.Format("regsvr32 \"{0}\"", sOcx));
            }
            return RunCmd(lstCmd.ToArray());
        }

        /// <summary>
        /// 有web代理而导致无法连接服务器：重置WinHTTP代理和Winsock
        /// </summary>
        public static string Repair_ClientRequestException()
        {
            return RunCmd("netsh winhttp reset proxy", "netsh winsock reset");
        }

        /// <summary>
        /// 刷新DNS缓存
        /// </summary>
        public static string Repair_UnableUpdate()
        {
            return RunCmd("ipconfig /flushdns");
        }

        /// <summary>
        /// 检测占用端口的进程(netstat -ano)
        /// </summary>
        /// <param name="nPort">端口</param>
        /// <returns>占用该端口的进程</returns>
        public static string Repair_Check_AdbPortStatus(int nPort)
        {
            string sNetstat = RunCmd("netstat -ano");
            StringBuilder sbResult = new StringBuilder();
            List<int> lstPid = new List<int>();
            foreach (string sLine in sNetstat.Split('\n'))
            {
                //协议 本地地址 外部地址 [状态] PID
                string[] arrCol = sLine.Split(new char[] { ' ', '\t', '\r' }, StringSplitOptions.RemoveEmptyEntries);
                int nPid;
                if (arrCol.Length < 4 || (arrCol[0] != "TCP" && arrCol[0] != "UDP")
                    || !arrCol[1].EndsWith(":" + nPort) || !int.TryParse(arrCol[arrCol.Length - 1], out nPid) || lstPid.Contains(nPid))
                {
                    continue;
                }
                lstPid.Add(nPid);
                string sName = "";
                try
                {
                    sName = Process.GetProcessById(nPid).ProcessName;
                }
                catch (Exception)
                {
                }
                sbResult.AppendFormat("进程ID:{0} 进程名:{1} ({2} {3})\r\n", nPid, sName, arrCol[0], arrCol[1]);
            }
            if (lstPid.Count == 0)
            {
                return string.Format("端口{0}没有被占用", nPort);
            }
            return string.Format("端口{0}被以下进程占用:\r\n{1}", nPort, sbResult);
        }
    }
}
