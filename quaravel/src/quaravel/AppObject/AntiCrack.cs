/*
 * Starts the helper executable in the program folder, then polls the clipboard until that helper
 * leaves JSON there. The helper gets one comma-separated argument: the current process ID, a
 * literal 0, the software ID, and the logged-in user's name and UID. getSoftData drives the
 * exchange and ends the process if the helper is missing or 20 seconds pass. SetNetSetting turns
 * the JSON's key/value list into the shared DicSoftData dictionary.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using System.Runtime.InteropServices;
using Newtonsoft.Json;
using quaravel.PublicLib;
using System.IO;

namespace quaravel.AppObject
{
    public static class AntiCrack
    {
        /// <summary>
        /// Stays null until a reply containing "listSoftAttr" is read, and is replaced rather than
        /// merged each time.
        /// </summary>
        public static Dictionary<string, string> DicSoftData;

        [DllImport("shell32.dll")]
        private static extern IntPtr ShellExecute(IntPtr hwnd, string lpOperation, string lpFile, string lpParameters, string lpDirectory, int Showcmd);

        [DllImport("kernel32.dll")]
        private static extern int GetCurrentProcessId();


        public static void getSoftData()
        {
            try
            {
                //文件不存在删除下载配置文件
                if (!File.Exists(Application.StartupPath + "\\softUpdate.exe"))
                {
                    quaravel.PublicLib.MsgBox.Show(MsgBox.MsgBoxType.OK, null, "主要文件丢失或损坏，请关闭杀毒软件后重试！");
                    File.Delete(Application.StartupPath + "\\VersionConfig.cfg");
                    Environment.Exit(0);
                }

                //启动代理请求
                string sArg = GetCurrentProcessId() + "," + 0 + "," + Constant.SoftID + "," + UserCenter.m_UserName + "," + UserCenter.m_LoginUID;
                // Show command 0 starts the helper without a visible window, and the call returns
                // without waiting for it.
                ShellExecute(IntPtr.Zero, "open", Application.StartupPath + "\\softUpdate.exe", sArg, null, 0);

                int tickstart = Environment.TickCount;
                string json = null;
                while (true)
                {
                    //读取返回值
                    json = Clipboard.GetText();
                    // Any clipboard text containing "listSoftAttr" counts as the reply; with no
                    // text present GetText yields an empty string, so polling simply continues.
                    if (json.IndexOf("listSoftAttr") > -1)
                    {
                        SetNetSetting(json);//变量赋值
                        Clipboard.Clear();//必须清除数据
                        break;
                    }


                    // At 150 ms per pass, the 20000 ms limit allows roughly 130 polls.
                    Thread.Sleep(150);
                    //获取数据超时，弹出错误 
                    if ((Environment.TickCount - tickstart) > 20000)
                    {
                        quaravel.PublicLib.MsgBox.Show(MsgBox.MsgBoxType.Error, null, "检测到系统环境有冲突，请重新运行软件或重新启动计算机再试！");
                        Environment.Exit(0);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("执行softUpdate.exe报错\r\n" + ex.Message);
                quaravel.PublicLib.MsgBox.Show(MsgBox.MsgBoxType.Error, null, ex.Message+ ex.Source);
            }
        }


        /// <summary>
        /// 变量赋值
        /// </summary>
        /// <param name="Json"></param>
        private static void SetNetSetting(string Json)
        {
            try
            {
                DicSoftData = new Dictionary<string, string>();
                OutData data = JsonConvert.DeserializeObject<OutData>(Json);
                // A missing listSoftAttr makes this loop throw, which the catch reports, leaving
                // DicSoftData empty.
                foreach (var value in data.listSoftAttr)
                {
                    // Add throws on a repeated dKey, so filling stops there, keeping earlier
                    // entries.
                    DicSoftData.Add(value.dKey, value.dValue);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("赋值变量报错\r\n" + ex.Message);
                MessageBox.Show(ex.Message + ex.Source);
            }
        }

        /// <summary>
        /// 各成员代表一个json变量
        /// </summary>
        private class OutData
        {
            public string ExcuteCode { get; set; }
            public List<listSoftAttr> listSoftAttr { get; set; }
        }
        private class listSoftAttr
        {
            public string dKey { get; set; }
            public string dValue { get; set; }
        }
    }
}
