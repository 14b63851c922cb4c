/*
 * Runs a two-stage lead-collection panel. Stage one fills the URL list: btnUrlAddress starts a
 * Spider keyword search whose ShowUrl event adds rows, and URLs can also be imported from a text
 * file. Stage two (btn_Start) passes that list to a new Spider, whose OutMail event appends Model
 * rows to ListDataMdoel; a virtual ListView and an on-demand AdvTree display those rows. Each run
 * gets a settings snapshot from ShowDialog, and a background thread checks EngineSpider.Quit once
 * a second until the run ends. The field check boxes set column widths, and the exports use those
 * widths to decide which fields to write.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using quaravel.AppMain.SubWindows;
using quaravel.AppObject;
using quaravel.PublicLib;
using static quaravel.PublicLib.UserCenter;
using MailSend.Spider.Core;
using MailSend.Spider.Core.Worker.EngineSpider;
using Newtonsoft.Json;

namespace quaravel.AppMain.MainControl
{
    public class UserTCollect : UserControl
    {
        private IContainer components;
        private SaveFileDialog savePhoto;
        private ToolTip toolTip;
        private OpenFileDialog opeUrl;
        private GroupBox groupBox2;
        private PictureBox PicContent;
        private Label lbl_SearchSetting_SearchField;
        private Label label1;
        private Button btnUrlAddress;
        private TextBox TextKey;
        private TextBox TextHowNum;
        private Label label6;
        private Label label3;
        private TextBox TextStopNum;
        private Label label2;
        private ToolTip toolTip1;
        private ToolTip toolTip2;
        private Button btnListBoxUrlClert;
        private Button btnSave;
        private Button benExopt;
        private Panel panel_ActionBar;
        private GroupBox groupBox1;
        private Label label7;
        private Label lbmessage;
        private TextBox txt_Split;
        private Button btn_Export;
        private Button btn_OpenText;
        private Panel panel_Right;
        private ListView ListBoxLog;
        private ColumnHeader columnHeader4;
        private Panel panel1;
        private LinkLabel llk_CreatEdit;
        private CheckBox Check_Creat;
        private PictureBox pictureBox2;
        private PictureBox pictureBox1;
        private Button btn_Start;
        private CheckBox Check_Phone;
        private Label label4;
        private Label label5;
        private TextBox TextDepth;
        private TextBox TextThreadNum;
        private ListView ListBoxUrlAddress;
        private ColumnHeader columnHeader6;
        private ColumnHeader columnHeader7;
        private ContextMenuStrip menu_Export;
        private ToolStripMenuItem menu_Export_Tel;
        private ToolStripMenuItem menu_Export_Mail;
        private ToolStripMenuItem menu_Export_All;
        private CheckBox Check_TEL2;
        private CheckBox Check_TEL;
        private ToolStripMenuItem menu_Export_TEL1;
        private ToolStripMenuItem menu_Export_TEL2;
        private CheckBox Check_Email;
        private CheckBox Check_QQ;
        private ToolStripMenuItem menu_Export_QQ;
        private ContextMenuStrip MenuStripViewItems;
        private ToolStripMenuItem MenuItemClear;
        private ContextMenuStrip MenuStripUrl;
        private ToolStripMenuItem MenuItemUrl;
        private ContextMenuStrip MenuStripBoxLog;
        private ToolStripMenuItem MenuItemBoxLog;
        private GroupBox groupBox3;
        private DevComponents.AdvTree.AdvTree At_TreeList;
        private DevComponents.AdvTree.ColumnHeader columnHeader11;
        private DevComponents.AdvTree.ColumnHeader columnHeader12;
        private DevComponents.AdvTree.ColumnHeader columnHeader13;
        private DevComponents.AdvTree.ColumnHeader columnHeader14;
        private DevComponents.AdvTree.ColumnHeader columnHeader15;
        private DevComponents.AdvTree.ColumnHeader columnHeader16;
        private DevComponents.AdvTree.ColumnHeader columnHeader17;
        private DevComponents.AdvTree.NodeConnector nodeConnector1;
        private DevComponents.DotNetBar.ElementStyle elementStyle1;
        private ListView lv_ListData;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader8;
        private ColumnHeader columnHeader9;
        private ColumnHeader columnHeader10;
        private Button btn_ShowList;

        /// <summary>
        /// Spider for the current run; each start button replaces it with a new instance, and both
        /// stop paths signal it through its Quit flag.
        /// </summary>
        private Spider EngineSpider;
        /// <summary>
        /// Url keys that Mag_OutMail checks so it can skip incoming rows; the shown code only reads
        /// this table.
        /// </summary>
        private Hashtable HtEmail = new Hashtable();
        /// <summary>
        /// Set by each single-field export menu before ExportData runs; true means ExportData
        /// removes case-insensitive duplicates before writing.
        /// </summary>
        private bool isCanExport;
        private TUserInfo LoginUser;
        /// <summary>
        /// Result rows, in arrival order, that back the virtual list, the tree and every export;
        /// btn_Start_Click replaces it with a new list at the start of each run, and it stays null
        /// until the first run.
        /// </summary>
        public List<Model> ListDataMdoel;
        private Hashtable hash;
        /// <summary>
        /// Owner form for MsgBox calls; it is read from Parent in the constructor, before the
        /// control has been added to any container.
        /// </summary>
        public Form BaseFrom;
        private int LogBoxItemNum;
        private int MailBoxItemNum;
        private int count;
        /// <summary>
        /// Set to true by a keyword search and false by a page crawl; nothing shown here reads it.
        /// </summary>
        private bool Startbool;
        private Label label8;
        /// <summary>
        /// Stores the user first, because the export handlers check its UserType to decide whether
        /// exporting is allowed.
        /// </summary>
        public UserTCollect(TUserInfo LoginUser)
        {
            this.LoginUser = LoginUser;
            InitializeComponent();
            BaseFrom = (Form)Parent; 
        }

        /// <summary>
        /// Spider OutMail handler that runs on crawler threads and re-invokes itself synchronously
        /// on the UI thread, so ListDataMdoel is only changed on that thread.
        /// </summary>
        private void Mag_OutMail(List<Model> AddressList)
        {
            try
            {
                if (InvokeRequired)
                {
                    base.Invoke(new TOutMail(Mag_OutMail), new object[] { AddressList });
                }
                else
                {
                    // Rows whose Url is a key in HtEmail are dropped; every other row is appended
                    // even if its Url was seen before.
                    foreach (Model ou in AddressList)
                    {
                        if (!HtEmail.Contains(ou.Url))
                        {
                            ListDataMdoel.Add(ou);
                           // The virtual ListView knows about new rows only through
                           // VirtualListSize, so the size is raised after each append so the row
                           // can be fetched by index.
                           this.lv_ListData.VirtualListSize= ListDataMdoel.Count;
                        }
                    }
                    // The counter shows the total size of ListDataMdoel, not just the number of
                    // rows in this batch.
                    lbmessage.Text = string.Format("采集网址 （已采集：{0}个）", ListDataMdoel.Count);
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Builds the tree by recursion: each pass scans all of ListDataMdoel for rows whose
        /// ParentId equals iParentid, then recurses with that row's NodeID. A call with (null, -1)
        /// adds the top-level rows. For example, rows A{NodeID 1, ParentId -1} and B{NodeID 2,
        /// ParentId 1} give root A with child B. Each level is a full scan, so the cost grows
        /// roughly with rows times rows.
        /// </summary>
        private void InitChildNodeForParent(DevComponents.AdvTree.Node node, int iParentid)
        {
            try
            { 
                foreach (Model model2 in ListDataMdoel)
                {
                    if (model2.ParentId == iParentid)
                    {
                        DevComponents.AdvTree.Node node2 = new DevComponents.AdvTree.Node();
                        node2.Text = model2.Url;
                        // The cells are added in the same order as the tree columns: phone,
                        // landline, 400/800, e-mail, QQ, custom.
                        node2.Cells.Add(new DevComponents.AdvTree.Cell(model2.Phone));
                        node2.Cells.Add(new DevComponents.AdvTree.Cell(model2.TEL));
                        node2.Cells.Add(new DevComponents.AdvTree.Cell(model2.TEL2));
                        node2.Cells.Add(new DevComponents.AdvTree.Cell(model2.Email));
                        node2.Cells.Add(new DevComponents.AdvTree.Cell(model2.QQ));
                        node2.Cells.Add(new DevComponents.AdvTree.Cell(model2.Creat));
                        // A null parent means the row is a root and goes straight into
                        // At_TreeList.Nodes.
                        if (node == null)
                        {
                            At_TreeList.Nodes.Add(node2);
                            InitChildNodeForParent(node2, model2.NodeID);
                        }
                        else
                        {
                            node.Nodes.Add(node2);
                            InitChildNodeForParent(node2, model2.NodeID);
                        }
                    }
                }            
            }
            catch
            { 
            }
        }
        /// <summary>
        /// Spider ShowLog handler that also collects status lines from this class. Calls from a
        /// worker thread are passed to the UI thread with a blocking Invoke.
        /// </summary>
        private void Mag_ShowLog(string Log)
        {
            try
            {
                if (InvokeRequired)
                {
                    base.Invoke(new TShowLog(Mag_ShowLog), new object[] { Log });
                }
                else
                {
                    ListBoxLog.Items.Add(Log);
                    // Setting TopItem to the last entry scrolls the log so the newest line is
                    // visible.
                    ListBoxLog.TopItem = ListBoxLog.Items[ListBoxLog.Items.Count - 1];
                }
            }
            catch (Exception exception)
            {
                // A failure while logging goes to the console: calling this method again would
                // fail again, for example while the control is being disposed.
                Console.WriteLine("网址输出:" + exception.Message);
            }
        }
        /// <summary>
        /// Spider ShowUrl handler, also used by the file import; it adds one row per discovered URL
        /// on the UI thread.
        /// </summary>
        private void Mag_ShowUrl(MsgUrl Info)
        {
            try
            {
                if (InvokeRequired)
                {
                    base.Invoke(new TShowUrl(Mag_ShowUrl), new object[] { Info });
                }
                else
                {
                    var item = new ListViewItem();
                    item.Text = Info.URL.ToString();
                    // The keyword column is filled only when there is a keyword, so an empty
                    // keyword from an imported line leaves the row with just the URL.
                    if (Info.KeyWord.Length > 0)
                    {
                        item.SubItems.Add(Info.KeyWord.ToString());
                    }
                    ListBoxUrlAddress.Items.Add(item);
                    // label8 is created hidden, so this count is kept even though the label may
                    // not be shown.
                    label8.Text = string.Format(" （已采集：{0}个）", ListBoxUrlAddress.Items.Count);
                    ListBoxUrlAddress.TopItem = ListBoxUrlAddress.Items[ListBoxUrlAddress.Items.Count - 1];
                }
            }
            catch (Exception exception)
            {
                Mag_ShowLog("网址输出:" + exception.Message);
            }
        }

        /// <summary>
        /// The same button starts and stops the keyword search, and the code picks the branch by
        /// comparing the button caption with the designer's start caption.
        /// </summary>
        private void btnUrlAddress_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(TextKey.Text) && btnUrlAddress.Text == "开始采集")
            {
                MessageBox.Show("关键词不能为空!!!");
                return;
            }
            if (btnUrlAddress.Text == "开始采集")
            {
                // The page-crawl button is disabled while a search runs; StartworkerFuns enables
                // it again once Quit turns true.
                btn_Start.Enabled = false;
                Startbool = true;
                btnUrlAddress.Text = "停止采集";
                TEngineSetting Sets;
                // The settings are read from the controls on the UI thread before the worker
                // starts, so the worker never reads the text boxes itself.
                this.ShowDialog(out Sets);
                EngineSpider = new Spider();
                EngineSpider.ShowLog += new TShowLog(Mag_ShowLog);
                EngineSpider.OutMail += new TOutMail(Mag_OutMail);
                EngineSpider.ShowUrl += new TShowUrl(Mag_ShowUrl);
                StartWorkers(Sets);
            }
            else
            {
                btnUrlAddress.Text = "开始采集";
                // To stop, the pending URL table is cleared and Quit is set; the polling loop in
                // StartworkerFuns sees the flag within about one second.
                if ((EngineSpider != null) && (EngineSpider.HtURLList != null))
                {
                    EngineSpider.HtURLList.Clear();
                    EngineSpider.Quit = true;
                }
            }
        }
        /// <summary>
        /// Starts the keyword-search worker on a background thread with a 768-byte maxStackSize
        /// argument; being a background thread, it does not keep the process alive on exit.
        /// </summary>
        private void StartWorkers(object p)
        {
            try
            {
                new Thread(() =>
                {
                    // Waits one second (0x3e8 milliseconds) before starting the spider.
                    Thread.Sleep(0x3e8);
                    StartworkerFuns(p);
                }, 768)
                {
                    IsBackground = true
                }.Start();
            }
            catch (Exception exception)
            {
                Mag_ShowLog("开始网址采集:" + exception.Message);
            }
        }

        /// <summary>
        /// Queues StartworkerFuns on the UI thread with BeginInvoke instead of on a new thread.
        /// </summary>
        private void StartworkerFuns1(object p)
        {
            base.BeginInvoke(new StartWorkerFuncsCallback(StartworkerFuns), p);
        }
        /// <summary>
        /// Starts the spider's keyword search, then polls Quit once a second and resets the buttons
        /// when the search ends.
        /// </summary>
        private void StartworkerFuns(object p)
        {
            try
            {
                Mag_ShowLog("开始抓取网页");
                if (EngineSpider != null)
                {
                    EngineSpider.Startszentevio((TEngineSetting)p);
                }
                while (true)
                {
                    // Quit is the only exit from this loop; when the spider sets it, or the stop
                    // branch of btnUrlAddress_Click does, the captions are reset.
                    if (EngineSpider.Quit)
                    {
                        // The buttons change on the UI thread, not on this polling thread.
                        base.Invoke(new MethodInvoker(() =>
                        {
                            btnUrlAddress.Text = "开始采集";
                            btn_Start.Enabled = true;
                        }));
                        Mag_ShowLog("网页抓取完成");
                        break;
                    }
                    Thread.Sleep(0x3e8);
                }
            }
            catch (Exception exception)
            {
                Mag_ShowLog("数据线程" + exception.ToString());
            }
        }
        /// <summary>
        /// Toggles the page crawl over the URL list, and refuses to start while that list is empty.
        /// </summary>
        private void btn_Start_Click(object sender, EventArgs e)
        {
            TEngineSetting p;
            if (ListBoxUrlAddress.Items.Count <= 0 && btn_Start.Text == "开始采集")
            {
                MessageBox.Show("您还没有采集网址!!!");
                return;
            }
            if (btn_Start.Text == "开始采集")
            {
                // A new run discards earlier results, so exports and the tree only ever show the
                // latest crawl.
                ListDataMdoel = new List<Model>();
                hash = new Hashtable();
                Startbool = false;
                // The keyword search is disabled during a crawl; StartWorkerFunc enables it again
                // when Quit turns true.
                btnUrlAddress.Enabled = false;
                btn_Start.Text = "停止采集";
                 
                this.ShowDialog(out  p);
                // Unlike the keyword search, this spider gets no ShowUrl handler, so the URL list
                // does not change during a crawl.
                EngineSpider = new Spider();
                EngineSpider.ShowLog += new TShowLog(Mag_ShowLog);
                EngineSpider.OutMail += new TOutMail(Mag_OutMail);
                EngineSpider.Quit = false;
                StartWorker(p);
            }
            else
            {
                // The stop path matches btnUrlAddress_Click: it clears the pending table and sets
                // Quit, and then StartWorkerFunc's loop exits.
                btn_Start.Text = "开始采集";
                if (EngineSpider != null)
                {
                    if (EngineSpider.HtURLList != null)
                    {
                        EngineSpider.HtURLList.Clear();
                    }
                    EngineSpider.Quit = true;
                }
            }
        }
        /// <summary>
        /// Starts the crawl worker in the same way as StartWorkers, but with a 512-byte
        /// maxStackSize argument and after the same one-second delay.
        /// </summary>
        private void StartWorker(object p)
        {
            try
            {
                new Thread(() =>
                {
                    Thread.Sleep(0x3e8);
                    StartWorkerFunc(p);
                }, 512)
                {
                    IsBackground = true
                }.Start();
            }
            catch (Exception exception)
            {
                Mag_ShowLog("抓取完成" + exception.ToString());
            }
        }
        /// <summary>
        /// Delegate with the worker-entry signature; only its sibling below is used in the shown
        /// code.
        /// </summary>
        public delegate void StartWorkerFuncCallback(object p);

        /// <summary>
        /// Delegate type that StartworkerFuns1 uses to queue StartworkerFuns on the UI thread.
        /// </summary>
        public delegate void StartWorkerFuncsCallback(object p);

         /// <summary>
         /// Starts the page crawl with the settings snapshot, then polls Quit once a second and,
         /// once it is set, restores the buttons and logs completion.
         /// </summary>
         private void StartWorkerFunc(object p)
        {
            try
            {
                Mag_ShowLog("开始抓取");
                if (EngineSpider != null)
                {
                    EngineSpider.Start((TEngineSetting)p);
                }
                while (true)
                {
                    if (EngineSpider.Quit)
                    {
                        base.Invoke(new MethodInvoker(() =>
                        {
                            btn_Start.Text = "开始采集";
                            btnUrlAddress.Enabled = true;
                        }));
                        Mag_ShowLog("抓取完成");
                        break;
                    }
                    Thread.Sleep(0x3e8);
                }
            }
            catch (Exception exception)
            {
                Mag_ShowLog("抓取完成" + exception.ToString());
            }
        }
        /// <summary>
        /// Builds a TEngineSetting snapshot from the form. Each numeric box falls back to a default
        /// when Convert.ToInt32 throws, for example on empty or non-numeric text: threads 5, depth
        /// 2, HowNum 0, StopNum 10. So a depth box holding "abc" gives Depth 2, and one holding "3"
        /// gives Depth 3.
        /// </summary>
        public void ShowDialog(out TEngineSetting SpiderSetting)
        {
            TEngineSetting link = new TEngineSetting();
            // The keyword is trimmed here, but btnUrlAddress_Click only rejects a box that is
            // truly empty, so a keyword made only of spaces passes as an empty string.
            link.KeyWord = TextKey.Text.Trim(); 
            try
            {
                link.ThreadNum = Convert.ToInt32(TextThreadNum.Text);
            }
            catch
            {
                link.ThreadNum = 5;
            }
            try
            {
                link.Depth = Convert.ToInt32(TextDepth.Text);
            }
            catch
            {
                link.Depth = 2;
            }
            try
            {
                // HowNum and StopNum come from the paired page boxes in the search bar, whose
                // designer defaults are 1 and 10.
                link.HowNum = Convert.ToInt32(TextHowNum.Text);
            }
            catch
            {
                link.HowNum = 0;
            }
            try
            {
                link.StopNum = Convert.ToInt32(TextStopNum.Text);
            }
            catch
            {
                link.StopNum = 10;
            }
            // The field check boxes decide what the spider collects; the same boxes also hide or
            // show the matching display columns.
            try
            {
                link.CheckPhone = Check_Phone.Checked;
            }
            catch
            {
                link.CheckPhone = false;
            }
            try
            {
                link.CheckTEL = Check_TEL.Checked;
            }
            catch
            {
                link.CheckTEL = false;
            }
            try
            {
                link.CheckTEL2 = Check_TEL2.Checked;
            }
            catch
            {
                link.CheckTEL2 = false;
            }
            try
            {
                link.CheckEmail = Check_Email.Checked;
            }
            catch
            {
                link.CheckEmail = false;
            }
            try
            {
                link.ChenkQQ = Check_QQ.Checked;
            }
            catch
            {
                link.ChenkQQ = false;
            }
            try
            {
                link.CehckCreat = Check_Creat.Checked;
            }
            catch
            {
                link.CehckCreat = false;
            }
            try
            {
                // ThreadFunNum is always 10; the fallback to 1 only runs if the assignment throws.
                link.ThreadFunNum = 10;
            }
            catch
            {
                link.ThreadFunNum = 1;
            }
            try
            {
                // Every run gets the whole current URL list, whichever button started it.
                link.ListUrlAddress = GetListUrl();
            }
            catch
            {
                link.ListUrlAddress = null;
            }
            SpiderSetting = link;
        }
        /// <summary>
        /// Makes a MsgUrl from each URL row with an empty keyword and NodeID -1; -1 is also the
        /// parent id that the tree view uses for top-level rows.
        /// </summary>
        private List<MsgUrl> GetListUrl()
        {
            List<MsgUrl> list = new List<MsgUrl>();
            for (int i = 0; i < ListBoxUrlAddress.Items.Count; i++)
            {
                MsgUrl item = new MsgUrl();
                item.URL = ListBoxUrlAddress.Items[i].Text.ToString();
                item.KeyWord = "";
                item.NodeID = -1;
                list.Add(item);
            }
            return list;
        }
        /// <summary>
        /// Builds the same list as GetListUrl, row for row.
        /// </summary>
        private List<MsgUrl> GetListUrlzentevio()
        {
            List<MsgUrl> list = new List<MsgUrl>();
            for (int i = 0; i < ListBoxUrlAddress.Items.Count; i++)
            {
                MsgUrl item = new MsgUrl();
                item.URL = ListBoxUrlAddress.Items[i].Text.ToString();
                item.KeyWord = "";
                item.NodeID = -1;
                list.Add(item);
            }
            return list;
        }
        /// <summary>
        /// Opens the export menu only for Enterprise users who have at least one result row; a null
        /// list and an empty list give the same message.
        /// </summary>
        private void btn_Export_Click(object sender, EventArgs e)
        {
            if (LoginUser.UserType != UserTypeEnum.Enterprise)
            {
                MsgBox.Show(MsgBox.MsgBoxType.AutoCloseInfo, BaseFrom, "免费试用用户和普通用户暂不支持导出功能\n若有需要请联系在线客服购买");
            }
            else if (ListDataMdoel == null)
            {
                MessageBox.Show("您还没有符合的数据!");
            }
            else
            {
                if (ListDataMdoel.Count == 0)
                {
                    MessageBox.Show("您还没有符合的数据!");
                }
                else
                {
                    // Shows the menu just below the button, at its left edge.
                    this.menu_Export.Show(btn_Export, btn_Export.Height, 0);
                }
            }
        }

        /// <summary>
        /// Lets Export re-run itself on the UI thread with no arguments.
        /// </summary>
        public delegate void TOutExport();

        /// <summary>
        /// Writes every result row as one line of seven fields joined by the separator box text. It
        /// first moves to the UI thread, because it reads tree column widths and the separator
        /// text.
        /// </summary>
        public void Export()
        {
            try
            {
                if (InvokeRequired)
                {
                    base.Invoke(new TOutExport(Export), new object[0]);
                }
                else
                {
                    try
                    {
                        File.Delete(savePhoto.FileName);
                        foreach (Model link in ListDataMdoel)
                        {
                            string url = "";
                            string phone = "";
                            string tEL = "";
                            string tEL2 = "";
                            string email = "";
                            string qQ = "";
                            string creat = "";
                            // A tree column with width 0 counts as switched off, so its field is
                            // written as empty but its separator stays. With separator "|" and
                            // phone hidden, a line reads url||landline|400|mail|qq|custom.
                            if (At_TreeList.Columns[0].Width.Absolute != 0)
                            {
                                url = link.Url;
                            }
                            if (At_TreeList.Columns[1].Width.Absolute != 0)
                            {
                                phone = link.Phone;
                            }
                            if (At_TreeList.Columns[2].Width.Absolute != 0)
                            {
                                tEL = link.TEL;
                            }
                            if (At_TreeList.Columns[3].Width.Absolute != 0)
                            {
                                tEL2 = link.TEL2;
                            }
                            if (At_TreeList.Columns[4].Width.Absolute != 0)
                            {
                                email = link.Email;
                            }
                            if (At_TreeList.Columns[5].Width.Absolute != 0)
                            {
                                qQ = link.QQ;
                            }
                            if (At_TreeList.Columns[6].Width.Absolute != 0)
                            {
                                creat = link.Creat;

                            }
                            File.AppendAllText(savePhoto.FileName.ToString(), url + txt_Split.Text + phone + txt_Split.Text + tEL + txt_Split.Text + tEL2 + txt_Split.Text + email + txt_Split.Text + qQ + txt_Split.Text + creat + "\r\n", Encoding.UTF8);
                        }
                        MsgBox.ShowInfoBox("导出完成");
                    }
                    catch (Exception exception)
                    {
                        Console.WriteLine(exception.Message);
                    }
                }
            }
            catch (Exception exception1)
            {
                Console.WriteLine(exception1.Message);
            }
        }
        /// <summary>
        /// Saves the URL list to a text file, only for Enterprise users and only when the list has
        /// rows.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (LoginUser.UserType != UserTypeEnum.Enterprise)
            {
                MsgBox.Show(MsgBox.MsgBoxType.AutoCloseInfo, BaseFrom, "免费试用用户和普通用户暂不支持导出功能\n若有需要请联系在线客服购买");
            }
            else if (ListBoxUrlAddress.Items.Count == 0)
            {
                MessageBox.Show("您还没有采集网址!");
            }
            else
            {
                if (savePhoto.ShowDialog() == DialogResult.OK)
                {
                    // The writer is a foreground thread, so the process stays alive until the file
                    // is written.
                    var thread = new Thread(UrlSave);
                    thread.Start();
                }
            }
        }
        /// <summary>
        /// Writes one URL per line, in list order, to the file chosen in savePhoto, using UTF-8,
        /// replacing any file of that name.
        /// </summary>
        public void UrlSave()
        {
            try
            {
                File.Delete(savePhoto.FileName);
                for (int i = 0; i < ListBoxUrlAddress.Items.Count; i++)
                {
                    File.AppendAllText(savePhoto.FileName.ToString(), ListBoxUrlAddress.Items[i].Text.ToString() + "\r\n", Encoding.UTF8);
                }
                MsgBox.ShowInfoBox("导出完成");
            }
            catch (Exception exception)
            {
                Mag_ShowLog("网址输出:" + exception.Message);
            }
        }
        /// <summary>
        /// Imports URLs from the chosen file on a background thread, so reading a large file does
        /// not block the form.
        /// </summary>
        private void benExopt_Click(object sender, EventArgs e)
        {
            if (opeUrl.ShowDialog() == DialogResult.OK)
            {
                new Thread(UrlExport)
                {
                    IsBackground = true
                }.Start();
            }
        }
        

        /// <summary>
        /// Each line of the file becomes one URL row, passed through Mag_ShowUrl so the row is
        /// added on the UI thread. Blank lines are added as empty rows, and existing rows are kept.
        /// </summary>
        public void UrlExport()
        {
            try
            {
                foreach (string str in File.ReadAllLines(opeUrl.FileName, Encoding.UTF8))
                {
                    MsgUrl MsgUrl = new MsgUrl();
                    MsgUrl.URL = str;
                    MsgUrl.KeyWord = "";
                    // NodeID -1 matches the marker GetListUrl gives rows from the list.
                    MsgUrl.NodeID = -1;
                    Mag_ShowUrl(MsgUrl);
                }
                MsgBox.ShowInfoBox("导入完成");
            }
            catch (Exception exception)
            {
                Console.WriteLine(exception.Message);
            }
        }
        /// <summary>
        /// Clears only the URL list; result rows and the log stay as they are.
        /// </summary>
        private void btnListBoxUrlClert_Click(object sender, EventArgs e)
        {
            ListBoxUrlAddress.Items.Clear();
        }

        /// <summary>
        /// Opens the collection-condition dialog as a modal window and ignores any failure while
        /// opening it.
        /// </summary>
        private void btn_OpenText_Click(object sender, EventArgs e)
        {
            try
            {
                ConfigEdit creatwhile = new ConfigEdit();
                creatwhile.ShowDialog();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Opens the custom-field editor as a modal window.
        /// </summary>
        private void llk_CreatEdit_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            TCreatWhile creatwhile = new TCreatWhile();
            creatwhile.ShowDialog();
        }

        /// <summary>
        /// Opens the focused URL in the default browser. With no focused item, the exception is
        /// shown in a message box.
        /// </summary>
        private void ListBoxUrlAddress_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                Uri uri;
                if (TryGetWebUri(ListBoxUrlAddress.Items[ListBoxUrlAddress.FocusedItem.Index].Text.ToString(), out uri))
                {
                    System.Diagnostics.Process.Start(uri.AbsoluteUri);
                }

            }
            catch (Exception aa)
            {
                MessageBox.Show(aa.ToString());
            }
        }

        private static bool TryGetWebUri(string address, out Uri uri)
        {
            string value = (address ?? string.Empty).Trim();
            if (value.IndexOf(Uri.SchemeDelimiter, StringComparison.Ordinal) < 0)
            {
                value = Uri.UriSchemeHttp + Uri.SchemeDelimiter + value;
            }
            return Uri.TryCreate(value, UriKind.Absolute, out uri)
                && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps);
        }

        /// <summary>
        /// The single-field exports all work the same way: reset isCanExport, pick a .txt file, ask
        /// whether to drop duplicates, then run ExportData on a new foreground thread.
        /// </summary>
        private void menu_Export_Tel_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "文本文档|*.txt";
            sfd.DefaultExt = "txt";
            isCanExport = false;
            if (sfd.ShowDialog(this) == DialogResult.OK)
            {
                if (MessageBox.Show(this, "是否过滤重复!", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    isCanExport = true;
                }
                Thread eportThread = new Thread(new ParameterizedThreadStart((obj) =>
               {
                   // The key passed to ExportData is looked up in AntiCrack.DicSoftData, not
                   // written as a literal; if the value matches no case in ExportData, the file
                   // gets one blank line.
                   ExportData(AntiCrack.DicSoftData["phone"], sfd.FileName);
               }));
                eportThread.Start();
            }
        }

        /// <summary>
        /// Exports the e-mail field using the same steps as menu_Export_Tel_Click.
        /// </summary>
        private void menu_Export_Mail_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "文本文档|*.txt";
            sfd.DefaultExt = "txt";
            isCanExport = false;
            if (sfd.ShowDialog(this) == DialogResult.OK)
            {
                if (MessageBox.Show(this, "是否过滤重复!", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    isCanExport = true;
                }
                Thread eportThread = new Thread(new ParameterizedThreadStart((obj) =>
               {
                   ExportData("Email", sfd.FileName);
               }));
                eportThread.Start();
            }
        }
        /// <summary>
        /// Exports the landline (TEL) field using the same steps.
        /// </summary>
        private void menu_Export_TEL1_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "文本文档|*.txt";
            sfd.DefaultExt = "txt";
            isCanExport = false;
            if (sfd.ShowDialog(this) == DialogResult.OK)
            {
                if (MessageBox.Show(this, "是否过滤重复!", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    isCanExport = true;
                }
                Thread eportThread = new Thread(new ParameterizedThreadStart((obj) =>
                {
                    ExportData("TEL", sfd.FileName);
                }));
                eportThread.Start();
            }
        }
        /// <summary>
        /// Exports the 400/800 (TEL2) field using the same steps.
        /// </summary>
        private void menu_Export_TEL2_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "文本文档|*.txt";
            sfd.DefaultExt = "txt";
            isCanExport = false;
            if (sfd.ShowDialog(this) == DialogResult.OK)
            {
                if (MessageBox.Show(this, "是否过滤重复!", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    isCanExport = true;
                }
                Thread eportThread = new Thread(new ParameterizedThreadStart((obj) =>
                {
                    ExportData("TEL2", sfd.FileName);
                }));
                eportThread.Start();
            }
        }
        /// <summary>
        /// Exports the QQ field using the same steps.
        /// </summary>
        private void menu_Export_QQ_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "文本文档|*.txt";
            sfd.DefaultExt = "txt";
            isCanExport = false;
            if (sfd.ShowDialog(this) == DialogResult.OK)
            {
                if (MessageBox.Show(this, "是否过滤重复!", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    isCanExport = true;
                }
                Thread eportThread = new Thread(new ParameterizedThreadStart((obj) =>
                  {
                      ExportData("QQ", sfd.FileName);
                  }));
                eportThread.Start();
            }
        }

        /// <summary>
        /// Joins one field from every row into a single space-separated string, with commas turned
        /// into spaces, then splits it into one value per line. For example, Phone values "a,b", ""
        /// and "c" give "a b c" and three lines; the empty value adds nothing because the string is
        /// trimmed after each row.
        /// </summary>
        private void ExportData(string Class, string path)
        {
            string sValues = "";
            string[] strArr;
            // The rows are copied on the UI thread, where a running crawl adds them, so the loops
            // below read a list that does not change under them.
            List<Model> lstModels = (List<Model>)base.Invoke(new Func<List<Model>>(() => new List<Model>(ListDataMdoel)));
            switch (Class)
            {
                case "Phone":
                    foreach (Model model in lstModels)
                    {
                        sValues += " " + model.Phone.Replace(",", " ").Trim();
                        sValues = sValues.Trim();
                    }
                    break;
                case "TEL":
                    foreach (Model model in lstModels)
                    {
                        sValues += " " + model.TEL.Replace(",", " ").Trim();
                        sValues = sValues.Trim();
                    }
                    break;
                case "TEL2":
                    foreach (Model model in lstModels)
                    {
                        sValues += " " + model.TEL2.Replace(",", " ").Trim();
                        sValues = sValues.Trim();
                    }
                    break;
                case "Email":
                    foreach (Model model in lstModels)
                    {
                        sValues += " " + model.Email.Replace(",", " ").Trim();
                        sValues = sValues.Trim();
                    }
                    break;
                case "QQ":
                    foreach (Model model in lstModels)
                    {
                        sValues += " " + model.QQ.Replace(",", " ").Trim();
                        sValues = sValues.Trim();
                    }
                    break;
            }
            // Splitting on single spaces keeps empty entries, so a field with two spaces in a row
            // writes a blank line. When every field is empty, the result is one blank line.
            strArr = sValues.Split(' ');
            if (isCanExport)
            {
                // Duplicates are removed after the split, so a number repeated within one row and
                // across rows is written once.
                strArr = GetString(strArr);
            }
            File.Delete(path);
            foreach (string sValue in strArr)
            {
                // Each value is appended to the file separately.
                File.AppendAllText(path, sValue + "\r\n", Encoding.UTF8);
            }
            MsgBox.ShowInfoBox("导出完成");
        }
        /// <summary>
        /// Returns the values in order without case-insensitive duplicates, keeping the first
        /// spelling seen; for example, ["A","a","b"] gives ["A","b"]. Each value is checked against
        /// every value kept so far, so the cost grows with the square of the count.
        /// </summary>
        public string[] GetString(string[] values)
        {
            List<string> StringList = new List<string>();//定义一个list
            for (int i = 0; i < values.Length; i++)
            {
                if (StringList.FindIndex(s => string.Equals(s, values[i], StringComparison.OrdinalIgnoreCase)) == -1)
                {
                    StringList.Add(values[i]);
                }
            }
            return StringList.ToArray();//返回list的一个数组
        }
        /// <summary>
        /// Sends the full-row export by file extension: exactly ".txt" goes to Export on a
        /// background thread, and anything else, including ".TXT", goes to the spreadsheet export
        /// on the UI thread.
        /// </summary>
        private void menu_Export_All_Click(object sender, EventArgs e)
        {
            if (savePhoto.ShowDialog() == DialogResult.OK)
            {
                if (Path.GetExtension(savePhoto.FileName) == ".txt")
                {
                    Thread thread = new Thread(Export);
                    thread.IsBackground=true;
                    thread.Start();
                }
                else
                {
                    OutPutCsv();
                }
            }
        }

        /// <summary>
        /// Converts the rows to a DataTable through a JSON round trip, so the columns follow the
        /// Model property names. It drops the NodeID and ParentId columns, gives the seven
        /// remaining columns display names, removes the ones hidden in the tree, and writes the
        /// table with ExelTool.
        /// </summary>
        public void OutPutCsv()
        {
            try
            {
                DataTable SData = JsonConvert.DeserializeObject(JsonConvert.SerializeObject(ListDataMdoel), typeof(DataTable)) as DataTable;
                SData.Columns.Remove("NodeID");
                SData.Columns.Remove("ParentId");
                // The loop goes from the last column down so that removing column i does not shift
                // the lower indices still to be visited. It assumes the seven remaining columns
                // are in the same order as the tree columns.
                for (int i = 6; i >= 0; i--)
                { 
                    if (SData.Columns[i].ColumnName == "Url")
                    {
                        SData.Columns[i].ColumnName = "网址";
                    }
                    else if (SData.Columns[i].ColumnName == "Phone")
                    {
                        SData.Columns[i].ColumnName = "手机";
                    }
                    else if (SData.Columns[i].ColumnName == "TEL")
                    {
                        SData.Columns[i].ColumnName = "座机";
                    }
                    else if (SData.Columns[i].ColumnName == "TEL2")
                    {
                        SData.Columns[i].ColumnName = "400电话";
                    }
                    else if (SData.Columns[i].ColumnName == "Email")
                    {
                        SData.Columns[i].ColumnName = "邮箱";
                    }
                    else if (SData.Columns[i].ColumnName == "QQ")
                    {
                        SData.Columns[i].ColumnName = "QQ号码";
                    }
                    else if (SData.Columns[i].ColumnName == "Creat")
                    {
                        SData.Columns[i].ColumnName = "自定义采集";
                    }

                    // Column i of the table is matched to tree column i, so hiding phone (tree
                    // column 1) removes table column 1.
                    if (At_TreeList.Columns[i].Width.Absolute == 0)
                    {
                        SData.Columns.Remove(SData.Columns[i].ColumnName);
                    }
                }
                // OutputToExcel reports success as a bool, and that value picks the message box
                // text.
                if (ExelTool.OutputToExcel(SData, savePhoto.FileName))
                {
                    MessageBox.Show("导出完成!!!");
                }
                else
                {
                    MessageBox.Show("导出失败!!!");
                }
            }
            catch (Exception aa)
            {
                Console.WriteLine(aa.Message);
            }
        }
         
        /// <summary>
        /// Each field check box sets its column to width 90 or 0 in both views. Export and
        /// OutPutCsv later read width 0 as "leave this field out", so these handlers also decide
        /// what gets exported.
        /// </summary>
        private void Check_Phone_CheckedChanged(object sender, EventArgs e)
        {
            if (Check_Phone.Checked)
            {
                At_TreeList.Columns[1].Width.Absolute=90;
                lv_ListData.Columns[1].Width=90;
            }
            else
            {
                At_TreeList.Columns[1].Width.Absolute =0;
                lv_ListData.Columns[1].Width = 0;
            }
        }

        /// <summary>
        /// Sets the landline column, index 2 in both views.
        /// </summary>
        private void Check_TEL_CheckedChanged(object sender, EventArgs e)
        {
            if (Check_TEL.Checked)
            {
                At_TreeList.Columns[2].Width.Absolute=90;
                lv_ListData.Columns[2].Width =90;
            }
            else
            {
                At_TreeList.Columns[2].Width.Absolute = 0;
                lv_ListData.Columns[2].Width =0;
            }
        }

        /// <summary>
        /// Sets the 400/800 column, index 3.
        /// </summary>
        private void Check_TEL2_CheckedChanged(object sender, EventArgs e)
        {
            if (Check_TEL2.Checked)
            {
                At_TreeList.Columns[3].Width.Absolute=90;
                lv_ListData.Columns[3].Width =90;
            }
            else
            {
                At_TreeList.Columns[3].Width.Absolute = 0;
                lv_ListData.Columns[3].Width = 0;
            }
        }

        /// <summary>
        /// Sets the e-mail column, index 4.
        /// </summary>
        private void Check_Email_CheckedChanged(object sender, EventArgs e)
        {
            if (Check_Email.Checked)
            {
                
                At_TreeList.Columns[4].Width.Absolute=90;
                lv_ListData.Columns[4].Width =90;
            }
            else
            {
                 
                At_TreeList.Columns[4].Width.Absolute = 0;
                lv_ListData.Columns[4].Width = 0;
            }
        }

        /// <summary>
        /// Sets the QQ column, index 5.
        /// </summary>
        private void Check_QQ_CheckedChanged(object sender, EventArgs e)
        {
            if (Check_QQ.Checked)
            {
                At_TreeList.Columns[5].Width.Absolute=90;
                lv_ListData.Columns[5].Width =90;
            }
            else
            {
               
                At_TreeList.Columns[5].Width.Absolute = 0;
                lv_ListData.Columns[5].Width = 0;
            }
        }

        /// <summary>
        /// Sets the custom-field column, index 6; this check box starts unchecked in the designer.
        /// </summary>
        private void Check_Creat_CheckedChanged(object sender, EventArgs e)
        {
            if (Check_Creat.Checked)
            {
                At_TreeList.Columns[6].Width.Absolute=90;
                lv_ListData.Columns[6].Width =90;
            }
            else
            {
                At_TreeList.Columns[6].Width.Absolute = 0;
                lv_ListData.Columns[6].Width = 0;
            }
        }

        /// <summary>
        /// After confirmation, empties the URL list; this is the same action as btnListBoxUrlClert
        /// without the prompt.
        /// </summary>
        private void MenuItemUrl_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(this, "是否清空网址!", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                ListBoxUrlAddress.Items.Clear();
            }
        }

        /// <summary>
        /// The tree, the result list and the virtual list size are cleared together, so the list
        /// never asks for an index past the end of ListDataMdoel.
        /// </summary>
        private void MenuItemClear_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(this, "是否清空数据!", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                At_TreeList.Nodes.Clear();
                // The list is made by the first crawl; before it there is nothing to clear.
                if (ListDataMdoel != null)
                {
                    ListDataMdoel.Clear();
                }
                lv_ListData.VirtualListSize = 0;
            }
        }

        /// <summary>
        /// After confirmation, empties the log list.
        /// </summary>
        private void MenuItemBoxLog_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(this, "是否清空日志!", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                ListBoxLog.Items.Clear();
            }
        }

        /// <summary>
        /// Opens the selected tree node's URL in the browser; the node text is the row's Url, set
        /// in InitChildNodeForParent.
        /// </summary>
        private void At_TreeList_DoubleClick(object sender, EventArgs e)
        {
            try
            { 
                Uri uri;
                if (TryGetWebUri(At_TreeList.SelectedNode.Text, out uri))
                {
                    System.Diagnostics.Process.Start(uri.AbsoluteUri);
                }
            }
            catch (Exception ee)
            {
                Console.WriteLine(ee.Message);
            }
        }

        /// <summary>
        /// Supplies rows to the virtual ListView on request. An index outside ListDataMdoel, or a
        /// null list, gets a blank row, because the handler must always set e.Item.
        /// </summary>
        private void lv_ListData_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
        {
            ListViewItem lt;
            if (ListDataMdoel != null && ListDataMdoel.Count > 0 && e.ItemIndex > -1 && e.ItemIndex < ListDataMdoel.Count)
            {
                Model mod = ListDataMdoel[e.ItemIndex];
                lt = new ListViewItem(mod.Url);
                lt.SubItems.Add(mod.Phone);
                lt.SubItems.Add(mod.TEL);
                lt.SubItems.Add(mod.TEL2);
                lt.SubItems.Add(mod.Email);
                lt.SubItems.Add(mod.QQ);
                lt.SubItems.Add(mod.Creat);
                // Rows with odd indices get a light-blue background and rows with even indices are
                // white, giving alternating stripes.
                lt.BackColor = e.ItemIndex % 2 == 1 ? Color.FromArgb(230, 245, 255) : Color.White;
            }
            else
            {
                lt = new ListViewItem("");
                lt.SubItems.AddRange(new string[7] { "", "", "", "", "", "", "" });

            }
            lt.BackColor = e.ItemIndex % 2 == 1 ? Color.FromArgb(230, 245, 255) : Color.White;
            e.Item = lt;
        }

        /// <summary>
        /// Switches between the list view and the tree view by caption. Every switch to the tree
        /// rebuilds it with InitChildNodeForParent(null, -1) from the current rows.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (btn_ShowList.Text == "树形结构")
            {
                lv_ListData.Visible = false;
                At_TreeList.Visible = true;
                btn_ShowList.Text = "列表结构";
                At_TreeList.Nodes.Clear();
                InitChildNodeForParent(null, -1);
            }
            else
            {
                btn_ShowList.Text = "树形结构";
                lv_ListData.Visible = true;
                At_TreeList.Visible = false;
            }
        }


        /// <summary>
        /// Opens the URL of the focused list row; in virtual mode, reading Items[index] raises
        /// RetrieveVirtualItem for that row, and any failure is ignored.
        /// </summary>
        private void lv_ListData_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                Uri uri;
                if (TryGetWebUri(lv_ListData.Items[lv_ListData.FocusedItem.Index].Text.ToString(), out uri))
                {
                    System.Diagnostics.Process.Start(uri.AbsoluteUri);
                }

            }
            catch
            {
            }
        }

        /// <summary>
        /// Disposes the designer container, which owns the tool tips and context menus created with
        /// it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The button captions set here are the strings that the start handlers
        /// compare against. Every data column starts at width 90, the width the check handlers
        /// restore. savePhoto offers .txt first and .xls second, and lv_ListData is put into
        /// VirtualMode.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(UserTCollect));
            savePhoto = new SaveFileDialog();
            toolTip = new ToolTip(components);
            PicContent = new PictureBox();
            opeUrl = new OpenFileDialog();
            groupBox2 = new GroupBox();
            label6 = new Label();
            label3 = new Label();
            TextStopNum = new TextBox();
            btnListBoxUrlClert = new Button();
            label2 = new Label();
            benExopt = new Button();
            btn_OpenText = new Button();
            btnSave = new Button();
            lbl_SearchSetting_SearchField = new Label();
            label1 = new Label();
            btnUrlAddress = new Button();
            TextKey = new TextBox();
            TextHowNum = new TextBox();
            toolTip1 = new ToolTip(components);
            pictureBox1 = new PictureBox();
            toolTip2 = new ToolTip(components);
            pictureBox2 = new PictureBox();
            panel_ActionBar = new Panel();
            groupBox1 = new GroupBox();
            btn_ShowList = new Button();
            label7 = new Label();
            lbmessage = new Label();
            txt_Split = new TextBox();
            btn_Export = new Button();
            panel_Right = new Panel();
            groupBox3 = new GroupBox();
            label8 = new Label();
            lv_ListData = new ListView();
            columnHeader1 = new ColumnHeader();
            columnHeader2 = new ColumnHeader();
            columnHeader3 = new ColumnHeader();
            columnHeader5 = new ColumnHeader();
            columnHeader8 = new ColumnHeader();
            columnHeader9 = new ColumnHeader();
            columnHeader10 = new ColumnHeader();
            MenuStripViewItems = new ContextMenuStrip(components);
            MenuItemClear = new ToolStripMenuItem();
            At_TreeList = new DevComponents.AdvTree.AdvTree();
            columnHeader11 = new DevComponents.AdvTree.ColumnHeader();
            columnHeader12 = new DevComponents.AdvTree.ColumnHeader();
            columnHeader13 = new DevComponents.AdvTree.ColumnHeader();
            columnHeader14 = new DevComponents.AdvTree.ColumnHeader();
            columnHeader15 = new DevComponents.AdvTree.ColumnHeader();
            columnHeader16 = new DevComponents.AdvTree.ColumnHeader();
            columnHeader17 = new DevComponents.AdvTree.ColumnHeader();
            nodeConnector1 = new DevComponents.AdvTree.NodeConnector();
            elementStyle1 = new DevComponents.DotNetBar.ElementStyle();
            ListBoxLog = new ListView();
            columnHeader4 = new ColumnHeader();
            MenuStripBoxLog = new ContextMenuStrip(components);
            MenuItemBoxLog = new ToolStripMenuItem();
            panel1 = new Panel();
            Check_QQ = new CheckBox();
            Check_Email = new CheckBox();
            Check_TEL2 = new CheckBox();
            Check_TEL = new CheckBox();
            llk_CreatEdit = new LinkLabel();
            Check_Creat = new CheckBox();
            btn_Start = new Button();
            Check_Phone = new CheckBox();
            label4 = new Label();
            label5 = new Label();
            TextDepth = new TextBox();
            TextThreadNum = new TextBox();
            ListBoxUrlAddress = new ListView();
            columnHeader6 = new ColumnHeader();
            columnHeader7 = new ColumnHeader();
            MenuStripUrl = new ContextMenuStrip(components);
            MenuItemUrl = new ToolStripMenuItem();
            menu_Export = new ContextMenuStrip(components);
            menu_Export_All = new ToolStripMenuItem();
            menu_Export_Tel = new ToolStripMenuItem();
            menu_Export_TEL1 = new ToolStripMenuItem();
            menu_Export_TEL2 = new ToolStripMenuItem();
            menu_Export_Mail = new ToolStripMenuItem();
            menu_Export_QQ = new ToolStripMenuItem();
            ((ISupportInitialize)PicContent).BeginInit();
            groupBox2.SuspendLayout();
            ((ISupportInitialize)pictureBox1).BeginInit();
            ((ISupportInitialize)pictureBox2).BeginInit();
            panel_ActionBar.SuspendLayout();
            groupBox1.SuspendLayout();
            panel_Right.SuspendLayout();
            groupBox3.SuspendLayout();
            MenuStripViewItems.SuspendLayout();
            ((ISupportInitialize)At_TreeList).BeginInit();
            MenuStripBoxLog.SuspendLayout();
            panel1.SuspendLayout();
            MenuStripUrl.SuspendLayout();
            menu_Export.SuspendLayout();
            SuspendLayout();
            // savePhoto
            savePhoto.Filter = "(文本格式*.txt)|*.txt|(Excel2003文件*.xls)|*.xls";
            // toolTip
            toolTip.AutomaticDelay = 1;
            toolTip.AutoPopDelay = 600000;
            toolTip.InitialDelay = 1;
            toolTip.ReshowDelay = 1;
            toolTip.ToolTipIcon = ToolTipIcon.Info;
            toolTip.ToolTipTitle = "说明：";
            // PicContent
            PicContent.Image = (Image)resources.GetObject("PicContent.Image");
            PicContent.Location = new Point(326, 15);
            PicContent.MaximumSize = new Size(16, 21);
            PicContent.Name = "PicContent";
            PicContent.Size = new Size(16, 21);
            PicContent.SizeMode = PictureBoxSizeMode.CenterImage;
            PicContent.TabIndex = 26;
            PicContent.TabStop = false;
            toolTip.SetToolTip(PicContent, "“按关键字通过百度页面查找网站，每页大约能查找到大约50条网址”");
            // opeUrl
            opeUrl.FileName = "openFileDialog1";
            // groupBox2
            groupBox2.Controls.Add(label8);
            groupBox2.Controls.Add(label6);
            groupBox2.Controls.Add(label3);
            groupBox2.Controls.Add(TextStopNum);
            groupBox2.Controls.Add(btnListBoxUrlClert);
            groupBox2.Controls.Add(label2);
            groupBox2.Controls.Add(benExopt);
            groupBox2.Controls.Add(btn_OpenText);
            groupBox2.Controls.Add(btnSave);
            groupBox2.Controls.Add(PicContent);
            groupBox2.Controls.Add(lbl_SearchSetting_SearchField);
            groupBox2.Controls.Add(label1);
            groupBox2.Controls.Add(btnUrlAddress);
            groupBox2.Controls.Add(TextKey);
            groupBox2.Controls.Add(TextHowNum);
            groupBox2.Dock = DockStyle.Top;
            groupBox2.Location = new Point(0, 0);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new Size(764, 38);
            groupBox2.TabIndex = 29;
            groupBox2.TabStop = false;
            groupBox2.Text = "通过百度爬虫采集网址";
            // label6
            label6.Location = new Point(302, 14);
            label6.Name = "label6";
            label6.Size = new Size(18, 20);
            label6.TabIndex = 30;
            label6.Text = "页";
            label6.TextAlign = ContentAlignment.MiddleCenter;
            // label3
            label3.Location = new Point(230, 15);
            label3.Name = "label3";
            label3.Size = new Size(30, 20);
            label3.TabIndex = 29;
            label3.Text = "---";
            label3.TextAlign = ContentAlignment.MiddleCenter;
            // TextStopNum
            TextStopNum.Location = new Point(266, 15);
            TextStopNum.Name = "TextStopNum";
            TextStopNum.Size = new Size(30, 21);
            TextStopNum.TabIndex = 28;
            TextStopNum.Text = "10";
            // btnListBoxUrlClert
            btnListBoxUrlClert.Location = new Point(678, 15);
            btnListBoxUrlClert.Name = "btnListBoxUrlClert";
            btnListBoxUrlClert.Size = new Size(70, 23);
            btnListBoxUrlClert.TabIndex = 28;
            btnListBoxUrlClert.Text = "清空网址";
            btnListBoxUrlClert.UseVisualStyleBackColor = true;
            btnListBoxUrlClert.Click += new EventHandler(btnListBoxUrlClert_Click);
            // label2
            label2.Location = new Point(211, 15);
            label2.Name = "label2";
            label2.Size = new Size(23, 20);
            label2.TabIndex = 27;
            label2.Text = "页";
            label2.TextAlign = ContentAlignment.MiddleCenter;
            // benExopt
            benExopt.Location = new Point(527, 15);
            benExopt.Name = "benExopt";
            benExopt.Size = new Size(70, 23);
            benExopt.TabIndex = 26;
            benExopt.Text = "导入网址";
            benExopt.UseVisualStyleBackColor = true;
            benExopt.Click += new EventHandler(benExopt_Click);
            // btn_OpenText
            btn_OpenText.Location = new Point(424, 15);
            btn_OpenText.Name = "btn_OpenText";
            btn_OpenText.Size = new Size(97, 23);
            btn_OpenText.TabIndex = 35;
            btn_OpenText.Text = "采集条件设置";
            btn_OpenText.UseVisualStyleBackColor = true;
            btn_OpenText.Click += new EventHandler(btn_OpenText_Click);
            // btnSave
            btnSave.Location = new Point(602, 15);
            btnSave.Name = "btnSave";
            btnSave.Size = new Size(70, 23);
            btnSave.TabIndex = 27;
            btnSave.Text = "导出网址";
            btnSave.UseVisualStyleBackColor = true;
            btnSave.Click += new EventHandler(btnSave_Click);
            // lbl_SearchSetting_SearchField
            lbl_SearchSetting_SearchField.Location = new Point(5, 15);
            lbl_SearchSetting_SearchField.Name = "lbl_SearchSetting_SearchField";
            lbl_SearchSetting_SearchField.Size = new Size(45, 20);
            lbl_SearchSetting_SearchField.TabIndex = 22;
            lbl_SearchSetting_SearchField.Text = "关键字";
            lbl_SearchSetting_SearchField.TextAlign = ContentAlignment.MiddleCenter;
            // label1
            label1.Location = new Point(134, 15);
            label1.Name = "label1";
            label1.Size = new Size(35, 20);
            label1.TabIndex = 23;
            label1.Text = "采集";
            label1.TextAlign = ContentAlignment.MiddleCenter;
            // btnUrlAddress
            btnUrlAddress.Location = new Point(348, 15);
            btnUrlAddress.Name = "btnUrlAddress";
            btnUrlAddress.Size = new Size(70, 23);
            btnUrlAddress.TabIndex = 20;
            btnUrlAddress.Text = "开始采集";
            btnUrlAddress.UseVisualStyleBackColor = true;
            btnUrlAddress.Click += new EventHandler(btnUrlAddress_Click);
            // TextKey
            TextKey.Location = new Point(56, 15);
            TextKey.Name = "TextKey";
            TextKey.Size = new Size(72, 21);
            TextKey.TabIndex = 2;
            // TextHowNum
            TextHowNum.Location = new Point(175, 15);
            TextHowNum.Name = "TextHowNum";
            TextHowNum.Size = new Size(30, 21);
            TextHowNum.TabIndex = 14;
            TextHowNum.Text = "1";
            // toolTip1
            toolTip1.AutomaticDelay = 1;
            toolTip1.AutoPopDelay = 600000;
            toolTip1.InitialDelay = 1;
            toolTip1.ReshowDelay = 1;
            toolTip1.ToolTipIcon = ToolTipIcon.Info;
            toolTip1.ToolTipTitle = "说明：";
            // pictureBox1
            pictureBox1.Image = (Image)resources.GetObject("pictureBox1.Image");
            pictureBox1.Location = new Point(653, 7);
            pictureBox1.MaximumSize = new Size(16, 21);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(16, 21);
            pictureBox1.SizeMode = PictureBoxSizeMode.CenterImage;
            pictureBox1.TabIndex = 29;
            pictureBox1.TabStop = false;
            toolTip1.SetToolTip(pictureBox1, "“深度为1时，只抓取目标网页上的数据，深度为2时，抓取目标页面及目标页面所有子页面上的数据，深度值设置的越大，抓取的页面深度越深”");
            // toolTip2
            toolTip2.AutomaticDelay = 1;
            toolTip2.AutoPopDelay = 600000;
            toolTip2.InitialDelay = 1;
            toolTip2.ReshowDelay = 1;
            toolTip2.ToolTipIcon = ToolTipIcon.Info;
            toolTip2.ToolTipTitle = "说明：";
            // pictureBox2
            pictureBox2.Image = (Image)resources.GetObject("pictureBox2.Image");
            pictureBox2.Location = new Point(555, 7);
            pictureBox2.MaximumSize = new Size(16, 21);
            pictureBox2.Name = "pictureBox2";
            pictureBox2.Size = new Size(16, 21);
            pictureBox2.SizeMode = PictureBoxSizeMode.CenterImage;
            pictureBox2.TabIndex = 30;
            pictureBox2.TabStop = false;
            toolTip2.SetToolTip(pictureBox2, "线程数量可根据当前计算机自行调整，数量越大采集速度越快，注：线程开启过多计算机容易卡死");
            // panel_ActionBar
            panel_ActionBar.Controls.Add(groupBox1);
            panel_ActionBar.Dock = DockStyle.Bottom;
            panel_ActionBar.Location = new Point(0, 285);
            panel_ActionBar.Name = "panel_ActionBar";
            panel_ActionBar.Size = new Size(764, 27);
            panel_ActionBar.TabIndex = 49;
            // groupBox1
            groupBox1.Controls.Add(btn_ShowList);
            groupBox1.Controls.Add(label7);
            groupBox1.Controls.Add(lbmessage);
            groupBox1.Controls.Add(txt_Split);
            groupBox1.Controls.Add(btn_Export);
            groupBox1.Location = new Point(1, -7);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(764, 33);
            groupBox1.TabIndex = 14;
            groupBox1.TabStop = false;
            // btn_ShowList
            btn_ShowList.Location = new Point(503, 8);
            btn_ShowList.Name = "btn_ShowList";
            btn_ShowList.Size = new Size(70, 23);
            btn_ShowList.TabIndex = 38;
            btn_ShowList.Text = "树形结构";
            btn_ShowList.UseVisualStyleBackColor = true;
            btn_ShowList.Click += new EventHandler(button1_Click);
            // label7
            label7.Location = new Point(579, 9);
            label7.Name = "label7";
            label7.Size = new Size(56, 20);
            label7.TabIndex = 37;
            label7.Text = "分隔符：";
            label7.TextAlign = ContentAlignment.MiddleCenter;
            // lbmessage
            lbmessage.AutoSize = true;
            lbmessage.Location = new Point(5, 13);
            lbmessage.Name = "lbmessage";
            lbmessage.Size = new Size(149, 12);
            lbmessage.TabIndex = 13;
            lbmessage.Text = "采集网址 （已采集：0个）";
            // txt_Split
            txt_Split.Location = new Point(641, 8);
            txt_Split.Name = "txt_Split";
            txt_Split.Size = new Size(30, 21);
            txt_Split.TabIndex = 36;
            txt_Split.Text = "|";
            txt_Split.TextAlign = HorizontalAlignment.Center;
            // btn_Export
            btn_Export.Location = new Point(679, 8);
            btn_Export.Name = "btn_Export";
            btn_Export.Size = new Size(75, 23);
            btn_Export.TabIndex = 12;
            btn_Export.Text = "导出数据";
            btn_Export.UseVisualStyleBackColor = true;
            btn_Export.Click += new EventHandler(btn_Export_Click);
            // panel_Right
            panel_Right.Controls.Add(groupBox3);
            panel_Right.Controls.Add(ListBoxUrlAddress);
            panel_Right.Controls.Add(panel_ActionBar);
            panel_Right.Location = new Point(0, 44);
            panel_Right.Name = "panel_Right";
            panel_Right.Size = new Size(764, 312);
            panel_Right.TabIndex = 30;
            // groupBox3
            groupBox3.Controls.Add(lv_ListData);
            groupBox3.Controls.Add(At_TreeList);
            groupBox3.Controls.Add(ListBoxLog);
            groupBox3.Controls.Add(panel1);
            groupBox3.Dock = DockStyle.Fill;
            groupBox3.Location = new Point(0, 117);
            groupBox3.Name = "groupBox3";
            groupBox3.Size = new Size(764, 168);
            groupBox3.TabIndex = 87;
            groupBox3.TabStop = false;
            groupBox3.Text = "通过上述网址采集页面中指定信息";
            // label8
            label8.AutoSize = true;
            label8.Location = new Point(147, 0);
            label8.Name = "label8";
            label8.Size = new Size(149, 12);
            label8.TabIndex = 88;
            label8.Text = "采集网址 （已采集：0个）";
            label8.Visible = false;
            // lv_ListData
            lv_ListData.Columns.AddRange(new ColumnHeader[] { columnHeader1, columnHeader2, columnHeader3, columnHeader5, columnHeader8, columnHeader9, columnHeader10 });
            lv_ListData.ContextMenuStrip = MenuStripViewItems;
            lv_ListData.Dock = DockStyle.Fill;
            lv_ListData.FullRowSelect = true;
            lv_ListData.Location = new Point(3, 51);
            lv_ListData.Name = "lv_ListData";
            lv_ListData.Size = new Size(528, 114);
            lv_ListData.TabIndex = 87;
            lv_ListData.UseCompatibleStateImageBehavior = false;
            lv_ListData.View = View.Details;
            lv_ListData.VirtualMode = true;
            lv_ListData.RetrieveVirtualItem += new RetrieveVirtualItemEventHandler(lv_ListData_RetrieveVirtualItem);
            lv_ListData.DoubleClick += new EventHandler(lv_ListData_DoubleClick);
            // columnHeader1
            columnHeader1.Text = "网址";
            columnHeader1.Width = 90;
            // columnHeader2
            columnHeader2.Text = "手机";
            columnHeader2.Width = 90;
            // columnHeader3
            columnHeader3.Text = "座机";
            columnHeader3.Width = 90;
            // columnHeader5
            columnHeader5.Text = "400/800电话";
            columnHeader5.Width = 90;
            // columnHeader8
            columnHeader8.Text = "邮箱";
            columnHeader8.Width = 90;
            // columnHeader9
            columnHeader9.Text = "QQ号码";
            columnHeader9.Width = 90;
            // columnHeader10
            columnHeader10.Text = "自定义采集";
            columnHeader10.Width = 90;
            // MenuStripViewItems
            MenuStripViewItems.Items.AddRange(new ToolStripItem[] { MenuItemClear });
            MenuStripViewItems.Name = "menu_Export";
            MenuStripViewItems.Size = new Size(125, 26);
            // MenuItemClear
            MenuItemClear.Name = "MenuItemClear";
            MenuItemClear.Size = new Size(124, 22);
            MenuItemClear.Text = "清空数据";
            MenuItemClear.Click += new EventHandler(MenuItemClear_Click);
            // At_TreeList
            At_TreeList.AccessibleRole = AccessibleRole.Outline;
            At_TreeList.AllowDrop = true;
            At_TreeList.BackColor = SystemColors.Window;
            At_TreeList.BackgroundStyle.Class = "TreeBorderKey";
            At_TreeList.Columns.Add(columnHeader11);
            At_TreeList.Columns.Add(columnHeader12);
            At_TreeList.Columns.Add(columnHeader13);
            At_TreeList.Columns.Add(columnHeader14);
            At_TreeList.Columns.Add(columnHeader15);
            At_TreeList.Columns.Add(columnHeader16);
            At_TreeList.Columns.Add(columnHeader17);
            At_TreeList.ContextMenuStrip = MenuStripViewItems;
            At_TreeList.Dock = DockStyle.Fill;
            At_TreeList.Location = new Point(3, 51);
            At_TreeList.Name = "At_TreeList";
            At_TreeList.NodesConnector = nodeConnector1;
            At_TreeList.NodeStyle = elementStyle1;
            At_TreeList.PathSeparator = ";";
            At_TreeList.Size = new Size(528, 114);
            At_TreeList.Styles.Add(elementStyle1);
            At_TreeList.TabIndex = 86;
            At_TreeList.Text = "advTree1";
            At_TreeList.DoubleClick += new EventHandler(At_TreeList_DoubleClick);
            // columnHeader11
            columnHeader11.Name = "columnHeader11";
            columnHeader11.Text = "网址";
            columnHeader11.Width.Absolute = 90;
            // columnHeader12
            columnHeader12.Name = "columnHeader12";
            columnHeader12.Text = "手机";
            columnHeader12.Width.Absolute = 90;
            // columnHeader13
            columnHeader13.Name = "columnHeader13";
            columnHeader13.Text = "座机";
            columnHeader13.Width.Absolute = 90;
            // columnHeader14
            columnHeader14.Name = "columnHeader14";
            columnHeader14.Text = "400/800电话";
            columnHeader14.Width.Absolute = 90;
            // columnHeader15
            columnHeader15.Name = "columnHeader15";
            columnHeader15.Text = "邮箱";
            columnHeader15.Width.Absolute = 90;
            // columnHeader16
            columnHeader16.Name = "columnHeader16";
            columnHeader16.Text = "QQ号码";
            columnHeader16.Width.Absolute = 90;
            // columnHeader17
            columnHeader17.Name = "columnHeader17";
            columnHeader17.Text = "自定义类";
            // nodeConnector1
            nodeConnector1.LineColor = SystemColors.ControlText;
            // elementStyle1
            elementStyle1.Name = "elementStyle1";
            elementStyle1.TextColor = SystemColors.ControlText;
            // ListBoxLog
            ListBoxLog.Columns.AddRange(new ColumnHeader[] { columnHeader4 });
            ListBoxLog.ContextMenuStrip = MenuStripBoxLog;
            ListBoxLog.Dock = DockStyle.Right;
            ListBoxLog.Location = new Point(531, 51);
            ListBoxLog.Name = "ListBoxLog";
            ListBoxLog.Size = new Size(230, 114);
            ListBoxLog.TabIndex = 82;
            ListBoxLog.UseCompatibleStateImageBehavior = false;
            ListBoxLog.View = View.Details;
            // columnHeader4
            columnHeader4.Text = "日志";
            columnHeader4.Width = 200;
            // MenuStripBoxLog
            MenuStripBoxLog.Items.AddRange(new ToolStripItem[] { MenuItemBoxLog });
            MenuStripBoxLog.Name = "menu_Export";
            MenuStripBoxLog.Size = new Size(125, 26);
            // MenuItemBoxLog
            MenuItemBoxLog.Name = "MenuItemBoxLog";
            MenuItemBoxLog.Size = new Size(124, 22);
            MenuItemBoxLog.Text = "清空日志";
            MenuItemBoxLog.Click += new EventHandler(MenuItemBoxLog_Click);
            // panel1
            panel1.Controls.Add(Check_QQ);
            panel1.Controls.Add(Check_Email);
            panel1.Controls.Add(Check_TEL2);
            panel1.Controls.Add(Check_TEL);
            panel1.Controls.Add(llk_CreatEdit);
            panel1.Controls.Add(Check_Creat);
            panel1.Controls.Add(pictureBox2);
            panel1.Controls.Add(pictureBox1);
            panel1.Controls.Add(btn_Start);
            panel1.Controls.Add(Check_Phone);
            panel1.Controls.Add(label4);
            panel1.Controls.Add(label5);
            panel1.Controls.Add(TextDepth);
            panel1.Controls.Add(TextThreadNum);
            panel1.Dock = DockStyle.Top;
            panel1.Location = new Point(3, 17);
            panel1.Name = "panel1";
            panel1.Size = new Size(758, 34);
            panel1.TabIndex = 74;
            // Check_QQ
            Check_QQ.AutoSize = true;
            Check_QQ.Checked = true;
            Check_QQ.CheckState = CheckState.Checked;
            Check_QQ.Location = new Point(263, 9);
            Check_QQ.Name = "Check_QQ";
            Check_QQ.Size = new Size(60, 16);
            Check_QQ.TabIndex = 44;
            Check_QQ.Text = "QQ号码";
            Check_QQ.UseVisualStyleBackColor = true;
            Check_QQ.CheckedChanged += new EventHandler(Check_QQ_CheckedChanged);
            // Check_Email
            Check_Email.AutoSize = true;
            Check_Email.Checked = true;
            Check_Email.CheckState = CheckState.Checked;
            Check_Email.Location = new Point(209, 9);
            Check_Email.Name = "Check_Email";
            Check_Email.Size = new Size(48, 16);
            Check_Email.TabIndex = 43;
            Check_Email.Text = "邮箱";
            Check_Email.UseVisualStyleBackColor = true;
            Check_Email.CheckedChanged += new EventHandler(Check_Email_CheckedChanged);
            // Check_TEL2
            Check_TEL2.AutoSize = true;
            Check_TEL2.Checked = true;
            Check_TEL2.CheckState = CheckState.Checked;
            Check_TEL2.Location = new Point(113, 9);
            Check_TEL2.Name = "Check_TEL2";
            Check_TEL2.Size = new Size(90, 16);
            Check_TEL2.TabIndex = 42;
            Check_TEL2.Text = "400/800电话";
            Check_TEL2.UseVisualStyleBackColor = true;
            Check_TEL2.CheckedChanged += new EventHandler(Check_TEL2_CheckedChanged);
            // Check_TEL
            Check_TEL.AutoSize = true;
            Check_TEL.Checked = true;
            Check_TEL.CheckState = CheckState.Checked;
            Check_TEL.Location = new Point(59, 9);
            Check_TEL.Name = "Check_TEL";
            Check_TEL.Size = new Size(48, 16);
            Check_TEL.TabIndex = 41;
            Check_TEL.Text = "座机";
            Check_TEL.UseVisualStyleBackColor = true;
            Check_TEL.CheckedChanged += new EventHandler(Check_TEL_CheckedChanged);
            // llk_CreatEdit
            llk_CreatEdit.AutoSize = true;
            llk_CreatEdit.Location = new Point(419, 11);
            llk_CreatEdit.Name = "llk_CreatEdit";
            llk_CreatEdit.Size = new Size(29, 12);
            llk_CreatEdit.TabIndex = 40;
            llk_CreatEdit.TabStop = true;
            llk_CreatEdit.Text = "编辑";
            llk_CreatEdit.LinkClicked += new LinkLabelLinkClickedEventHandler(llk_CreatEdit_LinkClicked);
            // Check_Creat
            Check_Creat.AutoSize = true;
            Check_Creat.Location = new Point(329, 9);
            Check_Creat.Name = "Check_Creat";
            Check_Creat.Size = new Size(84, 16);
            Check_Creat.TabIndex = 39;
            Check_Creat.Text = "自定义采集";
            Check_Creat.UseVisualStyleBackColor = true;
            Check_Creat.CheckedChanged += new EventHandler(Check_Creat_CheckedChanged);
            // btn_Start
            btn_Start.Location = new Point(675, 6);
            btn_Start.Name = "btn_Start";
            btn_Start.Size = new Size(70, 23);
            btn_Start.TabIndex = 20;
            btn_Start.Text = "开始采集";
            btn_Start.UseVisualStyleBackColor = true;
            btn_Start.Click += new EventHandler(btn_Start_Click);
            // Check_Phone
            Check_Phone.AutoSize = true;
            Check_Phone.Checked = true;
            Check_Phone.CheckState = CheckState.Checked;
            Check_Phone.Location = new Point(5, 9);
            Check_Phone.Name = "Check_Phone";
            Check_Phone.Size = new Size(48, 16);
            Check_Phone.TabIndex = 37;
            Check_Phone.Text = "手机";
            Check_Phone.UseVisualStyleBackColor = true;
            Check_Phone.CheckedChanged += new EventHandler(Check_Phone_CheckedChanged);
            // label4
            label4.Location = new Point(577, 7);
            label4.Name = "label4";
            label4.Size = new Size(30, 20);
            label4.TabIndex = 25;
            label4.Text = "深度";
            label4.TextAlign = ContentAlignment.MiddleCenter;
            // label5
            label5.Location = new Point(454, 7);
            label5.Name = "label5";
            label5.Size = new Size(54, 20);
            label5.TabIndex = 24;
            label5.Text = "线程数：";
            label5.TextAlign = ContentAlignment.MiddleCenter;
            // TextDepth
            TextDepth.Location = new Point(613, 7);
            TextDepth.Name = "TextDepth";
            TextDepth.Size = new Size(35, 21);
            TextDepth.TabIndex = 19;
            TextDepth.Text = "2";
            // TextThreadNum
            TextThreadNum.Location = new Point(514, 7);
            TextThreadNum.Name = "TextThreadNum";
            TextThreadNum.Size = new Size(35, 21);
            TextThreadNum.TabIndex = 16;
            TextThreadNum.Text = "5";
            // ListBoxUrlAddress
            ListBoxUrlAddress.Columns.AddRange(new ColumnHeader[] { columnHeader6, columnHeader7 });
            ListBoxUrlAddress.ContextMenuStrip = MenuStripUrl;
            ListBoxUrlAddress.Dock = DockStyle.Top;
            ListBoxUrlAddress.FullRowSelect = true;
            ListBoxUrlAddress.GridLines = true;
            ListBoxUrlAddress.Location = new Point(0, 0);
            ListBoxUrlAddress.Name = "ListBoxUrlAddress";
            ListBoxUrlAddress.Size = new Size(764, 117);
            ListBoxUrlAddress.TabIndex = 86;
            ListBoxUrlAddress.UseCompatibleStateImageBehavior = false;
            ListBoxUrlAddress.View = View.Details;
            ListBoxUrlAddress.DoubleClick += new EventHandler(ListBoxUrlAddress_DoubleClick);
            // columnHeader6
            columnHeader6.Text = "采集网址";
            columnHeader6.Width = 528;
            // columnHeader7
            columnHeader7.Text = "匹配条件";
            columnHeader7.Width = 230;
            // MenuStripUrl
            MenuStripUrl.Items.AddRange(new ToolStripItem[] { MenuItemUrl });
            MenuStripUrl.Name = "menu_Export";
            MenuStripUrl.Size = new Size(125, 26);
            // MenuItemUrl
            MenuItemUrl.Name = "MenuItemUrl";
            MenuItemUrl.Size = new Size(124, 22);
            MenuItemUrl.Text = "清空网址";
            MenuItemUrl.Click += new EventHandler(MenuItemUrl_Click);
            // menu_Export
            menu_Export.Items.AddRange(new ToolStripItem[] { menu_Export_All, menu_Export_Tel, menu_Export_TEL1, menu_Export_TEL2, menu_Export_Mail, menu_Export_QQ });
            menu_Export.Name = "menu_Export";
            menu_Export.Size = new Size(172, 136);
            // menu_Export_All
            menu_Export_All.Name = "menu_Export_All";
            menu_Export_All.Size = new Size(171, 22);
            menu_Export_All.Text = "导出默认格式";
            menu_Export_All.Click += new EventHandler(menu_Export_All_Click);
            // menu_Export_Tel
            menu_Export_Tel.Name = "menu_Export_Tel";
            menu_Export_Tel.Size = new Size(171, 22);
            menu_Export_Tel.Text = "导出电话";
            menu_Export_Tel.Click += new EventHandler(menu_Export_Tel_Click);
            // menu_Export_TEL1
            menu_Export_TEL1.Name = "menu_Export_TEL1";
            menu_Export_TEL1.Size = new Size(171, 22);
            menu_Export_TEL1.Text = "导出座机";
            menu_Export_TEL1.Click += new EventHandler(menu_Export_TEL1_Click);
            // menu_Export_TEL2
            menu_Export_TEL2.Name = "menu_Export_TEL2";
            menu_Export_TEL2.Size = new Size(171, 22);
            menu_Export_TEL2.Text = "导出400/800电话";
            menu_Export_TEL2.Click += new EventHandler(menu_Export_TEL2_Click);
            // menu_Export_Mail
            menu_Export_Mail.Name = "menu_Export_Mail";
            menu_Export_Mail.Size = new Size(171, 22);
            menu_Export_Mail.Text = "导出邮箱";
            menu_Export_Mail.Click += new EventHandler(menu_Export_Mail_Click);
            // menu_Export_QQ
            menu_Export_QQ.Name = "menu_Export_QQ";
            menu_Export_QQ.Size = new Size(171, 22);
            menu_Export_QQ.Text = "导出QQ号码";
            menu_Export_QQ.Click += new EventHandler(menu_Export_QQ_Click);
            // UserTCollect
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(panel_Right);
            Controls.Add(groupBox2);
            Name = "UserTCollect";
            Size = new Size(764, 359);
            ((ISupportInitialize)PicContent).EndInit();
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            ((ISupportInitialize)pictureBox1).EndInit();
            ((ISupportInitialize)pictureBox2).EndInit();
            panel_ActionBar.ResumeLayout(false);
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            panel_Right.ResumeLayout(false);
            groupBox3.ResumeLayout(false);
            MenuStripViewItems.ResumeLayout(false);
            ((ISupportInitialize)At_TreeList).EndInit();
            MenuStripBoxLog.ResumeLayout(false);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            MenuStripUrl.ResumeLayout(false);
            menu_Export.ResumeLayout(false);
            ResumeLayout(false);
        }

        /// <summary>
        /// Signature of Spider's OutMail event: one batch of result rows, handled by Mag_OutMail.
        /// </summary>
        public delegate void TOutMail(List<Model> AddressList);

        /// <summary>
        /// Signature of Spider's ShowLog event: one status line.
        /// </summary>
        public delegate void TShowLog(string Log);

        /// <summary>
        /// Signature of Spider's ShowUrl event: one discovered URL with its keyword.
        /// </summary>
        public delegate void TShowUrl(MsgUrl MsgUrl);
    }
}
