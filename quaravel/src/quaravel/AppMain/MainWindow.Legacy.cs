/*
 * Runs the main window of a company-directory client once a user has logged in. The constructor
 * fills the status bar from LoginUser and starts background threads: one checks online status with
 * the server every 60 seconds, one watches paid-account expiry, and one rotates announcements. A
 * search on the first tab sends field, keyword, province and city to UserCenter.Search and stores
 * them in the now_* fields. SwitchPage then fetches pages of 20 into DataList, which feeds the
 * virtual lst_Main. Export runs on a worker thread: it downloads packages for the stored search,
 * filters each record through CanExport against lst_FilterSetting and writes rows. The second tab
 * runs a Lua script's Collect function page by page and appends records to the same DataList
 * through LuaManagerOutItem.
 */
using quaravel.AppMain.SubWindows;
using quaravel.PublicLib;
using static quaravel.PublicLib.UserCenter;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.ServiceProcess;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json;
using System.IO;
using System.Net;
using QQGroup;
using quaravel.PublicLib.quaravel;
using QQGroup.AppMain.SubForm;
using PrinoVio.Enumeration;

namespace quaravel.AppMain
{
    public partial class MainWindow : Form
    {

        #region 窗体

        /// <summary>
        /// The order of the steps matters. The skin engine is attached before InitializeComponent
        /// builds the controls. LoadInterface needs those controls. StartSubThread comes after
        /// LoadInterface, so a non-paid user has already been downgraded and isDisable set before
        /// CheckExp starts looping.
        /// </summary>
        public MainWindow( TUserInfo LoginUser )
        {
            this.Icon = AppObject.Variable.AppIcon;
            this.ske = new Sunisoft.IrisSkin.SkinEngine( this, Application.StartupPath + "\\Data\\Theme\\skin.ssk" );
            this.ske.SkinDialogs = false;
            this.LoginUser = LoginUser;
            InitializeComponent();
            // Turns off the WinForms cross-thread check for the whole process. Start,
            // ExportDataFunc's callers and StaterCollect touch controls from worker threads, and
            // with the check on this throws InvalidOperationException under a debugger.
            Control.CheckForIllegalCrossThreadCalls = false;
            LoadInterface();
            StartSubThread();

            // Must run after InitializeComponent because it fills comWebName and selects its first
            // entry.
            ComWebNameLoad();//网站采集模块
        }
        #endregion

        #region 变量

        /// <summary>
        /// Holds the website-collection worker threads. btnStaer_Click creates them and
        /// CollectThreadsStop aborts them.
        /// </summary>
        private Thread[] CollectThreads;
        private Sunisoft.IrisSkin.SkinEngine ske;
        /// <summary>
        /// UserType is changed in place by DisableExportAndFilter. The page limit in SwitchPage,
        /// the export gate in btn_Export_Click and CanExport all read it afterwards.
        /// </summary>
        private TUserInfo LoginUser;
        /// <summary>
        /// These OEM strings are read once when the window is constructed. LoadInterface copies
        /// website and helpurl into menu and status Tags for Link_Click, and loads adurl into
        /// web_AD.
        /// </summary>
        private readonly string maintitle = PublicValue.RWXCom.GetOEM("Title");
        private readonly string website = PublicValue.RWXCom.GetOEM("website");
        private readonly string helpurl = PublicValue.RWXCom.GetOEM("helplink");
        private readonly string announceurl = PublicValue.RWXCom.GetOEM("announcelink");
        private readonly string adurl = PublicValue.RWXCom.GetOEM("adlink");
        /// <summary>
        /// Assigned as lst_Main.SmallImageList in LoadInterface. A 1x17 image size sets each detail
        /// row to 17 pixels tall without a visible icon.
        /// </summary>
        private readonly ImageList imglist = new ImageList()
        {
            ImageSize = new Size(1, 17)
        };
        /// <summary>
        /// UTC ticks of the last online check. Starting at 0 makes the first pass of CheckOnline
        /// check at once.
        /// </summary>
        private long LastCheck = 0;
        private List<TAnnouncementItme> Announcement;
        /// <summary>
        /// Set to true only by DisableExportAndFilter, which ends the CheckExp loop.
        /// </summary>
        private bool isDisable = false;
        /// <summary>
        /// Position in Announces_NoPop of the next announcement to show. It wraps to 0 after the
        /// last one.
        /// </summary>
        private int AnnouncementIndex = 0;
        /// <summary>
        /// Input value captured when a filter field is selected. btn_FilterSetting_Add writes it
        /// back into the input control after each add, so the control returns to that value.
        /// </summary>
        private object OldValue;
        /// <summary>
        /// Disabled placeholder placed in the filter value slot (65,75) when the selected filter
        /// field has no InputControl. The group box then never shows a gap.
        /// </summary>
        private ComboBox NoInputComboBox = new ComboBox()
        {
            Location = new Point(65, 75),
            Size = new Size(150, 21),
            Enabled = false,
            DropDownStyle = ComboBoxStyle.DropDownList
        };
        /// <summary>
        /// Holds either the current search page (up to 20 items) or every record collected from
        /// websites. lst_Main_RetrieveVirtualItem and OutPut read it.
        /// </summary>
        private List<TDataItem> DataList;
        /// <summary>
        /// 1-based number of the page on screen. It stays 0 until the first SwitchPage succeeds.
        /// </summary>
        private int now_Page = 0;
        private int now_PageCount = 0;
        private int now_DataCount = 0;
        /// <summary>
        /// These four are written only after a successful search. Paging and export reuse them, so
        /// editing the search controls later changes nothing until the next successful search.
        /// </summary>
        private string now_SearchField;
        private string now_SearchKeyword;
        private string now_SearchProvince;
        private string now_SearchCity;
        /// <summary>
        /// Script key chosen by btnStaer_Click from the site name. StaterCollect passes it to
        /// LuaManager.
        /// </summary>
        private string typeUrl = "";

        #endregion

        #region UI

        #region 子线程

        #region 使用期限检查

        /// <summary>
        /// 收费用户到期检查
        /// </summary>
        private void CheckExp()//检查使用期限
        {
            // Non-paid users are downgraded in LoadInterface before this thread starts, so for
            // them isDisable is already true and the loop never runs. For a paid user the first
            // pass past ExpTime disables export, which sets isDisable, so the message appears once
            // and the thread ends.
            while (!isDisable)
            {
                // Both conditions are needed. Test and general accounts are never downgraded here,
                // whatever their ExpTime.
                if (DateTime.Now > LoginUser.ExpTime && LoginUser.UserType == UserTypeEnum.UserForPay)
                {
                    // Runs before the modal message. The controls are already disabled, and
                    // isDisable set on the UI thread, while the user reads it.
                    DisableExportAndFilter();
                    MsgBox.Show(MsgBox.MsgBoxType.Information, this, "您的使用时间已到，将禁用导出和高级过滤功能。\n请联系客服续费。");
                }
                Thread.Sleep(1000);
            }
        }

        #endregion

        #region 检查是否在线

        /// <summary>
        /// Loops forever. Because StartSubThread marks the thread as background, it ends with the
        /// process.
        /// </summary>
        private void CheckOnline()//检查是否在线
        {
            while (true)
            {
                long Now = DateTime.UtcNow.Ticks;
                // 10 * 1000 * 1000 ticks is one second (a tick is 100 ns), so the limit is
                // 600,000,000 ticks, or 60 s. That product still fits in an int before it is
                // widened to compare with the long difference.
                if (Now - LastCheck > (10 * 1000 * 1000) * 60)//每隔60秒发送一次检查是否在线
                {
                    // LastCheck is stamped before the server call, so a slow reply does not start
                    // a second check on the next one-second pass.
                    LastCheck = Now;
                    string returns = null;
                    // The SkyDrive service location uses the _RWX variant of the check. Every
                    // other location uses Check.
                    if (PublicValue.RWXCom.ServiceLoc == EnumerationServerLoc.SkyDrive)
                        returns = UserCenter.Check_RWX(LoginUser.uid, LoginUser.Password);
                    else
                        returns = UserCenter.Check(LoginUser.uid, LoginUser.Password);
                    // Only these three replies end the program. Any other reply, including null,
                    // is ignored, and the check is retried 60 seconds later.
                    if (returns == "Not Find UID")
                    {
                        //在线状态丢失
                        MsgBox.Show(MsgBox.MsgBoxType.Error, this, "与服务器连接已被断开。请检查您的网络是否正常");
                        // Application.Exit raises FormClosing with
                        // CloseReason.ApplicationExitCall, so MainWindow_FormClosing skips its
                        // confirmation prompt. FormClosed still reports the logout.
                        Application.Exit();
                    }
                    else if (returns == "Password Error")
                    {
                        //登录密码错误
                        MsgBox.Show(MsgBox.MsgBoxType.Error, this, "您的登录密码可能被修改或不正确，您被迫下线！如有疑问请与在线客服联系！");
                        Application.Exit();
                    }
                    else if (returns == "Database connect error")
                    {
                        //数据库连接失败
                        MsgBox.Show(MsgBox.MsgBoxType.Error, this, "数据库连接失败，请联系在线客服协助解决");
                        Application.Exit();
                    }
                }
                // The loop wakes every second but calls the server only when 60 seconds have
                // passed.
                Thread.Sleep(1000);
            }
        }

        #endregion

        #region 滚动公告

        /// <summary>
        /// Started only when ServiceLoc is Server. Otherwise StartSubThread hides
        /// menu_Announcement.
        /// </summary>
        private void ScrollAnnouncement()//滚动公告
        {
            while (true)
            {
                // A null or empty list shows a fixed no-announcement text with an empty Tag.
                // Link_Click then has nothing useful to open.
                if (PublicValue.RWXCom.Announces_NoPop != null && PublicValue.RWXCom.Announces_NoPop.Count != 0)
                {
                    string Text = "";
                    // Texts longer than 35 characters are cut. A 40-character text becomes its
                    // first 35 characters plus "...", 38 characters in all.
                    if (PublicValue.RWXCom.Announces_NoPop[AnnouncementIndex].Context.Length > 35)
                        Text = PublicValue.RWXCom.Announces_NoPop[AnnouncementIndex].Context.Substring(0, 35) + "...";
                    else
                        Text = PublicValue.RWXCom.Announces_NoPop[AnnouncementIndex].Context;
                    // The announcement's Url becomes the menu item's Tag, which Link_Click opens
                    // when the item is clicked.
                    SetAnnouncement("公告：" + Text, PublicValue.RWXCom.Announces_NoPop[AnnouncementIndex].Url);
                    AnnouncementIndex++;
                    // With three announcements the index runs 0, 1, 2, 0, and so on.
                    if (AnnouncementIndex >= PublicValue.RWXCom.Announces_NoPop.Count) AnnouncementIndex = 0;
                }
                else
                    SetAnnouncement("公告：暂无公告", "");
                // Each announcement stays on screen for 10 seconds.
                Thread.Sleep(10000);
            }
        }

        #endregion

        #endregion

        #region 窗体事件

        #region 窗体加载

        /// <summary>
        /// Must run after InitializeComponent, because every step writes to designer controls.
        /// </summary>
        private void LoadInterface()
        {
            // {1:N1} formats 2.3 with one decimal, using the current culture's decimal separator.
            if (PublicValue.RWXCom.ServiceLoc == EnumerationServerLoc.SkyDrive)
                this.Text = string.Format("{0}（企业名录综合采集）　V{1:N1}", PublicValue.RWXCom.GetOEM("Title"), 2.3);
            else
                this.Text = string.Format("{0}　V{1:N1}", maintitle, 2.3);
            // Link_Click opens whatever sits in a clicked item's Tag, so these assignments decide
            // where the help menu leads.
            this.menu_Help_Website.Tag = website;
            this.menu_Help_Help.Tag = helpurl;
            this.pic_AD.Image = AppObject.Variable.ADImg;
            this.lst_Main.SmallImageList = imglist;
            this.web_AD.Navigate(adurl);
            this.status_UserName.Text = string.Format("登录账户：{0}", LoginUser.UserName);
            // UserForExp and UserForGeneral get their own labels. Every other type is shown as the
            // paid label.
            status_UserType.Text = string.Format("账户类型：{0}", (LoginUser.UserType == UserTypeEnum.UserForExp ? "测试用户" :
                (LoginUser.UserType == UserTypeEnum.UserForGeneral ? "普通用户" :
                "收费用户")));
            this.status_ExpireTime.Text = string.Format("到期时间：{0}", LoginUser.ExpTime.ToString("yyyy-MM-dd"));
            this.status_Website.Text = string.Format("【官方网站】{0}", website);
            this.status_Website.Tag = website;
            // Downgrades at startup too, which also sets isDisable so CheckExp exits on its first
            // test.
            if (LoginUser.UserType != UserTypeEnum.UserForPay)
                DisableExportAndFilter();
            // Both loaders set SelectedIndex = 0, which fires cmb_Province_SelectedIndexChanged
            // and cmb_FilterSetting_Field_SelectedIndexChanged. Those fill the city list and
            // install the first filter field's input control.
            LoadData_SearchSetting();
            LoadData_FilterSetting();
        }
        /// <summary>
        /// Each thread is marked background so it does not keep the process alive after the window
        /// closes.
        /// </summary>
        private void StartSubThread()
        {
            Thread thd = null;
            thd = new Thread(new ThreadStart(CheckOnline));
            thd.IsBackground = true;
            thd.Start();

            thd = new Thread(new ThreadStart(CheckExp));
            thd.IsBackground = true;
            thd.Start();

            // The rotating announcement needs Announces_NoPop, which is consulted only for the
            // Server location.
            if (PublicValue.RWXCom.ServiceLoc == EnumerationServerLoc.Server)
            {
                thd = new Thread(new ThreadStart(ScrollAnnouncement));
                thd.IsBackground = true;
                thd.Start();
            }
            else
            {
                menu_Announcement.Visible = false;
            }
        }

        #endregion

        #region 窗体关闭

        /// <summary>
        /// Only a close started by the user asks for confirmation. Application.Exit from
        /// CheckOnline closes without asking.
        /// </summary>
        private void MainWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                // Answering No sets Cancel, so the window stays open and FormClosed does not run.
                e.Cancel = MsgBox.Show(MsgBox.MsgBoxType.Question, this, "真的要退出吗？") == DialogResult.No;
            }
        }
        /// <summary>
        /// Runs for every close reason, including Application.Exit from CheckOnline. It uses the
        /// same SkyDrive/other split as the online check.
        /// </summary>
        private void MainWindow_FormClosed(object sender, FormClosedEventArgs e)
        {
            //退出时一定要执行Out函数
            if (PublicValue.RWXCom.ServiceLoc == EnumerationServerLoc.SkyDrive)
                UserCenter.Out_RWX(LoginUser.uid);
            else
                UserCenter.Out(LoginUser.uid);
        }

        #endregion

        #region 超链接点击

        /// <summary>
        /// Shared by menu_Help_Website, menu_Help_Help, menu_Announcement and status_Website. Each
        /// one carries its target in Tag.
        /// </summary>
        private void Link_Click(object sender, EventArgs e)
        {
            try
            {
                // Matches the exact runtime type name. A subclass of either type would fall
                // through, and nothing would open.
                string SenderType = sender.GetType().Name;
                if (SenderType == "ToolStripStatusLabel")
                {
                    // Any exception from a missing or bad Tag is swallowed by the empty catch
                    // below, so a broken link does nothing.
                    NetWork.OpenLink((sender as ToolStripStatusLabel).Tag);
                }
                else if (SenderType == "ToolStripMenuItem")
                {
                    NetWork.OpenLink((sender as ToolStripMenuItem).Tag);
                }
            }
            catch { }
        }

        #endregion


        #endregion

        #region 菜单栏

        #region 功能


        private void menu_Function_CancelAutoLogin_Click(object sender, EventArgs e)//取消自登录Click事件
        {
            // Creates, or truncates, an empty fal.lock in the startup folder. Dispose releases the
            // handle at once, and clicking again just recreates the same empty file.
            File.Create(Application.StartupPath + "\\fal.lock").Dispose();
            MsgBox.Show(MsgBox.MsgBoxType.Information, this, "当前账号自动登录功能已取消。\n在您再次打开软件时将不会再自动登录当前账号。");
        }

        private void menu_Function_Exit_Click(object sender, EventArgs e)//退出程序Click事件
        {
            // Close goes through FormClosing with UserClosing, so the confirmation prompt is
            // shown.
            this.Close();
        }

        #endregion

        #region 帮助
        private void menu_EditExportFormat_Click(object sender, EventArgs e)//编辑导出格式
        {
            // Shown modally. The using block disposes the window when it closes.
            using (SubWindows.EditExportFormatWindow eef = new SubWindows.EditExportFormatWindow())
            {
                eef.ShowDialog();
            }
        }


        /// <summary>
        /// Also modal and disposed on close, like the export-format editor.
        /// </summary>
        private void menu_Help_Complaints_Click(object sender, EventArgs e)//投诉建议
        {
            using (SubWindows.ComplaintsWindow cw = new SubWindows.ComplaintsWindow())
            {
                cw.ShowDialog();
            }
        }
        #endregion

        private void menu_Top_Click(object sender, EventArgs e)//关键词排行榜
        {
            // TopWindow is a WPF window, hence WindowInteropHelper. Setting Owner to this form's
            // handle keeps it owned by the main window while it is shown modelessly.
            TopWindow tw = new TopWindow();
            System.Windows.Interop.WindowInteropHelper helper = new System.Windows.Interop.WindowInteropHelper(tw);
            helper.Owner = this.Handle;
            // The subscription lets a keyword chosen in TopWindow start a search here through
            // TopWindow_OutKeyword.
            tw.OutKeyword += TopWindow_OutKeyword;
            tw.Show();
        }
        /// <summary>
        /// PerformClick raises Click only while the button is enabled. A keyword chosen while a
        /// search runs fills the box but starts no second search.
        /// </summary>
        private void TopWindow_OutKeyword(string Keyword)//TopWindow响应搜索关键词事件
        {
            txt_SearchSetting_Keyword.Text = Keyword;
            btn_SearchSetting_StrartSearch.PerformClick();
        }
        #endregion

        #region 委托

        public delegate void DUpdateMainList();
        /// <summary>
        /// Each delegate matches the signature of the helper that re-invokes itself through it via
        /// Invoke.
        /// </summary>
        private delegate void DSetAnnouncement(string Text, string URL);
        private delegate void DDisableExportAndFilter();
        private delegate void DSetExportButtonEnabled(bool Enabled);
        private delegate void DSetProgressBar(int Max, int Value);

        #endregion

        #region 线程委托

        /// <summary>
        /// 设置顶部公告（线程）
        /// </summary>
        private void SetAnnouncement(string Text, string URL)
        {
            try
            {
                // A worker thread sees InvokeRequired as true and calls itself again through
                // Invoke. The call runs on the UI thread while the worker waits. Errors, such as
                // invoking after the window is disposed, go to the empty catch.
                if (InvokeRequired)
                {
                    Invoke(new DSetAnnouncement(SetAnnouncement), Text, URL);
                }
                else
                {
                    menu_Announcement.Text = Text;
                    // Stored for Link_Click, which opens the Tag when the announcement item is
                    // clicked.
                    menu_Announcement.Tag = URL;
                }
            }
            catch { }
        }
        /// <summary>
        /// 禁用导出按钮（线程）
        /// </summary>
        private void DisableExportAndFilter()
        {
            try
            {
                if (InvokeRequired)
                {
                    Invoke(new DDisableExportAndFilter(DisableExportAndFilter));
                }
                else
                {
                    // Setting this on the UI thread stops the CheckExp loop on its next test.
                    isDisable = true;
                    // Only a paid account is moved to general. Test and general accounts keep
                    // their type. After this, SwitchPage caps at three pages, btn_Export_Click
                    // refuses and CanExport returns false.
                    LoginUser.UserType = LoginUser.UserType == UserTypeEnum.UserForPay ?
                        UserTypeEnum.UserForGeneral :
                        LoginUser.UserType;
                    grp_FilterSetting.Enabled = false;
                    // Clears filters already added, so none carry over into CanExport.
                    lst_FilterSetting.Items.Clear();
                    btn_Export.Enabled = false;
                    // Refreshes the account-type label with the same mapping LoadInterface uses,
                    // so the downgrade is visible.
                    status_UserType.Text = string.Format("账户类型：{0}", (LoginUser.UserType == UserTypeEnum.UserForExp ? "测试用户" :
                (LoginUser.UserType == UserTypeEnum.UserForGeneral ? "普通用户" :
                "收费用户")));
                }
            }
            catch { }
        }
        /// <summary>
        /// 设置导出按钮可用状态（线程）
        /// </summary>
        private void SetExportButtonEnabled(bool Enabled)
        {
            try
            {
                if (InvokeRequired)
                {
                    Invoke(new DSetExportButtonEnabled(SetExportButtonEnabled), Enabled);
                }
                else
                {
                    // ExportDataFunc calls this with false at its start and true at its end, so
                    // the button stays off while an export runs.
                    btn_Export.Enabled = Enabled;
                }
            }
            catch { }
        }

        /// <summary>
        /// 设置导出提示栏的进度（线程）
        /// </summary>
        private void SetProgressBar(int Max, int Value)
        {
            try
            {
                if (InvokeRequired)
                {
                    Invoke(new DSetProgressBar(SetProgressBar), Max, Value);
                }
                else
                {
                    // Minimum is fixed at 0 before Maximum is set. Value is clamped so it never
                    // exceeds Max; for example, Max 500 and Value 620 show 500.
                    status_QueryProgress.Minimum = 0;
                    status_QueryProgress.Maximum = Max;
                    status_QueryProgress.Value = Value > Max ? Max : Value;
                }
            }
            catch { }
        }

        #endregion

        #endregion

        #region 黄页采集

        #region 关于资料搜索

        private void LoadData_SearchSetting()
        {
            // Fills the search-field box from AppList.SearchField and selects the first entry, so
            // Start always finds a selected TFieldItem.
            AppList.AddRange<TFieldItem>(cmb_SearchSetting_SearchField.Items, AppList.SearchField);
            cmb_SearchSetting_SearchField.SelectedIndex = 0;

            // A leading "all" province with Key -1 carries a single "all" city, also Key -1. Start
            // sends their Name values to the server like any other place.
            cmb_Province.Items.Add(new TLocalItem_Province() { Key = -1, Name = "全部", Citys = new TLocalItem_City[]
            {
                new TLocalItem_City(){ Key = -1 , Name  = "全部" }
            } });
            // GetLocals(-1) supplies the entries listed as provinces. Each one's ID is passed back
            // to GetLocals to get its cities.
            List<TLocal> Locals = AppList.GetLocals(-1);
            foreach (TLocal Item in Locals)
            {
                List<TLocal> temp_Citys = AppList.GetLocals(Item.ID);
                // An "all" entry is put first in every province's city list, so selecting index 0
                // of cmb_City always means the whole province.
                temp_Citys.Insert(0, new TLocal() { ID = -1, Name = "全部", Superiors = -1 });
                TLocalItem_Province temp_Pro = new TLocalItem_Province()
                {
                    Key = Item.ID,
                    Name = Item.Name,
                    Citys = temp_Citys.ConvertAll(t => new TLocalItem_City() { Key = t.ID, Name = t.Name }).ToArray()
                };
                cmb_Province.Items.Add(temp_Pro);
            }
            // Setting the index fires cmb_Province_SelectedIndexChanged, which fills cmb_City for
            // the first province.
            cmb_Province.SelectedIndex = 0;
        }
        private void cmb_Province_SelectedIndexChanged(object sender, EventArgs e)//省份下拉框选值改变事件
        {
            // The city list is cleared before the cast. If SelectedItem is null, the exception
            // goes to the empty catch and the list stays empty.
            cmb_City.Items.Clear();
            try
            {
                TLocalItem_City[] temp_Citys = ((TLocalItem_Province)cmb_Province.SelectedItem).Citys;
                foreach (TLocalItem_City item in temp_Citys)
                {
                    cmb_City.Items.Add(item);
                }
            }
            catch { }
            // Selects the first city, the "all" entry, whenever the province has any cities.
            if (cmb_City.Items.Count > 0)
                cmb_City.SelectedIndex = 0;
        }
        private void txt_SearchSetting_Keyword_KeyDown(object sender, KeyEventArgs e)//关键词按下回车
        {
            // Enter in the keyword box acts like the search button, and does nothing while the
            // button is disabled.
            if (e.KeyCode == Keys.Return)
                btn_SearchSetting_StrartSearch.PerformClick();
        }
        private void btn_SearchSetting_StrartSearch_Click(object sender, EventArgs e)//开始搜索
        {
            // Start runs on its own thread so the window keeps repainting during the server call.
            // It reads and changes controls directly, relying on the cross-thread check turned off
            // in the constructor.
            Thread ststrt = new Thread(Start);
            ststrt.Start();
        }
        private void Start()
        {
            // A blank or whitespace-only keyword is rejected before any server call, and the text
            // is selected for retyping.
            if (string.IsNullOrWhiteSpace(txt_SearchSetting_Keyword.Text))
            {
                MsgBox.Show(MsgBox.MsgBoxType.Error, this, "请输入关键词");
                txt_SearchSetting_Keyword.Focus();
                txt_SearchSetting_Keyword.SelectAll();
            }
            else
            {
                // Disabling the button blocks a second search. pic_AD is added to the form first,
                // which puts it in front of panel_Right at the same position and size; hiding it
                // shows the list and the loading panel.
                btn_SearchSetting_StrartSearch.Enabled = false;
                P_LoadStert.Visible = true;
                pic_AD.Visible = false;
                TFieldItem temp_Field = (TFieldItem)cmb_SearchSetting_SearchField.SelectedItem;
                TLocalItem_Province temp_Pro = (TLocalItem_Province)cmb_Province.SelectedItem;
                TLocalItem_City temp_City = (TLocalItem_City)cmb_City.SelectedItem;
                int dataCount = 0;
                // Search returns a status string and gives the total number of matching records
                // through dataCount.
                string returns = UserCenter.Search(LoginUser.uid,
                    temp_Field.Key,
                    txt_SearchSetting_Keyword.Text,
                    temp_Pro.Name,
                    temp_City.Name,
                    out dataCount);
                // Every non-success reply re-enables the button and hides the loading panel here.
                // The branches below only choose the message.
                if (returns != "Success")
                {
                    btn_SearchSetting_StrartSearch.Enabled = true;
                    P_LoadStert.Visible = false;
                }
                if (returns == "Success")
                {
                    // Empties the list and disables every paging link before the first page
                    // arrives. Rows from the previous search cannot show, and SwitchPage
                    // re-enables the links that apply.
                    DataList = null;
                    lst_Main.VirtualListSize = 0;
                    link_FirstPage.Enabled = false;
                    link_PreviousPage.Enabled = false;
                    link_NextPage.Enabled = false;
                    link_LastPage.Enabled = false;

                    // Saves the parameters of this successful search for SwitchPage and
                    // ExportDataFunc.
                    now_SearchField = temp_Field.Key;
                    now_SearchKeyword = txt_SearchSetting_Keyword.Text;
                    now_SearchProvince = temp_Pro.Name;
                    now_SearchCity = temp_City.Name;
                    // Pages hold 20 records. 45 records give ceil(2.25) = 3 pages; 0 records give
                    // 0 pages. The 20d keeps the division floating-point, since 45 / 20 in
                    // integers would be 2.
                    now_PageCount = (int)Math.Ceiling(dataCount / 20d);
                    now_DataCount = dataCount;
                    lbl_PageCount.Text = now_PageCount.ToString();
                    lbl_DataCount.Text = now_DataCount.ToString();
                    // With 0 pages, SwitchPage(1) fails its range check and the list simply stays
                    // empty.
                    SwitchPage(1);
                    btn_SearchSetting_StrartSearch.Enabled = true;
                    P_LoadStert.Visible = false;
                }
                else if (returns == "Not Find UID")
                {
                    MsgBox.Show(MsgBox.MsgBoxType.Error, this, "与服务器连接已被断开。请检查您的网络是否正常");
                }
                else if (returns == "Database connect error")
                {
                    MsgBox.Show(MsgBox.MsgBoxType.Error, this, "数据库连接失败，请联系在线客服协助解决");
                }
                else
                {
                    MsgBox.Show(MsgBox.MsgBoxType.Error, this, "出现未知错误，请联系在线客服协助解决");
                }
            }
        }

        #endregion

        #region 高级过滤

        private void LoadData_FilterSetting()
        {
            // Selecting index 0 fires cmb_FilterSetting_Field_SelectedIndexChanged, which fills
            // the logic list and installs the first field's input control.
            AppList.AddRange<TFilterFieldItem>(cmb_FilterSetting_Field.Items, AppList.FilterField);
            cmb_FilterSetting_Field.SelectedIndex = 0;
        }
        private void lnk_FilterSetting_Help_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The help document must sit beside the executable. Process.Start opens it with the
            // program associated with .doc files.
            string temp_Path = Application.StartupPath + "\\高级过滤使用帮助文档.doc";
            if (File.Exists(temp_Path))
                System.Diagnostics.Process.Start(temp_Path);
            else
                MsgBox.Show(MsgBox.MsgBoxType.Error, this, "没有找到“高级过滤使用帮助文档.doc”文件\n请联系客服索取");
        }
        private void cmb_FilterSetting_Field_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each TFilterFieldItem carries its own logic list (BindLogic), its own InputControl
            // and its DataType. Switching fields swaps all three.
            TFilterFieldItem temp_Field = (TFilterFieldItem)cmb_FilterSetting_Field.SelectedItem;
            cmb_FilterSetting_Logic.Items.Clear();
            // Fills the logic box with only the operators bound to this field, and selects the
            // first if any.
            AppList.AddRange<TFilterLogic>(cmb_FilterSetting_Logic.Items, temp_Field.BindLogic);
            if (cmb_FilterSetting_Logic.Items.Count > 0)
                cmb_FilterSetting_Logic.SelectedIndex = 0;
            // Any field's control may currently be in the group, so all of them are removed.
            // Removing a control that is not in the group has no effect.
            for (int i = 0; i < cmb_FilterSetting_Field.Items.Count; i++)
            {
                grp_FilterSetting.Controls.Remove((cmb_FilterSetting_Field.Items[i] as TFilterFieldItem).InputControl);
            }
            grp_FilterSetting.Controls.Remove(NoInputComboBox);
            // A field without its own InputControl gets the disabled placeholder, so the value
            // slot is never empty.
            if (temp_Field.InputControl == null)
                grp_FilterSetting.Controls.Add(NoInputComboBox);
            else
                grp_FilterSetting.Controls.Add(temp_Field.InputControl);
            // Records the control's starting value so btn_FilterSetting_Add can restore it. Data
            // types not listed here leave OldValue as it was.
            switch (temp_Field.DataType)
            {
                case FilterDataTypeEnum.DateTime:
                    OldValue = (temp_Field.InputControl as DateTimePicker).Value;
                    break;
                case FilterDataTypeEnum.Int:
                    OldValue = (temp_Field.InputControl as NumericUpDown).Value;
                    break;
                case FilterDataTypeEnum.String:
                    OldValue = (temp_Field.InputControl as TextBox).Text;
                    break;
            }
        }
        private void btn_FilterSetting_Add_Click(object sender, EventArgs e)
        {
            TFilterItem temp_FilterItem;
            temp_FilterItem = new TFilterItem();
            // Both combo boxes always have a selection once LoadData_FilterSetting has run, so
            // these casts read the current choices.
            temp_FilterItem.Field = (TFilterFieldItem)cmb_FilterSetting_Field.SelectedItem;
            temp_FilterItem.Logic = (TFilterLogic)cmb_FilterSetting_Logic.SelectedItem;
            temp_FilterItem.Value = null;
            // Checked means the filter keeps matching records; unchecked means it removes them.
            // CanExport splits the list on this flag.
            temp_FilterItem.Include = rdo_FilterSetting_Action_Include.Checked;
            // Value stays null for data types not listed here, so such items compare only by
            // field, logic and action.
            switch (temp_FilterItem.Field.DataType)
            {
                case FilterDataTypeEnum.DateTime:
                    temp_FilterItem.Value = (temp_FilterItem.Field.InputControl as DateTimePicker).Value;
                    break;
                case FilterDataTypeEnum.Int:
                    temp_FilterItem.Value = (temp_FilterItem.Field.InputControl as NumericUpDown).Value;
                    break;
                case FilterDataTypeEnum.String:
                    temp_FilterItem.Value = (temp_FilterItem.Field.InputControl as TextBox).Text;
                    break;
            }
            // Duplicates are found with TFilterItem.Equals. A match shows a message and leaves the
            // list unchanged.
            foreach (TFilterItem item in lst_FilterSetting.Items)
            {
                if (item.Equals(temp_FilterItem))
                {
                    MsgBox.Show(MsgBox.MsgBoxType.Information, this, "已有相同项目");
                    if (temp_FilterItem.Field.InputControl != null)
                        temp_FilterItem.Field.InputControl.Focus();
                    return;
                }
            }
            // Include items go to the top. An exclude item goes just before the first exclude item
            // already listed; for example, adding E3 to [I1, E1] gives [I1, E3, E1]. With no
            // exclude item yet it goes to the top, but CanExport splits by Include, so order only
            // affects display.
            int insertIndex = 0;
            if (!temp_FilterItem.Include)
            {
                for (int i = 0; i < lst_FilterSetting.Items.Count; i++)
                {
                    if (!((TFilterItem)lst_FilterSetting.Items[i]).Include)
                    {
                        insertIndex = i;
                        break;
                    }
                }
            }
            lst_FilterSetting.Items.Insert(insertIndex, temp_FilterItem);
            // Writes back the value captured when the field was selected, so the input control is
            // reset for the next entry.
            switch (temp_FilterItem.Field.DataType)
            {
                case FilterDataTypeEnum.DateTime:
                    (temp_FilterItem.Field.InputControl as DateTimePicker).Value = (DateTime)OldValue;
                    break;
                case FilterDataTypeEnum.Int:
                    (temp_FilterItem.Field.InputControl as NumericUpDown).Value = (decimal)OldValue;
                    break;
                case FilterDataTypeEnum.String:
                    (temp_FilterItem.Field.InputControl as TextBox).Text = (string)OldValue;
                    break;
            }
            if (temp_FilterItem.Field.InputControl != null)
                temp_FilterItem.Field.InputControl.Focus();
        }
        private void btn_FilterSetting_Remove_Click(object sender, EventArgs e)
        {
            if (lst_FilterSetting.SelectedIndices != null && lst_FilterSetting.SelectedIndices.Count > 0)
            {
                // Indices are removed from last to first. Removing a lower index first would shift
                // the higher ones still waiting; with [1, 3] selected, 3 goes before 1.
                for (int i = lst_FilterSetting.SelectedIndices.Count - 1; i > -1; i--)
                {
                    lst_FilterSetting.Items.RemoveAt(lst_FilterSetting.SelectedIndices[i]);
                }
            }
        }
        private void btn_FilterSetting_Empty_Click(object sender, EventArgs e)
        {
            lst_FilterSetting.Items.Clear();
        }

        #endregion

        #region 资料列表

        //更新主Listview列表
        private void UpdateMainList()
        {

        }

        /// <summary>
        /// In virtual mode the ListView asks for each visible row by index, and e.Item must always
        /// be set, even when no data backs that index.
        /// </summary>
        private void lst_Main_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)//虚列表（推送数据事件）
        {
            ListViewItem temp_Item;
            // The bounds check covers a VirtualListSize larger than DataList. This happens after
            // btnStaer_Click clears DataList but before new items reset the size.
            if (DataList != null && DataList.Count > 0 && e.ItemIndex > -1 && e.ItemIndex < DataList.Count)
            {
                TDataItem Data = DataList[e.ItemIndex];
                temp_Item = new ListViewItem(Data.CompanyName);
                temp_Item.SubItems.Add(Data.Contact);
                temp_Item.SubItems.Add(Data.Job);
                temp_Item.SubItems.Add(Data.Gender);
                temp_Item.SubItems.Add(Data.Phone);
                temp_Item.SubItems.Add(Data.Email);
                temp_Item.SubItems.Add(Data.Tel);
                temp_Item.SubItems.Add(Data.Fax);
                temp_Item.SubItems.Add(Data.Province);
                temp_Item.SubItems.Add(Data.City);
                temp_Item.SubItems.Add(Data.Address);
                temp_Item.SubItems.Add(Data.Zip);
                temp_Item.SubItems.Add(Data.Website);
                temp_Item.SubItems.Add(Data.Registered);
                temp_Item.SubItems.Add(Data.Representative);
                temp_Item.SubItems.Add(Data.Employees);
                temp_Item.SubItems.Add(Data.CompanyType);
                temp_Item.SubItems.Add(Data.BusinessModel);
                temp_Item.SubItems.Add(Data.BusinessScope);
                temp_Item.SubItems.Add(Data.Customers);
                temp_Item.SubItems.Add(Data.Supply);
                temp_Item.SubItems.Add(Data.Profile);
                // Registration numbers longer than 3 characters lose their last two characters to
                // "**"; "12345678" shows as "123456**". Shorter values are shown unchanged.
                temp_Item.SubItems.Add(Data.RegNumber.Length > 3 ? Data.RegNumber.Substring(0, Data.RegNumber.Length - 2) + "**" : Data.RegNumber);
                temp_Item.SubItems.Add(Data.isForeign ? "√" : "");
                temp_Item.SubItems.Add(Data.isExport ? "√" : "");
                temp_Item.BackColor = e.ItemIndex % 2 == 1 ? Color.FromArgb(230, 245, 255) : Color.White;
            }
            else
            {
                // The blank row has 25 cells, one plus 24 sub-items, matching the 25 columns built
                // in the designer.
                temp_Item = new ListViewItem("");
                temp_Item.SubItems.AddRange(new string[] { "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "",
                    "", ""});
            }
            // Odd rows get light blue and even rows white. This also applies to blank rows, so the
            // striping stays even.
            temp_Item.BackColor = e.ItemIndex % 2 == 1 ? Color.FromArgb(230, 245, 255) : Color.White;
            e.Item = temp_Item;
        }

        #endregion

        #region 翻页工具

        /// <summary>
        /// Checks run in order: the free-account page limit, then that a successful search exists,
        /// then that the page is within 1..now_PageCount. Requests failing the last two checks do
        /// nothing at all.
        /// </summary>
        private void SwitchPage(int page)
        {
            // Refused locally before any server call. Page 4 for a non-paid user only shows the
            // message.
            if (LoginUser.UserType != UserTypeEnum.UserForPay && page > 3)
            {
                MsgBox.Show(MsgBox.MsgBoxType.Information, this, "免费试用用户和普通用户只可以查看前三页数据\n若有需要请联系在线客服购买");
            }
            else if (!(string.IsNullOrWhiteSpace(now_SearchField)
                || string.IsNullOrWhiteSpace(now_SearchKeyword)
                || string.IsNullOrWhiteSpace(now_SearchProvince)
                || string.IsNullOrWhiteSpace(now_SearchCity)))
                if (page > 0 && page <= now_PageCount)
                {
                    // GetPage returns a status string and gives the page's records through Data.
                    List<TDataItem> Data;
                    string State = UserCenter.GetPage(LoginUser.uid,
                        now_SearchField,
                        now_SearchKeyword,
                        now_SearchProvince,
                        now_SearchCity,
                        page,
                        out Data);
                    // A blank status is treated as a timeout. The search button is re-enabled here
                    // as well.
                    if (string.IsNullOrWhiteSpace(State))
                    {
                        btn_SearchSetting_StrartSearch.Enabled = true;
                        MsgBox.Show(MsgBox.MsgBoxType.Error, this, "从服务器获取数据超时。请检查您的网络是否正常");
                    }
                    else if (State == "Success")
                    {
                        now_Page = page;
                        DataList = Data;
                        // Setting VirtualListSize to the page's count and invalidating makes the
                        // ListView ask RetrieveVirtualItem for every visible row again.
                        lst_Main.VirtualListSize = DataList.Count;
                        lst_Main.Invalidate();
                        // The links follow the position: with 3 pages on page 3, First and
                        // Previous are on and Next and Last are off. On page 1 of 1, all four are
                        // off.
                        if (now_Page > 1)
                        {
                            link_FirstPage.Enabled = true;
                            link_PreviousPage.Enabled = true;
                        }
                        else
                        {
                            link_FirstPage.Enabled = false;
                            link_PreviousPage.Enabled = false;
                        }
                        txt_Page.Text = now_Page.ToString();
                        if (now_Page < now_PageCount)
                        {
                            link_NextPage.Enabled = true;
                            link_LastPage.Enabled = true;
                        }
                        else
                        {
                            link_NextPage.Enabled = false;
                            link_LastPage.Enabled = false;
                        }
                    }
                    else if (State == "Not Find UID")
                    {
                        MsgBox.Show(MsgBox.MsgBoxType.Error, this, "与服务器连接已被断开。请检查您的网络是否正常");
                    }
                    else if (State == "Page Overflow")
                    {
                        // The server's own page limit gives the same message as the local check
                        // above.
                        MsgBox.Show(MsgBox.MsgBoxType.Information, this, "免费试用用户和普通用户只可以查看前三页数据\n若有需要请联系在线客服购买");
                    }
                    else if (State == "Database connect error")
                    {
                        MsgBox.Show(MsgBox.MsgBoxType.Error, this, "数据库连接失败，请联系在线客服协助解决");
                    }
                    else
                    {
                        MsgBox.Show(MsgBox.MsgBoxType.Error, this, "出现未知错误，请联系在线客服协助解决");
                    }
                }
        }
        private void link_FirstPage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            SwitchPage(1);
        }
        private void link_PreviousPage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The link is disabled on page 1. A request for page 0 would fail SwitchPage's range
            // check anyway.
            SwitchPage(now_Page - 1);
        }
        private void link_NextPage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            SwitchPage(now_Page + 1);
        }
        private void link_LastPage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Jumps to now_PageCount. Free accounts above three pages get the limit message
            // instead.
            SwitchPage(now_PageCount);
        }

        #endregion

        #region 导出

        /// <summary>
        /// 导出数据
        /// </summary>
        /// <param name="ExportFormat">导出格式</param>
        /// <param name="SplitString">分隔字符串</param>
        /// <param name="OutPath">输出路径</param>
        private void ExportData(string ExportFormat, string SplitString, string OutPath)
        {
            // The background thread lets the window close during a long download. The arguments
            // are boxed into a struct because a ParameterizedThreadStart takes a single object.
            Thread ExportThread = new Thread(ExportDataFunc);
            ExportThread.IsBackground = true;
            // The filter list is copied here on the UI thread, so filters changed after clicking
            // do not affect the running export.
            ExportThread.Start(new TExportDataArguments()
            {
                ExportFormat = ExportFormat,
                SplitString = SplitString,
                OutPath = OutPath,
                FilterList = AppList.Conv<TFilterItem>(lst_FilterSetting.Items)
            });
        }
        private struct TExportDataArguments
        {
            public string ExportFormat;
            public string SplitString;
            public string OutPath;
            public List<TFilterItem> FilterList;
        }
        private void ExportDataFunc(object ExportDataArgumentsObj)//导出数据线程体
        {
            // Unboxes the struct built in ExportData.
            TExportDataArguments Arguments = (TExportDataArguments)ExportDataArgumentsObj;
            SetExportButtonEnabled(false);
            // Maximum 0 with value 0 shows an empty bar until the download reports sizes.
            SetProgressBar(0, 0);
            string[] DataURLs;
            // Asks for package URLs of the last successful search (the now_* fields), not for what
            // the search controls show now.
            string State = UserCenter.Export(LoginUser.uid,
                 now_SearchField,
                 now_SearchKeyword,
                 now_SearchProvince,
                 now_SearchCity,
                 out DataURLs);
            if (string.IsNullOrWhiteSpace(State))
            {
                MsgBox.Show(MsgBox.MsgBoxType.Error, this, "从服务器获取数据超时。请检查您的网络是否正常");
            }
            else if (State == "Success")
            {
                //下载数据
                bool IsDownloadSuccess = false;
                // Each package path is recorded before its download starts, so cleanup also
                // deletes partial files from a failed download.
                List<string> DataPackagePaths = new List<string>();
                // Packages download one after another into Data\Cache under a new GUID name. The
                // bar shows bytes received of the current file, polled every second.
                foreach (string DataURL in DataURLs)
                {
                    string TempPath = Application.StartupPath + "\\Data\\Cache\\" + Guid.NewGuid() + ".data.gz";
                    DataPackagePaths.Add(TempPath);
                    MultithreadDownload md = new MultithreadDownload(DataURL, TempPath);
                    while (md.TickStatus == MultithreadDownload.TickStatusEnum.Running)
                    {
                        SetProgressBar((int)md.FileSize, (int)md.DownloadedSize);
                        Thread.Sleep(1000);
                    }
                    // The first failed package stops the loop, and remaining URLs are skipped.
                    // With zero URLs the flag stays false and the failure message is shown.
                    if (md.TickStatus != MultithreadDownload.TickStatusEnum.Success)
                    {
                        IsDownloadSuccess = false;
                        break;
                    }
                    IsDownloadSuccess = true;
                }
                if (IsDownloadSuccess)
                {
                    //解压数据，写入文件
                    try
                    {
                        // append is false, so an existing file is overwritten. Encoding.UTF8 makes
                        // the writer begin the file with a byte-order mark.
                        using (StreamWriter sw = new StreamWriter(Arguments.OutPath, false, Encoding.UTF8))
                        {
                            foreach (var item in DataPackagePaths)
                            {
                                string DataPackagePath = item;
                                // Max 0 clamps the value to 0, so the bar shows empty while a
                                // package is unpacked. The later call with Max 10 and value 110
                                // clamps to 10, a full bar.
                                SetProgressBar(0, 110);
                                // Each package is gzip data holding a UTF-8 JSON array of
                                // TDataItem records.
                                byte[] DataPackage = GZip.UnZip(DataPackagePath);
                                string Data = Encoding.UTF8.GetString(DataPackage);
                                List<TDataItem> DataItems = JsonConvert.DeserializeObject<List<TDataItem>>(Data);
                                SetProgressBar(10, 110);
                                // The output file's suffix picks the format. .txt joins columns
                                // with the configured SplitString; .csv joins with commas and
                                // passes true as the third argument. A path ending in neither gets
                                // an empty file.
                                if (Arguments.OutPath.EndsWith(".txt"))
                                {
                                    foreach (var item2 in DataItems)
                                    {
                                        TDataItem DataItem = item2;
                                        // Every record passes through CanExport before its columns
                                        // are built. A record that fails is dropped without
                                        // notice.
                                        if (CanExport(DataItem, Arguments.FilterList))
                                        {
                                            string[] Cols = GetFormat(Arguments.ExportFormat, DataItem);
                                            string Row = Charvar.StringArrayJoin(Cols, Arguments.SplitString, false);
                                            sw.WriteLine(Row);
                                        }
                                    }
                                }
                                else if (Arguments.OutPath.EndsWith(".csv"))
                                {
                                    foreach (var item2 in DataItems)
                                    {
                                        TDataItem DataItem = item2;
                                        if (CanExport(DataItem, Arguments.FilterList))
                                        {
                                            string[] Cols = GetFormat(Arguments.ExportFormat, DataItem);
                                            string Row = Charvar.StringArrayJoin(Cols, ",", true);
                                            sw.WriteLine(Row);
                                        }
                                    }
                                }
                                // Flushes after each package, so the rows written so far reach the
                                // file before the next package is unpacked.
                                sw.Flush();
                                Thread.Sleep(500);
                            }
                        }
                        MsgBox.Show(MsgBox.MsgBoxType.Information, this, "导出完成。");
                    }
                    catch
                    {
                        // Any error while unpacking, parsing or writing lands here. Rows already
                        // flushed stay in the file.
                        MsgBox.Show(MsgBox.MsgBoxType.Error, this, "输出数据时发生错误。请稍后再试");
                    }
                }
                else
                {
                    MsgBox.Show(MsgBox.MsgBoxType.Error, this, "从服务器获取数据失败。请稍后再试");
                }
                //清除临时文件
                DataPackagePaths.ForEach(t =>
                {
                    // Runs whether the download or the write succeeded or not, so the cache holds
                    // no packages from this export.
                    if (File.Exists(t)) File.Delete(t);
                });
            }
            else if (State == "Not Find UID")
            {
                MsgBox.Show(MsgBox.MsgBoxType.Error, this, "与服务器连接已被断开。请检查您的网络是否正常");
            }
            else if (State == "Usertype can not export")//无权导出
            {
                MsgBox.Show(MsgBox.MsgBoxType.Information, this, "免费试用用户和普通用户暂不支持导出功能\n若有需要请联系在线客服购买");
            }
            else if (State == "Database connect error")
            {
                MsgBox.Show(MsgBox.MsgBoxType.Error, this, "数据库连接失败，请联系在线客服协助解决");
            }
            else
            {
                MsgBox.Show(MsgBox.MsgBoxType.Error, this, "出现未知错误，请联系在线客服协助解决");
            }
            // The bar is left full and the button re-enabled after each branch of the status
            // check.
            SetProgressBar(100, 100);
            SetExportButtonEnabled(true);
        }
        /// <summary>
        /// Non-paid accounts always get false. A paid account with no filters gets true for every
        /// record.
        /// </summary>
        private bool CanExport(TDataItem Data, List<TFilterItem> FilterList)
        {
            bool returns = false;

            if (LoginUser.UserType == UserTypeEnum.UserForPay)
            {
                if (FilterList == null || FilterList.Count < 1)
                {
                    returns = true;
                }
                else
                {
                    try
                    {
                        // The filter list is split by action. Include filters are tested first;
                        // any one that matches exports the record and skips the exclude filters
                        // entirely.
                        List<TFilterItem> inc = FilterList.FindAll(t => t.Include),
                            exc = FilterList.FindAll(t => !t.Include);
                        #region 包括列表
                        foreach (TFilterItem Item in inc)
                        {
                            #region 筛选
                            switch (Item.Field.DataType)
                            {
                                case FilterDataTypeEnum.Bool:
                                    {
                                        // The stored value is read as text and parsed as a bool.
                                        // The filter matches when that value equals whether the
                                        // chosen logic is True.
                                        bool IsYes = bool.Parse(Data.GetValue<string>(Item.Field.Key));
                                        if (IsYes == (Item.Logic.Logic == FilterOperatorsEnum.True))
                                        {
                                            returns = true;
                                            goto LoopEnd;
                                        }
                                    }
                                    break;
                                case FilterDataTypeEnum.DateTime:
                                    {
                                        // Both the record's value and the filter's value are
                                        // parsed with DateTime.Parse. A value that cannot be
                                        // parsed throws, reaches the catch, and the record is not
                                        // exported.
                                        DateTime DataTime = DateTime.Parse(Data.GetValue<string>(Item.Field.Key));
                                        switch (Item.Logic.Logic)
                                        {
                                            case FilterOperatorsEnum.Equal:
                                                if (DateTime.Parse(Item.Value.ToString()) == DataTime)
                                                {
                                                    returns = true;
                                                    goto LoopEnd;
                                                }
                                                break;
                                            case FilterOperatorsEnum.NotEqual:
                                                if (DateTime.Parse(Item.Value.ToString()) != DataTime)
                                                {
                                                    returns = true;
                                                    goto LoopEnd;
                                                }
                                                break;
                                            case FilterOperatorsEnum.Less:
                                                if (DateTime.Parse(Item.Value.ToString()) > DataTime)
                                                {
                                                    returns = true;
                                                    goto LoopEnd;
                                                }
                                                break;
                                            case FilterOperatorsEnum.Greater:
                                                if (DateTime.Parse(Item.Value.ToString()) < DataTime)
                                                {
                                                    returns = true;
                                                    goto LoopEnd;
                                                }
                                                break;
                                            case FilterOperatorsEnum.LessOrEqual:
                                                if (DateTime.Parse(Item.Value.ToString()) >= DataTime)
                                                {
                                                    returns = true;
                                                    goto LoopEnd;
                                                }
                                                break;
                                            case FilterOperatorsEnum.GreaterOrEqual:
                                                if (DateTime.Parse(Item.Value.ToString()) <= DataTime)
                                                {
                                                    returns = true;
                                                    goto LoopEnd;
                                                }
                                                break;
                                        }
                                    }
                                    break;
                                case FilterDataTypeEnum.Int:
                                    {
                                        int DataInt = int.Parse(Data.GetValue<string>(Item.Field.Key));
                                        // Comparisons are written value-first. Greater tests
                                        // whether the record is above the filter: with filter 50
                                        // and record 80, 50 < 80 matches; Less with the same
                                        // numbers does not.
                                        switch (Item.Logic.Logic)
                                        {
                                            case FilterOperatorsEnum.Equal:
                                                if (int.Parse(Item.Value.ToString()) == DataInt)
                                                {
                                                    returns = true;
                                                    goto LoopEnd;
                                                }
                                                break;
                                            case FilterOperatorsEnum.NotEqual:
                                                if (int.Parse(Item.Value.ToString()) != DataInt)
                                                {
                                                    returns = true;
                                                    goto LoopEnd;
                                                }
                                                break;
                                            case FilterOperatorsEnum.Greater:
                                                if (int.Parse(Item.Value.ToString()) < DataInt)
                                                {
                                                    returns = true;
                                                    goto LoopEnd;
                                                }
                                                break;
                                            case FilterOperatorsEnum.Less:
                                                if (int.Parse(Item.Value.ToString()) > DataInt)
                                                {
                                                    returns = true;
                                                    goto LoopEnd;
                                                }
                                                break;
                                            case FilterOperatorsEnum.GreaterOrEqual:
                                                if (int.Parse(Item.Value.ToString()) <= DataInt)
                                                {
                                                    returns = true;
                                                    goto LoopEnd;
                                                }
                                                break;
                                            case FilterOperatorsEnum.LessOrEqual:
                                                if (int.Parse(Item.Value.ToString()) >= DataInt)
                                                {
                                                    returns = true;
                                                    goto LoopEnd;
                                                }
                                                break;
                                        }
                                    }
                                    break;
                                case FilterDataTypeEnum.String:
                                    {
                                        // String filters compare the record's text against the
                                        // typed text. Equal and NotEqual compare the whole string;
                                        // StartWith, EndWith, Include and NotInclude test parts of
                                        // it.
                                        string DataString = Data.GetValue<string>(Item.Field.Key);
                                        switch (Item.Logic.Logic)
                                        {
                                            case FilterOperatorsEnum.Equal:
                                                if ((string)Item.Value == DataString)
                                                {
                                                    returns = true;
                                                    goto LoopEnd;
                                                }
                                                break;
                                            case FilterOperatorsEnum.NotEqual:
                                                if ((string)Item.Value != DataString)
                                                {
                                                    returns = true;
                                                    goto LoopEnd;
                                                }
                                                break;
                                            case FilterOperatorsEnum.StartWith:
                                                if (DataString.StartsWith((string)Item.Value))
                                                {
                                                    returns = true;
                                                    goto LoopEnd;
                                                }
                                                break;
                                            case FilterOperatorsEnum.EndWith:
                                                if (DataString.EndsWith((string)Item.Value))
                                                {
                                                    returns = true;
                                                    goto LoopEnd;
                                                }
                                                break;
                                            case FilterOperatorsEnum.Include:
                                                if (DataString.Contains((string)Item.Value))
                                                {
                                                    returns = true;
                                                    goto LoopEnd;
                                                }
                                                break;
                                            case FilterOperatorsEnum.NotInclude:
                                                if (!DataString.Contains((string)Item.Value))
                                                {
                                                    returns = true;
                                                    goto LoopEnd;
                                                }
                                                break;
                                        }
                                    }
                                    break;
                            }
                            #endregion
                        }
                        #endregion
                        #region 排除列表
                        // Reached only when no include filter matched. Any exclude filter that
                        // matches rejects the record at once.
                        foreach (TFilterItem Item in exc)
                        {
                            #region 筛选
                            switch (Item.Field.DataType)
                            {
                                case FilterDataTypeEnum.Bool:
                                    {
                                        // Here the field value is read directly as a bool, and
                                        // compared against whether the logic is True, as for
                                        // include filters.
                                        bool IsYes = Data.GetValue<bool>(Item.Field.Key);
                                        if (IsYes == (Item.Logic.Logic == FilterOperatorsEnum.True))
                                        {
                                            returns = false;
                                            goto LoopEnd;
                                        }
                                    }
                                    break;
                                case FilterDataTypeEnum.DateTime:
                                    {
                                        DateTime DataTime = DateTime.Parse(Data.GetValue<string>(Item.Field.Key));
                                        switch (Item.Logic.Logic)
                                        {
                                            case FilterOperatorsEnum.Equal:
                                                if (DateTime.Parse(Item.Value.ToString()) == DataTime)
                                                {
                                                    returns = false;
                                                    goto LoopEnd;
                                                }
                                                break;
                                            case FilterOperatorsEnum.NotEqual:
                                                if (DateTime.Parse(Item.Value.ToString()) != DataTime)
                                                {
                                                    returns = false;
                                                    goto LoopEnd;
                                                }
                                                break;
                                            case FilterOperatorsEnum.Less:
                                                if (DateTime.Parse(Item.Value.ToString()) > DataTime)
                                                {
                                                    returns = false;
                                                    goto LoopEnd;
                                                }
                                                break;
                                            case FilterOperatorsEnum.Greater:
                                                if (DateTime.Parse(Item.Value.ToString()) < DataTime)
                                                {
                                                    returns = false;
                                                    goto LoopEnd;
                                                }
                                                break;
                                            case FilterOperatorsEnum.LessOrEqual:
                                                if (DateTime.Parse(Item.Value.ToString()) >= DataTime)
                                                {
                                                    returns = false;
                                                    goto LoopEnd;
                                                }
                                                break;
                                            case FilterOperatorsEnum.GreaterOrEqual:
                                                if (DateTime.Parse(Item.Value.ToString()) <= DataTime)
                                                {
                                                    returns = false;
                                                    goto LoopEnd;
                                                }
                                                break;
                                        }
                                    }
                                    break;
                                case FilterDataTypeEnum.Int:
                                    {
                                        int DataInt = int.Parse(Data.GetValue<string>(Item.Field.Key));
                                        switch (Item.Logic.Logic)
                                        {
                                            case FilterOperatorsEnum.Equal:
                                                if (int.Parse(Item.Value.ToString()) == DataInt)
                                                {
                                                    returns = false;
                                                    goto LoopEnd;
                                                }
                                                break;
                                            case FilterOperatorsEnum.NotEqual:
                                                if (int.Parse(Item.Value.ToString()) != DataInt)
                                                {
                                                    returns = false;
                                                    goto LoopEnd;
                                                }
                                                break;
                                            case FilterOperatorsEnum.Greater:
                                                if (int.Parse(Item.Value.ToString()) < DataInt)
                                                {
                                                    returns = false;
                                                    goto LoopEnd;
                                                }
                                                break;
                                            case FilterOperatorsEnum.Less:
                                                if (int.Parse(Item.Value.ToString()) > DataInt)
                                                {
                                                    returns = false;
                                                    goto LoopEnd;
                                                }
                                                break;
                                            case FilterOperatorsEnum.GreaterOrEqual:
                                                if (int.Parse(Item.Value.ToString()) <= DataInt)
                                                {
                                                    returns = false;
                                                    goto LoopEnd;
                                                }
                                                break;
                                            case FilterOperatorsEnum.LessOrEqual:
                                                if (int.Parse(Item.Value.ToString()) >= DataInt)
                                                {
                                                    returns = false;
                                                    goto LoopEnd;
                                                }
                                                break;
                                        }
                                    }
                                    break;
                                case FilterDataTypeEnum.String:
                                    {
                                        string DataString = Data.GetValue<string>(Item.Field.Key);
                                        switch (Item.Logic.Logic)
                                        {
                                            case FilterOperatorsEnum.Equal:
                                                if ((string)Item.Value == DataString)
                                                {
                                                    returns = false;
                                                    goto LoopEnd;
                                                }
                                                break;
                                            case FilterOperatorsEnum.NotEqual:
                                                if ((string)Item.Value != DataString)
                                                {
                                                    returns = false;
                                                    goto LoopEnd;
                                                }
                                                break;
                                            case FilterOperatorsEnum.StartWith:
                                                if (DataString.StartsWith((string)Item.Value))
                                                {
                                                    returns = false;
                                                    goto LoopEnd;
                                                }
                                                break;
                                            case FilterOperatorsEnum.EndWith:
                                                if (DataString.EndsWith((string)Item.Value))
                                                {
                                                    returns = false;
                                                    goto LoopEnd;
                                                }
                                                break;
                                            case FilterOperatorsEnum.Include:
                                                if (DataString.Contains((string)Item.Value))
                                                {
                                                    returns = false;
                                                    goto LoopEnd;
                                                }
                                                break;
                                            case FilterOperatorsEnum.NotInclude:
                                                if (!DataString.Contains((string)Item.Value))
                                                {
                                                    returns = false;
                                                    goto LoopEnd;
                                                }
                                                break;
                                        }
                                    }
                                    break;
                            }
                            #endregion
                        }
                        #endregion
                        // Nothing matched. With include filters present the record is dropped;
                        // with only exclude filters it is kept. For example, [exclude City Equal
                        // "A"] keeps a record from city "B".
                        returns = inc.Count == 0;
                    }
                    catch { returns = false; }
                }
            }
            // Every goto lands here with returns already set, skipping the fallback above.
            LoopEnd:;
            return returns;
        }
        /// <summary>
        /// Splits ExportFormat on commas, dropping empty pieces, and appends the value of each
        /// known field name in the order given. Names are matched exactly, so
        /// "CompanyName,Phone,Foo" yields two columns. A null or empty format yields an empty
        /// array.
        /// </summary>
        private string[] GetFormat(string ExportFormat, TDataItem FormatItem)
        {
            List<string> returns = new List<string>();
            if (!string.IsNullOrEmpty(ExportFormat))
            {
                string[] temp_arr = ExportFormat.Split(new string[] { "," },
                    StringSplitOptions.RemoveEmptyEntries);
                foreach (string item in temp_arr)
                {
                    switch (item)
                    {
                        case "Address":
                            returns.Add(FormatItem.Address);
                            break;
                        case "BusinessModel":
                            returns.Add(FormatItem.BusinessModel);
                            break;
                        case "BusinessScope":
                            returns.Add(FormatItem.BusinessScope);
                            break;
                        case "City":
                            returns.Add(FormatItem.City);
                            break;
                        case "CompanyName":
                            returns.Add(FormatItem.CompanyName);
                            break;
                        case "CompanyType":
                            returns.Add(FormatItem.CompanyType);
                            break;
                        case "Contact":
                            returns.Add(FormatItem.Contact);
                            break;
                        case "Customers":
                            returns.Add(FormatItem.Customers);
                            break;
                        case "Email":
                            returns.Add(FormatItem.Email);
                            break;
                        case "Employees":
                            returns.Add(FormatItem.Employees);
                            break;
                        case "Fax":
                            returns.Add(FormatItem.Fax);
                            break;
                        case "Gender":
                            returns.Add(FormatItem.Gender);
                            break;
                        case "isExport":
                            // Boolean fields are written as the Chinese words for yes and no, not
                            // as true or false.
                            returns.Add(FormatItem.isExport ? "是" : "否");
                            break;
                        case "isForeign":
                            returns.Add(FormatItem.isForeign ? "是" : "否");
                            break;
                        case "Job":
                            returns.Add(FormatItem.Job);
                            break;
                        case "Phone":
                            returns.Add(FormatItem.Phone);
                            break;
                        case "Profile":
                            returns.Add(FormatItem.Profile);
                            break;
                        case "Province":
                            returns.Add(FormatItem.Province);
                            break;
                        case "Registered":
                            returns.Add(FormatItem.Registered);
                            break;
                        case "RegNumber":
                            // Masked exactly as in the list view: longer than 3 characters, the
                            // last two become "**".
                            returns.Add(FormatItem.RegNumber.Length > 3 ? FormatItem.RegNumber.Substring(0, FormatItem.RegNumber.Length - 2) + "**" : FormatItem.RegNumber);
                            break;
                        case "Representative":
                            returns.Add(FormatItem.Representative);
                            break;
                        case "Supply":
                            returns.Add(FormatItem.Supply);
                            break;
                        case "Tel":
                            returns.Add(FormatItem.Tel);
                            break;
                        case "Website":
                            returns.Add(FormatItem.Website);
                            break;
                        case "Zip":
                            returns.Add(FormatItem.Zip);
                            break;
                    }
                }
            }
            return returns.ToArray();
        }
        private void btn_Export_Click(object sender, EventArgs e)
        {
            // Non-paid accounts are refused before any menu or dialog appears.
            if (LoginUser.UserType != UserTypeEnum.UserForPay)
            {
                MsgBox.Show(MsgBox.MsgBoxType.Information, this, "免费试用用户和普通用户暂不支持导出功能\n若有需要请联系在线客服购买");
            }
            else if (tabControl1.SelectedIndex == 0)
            {
                // On the search tab the export menu pops up at point (Height, 0) of the button, 23
                // pixels in from its left edge.
                menu_Export.Show(btn_Export, btn_Export.Height, 0);
            }
            else
            {
                // On the website tab the collected DataList is written directly, without filters
                // or formats.
                OutPut();  //网站采集结果直接导出
            }
        }
        /// <summary>
        /// Each single-field item passes one field name as the format, so every exported row has
        /// one column. SplitString only matters for .txt output.
        /// </summary>
        private void menu_Export_Phone_Click(object sender, EventArgs e)
        {
            SaveFileDialog temp_Sfd = new SaveFileDialog();
            temp_Sfd.Filter = "Excel表格|*.csv|文本文档|*.txt";
            temp_Sfd.DefaultExt = "csv";
            if (temp_Sfd.ShowDialog(this) == DialogResult.OK)
                ExportData("Phone", AppObject.Variable.ExportCfg.SplitString, temp_Sfd.FileName);
        }
        private void menu_Export_Tel_Click(object sender, EventArgs e)
        {
            SaveFileDialog temp_Sfd = new SaveFileDialog();
            temp_Sfd.Filter = "Excel表格|*.csv|文本文档|*.txt";
            temp_Sfd.DefaultExt = "csv";
            if (temp_Sfd.ShowDialog(this) == DialogResult.OK)
                ExportData("Tel", AppObject.Variable.ExportCfg.SplitString, temp_Sfd.FileName);
        }
        /// <summary>
        /// Its menu item is created with Visible set to false in the designer.
        /// </summary>
        private void menu_Export_Mail_Click(object sender, EventArgs e)
        {
            SaveFileDialog temp_Sfd = new SaveFileDialog();
            temp_Sfd.Filter = "Excel表格|*.csv|文本文档|*.txt";
            temp_Sfd.DefaultExt = "csv";
            if (temp_Sfd.ShowDialog(this) == DialogResult.OK)
                ExportData("Email", AppObject.Variable.ExportCfg.SplitString, temp_Sfd.FileName);
        }
        private void menu_Export_Fax_Click(object sender, EventArgs e)
        {
            SaveFileDialog temp_Sfd = new SaveFileDialog();
            temp_Sfd.Filter = "Excel表格|*.csv|文本文档|*.txt";
            temp_Sfd.DefaultExt = "csv";
            if (temp_Sfd.ShowDialog(this) == DialogResult.OK)
                ExportData("Fax", AppObject.Variable.ExportCfg.SplitString, temp_Sfd.FileName);
        }
        /// <summary>
        /// Uses the whole configured column list from AppObject.Variable.ExportCfg instead of a
        /// single field.
        /// </summary>
        private void menu_Export_Custom_Click(object sender, EventArgs e)
        {
            SaveFileDialog temp_Sfd = new SaveFileDialog();
            temp_Sfd.Filter = "Excel表格|*.csv|文本文档|*.txt";
            temp_Sfd.DefaultExt = "csv";
            if (temp_Sfd.ShowDialog(this) == DialogResult.OK)
                ExportData(AppObject.Variable.ExportCfg.ExportFormat, AppObject.Variable.ExportCfg.SplitString, temp_Sfd.FileName);
        }

        #endregion

        #endregion

        /// <summary>
        /// Runs after the constructor, so the background threads are already going. The downloaded
        /// bytes go to UnZipClass.UnZip, and what it unpacks is decided there.
        /// </summary>
        private void MainWindow_Load(object sender, EventArgs e)
        {
            // 资源包下载失败（离线）时主窗口照常打开
            try
            {
                WebClient wc = new WebClient();
                byte[] buffer = wc.DownloadData("http://api.vendor.example/QYML.zhyx");
                UnZipClass.UnZip(buffer);
            }
            catch
            {
            }
            // The pop-up announcement, like the rotating one, is used only for the Server
            // location. Only the first entry of Announce_Pop is shown, as a modeless window with a
            // line break added.
            if (PublicValue.RWXCom.ServiceLoc == EnumerationServerLoc.Server)
            {
                if (PublicValue.RWXCom.Announce_Pop != null && PublicValue.RWXCom.Announce_Pop.Count > 0)
                {
                    PrinoVio.Service.AnnounceItem ComAnnounce = PublicValue.RWXCom.Announce_Pop[0];
                    string Context = ComAnnounce.Context + "\r\n";//公告立即弹出显示
                    string URL = ComAnnounce.Url; ;
                    TAnnouncEment temp_Announc = new TAnnouncEment(Context, URL);
                    temp_Announc.Show();
                }
            }
        }

        #region 关于网站采集

        /// <summary>
        /// The display text selected here is what btnStaer_Click switches on to pick the script
        /// key.
        /// </summary>
        private void ComWebNameLoad()//网站下拉框加载
        {
            this.comWebName.Items.Add("慧聪网");
            this.comWebName.Items.Add("马可波罗");
            this.comWebName.Items.Add("一呼百应");
            this.comWebName.Items.Add("中国供应商");
            this.comWebName.SelectedIndex = 0;
        }
        private void btnStaer_Click(object sender, EventArgs e)//开始采集
        {
            // The button's text doubles as the collection state. While it reads as the stop label,
            // a click stops collection instead of starting it.
            if (this.btnStaer.Text != "停　止　采　集")
            {
                if (string.IsNullOrEmpty(this.txtWebKeyWord.Text.Trim()))
                {
                    MessageBox.Show("请填写采集关键词！");
                }
                else
                {
                    // In virtual mode Items.Count equals VirtualListSize. The question therefore
                    // appears whenever any records, collected or searched, are listed.
                    if (lst_Main.Items.Count != 0)
                    {
                        if (MessageBox.Show("采集结果列表不为空，是否继续采集？", "提示",
                                            MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk)
                            == DialogResult.No)//列表不为空时询问是否继续采集
                        {
                            return;
                        }
                    }
                    int pageStart, pageStop;
                    // Both page numbers must parse as integers, and the start may not exceed the
                    // stop; start 5 with stop 3 is refused.
                    if (!int.TryParse(this.txtPageStart.Text, out pageStart) || !int.TryParse(this.txtPageStop.Text, out pageStop))
                    {
                        MessageBox.Show("请填写正确的页数！");
                    }
                    else if (pageStart > pageStop)
                    {
                        MessageBox.Show("起始页数不能大于结束页数，请重新填写！");
                    }
                    else
                    {
                        // If the text matches no case, typeUrl keeps its previous value, which is
                        // "" before the first collection.
                        switch (this.comWebName.Text)
                        {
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
                        // DataList is emptied but VirtualListSize is left as it was.
                        // RetrieveVirtualItem's bounds check shows blank rows until
                        // LuaManagerOutItem resets the size.
                        if (DataList != null)
                            DataList.Clear();
                        this.btnStaer.Text = "停　止　采　集";
                        // Convert.ToInt32("1") gives 1, so the loop creates a single thread named
                        // "1".
                        int numOfThreads = Convert.ToInt32("1");//网站信息少，开多线程会造成重复解析，故只用1个线程
                        CollectThreads = new Thread[numOfThreads];
                        for (int i = 0; i < CollectThreads.Length; i++)
                        {
                            CollectThreads[i] = new Thread(new ThreadStart(StaterCollect));
                            CollectThreads[i].Name = (i + 1).ToString();
                            CollectThreads[i].Start();
                            System.Threading.Thread.Sleep(100);//线程开启后停顿
                        }
                    }
                }
            }
            else
            {
                CollectThreadsStop();
            }
        }
        /// <summary>
        /// Called by the button during collection, and by StaterCollect itself when its last page
        /// is done.
        /// </summary>
        public void CollectThreadsStop()//停止线程
        {
            if (CollectThreads != null)
            {
                foreach (Thread t in CollectThreads)
                {
                    //跳过挂起状态的线程，其余仍在运行的全部终止
                    if (t != null && t.IsAlive && !t.ThreadState.ToString().Contains("Suspend"))
                    {
                        // When StaterCollect calls this on its own thread, that thread is alive,
                        // so Abort raises ThreadAbortException inside it. StaterCollect's catch
                        // recognises that case.
                        t.Abort();
                    }
                }
                this.btnStaer.Text = "开　始　采　集";
            }
        }
        public void StaterCollect()//线程开始
        {
            // LuaManager is given the script key and LuaManagerOutItem as its callback. Records
            // reach the list only through that callback.
            LuaManager lm = new LuaManager(typeUrl, LuaManagerOutItem);
            try
            {
                // A script without a global Collect function yields null, and the thread ends
                // without doing anything.
                LuaInterface.LuaFunction YZ = lm.luaVM.GetFunction("Collect");
                if (YZ != null)
                {
                    // Calls Collect once per page, start to stop inclusive. The stop text box is
                    // re-read on every pass, so editing it during collection moves the end page.
                    for (int Index = Convert.ToInt32(txtPageStart.Text); Index <= Convert.ToInt32(txtPageStop.Text); Index++)
                    {
                        // The values Collect returns are not used.
                        object[] L = YZ.Call(txtWebKeyWord.Text, Index);//网页关键字，页码
                    }
                    CollectThreadsStop();
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                // A ThreadAbortException from CollectThreadsStop is silent. Any other error resets
                // the button text and shows the message.
                if (!(e is ThreadAbortException))
                {
                    this.btnStaer.Text = "开　始　采　集";
                    MessageBox.Show(e.Message);
                }
            }
        }
        /// <summary>
        /// Called from the collecting thread. Invoke moves the work to the UI thread, and the
        /// script waits until the item is added.
        /// </summary>
        private void LuaManagerOutItem(TDataItem OutItem)
        {
            if (InvokeRequired)
                Invoke(new Action<TDataItem>(LuaManagerOutItem), OutItem);
            else
            {
                // A collection that starts before any search has no list yet, so one is created on
                // the first item.
                if (DataList == null)
                    DataList = new List<TDataItem>();
                if (pic_AD.Visible)
                    pic_AD.Visible = false;
                DataList.Add(OutItem);
                // Raising VirtualListSize to the new count makes the new row appear; the third
                // item sets it to 3.
                lst_Main.VirtualListSize = DataList.Count;
            }
        }
        public void OutPut()
        {
            // Writes whatever DataList holds. After a search on the first tab that is only the
            // page on screen.
            if (DataList != null && DataList.Count != 0)
            {
                try
                {
                    // The default file name is a fixed prefix plus today's date. The designer's
                    // filter limits the dialog to .txt.
                    saveUserName.FileName = "企业名录" + DateTime.Now.ToString("yyyy年MM月dd日");
                    if (saveUserName.ShowDialog() == DialogResult.OK)
                    {
                        // The chosen file is deleted first because the rows below are appended.
                        // File.Delete raises no error when the file does not exist.
                        System.IO.File.Delete(saveUserName.FileName.ToString());
                        foreach (TDataItem item in DataList)
                        {
                            // Each record becomes eight pipe-separated fields ending in CRLF:
                            // name, contact, job, phone, tel, fax, address, website. The file is
                            // opened and closed once per record.
                            System.IO.File.AppendAllText(saveUserName.FileName.ToString(), item.CompanyName + "|" + item.Contact + "|" + item.Job + "|" + item.Phone + "|" + item.Tel + "|" + item.Fax + "|" + item.Address + "|" + item.Website + "\r\n", Encoding.UTF8);
                        }
                        MessageBox.Show("导出完成");
                    }
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message);
                }
            }
            else
                MessageBox.Show("您还没有采集数据!!!");
        }

        #endregion
    }
}
