/*
 * Lets the user pick an area on a map page shown in a WebBrowser and collect company map points
 * for a keyword in that area. The points are paged 500 at a time into a virtual list and onto the
 * map, and full records can then be fetched for every collected point. Collection and extraction
 * run on worker threads that call UserCenter and send control updates back through Invoke on the
 * list view. Static fields mirror the form's controls and hold the results, so static methods and
 * the script bridge CommonOperation can reach them. A collect must succeed before paging or
 * extraction has any data to work on.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using quaravel.AppMain.MainControl;
using quaravel.AppObject;
using quaravel.AppLogin;
using quaravel.PublicLib;
using Newtonsoft.Json;
using System.IO;
using System.Linq;
using System.Security.Permissions;
using System.Runtime.InteropServices;

namespace quaravel.AppMain.SubWindows
{
    /// <summary>
    /// Map collection window; most of its state is static, so it is shared by every instance rather
    /// than held per form.
    /// </summary>
    public class TMap : Form
    {
        /// <summary>
        /// 字符串省份列表
        /// </summary>
        private static string provincelist;
        /// <summary>
        /// Raw points from the last successful collect, filled by UserCenter.GetMapData through a
        /// ref argument; extraction reads all of it, not just the shown page.
        /// </summary>
        private static List<UserCenter.MapData> OutMapData;
        /// <summary>
        /// OutMapData cut into pages of at most 500 points; null until the first successful
        /// collect, and emptied by ClearMapData.
        /// </summary>
        private static List<UserCenter.MapData[]> DataListMap;
        /// <summary>
        /// Full records returned by GetMapDataAll, handed to UserDataMap.Init.
        /// </summary>
        private static List<UserCenter.TDataItem> OutData;
        /// <summary>
        /// Companion window passed to the constructor; it receives extracted records, and its
        /// show-map button is restored when this form closes.
        /// </summary>
        private UserDataMap UserDataMap;
        /// <summary>
        /// Zero-based index into DataListMap of the page now shown; the labels show it plus one.
        /// </summary>
        private static int PageMapData;
        /// <summary>
        /// Generic company words that are refused as a keyword when the trimmed text matches one
        /// exactly; only the keys are consulted.
        /// </summary>
        private static System.Collections.Hashtable HashKeyWord;

        public TMap(UserCenter.TUserInfo LoginUser, UserDataMap UserMap)
        {
            // InitializeComponent also overwrites the static control mirrors, so after this they
            // point at this instance's controls.
            InitializeComponent();
            this.UserDataMap = UserMap;
        }

        private void TMap_Load(object sender, EventArgs e)
        {
            // Only for these two OEM values is the window icon replaced, and only if the icon file
            // exists under the start-up folder.
            if (Constant.OEM2 == "b12b3c6b9b63ebe72262f7c931c2e413" || Constant.OEM2 == "c6c820af017a26be2b5e1ad1de5b8b4e")
            {
                string IconUrl = Application.StartupPath + "\\Data\\Theme\\Default\\AppIcon.ico";
                if (System.IO.File.Exists(IconUrl))
                {
                    this.Icon = new Icon(IconUrl);
                }
            }
            // The map page must be loaded and the keyword table built before any collect can run.
            InItMapUrl();
            HashAddKey();
            // Places the picture paging buttons over the map, 189 pixels right of the company
            // list; with the designer width of 182 this gives x = 371.
            panel3.Location = new System.Drawing.Point(expandablePanel1.Width + 189, 42);
        }

        private void HashAddKey()
        {
            HashKeyWord = new System.Collections.Hashtable();
            // Two-character and longer generic words; single characters are refused separately in
            // StartCoordinate.
            string []str = "公司,集团,有限,股份,责任,有限责任,有限公司,集团公司,有限责任公司,经销部".Split(',');
            for (int i = 0; i < str.Length; ++ i ) 
            {
                // Hashtable.Add throws on a duplicate key, so every word in the list must be
                // distinct.
                HashKeyWord.Add(str[i].ToString(), i);
            }
        }

        private void InItMapUrl()
        {
            // Exposes CommonOperation to the page script, so the page can start a collect, clear
            // data or request extraction.
            WebMap.ObjectForScripting = new CommonOperation();
            WebMap.Navigate("http://server2.mapservice.example:8099/ServerProgram/baiduAPI/AreaMapAPI.html");
        }

        //重载地图
        private void btn_LoadMap_Click(object sender, EventArgs e)
        {
            // Reloading the page drops the map overlays, so the collected pages are cleared with
            // it and extraction is disabled.
            InItMapUrl();
            ClearMapData(lbl_DataCount,btn_GetData);
        }

        /// <summary>
        /// Empties the pages but keeps OutMapData and PageMapData; with DataListMap empty, Page
        /// reports that there is no data.
        /// </summary>
        public static void ClearMapData(Label lb, Button bt)
        {
            if (DataListMap != null)
            {
                DataListMap.Clear();
            }
            lb.Text = "0";
            bt.Enabled = false;
            // The list's VirtualListSize is left unchanged here.
            lv_SaticCompany.Refresh();
        }

        //开始采集
        private void btn_Start_Click(object sender, EventArgs e)
        {
            StartCoordinate();
        }

        /// <param name="Area">页面 myfunction() 给出的区域；为 null 时向页面取</param>
        private static void StartCoordinate(string Area = null)
        {
            // Only a keyword of exactly one untrimmed character is refused; an empty keyword
            // passes both checks.
            if (KeyWordTextBox.Text.Length == 1)
            {
                MsgBox.ShowInfoBox("关键词不能为一个字符!!!");
                return;
            }
            if (HashKeyWord.Contains(KeyWordTextBox.Text.Trim()))
            {
                MsgBox.ShowInfoBox("您输入的关键词不合法，请更换关键词!!!");
                return;
            }
            // The keyword is read here, on the window's thread, for the worker below.
            string KeyWord = KeyWordTextBox.Text;
            // The server call runs off the window thread; anything touching the browser or
            // controls goes through Invoke on the list view.
            new Thread(() =>
            {
                try
                {
                    // A caller-supplied area is used as given; null means the area is read from
                    // the page's myfunction.
                    string Coordinate = Area;
                    if (Coordinate == null)
                        lv_SaticCompany.Invoke(new MethodInvoker(() =>
                        {
                            // If the script returns null or the page has no document, the
                            // exception is caught below and reported as no response.
                            Coordinate = WebStaticMap.Document.InvokeScript("myfunction").ToString();
                        }));
                    // The page returns -101 when no area has been selected.
                    if (Coordinate == "-101")
                    {
                        MsgBox.ShowErrorBox("您还没有选择区域，请选择区域在进行采集!!!");
                        return;
                    }

                    // Only the exact string Success counts; on success OutMapData and provincelist
                    // hold the new results.
                    if (GetData(KeyWord, Coordinate) == "Success")
                    {
                        int PageCount = 0;
                        // The key lambda increments PageCount once per point, so after ToList it
                        // equals the total; for 1234 points this gives 3 pages of 500, 500 and
                        // 234, and a count of 1234.
                        DataListMap = OutMapData.GroupBy(_ => PageCount++ / 500).Select(x => x.ToArray()).ToList();
                        // 窗口的控件只在窗口线程上改（标签改动会重排旁边的翻页链接）
                        lv_SaticCompany.Invoke(new MethodInvoker(() =>
                        {
                            lb_DataCount.Text = PageCount.ToString();
                            lb_StaticCountPage.Text = DataListMap.Count.ToString();
                            lb_StaticCountPage1.Text = DataListMap.Count.ToString();
                            // The display is reset to the first page, and extraction is allowed
                            // only after a collect succeeds.
                            Page("0");
                            btnGetData.Enabled = true;
                        }));
                    }
                    else
                    {
                        MsgBox.ShowErrorBox("数据请求无返回!!!");
                    }
                }
                catch (Exception)
                {
                    MsgBox.ShowErrorBox("数据请求无返回!!!");
                }
            }).Start();
        }

        /// <summary>
        /// "+" steps back and "-" steps forward; "0" jumps to the first page and "9" to the last.
        /// Any other string redraws the current page.
        /// </summary>
        private static void Page(string Temp)
        {
            if (DataListMap != null)
            {
                if (DataListMap.Count != 0)
                {
                    switch (Temp)
                    {
                        case "+":
                            // Stepping past either end restores the index and returns without
                            // redrawing; for example, on page index 2 of 3, "-" gives 3, which is
                            // clamped back to 2.
                            PageMapData--;
                            if (PageMapData < 0)
                            {
                                PageMapData = 0;
                                MsgBox.ShowInfoBox("已经是第一页");
                                return;
                            }
                            break;
                        case "-":
                            PageMapData++;
                            if (PageMapData > DataListMap.Count - 1)
                            {
                                PageMapData = DataListMap.Count - 1;
                                MsgBox.ShowInfoBox("已经是最后一页");
                                return;
                            }
                            break;
                        case "0":
                            PageMapData = 0;
                            break;
                        case "9":
                            PageMapData = DataListMap.Count - 1;
                            break;
                    }
                    // Only the current page is sent to the map, as JSON, so at most 500 markers
                    // are drawn at once.
                    string Json = JsonConvert.SerializeObject(DataListMap[PageMapData]);
                    // The list shows only this page's rows; RetrieveVirtualItem builds each row
                    // from the same page on demand.
                    lv_SaticCompany.VirtualListSize = DataListMap[PageMapData].Length;
                    lv_SaticCompany.Invoke(new MethodInvoker(() =>
                    {
                        // 没有载入页面（Mono 下没有浏览器内核）时不标点
                        WebStaticMap.Document?.InvokeScript("collection");
                        // collection runs first, then addOverlay gets the page JSON and the user
                        // id as a string.
                        WebStaticMap.Document?.InvokeScript("addOverlay", new object[] { Json, UserCenter.m_Uid.ToString() });
                    }));
                    // Forces the virtual list to request its rows again, because the page changed
                    // even when the size did not.
                    lv_SaticCompany.Invalidate();
                    lb_StaticThisPage.Text = (PageMapData + 1).ToString();
                    lb_StaticThisPage1.Text = (PageMapData + 1).ToString();
                }
                else
                {
                    MsgBox.ShowInfoBox("您还没有采集数据!!!");
                }
            }
            else
            {
                MsgBox.ShowInfoBox("您还没有采集数据!!!");
            }
        }

        private static string GetData(string KeyWord, string Coordinate)
        {
            // Both results come back through ref: the points into OutMapData and a province string
            // into provincelist, which extraction sends back later.
            return UserCenter.GetMapData(UserCenter.m_Uid, KeyWord, Coordinate, ref OutMapData, ref provincelist);
        }

        //提取数据
        private void btn_GetData_Click(object sender, EventArgs e)
        {
            GetMapData();
        }

        /// <summary>
        /// Requires a successful collect first; the button that calls it stays disabled until then.
        /// </summary>
        private static void GetMapData()
        {
            try
            {
                new Thread(() =>
                {
                    StringBuilder sb = new StringBuilder();
                    // provincelist is copied before the request so that extraction uses the
                    // province string from the same collect.
                    string ProvincList = provincelist;
                    foreach (UserCenter.MapData x in OutMapData)
                    {
                        sb.AppendFormat("{0},", x.CompId);
                    }
                    // Joins the ids of all collected points without a trailing comma; ids 7, 12
                    // and 30 become "7,12,30", and no points give an empty string.
                    string str = sb.ToString().TrimEnd(',');
                    if (UserCenter.GetMapDataAll(UserCenter.m_Uid, str, ProvincList, ref OutData) == "Success")
                    {
                        // The companion window is filled on the window thread.
                        lv_SaticCompany.Invoke(new MethodInvoker(() => UserDataMap.Init(OutData)));
                    }
                    else
                    {
                        MsgBox.ShowErrorBox("提取数据失败，请检查网络!!!");
                    }
                }).Start();
            }
            catch
            {
            }
        }

        private void TMap_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Shows the companion window's map button again so the map can be reopened after this
            // form closes.
            UserDataMap.btn_ShowMap.Visible = true;
        }
        //帮助
        private void btn_Help_Click(object sender, EventArgs e)
        {
            TMapHelp ABC = new TMapHelp();
            ABC.Show();
        }
        //选择列表项更新标点信息
        private void lv_Company_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The first argument is the row's shown 1-based number; the other fields come from
                // the current page at the same index.
                string CompanySID = lv_Company.Items[this.lv_Company.SelectedIndices[0]].Text.ToString();
                string CompanyName = DataListMap[PageMapData][lv_Company.SelectedIndices[0]].CompanyName.ToString();
                string CompId = DataListMap[PageMapData][lv_Company.SelectedIndices[0]].CompId.ToString();
                string ProvinceID = DataListMap[PageMapData][lv_Company.SelectedIndices[0]].ProvinceID.ToString();
                string Geo = DataListMap[PageMapData][lv_Company.SelectedIndices[0]].Geo.ToString();
                // Asks the map page's appoint function to highlight the chosen company.
                WebMap.Document.InvokeScript("appoint", new string[] { CompanySID, CompId, CompanyName, Geo, ProvinceID });
            }
            catch (Exception ex)
            {
                // An empty selection, such as when the previous row is deselected, makes
                // SelectedIndices[0] throw; that exception ends up here and is only logged.
                Console.WriteLine(ex.Message);
                return;
            }
        }
        //虚拟列表事件
        private void lv_Company_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
        {
            ListViewItem itm;
            // Rows outside the current page, or a missing or empty page, get a blank row so the
            // list never indexes past the data.
            if (DataListMap.Count != 0 && DataListMap[PageMapData] != null && DataListMap[PageMapData].Length != 0 && e.ItemIndex > -1 && e.ItemIndex < DataListMap[PageMapData].Length)
            {
                UserCenter.MapData datas = DataListMap[PageMapData][e.ItemIndex];
                // Numbering restarts at 1 on every page; the id, province and coordinate columns
                // have zero width but still carry data.
                itm = new ListViewItem((e.ItemIndex + 1).ToString());
                itm.SubItems.Add(datas.CompanyName);
                itm.SubItems.Add(datas.CompId.ToString());
                itm.SubItems.Add(datas.ProvinceID);
                itm.SubItems.Add(datas.Geo);
                itm.BackColor = e.ItemIndex % 2 == 1 ? Color.FromArgb(230, 245, 255) : Color.White;
            }
            else
            {
                itm = new ListViewItem("");
                // Four blank sub-items keep the row's cell count equal to the five columns.
                itm.SubItems.AddRange(new string[] { "", "", "", "" });
            }

            // This colouring applies to both real and blank rows, so odd rows are light blue and
            // even rows white.
            itm.BackColor = e.ItemIndex % 2 == 1 ? Color.FromArgb(230, 245, 255) : Color.White;
            e.Item = itm;
        }
        //首页
        private void Llk_PageHome_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The text links and the picture buttons both go through Page with the same codes.
            Page("0");
        }
        //上一页
        private void Llk_PageTop_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Page("+");
        }
        //下一页
        private void Llk_PageDowe_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Page("-");
        }
        //尾页
        private void Llk_PageShaDowe_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Page("9");
        }
        private void Pic_PageHome_MouseMove(object sender, MouseEventArgs e)
        {
            // The hand cursor is set on every mouse move over the picture button.
            this.Pic_PageHome.Cursor = Cursors.Hand;
        }

        private void Pic_PageTop_MouseMove(object sender, MouseEventArgs e)
        {
            this.Pic_PageTop.Cursor = Cursors.Hand;
        }

        private void Pic_PageDowe_MouseMove(object sender, MouseEventArgs e)
        {
            this.Pic_PageDowe.Cursor = Cursors.Hand;
        }

        private void Pic_PageShaDowe_MouseMove(object sender, MouseEventArgs e)
        {
            this.Pic_PageShaDowe.Cursor = Cursors.Hand;
        }
        private void Pic_PageHome_Click(object sender, EventArgs e)
        {
            Page("0");
        }

        private void Pic_PageTop_Click(object sender, EventArgs e)
        {
            Page("+");
        }

        private void Pic_PageDowe_Click(object sender, EventArgs e)
        {
            Page("-");
        }

        private void Pic_PageShaDowe_Click(object sender, EventArgs e)
        {
            Page("9");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each static mirror is assigned right after its control is created, so the static methods
        /// reach controls that exist.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TMap));
            this.panel1 = new System.Windows.Forms.Panel();
            this.lb_ThisPage1 = new System.Windows.Forms.Label();
            lb_StaticThisPage1 = this.lb_ThisPage1;
            this.lb_PageCount1 = new System.Windows.Forms.Label();
            lb_StaticCountPage1 = this.lb_PageCount1;
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.btn_Help = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.lbl_DataCount = new System.Windows.Forms.Label();
            lb_DataCount = this.lbl_DataCount;
            this.label2 = new System.Windows.Forms.Label();
            this.btn_GetData = new System.Windows.Forms.Button();
            btnGetData = this.btn_GetData;
            this.label1 = new System.Windows.Forms.Label();
            this.txt_KeyWord = new System.Windows.Forms.TextBox();
            KeyWordTextBox = this.txt_KeyWord;
            this.btn_LoadMap = new System.Windows.Forms.Button();
            this.btn_Start = new System.Windows.Forms.Button();
            this.expandablePanel1 = new DevComponents.DotNetBar.ExpandablePanel();
            this.lv_Company = new System.Windows.Forms.ListView();
            lv_SaticCompany = this.lv_Company;
            this.columnHeaId = new System.Windows.Forms.ColumnHeader();
            this.columnHeade = new System.Windows.Forms.ColumnHeader();
            this.columnId = new System.Windows.Forms.ColumnHeader();
            this.columnHeadPId = new System.Windows.Forms.ColumnHeader();
            this.columnHeadeGeo = new System.Windows.Forms.ColumnHeader();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lb_ThisPage = new System.Windows.Forms.Label();
            lb_StaticThisPage = this.lb_ThisPage;
            this.lb_PageCount = new System.Windows.Forms.Label();
            lb_StaticCountPage = this.lb_PageCount;
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.Llk_PageShaDowe = new System.Windows.Forms.LinkLabel();
            this.Llk_PageDowe = new System.Windows.Forms.LinkLabel();
            this.Llk_PageTop = new System.Windows.Forms.LinkLabel();
            this.Llk_PageHome = new System.Windows.Forms.LinkLabel();
            this.WebMap = new System.Windows.Forms.WebBrowser();
            WebStaticMap = this.WebMap;
            this.panel3 = new System.Windows.Forms.Panel();
            this.Pic_PageShaDowe = new System.Windows.Forms.PictureBox();
            this.Pic_PageDowe = new System.Windows.Forms.PictureBox();
            this.Pic_PageTop = new System.Windows.Forms.PictureBox();
            this.Pic_PageHome = new System.Windows.Forms.PictureBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.toolTip2 = new System.Windows.Forms.ToolTip(this.components);
            this.toolTip3 = new System.Windows.Forms.ToolTip(this.components);
            this.toolTip4 = new System.Windows.Forms.ToolTip(this.components);
            this.panel1.SuspendLayout();
            this.expandablePanel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_PageShaDowe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_PageDowe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_PageTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_PageHome)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lb_ThisPage1);
            this.panel1.Controls.Add(this.lb_PageCount1);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.btn_Help);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.lbl_DataCount);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.btn_GetData);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.txt_KeyWord);
            this.panel1.Controls.Add(this.btn_LoadMap);
            this.panel1.Controls.Add(this.btn_Start);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(829, 38);
            this.panel1.TabIndex = 6;
            // 
            // lb_ThisPage1
            // 
            this.lb_ThisPage1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_ThisPage1.ForeColor = System.Drawing.Color.Red;
            this.lb_ThisPage1.Location = new System.Drawing.Point(580, 13);
            this.lb_ThisPage1.Name = "lb_ThisPage1";
            this.lb_ThisPage1.Size = new System.Drawing.Size(31, 12);
            this.lb_ThisPage1.TabIndex = 16;
            this.lb_ThisPage1.Text = "0";
            this.lb_ThisPage1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lb_PageCount1
            // 
            this.lb_PageCount1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_PageCount1.ForeColor = System.Drawing.Color.Red;
            this.lb_PageCount1.Location = new System.Drawing.Point(659, 13);
            this.lb_PageCount1.Name = "lb_PageCount1";
            this.lb_PageCount1.Size = new System.Drawing.Size(31, 12);
            this.lb_PageCount1.TabIndex = 18;
            this.lb_PageCount1.Text = "0";
            this.lb_PageCount1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(617, 13);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 12);
            this.label8.TabIndex = 17;
            this.label8.Text = "总页码：";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(524, 13);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(65, 12);
            this.label9.TabIndex = 15;
            this.label9.Text = "当前页码：";
            // 
            // btn_Help
            // 
            this.btn_Help.Location = new System.Drawing.Point(12, 8);
            this.btn_Help.Name = "btn_Help";
            this.btn_Help.Size = new System.Drawing.Size(75, 23);
            this.btn_Help.TabIndex = 13;
            this.btn_Help.Text = "使用简介";
            this.btn_Help.UseVisualStyleBackColor = true;
            this.btn_Help.Click += new System.EventHandler(this.btn_Help_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(803, 13);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(17, 12);
            this.label3.TabIndex = 12;
            this.label3.Text = "个";
            // 
            // lbl_DataCount
            // 
            this.lbl_DataCount.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_DataCount.ForeColor = System.Drawing.Color.Red;
            this.lbl_DataCount.Location = new System.Drawing.Point(761, 8);
            this.lbl_DataCount.Name = "lbl_DataCount";
            this.lbl_DataCount.Size = new System.Drawing.Size(37, 23);
            this.lbl_DataCount.TabIndex = 11;
            this.lbl_DataCount.Text = "0";
            this.lbl_DataCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(696, 13);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 12);
            this.label2.TabIndex = 6;
            this.label2.Text = "获取标点:";
            // 
            // btn_GetData
            // 
            this.btn_GetData.Enabled = false;
            this.btn_GetData.Location = new System.Drawing.Point(445, 8);
            this.btn_GetData.Name = "btn_GetData";
            this.btn_GetData.Size = new System.Drawing.Size(75, 23);
            this.btn_GetData.TabIndex = 5;
            this.btn_GetData.Text = "提取数据";
            this.btn_GetData.UseVisualStyleBackColor = true;
            this.btn_GetData.Click += new System.EventHandler(this.btn_GetData_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(177, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 4;
            this.label1.Text = "采集关键词";
            // 
            // txt_KeyWord
            // 
            this.txt_KeyWord.Location = new System.Drawing.Point(248, 10);
            this.txt_KeyWord.Name = "txt_KeyWord";
            this.txt_KeyWord.Size = new System.Drawing.Size(110, 21);
            this.txt_KeyWord.TabIndex = 3;
            // 
            // btn_LoadMap
            // 
            this.btn_LoadMap.Location = new System.Drawing.Point(93, 8);
            this.btn_LoadMap.Name = "btn_LoadMap";
            this.btn_LoadMap.Size = new System.Drawing.Size(75, 23);
            this.btn_LoadMap.TabIndex = 1;
            this.btn_LoadMap.Text = "重载地图";
            this.btn_LoadMap.UseVisualStyleBackColor = true;
            this.btn_LoadMap.Click += new System.EventHandler(this.btn_LoadMap_Click);
            // 
            // btn_Start
            // 
            this.btn_Start.Location = new System.Drawing.Point(364, 8);
            this.btn_Start.Name = "btn_Start";
            this.btn_Start.Size = new System.Drawing.Size(75, 23);
            this.btn_Start.TabIndex = 2;
            this.btn_Start.Text = "采集标点";
            this.btn_Start.UseVisualStyleBackColor = true;
            this.btn_Start.Click += new System.EventHandler(this.btn_Start_Click);
            // 
            // expandablePanel1
            // 
            this.expandablePanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.expandablePanel1.CollapseDirection = DevComponents.DotNetBar.eCollapseDirection.RightToLeft;
            this.expandablePanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.expandablePanel1.Controls.Add(this.lv_Company);
            this.expandablePanel1.Controls.Add(this.panel2);
            this.expandablePanel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.expandablePanel1.ExpandButtonVisible = false;
            this.expandablePanel1.Location = new System.Drawing.Point(0, 38);
            this.expandablePanel1.Name = "expandablePanel1";
            this.expandablePanel1.Size = new System.Drawing.Size(182, 502);
            this.expandablePanel1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanel1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.expandablePanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.expandablePanel1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.expandablePanel1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandablePanel1.Style.GradientAngle = 90;
            this.expandablePanel1.TabIndex = 19;
            this.expandablePanel1.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel1.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanel1.TitleStyle.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.expandablePanel1.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.expandablePanel1.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandablePanel1.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.expandablePanel1.TitleStyle.GradientAngle = 90;
            this.expandablePanel1.TitleText = "公司列表";
            // 
            // lv_Company
            // 
            this.lv_Company.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaId,
            this.columnHeade,
            this.columnId,
            this.columnHeadPId,
            this.columnHeadeGeo});
            this.lv_Company.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_Company.FullRowSelect = true;
            this.lv_Company.Location = new System.Drawing.Point(0, 26);
            this.lv_Company.MultiSelect = false;
            this.lv_Company.Name = "lv_Company";
            this.lv_Company.Size = new System.Drawing.Size(182, 432);
            this.lv_Company.TabIndex = 15;
            this.lv_Company.UseCompatibleStateImageBehavior = false;
            this.lv_Company.View = System.Windows.Forms.View.Details;
            this.lv_Company.VirtualMode = true;
            this.lv_Company.RetrieveVirtualItem += new System.Windows.Forms.RetrieveVirtualItemEventHandler(this.lv_Company_RetrieveVirtualItem);
            this.lv_Company.SelectedIndexChanged += new System.EventHandler(this.lv_Company_SelectedIndexChanged);
            // 
            // columnHeaId
            // 
            this.columnHeaId.Text = "编号";
            this.columnHeaId.Width = 40;
            // 
            // columnHeade
            // 
            this.columnHeade.Text = "公司名称";
            this.columnHeade.Width = 146;
            // 
            // columnId
            // 
            this.columnId.Text = "编号";
            this.columnId.Width = 0;
            // 
            // columnHeadPId
            // 
            this.columnHeadPId.Text = "地区ID";
            this.columnHeadPId.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeadPId.Width = 0;
            // 
            // columnHeadeGeo
            // 
            this.columnHeadeGeo.Text = "坐标";
            this.columnHeadeGeo.Width = 0;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lb_ThisPage);
            this.panel2.Controls.Add(this.lb_PageCount);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.Llk_PageShaDowe);
            this.panel2.Controls.Add(this.Llk_PageDowe);
            this.panel2.Controls.Add(this.Llk_PageTop);
            this.panel2.Controls.Add(this.Llk_PageHome);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 458);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(182, 44);
            this.panel2.TabIndex = 14;
            // 
            // lb_ThisPage
            // 
            this.lb_ThisPage.Location = new System.Drawing.Point(64, 7);
            this.lb_ThisPage.Name = "lb_ThisPage";
            this.lb_ThisPage.Size = new System.Drawing.Size(31, 12);
            this.lb_ThisPage.TabIndex = 12;
            this.lb_ThisPage.Text = "0";
            this.lb_ThisPage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lb_PageCount
            // 
            this.lb_PageCount.Location = new System.Drawing.Point(141, 7);
            this.lb_PageCount.Name = "lb_PageCount";
            this.lb_PageCount.Size = new System.Drawing.Size(31, 12);
            this.lb_PageCount.TabIndex = 14;
            this.lb_PageCount.Text = "0";
            this.lb_PageCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(99, 7);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 13;
            this.label6.Text = "总页码：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 7);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 7;
            this.label4.Text = "当前页码：";
            // 
            // Llk_PageShaDowe
            // 
            this.Llk_PageShaDowe.AutoSize = true;
            this.Llk_PageShaDowe.Location = new System.Drawing.Point(143, 26);
            this.Llk_PageShaDowe.Name = "Llk_PageShaDowe";
            this.Llk_PageShaDowe.Size = new System.Drawing.Size(29, 12);
            this.Llk_PageShaDowe.TabIndex = 3;
            this.Llk_PageShaDowe.TabStop = true;
            this.Llk_PageShaDowe.Text = "尾页";
            this.Llk_PageShaDowe.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.Llk_PageShaDowe_LinkClicked);
            // 
            // Llk_PageDowe
            // 
            this.Llk_PageDowe.AutoSize = true;
            this.Llk_PageDowe.Location = new System.Drawing.Point(95, 26);
            this.Llk_PageDowe.Name = "Llk_PageDowe";
            this.Llk_PageDowe.Size = new System.Drawing.Size(41, 12);
            this.Llk_PageDowe.TabIndex = 2;
            this.Llk_PageDowe.TabStop = true;
            this.Llk_PageDowe.Text = "下一页";
            this.Llk_PageDowe.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.Llk_PageDowe_LinkClicked);
            // 
            // Llk_PageTop
            // 
            this.Llk_PageTop.AutoSize = true;
            this.Llk_PageTop.Location = new System.Drawing.Point(47, 26);
            this.Llk_PageTop.Name = "Llk_PageTop";
            this.Llk_PageTop.Size = new System.Drawing.Size(41, 12);
            this.Llk_PageTop.TabIndex = 1;
            this.Llk_PageTop.TabStop = true;
            this.Llk_PageTop.Text = "上一页";
            this.Llk_PageTop.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.Llk_PageTop_LinkClicked);
            // 
            // Llk_PageHome
            // 
            this.Llk_PageHome.AutoSize = true;
            this.Llk_PageHome.Location = new System.Drawing.Point(11, 26);
            this.Llk_PageHome.Name = "Llk_PageHome";
            this.Llk_PageHome.Size = new System.Drawing.Size(29, 12);
            this.Llk_PageHome.TabIndex = 0;
            this.Llk_PageHome.TabStop = true;
            this.Llk_PageHome.Text = "首页";
            this.Llk_PageHome.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.Llk_PageHome_LinkClicked);
            // 
            // WebMap
            // 
            this.WebMap.Dock = System.Windows.Forms.DockStyle.Fill;
            this.WebMap.Location = new System.Drawing.Point(182, 38);
            this.WebMap.MinimumSize = new System.Drawing.Size(20, 20);
            this.WebMap.Name = "WebMap";
            this.WebMap.ScriptErrorsSuppressed = true;
            this.WebMap.Size = new System.Drawing.Size(647, 502);
            this.WebMap.TabIndex = 21;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.Transparent;
            this.panel3.Controls.Add(this.Pic_PageShaDowe);
            this.panel3.Controls.Add(this.Pic_PageDowe);
            this.panel3.Controls.Add(this.Pic_PageTop);
            this.panel3.Controls.Add(this.Pic_PageHome);
            this.panel3.Location = new System.Drawing.Point(386, 44);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(282, 48);
            this.panel3.TabIndex = 23;
            // 
            // Pic_PageShaDowe
            // 
            this.Pic_PageShaDowe.Image = global::quaravel.AppMain.Properties.Resources.end;
            this.Pic_PageShaDowe.Location = new System.Drawing.Point(211, 1);
            this.Pic_PageShaDowe.Name = "Pic_PageShaDowe";
            this.Pic_PageShaDowe.Size = new System.Drawing.Size(70, 46);
            this.Pic_PageShaDowe.TabIndex = 3;
            this.Pic_PageShaDowe.TabStop = false;
            this.toolTip4.SetToolTip(this.Pic_PageShaDowe, "尾页");
            this.Pic_PageShaDowe.Click += new System.EventHandler(this.Pic_PageShaDowe_Click);
            this.Pic_PageShaDowe.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Pic_PageShaDowe_MouseMove);
            // 
            // Pic_PageDowe
            // 
            this.Pic_PageDowe.Image = global::quaravel.AppMain.Properties.Resources.next;
            this.Pic_PageDowe.Location = new System.Drawing.Point(141, 1);
            this.Pic_PageDowe.Name = "Pic_PageDowe";
            this.Pic_PageDowe.Size = new System.Drawing.Size(70, 46);
            this.Pic_PageDowe.TabIndex = 2;
            this.Pic_PageDowe.TabStop = false;
            this.toolTip3.SetToolTip(this.Pic_PageDowe, "下一页");
            this.Pic_PageDowe.Click += new System.EventHandler(this.Pic_PageDowe_Click);
            this.Pic_PageDowe.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Pic_PageDowe_MouseMove);
            // 
            // Pic_PageTop
            // 
            this.Pic_PageTop.Image = global::quaravel.AppMain.Properties.Resources.pre;
            this.Pic_PageTop.Location = new System.Drawing.Point(71, 1);
            this.Pic_PageTop.Name = "Pic_PageTop";
            this.Pic_PageTop.Size = new System.Drawing.Size(70, 46);
            this.Pic_PageTop.TabIndex = 1;
            this.Pic_PageTop.TabStop = false;
            this.toolTip2.SetToolTip(this.Pic_PageTop, "上一页");
            this.Pic_PageTop.Click += new System.EventHandler(this.Pic_PageTop_Click);
            this.Pic_PageTop.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Pic_PageTop_MouseMove);
            // 
            // Pic_PageHome
            // 
            this.Pic_PageHome.Image = global::quaravel.AppMain.Properties.Resources.first;
            this.Pic_PageHome.Location = new System.Drawing.Point(1, 1);
            this.Pic_PageHome.Name = "Pic_PageHome";
            this.Pic_PageHome.Size = new System.Drawing.Size(70, 46);
            this.Pic_PageHome.TabIndex = 0;
            this.Pic_PageHome.TabStop = false;
            this.toolTip1.SetToolTip(this.Pic_PageHome, "首页");
            this.Pic_PageHome.Click += new System.EventHandler(this.Pic_PageHome_Click);
            this.Pic_PageHome.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Pic_PageHome_MouseMove);
            // 
            // TMap
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(829, 540);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.WebMap);
            this.Controls.Add(this.expandablePanel1);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "TMap";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "区域选择";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TMap_FormClosing);
            this.Load += new System.EventHandler(this.TMap_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.expandablePanel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Pic_PageShaDowe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_PageDowe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_PageTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_PageHome)).EndInit();
            this.ResumeLayout(false);
        }

        private static System.Windows.Forms.Label lb_DataCount;
        private static System.Windows.Forms.Label lb_StaticThisPage;
        private static System.Windows.Forms.Label lb_StaticThisPage1;
        private static System.Windows.Forms.Label lb_StaticCountPage;
        private static System.Windows.Forms.Label lb_StaticCountPage1;
        private static System.Windows.Forms.Button btnGetData;
        private static System.Windows.Forms.WebBrowser WebStaticMap;
        private static System.Windows.Forms.ListView lv_SaticCompany;
        private static System.Windows.Forms.TextBox KeyWordTextBox;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txt_KeyWord;
        private System.Windows.Forms.Button btn_LoadMap;
        private System.Windows.Forms.Button btn_Start;
        private System.Windows.Forms.Button btn_Help;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lbl_DataCount;
        private System.Windows.Forms.Button btn_GetData;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanel1;
        private System.Windows.Forms.ListView lv_Company;
        private System.Windows.Forms.ColumnHeader columnHeaId;
        private System.Windows.Forms.ColumnHeader columnHeade;
        private System.Windows.Forms.ColumnHeader columnId;
        private System.Windows.Forms.ColumnHeader columnHeadPId;
        private System.Windows.Forms.ColumnHeader columnHeadeGeo;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lb_ThisPage;
        private System.Windows.Forms.Label lb_PageCount;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.LinkLabel Llk_PageShaDowe;
        private System.Windows.Forms.LinkLabel Llk_PageDowe;
        private System.Windows.Forms.LinkLabel Llk_PageTop;
        private System.Windows.Forms.LinkLabel Llk_PageHome;
        private System.Windows.Forms.WebBrowser WebMap;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.PictureBox Pic_PageHome;
        private System.Windows.Forms.PictureBox Pic_PageShaDowe;
        private System.Windows.Forms.PictureBox Pic_PageDowe;
        private System.Windows.Forms.PictureBox Pic_PageTop;
        private System.Windows.Forms.ToolTip toolTip4;
        private System.Windows.Forms.ToolTip toolTip3;
        private System.Windows.Forms.ToolTip toolTip2;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label lb_ThisPage1;
        private System.Windows.Forms.Label lb_PageCount1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;

        /// <summary>
        /// COM-visible so the WebBrowser can expose it to the page script as the scripting object;
        /// every method forwards to TMap's static members.
        /// </summary>
        [ComVisible(true), PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
        public class CommonOperation
        {
            public string ShowMsg(string dataId, string provinceId)
            {
                // Returns the server's answer for a point and province directly to the calling
                // script.
                return UserCenter.GetMapDataNum(UserCenter.m_Uid,dataId, provinceId);
            }
            public void ClearDataMap()
            {
                TMap.ClearMapData(TMap.lb_DataCount,TMap.btnGetData); 
            }
            public void GetCoordinate()
            {
                // No area is passed, so the area is read back from the page's myfunction, as with
                // the collect button.
                TMap.StartCoordinate();
            }
            public void GetData()
            {
                // Extraction started from the page has the same precondition as the button: a
                // prior successful collect.
                TMap.GetMapData();
            }
        }
    }
}
