using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CollectionCore;
using CollectionCore.Cls;
using CollectionCore.Cls.APP;
using CollectionCore.Cls.Help;
using CollectionInterFace.Entity.V1;
using CollectionInterFace.Enum;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using quaravel.AppMain;
using quaravel.AppMain.MainControl;
using quaravel.AppMain.SubWindows;
using quaravel.AppObject;
using WindowsFormsApplication1;
using WindowsFormsApplication1.UserControls;
using Xunit;
using static quaravel.PublicLib.UserCenter;
using static Tests.FormHelper;

namespace Tests
{
    /// <summary>
    /// The plan screen (客户综合采集, NewUserDataCollect) in the main window made behind the login, used as a
    /// user would, against rule 035's stand-in site: "abc" lists five companies on two pages, "dup" lists
    /// one company twice (www.taojindi.com and www.taojindi.com:80) beside another one.
    /// The main window's session check is kept from ending the process as in JoinTests (the data
    /// service left unreachable, so these run in the MainWindow collection, last).
    /// </summary>
    [Collection("MainWindow")]
    public class CollectJobsTests : IClassFixture<CollectJobsTests.SavedPlans>, IDisposable
    {
        /// <summary>
        /// The plan files of two finished plans ("abc", "dup"), collected once by the engine in the
        /// screen's mode; a test writes them back before the program starts ("restart").
        /// </summary>
        public class SavedPlans
        {
            public readonly Dictionary<long, string> htFile = new Dictionary<long, string>();

            public SavedPlans()
            {
                StandIn.Start();
                CollectionManager cm = new CollectionManager(new CollectionConfiguration { dataWorkMode = DataWorkMode.单线程 });
                List<long> lstPlanId = new[] { "abc", "dup" }.Select(sKeyWord =>
                {
                    PlanBaseEntity etPlanBase = new PlanBaseEntity();
                    etPlanBase.etKeyWord.sKeyWord = sKeyWord;
                    etPlanBase.etRuleFile.sRuleName = "035_Rule";
                    return cm.CreatePlan(etPlanBase);
                }).ToList();
                lstPlanId.ForEach(cm.PlanStart);
                Stopwatch sw = Stopwatch.StartNew();
                while (lstPlanId.Any(id => cm.getCollectionPlanEntiyByPlanId(id).iPlanRunState != PlanRunState.Over_Complete) && sw.ElapsedMilliseconds < 60000)
                    Thread.Sleep(100);
                cm.AllPlanClose();
                foreach (long iPlanId in lstPlanId)
                {
                    htFile[iPlanId] = File.ReadAllText(PlanHelper.getPlanFilePath(iPlanId));
                    File.Delete(PlanHelper.getPlanFilePath(iPlanId));
                }
            }
        }

        private readonly SavedPlans saved;
        private readonly List<string> lstFile = new List<string>();
        /// <summary>Plan files left by other tests, set aside while these run (the program would restore them).</summary>
        private readonly string sAside = Path.Combine(AppPath.sDataPath, "Plan." + Guid.NewGuid().ToString("N"));
        private MainWindow main;
        private NewUserDataCollect nudc;
        private readonly string sFilterFile = Path.Combine(Application.StartupPath, "Data", "ExportConfig.txt");
        private readonly Variable.TExportConfig etExportCfg = new Variable.TExportConfig { ExportFormat = Variable.ExportCfg.ExportFormat, SplitString = Variable.ExportCfg.SplitString };

        public CollectJobsTests(SavedPlans saved)
        {
            this.saved = saved;
            StandIn.Start();
            sServiceUrl = "http://127.0.0.1:1/usercenter/";
            // main windows of other tests stay subscribed to the filter event
            typeof(ExportConfig).GetField("EventCollectSetting", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
            GlobalCache.htGrid.Clear();
            GlobalCache.htPlan.Clear();
            File.Delete(sFilterFile);
            Directory.CreateDirectory(AppPath.sPlanPath);
            Directory.Move(AppPath.sPlanPath, sAside);
        }

        /// <summary>Closes the program as MainWindow_FormClosed does (without ending the process) and removes the files made.</summary>
        public void Dispose()
        {
            GlobalCache.htGrid.Clear();
            GlobalCache.htPlan.Clear();
            GlobalCache.cm?.AllPlanClose();
            GlobalCache.cm = null;
            if (nudc != null)
                ExportConfig.EventCollectSetting -= nudc.FilterSetting;
            main?.Hide();
            main?.Dispose();
            lstFile.ForEach(File.Delete);
            if (Directory.Exists(AppPath.sPlanPath))
                Directory.Delete(AppPath.sPlanPath, true);
            Directory.Move(sAside, AppPath.sPlanPath);
            File.Delete(sFilterFile);
            Variable.ExportCfg.ExportFormat = etExportCfg.ExportFormat;
            Variable.ExportCfg.SplitString = etExportCfg.SplitString;
        }

        /// <summary>The main window behind the login (a trial user unless given), on its plan screen once the screen's start-up steps ran.</summary>
        private NewUserDataCollect Open(UserTypeEnum type = UserTypeEnum.Tester)
        {
            AntiCrack.DicSoftData = new Dictionary<string, string> { { "AutoMaxPlanCount", "5" }, { "Export", "4" } };
            TUserInfo user = new TUserInfo { uid = 7, UserName = "测试用户", Password = "pw", UserType = type, ExpTime = DateTime.Now.AddDays(30) };
            m_Uid = user.uid; m_UserName = user.UserName; m_PassWord = user.Password;
            main = new MainWindow(user);
            main.Show();
            nudc = main.userDataCollect;
            Pump(2000);
            Assert.NotNull(GlobalCache.cm);
            return nudc;
        }

        /// <summary>The saved plans written back, then the program started: GetDate restores them.</summary>
        private NewUserDataCollect Restart(UserTypeEnum type = UserTypeEnum.Tester)
        {
            foreach (KeyValuePair<long, string> item in saved.htFile)
            {
                Directory.CreateDirectory(AppPath.sPlanPath);
                File.WriteAllText(PlanHelper.getPlanFilePath(item.Key), item.Value);
            }
            return Open(type);
        }

        /// <summary>A failure inside a modal window, closed at once; rethrown by Click.</summary>
        private Exception exDialog;

        /// <summary>Acts on the next modal window of the given type (or type name) once it is shown.</summary>
        private void OnDialog<T>(Action<T> act, string sTypeName = null) where T : Form
        {
            FormHelper.OnDialog<T>(f =>
            {
                try
                {
                    act(f);
                }
                catch (Exception ex)
                {
                    exDialog = ex;
                    f.Close();
                }
            }, sTypeName);
        }

        private void Click(Control parent, string sButton)
        {
            Find<Button>(parent, sButton).PerformClick();
            if (exDialog != null)
                throw new Exception("in the dialog", exDialog);
        }

        /// <summary>Adds plans for the keyword through 新建任务 and the plan picker.</summary>
        private List<long> AddPlans(string sKeyWord, params string[] arrRule)
        {
            List<long> lstBefore = GlobalCache.htPlan.Keys.ToList();
            OnDialog<FrmPlanSelect>(f =>
            {
                foreach (ListViewItem lviItem in Find<ListView>(f, "lvRule").Items)
                    lviItem.Checked = arrRule.Contains(lviItem.Text);
                Find<TextBox>(f, "txtKeyWord").Text = sKeyWord;
                Find<Button>(f, "btnOK").PerformClick();
            });
            Click(nudc, "btnPlanAdd");
            return GlobalCache.htPlan.Keys.Except(lstBefore).ToList();
        }

        private static string[] Names(ucGridPlan grid)
        {
            return grid.dgvList.Items.Cast<ListViewItem>().Select(t => t.SubItems[1].Text).ToArray();
        }

        private ucGridPlan Grid(string sKeyWord)
        {
            return GlobalCache.htGrid[GlobalCache.htPlan.Single(t => t.Value.etPlanBase.etKeyWord.sKeyWord == sKeyWord).Key];
        }

        [Fact]
        public void AddPlans_ThePickerGivesEachCheckedRuleARowAndAResultTab()
        {
            Open();
            Panel plPlan = Find<Panel>(nudc, "plPlan");
            DevComponents.DotNetBar.TabControl tcPlan = Find<DevComponents.DotNetBar.TabControl>(nudc, "tcPlan");
            int iTabs = tcPlan.Tabs.Count;

            List<long> lstPlanId = AddPlans("abc", "035_Rule", "034_Rule");

            Assert.Equal(2, lstPlanId.Count);
            Assert.Equal(new[] { "abc - 034_Rule", "abc - 035_Rule" }, plPlan.Controls.OfType<ucPlan>().Select(t => Find<Label>(t, "lblName").Text).OrderBy(s => s));
            Assert.All(plPlan.Controls.OfType<ucPlan>(), t => Assert.Equal("等待开始", Find<Label>(t, "lblState").Text));
            Assert.Equal(iTabs + 2, tcPlan.Tabs.Count);
            Assert.Equal(lstPlanId.Select(id => id.ToString()), tcPlan.Tabs.Skip(iTabs).Select(t => t.Name));
            Assert.All(lstPlanId, id => Assert.True(File.Exists(PlanHelper.getPlanFilePath(id))));

            // the row selects its plan's tab (the tab strip is hidden)
            GlobalCache.htPlan[lstPlanId[0]].GetType().GetMethod("ucPlan_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(GlobalCache.htPlan[lstPlanId[0]], new object[] { null, EventArgs.Empty });
            Assert.Equal(lstPlanId[0].ToString(), tcPlan.SelectedTab.Name);
        }

        [Fact]
        public void StartPlan_RecordsArriveAndCountersMove_PauseAndContinue_CompletionDisablesTheButtons()
        {
            Open();
            long iPlanId = AddPlans("abc", "035_Rule").Single();
            ucPlan row = GlobalCache.htPlan[iPlanId];
            ListView dgvList = GlobalCache.htGrid[iPlanId].dgvList;

            row.btnStart.PerformClick();
            Assert.Equal("采集中", Find<Label>(row, "lblState").Text);
            Pump(60000, () => dgvList.Items.Count > 0);
            Assert.StartsWith("企业1/", Find<Label>(row, "lblNumber").Text);

            row.btnPause.PerformClick();
            Assert.Equal("已暂停", Find<Label>(row, "lblState").Text);
            Assert.Equal("继续", row.btnStart.Text);
            Assert.True(row.btnStart.Enabled);
            Assert.False(row.btnPause.Enabled);
            Pump(4500);
            int iCount = dgvList.Items.Count;
            Pump(2500);
            Assert.Equal(iCount, dgvList.Items.Count);
            Assert.True(iCount < 5);

            row.btnStart.PerformClick();
            Pump(60000, () => Find<Label>(row, "lblState").Text == "采集完成");
            Assert.Equal(new[] { "嘉兴百顺装饰材料有限公司", "宁波安家门窗有限公司", "杭州明德木业有限公司", "温州恒远五金厂", "湖州永安门业有限公司" }, Names(GlobalCache.htGrid[iPlanId]).OrderBy(s => s));
            Assert.Equal("企业5/5(失败0) 页2/2 预计40", Find<Label>(row, "lblNumber").Text);
            Assert.False(row.btnStart.Enabled);
            Assert.False(row.btnPause.Enabled);
        }

        [Fact]
        public void Restart_SavedPlansComeBackWithTheirRecords_EvenAfterAPlanWhoseRuleIsGone()
        {
            // a plan saved by a rule that was removed since: it can't come back, the others still do
            string sGone = PlanHelper.getPlanFilePath(1);
            Directory.CreateDirectory(AppPath.sPlanPath);
            File.WriteAllText(sGone, "{\"iPlanId\":1,\"sRuleName\":\"099_Rule\",\"etKeyWord\":{\"sKeyWord\":\"abc\"}}");

            Restart();

            Assert.Equal(saved.htFile.Keys.OrderBy(t => t), GlobalCache.htPlan.Keys.OrderBy(t => t));
            Assert.Equal(5, Grid("abc").dgvList.Items.Count);
            Assert.Equal(new[] { "宁波安家门窗有限公司", "杭州明德木业有限公司", "杭州明德木业有限公司" }, Names(Grid("dup")));
            foreach (ucPlan row in GlobalCache.htPlan.Values)
            {
                Assert.Equal("采集完成", Find<Label>(row, "lblState").Text);
                Assert.False(row.btnStart.Enabled);
            }
        }

        [Fact]
        public void Filter_RulesSavedToExportConfigTxtAreAppliedToEveryGrid_WithProgressAndStop()
        {
            // a paid user: the filter removes only the rows its rules name
            Restart(UserTypeEnum.Charged);
            ProgressBar progBar = null;
            string sBox = null;
            OnDialog<ExportConfig>(f =>
            {
                progBar = Find<ProgressBar>(f, "ProgBar");
                // 停止 pressed before (as after an earlier filter) does not cut this filter short
                Find<Button>(f, "btn_FilterSettingStop").PerformClick();
                ComboBox cmbLogic = Find<ComboBox>(f, "cmb_FilterSetting_Logic");
                cmbLogic.SelectedItem = cmbLogic.Items.Cast<TFilterLogic>().Single(t => t.Logic == FilterOperatorsEnum.Include);
                AppList.FilterCollect[0].InputControl.Text = "杭州";
                Find<Button>(f, "btn_FilterSetting_Add").PerformClick();
                sBox = ShownBox(() => Find<Button>(f, "btn_FilterSetting").PerformClick());
                f.Close();
            });
            Click(nudc, "btn_ExportConfig");

            Assert.Equal("筛选完成!!!", sBox);
            Assert.Equal(progBar.Maximum, progBar.Value);
            Assert.Equal(new[] { "嘉兴百顺装饰材料有限公司", "宁波安家门窗有限公司", "温州恒远五金厂", "湖州永安门业有限公司" }, Names(Grid("abc")).OrderBy(s => s));
            Assert.Equal(new[] { "宁波安家门窗有限公司" }, Names(Grid("dup")));
            TFilterItem etFilter = Assert.Single(quaravel.PublicLib.Config.XmlDeserialize<List<TFilterItem>>(sFilterFile));
            Assert.Equal(new object[] { "sCompanyName", FilterOperatorsEnum.Include, "杭州", false }, new object[] { etFilter.Field.Key, etFilter.Logic.Logic, etFilter.Value, etFilter.Include });
        }

        [Fact]
        public void Filter_KeepRules_KeepTheRowsThatMatchAnyOfThem_AndStayKeepRulesWhenTheDialogIsClosedAgain()
        {
            Restart(UserTypeEnum.Charged);
            OnDialog<ExportConfig>(f =>
            {
                ComboBox cmbLogic = Find<ComboBox>(f, "cmb_FilterSetting_Logic");
                cmbLogic.SelectedItem = cmbLogic.Items.Cast<TFilterLogic>().Single(t => t.Logic == FilterOperatorsEnum.Include);
                Find<RadioButton>(f, "rdo_FilterSetting_Action_Include").Checked = true;
                foreach (string sName in new[] { "杭州", "宁波" })
                {
                    AppList.FilterCollect[0].InputControl.Text = sName;
                    Find<Button>(f, "btn_FilterSetting_Add").PerformClick();
                }
                ShownBox(() => Find<Button>(f, "btn_FilterSetting").PerformClick());
                f.Close();
            });
            Click(nudc, "btn_ExportConfig");
            Assert.Equal(new[] { "宁波安家门窗有限公司", "杭州明德木业有限公司" }, Names(Grid("abc")).OrderBy(s => s));

            OnDialog<ExportConfig>(f => f.Close());
            Click(nudc, "btn_ExportConfig");
            Assert.All(quaravel.PublicLib.Config.XmlDeserialize<List<TFilterItem>>(sFilterFile), t => Assert.True(t.Include));
        }

        [Fact]
        public void RemoveDuplicates_InEveryGrid_TheStopButtonEndsIt()
        {
            Restart();
            Button btn = Find<Button>(nudc, "btn_DuplicateFilter");

            // the second click (停止过滤) comes while the first one runs
            nudc.BeginInvoke(new Action(() => btn.PerformClick()));
            Assert.Equal("过滤重复完成!!!", ShownBox(() => btn.PerformClick()));
            Assert.Equal(3, Grid("dup").dgvList.Items.Count);

            Assert.Equal("过滤重复完成!!!", ShownBox(() => btn.PerformClick()));
            Assert.Equal("过滤重复", btn.Text);
            Assert.Equal(new[] { "宁波安家门窗有限公司", "杭州明德木业有限公司" }, Names(Grid("dup")));
            Assert.Equal(5, Grid("abc").dgvList.Items.Count);
        }

        [Fact]
        public void Export_TheFormatSetInEditExportFormatWindow_ToTxtAndToExcel()
        {
            Restart();
            OnDialog<EditExportFormatWindow>(f =>
            {
                Find<Button>(f, "btn_Empty").PerformClick();
                ComboBox cmbField = Find<ComboBox>(f, "cmb_ExportField");
                foreach (string sKey in new[] { "CompanyName", "Phone" })
                {
                    cmbField.SelectedItem = cmbField.Items.Cast<TFieldItem>().Single(t => t.Key == sKey);
                    Find<Button>(f, "btn_Add").PerformClick();
                }
                Find<TextBox>(f, "txt_SplitString").Text = "|";
                Find<Button>(f, "btn_Accept").PerformClick();
            });
            Click(nudc, "btn_SetConfig");
            Assert.Equal("CompanyName,Phone", Variable.ExportCfg.ExportFormat);

            string sTxt = Path.Combine(Path.GetTempPath(), "客户综合采集" + Guid.NewGuid().ToString("N") + ".txt");
            string sXls = Path.ChangeExtension(sTxt, ".xls");
            lstFile.Add(sTxt);
            lstFile.Add(sXls);

            Assert.Equal("导出完成!!!", Export(sTxt));
            string[] arrLine = File.ReadAllLines(sTxt);
            Assert.Equal(8, arrLine.Length);
            Assert.Equal(3, arrLine.Count(s => s == "杭州明德木业有限公司|13800000001|"));

            Assert.Equal("导出完成!!!", Export(sXls));
            using (FileStream fs = File.OpenRead(sXls))
            {
                ISheet sheet = new HSSFWorkbook(fs).GetSheetAt(0);
                Assert.Equal(new[] { "公司名称", "手机" }, sheet.GetRow(0).Cells.Select(c => c.StringCellValue));
                Assert.Equal(8, sheet.LastRowNum);
                Assert.Contains(Enumerable.Range(1, 8).Select(i => sheet.GetRow(i).GetCell(0).StringCellValue + "|" + sheet.GetRow(i).GetCell(1).StringCellValue), s => s == "宁波安家门窗有限公司|13900000002");
            }
        }

        /// <summary>导出数据: the file name typed into the save dialog; returns the box shown at the end.</summary>
        private string Export(string sFile)
        {
            OnDialog<Form>(f =>
            {
                AllControls(f).OfType<ComboBox>().Single(c => c.Text.StartsWith("客户综合采集")).Text = sFile;
                AllControls(f).OfType<Button>().Single(b => b.Text == "Save").PerformClick();
            }, "DialogForm");
            return ShownBox(() => Click(nudc, "btn_Export"));
        }

        private static IEnumerable<Control> AllControls(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control child in AllControls(c))
                    yield return child;
            }
        }
    }
}
