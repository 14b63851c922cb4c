/*
 * Static helpers for a Windows Forms tool: date and string parsing, regex extraction, appending
 * log lines to daily files under the application folder, running external processes and capturing
 * their output, and JSON conversion with DataContractJsonSerializer. The logging methods are the
 * shared sink: the process helpers report their own failures through Utils.SaveLog. StartCommand
 * either writes the commands to a temporary .bat file or pipes them into the process's standard
 * input, then reads standard output line by line, echoing each line to an optional callback and
 * returning all of it. No class keeps state between calls, apart from files written on disk.
 */
using System;
using Microsoft.Win32;
using System.IO;
using System.Windows.Forms;
using System.Management;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Diagnostics;
using System.Text.RegularExpressions;

namespace SoftRepairTool
{
    //申明委托
    public delegate void TComplete(object sender);
    public delegate void TOutInfo(string Info);
    public delegate void TShowPercent(int Precent);
}
namespace SoftRepairTool.Utils
{
    /// <summary>
    /// 命令输出处理
    /// </summary>
    /// <param name="sContent">输出内容</param>
    public delegate void ProcessMsgOutput(string sContent);
}
namespace SoftRepairTool.Utils
{
    /// <summary>
    /// Stateless helpers; every member is static and works only on its arguments, the clock and the
    /// file system.
    /// </summary>
    public class Utils
    {
        /// <summary>
        /// 计算两个时间差
        /// </summary>
        /// <param name="DateInterval">根据什么计算</param>
        /// <param name="Date1">开始时间</param>
        /// <param name="Date2">结束时间</param>
        /// <returns></returns>
        public static long DateDiff(string DateInterval, DateTime Date1, DateTime Date2)
        {
            // The span is negative when Date2 precedes Date1, so every result below can be
            // negative too.
            TimeSpan ts = Date2 - Date1;
            // A null interval throws here; any name other than the eight listed gives 0. For a
            // span of 1 day 23 hours, "d" gives 1 (whole days only) and "h" gives 47, because the
            // cast truncates the fractional total toward zero.
            switch (DateInterval.ToLower())
            {
                case "d":
                case "day":
                    return ts.Days;
                case "h":
                case "hour":
                    return (long)ts.TotalHours;
                case "m":
                case "minute":
                    return (long)ts.TotalMinutes;
                case "s":
                case "second":
                    return (long)ts.TotalSeconds;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// 获得当前程序所在目录
        /// </summary>
        /// <returns>当前程序所在目录</returns>
        private static string GetCurrentAppPath()
        {
            return System.Windows.Forms.Application.StartupPath;
        }

        /// <summary>
        /// 保存日志（2012-06-15）
        /// </summary>
        /// <param name="Msg">日志内容</param>
        /// <param name="sCustomDirName">自定义存放文件目录</param>
        public static void SaveLog(string Msg,string sCustomDirName)
        {
            // The folder is <application base>\SyncLog or <application base>\<sCustomDirName>, and
            // the file is named after today's date in yyyyMMdd form with a .log extension, so each
            // day starts a new file.
            string sLogDirectoryPath = string.Empty;
            if (string.IsNullOrEmpty(sCustomDirName))
            { 
                //取当前程序运行的根目录，Path=【程序运行目录】\SyncLog\*.txt
                sLogDirectoryPath = System.IO.Path.Combine(System.AppDomain.CurrentDomain.SetupInformation.ApplicationBase, "SyncLog");
            }
            else
            {
                //取当前程序运行的根目录，Path=【程序运行目录】\sCustomDirName\*.txt
                sLogDirectoryPath = System.IO.Path.Combine(System.AppDomain.CurrentDomain.SetupInformation.ApplicationBase, sCustomDirName);
            }
            // Creating the folder sits outside the try, so an invalid folder name or denied access
            // raises to the caller, while a failed write below is silently dropped.
            if (!Directory.Exists(sLogDirectoryPath))//当目录不存在时
            {
                //在【程序运行目录】下创建日志存放目录
                Directory.CreateDirectory(sLogDirectoryPath);
            }
            //取出保存日志的目录路径
            sLogDirectoryPath = string.Format("{0}\\{1}", sLogDirectoryPath, DateTime.Now.ToString("yyyyMMdd") + ".log");
            try
            {
                // Each entry is one line: the current time in the culture's default format in
                // brackets, the message, then CRLF.
                File.AppendAllText(sLogDirectoryPath, "[" + DateTime.Now.ToString() + "]" + Msg + "\r\n");
            }
            catch
            {

            }
        }

        /// <summary>
        /// 保存日志默认目录为【SyncLog】（2012-06-15）
        /// </summary>
        /// <param name="Msg">日志内容</param>
        public static void SaveLog(string Msg)
        {
            // Passing null selects the default SyncLog folder.
            SaveLog(Msg, null);
        }

        /// <summary>
        /// 保存日志为指定文件名(2012-06-13)
        /// </summary>
        /// <param name="sFileName">文件名</param>
        /// <param name="Msg">日志</param>
        public static void SaveLogByCustomFile(string sFileName, string Msg)
        {
            // Unlike SaveLog, this neither creates the SyncLog folder nor stamps a time; if the
            // folder is absent the append fails and the message is lost without error.
            string sLogDirectoryPath = System.IO.Path.Combine(System.AppDomain.CurrentDomain.SetupInformation.ApplicationBase, "SyncLog\\" + sFileName);
            try
            {
                File.AppendAllText(sLogDirectoryPath, Msg + "\r\n");
            }
            catch
            {

            }
        }

        /// <summary>
        /// 跨域保存日志
        /// </summary>
        /// <param name="Msg">日志内容</param>
        public static void SaveLogForCrossDomain(string Msg)
        {
            //取当前应用程序路径
            string sLogFile = System.IO.Path.Combine(GetCurrentAppPath(), "SyncLog\\" + DateTime.Now.ToString("yyyyMMdd") + ".log");
            try
            {
                // The path is rooted at Application.StartupPath instead of the AppDomain base, and
                // the SyncLog folder is not created here, so it must already exist for the line to
                // be written.
                File.AppendAllText(sLogFile, "[" + DateTime.Now.ToString() + "]" + Msg + "\r\n");
            }
            catch
            {

            }
        }

        /// <summary>
        /// 保存日志为指定路径
        /// </summary>
        /// <param name="Msg"></param>
        public static void SaveErrorLog(string Msg)
        {
            // Errors go to <application base>\ErrorMsg\yyyyMMdd.log through the same daily-file
            // logic.
            SaveLog(Msg, "ErrorMsg");
        }


        /// <summary>
        /// 转换时间格式到yyyymmdd形式
        /// </summary>
        /// <param name="time">/格式时间</param>
        /// <returns>返回yyyymmdd格式</returns>
        public static string ParseTime(string time)
        {
            string[] tlist;
            // Only the part before the first space is used, so a trailing time of day is dropped.
            // For "1/2/3 x" the date part "1/2/3" becomes ["1","2","3"] and the result is "10203".
            tlist = time.Split(' ');
            string[] timestr = tlist[0].Replace("/", "-").Split('-');

            // Only the second and third parts are padded to two digits; the first is kept as is.
            // Input with fewer than three parts after splitting throws IndexOutOfRangeException.
            if (timestr[1].Length == 1)
            {
                timestr[1] = "0" + timestr[1];
            }
            if (timestr[2].Length == 1)
            {
                timestr[2] = "0" + timestr[2];
            }
            return timestr[0] + timestr[1] + timestr[2];
        }

        /// <summary>
        /// 截取原始字符串
        /// </summary>
        /// <param name="str">原始字符串</param>
        /// <param name="startIndex">开始截取的位置(支持正，负)</param>
        /// <param name="length">截取个数(支持正，负)</param>
        /// <returns>返回截取结果</returns>
        public static string CutStringForChars(string str, int startIndex, int length)
        {
            // A non-negative start with a negative length takes characters to the left of the
            // start: ("abcdef", 4, -2) becomes start 2, length 2, giving "cd"; ("abcdef", 1, -3)
            // cannot go back three, so it becomes start 0, length 1, giving "a".
            if (startIndex >= 0)
            {
                if (length < 0)
                {
                    length = length * -1;
                    if (startIndex - length < 0)
                    {
                        length = startIndex;
                        startIndex = 0;
                    }
                    else
                    {
                        startIndex = startIndex - length;
                    }
                }
                // A start equal to the length passes and yields "" from Substring; only a start
                // past the end returns early.
                if (startIndex > str.Length)
                {
                    return "";
                }
            }
            else
            {
                // A negative start does not count from the end; it shifts the window left of index
                // 0 and keeps only the part that lands inside: ("abcdef", -2, 5) becomes start 0,
                // length 3, giving "abc". A window ending at or before 0, or any negative length,
                // gives "".
                if (length < 0)
                {
                    return "";
                }
                else
                {
                    if (length + startIndex > 0)
                    {
                        length = length + startIndex;
                        startIndex = 0;
                    }
                    else
                    {
                        return "";
                    }
                }
            }
            // Clamps an over-long request to the remaining characters: ("abcdef", 4, 10) returns
            // "ef" instead of throwing.
            if (str.Length - startIndex < length)
            {
                length = str.Length - startIndex;
            }
            return str.Substring(startIndex, length);
        }

        /// <summary>
        /// 按照正则表达式匹配单个值
        /// </summary>
        /// <param name="sInput">输入字符串</param>
        /// <param name="sPattern">正则表达式</param>
        /// <param name="sParamName">参数名</param>
        /// <param name="bIgnoreCase">是否忽略大小写</param>
        /// <returns></returns>
        public static string GetValueByMatchParams(string sInput, string sPattern, string sParamName, bool bIgnoreCase)
        {
            // Any null or empty argument returns "" before the regex runs.
            if (string.IsNullOrEmpty(sInput)
                || string.IsNullOrEmpty(sPattern)
                || string.IsNullOrEmpty(sParamName))
            {
                return string.Empty;
            }
            Match oMatch = null;
            if (bIgnoreCase)
            {
                // Singleline lets "." also match newlines, so a group can span lines of multi-line
                // command output.
                oMatch = Regex.Match(sInput, sPattern, RegexOptions.IgnoreCase | RegexOptions.Singleline);
            }
            else
            {
                oMatch = Regex.Match(sInput, sPattern, RegexOptions.Singleline);
            }
            if (oMatch == null)
            {
                return string.Empty;
            }
            // Only the first match is examined. With pattern "id=(?<v>\d+)", input "x id=42" and
            // name "v" the result is "42"; no match, or a group that did not take part, gives "".
            if (oMatch.Groups[sParamName] == null || oMatch.Groups[sParamName].Success == false)
            {
                return string.Empty;
            }
            return oMatch.Groups[sParamName].Value;
        }
    }
}

namespace SoftRepairTool.Utils
{
    /// <summary>
    /// Process helpers for running programs and shell commands; StartCommand returns captured
    /// standard output, the others only start or inspect processes.
    /// </summary>
    public class ProcessHelper
    {
        /// <summary>
        /// Writes the commands one per CRLF-separated line to &lt;application
        /// base&gt;\CustomTmp\&lt;sBatFileName&gt;.bat, or under sCustomDirName when given, and
        /// returns the full path; a write failure is logged and "" is returned.
        /// </summary>
        private static string SaveCmdAsBatFile(string[] sCmdArray, string sCustomDirName, string sBatFileName)
        {
            string sFileDirPath = string.Empty;
            if (sCmdArray == null || sCmdArray.Length == 0)
            {
                Utils.SaveLog(string.Format("保存批处理文件【{0}】失败，异常消息：{1}", sFileDirPath, "cmd命令为空"));
                return string.Empty;
            }
            if (string.IsNullOrEmpty(sCustomDirName))
            {
                //取当前程序运行的根目录，Path=【程序运行目录】\CustomTmp\*.bat
                sFileDirPath = System.IO.Path.Combine(System.AppDomain.CurrentDomain.SetupInformation.ApplicationBase, "CustomTmp");
            }
            else
            {
                //取当前程序运行的根目录，Path=【程序运行目录】\sCustomDirName\*.bat
                sFileDirPath = System.IO.Path.Combine(System.AppDomain.CurrentDomain.SetupInformation.ApplicationBase, sCustomDirName);
            }
            if (!Directory.Exists(sFileDirPath))//当目录不存在时
            {
                //在【程序运行目录】下创建批处理文件存放目录
                Directory.CreateDirectory(sFileDirPath);
            }
            // An existing file of the same name is overwritten by WriteAllText.
            sFileDirPath = string.Format("{0}\\{1}.bat", sFileDirPath, sBatFileName);
            try
            {
                File.WriteAllText(sFileDirPath, string.Join("\r\n", sCmdArray));
            }
            catch (Exception ex)
            {
                sFileDirPath = string.Empty;
                Utils.SaveLog(string.Format("保存批处理文件【{0}】失败，异常消息：{1}", sFileDirPath, ex.Message));
            }
            return sFileDirPath;
        }

        /// <summary>
        /// 启动一个进程
        /// </summary>
        /// <param name="bCreateNewWindow">是否创建新窗口</param>
        /// <param name="ExeFullFileName">文件名</param>
        /// <param name="sMainStrParams">参数列表用""隔开</param>
        public static void StartProcess(bool bCreateNewWindow, string ExeFullFileName, string sMainStrParams)
        {
            System.Diagnostics.ProcessStartInfo psi = new System.Diagnostics.ProcessStartInfo();
            // The flag is copied straight into CreateNoWindow.
            psi.CreateNoWindow = bCreateNewWindow;//是否创建新窗口
            psi.FileName = ExeFullFileName;

            if (!string.IsNullOrEmpty(sMainStrParams))
            {
                // The whole parameter string is wrapped in one pair of quotes, so the program
                // receives it as a single argument.
                psi.Arguments = string.Format("\"{0}\"", sMainStrParams);
            }
            // Blocks the calling thread until the started program exits.
            System.Diagnostics.Process.Start(psi).WaitForExit();
        }

        /// <summary>
        /// 按进程名字判断进程是否存在
        /// </summary>
        /// <param name="sProcessName">进程名字</param>
        /// <returns>存在返回true</returns>
        public static bool ExistsProcessByName(string sProcessName)
        {
            try
            {
                Process[] allProcesses = System.Diagnostics.Process.GetProcesses();
                foreach (Process oTmp in allProcesses)
                {
                    if (!string.IsNullOrEmpty(oTmp.ProcessName))
                    {
                        // This is a case-insensitive substring test on names without the .exe
                        // suffix, so "note" matches any running process whose name contains it;
                        // the first hit returns true.
                        if (oTmp.ProcessName.IndexOf(sProcessName.ToLower(), StringComparison.CurrentCultureIgnoreCase) > -1)//进程名字没有带exe后缀
                        {
                            return true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures while listing processes are logged and reported as not found; a null
                // name also ends here, since ToLower throws inside the try.
                Utils.SaveLog(string.Format("按进程名字查找进程失败，错误消息=【{0}】", ex.Message));
            }
            return false;
        }

        /// <summary>
        /// 执行cmd命令
        /// </summary>
        /// <param name="bCreateNewWindow">是否创建新窗口</param>
        /// <param name="sWorkingDirectory">工作目录</param>
        /// <param name="sExeFullFileName">文件名</param>
        /// <param name="sCmdArgument">参数列表用没格一个元素</param>
        /// <param name="funcProcessMsg">返回处理</param>
        /// <param name="bRunAsBatFileNotWriteWindow">是否执行写入手写入执行命令</param>
        /// <param name="sBatFileName">如果执行bat文件，请传入名字，如果不传入则默认为“bat_tmp”</param>
        public static string StartCommand(bool bCreateNewWindow, string sWorkingDirectory, string sExeFullFileName, 
            string[] sCmdArgument, ProcessMsgOutput funcProcessMsg, bool bRunAsBatFileNotWriteWindow, string sBatFileName)
        {
            StringBuilder sbMsg = new StringBuilder("");
            System.Diagnostics.ProcessStartInfo psi = new System.Diagnostics.ProcessStartInfo();
            if (!string.IsNullOrEmpty(sWorkingDirectory))
            {
                psi.WorkingDirectory = sWorkingDirectory;
            }
            // Without a given name the batch file is "bat_tmp.bat", so concurrent batch-mode calls
            // sharing a working directory and no name write to the same file.
            string sBatFileNameMark = "bat_tmp";
            if (!string.IsNullOrEmpty(sBatFileName))
            {
                sBatFileNameMark = sBatFileName; 
            }
            string sBatFileFullPath = string.Empty;
            
            psi.FileName = sExeFullFileName;
            // In batch mode the commands are written to "<name>.bat" in the working directory, one
            // a line, the shell runs that file and nothing is written to stdin; the file is
            // deleted at the end.
            if (bRunAsBatFileNotWriteWindow)
            {
                // The .bat path is resolved against the working directory, not the application
                // folder.
                sBatFileFullPath = Path.GetFullPath(Path.Combine(psi.WorkingDirectory, sBatFileNameMark + ".bat"));
                // Encoding.Default writes the system ANSI code page, the encoding the Windows
                // command shell reads batch files in.
                File.WriteAllLines(sBatFileFullPath, sCmdArgument, Encoding.Default);
                // "/c" followed by the quoted path is the Windows command shell form for running
                // one command and exiting, so sExeFullFileName is expected to be that shell in
                // this mode.
                psi.Arguments = string.Format("/c \"{0}\"", sBatFileFullPath);
            }
            psi.CreateNoWindow = bCreateNewWindow;

            psi.RedirectStandardOutput = true;
            psi.RedirectStandardInput = true;
            psi.RedirectStandardError = true;
            // Redirecting the standard streams requires UseShellExecute to be false.
            psi.UseShellExecute = false;
            System.Diagnostics.Process proc = System.Diagnostics.Process.Start(psi);
            proc.StandardInput.AutoFlush = true;

            // Without a batch file the commands go in as one line joined by "&&", so each runs
            // only if the previous one succeeded. Disposing the writer closes standard input,
            // which lets the shell reach end of input and exit after running them.
            if (!bRunAsBatFileNotWriteWindow)
            {
                using (StreamWriter sw = proc.StandardInput)
                {
                    
                    if (sw.BaseStream.CanWrite)
                    {
                        //写入要执行的命令
                        sw.WriteLine(string.Join("&&", sCmdArgument));
                    }
                }
            }

            
            using (StreamReader strmReader = proc.StandardOutput)
            {
                // The first line is read before the loop and each later line is read at the end of
                // an iteration; the line last read is appended after the loop. With empty output,
                // ReadLine returns null and the callback receives "CMD:".
                string strOutput = strmReader.ReadLine();
                if (funcProcessMsg != null)
                {
                    funcProcessMsg(string.Format("CMD:{0}",strOutput));
                }
                while (!strmReader.EndOfStream)
                {
                    // Each line is appended one step late, after the next read. For output "A","B"
                    // the loop appends "A" and reads "B", the stream then ends, and "B" is added
                    // after the loop, giving "A\nB\n".
                    sbMsg.AppendFormat("{0}\n", strOutput);
                    strOutput = strmReader.ReadLine();
                    if (funcProcessMsg != null)
                    {
                        funcProcessMsg(string.Format("CMD:{0}",strOutput));
                    }
                }
                if (strOutput != null)
                {
                    sbMsg.AppendFormat("{0}\n", strOutput);
                }
                // Waiting happens only after standard output reaches its end, so the return
                // follows both the end of output and the process exit.
                proc.WaitForExit();
                proc.Close();
                strmReader.Close();

                //删除脚本文件
                if (File.Exists(sBatFileFullPath))
                {
                    // In stdin mode the path is "", File.Exists returns false and nothing is
                    // deleted.
                    File.Delete(sBatFileFullPath);
                }
                return sbMsg.ToString();
            }
        }
    }
}

namespace SoftRepairTool.Utils
{
    /// <summary>
    /// Converts between objects and JSON text using DataContractJsonSerializer with UTF-8 text on
    /// both sides.
    /// </summary>
    public class JsonConverterV2
    {
        /// <summary>
        /// 把json字符串反系列化为实体对象
        /// </summary>
        /// <typeparam name="T">实体对象类型</typeparam>
        /// <param name="sJsonString">json字符串</param>
        /// <returns>系列化结果</returns>
        public static T DeserializeObject<T>(string sJsonString)
        {
            // Null or empty input returns default(T), which is null for reference types and zero
            // or false for value types.
            if (string.IsNullOrEmpty(sJsonString))
            {
                return default(T);
            }
            T eResult = default(T); 
            DataContractJsonSerializer oDataContractJson = null;
            oDataContractJson = new DataContractJsonSerializer(typeof(T));
            // The string is encoded as UTF-8 bytes because that is the encoding the serializer
            // reads here.
            Stream stream1 = new MemoryStream(Encoding.UTF8.GetBytes(sJsonString));
            // Malformed JSON or a type the serializer cannot map raises a serialization exception
            // to the caller.
            eResult = (T)oDataContractJson.ReadObject(stream1);
            return eResult;
        }

        /// <summary>
        /// 把实体对象序列化为json字符串
        /// </summary>
        /// <typeparam name="T">实体对象类型</typeparam>
        /// <param name="eData">实体数据</param>
        /// <returns>json字符串</returns>
        public static string SerializeObject<T>(T eData)
        {
            // The serializer is built for the static type T, so properties of a derived runtime
            // type are included only if that type is known to the contract.
            DataContractJsonSerializer os = new DataContractJsonSerializer(typeof(T));
            Stream stream1 = new MemoryStream();
            os.WriteObject(stream1, eData);
            byte[] json = new byte[stream1.Length];
            // Rewinding is required because WriteObject leaves the position at the end; reading
            // from there would fill no bytes.
            stream1.Position = 0;
            stream1.Read(json, 0, (int)stream1.Length);
            // The serializer writes UTF-8 here, so decoding with UTF-8 restores the text exactly.
            string szJson = Encoding.UTF8.GetString(json);
            return szJson;
        }
    }
}
