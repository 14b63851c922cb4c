using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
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
    /// 附近的公司 (UserDataMap) docked in a form as MainWindow docks it, behind the login, its map window TMap
    /// opened by its own Load, against the data API stand-in (companies.json). No browser engine renders the
    /// page under Mono, so the page's side goes through TMap's own entry points: CommonOperation (the page's
    /// window.external) and StartCoordinate with the area the page's myfunction() would give.
    /// Boxes, the filter window and the save dialog are answered by a timer.
    /// </summary>
    public class MapJobsTests
    {
        /// <summary>A rectangle (two corners) over 广州、深圳、东莞: two "科技" companies, 2 and 5.</summary>
        private const string sAreaGuangdong = "113.0,22.4;114.2,23.3";
        /// <summary>A rectangle over the whole sample: six "科技" companies.</summary>
        private const string sAreaAll = "100,20;125,41";

        private Form host;
        private UserDataMap map;
        private TMap tmap;
        private readonly Answerer answerer = new Answerer();

        private void Open(UserTypeEnum type)
        {
            StandIn.Start();
            AntiCrack.DicSoftData = new Dictionary<string, string> { { "AutoMaxPlanCount", "5" }, { "Export", "4" }, { "phone", "Phone" } };
            TUserInfo user = new TUserInfo { uid = 7, UserName = "测试用户", Password = "pw", UserType = type, ExpTime = DateTime.Now.AddDays(30) };
            m_Uid = user.uid; m_UserName = user.UserName; m_PassWord = user.Password;
            Control.CheckForIllegalCrossThreadCalls = false;   // as MainWindow.load sets it
            host = new Form { Width = 900, Height = 600 };
            map = new UserDataMap(user) { Dock = DockStyle.Fill };
            host.Controls.Add(map);
            // the program has one such screen: the screens of earlier tests stay subscribed to the static event
            typeof(ExportConfig).GetField("EventMapSetting", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, new ExportConfig.DelegateMapSetting(map.FilterSetting));
            host.Show();
            Pump(200);
            tmap = Application.OpenForms.OfType<TMap>().Last();
        }

        private void Close()
        {
            foreach (TMap f in Application.OpenForms.OfType<TMap>().ToList()) f.Dispose();
            host.Dispose();
        }

        /// <summary>The page's 采集标点: the keyword typed in TMap, the area as the page's myfunction() gives it.</summary>
        private void Collect(string sKeyword, string sArea)
        {
            Button btnGetData = Find<Button>(tmap, "btn_GetData");
            answerer.Run(() => StartCoordinate(sKeyword, sArea), () => btnGetData.Enabled);
        }

        private void StartCoordinate(string sKeyword, string sArea)
        {
            Find<TextBox>(tmap, "txt_KeyWord").Text = sKeyword;
            typeof(TMap).GetMethod("StartCoordinate", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { sArea });
        }

        /// <summary>采集标点, then 提取数据 until the records are in the list.</summary>
        private void Extract(string sKeyword, string sArea, int iCount)
        {
            Collect(sKeyword, sArea);
            answerer.Run(() => Find<Button>(tmap, "btn_GetData").PerformClick(), () => UserDataMap.DataList != null && UserDataMap.DataList.Count == iCount);
        }

        private ToolStripMenuItem Menu(string sName)
        {
            return (ToolStripMenuItem)typeof(UserDataMap).GetField(sName, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(map);
        }

        private List<string> Names()
        {
            return UserDataMap.DataList.Select(d => d.CompanyName).OrderBy(s => s).ToList();
        }

        [Fact]
        public void MapWindow_opens_with_the_screen_reloads_and_closing_gives_back_the_show_button()
        {
            Open(UserTypeEnum.Charged);
            try
            {
                Assert.False(map.btn_ShowMap.Visible);
                Assert.Equal("区域选择", tmap.Text);
                // the address TMap opens reaches the stand-in page through the proxy setting
                string sPage = new WebClient { Encoding = Encoding.UTF8 }.DownloadString("http://server2.mapservice.example:8099/ServerProgram/baiduAPI/AreaMapAPI.html");
                Assert.Contains("function myfunction()", sPage);

                Collect("科技", sAreaGuangdong);
                Assert.Equal("2", Find<Label>(tmap, "lbl_DataCount").Text);
                answerer.Run(() => Find<Button>(tmap, "btn_LoadMap").PerformClick());
                Assert.Equal("0", Find<Label>(tmap, "lbl_DataCount").Text);
                Assert.False(Find<Button>(tmap, "btn_GetData").Enabled);

                tmap.Close();
                Assert.True(map.btn_ShowMap.Visible);
                answerer.Run(() => map.btn_ShowMap.PerformClick());
                Assert.False(map.btn_ShowMap.Visible);
                Assert.Contains(Application.OpenForms.OfType<TMap>(), f => f.Visible);
            }
            finally
            {
                Close();
            }
        }

        [Fact]
        public void Collect_points_of_a_keyword_in_an_area_refuses_short_and_generic_words_and_pages_by_500()
        {
            Open(UserTypeEnum.Charged);
            try
            {
                answerer.Run(() => StartCoordinate("机", sAreaGuangdong));
                answerer.Run(() => StartCoordinate("有限公司", sAreaGuangdong));
                // the page's answer when no area is drawn
                answerer.Run(() => StartCoordinate("科技", "-101"), () => answerer.lstBoxes.Count == 3);
                Assert.Equal(new[] { "关键词不能为一个字符!!!", "您输入的关键词不合法，请更换关键词!!!", "您还没有选择区域，请选择区域在进行采集!!!" }, answerer.lstBoxes);

                Collect("科技", sAreaGuangdong);
                Assert.Equal("2", Find<Label>(tmap, "lbl_DataCount").Text);
                Assert.Equal("1", Find<Label>(tmap, "lb_PageCount").Text);
                Assert.Equal("1", Find<Label>(tmap, "lb_ThisPage").Text);
                ListView lvCompany = Find<ListView>(tmap, "lv_Company");
                Assert.Equal(2, lvCompany.VirtualListSize);
                Assert.Equal(new[] { "广州市佳美电子科技有限公司", "深圳市正浩电子科技有限公司" },
                    new[] { lvCompany.Items[0].SubItems[1].Text, lvCompany.Items[1].SubItems[1].Text }.OrderBy(s => s));
                answerer.lstBoxes.Clear();
                answerer.Run(() => typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(Find<LinkLabel>(tmap, "Llk_PageDowe"), new object[] { new LinkLabelLinkClickedEventArgs(Find<LinkLabel>(tmap, "Llk_PageDowe").Links[0]) }));
                Assert.Equal(new[] { "已经是最后一页" }, answerer.lstBoxes);

                // a marker clicked on the page asks for its company
                string sInfo = new TMap.CommonOperation().ShowMsg(lvCompany.Items[0].SubItems[2].Text, lvCompany.Items[0].SubItems[3].Text);
                Assert.Contains(lvCompany.Items[0].SubItems[1].Text, sInfo);
            }
            finally
            {
                Close();
            }
        }

        [Fact]
        public void Extract_pulls_the_full_records_of_the_points_into_the_list()
        {
            Open(UserTypeEnum.Charged);
            try
            {
                Extract("科技", sAreaGuangdong, 2);
                Assert.Equal(new[] { "广州市佳美电子科技有限公司", "深圳市正浩电子科技有限公司" }, Names());
                Assert.Equal("2", Find<Label>(map, "lbl_DataCount").Text);
                ListView lstMain = Find<ListView>(map, "lst_Main");
                Assert.Equal(2, lstMain.VirtualListSize);
                TDataItem first = UserDataMap.DataList[0];
                Assert.Equal(first.CompanyName, lstMain.Items[0].Text);
                Assert.Equal(first.Phone, lstMain.Items[0].SubItems[4].Text);
                Assert.Equal(first.RegNumber.Substring(0, first.RegNumber.Length - 2) + "**", lstMain.Items[0].SubItems[22].Text);
            }
            finally
            {
                Close();
            }
        }

        [Fact]
        public void Remove_duplicates_keeps_one_record_per_company_name()
        {
            Open(UserTypeEnum.Charged);
            try
            {
                Extract("科技", sAreaGuangdong, 2);
                // the same company listed twice by the service (another source)
                List<TDataItem> lstRows = UserDataMap.DataList.ToList();
                lstRows.Add(new TDataItem { CompId = "99", CompanyName = lstRows[0].CompanyName, RegNumber = "" });
                UserDataMap.Init(lstRows);
                Assert.Equal("3", Find<Label>(map, "lbl_DataCount").Text);

                answerer.Run(() => map.btn_DuplicateFilter.PerformClick());
                Assert.Equal(new[] { "过滤重复完成!!!" }, answerer.lstBoxes);
                Assert.Equal(new[] { "广州市佳美电子科技有限公司", "深圳市正浩电子科技有限公司" }, Names());
                Assert.Equal("2", Find<Label>(map, "lbl_DataCount").Text);
            }
            finally
            {
                Close();
            }
        }

        [Fact]
        public void Filter_with_the_export_rules_drops_the_records_a_rule_names()
        {
            Open(UserTypeEnum.Charged);
            try
            {
                Extract("科技", sAreaAll, 6);
                // 过滤数据: drop (the window's default action) 公司名称 包含 "深圳", then start
                answerer.dicAnswers[typeof(ExportConfig)] = f =>
                {
                    ListBox lstRules = Find<ListBox>(f, "lst_FilterSetting");
                    lstRules.Items.Clear();
                    ComboBox cmbField = Find<ComboBox>(f, "cmb_FilterSetting_Field");
                    cmbField.SelectedItem = cmbField.Items.Cast<TFilterFieldItem>().Single(i => i.Key == "CompanyName");
                    ((TextBox)((TFilterFieldItem)cmbField.SelectedItem).InputControl).Text = "深圳";
                    ComboBox cmbLogic = Find<ComboBox>(f, "cmb_FilterSetting_Logic");
                    cmbLogic.SelectedItem = cmbLogic.Items.Cast<TFilterLogic>().Single(l => l.Logic == FilterOperatorsEnum.Include);
                    Find<Button>(f, "btn_FilterSetting_Add").PerformClick();
                    f.BeginInvoke(new Action(() => { Find<Button>(f, "btn_FilterSetting").PerformClick(); f.Close(); }));
                };
                answerer.Run(() => map.btn_ExportConfig.PerformClick(), () => answerer.lstBoxes.Contains("筛选完成!!!"));
                Assert.Contains("筛选完成!!!", answerer.lstBoxes);
                Assert.Equal(5, UserDataMap.DataList.Count);
                Assert.DoesNotContain(UserDataMap.DataList, d => d.CompanyName.Contains("深圳"));
                Assert.Equal("5", Find<Label>(map, "lbl_DataCount").Text);
            }
            finally
            {
                Close();
            }
        }

        [Fact]
        public void Export_writes_text_and_excel_for_premium_users_and_refuses_trial_users()
        {
            Open(UserTypeEnum.Tester);
            try
            {
                Extract("科技", sAreaGuangdong, 2);
                answerer.Run(() => Find<Button>(map, "btn_Export").PerformClick());
                Assert.Equal(new[] { "免费试用用户和普通用户暂不支持导出功能\n若有需要请联系在线客服购买" }, answerer.lstBoxes);
            }
            finally
            {
                Close();
            }

            Open(UserTypeEnum.Charged);
            string sTxt = Path.Combine(Path.GetTempPath(), "mapjobs_" + Guid.NewGuid().ToString("N") + ".txt");
            string sXls = Path.ChangeExtension(sTxt, ".xls");
            try
            {
                Extract("科技", sAreaGuangdong, 2);
                Variable.ExportCfg.ExportFormat = "CompanyName,Phone,RegNumber";
                TDataItem first = UserDataMap.DataList[0];
                string sMasked = first.RegNumber.Substring(0, first.RegNumber.Length - 2) + "**";

                answerer.sSavePath = sTxt;
                answerer.Run(() => Find<Button>(map, "btn_Export").PerformClick(), () => File.Exists(sTxt));
                Assert.Equal(first.CompanyName + "," + first.Phone + "," + sMasked, File.ReadAllLines(sTxt, Encoding.UTF8)[0]);
                Assert.Equal(2, File.ReadAllLines(sTxt).Length);
                // exported again to the same file (its replace question left out), the file is replaced
                ((SaveFileDialog)typeof(UserDataMap).GetField("saveUserName", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(map)).OverwritePrompt = false;
                answerer.Run(() => Find<Button>(map, "btn_Export").PerformClick());
                Assert.Equal(2, File.ReadAllLines(sTxt).Length);

                answerer.sSavePath = sXls;
                answerer.Run(() => Find<Button>(map, "btn_Export").PerformClick(), () => File.Exists(sXls));
                using (FileStream fs = File.OpenRead(sXls))
                {
                    var sheet = new HSSFWorkbook(fs).GetSheetAt(0);
                    Assert.Equal("CompanyName", sheet.GetRow(0).GetCell(0).StringCellValue);
                    Assert.Equal(sMasked, sheet.GetRow(1).GetCell(2).StringCellValue);
                    Assert.Equal(2, sheet.LastRowNum);
                }
            }
            finally
            {
                Close();
                File.Delete(sTxt);
                File.Delete(sXls);
            }
        }

        [Fact]
        public void Delete_selected_rows_and_clear_the_list()
        {
            Open(UserTypeEnum.Charged);
            try
            {
                Extract("科技", sAreaAll, 6);
                ListView lstMain = Find<ListView>(map, "lst_Main");
                string sKept = UserDataMap.DataList[1].CompanyName;
                lstMain.SelectedIndices.Add(0);
                lstMain.SelectedIndices.Add(2);
                answerer.Run(() => Menu("toolStripMenuDel").PerformClick());
                Assert.Equal(4, UserDataMap.DataList.Count);
                Assert.Equal(sKept, UserDataMap.DataList[0].CompanyName);
                Assert.Equal(4, lstMain.VirtualListSize);
                Assert.Equal("4", Find<Label>(map, "lbl_DataCount").Text);

                answerer.Run(() => Menu("toolStripMenuClear").PerformClick());
                Assert.Null(UserDataMap.DataList);
                Assert.Equal(0, lstMain.VirtualListSize);
                Assert.Equal("0", Find<Label>(map, "lbl_DataCount").Text);
            }
            finally
            {
                Close();
            }
        }
    }
}
