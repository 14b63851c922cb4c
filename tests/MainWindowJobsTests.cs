using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using quaravel.AppLogin;
using quaravel.AppMain;
using quaravel.AppObject;
using quaravel.PublicLib;
using Xunit;
using static quaravel.PublicLib.UserCenter;
using static Tests.FormHelper;

namespace Tests
{
    /// <summary>
    /// The main window's own jobs (menus, toolbar windows, status bar, background checks, OEM items, ads,
    /// the resource package), behind the login: a user made here, AntiCrack.DicSoftData filled as the
    /// server would, the SDK initialised against the licence stand-in (licence.json). As in JoinTests the
    /// data service is left unreachable in this process, so the session check keeps trying to log in again
    /// instead of ending the process; the jobs that end the process run in a process of their own.
    /// One window of a paid user serves the tests that leave it as it was.
    /// </summary>
    public class MainWindowFixture : IDisposable
    {
        public static readonly string sPackageFile = Path.Combine(Application.StartupPath, "Data", "QYML", "readme.txt");
        public readonly TUserInfo user;
        public readonly MainWindow main;

        public MainWindowFixture()
        {
            File.Delete(sPackageFile);
            main = MainWindowJobsTests.Open(UserTypeEnum.Charged, new DateTime(2099, 12, 31), out user);
        }

        public void Dispose()
        {
            MainWindowJobsTests.Close(main);
            PublicValue.RWXCom.End();
        }
    }

    [Collection("MainWindow")]
    public class MainWindowJobsTests : IClassFixture<MainWindowFixture>
    {
        private const string Offline = "您的登录密码可能被修改或不正确，您被迫下线！如有疑问请与在线客服联系！";
        private readonly MainWindow main;

        public MainWindowJobsTests(MainWindowFixture fixture)
        {
            main = fixture.main;
        }

        public static MainWindow Open(UserTypeEnum type, DateTime expTime, out TUserInfo user)
        {
            StandIn.Start();
            // the settings the licence stand-in serves for a brand (with no brand, Constant.OEM2 "", GetOEM gives "")
            PublicValue.RWXCom.Init(null, Constant.SoftID, "", "oem1", 600);
            UserCenter.sServiceUrl = "http://127.0.0.1:1/usercenter/";
            AntiCrack.DicSoftData = new Dictionary<string, string> { { "AutoMaxPlanCount", "5" }, { "Export", "4" }, { "phone", "Phone" } };
            user = new TUserInfo { uid = 7, UserName = "测试账号", Password = "pw", UserType = type, ExpTime = expTime };
            m_Uid = user.uid; m_UserName = user.UserName; m_PassWord = user.Password;
            MainWindow main = new MainWindow(user);
            main.Show();
            Pump(300);
            return main;
        }

        public static void Close(MainWindow main)
        {
            main.Hide();
            main.Dispose();
        }

        [Fact]
        public void ToolbarButtons_OpenTutorialsRecommendedSoftwareAndComplaints()
        {
            ToolStripItem products = Item<ToolStripItem>("toolStripButton5");
            Assert.True(products.Visible);
            Assert.Equal("产品中心", products.Text);
            Assert.Equal(new[] { "使用教程" }, Opened(() => Click("ToolStripButton4")));
            Assert.Equal(new[] { "产品中心" }, Opened(() => Click("toolStripButton5")));
            Assert.Equal(new[] { "投诉建议" }, Opened(() => Click("ToolStripButton6")));
        }

        [Fact]
        public void Menus_OpenExportFormatFilterSettingsDisclaimerAndHelp()
        {
            Assert.Equal(new[] { "编辑自定义导出格式" }, Opened(() => Item<ToolStripItem>("menu_EditExportFormat").PerformClick()));
            Assert.Equal(new[] { "导出设置" }, Opened(() => Item<ToolStripItem>("ExportConfig").PerformClick()));
            Assert.StartsWith("　　免责声明：", Assert.Single(Opened(() => Item<ToolStripItem>("MenuDisclaimer").PerformClick())));
            Assert.Equal(new[] { "使用教程" }, Opened(() => Item<ToolStripItem>("menu_Help_Help").PerformClick()));
            Assert.Equal("http://www.quaravel.example/", Item<ToolStripItem>("menu_Help_Website").Tag);
        }

        /// <summary>
        /// 关键词排行榜: TopWindow (WPF, it does not run under Mono) lists UserCenter.GetTop() and hands the
        /// keyword picked to the main window, which searches it on the 大数据采集 screen.
        /// </summary>
        [Fact]
        public void KeywordRanking_PickedKeyword_IsSearchedOnTheDatabaseScreen()
        {
            List<string> lstBoxes = Opened(() => typeof(MainWindow).GetMethod("TopWindow_OutKeyword", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(main, new object[] { "科技" }));
            Assert.True(Item<Panel>("MainPanel").Visible);
            Assert.Equal("科技", main.userData.txt_SearchSetting_Keyword.Text);
            // the search started: it asks for the region first (the data service is unreachable in this process)
            Assert.Equal("您还没有选择城市", lstBoxes.First());
        }

        [Fact]
        public void CancelAutoLogin_SavesTheLoginWithoutAutoLogin()
        {
            string sOld = Config.ReadReg("qiyeminglu", "Setting");
            LoginWindow.SaveSetting("qiyeminglu", "测试账号'pw'True'True");
            try
            {
                Assert.Equal(new[] { "当前账号自动登录功能已取消。\n在您再次打开软件时将不会再自动登录当前账号。" },
                    Opened(() => Item<ToolStripItem>("menu_Function_CancelAutoLogin").PerformClick()));
                Assert.Equal("测试账号'pw'True'False", Config.ReadReg("qiyeminglu", "Setting"));
            }
            finally
            {
                LoginWindow.SaveSetting("qiyeminglu", sOld);
            }
        }

        [Fact]
        public void Exit_AsksFirst_AndNoKeepsTheWindowOpen()
        {
            Assert.Equal(new[] { "真的要退出吗？" }, Opened(() => Item<ToolStripItem>("menu_Function_Exit").PerformClick()));
            Assert.True(main.Visible && !main.IsDisposed);
        }

        [Fact]
        public void Exit_Yes_LogsOutAndClosesThePlansBeforeTheProcessEnds()
        {
            Assert.Equal(new[] { "box 真的要退出吗？", "plans closed", "exit 0" }, RunAlone("exit"));
        }

        [Fact]
        public void OnlineCheck_RefusedByTheDataService_ForcesTheUserOffline()
        {
            Assert.Equal(new[] { "box " + Offline, "plans open", "exit 0" }, RunAlone("online"));
        }

        [Fact]
        public void StatusBar_ShowsUserAccountTypeAndExpiryDate()
        {
            Assert.Equal("测试账号[用户中心]", Item<ToolStripItem>(main, "status_UserName").Text);
            Assert.Equal("账户类型：收费用户", Item<ToolStripItem>(main, "status_UserType").Text);
            Assert.Equal("到期时间：2099-12-31", Item<ToolStripItem>(main, "status_ExpireTime").Text);
            Assert.Equal("【官方网站】http://www.quaravel.example/", Item<ToolStripItem>(main, "status_Website").Text);
        }

        [Fact]
        public void ExpiryCheck_TurnsAnExpiredPaidUserIntoANormalOneAndSaysSo()
        {
            MainWindow expired = null;
            TUserInfo user = null;
            List<string> lstBoxes = Opened(() => expired = Open(UserTypeEnum.Charged, DateTime.Now.AddMinutes(-1), out user), 2500);
            try
            {
                Assert.Equal(new[] { "您的使用时间已到，将禁用导出和高级过滤功能。\n请联系客服续费。" }, lstBoxes);
                Assert.Equal(UserTypeEnum.Normal, user.UserType);
                Assert.Equal("账户类型：普通用户", Item<ToolStripItem>(expired, "status_UserType").Text);
            }
            finally
            {
                Close(expired);
            }
        }

        [Fact]
        public void AdsFromTheSdkList_ShowInTheAdBar_AnnouncementsHiddenAtARemoteServer()
        {
            Assert.Equal("短信群发平台，注册送测试条数", Item<ToolStripItem>("Sta_lbl_Ad1").Text);
            Assert.Equal("http://www.quaravel.example/ad/web.html", Item<ToolStripItem>("Sta_lbl_Ad2").Tag);
            Assert.False(Item<ToolStripItem>("menu_Announcement").Available);
        }

        [Fact]
        public void Load_UnpacksTheResourcePackage()
        {
            Assert.True(File.Exists(MainWindowFixture.sPackageFile));
        }

        private T Item<T>(string sName)
        {
            return Item<T>(main, sName);
        }

        private static T Item<T>(MainWindow window, string sName)
        {
            return (T)typeof(MainWindow).GetField(sName, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(window);
        }

        /// <summary>Clicks a button of the tool strip (the strip's ItemClicked picks the screen or window).</summary>
        private void Click(string sButton)
        {
            ToolStrip strip = Item<ToolStrip>("ToolStrip");
            typeof(ToolStrip).GetMethod("OnItemClicked", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(strip, new object[] { new ToolStripItemClickedEventArgs(strip.Items[sButton]) });
        }

        /// <summary>Runs the action; each window or box it opens is noted (a box by its text, a window by its title) and closed.</summary>
        private static List<string> Opened(Action act, int iMs = 300)
        {
            var before = Application.OpenForms.Cast<Form>().ToList();
            var lst = new List<string>();
            Action close = () =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Except(before).ToList())
                {
                    FieldInfo fi = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    string sText = fi != null ? (string)fi.GetValue(f) : f.Text;
                    if (sText == Offline || f is MainWindow) continue;
                    before.Add(f);
                    lst.Add(sText);
                    f.BeginInvoke((Action)f.Close);
                }
            };
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) => close();
            timer.Start();
            act();
            Pump(iMs);
            timer.Dispose();
            close();
            Pump(100);
            return lst;
        }

        /// <summary>
        /// Runs the main window in a process of its own (these jobs end the process): "exit" closes it through
        /// the menu and answers Yes, "online" lets the session check (every 30 s) meet the refusing data service. Returns
        /// the lines it printed: each box it answered, then whether the plans were closed when it ended, and its exit code.
        /// </summary>
        private static List<string> RunAlone(string sJob)
        {
            string sDir = AppDomain.CurrentDomain.BaseDirectory;
            string sSrc = Path.Combine(Path.GetTempPath(), "MainWindowAlone.cs"), sExe = Path.Combine(sDir, "MainWindowAlone.exe");
            File.WriteAllText(sSrc, AloneSource);
            try
            {
                string sRefs = string.Join(" ", new[] { "quaravel.exe", "Tests.dll", "StandInServer.exe" }.Select(s => "-r:\"" + Path.Combine(sDir, s) + "\""));
                Assert.Equal("exit 0", Run("mcs", "-nologo -out:\"" + sExe + "\" -r:System.Windows.Forms.dll -r:System.Drawing.dll " + sRefs + " \"" + sSrc + "\"").Last());
                return Run("mono", "\"" + sExe + "\" " + sJob).Where(s => s.StartsWith("box ") || s.StartsWith("plans ") || s.StartsWith("exit ")).ToList();
            }
            finally
            {
                File.Delete(sExe);
                File.Delete(sSrc);
            }
        }

        private static List<string> Run(string sFile, string sArgs)
        {
            var psi = new ProcessStartInfo(sFile, sArgs) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            using (Process p = Process.Start(psi))
            {
                var lst = new List<string>();
                p.OutputDataReceived += (s, e) => { if (e.Data != null) lock (lst) lst.Add(e.Data); };
                p.BeginOutputReadLine();
                string sErr = p.StandardError.ReadToEnd();
                if (!p.WaitForExit(90000)) p.Kill();
                p.WaitForExit();
                lst.Add(sErr.Length > 0 ? "stderr " + sErr : "");
                lst.Add("exit " + p.ExitCode);
                return lst;
            }
        }

        private const string AloneSource = @"
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using quaravel.AppMain;
using quaravel.AppObject;
using quaravel.PublicLib;
using WindowsFormsApplication1;

static class MainWindowAlone
{
    [STAThread]
    static void Main(string[] args)
    {
        Tests.StandIn.Start();
        // unreachable while the window is built (a box before it has a handle would open on the check's own thread)
        string sService = UserCenter.sServiceUrl;
        UserCenter.sServiceUrl = ""http://127.0.0.1:1/usercenter/"";
        AntiCrack.DicSoftData = new Dictionary<string, string> { { ""AutoMaxPlanCount"", ""5"" }, { ""Export"", ""4"" }, { ""phone"", ""Phone"" } };
        UserCenter.TUserInfo user = new UserCenter.TUserInfo { uid = 7, UserName = ""测试账号"", Password = ""pw"", UserType = UserCenter.UserTypeEnum.Charged, ExpTime = DateTime.Now.AddDays(30) };
        UserCenter.m_Uid = user.uid; UserCenter.m_UserName = user.UserName; UserCenter.m_PassWord = user.Password;
        AppDomain.CurrentDomain.ProcessExit += (s, e) => Console.WriteLine(""plans "" + (GlobalCache.cm == null ? ""closed"" : ""open""));
        MainWindow main = new MainWindow(user);
        Timer timer = new Timer { Interval = 200 };
        timer.Tick += (s, e) =>
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                FieldInfo fi = f.GetType().GetField(""msgbox_text"", BindingFlags.Instance | BindingFlags.NonPublic);
                if (fi == null) continue;
                Console.WriteLine(""box "" + fi.GetValue(f));
                Button yes = ((Button[])f.GetType().GetField(""buttons"", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f))
                    .FirstOrDefault(b => b != null && (b.Text.Contains(""Yes"") || b.Text.Contains(""是"")));
                if (yes != null) yes.PerformClick(); else f.Close();
            }
        };
        timer.Start();
        if (args[0] == ""online"") main.Shown += (s, e) => UserCenter.sServiceUrl = sService;
        if (args[0] == ""exit"") main.Shown += (s, e) => main.BeginInvoke((Action)(() => ((ToolStripMenuItem)typeof(MainWindow).GetField(""menu_Function_Exit"", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(main)).PerformClick()));
        Application.Run(main);
        Console.WriteLine(""ended without exit"");
    }
}
";
    }
}
