/*
 * Runs the collection screen. Each task gets a progress control in the left panel and a result
 * grid on its own tab, and both are registered in GlobalCache under the plan id so that the
 * collection manager's callbacks can find them. On load the control builds the shared
 * CollectionManager with itself as the callback target, restores saved plans, then starts the
 * manager's caches. That order matters because the later steps all use GlobalCache.cm. New records
 * arrive through the callback methods and are appended to the matching grid. The action buttons
 * then work across every registered grid: rule filtering, duplicate removal on one column, and
 * export to text or Excel in the configured field format.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using WindowsFormsApplication1;
using WindowsFormsApplication1.UserControls;
using CollectionCore;
using CollectionCore.Cls;
using CollectionCore.Cls.Work.V1;
using CollectionCore.Cls.APP;
using CollectionCore.Cls.Help;
using CollectionInterFace.Entity.V1;
using System.Threading;
using quaravel.AppObject;
using System.Data;
using quaravel.AppMain.SubWindows;
using System.IO;
using Newtonsoft.Json;

namespace quaravel.AppMain.MainControl
{
    public partial class NewUserDataCollect : UserControl, CollectionInterFace.InterFace.V1.CollectionCallBackInterFace_V1
    {
        public delegate void daddPlan(PlanBaseEntity etPlanBase);

        public delegate void DaddPlan1(long iPlanId, PlanBaseEntity etPlanBase, int iState);

        public delegate void dgetInfo();

        /// <summary>
        /// Login user passed to every ucGridPlan and checked by CanExport before any filter rule is
        /// looked at.
        /// </summary>
        private quaravel.PublicLib.UserCenter.TUserInfo m_LoginUser;

        /// <summary>
        /// Stop flag read by FilterSetting after each record is judged; while it is true, each grid
        /// checks only one record and keeps all the rest. FilterSetting clears it when it starts.
        /// </summary>
        public static bool IsFilter = false;
        public delegate void DExportProgressBar(int Max, int Value);
        /// <summary>
        /// Progress sink that FilterSetting calls as (total, done) for each grid. It must be
        /// assigned before filtering starts: the first call comes before any grid is cleared, and a
        /// throw there ends the whole run in the catch.
        /// </summary>
        public static DExportProgressBar ExportProgressBar = null;
        /// <summary>
        /// Publishes tcPlan through GlobalCache and subscribes FilterSetting to the ExportConfig
        /// setting event, so filtering over all grids runs whenever that event is raised.
        /// </summary>
        public NewUserDataCollect(quaravel.PublicLib.UserCenter.TUserInfo LoginUser)
        {
            m_LoginUser = LoginUser;
            InitializeComponent();
            GlobalCache.tcPlan = this.tcPlan;
            ExportConfig.EventCollectSetting += new ExportConfig.DelegateCollectSetting(FilterSetting);
        }

        /// <summary>
        /// Stop flag for btn_DuplicateFilter_Click; a second click sets it while the first click's
        /// loop is still pumping messages through Application.DoEvents.
        /// </summary>
        private bool IsDuplicate = false;

        /// <summary>
        /// Filters every task grid against the rules stored in Data\ExportConfig.txt under the
        /// application folder. For each grid it copies every row's Tag into a CompanyInfo, asks
        /// CanExport about each copy, then clears the grid and re-adds only the survivors through
        /// AddInfo. Any exception is only written to the console, and the completion box is then
        /// not shown.
        /// </summary>
        public void FilterSetting()
        {
            try
            {
                IsFilter = false;
                foreach (KeyValuePair<long, ucGridPlan> item in GlobalCache.htGrid)
                {
                    int index = 0;
                    List<CompanyInfo> listCompanyInfo = new List<CompanyInfo>();
                    foreach (ListViewItem ListViewItemItem in item.Value.dgvList.Items)
                    {
                        // The serialize-then-deserialize round trip yields a fresh CompanyInfo
                        // from whatever object the Tag holds, carrying over the properties whose
                        // JSON names match.
                        CompanyInfo tmpCompanyInfo = (CompanyInfo)JsonConvert.DeserializeObject(JsonConvert.SerializeObject(ListViewItemItem.Tag), typeof(CompanyInfo));

                        listCompanyInfo.Add(tmpCompanyInfo);

                    }

                    ExportProgressBar(listCompanyInfo.Count, index);
                    List<CompanyInfo> listRemoveCompanyInfo = new List<CompanyInfo>();

                    // A null or empty rule list makes CanExport keep every record, once the
                    // user-type check has passed.
                    List<TFilterItem> FilterList = quaravel.PublicLib.Config.XmlDeserialize<List<TFilterItem>>(Application.StartupPath + @"\Data\ExportConfig.txt", Encoding.UTF8);

                    foreach (CompanyInfo FilterCompanyInfo in listCompanyInfo)
                    {
                        if (!CanExport(m_LoginUser, FilterCompanyInfo, FilterList))
                        {
                            listRemoveCompanyInfo.Add(FilterCompanyInfo);
                        }
                        // The stop check comes after the verdict, so the record just judged keeps
                        // its verdict and every later record in this grid stays in. The outer loop
                        // still moves on to the next grid.
                        if (IsFilter)
                        {
                            break;
                        }
                        index++;
                        ExportProgressBar(listCompanyInfo.Count, index);
                    }
                    // Sets the bar to full even when the loop stopped early.
                    ExportProgressBar(listCompanyInfo.Count, listCompanyInfo.Count);

                    // The removal list holds the very instances taken from listCompanyInfo, so
                    // Except leaves out the rejected records and yields the rest in their original
                    // order.
                    List<CompanyInfo> lstFilterCompanyInfo = listCompanyInfo.Except(listRemoveCompanyInfo).ToList<CompanyInfo>();


                    listRemoveCompanyInfo.Clear();

                    // The grid is emptied and rebuilt, so every remaining row is recreated by
                    // AddInfo from the deserialized copy.
                    item.Value.dgvList.Items.Clear();
                    foreach (CompanyInfo ci in lstFilterCompanyInfo)
                    {
                        item.Value.AddInfo(ci);
                    }
                }
                quaravel.PublicLib.MsgBox.ShowInfoBox("筛选完成!!!");
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                MessageBox.Show("筛选失败!!!");
            }
        }

        /// <summary>
        /// Decides whether one record survives filtering, where true keeps it. Include rules are
        /// tried first, and any match keeps the record. Exclude rules are tried next, and any match
        /// rejects it. A record that matches neither kind is kept. Any exception, such as a field
        /// value that will not parse, is swallowed and also keeps the record.
        /// </summary>
        internal static bool CanExport(quaravel.PublicLib.UserCenter.TUserInfo m_LoginUser, CompanyInfo Data, List<TFilterItem> FilterList)
        {
            // Non-premium users get false for every record, so FilterSetting removes all of their
            // rows.
            if (m_LoginUser.UserType != quaravel.PublicLib.UserCenter.UserTypeEnum.高级版)
            {
                return false;
            }
            if (FilterList == null || FilterList.Count < 1) return true;
            try
            {
                List<TFilterItem> Includelist = FilterList.FindAll(t => t.Include == true);
                List<TFilterItem> Notincludelist = FilterList.FindAll(t => t.Include == false);
                foreach (TFilterItem item in Includelist)
                {
                    // The field's DataType picks the parser. Values are read as strings and
                    // parsed, so an unparsable field value throws and ends evaluation with the
                    // record dropped.
                    switch (item.Field.DataType)
                    {
                        case FilterDataTypeEnum.Bool:
                            // The rule matches when the parsed field equals the rule's choice: the
                            // True operator wants a true field, and any other operator wants a
                            // false one.
                            if (bool.Parse(Data.GetValue<string>(item.Field.Key)) == (item.Logic.Logic == FilterOperatorsEnum.True))
                                return true;
                            break;
                        case FilterDataTypeEnum.DateTime:
                            DateTime value1 =DateTime.Parse(Data.GetValue<string>(item.Field.Key));
                            // The rule value sits on the left of each comparison, so Less matches
                            // when the record's time is earlier than the rule's, and Greater when
                            // it is later.
                            switch (item.Logic.Logic)
                            {
                                case FilterOperatorsEnum.Equal:
                                    if (DateTime.Parse(item.Value.ToString()) == value1)
                                        return true;
                                    break;
                                case FilterOperatorsEnum.NotEqual:
                                    if (DateTime.Parse(item.Value.ToString()) != value1)
                                        return true;
                                    break;
                                case FilterOperatorsEnum.Less:
                                    if (DateTime.Parse(item.Value.ToString()) > value1)
                                        return true;
                                    break;
                                case FilterOperatorsEnum.Greater:
                                    if (DateTime.Parse(item.Value.ToString()) < value1)
                                        return true;
                                    break;
                                case FilterOperatorsEnum.LessOrEqual:
                                    if (DateTime.Parse(item.Value.ToString()) >= value1)
                                        return true;
                                    break;
                                case FilterOperatorsEnum.GreaterOrEqual:
                                    if (DateTime.Parse(item.Value.ToString()) <= value1)
                                        return true;
                                    break;
                            }
                            break;
                        case FilterDataTypeEnum.Int:
                            // Worked example: a Greater rule with value 10 and a record value of
                            // 12 gives 10 < 12, so the record is kept. A record value of 10 fails
                            // Greater but passes GreaterOrEqual.
                            int value = int.Parse(Data.GetValue<string>(item.Field.Key));
                            switch (item.Logic.Logic)
                            {
                                case FilterOperatorsEnum.Equal:
                                    if (int.Parse(item.Value.ToString()) == value)
                                        return true;
                                    break;
                                case FilterOperatorsEnum.NotEqual:
                                    if (int.Parse(item.Value.ToString()) != value)
                                        return true;
                                    break;
                                case FilterOperatorsEnum.Greater:
                                    if (int.Parse(item.Value.ToString()) < value)
                                        return true;
                                    break;
                                case FilterOperatorsEnum.Less:
                                    if (int.Parse(item.Value.ToString()) > value)
                                        return true;
                                    break;
                                case FilterOperatorsEnum.GreaterOrEqual:
                                    if (int.Parse(item.Value.ToString()) <= value)
                                        return true;
                                    break;
                                case FilterOperatorsEnum.LessOrEqual:
                                    if (int.Parse(item.Value.ToString()) >= value)
                                        return true;
                                    break;
                            }
                            break;
                        case FilterDataTypeEnum.String:
                            // All string operators are case-sensitive. A null field value makes
                            // StartsWith, EndsWith or Contains throw, and a rule value that is not
                            // a string fails the cast; both end in the catch with the record dropped.
                            string value3 = Data.GetValue<string>(item.Field.Key);
                            switch (item.Logic.Logic)
                            {
                                case FilterOperatorsEnum.Equal:
                                    if ((string)item.Value == value3)
                                        return true;
                                    break;
                                case FilterOperatorsEnum.NotEqual:
                                    if ((string)item.Value != value3)
                                        return true;
                                    break;
                                case FilterOperatorsEnum.StartWith:
                                    if (value3.StartsWith((string)item.Value))
                                        return true;
                                    break;
                                case FilterOperatorsEnum.EndWith:
                                    if (value3.EndsWith((string)item.Value))
                                        return true;
                                    break;
                                case FilterOperatorsEnum.Include:
                                    if (value3.Contains((string)item.Value))
                                        return true;
                                    break;
                                case FilterOperatorsEnum.NotInclude:
                                    if (!value3.Contains((string)item.Value))
                                        return true;
                                    break;
                            }
                            // Like the other types, a String include rule that does not match
                            // falls through to the next rule. Example: with include rules [String
                            // Include "Ltd", Int Greater 10], a name without "Ltd" passes when the
                            // Int field is 12.
                            break;
                    }
                }
                // Include rules given and none matched: the record is dropped.
                if (Includelist.Count > 0) return false;
                // Reached only when there is no include rule.
                foreach (TFilterItem item in Notincludelist)
                {
                    switch (item.Field.DataType)
                    {
                        case FilterDataTypeEnum.Bool:
                            // Unlike the include pass, this Bool field is read directly as bool
                            // rather than parsed from a string.
                            if (Data.GetValue<bool>(item.Field.Key) == (item.Logic.Logic == FilterOperatorsEnum.True))
                            {
                                return false;
                            }
                            break;
                        case FilterDataTypeEnum.DateTime:
                            DateTime value1 = DateTime.Parse(Data.GetValue<string>(item.Field.Key));
                            switch (item.Logic.Logic)
                            {
                                case FilterOperatorsEnum.Equal:
                                    if (DateTime.Parse(item.Value.ToString()) == value1)
                                        return false;
                                    break;
                                case FilterOperatorsEnum.NotEqual:
                                    if (DateTime.Parse(item.Value.ToString()) != value1)
                                        return false;
                                    break;
                                case FilterOperatorsEnum.Less:
                                    if (DateTime.Parse(item.Value.ToString()) > value1)
                                        return false;
                                    break;
                                case FilterOperatorsEnum.Greater:
                                    if (DateTime.Parse(item.Value.ToString()) < value1)
                                        return false;
                                    break;
                                case FilterOperatorsEnum.LessOrEqual:
                                    if (DateTime.Parse(item.Value.ToString()) >= value1)
                                        return false;
                                    break;
                                case FilterOperatorsEnum.GreaterOrEqual:
                                    if (DateTime.Parse(item.Value.ToString()) <= value1)
                                        return false;
                                    break;
                            }
                            break;
                        case FilterDataTypeEnum.Int:
                            int value = int.Parse(Data.GetValue<string>(item.Field.Key));
                            switch (item.Logic.Logic)
                            {
                                case FilterOperatorsEnum.Equal:
                                    if (int.Parse(item.Value.ToString()) == value)
                                        return false;
                                    break;
                                case FilterOperatorsEnum.NotEqual:
                                    if (int.Parse(item.Value.ToString()) != value)
                                        return false;
                                    break;
                                case FilterOperatorsEnum.Greater:
                                    if (int.Parse(item.Value.ToString()) < value)
                                        return false;
                                    break;
                                case FilterOperatorsEnum.Less:
                                    if (int.Parse(item.Value.ToString()) > value)
                                        return false;
                                    break;
                                case FilterOperatorsEnum.GreaterOrEqual:
                                    if (int.Parse(item.Value.ToString()) <= value)
                                        return false;
                                    break;
                                case FilterOperatorsEnum.LessOrEqual:
                                    if (int.Parse(item.Value.ToString()) >= value)
                                        return false;
                                    break;
                            }
                            break;
                        case FilterDataTypeEnum.String:
                            string value3 = Data.GetValue<string>(item.Field.Key);
                            switch (item.Logic.Logic)
                            {
                                case FilterOperatorsEnum.Equal:
                                    if ((string)item.Value == value3)
                                        return false;
                                    break;
                                case FilterOperatorsEnum.NotEqual:
                                    if ((string)item.Value != value3)
                                        return false;
                                    break;
                                case FilterOperatorsEnum.StartWith:
                                    if (value3.StartsWith((string)item.Value))
                                        return false;
                                    break;
                                case FilterOperatorsEnum.EndWith:
                                    if (value3.EndsWith((string)item.Value))
                                        return false;
                                    break;
                                case FilterOperatorsEnum.Include:
                                    if (value3.Contains((string)item.Value))
                                        return false;
                                    break;
                                case FilterOperatorsEnum.NotInclude:
                                    if (!value3.Contains((string)item.Value))
                                        return false;
                                    break;
                            }
                            break;
                    }
                }
            }
            catch
            {
                return false;
            }
            // Reached when there is no include rule and no exclude rule matched.
            return true;
        }

        #region ==========================开始采集提交任务==========================

        /// <summary>
        /// Opens the plan picker and, on OK, creates and shows each chosen plan through addPlan.
        /// Invoke called on the UI thread runs the lambda synchronously, so the captured i is read
        /// before it is incremented. The 300 ms sleeps block the UI between plans. An exception
        /// silently abandons the remaining plans.
        /// </summary>
        private void btnPlanAdd_Click(object sender, EventArgs e)
        {
            try
            {
                FrmPlanSelect fp = new FrmPlanSelect();
                if (fp.ShowDialog() == DialogResult.OK)
                {
                    int i = 0;

                    while (i < fp.lstPlanBaseEntity.Count)
                    {
                        this.Invoke(new Action(() =>
                            {
                                addPlan(fp.lstPlanBaseEntity[i]);
                            }));
                        Thread.Sleep(300);
                        i++;
                    }
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Builds the CollectionManager that all plans share and stores it in GlobalCache.cm. This
        /// control is its callback target, so record and progress events come back through the
        /// interface methods below. An exception leaves GlobalCache.cm as it was.
        /// </summary>
        private void getInfo()
        {
            try
            {
                CollectionConfiguration configTest = new CollectionConfiguration();
                configTest.callback = this;//监听委托
                configTest.dataWorkMode = CollectionInterFace.Enum.DataWorkMode.单线程;
                configTest.iCollectionMaxCount = -1;//模式一下任何模式 无效
                configTest.isDebug = false;
                

                // Example: a stored value of "8" allows 8 automatic plans, while a blank or
                // whitespace value falls back to 5. A non-numeric value makes Convert.ToInt32
                // throw, and no manager is created.
                string iMaxCount = AntiCrack.DicSoftData["AutoMaxPlanCount"].ToString();
                if (!string.IsNullOrWhiteSpace(iMaxCount))
                    configTest.iAutoMaxPlanCount = Convert.ToInt32(iMaxCount);
                else
                    configTest.iAutoMaxPlanCount = 5;

                configTest.isUpdateData = true;
                configTest.isForceTimeSpanStop = false;
                if (configTest != null)
                {
                    GlobalCache.cm = new CollectionManager(configTest);//管理方法接口 上面配置信息更新必须重新创建 
                }

            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// New plan: the manager assigns the id, and state 0 skips the recovery step in the
        /// overload below.
        /// </summary>
        private void addPlan(PlanBaseEntity etPlanBase)
        {
            try
            {
                long iPlanId = GlobalCache.cm.CreatePlan(etPlanBase);
                addPlan(iPlanId, etPlanBase, 0);
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Creates the two controls for one plan and registers them under its id. A ucPlan row is
        /// docked in plPlan, and a ucGridPlan fills a new tab page whose TabItem is named by the
        /// id. The ucPlan gets references to that tab (selectTab) and grid (plWork) before its init
        /// runs.
        /// </summary>
        private void addPlan(long iPlanId, PlanBaseEntity etPlanBase, int iState)
        {
            try
            {
                // GlobalCache.iPlanId always ends up holding the id of the most recently added
                // plan, whether new or restored.
                GlobalCache.iPlanId = iPlanId;
                ucPlan ucPlanMain = new ucPlan();
                ucPlanMain.etPlanBase = etPlanBase;
                ucPlanMain.iPlanId = iPlanId;
                ucPlanMain.Dock = DockStyle.Top;
                plPlan.Controls.Add(ucPlanMain);

                DevComponents.DotNetBar.TabControlPanel pTabPage = new DevComponents.DotNetBar.TabControlPanel();
                ucGridPlan ucGridPlanMain = new ucGridPlan(this.m_LoginUser,iPlanId);
                Thread.Sleep(200);
                DevComponents.DotNetBar.TabItem a = new DevComponents.DotNetBar.TabItem(components);
                a.Name = Convert.ToString(iPlanId);
                ucPlanMain.selectTab = a;
                pTabPage.Controls.Add(ucGridPlanMain);
                a.AttachedControl = pTabPage;

                a.Text = "tabItemPanel";
                tcPlan.Tabs.Add(a);
                this.tcPlan.Controls.Add(pTabPage);
                pTabPage.Dock = DockStyle.Fill;
                ucGridPlanMain.Dock = DockStyle.Fill;
                pTabPage.SuspendLayout();
                pTabPage.ResumeLayout(false);
                this.tcPlan.SelectedTab = a;
                ucPlanMain.plWork = ucGridPlanMain;
                ucPlanMain.init();

                // Both dictionaries are keyed by plan id; the callbacks and the filter, duplicate
                // and export handlers find a plan's controls only through them.
                GlobalCache.htGrid.Add(iPlanId, ucGridPlanMain);
                Thread.Sleep(200);
                GlobalCache.htPlan.Add(iPlanId, ucPlanMain);
                pTabPage.Refresh();
                // State 1 marks a plan restored by GetDate. The manager is asked to recover it
                // before its collection entity is fetched.
                if (iState == 1)
                {
                    GlobalCache.cm.CreateRecoverPlan(iPlanId, etPlanBase);
                }
                // Any exception in this method is swallowed, so a failure partway through leaves
                // whatever controls were already added.
                CollectionPlanEntity etPlanCollection = GlobalCache.cm.getCollectionPlanEntiyByPlanId(iPlanId);//获取采集信息
                ucPlanMain.etPlanCollection = etPlanCollection;
                return;

            }
            catch (Exception ex)
            {

            }
        }

        #endregion

        /// <summary>
        /// Runs startup in a fixed order on the UI thread. Invoke creates cmguize synchronously.
        /// The BeginInvoke calls queue getInfo, GetDate, AutoCacheStart and tmCacheStart, which run
        /// in that order only after Load returns, so GlobalCache.cm exists before the restore and
        /// cache steps use it. The sleeps here only lengthen Load itself.
        /// </summary>
        private void NewUserDataCollect_Load(object sender, EventArgs e)
        {
            try
            {
                this.Invoke(new Action(() =>
                      {
                          GlobalCache.cmguize = new CollectionManager();
                          Thread.Sleep(100);
                      }));
                this.BeginInvoke(new Action(() =>
                    {
                        getInfo();
                    }));
                Thread.Sleep(200);
                this.BeginInvoke(new Action(() =>
                {
                    GetDate();
                }));
                Thread.Sleep(200);
                this.BeginInvoke(new Action(() =>
                {
                    GlobalCache.cm.AutoCacheStart();
                }));
                Thread.Sleep(200);
                this.BeginInvoke(new Action(() =>
                 {
                     // This sleep runs on the UI thread after the earlier queued steps have
                     // finished.
                     Thread.Sleep(500);
                     GlobalCache.cm.tmCacheStart();
                 }));
            }
            catch (Exception ex)
            {
                // Only errors raised in Load itself or in the synchronous Invoke reach this
                // handler. The queued steps run later, outside this try.
                MessageBox.Show("loadxinx1:" + ex.ToString());
            }
        }

        /// <summary>
        /// Restores saved plans. readPlanConfig maps each plan id to a file path, the manager
        /// reloads the plan from that file, and addPlan recreates its controls with state 1. A plan
        /// that cannot be loaded is skipped.
        /// </summary>
        private void GetDate()
        {
            Dictionary<long, string> htPlanFilePath = PlanHelper.readPlanConfig();
            if (htPlanFilePath != null)
            {
                foreach (KeyValuePair<long, string> item in htPlanFilePath)
                {
                    long iPlanIdIndex = item.Key;
                    string strFilePath = item.Value;
                    PlanBaseEntity etPlanBaseIndex = GlobalCache.cm.GetPlanBaseByDB(iPlanIdIndex, strFilePath);
                    if (etPlanBaseIndex == null)
                    {
                        continue;
                    }
                    Thread.Sleep(200); 
                    addPlan(iPlanIdIndex, etPlanBaseIndex, 1);
                    Thread.Sleep(200);
                }
            }
        }

        /// <summary>
        /// Opens the filter settings dialog. Its setting event is wired to FilterSetting in the
        /// constructor, which is how rule filtering starts.
        /// </summary>
        private void btn_ExportConfig_Click(object sender, EventArgs e)
        {
            ExportConfig frm = new ExportConfig(false, "2");
            frm.ShowDialog();
        }

        private void btn_SetConfig_Click(object sender, EventArgs e)
        {
            using (EditExportFormatWindow frm = new EditExportFormatWindow(false))
            {
                frm.ShowDialog();
            }
        }
        
        /// <summary>
        /// The default file name is a fixed prefix plus today's date in year-month-day form. A
        /// ".txt" extension selects OutPutTxt; any other extension, including the dialog's .xls
        /// choice, goes to OutPutCsv. The comparison is case-sensitive, so ".TXT" also goes to
        /// OutPutCsv.
        /// </summary>
        private void btn_Export_Click(object sender, EventArgs e)
        {
            saveUserName.FileName = "客户综合采集" + System.DateTime.Now.ToString("yyyy年MM月dd日");
            if (this.saveUserName.ShowDialog() == DialogResult.OK)
            {
                if (Path.GetExtension(this.saveUserName.FileName) == ".txt")
                {
                    OutPutTxt();
                }
                else
                {
                    OutPutCsv(); 
                }
            }
            else
            {
                quaravel.PublicLib.MsgBox.ShowInfoBox("您还没有采集数据!!!");
            }
        }

        /// <summary>
        /// Writes one UTF-8 line per row of every task grid, replacing any file of that name.
        /// </summary>
        public void OutPutTxt()
        {
            try
            {
                File.Delete(saveUserName.FileName);
                // Maps the user-facing tokens in the export format onto entity property names.
                // Example: "CompanyName|Phone|Email" becomes "sCompanyName|sMobile|sEmail". QQ has
                // no mapping, so that field is written only when the format string itself contains
                // "sQQ".
                string ExportFormatInfo = quaravel.AppObject.Variable.ExportCfg.ExportFormat.Replace("CompanyName", "sCompanyName").Replace("Contact", "sLinkMan").Replace("Phone", "sMobile")
                    .Replace("Tel", "sTel").Replace("Email", "sEmail").Replace("Fax", "sFax").Replace("Address", "sAddress").Replace("Zip", "sZipCode").Replace("BusinessScope", "sProduct");
                foreach (KeyValuePair<long, ucGridPlan> item in GlobalCache.htGrid)
                {
                    foreach (ListViewItem ListViewItemItem in item.Value.dgvList.Items)
                    {
                        CompanyInfoEntity etCompanyInfo = (CompanyInfoEntity)ListViewItemItem.Tag;
                        string currExportInfo = "";

                        // Fields are written in this fixed order whatever their order in the
                        // format, each followed by SplitString. An empty field adds nothing, not
                        // even its separator. With SplitString ",", a record with name "A", no
                        // contact and mobile "139" yields "A,139,", so a given column position can
                        // hold different fields on different lines.
                        if (ExportFormatInfo.Contains("sCompanyName") && !String.IsNullOrEmpty(etCompanyInfo.sCompanyName)) currExportInfo = currExportInfo + etCompanyInfo.sCompanyName + quaravel.AppObject.Variable.ExportCfg.SplitString;
                        if (ExportFormatInfo.Contains("sLinkMan") && !String.IsNullOrEmpty(etCompanyInfo.sLinkMan)) currExportInfo = currExportInfo + etCompanyInfo.sLinkMan + quaravel.AppObject.Variable.ExportCfg.SplitString;
                        if (ExportFormatInfo.Contains("sMobile") && !String.IsNullOrEmpty(etCompanyInfo.sMobile)) currExportInfo = currExportInfo + etCompanyInfo.sMobile + quaravel.AppObject.Variable.ExportCfg.SplitString;
                        if (ExportFormatInfo.Contains("sTel") && !String.IsNullOrEmpty(etCompanyInfo.sTel)) currExportInfo = currExportInfo + etCompanyInfo.sTel + quaravel.AppObject.Variable.ExportCfg.SplitString;
                        if (ExportFormatInfo.Contains("sEmail") && !String.IsNullOrEmpty(etCompanyInfo.sEmail)) currExportInfo = currExportInfo + etCompanyInfo.sEmail + quaravel.AppObject.Variable.ExportCfg.SplitString;
                        if (ExportFormatInfo.Contains("sFax") && !String.IsNullOrEmpty(etCompanyInfo.sFax)) currExportInfo = currExportInfo + etCompanyInfo.sFax + quaravel.AppObject.Variable.ExportCfg.SplitString;
                        if (ExportFormatInfo.Contains("sAddress") && !String.IsNullOrEmpty(etCompanyInfo.sAddress)) currExportInfo = currExportInfo + etCompanyInfo.sAddress + quaravel.AppObject.Variable.ExportCfg.SplitString;
                        if (ExportFormatInfo.Contains("sQQ") && !String.IsNullOrEmpty(etCompanyInfo.sQQ)) currExportInfo = currExportInfo + etCompanyInfo.sQQ + quaravel.AppObject.Variable.ExportCfg.SplitString;
                        if (ExportFormatInfo.Contains("sZipCode") && !String.IsNullOrEmpty(etCompanyInfo.sZipCode)) currExportInfo = currExportInfo + etCompanyInfo.sZipCode + quaravel.AppObject.Variable.ExportCfg.SplitString;
                        if (ExportFormatInfo.Contains("sProduct") && !String.IsNullOrEmpty(etCompanyInfo.sProduct)) currExportInfo = currExportInfo + etCompanyInfo.sProduct + quaravel.AppObject.Variable.ExportCfg.SplitString;

                        // A row with no selected, non-empty field writes no line at all.
                        if (!String.IsNullOrEmpty(currExportInfo))
                        {
                            File.AppendAllText(saveUserName.FileName, currExportInfo + "\r\n", Encoding.UTF8);
                        }
                    }
                }
                quaravel.PublicLib.MsgBox.ShowInfoBox("导出完成!!!");
            }
            catch (Exception ex)
            {
                // Errors are logged to the console and the user sees a failure message. Lines already
                // appended stay in the file.
                Console.WriteLine(ex.Message);
                quaravel.PublicLib.MsgBox.ShowInfoBox("导出失败!!!");
            }
        }

        /// <summary>
        /// Gathers every row's entity from all grids into one DataTable through
        /// GlobalCache.ToDataTable. It keeps only the columns named in the export format, gives
        /// them Chinese headers, and saves through up to three Excel writers tried in turn.
        /// </summary>
        public void OutPutCsv()
        {
            DataTable result_Filter = null;
            try
            {
                string ExportFormatInfo = quaravel.AppObject.Variable.ExportCfg.ExportFormat.Replace("CompanyName", "sCompanyName").Replace("Contact", "sLinkMan").Replace("Phone", "sMobile")
                    .Replace("Tel", "sTel").Replace("Email", "sEmail").Replace("Fax", "sFax").Replace("Address", "sAddress").Replace("Zip", "sZipCode").Replace("BusinessScope", "sProduct");
                List<CompanyInfoEntity> lstResult = new List<CompanyInfoEntity>();
                foreach (KeyValuePair<long, ucGridPlan> item in GlobalCache.htGrid)
                {
                    foreach (ListViewItem ListViewItemItem in item.Value.dgvList.Items)
                    {
                        CompanyInfoEntity etCompanyInfo = (CompanyInfoEntity)ListViewItemItem.Tag;
                        lstResult.Add(etCompanyInfo);
                    }
                }

                result_Filter = GlobalCache.ToDataTable<CompanyInfoEntity>(lstResult);
                // Walks the columns backwards so that removing column m does not shift the columns
                // still to be visited.
                for (int m = result_Filter.Columns.Count - 1; m >= 0; m--)
                {
                    string ColumnsName = result_Filter.Columns[m].ColumnName;

                    // A column is kept when its name occurs anywhere in the mapped format string
                    // as a substring, not only as a whole token.
                    if (!ExportFormatInfo.Contains(ColumnsName))
                    {
                        result_Filter.Columns.Remove(ColumnsName);
                    }
                    else
                    {
                        if (result_Filter.Columns[m].ColumnName == "sCompanyName")
                        {
                            result_Filter.Columns[m].ColumnName = "公司名称";

                        }
                        else if (result_Filter.Columns[m].ColumnName == "sLinkMan")
                        {
                            result_Filter.Columns[m].ColumnName = "联系人";
                        }
                        else if (result_Filter.Columns[m].ColumnName == "sMobile")
                        {
                            result_Filter.Columns[m].ColumnName = "手机";
                        }
                        else if (result_Filter.Columns[m].ColumnName == "sTel")
                        {
                            result_Filter.Columns[m].ColumnName = "电话";
                        }
                        else if (result_Filter.Columns[m].ColumnName == "sEmail")
                        {
                            result_Filter.Columns[m].ColumnName = "邮箱";
                        }
                        else if (result_Filter.Columns[m].ColumnName == "sFax")
                        {
                            result_Filter.Columns[m].ColumnName = "传真";
                        }
                        else if (result_Filter.Columns[m].ColumnName == "sAddress")
                        {
                            result_Filter.Columns[m].ColumnName = "地址";
                        }
                        else if (result_Filter.Columns[m].ColumnName == "sQQ")
                        {
                            result_Filter.Columns[m].ColumnName = "QQ";
                        }
                        else if (result_Filter.Columns[m].ColumnName == "sZipCode")
                        {
                            result_Filter.Columns[m].ColumnName = "邮编";
                        }
                        else if (result_Filter.Columns[m].ColumnName == "sProduct")
                        {
                            result_Filter.Columns[m].ColumnName = "经营范围";
                        }
                    }
                }

                // The writers are tried in order, and the first to return true ends the chain. The
                // failure message shows only when all three return false.
                if (quaravel.PublicLib.ExelTool.OutputToExcel2(result_Filter, this.saveUserName.FileName))
                {
                    MessageBox.Show("导出完成!!!");
                }
                else if (quaravel.PublicLib.ExelTool.OutputToExcel(result_Filter, this.saveUserName.FileName))
                {
                    MessageBox.Show("导出完成!!!");
                }
                else if (quaravel.PublicLib.ExelTool.OutputExportToExcel(result_Filter, this.saveUserName.FileName))
                {
                    MessageBox.Show("导出完成!!!");
                }
                else
                {
                    MessageBox.Show("导出失败!!!");
                }
            }
            catch (Exception ex)
            {
                // If anything above threw, the first writer is skipped and the other two are tried
                // with result_Filter. That table is still null when the throw came before
                // ToDataTable returned.
                if (quaravel.PublicLib.ExelTool.OutputToExcel(result_Filter, this.saveUserName.FileName))
                {
                    MessageBox.Show("导出完成!!!");
                }
                else if (quaravel.PublicLib.ExelTool.OutputExportToExcel(result_Filter, this.saveUserName.FileName))
                {
                    MessageBox.Show("导出完成!!!");
                }
                else
                {
                    MessageBox.Show("异常，导出失败!!!");
                }
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// The button serves as both start and stop, chosen by its current text. Starting removes,
        /// in every grid, each row whose third subitem text equals that of an earlier row, keeping
        /// the first. Example: with texts A, B, A, A, at i = 0 the row at j = 2 is removed, j steps
        /// back, and the next A, now at index 2, is removed too, leaving A, B.
        /// </summary>
        private void btn_DuplicateFilter_Click(object sender, EventArgs e)
        {
            if (this.btn_DuplicateFilter.Text == "过滤重复")
            {
                IsDuplicate = false;
                this.btn_DuplicateFilter.Text = "停止过滤";
                foreach (var item in GlobalCache.htGrid)
                {
                    if (item.Value.dgvList != null && item.Value.dgvList.Items.Count > 0)
                    {
                        for (int i = 0; i < item.Value.dgvList.Items.Count; i++)
                        {
                            for (int j = i + 1; j < item.Value.dgvList.Items.Count; j++)
                            {
                                if (item.Value.dgvList.Items[i].SubItems[2].Text == item.Value.dgvList.Items[j].SubItems[2].Text)
                                {
                                    item.Value.dgvList.Items[j].Remove();
                                    // Removing a row shifts the later rows up by one, so j is
                                    // stepped back to recheck the same index.
                                    j--;
                                }
                            }
                            // Pumping messages here lets a second click run the else branch. Once
                            // IsDuplicate is set, the current grid stops after its current row,
                            // and each later grid checks only its first row before stopping.
                            Application.DoEvents();
                            if (IsDuplicate)
                                break;
                        }
                        Application.DoEvents();
                    }
                    Application.DoEvents();
                }

                // Resets the text and shows the completion box even after a stop.
                this.btn_DuplicateFilter.Text = "过滤重复";

                quaravel.PublicLib.MsgBox.ShowInfoBox("过滤重复完成!!!");
            }
            else
            {
                // Only sets the flag; the running loop sees it at its next check.
                IsDuplicate = true;
                this.btn_DuplicateFilter.Text = "过滤重复";
            }
        }



        #region CollectionInterFace.InterFace.V1.CollectionCallBackInterFace_V1 成员

        //添加采集公司信息
        void CollectionInterFace.InterFace.V1.CollectionCallBackInterFace_V1.AddCompanyInfo(CompanyInfoEntity etCompanyInfo)
        {
            try
            {
                // Appends the record to its plan's grid and refreshes that plan's counters. If the
                // plan id is absent from htGrid or htPlan, the lookup throws and the empty catch
                // drops the record.
                GlobalCache.htGrid[etCompanyInfo.iPlanId].AddInfo(etCompanyInfo);
                CollectionPlanEntity etPlan = GlobalCache.cm.getCollectionPlanEntiyByPlanId(etCompanyInfo.iPlanId);//获取采集信息
                GlobalCache.htPlan[etCompanyInfo.iPlanId].setNumber(); //设置数量
            }
            catch
            { }
        }
        //添加索引进度
        void CollectionInterFace.InterFace.V1.CollectionCallBackInterFace_V1.AddSearchInfo(long iPlanId)
        {
            try
            {
                CollectionPlanEntity etPlan = GlobalCache.cm.getCollectionPlanEntiyByPlanId(iPlanId);//获取采集信息
                // Refreshes the plan's counters; an unknown plan id is ignored by the catch.
                GlobalCache.htPlan[iPlanId].setNumber(); //设置数量
            }
            catch
            { }
        }

        /// <summary>
        /// Does nothing. Counters are refreshed through setNumber in the other callbacks.
        /// </summary>
        void CollectionInterFace.InterFace.V1.CollectionCallBackInterFace_V1.CallBackCompanyCount(int iCount, long iPlanId)
        {
        }
        //采集完成
        void CollectionInterFace.InterFace.V1.CollectionCallBackInterFace_V1.CollectionComplete(CollectionPlanEntity etCollectionPlan)
        {
            try
            {
                // On completion the plan's start and pause buttons are disabled before setComplete
                // runs. An unknown plan id is ignored by the catch.
                CollectionPlanEntity etPlan = GlobalCache.cm.getCollectionPlanEntiyByPlanId(etCollectionPlan.iPlanId);//获取采集信息
                GlobalCache.htPlan[etCollectionPlan.iPlanId].setNumber(); //设置数量
                GlobalCache.htPlan[etCollectionPlan.iPlanId].btnStart.Enabled = false;//停用开始
                GlobalCache.htPlan[etCollectionPlan.iPlanId].btnPause.Enabled = false;//停用暂停

                GlobalCache.htPlan[etCollectionPlan.iPlanId].setComplete();//完成
            }
            catch
            { }


        }
        //控制台消息
        void CollectionInterFace.InterFace.V1.CollectionCallBackInterFace_V1.ConsoleLog(MessageEntity etMessage)
        {
        }
        // ip错误 防止死循环
        void CollectionInterFace.InterFace.V1.CollectionCallBackInterFace_V1.ErrorProxy(CollectionPlanEntity etCollectionPlan)
        {
        }
        //初始化完成 
        void CollectionInterFace.InterFace.V1.CollectionCallBackInterFace_V1.InitOk(CollectionPlanEntity etCollectionPlan)
        {
            try
            {
                ucPlan ucPlanTemp;
                // Plans without a registered ucPlan are skipped without raising an exception.
                if (GlobalCache.htPlan.TryGetValue(etCollectionPlan.iPlanId, out ucPlanTemp))
                {
                    GlobalCache.htPlan[etCollectionPlan.iPlanId].setNumber(); //设置数量
                }
            }
            catch (Exception ex)
            {

            }
        }
        //远程代理ip不足报警
        void CollectionInterFace.InterFace.V1.CollectionCallBackInterFace_V1.InputProxy(CollectionPlanEntity etCollectionPlan)
        {
        }

        //动态替换代理ip
        void CollectionInterFace.InterFace.V1.CollectionCallBackInterFace_V1.ReplaceIp(CollectionPlanEntity etCollectionPlan)
        {
        }
        //搜索完成
        void CollectionInterFace.InterFace.V1.CollectionCallBackInterFace_V1.SearchOk(CollectionPlanEntity etCollectionPlan)
        {
            try
            {
                ucPlan ucPlanTemp;
                if (GlobalCache.htPlan.TryGetValue(etCollectionPlan.iPlanId, out ucPlanTemp))
                {
                    GlobalCache.htPlan[etCollectionPlan.iPlanId].setNumber(); //设置数量
                }
            }
            catch (Exception ex)
            {

            }

        }

        /// <summary>
        /// Records delivered through this list overload are not added to any grid; only the
        /// single-record overload fills the grids.
        /// </summary>
        void CollectionInterFace.InterFace.V1.CollectionCallBackInterFace_V1.AddCompanyInfo(List<CompanyInfoEntity> lstCompanyInfo, long iPlanId)
        {
        }

        #endregion

    }
}
