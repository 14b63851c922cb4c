using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using quaravel.AppMain;
using quaravel.AppMain.MainControl;
using quaravel.AppMain.SubWindows;
using quaravel.AppObject;
using quaravel.PublicLib;
using Xunit;
using Xunit.Abstractions;
using Xunit.Sdk;
using static quaravel.PublicLib.UserCenter;
using static Tests.FormHelper;

[assembly: TestCollectionOrderer("Tests.MainWindowLast", "Tests")]

namespace Tests
{
    /// <summary>Runs alone, after the other tests: it leaves the data service unreachable (see below).</summary>
    [CollectionDefinition("MainWindow", DisableParallelization = true)]
    public class MainWindowCollection { }

    /// <summary>The default order, with the MainWindow collection last (also when test.sh runs the collections one by one).</summary>
    public class MainWindowLast : ITestCollectionOrderer
    {
        private readonly DefaultTestCollectionOrderer orderer = new DefaultTestCollectionOrderer();

        public IEnumerable<ITestCollection> OrderTestCollections(IEnumerable<ITestCollection> testCollections)
        {
            return orderer.OrderTestCollections(testCollections).OrderBy(c => c.DisplayName == "MainWindow");
        }
    }

    /// <summary>
    /// The main window behind the login: a paid user made here, AntiCrack.DicSoftData filled as the
    /// server would, the stand-in in-process. The window's session check asks the data service at
    /// once; the stand-in refuses it ("Password Error") and the window would then end the process,
    /// so the service is left unreachable here: the check finds the connection lost and keeps trying
    /// to log in again (which the service refuses too), the window stays open.
    /// </summary>
    [Collection("MainWindow")]
    public class JoinTests
    {
        [Fact]
        public void MainWindow_BehindTheLogin_ToolbarSwitchesThroughItsFiveScreens()
        {
            StandIn.Start();
            UserCenter.sServiceUrl = "http://127.0.0.1:1/usercenter/";
            AntiCrack.DicSoftData = new Dictionary<string, string> { { "AutoMaxPlanCount", "5" }, { "Export", "4" }, { "phone", "Phone" } };
            TUserInfo user = new TUserInfo { uid = 7, UserName = "测试账号", Password = "pw", UserType = UserTypeEnum.Charged, ExpTime = DateTime.Now.AddDays(30) };
            m_Uid = user.uid; m_UserName = user.UserName; m_PassWord = user.Password;

            MainWindow main = new MainWindow(user);
            main.Show();
            Pump(500);
            ToolStrip toolStrip = (ToolStrip)Field(main, "ToolStrip");
            var screens = new[] { ("大数据采集", "MainPanel", typeof(UserDataBase)), ("在线定向采集", "MainPanelTow", typeof(NewUserDataCollect)),
                ("网络爬虫", "MainPanelOne", typeof(UserTCollect)), ("生成手机号", "MainPanelPhtot", typeof(UserRandPhoto)), ("附近的公司", "MainMap", typeof(UserDataMap)) };
            foreach (var (sButton, sPanel, tScreen) in screens)
            {
                ToolStripItem button = toolStrip.Items.Cast<ToolStripItem>().First(t => t.Text == sButton);
                // the toolbar's handler (Mono's PerformClick does not raise the ToolStrip's ItemClicked)
                typeof(MainWindow).GetMethod("ToolStrip_ItemClicked", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(main, new object[] { toolStrip, new ToolStripItemClickedEventArgs(button) });
                Pump(300);
                Assert.Equal(sPanel, screens.Select(t => (Panel)Field(main, t.Item2)).Single(p => p.Visible).Name);
                Control screen = Assert.Single(((Panel)Field(main, sPanel)).Controls.Cast<Control>());
                Assert.IsType(tScreen, screen);
                Assert.True(screen.Visible && screen.Width > 0, sButton);
                Assert.NotNull(button.BackgroundImage);
            }
            Assert.Equal("账户类型：收费用户", ((ToolStripStatusLabel)Field(main, "status_UserType")).Text);
            // the map screen opens its map window (TMap) when it first shows
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != main).ToList())
                f.Dispose();
            main.Hide();
            main.Dispose();
        }

        [Fact]
        public void FilterDialog_OfThePlanScreen_StopButtonStopsThePlanScreensFilter()
        {
            using (ExportConfig dialog = new ExportConfig(false, "2"))
            {
                try
                {
                    dialog.Show();
                    Find<Button>(dialog, "btn_FilterSettingStop").PerformClick();
                    Assert.True(NewUserDataCollect.IsFilter);
                }
                finally
                {
                    NewUserDataCollect.IsFilter = false;
                }
            }
        }

        private static object Field(object o, string sName)
        {
            return o.GetType().GetField(sName, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
        }
    }
}
