/*
 * A support-tool form in which each button runs one repair or diagnostic and reports the outcome.
 * Several handlers disable their own button, call a helper synchronously on the UI thread, show
 * the returned text in a modal MessageBox, and re-enable the button once that box is closed. Input
 * comes from two text boxes, a port number and a process name, and from a DLL/OCX file dialog.
 * Longer diagnostic text, such as the event log or the machine environment, opens in a separate
 * WinLogContent window. Handlers share no state beyond the form's controls.
 */
namespace SoftRepairTool.ToolUI
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net;
    using System.Text;
    using System.Windows.Forms;
    using System.IO;
    using Microsoft.Win32;

    using SoftRepairTool.BLL;
    using SoftRepairTool.Utils;
    using SoftRepairTool.Configs;

    public partial class ToolStore : Form
    {
        /// <summary>
        /// The designer-built controls and their Click wiring exist only after InitializeComponent,
        /// so every handler relies on this constructor having run.
        /// </summary>
        public ToolStore()
        {
            InitializeComponent();
        }

        /// <summary>
        /// “Failed to load control”修复
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFailedToLoad_Click(object sender, EventArgs e)
        {
            // The button stays disabled until the user closes the modal result box below, because
            // MessageBox.Show blocks until then.
            btnFailedToLoad.Enabled = false;
            #region 执行修复
            string sResult = Repair.Repair_FailedToLoadControl();
            #endregion

            // Whatever text the repair returns is shown verbatim after the result label; nothing
            // here judges success.
            MessageBox.Show(string.Format("运行结果：{0}\r\n", sResult));

            btnFailedToLoad.Enabled = true;
        }

        private void btnClientRequestException_Click(object sender, EventArgs e)
        {
        }
        
        /// <summary>
        /// 如果客户重建 系统，原能登陆，后不能登陆
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnResetWinSock_Click(object sender, EventArgs e)
        {
            btnResetWinSock.Enabled = false;
            #region 执行修复
            // This button's handler calls the ClientRequestException repair, whatever its name
            // suggests.
            string sResult = Repair.Repair_ClientRequestException();
            #endregion
            MessageBox.Show(string.Format("运行结果：{0}\r\n", sResult));
            btnResetWinSock.Enabled = true;
        }

        private void btnUnableUpdate_Click(object sender, EventArgs e)
        {
            btnUnableUpdate.Enabled = false;
            #region 执行修复
            string sResult = Repair.Repair_UnableUpdate();
            #endregion
            MessageBox.Show(string.Format("运行结果：{0}\r\n", sResult));
            btnUnableUpdate.Enabled = true;
        }

        /// <summary>
        /// 获取Windows应用程序的错误日志
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnGetWindowsAppError_Click(object sender, EventArgs e)
        {
            string[] arrDiscardServerName ={".NET Runtime", "Application Error"};
            // Reads the "Application" event log through BGetWindowsAppLog, passing the two source
            // names above and the value 5.
            string sWinLog =BGetWindowsAppLog.GetWinLog("Application", arrDiscardServerName, 5);

            WinLogContent frm = new WinLogContent(sWinLog);
            // Show, not ShowDialog, so the log window is modeless: ToolStore stays usable, and
            // repeated clicks open further windows.
            frm.Show();
        }

        /// <summary>
        /// Fail_Client_RequestAPIException,获取版本信息失败,无法升级,无法登录
        /// 检测DNS是否正确
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button1_Click(object sender, EventArgs e)
        {
            btnUnableConnectToServer.Enabled = false;
            #region 判断DNS是否正确。不正确则修正
            BNetSetting s = BNetSetting.GetInstance();
            // LoopCheckDNS returns only a boolean, mapped to 成功/失败; the "(a)" tag tells this
            // result apart from btnDataGather's "(b)", which checks a different host.
            bool r = s.LoopCheckDNS("http://api.repair-service.example/SoftUpdate/CheckUpdate.ashx");
            MessageBox.Show(string.Format("DNS设置(a):{0}", r?"成功":"失败"));
            #endregion
            btnUnableConnectToServer.Enabled = true;
        }

        /// <summary>
        /// 检测占用该端口的进程
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCheckAdbConnect_Click(object sender, EventArgs e)
        {
            btnCheckAdbConnect.Enabled = false;
            #region 检测端口用的进程情况
            int nPort = -1;
            // TryParse rejects empty or non-numeric text such as "" or "80a"; each early return
            // re-enables the button first so it is not left disabled.
            if (!int.TryParse(tbxPort.Text, out nPort))
            {
                MessageBox.Show("请填写正确的端口");
                btnCheckAdbConnect.Enabled = true;
                return;
            }
            // Text that parses but lies outside 0–65535 is rejected too: "70000" passes TryParse
            // and stops here.
            if ((nPort < 0) || (nPort > 65535))
            {
                MessageBox.Show("请填写正确的端口，不在范围内");
                btnCheckAdbConnect.Enabled = true;
                return;
            }
            #endregion
            // Only a port inside the valid range reaches the helper; its text result is shown as
            // is.
            string sReult = Repair.Repair_Check_AdbPortStatus(nPort);
            MessageBox.Show(string.Format("返回结果：{0}", sReult));

            btnCheckAdbConnect.Enabled = true;
        }

        private void btnIENetSetting_Click(object sender, EventArgs e)
        {
            btnIENetSetting.Enabled = false;
            int nRes_01 = 0;
            int nRes_02 = 0;
            int nRes_03 = 0;
            BIENetSetting ieNet = new BIENetSetting();
            ieNet.DisabledIENetAgent();
            ieNet.ClearIEAutoConfigURL();
            // The results reported below come from these calls; each step counts as 完成 only when
            // its return value is above zero, so zero or a negative value shows 失败.
            nRes_01 = ieNet.DisabledIENetAgent();
            nRes_02 = ieNet.ClearIEAutoConfigURL();
            nRes_03 = ieNet.DisabledIEAutoCheckSetting();

            string s = string.Format(
                "(repairV1.4.5)禁用IE网络代理，操作：{0}\r\n清除IE连接自动化配置,操作:{1}\r\n禁用IE连接自动检测配置,操作{2}"
                , nRes_01 > 0 ? "完成" : "失败"
                , nRes_02 > 0 ? "完成" : "失败"
                , nRes_03 > 0 ? "完成" : "失败"
            );
            // The same summary is written to the log before it is displayed, so it survives after
            // the box is closed.
            Utils.SaveLog(s);
            MessageBox.Show(s);
            btnIENetSetting.Enabled = true;
        }

        private void btnConnectTest_Click(object sender, EventArgs e)
        {
            string url = "http://api.repair-service.example/commonapi/time.ashx";
            // A plain GET with an empty extra-header dictionary and a fixed browser User-Agent
            // string; the 30 and the trailing flags are passed through to HttpRequestToolV2 as
            // they are.
            HttpRequestToolV2 tool = new HttpRequestToolV2();

            Dictionary<HttpRequestHeader, string> additionalHeadersDic = new Dictionary<HttpRequestHeader, string>();
            ResponseResult rr = tool.SendRequest(
                    url
                    , 30
                    , "GET"
                    , null
                    , UTF8Encoding.UTF8
                    , UTF8Encoding.UTF8
                    , false
                    , additionalHeadersDic, "*/*"
                    , "Mozilla/5.0 (Windows NT 6.1; WOW64) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/40.0.2214.94 Safari/537.36"
                    , false
                    , false
                    , false
            );

            // Failure means either no ResponseResult or an empty body; any non-empty body counts
            // as a successful connection and is echoed back in the message.
            if (rr == null || string.IsNullOrEmpty(rr.ResponseData))
            {
                MessageBox.Show("网络连接失败");
                return;
            }
            MessageBox.Show(string.Format("网络连接成功:{0}.", rr.ResponseData));
        }

        private void btnRegisterDLL_Click(object sender, EventArgs e)
        {
            #region 选择dll
            string sDLLFile = "";
            // A cancel leaves FileName as it was (the designer placeholder or the previously
            // picked file), so nothing is registered then.
            if (openFileDialog_RegisterDLLFile.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            sDLLFile = this.openFileDialog_RegisterDLLFile.FileName;
            // An OK result can still carry an empty FileName, which is reported instead of trying
            // to register nothing.
            if (string.IsNullOrEmpty(sDLLFile))
            {
                MessageBox.Show("请选择您要进行注册的组件或控件");
                return;
            }
            // The dialog's FileName starts as this designer placeholder text; if it comes back
            // unchanged, the handler quits silently.
            if (sDLLFile == "需要注册的控件或组件")
            {
                return;
            }
            FileInfo subF = new FileInfo(sDLLFile);
            // The picked path must exist on disk; a missing file gets the same prompt as an empty
            // selection.
            if (!subF.Exists)
            {
                MessageBox.Show("请选择您要进行注册的组件或控件");
                return;
            }
            #endregion

            List<string> listCmdOrder = new List<string>();
            // The path is wrapped in quotes so a folder or file name with spaces reaches regsvr32
            // as one argument.
            listCmdOrder.Add(string.Format(" regsvr32  \"{0}\" ", sDLLFile));
            // The command runs with the DLL's own folder as working directory, through the command
            // interpreter named in GlobalConfig, with output sent to Utils.SaveLog.
            ProcessHelper.StartCommand(false
                , subF.DirectoryName
                , GlobalConfig.CurrCmdExeFullFileName
                , listCmdOrder.ToArray()
                , Utils.SaveLog
                , false
                , "bat_repair"
            );
        }

        /// <summary>
        /// 显示当前电脑环境：系统、.NET版本、机器名与用户名、IE代理设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnShowPCEnviroment_Click(object sender, EventArgs e)
        {
            StringBuilder sbEnv = new StringBuilder();
            sbEnv.AppendFormat("操作系统:{0}\r\n64位系统:{1}\r\n.NET版本:{2}\r\n计算机名:{3}\r\n用户名:{4}\r\n"
                , Environment.OSVersion, Environment.Is64BitOperatingSystem ? "是" : "否", Environment.Version, Environment.MachineName, Environment.UserName);
            // OpenSubKey returns null for a missing key, so both keys are checked before use; a
            // missing key reports 禁用 and an empty auto-config URL.
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(BIENetSetting.sInternetSettingsKey))
            using (RegistryKey keyConn = Registry.CurrentUser.OpenSubKey(BIENetSetting.sInternetSettingsKey + @"\Connections"))
            {
                // 自动检测设置：DefaultConnectionSettings第9个字节的0x08位
                byte[] arrData = keyConn == null ? null : keyConn.GetValue("DefaultConnectionSettings") as byte[];
                // ProxyEnable counts as enabled only when it equals boxed 1, so a missing value
                // reads as 禁用. Length > 8 guards index 8: a byte of 0x09 has bit 0x08 set and
                // shows 启用, while 0x01 shows 禁用.
                sbEnv.AppendFormat("IE网络代理:{0}\r\nIE连接自动化配置:{1}\r\nIE连接自动检测配置:{2}\r\n"
                    , key != null && Equals(key.GetValue("ProxyEnable"), 1) ? "启用" : "禁用"
                    , key == null ? "" : key.GetValue("AutoConfigURL", "")
                    , arrData != null && arrData.Length > 8 && (arrData[8] & 0x08) != 0 ? "启用" : "禁用");
            }
            // The environment summary reuses the log viewer window rather than a MessageBox.
            WinLogContent frm = new WinLogContent(sbEnv.ToString());
            frm.Show();
        }

        private void btnDataGather_Click(object sender, EventArgs e)
        {
            btnDataGather.Enabled = false;
            #region 判断DNS是否正确。不正确则修正
            BNetSetting s = BNetSetting.GetInstance();
            // Same check as button1_Click but against the data service host, reported under tag
            // "(b)".
            bool r = s.LoopCheckDNS("http://data.repair-service.example:8099/ServerProgram/BusinessDirectory/testConn.php");
            MessageBox.Show(string.Format("DNS设置(b):{0}", r ? "成功" : "失败"));
            #endregion
            btnDataGather.Enabled = true;
        }

        private void btnVerifyCodeError_Click(object sender, EventArgs e)
        {
            BVerifyCodeError s = new BVerifyCodeError();
            // The call's outcome is not inspected; the completion message below appears
            // regardless.
            s.SetForUpdate992uError();
            MessageBox.Show("修复完毕，请重启打码崩溃的软件再试...");
        }

        /// <summary>
        /// 结束并禁止启动输入的进程
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnEndAndDisableProcess_Click(object sender, EventArgs e)
        {
            // Strips ".exe" wherever it appears, in any case: "Foo.EXE" becomes "Foo".
            string sProcessName = System.Text.RegularExpressions.Regex.Replace(tbxProcessName.Text.Trim(), @"\.exe", "", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            // Input is trimmed before the extension is stripped, so " foo.exe " becomes "foo".
            BDisableProcessService.Check(sProcessName);
            MessageBox.Show("操作完成，请重启软件再试");
        }

        /// <summary>
        /// 结束手机识别冲突的进程
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnEndAdbProcessName_Click(object sender, EventArgs e)
        {
            // Passes null instead of a typed name, so tbxProcessName plays no part in this button;
            // the completion message is shown without checking any result.
            BDisableProcessService.Check(null);
            MessageBox.Show("操作完成，请重启软件再试");
        }
    }
}
