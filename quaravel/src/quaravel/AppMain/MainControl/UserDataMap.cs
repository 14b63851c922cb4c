/*
 * Keeps one static list of directory records and shows it in a virtual-mode ListView, which builds
 * each row on demand from DataList. InitializeComponent points the static label and list aliases
 * at this instance's controls, so the static Init can later swap in a new list. Duplicate removal,
 * rule filtering (FilterSetting, run when ExportConfig raises EventMapSetting) and deleting rows
 * all replace or change DataList. Each of them then resets VirtualListSize so the view matches.
 * Export turns each record into a string array through GetFormat, in the field order named by the
 * export format string, and writes it as text or as a spreadsheet table.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using quaravel.PublicLib;
using static quaravel.PublicLib.UserCenter;
using System.Collections;
using System.Linq;
using System.Data;
using quaravel.AppObject;
using System.IO;
using quaravel.AppMain.SubWindows;
using System.Text;

namespace quaravel.AppMain.MainControl
{
    /// <summary>
    /// 企业库
    /// </summary>
    public partial class UserDataMap : UserControl
    {
        /// <summary>
        /// Checked against the premium user type twice: once for every record in CanExport and once
        /// at the start of btn_Export_Click.
        /// </summary>
        private TUserInfo m_LoginUser;

        /// <summary>
        /// 数据源
        /// </summary>
        public static List<TDataItem> DataList;

        /// <summary>
        /// 数据窗口容器
        /// </summary>
        private Form DataForm;
        /// <summary>
        /// Stop flag for QQ_Filter_ByGroup. Both of its loops break as soon as this is true. The
        /// start branch of the button handler clears it, and the stop branch sets it.
        /// </summary>
        private bool IsDuplicate;

        /// <summary>
        /// 是否正在过滤
        /// </summary>
        public static bool IsFilter;

        /// <summary>
        /// 导出进度
        /// </summary>
        public static DExportProgressBar ExportProgressBar;

        /// <summary>
        /// 数据数量
        /// </summary>
        private static Label lbl_StaticDataCount;

        /// <summary>
        /// 采集数据
        /// </summary>
        private static ListView lst_StaticMain;

        /// <summary>
        /// 导出进度设置委托
        /// </summary>
        public delegate void DExportProgressBar(int Max, int Value);

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="LoginUser">用户信息</param>
        public UserDataMap(TUserInfo LoginUser)
        {
            m_LoginUser = LoginUser;
            // Besides building the controls, InitializeComponent assigns lbl_StaticDataCount and
            // lst_StaticMain, so the static Init method works only after at least one instance has
            // been constructed.
            InitializeComponent();
            DataForm = (Form)Parent;
            // The handler goes on a static event, so every later EventMapSetting raise runs
            // FilterSetting against DataList and this instance's list view and count label.
            ExportConfig.EventMapSetting += FilterSetting;
        }

        /// <summary>
        /// 窗口加载
        /// </summary>
        /// <param name="sender">窗口对象</param>
        /// <param name="e">事件对象</param>
        private void UserDataMap_Load(object sender, EventArgs e)
        {
            // The map window opens as soon as the control loads. It is not opened on first button
            // press.
            ShowMap();
        }
        /// <summary>
        /// 展示地图
        /// </summary>
        private void ShowMap()
        {
            // The map window gets both the logged-in user and this control instance.
            TMap MapWindow = new TMap(m_LoginUser, this);
            // The show-map button is hidden whenever a map window is opened, whether by load or by
            // click.
            btn_ShowMap.Visible = false;
            MapWindow.Show();
        }

        /// <summary>
        /// 展示地图
        /// </summary>
        /// <param name="sender">按钮</param>
        /// <param name="e">事件对象</param>
        private void btn_ShowMap_Click(object sender, EventArgs e)
        {
            ShowMap();
        }

        /// <summary>
        /// 初始化列表
        /// </summary>
        /// <param name="m_DataList">数据源</param>
        public static void Init(List<TDataItem> m_DataList)
        {
            // Only the reference is stored. The list is not copied, so later in-place changes such
            // as Clear or RemoveAt also change the list object the caller passed in.
            DataList = m_DataList;
            lbl_StaticDataCount.Text = DataList.Count.ToString();
            // In virtual mode this size is the only row count the ListView knows. It then raises
            // RetrieveVirtualItem for indices from 0 up to Count - 1 as rows come into view.
            lst_StaticMain.VirtualListSize = DataList.Count;
            lst_StaticMain.Refresh();
        }

        /// <summary>
        /// 请求项加载
        /// </summary>
        /// <param name="sender">窗口</param>
        /// <param name="e">事件对象</param>
        private void lst_Main_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
        {
            ListViewItem ResultItem;
            // Guards against DataList being null after the list is cleared, and against an index
            // the view still asks for after the list has shrunk.
            if (DataList != null && DataList.Count > 0 && e.ItemIndex > -1 && e.ItemIndex < DataList.Count)
            {
                TDataItem _Data = DataList[e.ItemIndex];
                ResultItem = new ListViewItem(_Data.CompanyName);
                ResultItem.SubItems.Add(_Data.Contact);
                ResultItem.SubItems.Add(_Data.Job);
                ResultItem.SubItems.Add(_Data.Gender);
                ResultItem.SubItems.Add(_Data.Phone);
                ResultItem.SubItems.Add(_Data.Email);
                ResultItem.SubItems.Add(_Data.Tel);
                ResultItem.SubItems.Add(_Data.Fax);
                ResultItem.SubItems.Add(_Data.Province);
                ResultItem.SubItems.Add(_Data.City);
                ResultItem.SubItems.Add(_Data.Address);
                ResultItem.SubItems.Add(_Data.Zip);
                ResultItem.SubItems.Add(_Data.Website);
                ResultItem.SubItems.Add(_Data.Registered);
                ResultItem.SubItems.Add(_Data.Representative);
                ResultItem.SubItems.Add(_Data.Employees);
                ResultItem.SubItems.Add(_Data.CompanyType);
                ResultItem.SubItems.Add(_Data.BusinessModel);
                ResultItem.SubItems.Add(_Data.BusinessScope);
                ResultItem.SubItems.Add(_Data.Customers);
                ResultItem.SubItems.Add(_Data.Supply);
                ResultItem.SubItems.Add(_Data.Profile);
                // Registration numbers longer than 3 characters lose their last two characters to
                // "**". For example "12345678" becomes "123456**", while "123" is shown unchanged.
                ResultItem.SubItems.Add(_Data.RegNumber.Length > 3 ? _Data.RegNumber.Substring(0, _Data.RegNumber.Length - 2) + "**" : _Data.RegNumber);
                // The two flag columns show a check mark for true and stay empty for false. The
                // export uses 是/否 instead.
                ResultItem.SubItems.Add(_Data.isForeign ? "√" : "");
                ResultItem.SubItems.Add(_Data.isExport ? "√" : "");
                // Odd rows get a light blue background and even rows white. For example, index 3
                // is blue and index 4 is white.
                ResultItem.BackColor = (e.ItemIndex % 2 == 1) ? Color.FromArgb(230, 245, 255) : Color.White;
            }
            else
            {
                // The placeholder row has the item text plus 24 empty sub-items, which is 25
                // cells, one for each of the 25 columns declared in the designer.
                ResultItem = new ListViewItem("");
                ResultItem.SubItems.AddRange(new string[]{"", "", "", "", "", "", "", "", "", "", "", "", "", 
            "", "", "", "", "", "", "", "", "", "", ""});
            }
            // The same alternating color is applied here so that placeholder rows keep the
            // striping.
            ResultItem.BackColor = (e.ItemIndex % 2 == 1) ? Color.FromArgb(230, 245, 255) : Color.White;
            // A virtual ListView needs an item for every index it requests, which is why both
            // branches build one.
            e.Item = ResultItem;
        }

        /// <summary>
        /// 过滤重复
        /// </summary>
        /// <param name="sender">过滤按钮</param>
        /// <param name="e">事件对象</param>
        private void btn_DuplicateFilter_Click(object sender, EventArgs e)
        {
            // The button's caption doubles as its state: "过滤重复" means idle, and any other caption
            // means a run is in progress.
            if (btn_DuplicateFilter.Text == "过滤重复")
            {
                IsDuplicate = false;
                btn_DuplicateFilter.Text = "停止过滤";
                // Runs to completion inside the click handler. The caption is restored and the
                // done message is shown only after the list has been rebuilt.
                QQ_Filter_ByGroup();
                btn_DuplicateFilter.Text = "过滤重复";
                MsgBox.ShowInfoBox("过滤重复完成!!!");
            }
            else
            {
                // Setting the flag makes both loops in QQ_Filter_ByGroup break at their next step.
                IsDuplicate = true;
                btn_DuplicateFilter.Text = "过滤重复";
            }
        }

        /// <summary>
        /// 根据条件过滤重复的
        /// </summary>
        private void QQ_Filter_ByGroup()
        {
            // Keyed by company name, so only the first record seen for each name is kept. For
            // example, [A, B, A'] where A' repeats A's name leaves A and B.
            Hashtable map = new Hashtable();
            foreach (TDataItem item in DataList)
            {
                if (IsDuplicate)
                {
                    // Breaking here leaves only the records read so far in the map, and the list
                    // is rebuilt from those alone.
                    break;
                }
                if (!(map.Contains(item.CompanyName)))
                {
                    map.Add(item.CompanyName, item);
                }
            }
            // Empties the list object itself, which is also the object passed to Init, before
            // DataList is pointed at the new list.
            DataList.Clear();
            List<TDataItem> l = new List<TDataItem>();
            // Hashtable does not keep insertion order, so the surviving records can come back in a
            // different order from the original list.
            foreach (TDataItem item in map.Values)
            {
                if (IsDuplicate)
                {
                    break;
                }
                l.Add(item);
            }
            DataList = l;
            // Uses the instance controls. These are the same objects as the static aliases that
            // Init updates.
            lst_Main.VirtualListSize = DataList.Count;
            lbl_DataCount.Text = DataList.Count.ToString();
        }

        /// <summary>
        /// 导出数据
        /// </summary>
        /// <param name="sender">导出按钮</param>
        /// <param name="e">事件对象</param>
        private void btn_ExportConfig_Click(object sender, EventArgs e)
        {
            // Opens the filter dialog modally. The filtering itself happens in FilterSetting,
            // which the constructor subscribed to ExportConfig.EventMapSetting.
            ExportConfig m_ExportConfig = new ExportConfig(true, AntiCrack.DicSoftData["Export"]);
            m_ExportConfig.ShowDialog();
        }

        /// <summary>
        /// 展示地图时进行过滤
        /// </summary>
        public void FilterSetting()
        {
            try
            {
                // ExportProgressBar is a static delegate that must be assigned before this runs.
                // If it is null, the call throws, and the catch below ends the run with only a
                // console message.
                int index = 0;
                ExportProgressBar(DataList.Count, index);
                // The rules are read again from Data\ExportConfig.txt under the start-up folder on
                // every run, as UTF-8 XML.
                List<TFilterItem> ExportConfig = Config.XmlDeserialize<List<TFilterItem>>(Application.StartupPath + @"\Data\ExportConfig.txt", Encoding.UTF8);
                List<TDataItem> ResultList = new List<TDataItem>();
                foreach (TDataItem Item in DataList)
                {
                    // ResultList first collects the records to drop, meaning those for which
                    // CanExport returns false. It is reused further down for the kept records.
                    if (!CanExport(Item, ExportConfig))
                    {
                        ResultList.Add(Item);
                    }
                    // IsFilter is a static stop flag. It is checked after the current record has
                    // been judged, and records not yet reached are kept, because only collected
                    // records get removed.
                    if (IsFilter) break;
                    ExportProgressBar(DataList.Count, (++index));
                }
                // Sets the bar to full even when the loop stopped early.
                ExportProgressBar(DataList.Count, DataList.Count);
                // Except removes every record that UserCenterComparer considers equal to a dropped
                // one. Except also returns only distinct elements, so records the comparer treats
                // as equal shrink to one. For example, [A, B, C] minus [B] gives [A, C].
                List<TDataItem> TempList = DataList.Except(ResultList, new UserCenterComparer()).ToList();
                ResultList.Clear();
                foreach (TDataItem item in TempList)
                {
                    ResultList.Add(item);
                }
                // DataList now refers to a new list. The list object passed to Init keeps all its
                // records.
                DataList = ResultList;
                lst_Main.VirtualListSize = DataList.Count;
                lbl_DataCount.Text = DataList.Count.ToString();

                MsgBox.ShowInfoBox("筛选完成!!!");
            }
            catch (Exception ex)
            {
                // Any failure, such as a missing rules file or a bad XML value, is reported to the
                // user and the console, and DataList is left as it was.
                Console.WriteLine(ex.Message);
                MessageBox.Show("筛选失败!!!");
            }
        }
        /// <summary>
        /// 确定这条数据是否应该被导出
        /// </summary>
        /// <param name="Data">数据</param>
        /// <param name="FilterList">过滤条件</param>
        /// <returns>False过滤 True导出</returns>
        private bool CanExport(TDataItem Data, List<TFilterItem> FilterList)
        {
            // Non-premium users get false for every record, so FilterSetting drops the whole list
            // for them.
            if (m_LoginUser.UserType != UserTypeEnum.高级版)
            {
                return false;
            }
            // With no rules at all, every record passes.
            if (FilterList == null || FilterList.Count < 1)
            {
                return true;
            }

            // Any parse failure, such as int.Parse on an empty field, lands in the catch below,
            // and the record is dropped.
            try
            {
                // Include rules are tried in order, and the first match returns true at once.
                List<TFilterItem> IncludeSetting = FilterList.FindAll(t => t.Include == true);//至少符合一个要求
                // Exclusion rules are checked only when there is no include rule. Any match among
                // them returns false.
                List<TFilterItem> NotIncludeSetting = FilterList.FindAll(t => t.Include == false); //全部满足要求

                foreach (TFilterItem Item in IncludeSetting)
                {
                    switch (Item.Field.DataType)
                    {
                        case FilterDataTypeEnum.Bool:
                            // For Bool rules the record's field is read as a string and parsed. A
                            // match occurs when the parsed value equals whether the rule's logic
                            // is True.
                            if (bool.Parse(Data.GetValue<string>(Item.Field.Key)) == (Item.Logic.Logic == FilterOperatorsEnum.True))
                                return true;
                            break;
                        case FilterDataTypeEnum.DateTime:
                            // Comparisons below put the rule value first. Less therefore means the
                            // record's date is earlier than the rule's date, and Greater means it
                            // is later.
                            DateTime Date = DateTime.Parse(Data.GetValue<string>(Item.Field.Key));
                            switch (Item.Logic.Logic)
                            {
                                case FilterOperatorsEnum.Equal:
                                    if (DateTime.Parse(Item.Value.ToString()) == Date)
                                        return true;
                                    break;
                                case FilterOperatorsEnum.NotEqual:
                                    if (DateTime.Parse(Item.Value.ToString()) != Date)
                                        return true;
                                    break;
                                case FilterOperatorsEnum.Less:
                                    if (DateTime.Parse(Item.Value.ToString()) > Date)
                                        return true;
                                    break;
                                case FilterOperatorsEnum.Greater:
                                    if (DateTime.Parse(Item.Value.ToString()) < Date)
                                        return true;
                                    break;
                                case FilterOperatorsEnum.LessOrEqual:
                                    if (DateTime.Parse(Item.Value.ToString()) >= Date)
                                        return true;
                                    break;
                                case FilterOperatorsEnum.GreaterOrEqual:
                                    if (DateTime.Parse(Item.Value.ToString()) <= Date)
                                        return true;
                                    break;
                            }
                            break;
                        case FilterDataTypeEnum.Int:
                            // Example for Greater: with rule value 50 and a field of 80, 50 < 80
                            // holds, so the record passes.
                            int IntValue = int.Parse(Data.GetValue<string>(Item.Field.Key));
                            switch (Item.Logic.Logic)
                            {
                                case FilterOperatorsEnum.Equal:
                                    if (int.Parse(Item.Value.ToString()) == IntValue)
                                        return true;
                                    break;
                                case FilterOperatorsEnum.NotEqual:
                                    if (int.Parse(Item.Value.ToString()) != IntValue)
                                        return true;
                                    break;
                                case FilterOperatorsEnum.Greater:
                                    if (int.Parse(Item.Value.ToString()) < IntValue)
                                        return true;
                                    break;
                                case FilterOperatorsEnum.Less:
                                    if (int.Parse(Item.Value.ToString()) > IntValue)
                                        return true;
                                    break;
                                case FilterOperatorsEnum.GreaterOrEqual:
                                    if (int.Parse(Item.Value.ToString()) <= IntValue)
                                        return true;
                                    break;
                                case FilterOperatorsEnum.LessOrEqual:
                                    if (int.Parse(Item.Value.ToString()) >= IntValue)
                                        return true;
                                    break;
                            }
                            break;
                        case FilterDataTypeEnum.String:
                            // Equal and NotEqual are ordinal string comparisons. StartsWith and
                            // EndsWith without a comparison argument use the current culture.
                            string StringValue = Data.GetValue<string>(Item.Field.Key);
                            switch (Item.Logic.Logic)
                            {
                                case FilterOperatorsEnum.Equal:
                                    if ((string)Item.Value == StringValue)
                                        return true;
                                    break;
                                case FilterOperatorsEnum.NotEqual:
                                    if ((string)Item.Value != StringValue)
                                        return true;
                                    break;
                                case FilterOperatorsEnum.StartWith:
                                    if (StringValue.StartsWith((string)Item.Value))
                                        return true;
                                    break;
                                case FilterOperatorsEnum.EndWith:
                                    if (StringValue.EndsWith((string)Item.Value))
                                        return true;
                                    break;
                                case FilterOperatorsEnum.Include:
                                    if (StringValue.Contains((string)Item.Value))
                                        return true;
                                    break;
                                case FilterOperatorsEnum.NotInclude:
                                    if (!StringValue.Contains((string)Item.Value))
                                        return true;
                                    break;
                            }
                            // A String include rule that does not match falls through to the next
                            // rule, like non-matching Bool, DateTime and Int include rules.
                            break;
                    }
                }
                // Include rules given and none matched: the record is dropped.
                if (IncludeSetting.Count > 0)
                    return false;

                foreach (TFilterItem Item in NotIncludeSetting)
                {
                    switch (Item.Field.DataType)
                    {
                        case FilterDataTypeEnum.Bool:
                            // Unlike the include loop, Bool fields are read here directly as bool
                            // instead of being parsed from a string.
                            if (Data.GetValue<bool>(Item.Field.Key) == (Item.Logic.Logic == FilterOperatorsEnum.True))
                                return false;
                            break;
                        case FilterDataTypeEnum.DateTime:
                            {
                                DateTime Date = DateTime.Parse(Data.GetValue<string>(Item.Field.Key));
                                switch (Item.Logic.Logic)
                                {
                                    case FilterOperatorsEnum.Equal:
                                        if (DateTime.Parse(Item.Value.ToString()) == Date)
                                            return false;
                                        break;
                                    case FilterOperatorsEnum.NotEqual:
                                        if (DateTime.Parse(Item.Value.ToString()) != Date)
                                            return false;
                                        break;
                                    case FilterOperatorsEnum.Less:
                                        if (DateTime.Parse(Item.Value.ToString()) > Date)
                                            return false;
                                        break;
                                    case FilterOperatorsEnum.Greater:
                                        if (DateTime.Parse(Item.Value.ToString()) < Date)
                                            return false;
                                        break;
                                    case FilterOperatorsEnum.LessOrEqual:
                                        if (DateTime.Parse(Item.Value.ToString()) >= Date)
                                            return false;
                                        break;
                                    case FilterOperatorsEnum.GreaterOrEqual:
                                        if (DateTime.Parse(Item.Value.ToString()) <= Date)
                                            return false;
                                        break;
                                }
                            }
                            break;
                        case FilterDataTypeEnum.Int:
                            int IntValue = int.Parse(Data.GetValue<string>(Item.Field.Key));
                            switch (Item.Logic.Logic)
                            {
                                case FilterOperatorsEnum.Equal:
                                    if (int.Parse(Item.Value.ToString()) == IntValue)
                                        return false;
                                    break;
                                case FilterOperatorsEnum.NotEqual:
                                    if (int.Parse(Item.Value.ToString()) != IntValue)
                                        return false;
                                    break;
                                case FilterOperatorsEnum.Greater:
                                    if (int.Parse(Item.Value.ToString()) < IntValue)
                                        return false;
                                    break;
                                case FilterOperatorsEnum.Less:
                                    if (int.Parse(Item.Value.ToString()) > IntValue)
                                        return false;
                                    break;
                                case FilterOperatorsEnum.GreaterOrEqual:
                                    if (int.Parse(Item.Value.ToString()) <= IntValue)
                                        return false;
                                    break;
                                case FilterOperatorsEnum.LessOrEqual:
                                    if (int.Parse(Item.Value.ToString()) >= IntValue)
                                        return false;
                                    break;
                            }
                            break;
                        case FilterDataTypeEnum.String:
                            string StringValue = Data.GetValue<string>(Item.Field.Key);
                            switch (Item.Logic.Logic)
                            {
                                case FilterOperatorsEnum.Equal:
                                    if ((string)Item.Value == StringValue)
                                        return false;
                                    break;
                                case FilterOperatorsEnum.NotEqual:
                                    if ((string)Item.Value != StringValue)
                                        return false;
                                    break;
                                case FilterOperatorsEnum.StartWith:
                                    if (StringValue.StartsWith((string)Item.Value))
                                        return false;
                                    break;
                                case FilterOperatorsEnum.EndWith:
                                    if (StringValue.EndsWith((string)Item.Value))
                                        return false;
                                    break;
                                case FilterOperatorsEnum.Include:
                                    if (StringValue.Contains((string)Item.Value))
                                        return false;
                                    break;
                                case FilterOperatorsEnum.NotInclude:
                                    if (!StringValue.Contains((string)Item.Value))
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
            // Reached when there is no include rule and no exclusion rule matched.
            return true;
        }

        /// <summary>
        /// 设置导出格式
        /// </summary>
        /// <param name="sender">导出格式设置按钮</param>
        /// <param name="e">事件对象</param>
        private void btn_SetConfig_Click(object sender, EventArgs e)
        {
            // The using block disposes the dialog once it closes. GetFormat reads the layout from
            // Variable.ExportCfg.ExportFormat at export time.
            using (EditExportFormatWindow EC = new EditExportFormatWindow(true))
            {
                EC.ShowDialog();
            }
        }

        /// <summary>
        /// 导出数据
        /// </summary>
        /// <param name="sender">导出数据按钮</param>
        /// <param name="e">事件对象</param>
        private void btn_Export_Click(object sender, EventArgs e)
        {
            // This is the same premium check CanExport makes, done here before any file dialog
            // opens.
            if (m_LoginUser.UserType != UserTypeEnum.高级版)
            {
                MsgBox.Show(MsgBox.MsgBoxType.Info, DataForm, "免费试用用户和普通用户暂不支持导出功能\n若有需要请联系在线客服购买");
                return;
            }

            // A null list, left by the clear menu or by Init never having run, gets the same
            // message as an empty list below.
            if (DataList == null)
            {
                MessageBox.Show("您还没有采集数据!!!");
                return;
            }
            if (DataList.Count != 0)
            {
                // Default file name with today's date in year-month-day form.
                saveUserName.FileName = "企业名录" + DateTime.Now.ToString("yyyy年MM月dd日");
                if (saveUserName.ShowDialog() == DialogResult.OK)
                {
                    // Only an exact, case-sensitive ".txt" extension picks the text path. Anything
                    // else, including ".xls" from the dialog filter or ".TXT", goes to the
                    // spreadsheet path.
                    if (Path.GetExtension(saveUserName.FileName) == ".txt")
                    {
                        OutPutTxt();
                    }
                    else
                    {
                        OutPutCsv();
                    }
                }
            }
            else
            {
                MessageBox.Show("您还没有采集数据!!!");
                return;
            }
        }

        /// <summary>
        /// 生成txt
        /// </summary>
        public void OutPutTxt()
        {
            try
            {
                // Each record is appended with a separate AppendAllText call. An existing file is
                // replaced, and no header line is written.
                File.Delete(saveUserName.FileName);
                foreach (TDataItem Data in DataList)
                {
                    string Line = Charvar.StringArrayJoin(GetFormat(Variable.ExportCfg.ExportFormat, Data), ",", true);
                    // Every double quote is stripped from the joined line, including quotes inside
                    // field values.
                    File.AppendAllText(saveUserName.FileName, Line.Replace("\"", "") + "\r\n", Encoding.UTF8);
                }
                MessageBox.Show("导出完成!!!");
            }
            catch (Exception ex)
            {
                // Errors reach the console and the user sees a failure message.
                Console.WriteLine(ex.Message);
                MessageBox.Show("导出失败!!!");
            }
        }

        /// <summary>
        /// 生成csv
        /// </summary>
        public void OutPutCsv()
        {
            try
            {
                // Column headers come from the raw format string, split on commas. Values are then
                // written into each row by position.
                DataTable Table = new DataTable();
                //每个字段的标题
                string[] FormatFields = Variable.ExportCfg.ExportFormat.Split(',');

                for (int Index = 0; Index < FormatFields.Length; Index++)
                {
                    // A repeated field name gets its position appended to stay unique. For
                    // example, "City,Zip,City" gives the columns City, Zip and City2.
                    if (Table.Columns.Contains(FormatFields[Index]))
                    {
                        string Temp = FormatFields[Index] + Index;
                        Table.Columns.Add(Temp);
                        continue;
                    }
                    Table.Columns.Add(FormatFields[Index]);
                }

                foreach (TDataItem Data in DataList)
                {
                    string[] FormatString = GetFormat(Variable.ExportCfg.ExportFormat, Data);
                    string Line = Charvar.StringArrayJoin(FormatString, ",", true);
                    DataRow SaveRow = Table.NewRow();
                    for (int Index = 0; Index < FormatString.Length; Index++)
                    {
                        SaveRow[Index] = FormatString[Index];
                    }
                    Table.Rows.Add(SaveRow);
                }
                // ExelTool.OutputToExcel reports success as a bool, and that bool chooses the
                // message shown.
                if (ExelTool.OutputToExcel(Table, saveUserName.FileName))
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
                // Exceptions while building the table or writing the file reach the console and
                // the user sees a failure message.
                Console.WriteLine(ex.Message);
                MessageBox.Show("导出失败!!!");
            }
        }

        /// <summary>
        /// 格式化导出数据
        /// </summary>
        /// <param name="ExportFormat">导出格式</param>
        /// <param name="FormatItem">一条数据</param>
        /// <returns>格式化后的数据</returns>
        private string[] GetFormat(string ExportFormat, TDataItem FormatItem)
        {
            List<string> OutPutData = new List<string>();
            // A null or empty format gives an empty array for every record.
            if (!string.IsNullOrEmpty(ExportFormat))
            {
                //每个字段的数据
                string[] FormatFields = ExportFormat.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
                foreach (string Key in FormatFields)
                {
                    switch (Key)
                    {
                        case "Address":
                            OutPutData.Add(FormatItem.Address);
                            break;
                        case "BusinessModel":
                            OutPutData.Add(FormatItem.BusinessModel);
                            break;
                        case "BusinessScope":
                            OutPutData.Add(FormatItem.BusinessScope);
                            break;
                        case "City":
                            OutPutData.Add(FormatItem.City);
                            break;
                        case "CompanyName":
                            OutPutData.Add(FormatItem.CompanyName);
                            break;
                        case "CompanyType":
                            OutPutData.Add(FormatItem.CompanyType);
                            break;
                        case "Contact":
                            OutPutData.Add(FormatItem.Contact);
                            break;
                        case "Customers":
                            OutPutData.Add(FormatItem.Customers);
                            break;
                        case "Email":
                            OutPutData.Add(FormatItem.Email);
                            break;
                        case "Employees":
                            OutPutData.Add(FormatItem.Employees);
                            break;
                        case "Fax":
                            OutPutData.Add(FormatItem.Fax);
                            break;
                        case "Gender":
                            OutPutData.Add(FormatItem.Gender);
                            break;
                        case "isExport":
                            OutPutData.Add(FormatItem.isExport ? "是" : "否");
                            break;
                        case "isForeign":
                            OutPutData.Add(FormatItem.isForeign ? "是" : "否");
                            break;
                        case "Job":
                            OutPutData.Add(FormatItem.Job);
                            break;
                        case "Phone":
                            OutPutData.Add(FormatItem.Phone);
                            break;
                        case "Profile":
                            OutPutData.Add(FormatItem.Profile);
                            break;
                        case "Province":
                            OutPutData.Add(FormatItem.Province);
                            break;
                        case "Registered":
                            OutPutData.Add(FormatItem.Registered);
                            break;
                        case "RegNumber":
                            // Masks the registration number the same way the list view does, so
                            // exported files never carry the full value when it is longer than 3
                            // characters.
                            OutPutData.Add(FormatItem.RegNumber.Length > 3 ? FormatItem.RegNumber.Substring(0, FormatItem.RegNumber.Length - 2) + "**" : FormatItem.RegNumber);
                            break;
                        case "Representative":
                            OutPutData.Add(FormatItem.Representative);
                            break;
                        case "Supply":
                            OutPutData.Add(FormatItem.Supply);
                            break;
                        case "Tel":
                            OutPutData.Add(FormatItem.Tel);
                            break;
                        case "Website":
                            OutPutData.Add(FormatItem.Website);
                            break;
                        case "Zip":
                            OutPutData.Add(FormatItem.Zip);
                            break;
                    }
                }
            }
            return OutPutData.ToArray();
        }

        /// <summary>
        /// 删除选中项菜单
        /// </summary>
        /// <param name="sender">删除项菜单</param>
        /// <param name="e">事件对象</param>
        private void toolStripMenuDel_Click(object sender, EventArgs e)
        {
            if (DataList != null && DataList.Count > 0 && lst_Main.Items.Count != 0)
            {
                // Walks from the end so that each RemoveAt shifts only rows already checked. For
                // example, with rows 1 and 3 selected out of 5, removing 3 first leaves row 1 at
                // its index.
                for (int i = DataList.Count - 1; i > -1; i--)
                {
                    // In virtual mode, reading Items[i] raises RetrieveVirtualItem for that index,
                    // and selection state is kept by the ListView itself.
                    if (lst_Main.Items[i].Selected)
                    {
                        DataList.RemoveAt(i);
                    }
                }
                lst_Main.VirtualListSize = DataList.Count;
                lbl_DataCount.Text = DataList.Count.ToString();
            }
        }

        /// <summary>
        /// 清空列表菜单
        /// </summary>
        /// <param name="sender">清空列表菜单</param>
        /// <param name="e">事件对象</param>
        private void toolStripMenuClear_Click(object sender, EventArgs e)
        {
            // After clearing, rows come back blank from RetrieveVirtualItem, and export reports no
            // data until Init supplies a new list.
            DataList = null;
            lst_Main.VirtualListSize = 0;
            lbl_DataCount.Text = "0";
        }
    }
}
