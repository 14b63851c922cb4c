/*
 * Collects company records page by page through a site script on a background thread and keeps
 * them in one in-memory list, DataList, which the user can filter, delete from, export and upload.
 * Starting a run maps the chosen site name to a script key, and StaterCollect then calls the
 * script's Collect function once per page. Each record the script emits comes back through
 * LuaManagerOutItem, which moves onto the UI thread before appending to DataList. The virtual list
 * view, FilterSetting, the exporters and PostDataJson all read that one list. Every way a run ends
 * passes through CollectThreadsStop, which fills the progress bar, uploads the list and aborts the
 * collecting thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Text;
using System.Windows.Forms;
using quaravel.PublicLib;
using static quaravel.PublicLib.UserCenter;
using quaravel.AppMain.SubWindows;
using Sunisoft.IrisSkin;
using static quaravel.AppObject.Variable;
using NLua;
using System.Threading;
using Newtonsoft.Json;
using System.Drawing;
using System.Data;

namespace quaravel.AppMain.MainControl
{
    /// <summary>
    /// User control that owns the collected list, the collecting thread and all controls. It must
    /// be built with the logged-in user, because that user's type decides the trial record cap,
    /// whether filtering keeps anything and whether export is allowed.
    /// </summary>
    public class UserDataCollect : UserControl
    {
        //进度条委托
        public delegate void DExportProgressBar(int Max, int Value);
        /// <summary>
        /// Signature SetProgressBar uses to re-enter itself through Invoke, so worker threads can
        /// report page progress without touching the bar directly.
        /// </summary>
        delegate void DSetProgressBar(int Max, int Value);
        //存储采集的网址
        private string typeUrl = "";
        //线程
        Thread[] CollectThreads;
        //导出进度条
        public static DExportProgressBar ExportProgressBar;

        /// <summary>
        /// Static stop flag that FilterSetting reads after each record. Once it is true the loop
        /// ends, and records not yet checked stay in the list, because only checked records can be
        /// marked for removal.
        /// </summary>
        public static bool IsFilter = false;
        //采集出来
        List<TDataItem> DataList;
        //显示数据的from
        Form DataForm;
        /// <summary>
        /// Read by StaterCollect after each page. When true, the page loop ends after the page in
        /// hand and the normal end-of-run stop follows.
        /// </summary>
        private bool IsThread;
        //登录用户
        TUserInfo LoginUser;
        //皮肤
        private SkinEngine ske;

        /// <summary>
        /// The order matters here. The skin engine is attached first, then designer setup builds
        /// the combo box that ComWebNameLoad fills. Only after that is FilterSetting subscribed to
        /// the static ExportConfig event, so a later event from the filter dialog re-filters this
        /// control's list.
        /// </summary>
        public UserDataCollect(TUserInfo LoginUser)
        {
            // With SkinDialogs off, the skin file under Data\Theme is applied to this control but
            // the engine is not asked to skin dialogs.
            this.ske = new SkinEngine(this, Application.StartupPath + "\\Data\\Theme\\skin.ssk") {
                SkinDialogs = false
            };
            // Kept for the UserType checks in CanExport, LuaManagerOutItem and btn_Export_Click.
            this.LoginUser = LoginUser;
            InitializeComponent();
            // DataForm is the owner passed to MsgBox.Show in btn_Export_Click. It takes whatever
            // Parent is at construction time.
            this.DataForm = (Form)this.Parent;
            this.ComWebNameLoad();
            // Every time the event fires, the current DataList is filtered again against the saved
            // rules, so repeated firing keeps narrowing the same list.
            quaravel.AppMain.SubWindows.ExportConfig.EventCollectSetting += FilterSetting;
        }
        /// <summary>
        /// 过滤数据的方法
        /// </summary>
        public void FilterSetting()
        {
            // Filters DataList in place against the rules saved by the filter dialog. Each record
            // goes through CanExport, the failures are gathered, and the list is replaced by what
            // remains. The static ExportProgressBar callback is called first, so it must be
            // assigned before this runs. Any exception, including one from a null DataList, ends
            // the method in the catch with the list unchanged and a failure message.
            try
            {
                int ExportProgressBarValue = 0;
                // Progress starts at 0 of DataList.Count and advances by one for each checked
                // record.
                ExportProgressBar(DataList.Count, ExportProgressBarValue);
                //需要删除的数据
                List<TDataItem> Dtestslist = new List<TDataItem>();
                //获取上次保存的过滤文件
                List<TFilterItem> Items = Config.XmlDeserialize<List<TFilterItem>>(Application.StartupPath + "\\Data\\ExportConfig.txt", Encoding.UTF8);
                //循环采集好的数据
                foreach (TDataItem Item in this.DataList)
                {
                    // A null Gender becomes an empty string before the rules run, so String rules
                    // on that field and the list view both see "" rather than null.
                    if (Item.Gender == null)
                    {
                        Item.Gender = "";
                    }
                    //检测是否符合规则
                    if (!CanExport(Item, Items))
                    {
                        //添加到需要删除的数据中
                        Dtestslist.Add(Item);
                    }
                    //如果中断检测，停止
                    if (IsFilter) break;

                    // The counter advances after the check, so for 3 records the callback sees 1,
                    // 2 and 3.
                    ExportProgressBarValue++;
                    ExportProgressBar(DataList.Count, ExportProgressBarValue);
                }
                // Forces the bar to Count of Count even when IsFilter ended the loop early, for
                // example at 40 of 100.
                ExportProgressBar(DataList.Count, DataList.Count);
                //过滤数据
                List<TDataItem> lqdata = DataList.Except(Dtestslist, new UserCenterComparer()).ToList();
                // Except returns a set difference under UserCenterComparer. Besides dropping the
                // marked records, it also collapses records that comparer treats as equal into one
                // entry. The marked list is then emptied and reused to hold the result, and that
                // list object becomes DataList.
                Dtestslist.Clear();
                foreach (var a in lqdata)
                {
                    Dtestslist.Add(a);
                }
                DataList = Dtestslist;
                //显示数据
                this.lbl_DataCount.Text = this.DataList.Count.ToString();
                // The virtual list only knows a count, so the size is reset and Invalidate makes
                // the visible rows be fetched again from the new list through
                // lst_Main_RetrieveVirtualItem.
                this.lst_Main.VirtualListSize = this.DataList.Count;
                lst_Main.Invalidate();
                //提示过滤完成
                MsgBox.ShowInfoBox("筛选完成!!!");
            }
            catch(Exception ex)
            {
                Console.WriteLine(ex.Message);
                MessageBox.Show("筛选失败!!!");
            }
        }
        /// <summary>
        /// 加载抓取网站名称
        /// </summary>
        private void ComWebNameLoad()
        {
            // These display strings are the exact keys matched by the switch statements in
            // btnStaer_Click and btn_Check_Click, so renaming one here needs the same change
            // there.
            this.comWebName.Items.Add("阿里巴巴-产品");
            this.comWebName.Items.Add("阿里巴巴-供应商");
            this.comWebName.Items.Add("慧聪网");
            this.comWebName.Items.Add("马可波罗");
            this.comWebName.Items.Add("一呼百应");
            this.comWebName.Items.Add("中国供应商");
            // Index 0 is selected so the drop-down list never starts empty and comWebName.Text
            // always holds one of the names above.
            this.comWebName.SelectedIndex = 0;
        }
        /// <summary>
        /// 开始或停止按钮的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnStaer_Click(object sender, EventArgs e)
        {
            // The button caption doubles as the run state. While a run is active it shows the stop
            // caption, so a click stops the run instead of starting another.
            if (btnStaer.Text == "停止采集")
            {
                CollectThreadsStop();
            }
            else
            {
                // A keyword is required because it is passed to the script's Collect function with
                // every page.
                if (string.IsNullOrEmpty(txtWebKeyWord.Text.Trim()))
                {
                    MessageBox.Show("请填写采集关键词！");
                    return;
                }
               
                //判断需要采集的信息列表中是否有数据，如果有提示用户否继续采集，继续添加还是清空列表重新采集
                if (lst_Main.Items.Count != 0)
                {
                    //判断是否有数据，询问用户继续还是重新采集，取消啥也不做
                    if (MessageBox.Show("采集结果列表不为空，是否继续采集？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.No)
                    {
                        // Answering No keeps the list and does not start a run. Answering Yes goes
                        // on, and the list is then emptied further down in any case.
                        return;
                    }
                }
                //判断输入的页数是否合法
                int pageStart, pageStop;
                if (!int.TryParse(txtPageStart.Text, out pageStart) || !int.TryParse(txtPageStop.Text, out pageStop))
                {
                    MessageBox.Show("请填写正确的页数！");
                    return;
                }
                if(pageStart >= pageStop)
                {
                    // The test above also rejects equal values. Start 5 with stop 5 is refused, so
                    // every run started here spans at least two pages.
                    MessageBox.Show("起始页数不能大于结束页数，请重新填写！");
                    return;
                }
               
                // The display name from the combo box becomes the script key passed to LuaManager
                // in StaterCollect. A name that matches no case leaves typeUrl at the key from the
                // previous run or check.
                string webtypes = comWebName.Text;
                switch (webtypes)
                {
                    case "阿里巴巴-产品":
                        typeUrl = "1688cp";
                        break;
                    case "阿里巴巴-供应商":
                        typeUrl = "1688gys";
                        break;
                    case "慧聪网":
                        typeUrl = "hc360";
                        break;
                    case "马可波罗":
                        typeUrl = "makepolo";
                        break;
                    case "一呼百应":
                        typeUrl = "youboy";
                        break;
                    case "中国供应商":
                        typeUrl = "china";
                        break;
                    case "搜企网":
                        typeUrl = "soqi";
                        break;
                    case "中国网库":
                        typeUrl = "99114";
                        break;
                    case "百业网":
                        typeUrl = "100ye";
                        break;
                    case "雷速体育":
                        typeUrl = "leisu";
                        break;
                }
                //清空采集列表
                if (DataList != null) DataList.Clear();
                //采集按钮样式
                btnStaer.Text = "停止采集";

                //线程数量
                int ThreadCount = Convert.ToInt32("1");

                // Exactly one collecting thread is created. Each thread would run StaterCollect
                // over the same page range, so a second thread would fetch the same pages again.
                // Threads are named from "1" upward.
                CollectThreads = new Thread[ThreadCount];
                for (int i = 0; i < CollectThreads.Length; i++)
                {
                    CollectThreads[i] = new Thread(StaterCollect);
                    CollectThreads[i].Name = (i + 1).ToString();
                    CollectThreads[i].Start();
                    // The 100 ms pause staggers thread starts. With one thread, it only delays the
                    // click handler's return.
                    Thread.Sleep(100);
                }
            }
        }

       /// <summary>
       /// 停止采集
       /// </summary>
        public  void CollectThreadsStop()
        {
            // Reached from the stop button, from StaterCollect when its loop ends, and from
            // LuaManagerOutItem at the trial cap, so it runs on either the UI thread or the
            // collecting thread. It fills the bar with the page-range span (start 1 and stop 100
            // give 99 of 99), uploads DataList, then aborts every live thread that is not
            // suspended. When the caller is the collecting thread itself, Abort throws in that
            // thread at once, so the caption reset below is skipped.
            int start =Convert.ToInt32( txtPageStart.Text);
            int stop =Convert.ToInt32( txtPageStop.Text);
            int dd = stop - start;
            this.SetProgressBar(dd, dd);
            //调用post发送采集数据
            PostDataJson();
            // Null until the first run starts, so a stop before any run skips the abort loop and
            // leaves the caption alone.
            if (CollectThreads != null)
            {
                foreach (Thread _Thread in CollectThreads)
                {
                    if (_Thread != null && _Thread.IsAlive)
                    {
                        // The state is tested as text, so any state whose name contains Suspend,
                        // such as SuspendRequested or Suspended, is passed over. Calling
                        // Thread.Abort on a suspended thread throws a ThreadStateException.
                        if (!_Thread.ThreadState.ToString().Contains("Suspend"))
                            _Thread.Abort();
                    }
                }
               
                this.btnStaer.Text = "开始采集";
            }
        }
        /// <summary>
        /// 发送采集数据
        /// </summary>
        public void PostDataJson() {
            // Serializes the whole DataList with Json.NET and posts it as a UTF-8 body; the reply
            // is not used. A null DataList serializes to the text null and is still sent. Any
            // network or server error is only written to the console, so stopping carries on
            // either way.
            try
            {
                HttpWinform fb = new HttpWinform();
                string test =JsonConvert.SerializeObject(DataList);
                string hhh = fb.Post("http://server2.example:8099/UpB.php","UTF-8", test);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }
        /// <summary>
        /// 修改进度条
        /// </summary>
        /// <param name="Max"></param>
        /// <param name="Value"></param>
        public void SetProgressBar(int Max, int Value)
        {
            // Called from worker threads as well as the UI thread. Off the UI thread it re-enters
            // itself through Invoke and waits for that call; on the UI thread it sets the bar
            // directly. A negative Max makes the Maximum setter throw, and the empty catch then
            // leaves the bar with its old range.
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new DSetProgressBar(SetProgressBar), new object[] { Max, Value });
                }
                else
                {
                    ProgBar.Minimum = 0;
                    ProgBar.Maximum = Max;
                    // Value is clamped to Max, so a value of 100 against a Max of 99 shows 99.
                    ProgBar.Value = Value > Max ? Max : Value;
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// 开始采集
        /// </summary>
        public  void StaterCollect()
        {
            // Runs on the collecting thread. The LuaManager is built from typeUrl when the thread
            // starts, so the site key must be set before Start is called. Records the script emits
            // during Collect come back through the LuaManagerOutItem callback.
            LuaManager _LuaOBJ = new LuaManager(typeUrl, new DOutDataItem(LuaManagerOutItem));
            try
            {
                LuaFunction _lfunction = _LuaOBJ.luaVM.GetFunction("Collect");
                // If the script defines no Collect function, nothing is fetched and the stop path
                // is not taken, so the button keeps its stop caption.
                if (_lfunction != null)
                {
                    int pagestart = Convert.ToInt32(txtPageStart.Text);
                    int pagestop =Convert.ToInt32(txtPageStop.Text);
                    // The progress maximum is the span, not the page count: pages 1 to 100 give a
                    // maximum of 99 while 100 pages run. The post-increment reports 0 before page
                    // 1 and 99 before page 100, so the bar is full as the last page starts.
                    int dd =pagestop - pagestart;
                    int ddd = 0;
                    SetProgressBar(dd, ddd);
                    for (int page = pagestart; page <= pagestop; page++)
                    {
                        SetProgressBar(dd, ddd++);
                        lbl_PageCount.Text = page.ToString() ;
                        // The script receives the keyword text and the page number. Its first
                        // return value is read as a status string; a null result skips the status
                        // test and moves on to the next page.
                        object[] results = _lfunction.Call(txtWebKeyWord.Text, page);
                        if (results != null)
                        {
                           // Two status strings end the run early: the text announcing a blocked
                           // IP, and "0", which the message treats as reaching the collection
                           // limit. Either way the loop breaks and the normal stop below runs.
                           if (results[0].ToString() == "当前IP被封")
                            {
                                MsgBox.ShowInfoBox("当前IP被封，请更换IP或者3个小时后在进行采集");
                                break;
                            }
                           else if (results[0].ToString() == "0")
                            {
                                MsgBox.ShowInfoBox("当前已经达到采集上限,无法继续采集");
                                break;
                            }
                        }
                        if (IsThread) break;
                    }
                    // The caption is reset before CollectThreadsStop because that call aborts this
                    // very thread, and nothing after it here runs.
                    btnStaer.Text = "开始采集";
                    //自动停止采集
                    CollectThreadsStop();
                }
            }
            catch(Exception ex)
            {
                // This catch also receives the abort raised by CollectThreadsStop on this thread.
                // The runtime raises that abort again when the catch ends, so the thread still
                // finishes. Any other error, such as one from the script, resets the caption and
                // is shown.
                Console.WriteLine(ex.Message);
                if (!(ex is ThreadAbortException))
                {
                    btnStaer.Text = "开始采集";
                    MessageBox.Show(ex.Message);
                }
            }
        }
        /// <summary>
        /// 采集到数据执行的方法
        /// </summary>
        /// <param name="OutItem"></param>
        private  void LuaManagerOutItem(TDataItem OutItem)
        {
            //如果当前控件是跨线程访问，则会进入委托操作区域
            if (this.InvokeRequired)
            {
                // Script callbacks arrive on the collecting thread. Invoke runs this method again
                // on the UI thread and blocks the collector until it returns, so this method's
                // appends always happen on the UI thread, in arrival order.
                this.Invoke(new Action<TDataItem>(LuaManagerOutItem), new object[] { OutItem });
                return;
            }
            //当采集列表为空时，开辟新的空间
            if (this.DataList == null)
                this.DataList = new List<TDataItem>();
            // The cap is checked before the add. With 20 records stored, the 21st arrival shows
            // the trial message, runs the stop, and is still added, leaving 21. The 全功能版_正式用户 user
            // type has no cap.
            if (LoginUser.UserType != UserTypeEnum.全功能版_正式用户 && DataList.Count > 19)
            {
                MsgBox.ShowInfoBox("试用用户只能采集前20条数据，如果解除限制请联系客服!");
                //调用停止命令
                CollectThreadsStop();
            }
            //添加数据
            DataList.Add(OutItem);
            //更新数据
            this.lst_Main.VirtualListSize = DataList.Count;
            // Count label and virtual list size are both updated from the same list, so they
            // always agree after an add.
            this.lbl_DataCount.Text = this.DataList.Count.ToString();
        }
        /// <summary>
        /// 检测Data是否符合过滤条件
        /// </summary>
        /// <param name="Data"></param>
        /// <returns></returns>
        private bool CanExport(TDataItem Data, List<TFilterItem> FilterList)
        {
            // Every user type other than 全功能版_正式用户 gets false for every record, so for those users
            // FilterSetting removes the whole list.
            if (this.LoginUser.UserType != UserTypeEnum.全功能版_正式用户)
            {
                return false;
            }
            // A null or empty rule list lets every record pass.
            if (FilterList == null || FilterList.Count < 1)
                return true;

            // Rules are split by their Include flag into include rules, which are tried first, and
            // exclude rules. Any exception, such as a field value that does not parse as a date or
            // a number, lands in the catch and the record is dropped.
            try
            {
                List<TFilterItem> IndFilter = FilterList.FindAll(t => t.Include == true);
                List<TFilterItem> NonInFilter = FilterList.FindAll(t => t.Include == false);
                // A matching include rule returns true at once, so exclude rules are never
                // consulted for that record. A miss moves on to the next include rule.
                foreach (TFilterItem _Item in IndFilter)
                {
                    switch (_Item.Field.DataType)
                    {
                        case FilterDataTypeEnum.Bool:
                            // The field is read as text and parsed. The operator True requires the
                            // value true, and any other operator requires false. Example: field
                            // text "False" with any operator other than True gives false == false,
                            // so the rule matches.
                            if (bool.Parse(Data.GetValue<string>(_Item.Field.Key)) == (_Item.Logic.Logic == FilterOperatorsEnum.True))
                            {
                                return true;
                            }
                            break;
                        case FilterDataTypeEnum.DateTime:
                            {
                                DateTime value = DateTime.Parse(Data.GetValue<string>(_Item.Field.Key));
                                // Each test puts the rule value on the left, so Less holds when
                                // the record's date is earlier than the rule's date, and Greater
                                // when it is later.
                                switch (_Item.Logic.Logic)
                                {
                                    case FilterOperatorsEnum.Equal:
                                        if (DateTime.Parse(_Item.Value.ToString()) == value)
                                        {
                                            return true;
                                        }
                                        break;
                                    case FilterOperatorsEnum.NotEqual:
                                        if (DateTime.Parse(_Item.Value.ToString()) != value)
                                        {
                                            return true;
                                        }
                                        break;
                                    case FilterOperatorsEnum.Less:
                                        if (DateTime.Parse(_Item.Value.ToString()) > value)
                                        {
                                            return true;
                                        }
                                        break;
                                    case FilterOperatorsEnum.Greater:
                                        if (DateTime.Parse(_Item.Value.ToString()) < value)
                                        {
                                            return true;
                                        }
                                        break;
                                    case FilterOperatorsEnum.LessOrEqual:
                                        if (DateTime.Parse(_Item.Value.ToString()) >= value)
                                        {
                                            return true;
                                        }
                                        break;
                                    case FilterOperatorsEnum.GreaterOrEqual:
                                        if (DateTime.Parse(_Item.Value.ToString()) <= value)
                                        {
                                            return true;
                                        }
                                        break;
                                }
                                // Reached after a DateTime miss; this break moves on to the next
                                // include rule.
                                break;
                            }
                        case FilterDataTypeEnum.Int:
                            {
                                int value = int.Parse(Data.GetValue<string>(_Item.Field.Key));
                                // The orientation is the same as for dates. Rule value 10 against
                                // record 15 matches Greater, GreaterOrEqual and NotEqual. Rule
                                // value 15 against record 15 matches Equal, GreaterOrEqual and
                                // LessOrEqual.
                                switch (_Item.Logic.Logic)
                                {
                                    case FilterOperatorsEnum.Equal:
                                        if (int.Parse(_Item.Value.ToString()) == value)
                                        {
                                            return true;
                                        }
                                        break;
                                    case FilterOperatorsEnum.NotEqual:
                                        if (int.Parse(_Item.Value.ToString()) != value)
                                        {
                                            return true;
                                        }
                                        break;
                                    case FilterOperatorsEnum.Greater:
                                        if (int.Parse(_Item.Value.ToString()) < value)
                                        {
                                            return true;
                                        }
                                        break;
                                    case FilterOperatorsEnum.Less:
                                        if (int.Parse(_Item.Value.ToString()) > value)
                                        {
                                            return true;
                                        }
                                        break;
                                    case FilterOperatorsEnum.GreaterOrEqual:
                                        if (int.Parse(_Item.Value.ToString()) <= value)
                                        {
                                            return true;
                                        }
                                        break;
                                    case FilterOperatorsEnum.LessOrEqual:
                                        if (int.Parse(_Item.Value.ToString()) >= value)
                                        {
                                            return true;
                                        }
                                        break;
                                }
                                break;
                            }
                        case FilterDataTypeEnum.String:
                            {
                                // The rule value is cast straight to string. Example: rule "Ltd"
                                // with Include matches a record value containing "Ltd" anywhere,
                                // while StartWith needs it at the very beginning.
                                string value = Data.GetValue<string>(_Item.Field.Key);
                                switch (_Item.Logic.Logic)
                                {
                                    case FilterOperatorsEnum.Equal:
                                        if ((string)_Item.Value == value)
                                        {
                                            return true;
                                        }
                                        break;
                                    case FilterOperatorsEnum.NotEqual:
                                        if ((string)_Item.Value != value)
                                        {
                                            return true;
                                        }
                                        break;
                                    case FilterOperatorsEnum.StartWith:
                                        if (value.StartsWith((string)_Item.Value))
                                        {
                                            return true;
                                        }
                                        break;
                                    case FilterOperatorsEnum.EndWith:
                                        if (value.EndsWith((string)_Item.Value))
                                        {
                                            return true;
                                        }
                                        break;
                                    case FilterOperatorsEnum.Include:
                                        if (value.Contains((string)_Item.Value))
                                        {
                                            return true;
                                        }
                                        break;
                                    case FilterOperatorsEnum.NotInclude:
                                        if (!value.Contains((string)_Item.Value))
                                        {
                                            return true;
                                        }
                                        break;
                                }
                                break;
                            }
                    }
                }
                // Include rules given and none matched: the record is dropped.
                if (IndFilter.Count > 0)
                    return false;
                // Reached only when there is no include rule. Here any matching rule rejects the
                // record, and a record that matches none passes.
                foreach (TFilterItem _Item in NonInFilter)
                {
                    switch (_Item.Field.DataType)
                    {
                        case FilterDataTypeEnum.Bool:
                            // Unlike the include side, this reads the field directly as a bool
                            // instead of parsing its text.
                            if (Data.GetValue<bool>(_Item.Field.Key) == (_Item.Logic.Logic == FilterOperatorsEnum.True))
                            {
                                return false;
                            }
                            break;
                        case FilterDataTypeEnum.DateTime:
                            // This case has no braces of its own, so its variable sits in the
                            // switch block's scope, which encloses the braced cases below. Naming
                            // it value would clash with their value variables and fail to compile.
                            DateTime value1 = DateTime.Parse(Data.GetValue<string>(_Item.Field.Key));
                            switch (_Item.Logic.Logic)
                            {
                                case FilterOperatorsEnum.Equal:
                                    if (DateTime.Parse(_Item.Value.ToString()) == value1)
                                    {
                                        return false;
                                    }
                                    break;
                                case FilterOperatorsEnum.NotEqual:
                                    if (DateTime.Parse(_Item.Value.ToString()) != value1)
                                    {
                                        return false;
                                    }
                                    break;
                                case FilterOperatorsEnum.Less:
                                    if (DateTime.Parse(_Item.Value.ToString()) > value1)
                                    {
                                        return false;
                                    }
                                    break;
                                case FilterOperatorsEnum.Greater:
                                    if (DateTime.Parse(_Item.Value.ToString()) < value1)
                                    {
                                        return false;
                                    }
                                    break;
                                case FilterOperatorsEnum.LessOrEqual:
                                    if (DateTime.Parse(_Item.Value.ToString()) >= value1)
                                    {
                                        return false;
                                    }
                                    break;
                                case FilterOperatorsEnum.GreaterOrEqual:
                                    if (DateTime.Parse(_Item.Value.ToString()) <= value1)
                                    {
                                        return false;
                                    }
                                    break;
                            }
                            break;
                        case FilterDataTypeEnum.Int:
                            {
                                // Exclude tests mirror the include operators: rule value 10 with
                                // Greater rejects a record of 15.
                                int value = int.Parse(Data.GetValue<string>(_Item.Field.Key));
                                switch (_Item.Logic.Logic)
                                {
                                    case FilterOperatorsEnum.Equal:
                                        if (int.Parse(_Item.Value.ToString()) == value)
                                        {
                                            return false;
                                        }
                                        break;
                                    case FilterOperatorsEnum.NotEqual:
                                        if (int.Parse(_Item.Value.ToString()) != value)
                                        {
                                            return false;
                                        }
                                        break;
                                    case FilterOperatorsEnum.Greater:
                                        if (int.Parse(_Item.Value.ToString()) < value)
                                        {
                                            return false;
                                        }
                                        break;
                                    case FilterOperatorsEnum.Less:
                                        if (int.Parse(_Item.Value.ToString()) > value)
                                        {
                                            return false;
                                        }
                                        break;
                                    case FilterOperatorsEnum.GreaterOrEqual:
                                        if (int.Parse(_Item.Value.ToString()) <= value)
                                        {
                                            return false;
                                        }
                                        break;
                                    case FilterOperatorsEnum.LessOrEqual:
                                        if (int.Parse(_Item.Value.ToString()) >= value)
                                        {
                                            return false;
                                        }
                                        break;
                                }
                                break;
                            }
                        case FilterDataTypeEnum.String:
                            {
                                // On a miss, exclude String rules break instead of returning, so
                                // every exclude rule is tried in turn.
                                string value = Data.GetValue<string>(_Item.Field.Key);
                                switch (_Item.Logic.Logic)
                                {
                                    case FilterOperatorsEnum.Equal:
                                        if ((string)_Item.Value == value)
                                        {
                                            return false;
                                        }
                                        break;
                                    case FilterOperatorsEnum.NotEqual:
                                        if ((string)_Item.Value != value)
                                        {
                                            return false;
                                        }
                                        break;
                                    case FilterOperatorsEnum.StartWith:
                                        if (value.StartsWith((string)_Item.Value))
                                        {
                                            return false;
                                        }
                                        break;
                                    case FilterOperatorsEnum.EndWith:
                                        if (value.EndsWith((string)_Item.Value))
                                        {
                                            return false;
                                        }
                                        break;
                                    case FilterOperatorsEnum.Include:
                                        if (value.Contains((string)_Item.Value))
                                        {
                                            return false;
                                        }
                                        break;
                                    case FilterOperatorsEnum.NotInclude:
                                        if (!value.Contains((string)_Item.Value))
                                        {
                                            return false;
                                        }
                                        break;
                                }
                                break;
                            }
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }
            // Reached when there is no include rule and no exclude rule matched.
            return true;
        }
        /// <summary>
        /// 获取格式化数据
        /// </summary>
        /// <param name="Format"></param>
        /// <param name="FormatItem"></param>
        /// <returns></returns>
        private string[] GetFormat(string ExportFormat, TDataItem FormatItem)
        {
            // Builds one export row from a comma-separated list of field names. Each name picks
            // the matching TDataItem field, in list order. The split drops empty entries, and a
            // name that matches no field is skipped, so the row can be shorter than the list.
            // Names compare case-sensitively: "CompanyName,,Phone,phone" gives two values. A null
            // or empty format gives an empty array.
            List<string> list = new List<string>();
            if (!string.IsNullOrEmpty(ExportFormat))
            {
                string[] array = ExportFormat.Split(new string[]
				{
					","
				}, StringSplitOptions.RemoveEmptyEntries);
                for (int i = 0; i < array.Length; i++)
                {
                    string Format = array[i];
                    if (Format == "Address")
                    {
                        list.Add(FormatItem.Address);
                    }
                    else
                    {
                        if (Format == "BusinessModel")
                        {
                            list.Add(FormatItem.BusinessModel);
                        }
                        else
                        {
                            if (Format == "BusinessScope")
                            {
                                list.Add(FormatItem.BusinessScope);
                            }
                            else
                            {
                                if (Format == "City")
                                {
                                    list.Add(FormatItem.City);
                                }
                                else
                                {
                                    if (Format == "CompanyName")
                                    {
                                        list.Add(FormatItem.CompanyName);
                                    }
                                    else
                                    {
                                        if (Format == "CompanyType")
                                        {
                                            list.Add(FormatItem.CompanyType);
                                        }
                                        else
                                        {
                                            if (Format == "Contact")
                                            {
                                                list.Add(FormatItem.Contact);
                                            }
                                            else
                                            {
                                                if (Format == "Customers")
                                                {
                                                    list.Add(FormatItem.Customers);
                                                }
                                                else
                                                {
                                                    if (Format == "Email")
                                                    {
                                                        list.Add(FormatItem.Email);
                                                    }
                                                    else
                                                    {
                                                        if (Format == "Employees")
                                                        {
                                                            list.Add(FormatItem.Employees);
                                                        }
                                                        else
                                                        {
                                                            if (Format == "Fax")
                                                            {
                                                                list.Add(FormatItem.Fax);
                                                            }
                                                            else
                                                            {
                                                                if (Format == "Gender")
                                                                {
                                                                    list.Add(FormatItem.Gender);
                                                                }
                                                                else
                                                                {
                                                                    if (Format == "isExport")
                                                                    {
                                                                        // The two flags become the yes and no characters in
                                                                        // exports, while the list view shows a check mark or
                                                                        // nothing.
                                                                        list.Add(FormatItem.isExport ? "是" : "否");
                                                                    }
                                                                    else
                                                                    {
                                                                        if (Format == "isForeign")
                                                                        {
                                                                            list.Add(FormatItem.isForeign ? "是" : "否");
                                                                        }
                                                                        else
                                                                        {
                                                                            if (Format == "Job")
                                                                            {
                                                                                list.Add(FormatItem.Job);
                                                                            }
                                                                            else
                                                                            {
                                                                                if (Format == "Phone")
                                                                                {
                                                                                    list.Add(FormatItem.Phone);
                                                                                }
                                                                                else
                                                                                {
                                                                                    if (Format == "Profile")
                                                                                    {
                                                                                        list.Add(FormatItem.Profile);
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        if (Format == "Province")
                                                                                        {
                                                                                            list.Add(FormatItem.Province);
                                                                                        }
                                                                                        else
                                                                                        {
                                                                                            if (Format == "Registered")
                                                                                            {
                                                                                                list.Add(FormatItem.Registered);
                                                                                            }
                                                                                            else
                                                                                            {
                                                                                                if (Format == "RegNumber")
                                                                                                {
                                                                                                    // Registration numbers longer than 3 characters have
                                                                                                    // their last two characters replaced by "**".
                                                                                                    // "1234567" becomes "12345**", while "123" stays as
                                                                                                    // it is.
                                                                                                    list.Add((FormatItem.RegNumber.Length > 3) ? (FormatItem.RegNumber.Substring(0, FormatItem.RegNumber.Length - 2) + "**") : (FormatItem.RegNumber));
                                                                                                }
                                                                                                else
                                                                                                {
                                                                                                    if (Format == "Representative")
                                                                                                    {
                                                                                                        list.Add(FormatItem.Representative);
                                                                                                    }
                                                                                                    else
                                                                                                    {
                                                                                                        if (Format == "Supply")
                                                                                                        {
                                                                                                            list.Add(FormatItem.Supply);
                                                                                                        }
                                                                                                        else
                                                                                                        {
                                                                                                            if (Format == "Tel")
                                                                                                            {
                                                                                                                list.Add(FormatItem.Tel);
                                                                                                            }
                                                                                                            else
                                                                                                            {
                                                                                                                if (Format == "Website")
                                                                                                                {
                                                                                                                    list.Add(FormatItem.Website);
                                                                                                                }
                                                                                                                else
                                                                                                                {
                                                                                                                    if (Format == "Zip")
                                                                                                                    {
                                                                                                                        list.Add(FormatItem.Zip);
                                                                                                                    }
                                                                                                                }
                                                                                                            }
                                                                                                        }
                                                                                                    }
                                                                                                }
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return list.ToArray();
        }
        /// <summary>
        /// 导出按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Export_Click(object sender, EventArgs e)
        {
            // Export is limited to the 全功能版_正式用户 user type; other users get a warning and nothing
            // is written.
            if (LoginUser.UserType != UserTypeEnum.全功能版_正式用户)
            {
                MsgBox.Show(MsgBox.MsgBoxType.Warning, this.DataForm, "免费试用用户和普通用户暂不支持导出功能\n若有需要请联系在线客服购买");
                return;
            }

            // The list stays null until the first record arrives in LuaManagerOutItem, so both
            // null and empty lists are turned away.
            if (DataList == null)
            {
                MessageBox.Show("您还没有采集数据!!!");
                return;
            }

            if(DataList.Count == 0)
            {
                MessageBox.Show("您还没有采集数据!!!");
                return;
            }

            // The suggested name carries today's date in year-month-day form. The dialog's filter
            // offers .xls and .txt.
            this.saveUserName.FileName = "企业名录"+ DateTime.Now.ToString("yyyy年MM月dd日");
            if (this.saveUserName.ShowDialog() != DialogResult.OK) return;

            // Only an exact lower-case .txt extension takes the text path. Anything else,
            // including .TXT or .xls, goes to the spreadsheet writer.
            if (Path.GetExtension(this.saveUserName.FileName) == ".txt")
            {
                OutPutTxt();
            }
            else
            {
                OutPutCsv();
            }
        }
        /// <summary>
        /// 导出txt
        /// </summary>
        public void OutPutTxt()
        {
            // Writes one line per record: the fields picked by the saved export format, joined
            // with commas by Charvar.StringArrayJoin, with every double quote removed and CRLF
            // appended, after an existing file of that name is deleted. A failure part way leaves
            // the lines written so far, is logged to the console and shows 导出失败.
            try
            {
                File.Delete(saveUserName.FileName);
                foreach (TDataItem item in DataList)
                {
                    string ststr = Charvar.StringArrayJoin(GetFormat(ExportCfg.ExportFormat, item), ",", true);
                    File.AppendAllText(saveUserName.FileName, ststr.Replace("\"", "") + "\r\n", Encoding.UTF8);
                }
                MessageBox.Show("导出完成!!!");
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                MessageBox.Show("导出失败!!!");
            }
        }
        /// <summary>
        /// 导出csv
        /// </summary>
        public void OutPutCsv()
        {
            try
            {         
                // Fills a DataTable and hands it to ExelTool.OutputToExcel, whose return value
                // picks the success or failure message.
                DataTable dt = new DataTable();
                // Column names come from the same format string, split without dropping empty
                // entries, while GetFormat drops empty and unknown names. Values are placed by
                // position, so columns and values line up only while every name in the format is a
                // known, non-empty field.
                string[] strCelortitle = ExportCfg.ExportFormat.Split(new Char[] { ',' });
                for(int i = 0;i< strCelortitle.Length; i++)
                {
                    // A repeated name gets its index appended so the column name stays unique:
                    // "Phone,Email,Phone" yields the columns Phone, Email and Phone2.
                    if (dt.Columns.Contains(strCelortitle[i])) 
                    {
                        string ss = strCelortitle[i] + i;
                        dt.Columns.Add(ss);
                    }
                    else 
                    { 
                        dt.Columns.Add(strCelortitle[i]);
                    }
                }              
                foreach (TDataItem item in DataList)
                {                  
                    string[] str = GetFormat(ExportCfg.ExportFormat, item);  
                    string ststr = Charvar.StringArrayJoin(str, ",", true);
                    DataRow _dr = dt.NewRow();
                    // GetFormat never returns more values than the format has names, so j always
                    // stays within the table's columns.
                    for (int j = 0; j < str.Length; j++)
                    {
                       _dr[j] = str[j];                      
                    }
                    dt.Rows.Add(_dr);
                }
                // A false return and a thrown exception both show the failure message.
                if (ExelTool.OutputToExcel(dt, saveUserName.FileName))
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
                Console.WriteLine(ex.Message);
                MessageBox.Show("导出失败!!!");
            }
        }
        /// <summary>
        /// 数据过滤设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void llbExportConfig_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the filter-rule dialog modally. The constructor's subscription to
            // ExportConfig.EventCollectSetting is how a filter run then reaches FilterSetting.
            ExportConfig _ExportConfig = new ExportConfig(true, "2");
            _ExportConfig.ShowDialog();
        }
        /// <summary>
        /// Supplies rows to the virtual-mode list on demand, building each row from DataList at the
        /// requested index. Cells follow the column order set in InitializeComponent, so a new
        /// column needs a new cell at the same position here. An index outside DataList gets a
        /// blank row, so the list never receives a null item; this happens, for example, after
        /// btnStaer_Click clears DataList without resizing the list.
        /// </summary>
        private void lst_Main_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
        {
            ListViewItem lvi;
            if (this.DataList != null && this.DataList.Count > 0 && e.ItemIndex > -1 && e.ItemIndex < this.DataList.Count)
            {
                TDataItem Item = this.DataList[e.ItemIndex];
                lvi = new ListViewItem(Item.CompanyName);
                lvi.SubItems.Add(Item.Contact);
                lvi.SubItems.Add(Item.Job);
                lvi.SubItems.Add(Item.Gender);
                lvi.SubItems.Add(Item.Phone);
                lvi.SubItems.Add(Item.Email);
                lvi.SubItems.Add(Item.Tel);
                lvi.SubItems.Add(Item.Fax);
                lvi.SubItems.Add(Item.Province);
                lvi.SubItems.Add(Item.City);
                lvi.SubItems.Add(Item.Address);
                lvi.SubItems.Add(Item.Zip);
                lvi.SubItems.Add(Item.Website);
                lvi.SubItems.Add(Item.Registered);
                lvi.SubItems.Add(Item.Representative);
                lvi.SubItems.Add(Item.Employees);
                lvi.SubItems.Add(Item.CompanyType);
                lvi.SubItems.Add(Item.BusinessModel);
                lvi.SubItems.Add(Item.BusinessScope);
                lvi.SubItems.Add(Item.Customers);
                lvi.SubItems.Add(Item.Supply);
                lvi.SubItems.Add(Item.Profile);
                // The same masking as GetFormat's RegNumber case: "1234567" shows as "12345**".
                lvi.SubItems.Add((Item.RegNumber.Length > 3) ? (Item.RegNumber.Substring(0, Item.RegNumber.Length - 2) + "**") : (Item.RegNumber));
                lvi.SubItems.Add(Item.isForeign ? "√" : "");
                lvi.SubItems.Add(Item.isExport ? "√" : "");
                lvi.BackColor = ((e.ItemIndex % 2 == 1) ? Color.FromArgb(230, 245, 255) : Color.White);
            }
            else
            {
                // A blank row with the main cell plus 24 empty subitems, matching the 25 columns.
                lvi = new ListViewItem("");
                lvi.SubItems.AddRange(new string[]
				{
					"",
					"",
					"",
					"",
					"",
					"",
					"",
					"",
					"",
					"",
					"",
					"",
					"",
					"",
					"",
					"",
					"",
					"",
					"",
					"",
					"",
					"",
					"",
					""
				});
            }
            // Applied after both branches, so blank rows follow the same stripes: rows 1, 3 and 5
            // get the light blue tint and even rows stay white.
            lvi.BackColor = ((e.ItemIndex % 2 == 1) ? Color.FromArgb(230, 245, 255) : Color.White);
            e.Item = lvi;
        }
        /// <summary>
        /// Opens the export-format editor modally; the using block disposes it once it closes.
        /// </summary>
        private void llSetConfig_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (SubWindows.EditExportFormatWindow _Window = new SubWindows.EditExportFormatWindow(true))
            {
                _Window.ShowDialog();
            }
        }
        /// <summary>
        /// The same editor as llSetConfig_LinkClicked, opened from the action-bar button instead of
        /// the link.
        /// </summary>
        private void btn_SetConfig_Click(object sender, EventArgs e)
        {
            using (SubWindows.EditExportFormatWindow _Window = new SubWindows.EditExportFormatWindow(true))
            {
                _Window.ShowDialog();
            }
        }
        /// <summary>
        /// The same filter dialog as llbExportConfig_LinkClicked, opened from the action-bar
        /// button.
        /// </summary>
        private void btn_ExportConfig_Click(object sender, EventArgs e)
        {
            ExportConfig _ExportConfig = new ExportConfig(true, "2");
            _ExportConfig.ShowDialog();
        }
        /// <summary>
        /// Checks how many results a keyword has before collecting. It requires a keyword, maps the
        /// site name to a script key just as btnStaer_Click does, and runs KeyCheck on a new thread
        /// so the wait for the site does not block the UI. Setting typeUrl here also sets the key a
        /// later run would start with if its own switch finds no match.
        /// </summary>
        private void btn_Check_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtWebKeyWord.Text.Trim()))
            {
                MessageBox.Show("请填写采集关键词！");
                return;
            }

            string webtypes = comWebName.Text;
            switch (webtypes)
            {
                case "阿里巴巴-产品":
                    typeUrl = "1688cp";
                    break;
                case "阿里巴巴-供应商":
                    typeUrl = "1688gys";
                    break;
                case "慧聪网":
                    typeUrl = "hc360";
                    break;
                case "马可波罗":
                    typeUrl = "makepolo";
                    break;
                case "一呼百应":
                    typeUrl = "youboy";
                    break;
                case "中国供应商":
                    typeUrl = "china";
                    break;
                case "搜企网":
                    typeUrl = "soqi";
                    break;
                case "中国网库":
                    typeUrl = "99114";
                    break;
                case "百业网":
                    typeUrl = "100ye";
                    break;
            }

            //检测关键词
            Thread Check = new Thread(KeyCheck);
            // This thread is not stored in CollectThreads, so CollectThreadsStop never aborts it.
            Check.Start();

        }
        /// <summary>
        /// Calls the script's KeyCheck function with the keyword and shows the result totals. A
        /// first result other than "1" is read as a status followed by the record total and the
        /// page total. A first result of "1" leaves both totals at "0". The stop page is then
        /// capped at the page total, and the two count labels flash a border.
        /// </summary>
        private void KeyCheck()
        {
            // A fresh LuaManager is built for each check with the same record callback used for
            // collecting, so any record the script emits here is also appended to DataList.
            LuaManager _LuaOBJ = new LuaManager(typeUrl, new DOutDataItem(LuaManagerOutItem));
            try
            {
                LuaFunction _lfunction = _LuaOBJ.luaVM.GetFunction("KeyCheck");
                if (_lfunction != null)
                {
                    string total = "0";
                    string page = "0";
                    object[] results = _lfunction.Call(txtWebKeyWord.Text);
                    if (results[0].ToString() != null && results[0].ToString() != "1")
                    {
                        total = Convert.ToInt32(results[1]).ToString();
                        page = Convert.ToInt32(results[2]).ToString();
                    }
                    lbl_DatasCount.Text = total;
                    lbl_PagesCount.Text = page;
                    // Compared as numbers: a stop of 100 against 30 pages becomes "30". After a
                    // "1" result the page total is "0", so the stop page becomes "0". Stops
                    // already at or below the total are left alone.
                    if (Convert.ToInt32(this.txtPageStop.Text) > Convert.ToInt32(page))
                    {
                        this.txtPageStop.Text = page;
                    }
                    // Six passes 200 ms apart alternate a red outline on even i with one in the
                    // grey backdrop colour on odd i, so the border ends grey after about 1.2
                    // seconds. The outlines are drawn straight onto the labels and are not kept,
                    // so they vanish when a label repaints.
                    for (int i = 0; i <= 5; i++)
                    {   
                        if (i % 2 == 0)
                        {
                            Pen pen = new Pen(Color.Red, 1);
                           
                            // DrawRectangle covers its width plus one pixel, so 52 by 22 outlines
                            // the 53 by 23 lbl_DatasCount exactly, and 38 by 22 outlines the 39 by
                            // 23 lbl_PagesCount.
                            System.Drawing.Rectangle b = new Rectangle(0, 0, 52, 22);
                            System.Drawing.Rectangle b2 = new Rectangle(0, 0, 38, 22); ;
                            Graphics g = lbl_DatasCount.CreateGraphics();
                            Graphics g1 = lbl_PagesCount.CreateGraphics();
                            g.DrawRectangle(pen, b);     
                            g1.DrawRectangle(pen, b2);
                        }
                        else
                        {
                            Pen pen = new Pen(Color.FromArgb(242, 242, 242), 1);
                            System.Drawing.Rectangle b = new Rectangle(0, 0, 52, 22);
                            System.Drawing.Rectangle b2 = new Rectangle(0, 0, 38, 22); ;
                            Graphics g = lbl_DatasCount.CreateGraphics();
                            Graphics g1 = lbl_PagesCount.CreateGraphics();
                            g.DrawRectangle(pen, b);
                            g1.DrawRectangle(pen, b2);
                        }
                        Thread.Sleep(200);
                        Application.DoEvents();
                    }
                }
            }
            catch(Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }
        /// <summary>
        /// 删除记录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuDel_Click(object sender, EventArgs e)
        {
            // Removes selected rows by walking DataList from the end, so each removal leaves the
            // indices still to visit unchanged. With rows 2 and 5 of 7 selected, index 5 goes
            // first, and index 2 still names the same record.
            if (this.DataList != null && this.DataList.Count > 0)
            {
                if (this.lst_Main.Items.Count != 0)
                {
                    for (int i = this.DataList.Count - 1; i > -1; i--)
                    {
                        if (this.lst_Main.Items[i].Selected)
                        {
                            this.DataList.RemoveAt(i);
                        }
                    }
                    // Only the list size is refreshed here; lbl_DataCount keeps its old number
                    // until the next add or filter.
                    this.lst_Main.VirtualListSize = this.DataList.Count;
                }
            }
        }
        /// <summary>
        /// 清空记录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuClear_Click(object sender, EventArgs e)
        {
            // Only the visible size is cleared. DataList keeps its records, so export, upload and
            // filtering still see them, and the next size update from DataList.Count brings the
            // rows back.
            this.lst_Main.VirtualListSize = 0;
        }

        /// <summary>
        /// Lets through digits and backspace (character 8) and swallows every other key. Once the
        /// box already holds 10 characters, digits and backspace are swallowed too, so typed input
        /// stops at 10 characters.
        /// </summary>
        private void txtPageStart_KeyPress(object sender, KeyPressEventArgs e)
        {
            //只允许输入数字和删除键   
            if (e.KeyChar >= '0' && e.KeyChar <= '9' || e.KeyChar == 8)
            {
                if (this.txtPageStart.Text.Length > 9)
                {
                    e.Handled = true;
                }
                else
                {
                    e.Handled = false;   
                }
            }
            else
            {
                e.Handled = true;

            }
        }

        /// <summary>
        /// The same key filter as txtPageStart_KeyPress, applied to the stop page box.
        /// </summary>
        private void txtPageStop_KeyPress(object sender, KeyPressEventArgs e)
        {
            //只允许输入数字和删除键   
            if (e.KeyChar >= '0' && e.KeyChar <= '9' || e.KeyChar == 8)
            {
                if (this.txtPageStop.Text.Length > 9)
                {
                    e.Handled = true;
                }
                else
                {
                    e.Handled = false;
                }
            }
            else
            {
                e.Handled = true;

            }
        }

        /// <summary>
        /// Holds designer components that need disposing, here the context menu StripMenu.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The designer container is released only when disposing is true, that is when Dispose is
        /// called directly and not from a finalizer; the base control is disposed in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The top bar holds the site, keyword, page range (1 to 100 by default),
        /// the check and start buttons and the progress bar. Below it sits the virtual-mode list
        /// with 25 columns, whose order must match lst_Main_RetrieveVirtualItem, along with its
        /// delete and clear menu. At the bottom is an action bar with page and record counters and
        /// the filter, format and export buttons.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel_Right = new System.Windows.Forms.Panel();
            this.lst_Main = new System.Windows.Forms.ListView();
            this.columnHeader_公司名称 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_联系人 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_职务 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_性别 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_联系人手机 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_联系人邮箱 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_电话 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_传真 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_省 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_市 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_公司地址 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_邮编 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_公司网址 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_注册时间 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_法人代表 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_员工人数 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_企业类型 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_经营模式 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_经营范围 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_主要客户 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_供应 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_公司简介 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_注册号 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_外资 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_出口 = new System.Windows.Forms.ColumnHeader();
            this.StripMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuDel = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuClear = new System.Windows.Forms.ToolStripMenuItem();
            this.panel_ActionBar = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lbl_PageCount = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.btn_SetConfig = new System.Windows.Forms.Button();
            this.btn_ExportConfig = new System.Windows.Forms.Button();
            this.btn_Export = new System.Windows.Forms.Button();
            this.lbl_Actionbar_Tip5 = new System.Windows.Forms.Label();
            this.lbl_DataCount = new System.Windows.Forms.Label();
            this.lbl_Actionbar_Tip4 = new System.Windows.Forms.Label();
            this.panleTow = new System.Windows.Forms.Panel();
            this.btn_Check = new System.Windows.Forms.Button();
            this.ProgBar = new System.Windows.Forms.ProgressBar();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.lbl_PagesCount = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lbl_DatasCount = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.btnStaer = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.comWebName = new System.Windows.Forms.ComboBox();
            this.txtPageStop = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtPageStart = new System.Windows.Forms.TextBox();
            this.txtWebKeyWord = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.saveUserName = new System.Windows.Forms.SaveFileDialog();
            this.panel_Right.SuspendLayout();
            this.StripMenu.SuspendLayout();
            this.panel_ActionBar.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panleTow.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_Right
            // 
            this.panel_Right.Controls.Add(this.lst_Main);
            this.panel_Right.Controls.Add(this.panel_ActionBar);
            this.panel_Right.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_Right.Location = new System.Drawing.Point(0, 64);
            this.panel_Right.Name = "panel_Right";
            this.panel_Right.Size = new System.Drawing.Size(764, 293);
            this.panel_Right.TabIndex = 25;
            // 
            // lst_Main
            // 
            this.lst_Main.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader_公司名称,
            this.columnHeader_联系人,
            this.columnHeader_职务,
            this.columnHeader_性别,
            this.columnHeader_联系人手机,
            this.columnHeader_联系人邮箱,
            this.columnHeader_电话,
            this.columnHeader_传真,
            this.columnHeader_省,
            this.columnHeader_市,
            this.columnHeader_公司地址,
            this.columnHeader_邮编,
            this.columnHeader_公司网址,
            this.columnHeader_注册时间,
            this.columnHeader_法人代表,
            this.columnHeader_员工人数,
            this.columnHeader_企业类型,
            this.columnHeader_经营模式,
            this.columnHeader_经营范围,
            this.columnHeader_主要客户,
            this.columnHeader_供应,
            this.columnHeader_公司简介,
            this.columnHeader_注册号,
            this.columnHeader_外资,
            this.columnHeader_出口});
            this.lst_Main.ContextMenuStrip = this.StripMenu;
            this.lst_Main.FullRowSelect = true;
            this.lst_Main.GridLines = true;
            this.lst_Main.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lst_Main.HideSelection = false;
            this.lst_Main.Location = new System.Drawing.Point(0, 0);
            this.lst_Main.Name = "lst_Main";
            this.lst_Main.Size = new System.Drawing.Size(764, 260);
            this.lst_Main.TabIndex = 16;
            this.lst_Main.Tag = "9999";
            this.lst_Main.UseCompatibleStateImageBehavior = false;
            this.lst_Main.View = System.Windows.Forms.View.Details;
            this.lst_Main.VirtualMode = true;
            this.lst_Main.RetrieveVirtualItem += new System.Windows.Forms.RetrieveVirtualItemEventHandler(this.lst_Main_RetrieveVirtualItem);
            // 
            // columnHeaders
            // 
            this.columnHeader_公司名称.Text = "公司名称";
            this.columnHeader_公司名称.Width = 73;
            this.columnHeader_联系人.Text = "联系人";
            this.columnHeader_联系人.Width = 50;
            this.columnHeader_职务.Text = "职务";
            this.columnHeader_职务.Width = 52;
            this.columnHeader_性别.Text = "性别";
            this.columnHeader_性别.Width = 36;
            this.columnHeader_联系人手机.Text = "联系人手机";
            this.columnHeader_联系人手机.Width = 90;
            this.columnHeader_联系人邮箱.Text = "联系人邮箱";
            this.columnHeader_联系人邮箱.Width = 90;
            this.columnHeader_电话.Text = "电话";
            this.columnHeader_电话.Width = 80;
            this.columnHeader_传真.Text = "传真";
            this.columnHeader_传真.Width = 80;
            this.columnHeader_省.Text = "省";
            this.columnHeader_省.Width = 50;
            this.columnHeader_市.Text = "市";
            this.columnHeader_市.Width = 50;
            this.columnHeader_公司地址.Text = "公司地址";
            this.columnHeader_公司地址.Width = 220;
            this.columnHeader_邮编.Text = "邮编";
            this.columnHeader_邮编.Width = 50;
            this.columnHeader_公司网址.Text = "公司网址";
            this.columnHeader_公司网址.Width = 200;
            this.columnHeader_注册时间.Text = "注册时间";
            this.columnHeader_法人代表.Text = "法人代表";
            this.columnHeader_法人代表.Width = 80;
            this.columnHeader_员工人数.Text = "员工人数";
            this.columnHeader_员工人数.Width = 50;
            this.columnHeader_企业类型.Text = "企业类型";
            this.columnHeader_经营模式.Text = "经营模式";
            this.columnHeader_经营范围.Text = "经营范围";
            this.columnHeader_主要客户.Text = "主要客户";
            this.columnHeader_主要客户.Width = 220;
            this.columnHeader_供应.Text = "供应";
            this.columnHeader_供应.Width = 220;
            this.columnHeader_公司简介.Text = "公司简介";
            this.columnHeader_公司简介.Width = 220;
            this.columnHeader_注册号.Text = "注册号";
            this.columnHeader_注册号.Width = 100;
            this.columnHeader_外资.Text = "外资";
            this.columnHeader_外资.Width = 36;
            this.columnHeader_出口.Text = "出口";
            this.columnHeader_出口.Width = 36;
            // 
            // StripMenu
            // 
            this.StripMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuDel,
            this.toolStripMenuClear});
            this.StripMenu.Name = "menu_Export";
            this.StripMenu.Size = new System.Drawing.Size(125, 48);
            // 
            // toolStripMenuDel
            // 
            this.toolStripMenuDel.Name = "toolStripMenuDel";
            this.toolStripMenuDel.Size = new System.Drawing.Size(124, 22);
            this.toolStripMenuDel.Text = "删除选中";
            this.toolStripMenuDel.Click += new System.EventHandler(this.toolStripMenuDel_Click);
            // 
            // toolStripMenuClear
            // 
            this.toolStripMenuClear.Name = "toolStripMenuClear";
            this.toolStripMenuClear.Size = new System.Drawing.Size(124, 22);
            this.toolStripMenuClear.Text = "清空列表";
            this.toolStripMenuClear.Click += new System.EventHandler(this.toolStripMenuClear_Click);
            // 
            // panel_ActionBar
            // 
            this.panel_ActionBar.Controls.Add(this.groupBox1);
            this.panel_ActionBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_ActionBar.Location = new System.Drawing.Point(0, 260);
            this.panel_ActionBar.Name = "panel_ActionBar";
            this.panel_ActionBar.Size = new System.Drawing.Size(764, 33);
            this.panel_ActionBar.TabIndex = 15;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lbl_PageCount);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.btn_SetConfig);
            this.groupBox1.Controls.Add(this.btn_ExportConfig);
            this.groupBox1.Controls.Add(this.btn_Export);
            this.groupBox1.Controls.Add(this.lbl_Actionbar_Tip5);
            this.groupBox1.Controls.Add(this.lbl_DataCount);
            this.groupBox1.Controls.Add(this.lbl_Actionbar_Tip4);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(764, 33);
            this.groupBox1.TabIndex = 13;
            this.groupBox1.TabStop = false;
            // 
            // lbl_PageCount
            // 
            this.lbl_PageCount.Location = new System.Drawing.Point(60, 8);
            this.lbl_PageCount.Name = "lbl_PageCount";
            this.lbl_PageCount.Size = new System.Drawing.Size(50, 23);
            this.lbl_PageCount.TabIndex = 20;
            this.lbl_PageCount.Text = "0";
            this.lbl_PageCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(254, 8);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(15, 23);
            this.label11.TabIndex = 19;
            this.label11.Text = "条";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_SetConfig
            // 
            this.btn_SetConfig.Location = new System.Drawing.Point(580, 8);
            this.btn_SetConfig.Name = "btn_SetConfig";
            this.btn_SetConfig.Size = new System.Drawing.Size(95, 23);
            this.btn_SetConfig.TabIndex = 18;
            this.btn_SetConfig.Text = "设置导出格式";
            this.btn_SetConfig.UseVisualStyleBackColor = true;
            this.btn_SetConfig.Click += new System.EventHandler(this.btn_SetConfig_Click);
            // 
            // btn_ExportConfig
            // 
            this.btn_ExportConfig.Location = new System.Drawing.Point(500, 8);
            this.btn_ExportConfig.Name = "btn_ExportConfig";
            this.btn_ExportConfig.Size = new System.Drawing.Size(75, 23);
            this.btn_ExportConfig.TabIndex = 17;
            this.btn_ExportConfig.Text = "过滤数据";
            this.btn_ExportConfig.UseVisualStyleBackColor = true;
            this.btn_ExportConfig.Click += new System.EventHandler(this.btn_ExportConfig_Click);
            // 
            // btn_Export
            // 
            this.btn_Export.Location = new System.Drawing.Point(680, 8);
            this.btn_Export.Name = "btn_Export";
            this.btn_Export.Size = new System.Drawing.Size(75, 23);
            this.btn_Export.TabIndex = 12;
            this.btn_Export.Text = "导出数据";
            this.btn_Export.UseVisualStyleBackColor = true;
            this.btn_Export.Click += new System.EventHandler(this.btn_Export_Click);
            // 
            // lbl_Actionbar_Tip5
            // 
            this.lbl_Actionbar_Tip5.Location = new System.Drawing.Point(107, 8);
            this.lbl_Actionbar_Tip5.Name = "lbl_Actionbar_Tip5";
            this.lbl_Actionbar_Tip5.Size = new System.Drawing.Size(85, 23);
            this.lbl_Actionbar_Tip5.TabIndex = 11;
            this.lbl_Actionbar_Tip5.Text = "页，采集数量";
            this.lbl_Actionbar_Tip5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_DataCount
            // 
            this.lbl_DataCount.Location = new System.Drawing.Point(198, 8);
            this.lbl_DataCount.Name = "lbl_DataCount";
            this.lbl_DataCount.Size = new System.Drawing.Size(50, 23);
            this.lbl_DataCount.TabIndex = 10;
            this.lbl_DataCount.Text = "0";
            this.lbl_DataCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_Actionbar_Tip4
            // 
            this.lbl_Actionbar_Tip4.Location = new System.Drawing.Point(5, 8);
            this.lbl_Actionbar_Tip4.Name = "lbl_Actionbar_Tip4";
            this.lbl_Actionbar_Tip4.Size = new System.Drawing.Size(55, 23);
            this.lbl_Actionbar_Tip4.TabIndex = 0;
            this.lbl_Actionbar_Tip4.Text = "采集页数";
            this.lbl_Actionbar_Tip4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panleTow
            // 
            this.panleTow.Controls.Add(this.btn_Check);
            this.panleTow.Controls.Add(this.ProgBar);
            this.panleTow.Controls.Add(this.label10);
            this.panleTow.Controls.Add(this.label9);
            this.panleTow.Controls.Add(this.lbl_PagesCount);
            this.panleTow.Controls.Add(this.label7);
            this.panleTow.Controls.Add(this.lbl_DatasCount);
            this.panleTow.Controls.Add(this.label5);
            this.panleTow.Controls.Add(this.btnStaer);
            this.panleTow.Controls.Add(this.label4);
            this.panleTow.Controls.Add(this.comWebName);
            this.panleTow.Controls.Add(this.txtPageStop);
            this.panleTow.Controls.Add(this.label3);
            this.panleTow.Controls.Add(this.label1);
            this.panleTow.Controls.Add(this.txtPageStart);
            this.panleTow.Controls.Add(this.txtWebKeyWord);
            this.panleTow.Controls.Add(this.label2);
            this.panleTow.Dock = System.Windows.Forms.DockStyle.Top;
            this.panleTow.Location = new System.Drawing.Point(0, 0);
            this.panleTow.Name = "panleTow";
            this.panleTow.Size = new System.Drawing.Size(764, 64);
            this.panleTow.TabIndex = 24;
            // 
            // btn_Check
            // 
            this.btn_Check.Location = new System.Drawing.Point(691, 4);
            this.btn_Check.Name = "btn_Check";
            this.btn_Check.Size = new System.Drawing.Size(70, 23);
            this.btn_Check.TabIndex = 31;
            this.btn_Check.Text = "检测数据";
            this.btn_Check.UseVisualStyleBackColor = true;
            this.btn_Check.Click += new System.EventHandler(this.btn_Check_Click);
            // 
            // ProgBar
            // 
            this.ProgBar.Location = new System.Drawing.Point(502, 36);
            this.ProgBar.Name = "ProgBar";
            this.ProgBar.Size = new System.Drawing.Size(185, 21);
            this.ProgBar.TabIndex = 30;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(441, 34);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(55, 23);
            this.label10.TabIndex = 29;
            this.label10.Text = "采集进度";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(418, 34);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(15, 23);
            this.label9.TabIndex = 26;
            this.label9.Text = "页";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_PagesCount
            // 
            this.lbl_PagesCount.Location = new System.Drawing.Point(375, 34);
            this.lbl_PagesCount.Name = "lbl_PagesCount";
            this.lbl_PagesCount.Size = new System.Drawing.Size(39, 23);
            this.lbl_PagesCount.TabIndex = 25;
            this.lbl_PagesCount.Text = "0";
            this.lbl_PagesCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(283, 34);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(91, 23);
            this.label7.TabIndex = 24;
            this.label7.Text = "条，总页数为";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_DatasCount
            // 
            this.lbl_DatasCount.Location = new System.Drawing.Point(227, 34);
            this.lbl_DatasCount.Name = "lbl_DatasCount";
            this.lbl_DatasCount.Size = new System.Drawing.Size(53, 23);
            this.lbl_DatasCount.TabIndex = 23;
            this.lbl_DatasCount.Text = "0";
            this.lbl_DatasCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(10, 34);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(224, 23);
            this.label5.TabIndex = 22;
            this.label5.Text = "根据当前输入关键词检测数据总数量为";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnStaer
            // 
            this.btnStaer.Location = new System.Drawing.Point(691, 35);
            this.btnStaer.Name = "btnStaer";
            this.btnStaer.Size = new System.Drawing.Size(70, 23);
            this.btnStaer.TabIndex = 15;
            this.btnStaer.Text = "开始采集";
            this.btnStaer.UseVisualStyleBackColor = true;
            this.btnStaer.Click += new System.EventHandler(this.btnStaer_Click);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(439, 5);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(55, 20);
            this.label4.TabIndex = 21;
            this.label4.Text = "采集页数";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comWebName
            // 
            this.comWebName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comWebName.FormattingEnabled = true;
            this.comWebName.Location = new System.Drawing.Point(70, 5);
            this.comWebName.Name = "comWebName";
            this.comWebName.Size = new System.Drawing.Size(150, 20);
            this.comWebName.TabIndex = 13;
            // 
            // txtPageStop
            // 
            this.txtPageStop.Location = new System.Drawing.Point(610, 6);
            this.txtPageStop.Name = "txtPageStop";
            this.txtPageStop.Size = new System.Drawing.Size(75, 21);
            this.txtPageStop.TabIndex = 20;
            this.txtPageStop.Text = "100";
            this.txtPageStop.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtPageStop.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPageStop_KeyPress);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(586, 5);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(15, 20);
            this.label3.TabIndex = 19;
            this.label3.Text = "至";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(10, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(55, 20);
            this.label1.TabIndex = 16;
            this.label1.Text = "搜索网站";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtPageStart
            // 
            this.txtPageStart.Location = new System.Drawing.Point(500, 5);
            this.txtPageStart.Name = "txtPageStart";
            this.txtPageStart.Size = new System.Drawing.Size(75, 21);
            this.txtPageStart.TabIndex = 18;
            this.txtPageStart.Text = "1";
            this.txtPageStart.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtPageStart.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPageStart_KeyPress);
            // 
            // txtWebKeyWord
            // 
            this.txtWebKeyWord.Location = new System.Drawing.Point(285, 5);
            this.txtWebKeyWord.Name = "txtWebKeyWord";
            this.txtWebKeyWord.Size = new System.Drawing.Size(150, 21);
            this.txtWebKeyWord.TabIndex = 14;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(225, 5);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(55, 20);
            this.label2.TabIndex = 17;
            this.label2.Text = "关 键 词";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // saveUserName
            // 
            this.saveUserName.Filter = "Excel表格|*.xls|文本文档|*.txt";
            // 
            // UserDataCollect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel_Right);
            this.Controls.Add(this.panleTow);
            this.Name = "UserDataCollect";
            this.Size = new System.Drawing.Size(764, 369);
            this.panel_Right.ResumeLayout(false);
            this.StripMenu.ResumeLayout(false);
            this.panel_ActionBar.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.panleTow.ResumeLayout(false);
            this.panleTow.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel_Right;
        private System.Windows.Forms.Panel panel_ActionBar;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btn_Export;
        private System.Windows.Forms.Label lbl_Actionbar_Tip5;
        /// <summary>
        /// Shows DataList.Count after each added record and after filtering.
        /// </summary>
        private System.Windows.Forms.Label lbl_DataCount;
        private System.Windows.Forms.Label lbl_Actionbar_Tip4;
        private System.Windows.Forms.Panel panleTow;
        /// <summary>
        /// Its Text is the run state read by btnStaer_Click; StaterCollect and CollectThreadsStop
        /// set it back to the start caption.
        /// </summary>
        private System.Windows.Forms.Button btnStaer;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// DropDownList style, so Text is always one of the names ComWebNameLoad added.
        /// </summary>
        private System.Windows.Forms.ComboBox comWebName;
        /// <summary>
        /// Read with Convert.ToInt32 by btnStaer_Click, CollectThreadsStop and StaterCollect;
        /// KeyCheck may lower it to the page total.
        /// </summary>
        private System.Windows.Forms.TextBox txtPageStop;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Read with Convert.ToInt32 as the first page of a run and as the base of the progress
        /// span.
        /// </summary>
        private System.Windows.Forms.TextBox txtPageStart;
        private System.Windows.Forms.TextBox txtWebKeyWord;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Its FileName, chosen in btn_Export_Click, is the target both OutPutTxt and OutPutCsv
        /// write to.
        /// </summary>
        private System.Windows.Forms.SaveFileDialog saveUserName;
        /// <summary>
        /// In virtual mode the list holds no items itself; VirtualListSize and
        /// lst_Main_RetrieveVirtualItem expose DataList through it.
        /// </summary>
        private System.Windows.Forms.ListView lst_Main;
        private System.Windows.Forms.ColumnHeader columnHeader_公司名称;
        private System.Windows.Forms.ColumnHeader columnHeader_联系人;
        private System.Windows.Forms.ColumnHeader columnHeader_职务;
        private System.Windows.Forms.ColumnHeader columnHeader_性别;
        private System.Windows.Forms.ColumnHeader columnHeader_联系人手机;
        private System.Windows.Forms.ColumnHeader columnHeader_联系人邮箱;
        private System.Windows.Forms.ColumnHeader columnHeader_电话;
        private System.Windows.Forms.ColumnHeader columnHeader_传真;
        private System.Windows.Forms.ColumnHeader columnHeader_省;
        private System.Windows.Forms.ColumnHeader columnHeader_市;
        private System.Windows.Forms.ColumnHeader columnHeader_公司地址;
        private System.Windows.Forms.ColumnHeader columnHeader_邮编;
        private System.Windows.Forms.ColumnHeader columnHeader_公司网址;
        private System.Windows.Forms.ColumnHeader columnHeader_注册时间;
        private System.Windows.Forms.ColumnHeader columnHeader_法人代表;
        private System.Windows.Forms.ColumnHeader columnHeader_员工人数;
        private System.Windows.Forms.ColumnHeader columnHeader_企业类型;
        private System.Windows.Forms.ColumnHeader columnHeader_经营模式;
        private System.Windows.Forms.ColumnHeader columnHeader_经营范围;
        private System.Windows.Forms.ColumnHeader columnHeader_主要客户;
        private System.Windows.Forms.ColumnHeader columnHeader_供应;
        private System.Windows.Forms.ColumnHeader columnHeader_公司简介;
        private System.Windows.Forms.ColumnHeader columnHeader_注册号;
        private System.Windows.Forms.ColumnHeader columnHeader_外资;
        private System.Windows.Forms.ColumnHeader columnHeader_出口;
        private System.Windows.Forms.Button btn_SetConfig;
        private System.Windows.Forms.Button btn_ExportConfig;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label9;
        /// <summary>
        /// Filled by KeyCheck with the page total the script reports.
        /// </summary>
        private System.Windows.Forms.Label lbl_PagesCount;
        private System.Windows.Forms.Label label7;
        /// <summary>
        /// Filled by KeyCheck with the record total the script reports.
        /// </summary>
        private System.Windows.Forms.Label lbl_DatasCount;
        /// <summary>
        /// Changed only through SetProgressBar, which clamps the value to the maximum.
        /// </summary>
        private System.Windows.Forms.ProgressBar ProgBar;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button btn_Check;
        /// <summary>
        /// Shows the page number StaterCollect is fetching.
        /// </summary>
        private System.Windows.Forms.Label lbl_PageCount;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ContextMenuStrip StripMenu;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuDel;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuClear;
    }
}
