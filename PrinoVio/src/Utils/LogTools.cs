/*
 * Appends text messages to day-named log files under the application base directory or the startup
 * path. The public SaveLog goes through a private overload that uses a Log folder under the
 * application base, while SaveLogForCrossDomain uses the Windows Forms startup path. Errors from
 * the file append are swallowed so a message can be lost silently.
 */
using System;
using System.IO;
using RWXCSharpPackToHTML5;

namespace PrinoVio.APISdk.Utils
{
    /// <summary>
    /// 用于存储LOG的辅助类
    /// </summary>
    public class LogTools
    {
        #region 私有方法
        /// <summary>
        /// 获取当前运行路径
        /// </summary>
        /// <returns></returns>
        private static string GetCurrentAppPath()
        {
            // Takes the folder from Windows Forms' startup path, a different source from the
            // AppDomain ApplicationBase used by the other methods.
            return System.Windows.Forms.Application.StartupPath;
        }
        #endregion

        #region 公共实现
        /// <summary>
        /// 用于保存日志文件，不保证写入的完整性
        /// <remarks>自动指定当前目录下的【Log】文件夹来存储日志，2013-09-03。</remarks>
        /// </summary>
        /// <param name="Msg">要保存的信息</param>
        /// <param name="sCustomDirName">可以指定为文件夹绝对路径或相对路径，若不指定，则存储与根目录的【Log】文件夹中</param>
        private static void SaveLog(string Msg, string sCustomDirName)
        {
            string sDirPath = string.Empty;
            if (string.IsNullOrEmpty(sCustomDirName))
            {
                // With no custom name, logs go to a Log folder under the application base.
                sDirPath = Path.Combine(AppDomain.CurrentDomain.SetupInformation.ApplicationBase, "Log");
            }
            else
            {
                // A relative name resolves under the application base; Path.Combine returns an
                // absolute sCustomDirName unchanged.
                sDirPath = Path.Combine(AppDomain.CurrentDomain.SetupInformation.ApplicationBase, sCustomDirName);
            }
            //确保日志文件夹存在，否则则创建
            if (!Directory.Exists(sDirPath))
            {
                // Directory creation sits outside the try, so a failure here, such as missing
                // write permission, reaches the caller, unlike a failure of the append below.
                Directory.CreateDirectory(sDirPath);
            }
            //分隔日志存储为单天模式
            sDirPath = string.Format("{0}\\{1}", sDirPath, DateTime.Now.ToString("yyyyMMdd") + ".txt");
            try
            {
                // The file is named by the day stamp, so all messages from one day share a
                // yyyyMMdd.txt file; each entry is a blank line, the local time, then the message.
                File.AppendAllText(sDirPath, "\r\n" + DateTime.Now.ToString() + "\r\n" + Msg + "\r\n");
            }
            catch
            {
                //写入日志发生异常，忽略
            }
        }

        /// <summary>
        /// 用于保存日志文件，不保证写入的完整性
        /// <remarks>自动指定当前目录下的【Log】文件夹来存储日志，2013-09-03。</remarks>
        /// </summary>
        /// <param name="Msg">要保存的信息</param>
        public static void SaveLog(string Msg)
        {
            // A null directory name selects the default Log folder.
            SaveLog(Msg, null);
        }

        /// <summary>
        /// 用于保存日志文件，不保证写入的完整性
        /// </summary>
        /// <param name="sFileName">日志文件名</param>
        /// <param name="Msg">要保存的信息</param>
        private static void SaveLogByCustomFile(string sFileName,string Msg)
        {
            // Writes the bare message with no timestamp; the Log folder is not created here, so if
            // it is missing the append fails and the failure is ignored.
            string LogPath = Path.Combine(AppDomain.CurrentDomain.SetupInformation.ApplicationBase, "Log\\" + sFileName);
            try
            {
                File.AppendAllText(LogPath, Msg + "\r\n");
            }
            catch
            {
                //写入日志发生异常，忽略
            }
        }

        /// <summary>
        /// 用于保存日志文件，不保证写入的完整性
        /// <remarks>自动指定当前目录下的【Log】文件夹来存储日志，2012-03-30。</remarks>
        /// </summary>
        /// <param name="Msg">你要写入日志文件的信息</param>
        public static void SaveLogForCrossDomain(string Msg)
        {
            //获取当前运行目录的路径
            string sLogPath = Path.Combine(GetCurrentAppPath(), "Log\\" + System.DateTime.Now.ToString("yyyyMMdd") + ".txt");
            try
            {
                // Creation is inside the try here and does nothing when the folder already exists.
                Directory.CreateDirectory(Path.GetDirectoryName(sLogPath));
                File.AppendAllText(sLogPath, "\r\n" + System.DateTime.Now.ToString() + "\r\n" + Msg + "\r\n");
            }
            catch
            {
                //写入日志发生异常，忽略
            }
        }
        #endregion
    }
}
