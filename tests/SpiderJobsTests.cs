using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MailSend.Spider.Core.Worker.EngineSpider;
using NPOI.HSSF.UserModel;
using quaravel.AppMain.MainControl;
using quaravel.AppObject;
using Xunit;
using static quaravel.PublicLib.UserCenter;
using static Tests.FormHelper;

namespace Tests
{
    /// <summary>Runs alone: the crawls read Data\SpiderConfig.txt, which the settings test writes (SpiderTests reads it too).</summary>
    [CollectionDefinition("SpiderJobs", DisableParallelization = true)]
    public class SpiderJobsCollection { }

    /// <summary>
    /// 网络爬虫 (UserTCollect) made as MainWindow makes it (new UserTCollect(LoginUser), docked in a panel, cross-thread
    /// checks off), AntiCrack.DicSoftData filled as the server would; driven through its controls against the stand-in
    /// Baidu result pages and contact sites.
    /// </summary>
    [Collection("SpiderJobs")]
    public class SpiderJobsTests
    {
        private const string sJinda = "http://www.jindashuixiang.example/";
        private const string sHengtai = "http://www.hengtaishuixiang.example/";

        private static Form Host(UserTypeEnum userType, out UserTCollect ctl)
        {
            StandIn.Start();
            Control.CheckForIllegalCrossThreadCalls = false;
            AntiCrack.DicSoftData = new Dictionary<string, string> { { "AutoMaxPlanCount", "5" }, { "Export", "4" }, { "phone", "Phone" } };
            ctl = new UserTCollect(new TUserInfo { uid = 7, UserName = "测试账号", Password = "pw", UserType = userType, ExpTime = DateTime.Now.AddDays(30) }) { Dock = DockStyle.Fill };
            Panel panel = new Panel { Dock = DockStyle.Fill };
            panel.Controls.Add(ctl);
            Form form = new Form { Width = 1100, Height = 700 };
            form.Controls.Add(panel);
            form.Show();
            return form;
        }

        private static void Until(Func<bool> done, int iTimeoutMs = 30000)
        {
            Pump(iTimeoutMs, done);
            Assert.True(done(), "timed out");
        }

        private static T Field<T>(UserTCollect ctl, string sName)
        {
            return (T)typeof(UserTCollect).GetField(sName, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(ctl);
        }

        private static string[] UrlRows(UserTCollect ctl)
        {
            return Find<ListView>(ctl, "ListBoxUrlAddress").Items.Cast<ListViewItem>()
                .Select(t => t.Text + "|" + (t.SubItems.Count > 1 ? t.SubItems[1].Text : "")).ToArray();
        }

        /// <summary>Puts the URLs in the list (as an import does), then runs 开始采集 of the page crawl to its end.</summary>
        private static void Crawl(UserTCollect ctl, string sDepth, params string[] arrUrls)
        {
            ListView lvUrls = Find<ListView>(ctl, "ListBoxUrlAddress");
            foreach (string sUrl in arrUrls)
                lvUrls.Items.Add(sUrl);
            Find<TextBox>(ctl, "TextDepth").Text = sDepth;
            Find<TextBox>(ctl, "TextThreadNum").Text = "3";
            Button btnStart = Find<Button>(ctl, "btn_Start");
            btnStart.PerformClick();
            Assert.Equal("停止采集", btnStart.Text);
            Until(() => CrawlEnded(ctl));
        }

        /// <summary>The crawl's worker has reset the buttons and logged its last line.</summary>
        private static bool CrawlEnded(UserTCollect ctl)
        {
            ListView lvLog = Find<ListView>(ctl, "ListBoxLog");
            return Find<Button>(ctl, "btnUrlAddress").Enabled && lvLog.Items.Count > 0 && lvLog.Items[lvLog.Items.Count - 1].Text == "抓取完成";
        }

        [Fact]
        public void KeywordSearch_OverThePageRange_FillsTheUrlListWithEachSiteAndItsKeyword()
        {
            using (Host(UserTypeEnum.Tester, out UserTCollect ctl))
            {
                Find<TextBox>(ctl, "TextKey").Text = "不锈钢水箱#花";
                Find<TextBox>(ctl, "TextHowNum").Text = "1";
                Find<TextBox>(ctl, "TextStopNum").Text = "2";
                Button btnSearch = Find<Button>(ctl, "btnUrlAddress");
                btnSearch.PerformClick();
                Assert.Equal("停止采集", btnSearch.Text);
                Assert.False(Find<Button>(ctl, "btn_Start").Enabled);
                Until(() => btnSearch.Text == "开始采集" && Find<Button>(ctl, "btn_Start").Enabled);

                Assert.Equal(new[] { "http://company.stone365.com/c3401/introduction.html|花", sHengtai + "|不锈钢水箱", sJinda + "|不锈钢水箱", "http://www.meilihuadian.example/|花" },
                    UrlRows(ctl).OrderBy(s => s, StringComparer.Ordinal).ToArray());
            }
        }

        [Fact]
        public void KeywordSearch_EmptyKeyword_GivesItsMessage_AndARunStopsAfterTheBoxIsEmptied()
        {
            using (Host(UserTypeEnum.Tester, out UserTCollect ctl))
            {
                Button btnSearch = Find<Button>(ctl, "btnUrlAddress");
                Assert.Equal("关键词不能为空!!!", ShownBox(() => btnSearch.PerformClick()));
                Assert.Equal("开始采集", btnSearch.Text);

                Find<TextBox>(ctl, "TextKey").Text = "不锈钢水箱";
                btnSearch.PerformClick();
                Find<TextBox>(ctl, "TextKey").Text = "";
                Assert.Null(ShownBox(() => btnSearch.PerformClick()));
                Assert.Equal("开始采集", btnSearch.Text);
                Until(() => Find<Button>(ctl, "btn_Start").Enabled);
                Assert.Empty(UrlRows(ctl));
            }
        }

        [Fact]
        public void UrlList_ImportExportAndClear()
        {
            string sIn = Path.GetTempFileName(), sOut = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
            try
            {
                File.WriteAllLines(sIn, new[] { "www.jindashuixiang.example", "", sHengtai });
                using (Host(UserTypeEnum.Charged, out UserTCollect ctl))
                {
                    OnFileDialog(sIn);
                    Find<Button>(ctl, "benExopt").PerformClick();
                    Assert.Equal("导入完成", NextBox());
                    Assert.Equal(new[] { "www.jindashuixiang.example|", "|", sHengtai + "|" }, UrlRows(ctl));

                    OnFileDialog(sOut);
                    Find<Button>(ctl, "btnSave").PerformClick();
                    Assert.Equal("导出完成", NextBox());
                    Assert.Equal(new[] { "www.jindashuixiang.example", "", sHengtai }, File.ReadAllLines(sOut));

                    Find<Button>(ctl, "btnListBoxUrlClert").PerformClick();
                    Assert.Empty(UrlRows(ctl));
                }
            }
            finally
            {
                File.Delete(sIn);
                File.Delete(sOut);
            }
        }

        [Fact]
        public void Crawl_ListedPagesWithFieldSwitchesThreadsAndDepth_ShowsRowsInListAndTree()
        {
            using (Host(UserTypeEnum.Tester, out UserTCollect ctl))
            {
                // 清空数据 before the first crawl has nothing to clear
                Answerer answerer = new Answerer();
                answerer.Run(() => Field<ToolStripMenuItem>(ctl, "MenuItemClear").PerformClick());
                Assert.Equal(new[] { "是否清空数据!" }, answerer.lstBoxes);

                Find<CheckBox>(ctl, "Check_QQ").Checked = false;
                Crawl(ctl, "2", sJinda);

                ListView lvData = Find<ListView>(ctl, "lv_ListData");
                Assert.Equal(4, lvData.VirtualListSize);
                Assert.Equal("采集网址 （已采集：4个）", Find<Label>(ctl, "lbmessage").Text);
                ListViewItem[] arrRows = Enumerable.Range(0, 4).Select(i => lvData.Items[i]).OrderBy(t => t.Text, StringComparer.Ordinal).ToArray();
                Assert.Equal(new[] { sJinda, sJinda + "about.html", sJinda + "contact.html", sJinda + "products.html" }, arrRows.Select(t => t.Text));
                Assert.Equal(new[] { sJinda + "contact.html", "13812345678", "0571-88123456,0571-88123457", "", "sales@jindashuixiang.example", "", "" },
                    arrRows[2].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(t => t.Text));
                Assert.Equal(0, lvData.Columns[5].Width);

                // 树形结构：下级网页挂在网站首页下；来回切换不重复
                Button btnShow = Find<Button>(ctl, "btn_ShowList");
                for (int i = 0; i < 3; i++)
                    btnShow.PerformClick();
                Assert.Equal("列表结构", btnShow.Text);
                DevComponents.AdvTree.AdvTree tree = Find<DevComponents.AdvTree.AdvTree>(ctl, "At_TreeList");
                DevComponents.AdvTree.Node root = Assert.Single(tree.Nodes.Cast<DevComponents.AdvTree.Node>());
                Assert.Equal(sJinda, root.Text);
                Assert.Equal(new[] { sJinda + "about.html", sJinda + "contact.html", sJinda + "products.html" },
                    root.Nodes.Cast<DevComponents.AdvTree.Node>().Select(t => t.Text).OrderBy(s => s, StringComparer.Ordinal));
            }
        }

        [Fact]
        public void Crawl_EmptyUrlList_GivesItsMessage_AndARunStopsAfterTheListIsCleared()
        {
            using (Host(UserTypeEnum.Tester, out UserTCollect ctl))
            {
                Button btnStart = Find<Button>(ctl, "btn_Start");
                Assert.Equal("您还没有采集网址!!!", ShownBox(() => btnStart.PerformClick()));
                Assert.Equal("开始采集", btnStart.Text);

                Find<ListView>(ctl, "ListBoxUrlAddress").Items.Add(sJinda);
                btnStart.PerformClick();
                Find<Button>(ctl, "btnListBoxUrlClert").PerformClick();
                Assert.Null(ShownBox(() => btnStart.PerformClick()));
                Assert.Equal("开始采集", btnStart.Text);
                Until(() => CrawlEnded(ctl));
                Assert.Equal(0, Find<ListView>(ctl, "lv_ListData").VirtualListSize);
            }
        }

        [Fact]
        public void SettingsDialogs_SkipWordsOtherSitesAndCustomField_ApplyToTheNextCrawl()
        {
            string sConfig = TSpiderConfig.FilePath.Replace('\\', Path.DirectorySeparatorChar);
            try
            {
                using (Host(UserTypeEnum.Tester, out UserTCollect ctl))
                {
                    OnDialog(f => f.Name == "ConfigEdit", f =>
                    {
                        Find<CheckBox>(f, "chk_SameSite").Checked = false;
                        Find<TextBox>(f, "txt_Filter").Text = "products";
                        f.AcceptButton.PerformClick();
                    });
                    Find<Button>(ctl, "btn_OpenText").PerformClick();
                    OnDialog(f => f.Name == "TCreatWhile", f =>
                    {
                        Find<TextBox>(f, "txt_Creat").Text = @"传真[:：]\s*([\d-]+)";
                        f.AcceptButton.PerformClick();
                    });
                    LinkLabel llkEdit = Find<LinkLabel>(ctl, "llk_CreatEdit");
                    typeof(UserTCollect).GetMethod("llk_CreatEdit_LinkClicked", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(ctl, new object[] { llkEdit, new LinkLabelLinkClickedEventArgs(llkEdit.Links[0]) });
                    Find<CheckBox>(ctl, "Check_Creat").Checked = true;
                    Crawl(ctl, "2", sJinda);

                    ListView lvData = Find<ListView>(ctl, "lv_ListData");
                    ListViewItem[] arrRows = Enumerable.Range(0, lvData.VirtualListSize).Select(i => lvData.Items[i]).ToArray();
                    Assert.Equal(new[] { sHengtai, sJinda, sJinda + "about.html", sJinda + "contact.html" }, arrRows.Select(t => t.Text).OrderBy(s => s, StringComparer.Ordinal));
                    Assert.Equal("0571-88123457", arrRows.Single(t => t.Text == sJinda + "contact.html").SubItems[6].Text);
                }
            }
            finally
            {
                File.Delete(sConfig);
            }
        }

        [Fact]
        public void Export_WholeRowsToTxtWithTheSeparatorAndToExcel()
        {
            string sTxt = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt"), sXls = Path.ChangeExtension(sTxt, ".xls");
            try
            {
                using (Host(UserTypeEnum.Charged, out UserTCollect ctl))
                {
                    Find<CheckBox>(ctl, "Check_Email").Checked = false;
                    Crawl(ctl, "1", sJinda + "contact.html");
                    Find<Button>(ctl, "btn_Export").PerformClick();
                    Assert.True(Field<ContextMenuStrip>(ctl, "menu_Export").Visible);

                    Find<TextBox>(ctl, "txt_Split").Text = ";";
                    OnFileDialog(sTxt);
                    Field<ToolStripMenuItem>(ctl, "menu_Export_All").PerformClick();
                    Assert.Equal("导出完成", NextBox());
                    Assert.Equal(new[] { sJinda + "contact.html;13812345678;0571-88123456,0571-88123457;;;12345678;" }, File.ReadAllLines(sTxt));

                    OnFileDialog(sXls);
                    Assert.Equal("导出完成!!!", ShownBox(() => Field<ToolStripMenuItem>(ctl, "menu_Export_All").PerformClick()));
                    using (FileStream fs = File.OpenRead(sXls))
                    {
                        var sheet = new HSSFWorkbook(fs).GetSheetAt(0);
                        Assert.Equal(new[] { "网址", "手机", "座机", "400电话", "QQ号码" }, sheet.GetRow(0).Cells.Select(c => c.StringCellValue));
                        Assert.Equal(new[] { sJinda + "contact.html", "13812345678", "0571-88123456,0571-88123457", "", "12345678" }, sheet.GetRow(1).Cells.Select(c => c.StringCellValue));
                    }
                }
            }
            finally
            {
                File.Delete(sTxt);
                File.Delete(sXls);
            }
        }

        [Fact]
        public void Export_SingleFields_PhoneKeyFromSoftData_DuplicatesRemovedWhenAsked()
        {
            string sPhone = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt"), sTel2 = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
            try
            {
                using (Host(UserTypeEnum.Charged, out UserTCollect ctl))
                {
                    Crawl(ctl, "1", sJinda, sJinda + "index.html", sJinda + "about.html", sJinda + "contact.html");

                    OnFileDialog(sPhone);
                    OnDialog(f => f.GetType().Name == "MessageBoxForm", f => f.DialogResult = DialogResult.No);
                    Field<ToolStripMenuItem>(ctl, "menu_Export_Tel").PerformClick();
                    Assert.Equal("导出完成", NextBox());
                    Assert.Equal(new[] { "13812345678", "13987654321" }, File.ReadAllLines(sPhone).OrderBy(s => s));

                    // 首页的两个网址都有同一个400电话
                    OnFileDialog(sTel2);
                    OnDialog(f => f.GetType().Name == "MessageBoxForm", f => f.DialogResult = DialogResult.Yes);
                    Field<ToolStripMenuItem>(ctl, "menu_Export_TEL2").PerformClick();
                    Assert.Equal("导出完成", NextBox());
                    Assert.Equal(new[] { "400-826-1234" }, File.ReadAllLines(sTel2));
                }
            }
            finally
            {
                File.Delete(sPhone);
                File.Delete(sTel2);
            }
        }

        [Fact]
        public void Export_TrialOrNormalUser_IsRefusedWithItsMessage()
        {
            using (Host(UserTypeEnum.Normal, out UserTCollect ctl))
            {
                Crawl(ctl, "1", sJinda);
                string sText = null;
                OnDialog(f => f.Modal && f.Text == "提示", f => { sText = f.Controls.OfType<Label>().Single().Text; f.Close(); });
                Find<Button>(ctl, "btn_Export").PerformClick();
                Assert.Equal("免费试用用户和普通用户暂不支持导出功能\n若有需要请联系在线客服购买", sText);
                Assert.False(Field<ContextMenuStrip>(ctl, "menu_Export").Visible);
            }
        }
    }
}
