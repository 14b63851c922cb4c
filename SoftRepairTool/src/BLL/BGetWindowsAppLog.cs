namespace SoftRepairTool.BLL
{
    using System;
    using System.Diagnostics;
    using System.Text;

    /// <summary>
    /// 读取Windows日志
    /// </summary>
    public class BGetWindowsAppLog
    {
        /// <summary>
        /// 取日志中指定来源最近的几条错误
        /// </summary>
        /// <param name="sLogName">日志名，如Application</param>
        /// <param name="arrServerName">来源，如.NET Runtime、Application Error(程序崩溃时写入)</param>
        /// <param name="nCount">条数</param>
        /// <returns>日志内容</returns>
        public static string GetWinLog(string sLogName, string[] arrServerName, int nCount)
        {
            StringBuilder sbLog = new StringBuilder();
            try
            {
                using (EventLog oLog = new EventLog(sLogName))
                {
                    int iFound = 0;
                    for (int i = oLog.Entries.Count - 1; i >= 0 && iFound < nCount; i--)
                    {
                        EventLogEntry etEntry = oLog.Entries[i];
                        if (etEntry.EntryType != EventLogEntryType.Error || Array.IndexOf(arrServerName, etEntry.Source) < 0)
                        {
                            continue;
                        }
                        iFound++;
                        sbLog.AppendFormat("时间:{0}\r\n来源:{1}\r\n{2}\r\n\r\n", etEntry.TimeGenerated, etEntry.Source, etEntry.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                sbLog.AppendFormat("读取windows日志失败:{0}", ex.Message);
            }
            return sbLog.Length == 0 ? "没有找到应用程序错误日志" : sbLog.ToString();
        }
    }
}
