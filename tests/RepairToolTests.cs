using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using SoftRepairTool.BLL;
using SoftRepairTool.Configs;
using SoftRepairTool.ToolUI;
using StandInServer;
using Xunit;

namespace Tests
{
    /// <summary>SoftRepairTool's buttons, run as the window runs them, through the stand-in shell and server.</summary>
    public class RepairToolTests
    {
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        public RepairToolTests()
        {
            StandIn.Start();
            GlobalConfig.CurrCmdExeFullFileName = Path.GetFullPath(Path.Combine(Server.FindRoot(), "..", "CmdStandIn", "cmd.py"));
        }

        /// <summary>Runs a button's handler and returns the text of the message box it shows (closed at once).</summary>
        private static string Click(ToolStore frm, string sHandler)
        {
            return FormHelper.ShownBox(() => typeof(ToolStore).GetMethod(sHandler, Private).Invoke(frm, new object[] { frm, EventArgs.Empty }));
        }

        private static void Type(ToolStore frm, string sBox, string sText)
        {
            ((TextBox)typeof(ToolStore).GetField(sBox, Private).GetValue(frm)).Text = sText;
        }

        [Fact]
        public void PortOwnerLookup_WithPortTyped_NamesTheListeningProcess()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            try
            {
                int iPort = ((IPEndPoint)listener.LocalEndpoint).Port;
                using (var frm = new ToolStore())
                {
                    Type(frm, "tbxPort", iPort.ToString());
                    string sBox = Click(frm, "btnCheckAdbConnect_Click");
                    Assert.Contains(string.Format("端口{0}被以下进程占用", iPort), sBox);
                    Assert.Contains("进程ID:" + System.Diagnostics.Process.GetCurrentProcess().Id + " ", sBox);
                }
            }
            finally
            {
                listener.Stop();
            }
        }

        [Fact]
        public void PortOwnerLookup_WithNoPort_AsksForAPort()
        {
            using (var frm = new ToolStore())
            {
                Assert.Equal("请填写正确的端口", Click(frm, "btnCheckAdbConnect_Click"));
            }
        }

        [Fact]
        public void ConnectionTest_ShowsTheServerTime()
        {
            using (var frm = new ToolStore())
            {
                Assert.StartsWith("网络连接成功:" + DateTime.Now.ToString("yyyy-MM-dd"), Click(frm, "btnConnectTest_Click"));
            }
        }

        [Fact]
        public void DnsCheck_ServerReached_ReportsSuccess()
        {
            using (var frm = new ToolStore())
            {
                Assert.Equal("DNS设置(a):成功", Click(frm, "button1_Click"));
            }
        }

        [Fact]
        public void DnsCheck_ServerNeverReached_ReportsFailureAfterEveryDns()
        {
            Assert.False(BNetSetting.GetInstance().LoopCheckDNS("http://unknown.repair-service.example/testConn.php"));
        }

        [Fact]
        public void WebProxyRepair_RunsBothResetsAndShowsTheShellsWholeAnswer()
        {
            using (var frm = new ToolStore())
            {
                string sBox = Click(frm, "btnResetWinSock_Click");
                Assert.Contains("netsh winhttp reset proxy (命令行替身", sBox);
                Assert.Contains("netsh winsock reset (命令行替身", sBox);
                // The shell's last line, its closing prompt, is part of the result.
                Assert.EndsWith(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/') + ">\n\r\n", sBox);
            }
        }

        /// <summary>IE's proxy turned on, with the auto-config script and the ninth byte of the connection settings (0x08: auto-detect).</summary>
        private static void SetIEProxy(string sPac, byte bFlags)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(BIENetSetting.sInternetSettingsKey))
            {
                key.SetValue("ProxyEnable", 1, RegistryValueKind.DWord);
                key.SetValue("AutoConfigURL", sPac);
            }
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(BIENetSetting.sInternetSettingsKey + @"\Connections"))
            {
                key.SetValue("DefaultConnectionSettings", new byte[] { 0x46, 0, 0, 0, 2, 0, 0, 0, bFlags, 0, 0, 0 }, RegistryValueKind.Binary);
            }
        }

        [Fact]
        public void IEProxyReset_TurnsOffProxyPacAndAutoDetect()
        {
            const string sKey = BIENetSetting.sInternetSettingsKey;
            SetIEProxy("http://proxy.example/proxy.pac", 0x0B);
            using (var frm = new ToolStore())
            {
                Assert.Equal("(repairV1.4.5)禁用IE网络代理，操作：完成\r\n清除IE连接自动化配置,操作:完成\r\n禁用IE连接自动检测配置,操作完成",
                    Click(frm, "btnIENetSetting_Click"));
            }
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(sKey))
            {
                Assert.Equal(0, key.GetValue("ProxyEnable"));
                Assert.Null(key.GetValue("AutoConfigURL"));
            }
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(sKey + @"\Connections"))
            {
                Assert.Equal(0x03, ((byte[])key.GetValue("DefaultConnectionSettings"))[8]);
            }
        }

        [Fact]
        public void PCEnvironment_ShowsSystemRuntimeMachineUserAndIEProxyInTheLogWindow()
        {
            SetIEProxy("http://proxy.example/env.pac", 0x01);
            using (var frm = new ToolStore())
            {
                typeof(ToolStore).GetMethod("btnShowPCEnviroment_Click", Private).Invoke(frm, new object[] { frm, EventArgs.Empty });
                using (WinLogContent log = Assert.Single(Application.OpenForms.OfType<WinLogContent>()))
                {
                    string[] arrLine = ((RichTextBox)typeof(WinLogContent).GetField("rtbxWinLog", Private).GetValue(log)).Lines;
                    Assert.Equal(new[] { "操作系统:" + Environment.OSVersion, "64位系统:" + (Environment.Is64BitOperatingSystem ? "是" : "否"), ".NET版本:" + Environment.Version,
                        "计算机名:" + Environment.MachineName, "用户名:" + Environment.UserName, "IE网络代理:启用", "IE连接自动化配置:http://proxy.example/env.pac", "IE连接自动检测配置:禁用" },
                        arrLine.Select(s => s.TrimEnd('\r')).Where(s => s != ""));
                }
            }
        }
    }
}
