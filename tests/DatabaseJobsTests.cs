using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using quaravel.AppMain;
using quaravel.AppMain.MainControl;
using quaravel.AppMain.SubWindows;
using quaravel.AppObject;
using quaravel.PublicLib;
using Xunit;
using static quaravel.PublicLib.UserCenter;
using static Tests.FormHelper;

namespace Tests
{
    /// <summary>
    /// 大数据采集 (UserDataBase) as the main window joins it, behind the login, against the data API stand-in
    /// (companies.json: 12 companies in 广东, two of them "科技"). Modal windows and boxes are answered by a timer.
    /// The main window's session check and login find the service unreachable, as in JoinTests (the stand-in
    /// refuses them, and the window would end the process); the data calls reach it, but GetPage while bPagesFail.
    /// </summary>
    [Collection("MainWindow")]
    public class DatabaseJobsTests
    {
        private static bool bPagesFail;

        /// <summary>Sends Check and Login to an unreachable address, the other methods to the stand-in.</summary>
        private class DataOnly : IWebRequestCreate
        {
            public WebRequest Create(Uri uri)
            {
                string sMethod = uri.Segments.Last();
                string sHost = sMethod == "Check" || sMethod == "Login" || (bPagesFail && sMethod == "GetPage") ? "127.0.0.1:1" : "127.0.0.1:" + StandIn.Start().iPort;
                return WebRequest.CreateDefault(new Uri("http://" + sHost + uri.PathAndQuery));
            }
        }

        static DatabaseJobsTests()
        {
            WebRequest.RegisterPrefix("http://dataservice.test/", new DataOnly());
        }

        private MainWindow main;
        private UserDataBase db;
        private readonly Answerer answerer = new Answerer();

        private void Open(UserTypeEnum type)
        {
            StandIn.Start();
            sServiceUrl = "http://dataservice.test/usercenter/";
            AppList.Locals = GetLocal();
            AntiCrack.DicSoftData = new Dictionary<string, string> { { "AutoMaxPlanCount", "5" }, { "Export", "4" }, { "phone", "Phone" } };
            TUserInfo user = new TUserInfo { uid = 7, UserName = "测试用户", Password = "pw", UserType = type, ExpTime = DateTime.Now.AddDays(30) };
            m_Uid = user.uid; m_UserName = user.UserName; m_PassWord = user.Password;
            main = new MainWindow(user);
            main.Show();
            // 大数据采集 in the tool strip
            ToolStrip strip = (ToolStrip)typeof(MainWindow).GetField("ToolStrip", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(main);
            typeof(ToolStrip).GetMethod("OnItemClicked", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(strip, new object[] { new ToolStripItemClickedEventArgs(strip.Items["ToolStripButton2"]) });
            db = main.userData;
            Assert.True(db.Visible);
            // 地区选择: 广东
            answerer.dicAnswers[typeof(Provincial)] = f =>
            {
                Find<TreeView>(f, "tv_Locals").Nodes.Cast<TreeNode>().Single(n => n.Text == "广东").Checked = true;
                Find<Button>(f, "btn_Accept").PerformClick();
            };
            answerer.Run(() => Find<Button>(db, "btn_ProvincialShow").PerformClick());
            Assert.Equal("广东", Find<Label>(db, "lbl_ProvinceText").Text);
        }

        /// <summary>Adds 2300 more 广东 companies to the stand-in's sample, named "光电"; the caller removes them.</summary>
        private static List<Dictionary<string, object>> AddMoreCompanies(out List<Dictionary<string, object>> lstCompanies)
        {
            var lstHandlers = (List<StandInServer.IHostHandler>)typeof(StandInServer.Server).GetField("lstHandlers", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(StandIn.Start());
            var lstAll = lstCompanies = (List<Dictionary<string, object>>)typeof(StandInServer.DataApi).GetField("lstCompanies", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(lstHandlers.OfType<StandInServer.DataApi>().Single());
            var lstMore = Enumerable.Range(1, 2300).Select(i => new Dictionary<string, object>(lstAll[0]) { ["CompId"] = (90000 + i).ToString(), ["CompanyName"] = "广州光电" + i + "有限公司" }).ToList();
            lstCompanies.AddRange(lstMore);
            return lstMore;
        }

        private void Close()
        {
            main.Hide();
            main.Dispose();
        }

        /// <summary>Searches 公司名称 containing the keyword in 广东 and waits for the block to arrive.</summary>
        private void Search(string sKeyword)
        {
            Find<TextBox>(db, "txt_SearchSetting_Keyword").Text = sKeyword;
            Button btnStart = Find<Button>(db, "btn_SearchSetting_StrartSearch");
            bool bStarted = false;
            answerer.Run(() => { btnStart.PerformClick(); bStarted = btnStart.Text == "停止搜索"; }, () => bStarted && btnStart.Text == "开始搜索");
        }

        private static void Click(LinkLabel link)
        {
            typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) });
        }

        private List<TDataItem> Rows()
        {
            return (List<TDataItem>)typeof(UserDataBase).GetField("DataList", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(db);
        }

        private ToolStripMenuItem Menu(string sName)
        {
            return (ToolStripMenuItem)typeof(UserDataBase).GetField(sName, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(db);
        }

        private static string TempFile(string sExt)
        {
            return Path.Combine(Path.GetTempPath(), "databasejobs_" + Guid.NewGuid().ToString("N") + sExt);
        }

        [Fact]
        public void Search_counts_a_regions_matches_then_fetches_them_into_the_tree_and_can_be_stopped()
        {
            Open(UserTypeEnum.Charged);
            try
            {
                // 首页 and 尾页 before any search leave the tree empty
                Click(Find<LinkLabel>(db, "lkb_PageHome"));
                Click(Find<LinkLabel>(db, "lkb_PageShadowe"));
                Assert.Empty(Find<DevComponents.AdvTree.AdvTree>(db, "Adv_TreeList").Nodes);

                Find<TextBox>(db, "txt_SearchSetting_Keyword").Text = "有限公司";
                Assert.Equal("CompanyName", ((TFieldItem)Find<ComboBox>(db, "cmb_SearchSetting_SearchField").SelectedItem).Key);
                answerer.Run(() => Find<Button>(db, "btn_Check").PerformClick());
                Assert.Equal("12", Find<Label>(db, "lbl_DatasCount").Text);
                Assert.Equal("12", Find<TextBox>(db, "txtPageStop").Text);

                Search("有限公司");
                DevComponents.AdvTree.AdvTree tree = Find<DevComponents.AdvTree.AdvTree>(db, "Adv_TreeList");
                Assert.Equal(12, tree.Nodes.Count);
                Assert.Contains(tree.Items.Cast<ListViewItem>(), i => i.Text == "广州市佳美电子科技有限公司" && i.SubItems[1].Text != "");
                Assert.Equal("1", Find<Label>(db, "lb_PageCount").Text);
                Assert.Equal("1", Find<Label>(db, "lb_PageThis").Text);
                Assert.Equal("12", Find<Label>(db, "lbl_DataCount").Text);
                Assert.True(Rows().Count > 12);
                answerer.lstBoxes.Clear();
                answerer.Run(() => Click(Find<LinkLabel>(db, "lkb_PageDowm")));
                Assert.Equal(new[] { "您当前已经是最后一页!!!" }, answerer.lstBoxes);

                // 停止搜索 before the first block: nothing more is fetched
                Button btnStart = Find<Button>(db, "btn_SearchSetting_StrartSearch");
                answerer.Run(() => { btnStart.PerformClick(); btnStart.PerformClick(); }, () => false);
                Assert.Equal("开始搜索", btnStart.Text);
                Assert.Empty(Rows());
            }
            finally
            {
                Close();
            }
        }

        [Fact]
        public void Search_stopped_and_started_again_while_its_loop_waits_fetches_the_new_search_alone()
        {
            List<Dictionary<string, object>> lstMore = AddMoreCompanies(out List<Dictionary<string, object>> lstCompanies);
            Open(UserTypeEnum.Charged);
            try
            {
                Find<TextBox>(db, "txt_SearchSetting_Keyword").Text = "光电";
                Find<TextBox>(db, "txtPageStop").Text = "3000";
                Button btnStart = Find<Button>(db, "btn_SearchSetting_StrartSearch");
                Label lbPages = Find<Label>(db, "lb_PageCount");
                answerer.Run(() => btnStart.PerformClick(), () => lbPages.Text == "1");
                // the first block of 1000 is in, the loop waits 4 s before the next: stop, and start again
                answerer.Run(() => { btnStart.PerformClick(); btnStart.PerformClick(); }, () => lbPages.Text == "3" && btnStart.Text == "开始搜索");
                Assert.Equal("开始搜索", btnStart.Text);
                Assert.Equal("3", lbPages.Text);
                Assert.Equal("2300", Find<Label>(db, "lbl_DataCount").Text);
                Assert.Equal(2300, Rows().Count(t => t.CompanyName.Contains("光电")));
            }
            finally
            {
                lstCompanies.RemoveAll(lstMore.Contains);
                Close();
            }
        }

        [Fact]
        public void Search_whose_blocks_and_login_fail_ends_without_rows()
        {
            Open(UserTypeEnum.Charged);
            bPagesFail = true;
            try
            {
                Search("有限公司");
                Assert.Equal("开始搜索", Find<Button>(db, "btn_SearchSetting_StrartSearch").Text);
                Assert.Empty(Rows());
            }
            finally
            {
                bPagesFail = false;
                Close();
            }
        }

        [Fact]
        public void Search_with_an_empty_keyword_asks_for_one()
        {
            Open(UserTypeEnum.Charged);
            try
            {
                answerer.Run(() => Find<Button>(db, "btn_SearchSetting_StrartSearch").PerformClick());
                Assert.Equal(new[] { "请输入关键词" }, answerer.lstBoxes);
                Assert.Equal("开始搜索", Find<Button>(db, "btn_SearchSetting_StrartSearch").Text);
            }
            finally
            {
                Close();
            }
        }

        [Fact]
        public void Search_of_a_trial_user_is_limited_to_the_first_100_rows()
        {
            List<Dictionary<string, object>> lstMore = AddMoreCompanies(out List<Dictionary<string, object>> lstCompanies);
            Open(UserTypeEnum.Tester);
            try
            {
                // the first search sets the stop box to 100, the next one keeps it: each fetches one block of 100
                for (int i = 0; i < 2; i++)
                {
                    answerer.lstBoxes.Clear();
                    Search("光电");
                    Assert.Contains("免费试用用户和普通用户只可以查看前100条数据\n若有需要请联系在线客服购买", answerer.lstBoxes);
                    Assert.Equal("1", Find<TextBox>(db, "txtPageStart").Text);
                    Assert.Equal("100", Find<TextBox>(db, "txtPageStop").Text);
                    Assert.Equal("100", Find<Label>(db, "lbl_DataCount").Text);
                    Assert.Equal(100, Rows().Count);
                }
            }
            finally
            {
                lstCompanies.RemoveAll(lstMore.Contains);
                Close();
            }
        }

        [Fact]
        public void Delete_removes_the_selected_row_and_clear_empties_the_list()
        {
            Open(UserTypeEnum.Charged);
            try
            {
                Search("有限公司");
                DevComponents.AdvTree.AdvTree tree = Find<DevComponents.AdvTree.AdvTree>(db, "Adv_TreeList");
                TDataItem first = (TDataItem)tree.Nodes[0].Tag;
                int iRows = Rows().Count;
                tree.Items.Cast<ListViewItem>().First(i => i.Tag == tree.Nodes[0]).Selected = true;
                answerer.Run(() => Menu("toolStripMenuDel").PerformClick());
                Assert.Equal(11, tree.Nodes.Count);
                Assert.Equal(iRows - 1, Rows().Count);
                Assert.DoesNotContain(first, Rows());

                answerer.Run(() => Menu("toolStripMenuClear").PerformClick());
                Assert.Equal(new[] { "是否清空数据!" }, answerer.lstBoxes);
                Assert.Empty(tree.Nodes);
                Assert.Empty(Rows());
            }
            finally
            {
                Close();
            }
        }

        [Fact]
        public void Filter_keeps_the_rows_of_the_rule_set_in_its_dialog()
        {
            string sRules = Application.StartupPath + "\\Data\\ExportConfig.txt";
            File.Delete(sRules);
            Open(UserTypeEnum.Charged);
            try
            {
                Search("有限公司");
                answerer.dicAnswers[typeof(ExportConfig)] = f =>
                {
                    ComboBox cmbField = Find<ComboBox>(f, "cmb_FilterSetting_Field");
                    cmbField.SelectedItem = cmbField.Items.Cast<TFilterFieldItem>().Single(t => t.Key == "CompanyName");
                    ComboBox cmbLogic = Find<ComboBox>(f, "cmb_FilterSetting_Logic");
                    cmbLogic.SelectedItem = cmbLogic.Items.Cast<TFilterLogic>().Single(t => t.Name == "包含");
                    ((TFilterFieldItem)cmbField.SelectedItem).InputControl.Text = "科技";
                    Find<RadioButton>(f, "rdo_FilterSetting_Action_Include").Checked = true;
                    Find<Button>(f, "btn_FilterSetting_Add").PerformClick();
                    Find<Button>(f, "btn_FilterSetting").PerformClick();
                    f.Close();
                };
                answerer.Run(() => Find<Button>(db, "btn_ExportConfig").PerformClick());
                // every screen made in this run is subscribed to the static event, each says so
                Assert.NotEmpty(answerer.lstBoxes);
                Assert.All(answerer.lstBoxes, t => Assert.Equal("筛选完成!!!", t));
                Assert.Equal(new[] { "广州市佳美电子科技有限公司", "深圳市正浩电子科技有限公司" }, Rows().Select(t => t.CompanyName).OrderBy(t => t));
                Assert.True(Find<ListView>(db, "lst_Main").Visible);
                Assert.Equal("2", Find<Label>(db, "lbl_DataCount").Text);
            }
            finally
            {
                File.Delete(sRules);
                Close();
            }
        }

        [Fact]
        public void Filter_dialog_refuses_a_rule_it_already_holds()
        {
            string sRules = Application.StartupPath + "\\Data\\ExportConfig.txt";
            File.Delete(sRules);
            Open(UserTypeEnum.Charged);
            try
            {
                int iCount = 0;
                answerer.dicAnswers[typeof(ExportConfig)] = f =>
                {
                    ComboBox cmbField = Find<ComboBox>(f, "cmb_FilterSetting_Field");
                    cmbField.SelectedItem = cmbField.Items.Cast<TFilterFieldItem>().Single(t => t.Key == "Contact");
                    for (int i = 0; i < 2; i++)
                    {
                        ((TFilterFieldItem)cmbField.SelectedItem).InputControl.Text = "高洋";
                        Find<Button>(f, "btn_FilterSetting_Add").PerformClick();
                    }
                    iCount = Find<ListBox>(f, "lst_FilterSetting").Items.Count;
                    Find<Button>(f, "btn_FilterSetting_Empty").PerformClick();
                    f.Close();
                };
                answerer.Run(() => Find<Button>(db, "btn_ExportConfig").PerformClick());
                Assert.Equal(new[] { "已有相同项目" }, answerer.lstBoxes);
                Assert.Equal(1, iCount);
            }
            finally
            {
                File.Delete(sRules);
                Close();
            }
        }

        [Fact]
        public void Export_is_refused_to_a_normal_user()
        {
            Open(UserTypeEnum.Normal);
            try
            {
                answerer.Run(() => Find<Button>(db, "btn_Export").PerformClick());
                Assert.Equal(new[] { "免费试用用户和普通用户暂不支持导出功能\n若有需要请联系在线客服购买" }, answerer.lstBoxes);
                Assert.False(Menu("menu_Export_Phone").Owner.Visible);
            }
            finally
            {
                Close();
            }
        }

        [Fact]
        public void Single_field_exports_write_the_mobile_telephone_fax_or_email_of_each_row()
        {
            Open(UserTypeEnum.Charged);
            try
            {
                Search("科技");
                answerer.Run(() => Find<Button>(db, "btn_Export").PerformClick());
                Assert.True(Menu("menu_Export_Phone").Owner.Visible);
                foreach (var export in new[] { new { sMenu = "menu_Export_Phone", sExt = ".txt", sQuote = "", fValue = (Func<TDataItem, string>)(t => t.Phone) },
                                               new { sMenu = "menu_Export_Tel", sExt = ".csv", sQuote = "\"", fValue = (Func<TDataItem, string>)(t => t.Tel) },
                                               new { sMenu = "menu_Export_Fax", sExt = ".xls", sQuote = "\"", fValue = (Func<TDataItem, string>)(t => t.Fax) },
                                               new { sMenu = "menu_Export_Mail", sExt = ".txt", sQuote = "", fValue = (Func<TDataItem, string>)(t => t.Email) } })
                {
                    answerer.sSavePath = TempFile(export.sExt);
                    answerer.lstBoxes.Clear();
                    answerer.Run(() => Menu(export.sMenu).PerformClick(), () => answerer.lstBoxes.Count > 0);
                    Assert.Equal(new[] { "导出完成。" }, answerer.lstBoxes);
                    Assert.Equal(Rows().Select(t => export.sQuote + export.fValue(t) + export.sQuote), File.ReadAllLines(answerer.sSavePath, Encoding.UTF8));
                    File.Delete(answerer.sSavePath);
                }
            }
            finally
            {
                Close();
            }
        }

        [Fact]
        public void Custom_format_set_in_its_editor_exports_to_txt_and_to_excel()
        {
            Variable.TExportConfig old = Variable.ExportCfg;
            Variable.ExportCfg = new Variable.TExportConfig();
            Open(UserTypeEnum.Charged);
            try
            {
                Search("科技");
                answerer.dicAnswers[typeof(EditExportFormatWindow)] = f =>
                {
                    ComboBox cmb = Find<ComboBox>(f, "cmb_ExportField");
                    foreach (string sKey in new[] { "Phone", "CompanyName" })
                    {
                        cmb.SelectedItem = cmb.Items.Cast<TFieldItem>().Single(t => t.Key == sKey);
                        Find<Button>(f, "btn_Add").PerformClick();
                    }
                    Find<TextBox>(f, "txt_SplitString").Text = "|";
                    Find<Button>(f, "btn_Accept").PerformClick();
                };
                answerer.Run(() => Find<Button>(db, "btn_SetConfig").PerformClick());
                Assert.Equal("Phone,CompanyName", Variable.ExportCfg.ExportFormat);

                answerer.sSavePath = TempFile(".txt");
                answerer.Run(() => Menu("menu_Export_Custom").PerformClick(), () => answerer.lstBoxes.Count > 0);
                Assert.Equal(new[] { "导出完成。" }, answerer.lstBoxes);
                Assert.Equal(Rows().Select(t => t.Phone + "|" + t.CompanyName), File.ReadAllLines(answerer.sSavePath, Encoding.UTF8));
                File.Delete(answerer.sSavePath);

                answerer.sSavePath = TempFile(".xls");
                answerer.lstBoxes.Clear();
                answerer.Run(() => Menu("menu_Export_Custom").PerformClick(), () => answerer.lstBoxes.Count > 0);
                Assert.Equal(new[] { "导出完成!!!" }, answerer.lstBoxes);
                string[] lines = File.ReadAllLines(answerer.sSavePath, Encoding.GetEncoding("gb2312"));
                Assert.Equal("公司名称\t手机\t", lines[0]);
                Assert.Equal(Rows().Select(t => t.CompanyName + "\t" + t.Phone + "\t"), lines.Skip(1));
                File.Delete(answerer.sSavePath);

                // an emptied list exports the headings alone
                answerer.Run(() => Menu("toolStripMenuClear").PerformClick());
                answerer.sSavePath = TempFile(".xls");
                answerer.lstBoxes.Clear();
                answerer.Run(() => Menu("menu_Export_Custom").PerformClick(), () => answerer.lstBoxes.Count > 0);
                Assert.Equal(new[] { "导出完成!!!" }, answerer.lstBoxes);
                Assert.Equal(new[] { "公司名称\t手机\t" }, File.ReadAllLines(answerer.sSavePath, Encoding.GetEncoding("gb2312")));
                File.Delete(answerer.sSavePath);
            }
            finally
            {
                Variable.ExportCfg = old;
                Close();
            }
        }
    }
}
