/*
 * Lets a logged-in user query a remote contact database by field, keyword and region, then fetches
 * the matching records in blocks on background threads. Users browse the results page by page in a
 * tree, filter them with saved include and exclude rules, and export them to delimited or
 * tab-separated files. A search first calls UserCenter.Search for the match count and a comma list
 * of ids. Start then cuts that list into blocks, and SwitchPage fetches each block, appends its
 * rows to DataList and stores it in PageListData under a 1-based page number. DataList is the one
 * store behind the virtual list view, the filter, row deletion and every export, while
 * PageListData feeds only the tree pages. A region must be chosen before a search starts, because
 * Start and SwitchPage read it from p.TxtProvincial.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using quaravel.AppObject;
using quaravel.AppMain.SubWindows;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using DevComponents.Editors;
using quaravel.PublicLib;
using Sunisoft.IrisSkin;
using System.Diagnostics;
using Newtonsoft.Json;

namespace quaravel.AppMain.MainControl
{
	public class UserDataBase : UserControl
	{
	    /// <summary>
	    /// Signature of the static ExportProgressBar hook that FilterSetting reports through; Max
	    /// is the row total and Value the rows processed so far.
	    /// </summary>
	    public delegate void DExportProgressBar(int Max, int Value);
	    /// <summary>
	    /// Lets SetProgressBar re-invoke itself on the UI thread when a worker thread calls it.
	    /// </summary>
	    private delegate void DSetProgressBar(int Max, int Value);
	    /// <summary>
	    /// Signature used to hand a finished page of tree nodes to the tree's thread in one Invoke.
	    /// </summary>
	    public delegate void AddNodes(List<Node> lstNode);
	    /// <summary>
	    /// Matches AddInfoNode: a top-level record plus the block's secondary records, returning
	    /// the built node.
	    /// </summary>
	    public delegate Node RefreshHandle(UserCenter.TDataItem temp, List<UserCenter.TDataItem> MutilData);
	    /// <summary>
	    /// One fetched block as returned by UserCenter.GetPage. Data holds the top-level company
	    /// rows. MutilData holds the extra rows that InitChildAdvNodeForParent hangs under the
	    /// top-level row with the same CompId.
	    /// </summary>
	    public class DataTtemList
	    {
	        public List<UserCenter.TDataItem> Data;

	        public List<UserCenter.TDataItem> MutilData;

	        public DataTtemList()
	        {
	        }
	    }
	    /// <summary>
	    /// Every record fetched in the current search, top-level and secondary rows alike, in
	    /// arrival order. A new successful search clears it, and the filter may replace it with the
	    /// rows that pass.
	    /// </summary>
	    private List<UserCenter.TDataItem> DataList = new List<UserCenter.TDataItem>();

		public UserDataBase(UserCenter.TUserInfo LoginUser)
		{
			// The skin file is read from Data\Theme under the application folder; SkinDialogs set
			// to false leaves dialog windows unskinned.
			this.ske = new SkinEngine(this, "" + Application.StartupPath + "\\Data\\Theme\\skin.ssk")
			{
				SkinDialogs = false
			};
			this.LoginUser = LoginUser;
			// Must run before LoadData_SearchSetting, which fills the combo box created here.
			this.InitializeComponent();
			this.BaseFrom = (Form)this.Parent;
			this.LoadData_SearchSetting();
			ExportConfig.EventBaseSetting += this.FilterSetting;
		}

		/// <summary>
		/// Re-reads the saved rules and keeps only the DataList rows that pass CanExport, reporting
		/// progress through the static ExportProgressBar. Setting the static IsFilter stops the
		/// scan early, and rows not yet checked then stay. Any exception, including having no
		/// handler attached to ExportProgressBar, is written to the console, shows 筛选失败 and leaves
		/// DataList as it was.
		/// </summary>
		public void FilterSetting()
		{
			try
			{
				int index = 0;
				UserDataBase.ExportProgressBar(this.DataList.Count, index);
				// Rules are read from the file on every run, so rules saved just before take
				// effect at once.
				List<TFilterItem> filterList = Config.XmlDeserialize<List<TFilterItem>>(Application.StartupPath + "\\Data\\ExportConfig.txt", Encoding.UTF8);
				List<UserCenter.TDataItem> resultList = new List<UserCenter.TDataItem>();
				foreach (UserCenter.TDataItem data in this.DataList)
				{
					if (!this.CanExport(data, filterList))
					{
						resultList.Add(data);
					}
					// IsFilter is checked after the current row has been judged, so that row's
					// verdict still counts.
					if (UserDataBase.IsFilter)
					{
						break;
					}
					index++;
					UserDataBase.ExportProgressBar(this.DataList.Count, index);
				}
				UserDataBase.ExportProgressBar(this.DataList.Count, this.DataList.Count);
				// Except returns the distinct rows of DataList under UserCenterComparer's
				// equality. Rows the comparer treats as equal collapse to one, and a kept row
				// equal to a rejected one is dropped too.
				var dataList = this.DataList.Except(resultList, new UserCenterComparer()).ToList();
				resultList.Clear();
				foreach (UserCenter.TDataItem item in dataList)
				{
					resultList.Add(item);
				}
				this.DataList = resultList;
				// The virtual list view replaces the tree as the visible view. Its size is set to
				// the new count, and any index past the end gets a blank row from
				// RetrieveVirtualItem.
				this.lst_Main.Visible = true;
				this.lst_Main.VirtualListSize = DataList.Count;
				this.lbl_DataCount.Text = this.DataList.Count.ToString();
				MsgBox.ShowInfoBox("筛选完成!!!");
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.Message);
				MessageBox.Show("筛选失败!!!");
			}
		}

		/// <summary>
		/// Fills the search-field combo from AppList.SearchField and selects the first entry, so
		/// the cast of SelectedItem to TFieldItem in Start and btn_Check_Click has an item.
		/// </summary>
		private void LoadData_SearchSetting()
		{
			AppList.AddRange<TFieldItem>(this.cmb_SearchSetting_SearchField.Items, AppList.SearchField);
			this.cmb_SearchSetting_SearchField.SelectedIndex = 0;
		}

		/// <summary>
		/// The button caption doubles as the run state. With the start caption it validates the
		/// inputs and launches Start on a background thread. Otherwise it restores the caption and
		/// sets IsBrck, which the block loop checks before each block. IsBrck is cleared first, so
		/// an earlier stop request never ends a new run; each start also counts a new run in
		/// iSearchRun, which ends the loop of an earlier run.
		/// </summary>
		private void btn_SearchSetting_StrartSearch_Click(object sender, EventArgs e)
		{
			this.IsBrck = false;
			if (this.btn_SearchSetting_StrartSearch.Text == "开始搜索")
			{
				// Without a chosen region the region dialog opens, and validation then carries on,
				// so a region picked there is used by this same click.
				if (this.p == null || string.IsNullOrWhiteSpace(this.p.TxtProvincial))
				{
					MsgBox.Show(MsgBox.MsgBoxType.Tip, this.BaseFrom, "您还没有选择城市");
					this.Invoke(new MethodInvoker(() =>
					{
						this.btn_ProvincialShow_Click(new object(), new EventArgs());
					}));
				}
				if (string.IsNullOrWhiteSpace(this.txt_SearchSetting_Keyword.Text))
				{
					MsgBox.Show(MsgBox.MsgBoxType.Tip, this.BaseFrom, "请输入关键词");
					this.txt_SearchSetting_Keyword.Focus();
					this.txt_SearchSetting_Keyword.SelectAll();
					return;
				}
				// TryInt32 returns -1 for unparsable text, so blank or overflowing values fail
				// this check too. With start 1 and stop 1000 all three checks pass, while start
				// 1000 and stop 1000 fail the third.
				if (this.TryInt32(this.txtPageStart.Text) <= 0)
				{
					MsgBox.ShowInfoBox("采集起始数量不合法");
					return;
				}
				if (this.TryInt32(this.txtPageStop.Text) <= 0)
				{
					MsgBox.ShowInfoBox("采集结尾数量不合法");
					return;
				}
				if (this.TryInt32(this.txtPageStart.Text) >= this.TryInt32(this.txtPageStop.Text))
				{
					MsgBox.ShowInfoBox("采集起始数量不能大于或等于采集结尾数量!!!");
					return;
				}
				this.btn_SearchSetting_StrartSearch.Text = "停止搜索";
				this.iSearchRun++;
				// Start runs off the UI thread so the window stays responsive while Search waits
				// on the server.
				Thread thread = new Thread(Start);
				thread.IsBackground = true;
				thread.Start();
			}
			else
			{
				this.btn_SearchSetting_StrartSearch.Text = "开始搜索";
				this.IsBrck = true;
			}
		}

		/// <summary>
		/// Converts text to int and gives -1 on any conversion failure. Convert.ToInt32 of a null
		/// string yields 0, which callers also reject as not positive.
		/// </summary>
		private int TryInt32(string text)
		{
			try
			{
				return Convert.ToInt32(text);
			}
			catch (Exception)
			{
			}
			return -1;
		}

		/// <summary>
		/// Marshals to the UI thread when needed, then sets the range to 0..Max and clamps Value to
		/// Max, so a count that overshoots shows as full. Any other exception, such as a negative
		/// value, is swallowed.
		/// </summary>
		public void SetProgressBar(int Max, int Value)
		{
			try
			{
				if (base.InvokeRequired)
				{
					base.Invoke(new UserDataBase.DSetProgressBar(this.SetProgressBar), new object[]
					{
						Max,
						Value
					});
				}
				else
				{
					this.ProgBar.Minimum = 0;
					this.ProgBar.Maximum = Max;
					this.ProgBar.Value = ((Value > Max) ? Max : Value);
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Runs on a background thread started by the start button. It searches once, resets all
		/// result state, clamps the stop count to the match count and splits the ids into blocks. A
		/// second thread then fetches blocks startBlock up to max-1 through SwitchPage, one every four
		/// seconds.
		/// </summary>
		private void Start()
		{
            int iRun = this.iSearchRun;
            TFieldItem tfieldItem = (TFieldItem)this.cmb_SearchSetting_SearchField.SelectedItem;
			int dataCount = 0;
            // dataCount and sDataIdString come back by reference: dataCount is the total match count and
            // sDataIdString the comma-separated ids that are split into blocks below.
            string relst = UserCenter.Search(UserCenter.m_Uid, tfieldItem.Key, this.txt_SearchSetting_Keyword.Text, this.p.TxtProvincial, ref dataCount,ref sDataIdString);
			// Only "Success" continues. A lost UID shows a connection message, a database error
			// returns silently, and anything else shows a generic message.
			if (relst != "Success")
			{
				switch (relst)
				{
				case "Not Find UID":
					MsgBox.Show(MsgBox.MsgBoxType.Tip, this.BaseFrom, "与服务器连接已被断开。请检查您的网络是否正常");
					return;
				case "Database connect error":
					return;
				default:
					MsgBox.Show(MsgBox.MsgBoxType.Tip, this.BaseFrom, "出现未知错误，请联系在线客服协助解决");
					break;
				}
			}
			else
			{
                // IsAddNode makes the first block that arrives fill the tree. The list view is
                // hidden so that the tree shows while blocks are fetched.
                IsAddNode = true;
                // The controls change on the UI thread only: a label's new text lays out the page
                // links beside it, which must not happen while the UI thread paints them.
                this.Invoke(new MethodInvoker(() =>
                {
                    lst_Main.Visible = false;
                    Adv_TreeList.Nodes.Clear();
                    PageListData.Clear();
                    DataList.Clear();
                    lbl_DataCount.Text = "0";
                }));
               double dpageStop = Convert.ToInt32(this.txtPageStop.Text.ToString());
                now_SearchKeyword = this.txt_SearchSetting_Keyword.Text;
                now_SearchProvince = this.p.TxtProvincial;
                now_SearchField = tfieldItem.Key;
                // Pages of 100 from the match count: 250 matches give Ceiling(2.5) = 3.
                now_PageCount = (int)Math.Ceiling(dataCount / 100d);
                now_DataCount = dataCount;
                // blocksize is the number of ids sent per request.
                int blocksize = 1000;

                if (LoginUser.UserType != UserCenter.UserTypeEnum.BaseUser)
                {
                    MsgBox.Show(MsgBox.MsgBoxType.Tip, BaseFrom, "免费试用用户和普通用户只可以查看前100条数据\n若有需要请联系在线客服购买");
                    this.txtPageStart.Text = "1";
                    blocksize = 100;
                    dpageStop = Convert.ToInt32(this.txtPageStop.Text.ToString());
                    if (dpageStop > 100)
                    {
                        this.txtPageStop.Text = "100";
                        dpageStop = Convert.ToInt32(this.txtPageStop.Text.ToString());
                    }
                }
                else if (dpageStop > dataCount)
                {
                    this.txtPageStop.Text = dataCount.ToString();
                    dpageStop = Convert.ToInt32(this.txtPageStop.Text.ToString());
                }
                // max is the number of blocks needed to reach the stop count, and startBlock is the
                // block the loop starts from. Stop 2500 gives Ceiling(2.5) = 3. Start 1 gives
                // 0.001, which Convert.ToInt32 rounds to 0, so blocks 0, 1 and 2 are fetched.
                // Start 1500 gives 1.5, which rounds to block 2.
                int max = Convert.ToInt32(Math.Ceiling(dpageStop / blocksize));
                int startBlock = Convert.ToInt32(Convert.ToDouble(txtPageStart.Text) / blocksize);
                this.SetProgressBar(max, 0);
                this.ListData = new List<UserCenter.TDataItem>();
                // TrimStart drops a leading comma before the split. With 2345 ids and blocksize
                // 1000, GroupBy on a running counter yields arrays of 1000, 1000 and 345 ids in
                // the original order.
                string[] sDataIds = sDataIdString.TrimStart(',').Split(new char[] { ',' });
                int count = 0;
                this.lstSearchPage = sDataIds.GroupBy(_ => count++ / blocksize).Select(x =>x.ToArray()).ToList();
                // The fetch loop gets its own thread, so Start returns as soon as the loop is
                // launched. item counts the blocks fetched in this run and is the page number
                // handed to SwitchPage, so page 1 is the first block fetched whatever startBlock is.
                Thread thread = new Thread(delegate ()
                {
                    int item = 1;
                    for (int i = startBlock; i < max; i++)
                    {
                        // A stop request, or a newer search started while this loop slept, ends
                        // the loop before the next block; a block already inside SwitchPage
                        // finishes first.
                        if (IsBrck || iRun != this.iSearchRun)
                        {
                            break;
                        }
                        string sSerach = string.Join(",", lstSearchPage[i]);
                        SwitchPage(item, sSerach);
                        // The running total grows by the number of ids requested in this block,
                        // not by the rows GetPage returned.
                        this.Invoke(new MethodInvoker(() =>
                        {
                            lb_PageCount.Text = item.ToString();
                            lbl_DataCount.Text = (Convert.ToInt32(this.lbl_DataCount.Text) + Convert.ToInt32(lstSearchPage[i].Length.ToString())).ToString();
                        }));
                        item++;
                        // Progress is the block index i, so a run starting past block 0 shows the
                        // bar partly filled from the start.
                        SetProgressBar(max, i);
                        Thread.Sleep(4000);
                    }
                    // Whether the loop ended or was stopped, the bar is filled and the caption
                    // reset, so the next click starts a new search; a newer search keeps both.
                    if (iRun != this.iSearchRun)
                    {
                        return;
                    }
                    SetProgressBar(max, max);
                    this.btn_SearchSetting_StrartSearch.Text = "开始搜索";
                });
                thread.Start();
			}
		}

        /// <summary>
        /// Fetches one block of ids for the current search's region and stores it as page number
        /// page, but only if Start has recorded a keyword and a region. On success both kinds of
        /// rows are appended to DataList and the block is kept in PageListData, and the first block
        /// of a search is also drawn in the tree. On failure it logs out and calls Login until a
        /// reply contains "Success", waiting 30 seconds after each reply containing "Repeat"; any
        /// other reply (refused, or no server) ends the attempt, and the next failed block logs in
        /// again. The failed block is not requested again.
        /// </summary>
        private void SwitchPage(int page, string sSerachIdArray)
        {
            if (!string.IsNullOrWhiteSpace(now_SearchKeyword) && !string.IsNullOrWhiteSpace(now_SearchProvince))
            {
                DataTtemList DataItem = new DataTtemList();

                string reStr = UserCenter.GetPage(UserCenter.m_Uid, now_SearchProvince, sSerachIdArray, ref DataItem.Data, ref DataItem.MutilData);

                if (reStr == "Success")
                {
                    foreach (var item in DataItem.Data)
                    {
                        DataList.Add(item);
                    }
                    foreach (var item in DataItem.MutilData)
                    {
                        DataList.Add(item);
                    }
                    // Start clears PageListData before each search and numbers pages from 1; a
                    // block of an earlier search that arrives after that clear is replaced by
                    // the new search's block of the same number.
                    this.PageListData[page] = DataItem;
                    if (this.IsAddNode)//第一次自动生成列表
                    {
                        // PageHome marks this first page as the lowest one the page-up link may
                        // reach.
                        this.PageHome = page;
                        this.Invoke(new MethodInvoker(() =>
                        {
                            this.lb_PageThis.Text = page.ToString();
                            this.AddListNodes(page);
                        }));
                        this.IsAddNode = false;
                    }
                }
                else
                {
                    UserCenter.Out();
                    while (true)
                    {
                        string rst = UserCenter.Login(UserCenter.m_UserName, UserCenter.m_PassWord, Constant.OEM2, ref LoginUser);
                        if (rst.Contains("Success"))
                        {
                            // The new uid replaces UserCenter.m_Uid, which later Search and
                            // GetPage calls send.
                            UserCenter.m_Uid = LoginUser.uid;
                            break;
                        }
                        else if (rst.Contains("Repeat"))
                        {
                            System.Threading.Thread.Sleep(30000);
                        }
                        else
                        {
                            break;
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Rebuilds the tree from the stored block for page: one top-level node per Data row, each
        /// carrying its MutilData children. Nodes are built on the calling thread and inserted
        /// through a single Invoke on the tree's thread. A page number not yet in PageListData,
        /// such as the home or last page before any search, leaves the tree as it is.
        /// </summary>
        private void AddListNodes(int page)
        {
            if (!this.PageListData.ContainsKey(page))
            {
                return;
            }
            Adv_TreeList.Nodes.Clear();
            List<Node> lstNode = new List<Node>();
            for (int i = 0; i < this.PageListData[page].Data.Count; i++)
            {
                lstNode.Add(this.AddInfoNode(this.PageListData[page].Data[i], this.PageListData[page].MutilData));
            }
            // An empty block leaves the tree cleared.
            if (lstNode.Count > 0)
            {
                this.Adv_TreeList.Invoke(new AddNodes(this.AddListNodes), lstNode);
            }
            this.lb_PageThis.Text = page.ToString();
        }

        /// <summary>
        /// Runs on the tree's thread; AddRange inserts the whole page in one call.
        /// </summary>
        private void AddListNodes(List<Node> lstNode)
        {
            this.Adv_TreeList.Nodes.AddRange(lstNode.ToArray());
        }


        /// <summary>
        /// TreeView目录列添加节点
        /// </summary>
        /// <param name="temp"></param>
        /// <returns></returns>
        public Node AddInfoNode(UserCenter.TDataItem temp, List<UserCenter.TDataItem> MutilData)
        {
            return this.InitChildAdvNodeForParent(temp,MutilData);
        }

        /// <summary>
        /// Builds a node whose text is the company name and whose Tag is the record, followed by 25
        /// cells in the same column order as the tree headers and the list view. Every MutilData
        /// row with the same CompId becomes a child node with the same cells. An exception is
        /// written to the console, and the node is returned with only the cells added before it.
        /// </summary>
        private Node InitChildAdvNodeForParent(UserCenter.TDataItem temp, List<UserCenter.TDataItem> MutilData)
        {
            Node parentAdvNode = new Node();
            try
            {
                parentAdvNode.Text = temp.CompanyName;
                parentAdvNode.Tag = temp;
                // DicSourceType is filled on Load, and a DataSourceType missing from it throws,
                // which ends the cell list for this node.
                parentAdvNode.Cells.Add(new Cell(this.DicSourceType[temp.DataSourceType]));
                parentAdvNode.Cells.Add(new Cell(temp.Contact));
                parentAdvNode.Cells.Add(new Cell(temp.Job));
                parentAdvNode.Cells.Add(new Cell(temp.Gender));
                parentAdvNode.Cells.Add(new Cell(temp.Phone));
                parentAdvNode.Cells.Add(new Cell(temp.Email));
                parentAdvNode.Cells.Add(new Cell(temp.Tel));
                parentAdvNode.Cells.Add(new Cell(temp.Fax));
                parentAdvNode.Cells.Add(new Cell(temp.Province));
                parentAdvNode.Cells.Add(new Cell(temp.City));
                parentAdvNode.Cells.Add(new Cell(temp.Address));
                parentAdvNode.Cells.Add(new Cell(temp.Zip));
                parentAdvNode.Cells.Add(new Cell(temp.Website));
                parentAdvNode.Cells.Add(new Cell(temp.Registered));
                parentAdvNode.Cells.Add(new Cell(temp.Representative));
                parentAdvNode.Cells.Add(new Cell(temp.Employees));
                parentAdvNode.Cells.Add(new Cell(temp.CompanyType));
                parentAdvNode.Cells.Add(new Cell(temp.BusinessModel));
                parentAdvNode.Cells.Add(new Cell(temp.BusinessScope));
                parentAdvNode.Cells.Add(new Cell(temp.Customers));
                parentAdvNode.Cells.Add(new Cell(temp.Supply));
                parentAdvNode.Cells.Add(new Cell(temp.Profile));
                // Registration numbers longer than 3 characters lose their last two to asterisks,
                // so "12345678" shows as "123456**"; shorter ones show in full.
                parentAdvNode.Cells.Add(new Cell(temp.RegNumber.Length > 3 ? temp.RegNumber.Substring(0, temp.RegNumber.Length - 2) + "**" : temp.RegNumber));
                parentAdvNode.Cells.Add(new Cell(temp.isForeign ? "√" : ""));
                parentAdvNode.Cells.Add(new Cell(temp.isExport ? "√" : ""));
                // Children are matched across the whole block, so a secondary row appears under
                // every top-level row that shares its CompId.
                var childrenArray = MutilData.Where(g => g.CompId == temp.CompId).ToList();
                for (int i = 0; i < childrenArray.Count; i++)
                {
                    Node childAdvNode = new Node();

                    childAdvNode.Tag = childrenArray[i];
                    childAdvNode.Text = childrenArray[i].CompanyName;
                    childAdvNode.Cells.Add(new Cell(this.DicSourceType[childrenArray[i].DataSourceType]));
                    childAdvNode.Cells.Add(new Cell(childrenArray[i].Contact));
                    childAdvNode.Cells.Add(new Cell(childrenArray[i].Job));
                    childAdvNode.Cells.Add(new Cell(childrenArray[i].Gender));
                    childAdvNode.Cells.Add(new Cell(childrenArray[i].Phone));
                    childAdvNode.Cells.Add(new Cell(childrenArray[i].Email));
                    childAdvNode.Cells.Add(new Cell(childrenArray[i].Tel));
                    childAdvNode.Cells.Add(new Cell(childrenArray[i].Fax));
                    childAdvNode.Cells.Add(new Cell(childrenArray[i].Province));
                    childAdvNode.Cells.Add(new Cell(childrenArray[i].City));
                    childAdvNode.Cells.Add(new Cell(childrenArray[i].Address));
                    childAdvNode.Cells.Add(new Cell(childrenArray[i].Zip));
                    childAdvNode.Cells.Add(new Cell(childrenArray[i].Website));
                    childAdvNode.Cells.Add(new Cell(childrenArray[i].Registered));
                    childAdvNode.Cells.Add(new Cell(childrenArray[i].Representative));
                    childAdvNode.Cells.Add(new Cell(childrenArray[i].Employees));
                    childAdvNode.Cells.Add(new Cell(childrenArray[i].CompanyType));
                    childAdvNode.Cells.Add(new Cell(childrenArray[i].BusinessModel));
                    childAdvNode.Cells.Add(new Cell(childrenArray[i].BusinessScope));
                    childAdvNode.Cells.Add(new Cell(childrenArray[i].Customers));
                    childAdvNode.Cells.Add(new Cell(childrenArray[i].Supply));
                    childAdvNode.Cells.Add(new Cell(childrenArray[i].Profile));
                    childAdvNode.Cells.Add(new Cell(childrenArray[i].RegNumber.Length > 3 ? childrenArray[i].RegNumber.Substring(0, childrenArray[i].RegNumber.Length - 2) + "**" : childrenArray[i].RegNumber));
                    childAdvNode.Cells.Add(new Cell(childrenArray[i].isForeign ? "√" : ""));
                    childAdvNode.Cells.Add(new Cell(childrenArray[i].isExport ? "√" : ""));
                    parentAdvNode.Nodes.Add(childAdvNode);

                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return parentAdvNode;
        }

		/// <summary>
		/// Enter in the keyword box clicks the start/stop button, so pressing it while a search
		/// runs stops that search.
		/// </summary>
		private void txt_SearchSetting_Keyword_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				this.btn_SearchSetting_StrartSearch.PerformClick();
			}
		}

		/// <summary>
		/// Only users whose UserType is BaseUser get the export menu; every other type sees a
		/// notice instead.
		/// </summary>
		private void btn_Export_Click(object sender, EventArgs e)
		{
			if (this.LoginUser.UserType != UserCenter.UserTypeEnum.BaseUser)
			{
				MsgBox.Show(MsgBox.MsgBoxType.Info, this.BaseFrom, "免费试用用户和普通用户暂不支持导出功能\n若有需要请联系在线客服购买");
				return;
			}
			this.menu_Export.Show(this.btn_Export, this.btn_Export.Height, 0);
		}

		/// <summary>
		/// Reads the saved filter rules and starts ExportDataFunc on a background thread.
		/// ParameterizedThreadStart takes a single object, so format, separator, path and rules
		/// travel in one TExportDataArguments.
		/// </summary>
		private void ExportData(string ExportFormat, string SplitString, string OutPath)
		{
			List<TFilterItem> filterList = Config.XmlDeserialize<List<TFilterItem>>(Application.StartupPath + "\\Data\\ExportConfig.txt", Encoding.UTF8);
			Thread thread = new Thread(ExportDataFunc);
			thread.IsBackground = true;
			thread.Start(new TExportDataArguments
			{
				ExportFormat = ExportFormat,
				SplitString = SplitString,
				OutPath = OutPath,
				FilterList = filterList
			});
		}

		/// <summary>
		/// Writes one line per DataList row to OutPath in UTF-8, overwriting the file. A .txt path
		/// joins fields with the configured separator. A .csv or .xls path uses commas and passes
		/// true as the last argument of Charvar.StringArrayJoin. Any other extension leaves an
		/// empty file.
		/// </summary>
		private void ExportDataFunc(object ExportDataArgumentsObj)
		{
			this.ExportDataArguments = (TExportDataArguments)ExportDataArgumentsObj;
			using (StreamWriter writer = new StreamWriter(this.ExportDataArguments.OutPath, false, Encoding.UTF8))
			{
				string outPath = this.ExportDataArguments.OutPath;
				// EndsWith here is case-sensitive, so a name ending in .TXT matches neither the
				// text branch nor the spreadsheet branch.
				bool isText = outPath.EndsWith(".txt");
				if (isText || outPath.EndsWith(".csv") || outPath.EndsWith(".xls"))
				{
					string separator = isText ? this.ExportDataArguments.SplitString : ",";
					foreach (UserCenter.TDataItem dataItem in this.DataList)
					{
						string line = Charvar.StringArrayJoin(this.GetFormat(this.ExportDataArguments.ExportFormat, dataItem), separator, !isText);
						if (line != "\"\"")
						{
							writer.WriteLine(line);
						}
					}
				}
				writer.Flush();
				Thread.Sleep(500);
				MsgBox.Show(MsgBox.MsgBoxType.Info, this.BaseFrom, "导出完成。");
			}
		}

		private UserCenter.TUserInfo LoginUser;

		private SkinEngine ske;

		private bool IsUserCenter;

        /// <summary>
        /// The ids of the current search split into blocks; index i holds the ids sent by the i-th
        /// request.
        /// </summary>
        private List<string[]> lstSearchPage = new List<string[]>();

        /// <summary>
        /// Fetched blocks keyed by 1-based page number in fetch order; the tree pager reads pages
        /// from here.
        /// </summary>
        private Dictionary<int, DataTtemList> PageListData = new Dictionary<int, DataTtemList>();

        /// <summary>
        /// True until the first block of a search has been drawn in the tree.
        /// </summary>
        private bool IsAddNode = true;

        private Form BaseFrom;

		private object lockObj = new object();

		/// <summary>
		/// Assigned from outside this class; FilterSetting reports through it on every row.
		/// </summary>
		public static UserDataBase.DExportProgressBar ExportProgressBar;

		private struct TExportDataArguments
		{
			public string ExportFormat;

			public string SplitString;

			public string OutPath;

			public List<TFilterItem> FilterList;
		}

		/// <summary>
		/// Set by the stop button, cleared by the start button, and read by the block loop before
		/// each block.
		/// </summary>
		private bool IsBrck;

		/// <summary>
		/// Counts the searches started; a block loop runs only while its search is the last one.
		/// </summary>
		private int iSearchRun;

		/// <summary>
		/// Static stop flag read by FilterSetting after each row.
		/// </summary>
		public static bool IsFilter;

		private string dbPath = Environment.CurrentDirectory + "/Data.db";

        /// <summary>
        /// Maps a record's DataSourceType to the name shown in the source column; filled on Load.
        /// </summary>
        private Dictionary<string, string> DicSourceType = new Dictionary<string, string>();

        /// <summary>
        /// The comma-separated ids from the last Search call, written by reference from Start or
        /// btn_Check_Click.
        /// </summary>
        private string sDataIdString;
        /// <summary>
        /// The now_ fields record the criteria and counts of the search in progress. SwitchPage
        /// checks the keyword and sends the region from these fields, so editing the controls
        /// mid-search does not change later blocks.
        /// </summary>
        private string now_SearchField;
        private string now_SearchKeyword;


        private string now_SearchProvince;
        private int now_Page;
        private int now_PageCount;

        private int now_DataCount;
        private List<UserCenter.TDataItem> ListData;

        private TExportDataArguments ExportDataArguments;

        private bool IsDuplicate;

        private Provincial p;

		/// <summary>
		/// Page number of the first block drawn for this search; page-up stops here.
		/// </summary>
		private int PageHome;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panel_Right;
		private System.Windows.Forms.Panel panel_ActionBar;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button btn_Export;
		private System.Windows.Forms.Label lbl_Actionbar_Tip5;
		private System.Windows.Forms.Label lbl_DataCount;
		private System.Windows.Forms.Label lbl_Actionbar_Tip4;
		private System.Windows.Forms.Panel panleOne;
		private System.Windows.Forms.Label lbl_Local;
		private System.Windows.Forms.Label lbl_SearchSetting_SearchField;
		private System.Windows.Forms.ComboBox cmb_SearchSetting_SearchField;
		private System.Windows.Forms.Label lbl_SearchSetting_Keyword;
		private System.Windows.Forms.ContextMenuStrip menu_Export;
		private System.Windows.Forms.ToolStripMenuItem menu_Export_Phone;
		private System.Windows.Forms.ToolStripMenuItem menu_Export_Tel;
		private System.Windows.Forms.ToolStripMenuItem menu_Export_Mail;
		private System.Windows.Forms.ToolStripMenuItem menu_Export_Fax;
		private System.Windows.Forms.ToolStripMenuItem menu_Export_Custom;
		public System.Windows.Forms.Button btn_SearchSetting_StrartSearch;
		public System.Windows.Forms.TextBox txt_SearchSetting_Keyword;
		private System.Windows.Forms.Button btn_SetConfig;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label lbl_DatasCount;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label6;
		public System.Windows.Forms.TextBox txtPageStop;
		private System.Windows.Forms.Label label5;
		public System.Windows.Forms.TextBox txtPageStart;
		private System.Windows.Forms.Label label7;
		public System.Windows.Forms.Button btn_Check;
		private System.Windows.Forms.ProgressBar ProgBar;
		public System.Windows.Forms.Button btn_ExportConfig;
		private System.Windows.Forms.ContextMenuStrip StripMenu;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuDel;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuClear;
		private System.Windows.Forms.Button btn_ProvincialShow;
		private System.Windows.Forms.Label lbl_ProvinceText;
		private System.Windows.Forms.ToolTip Tip_Province;
		private DevComponents.AdvTree.AdvTree Adv_TreeList;
		private DevComponents.AdvTree.NodeConnector nodeConnector1;
		private DevComponents.DotNetBar.ElementStyle elementStyle1;
		private DevComponents.AdvTree.ColumnHeader columnHeader1;
		private DevComponents.AdvTree.ColumnHeader columnHeader3;
		private DevComponents.AdvTree.ColumnHeader columnHeader4;
		private DevComponents.AdvTree.ColumnHeader columnHeader5;
		private DevComponents.AdvTree.ColumnHeader columnHeader6;
		private DevComponents.AdvTree.ColumnHeader columnHeader7;
		private DevComponents.AdvTree.ColumnHeader columnHeader8;
		private DevComponents.AdvTree.ColumnHeader columnHeader9;
		private DevComponents.AdvTree.ColumnHeader columnHeader2;
		private DevComponents.AdvTree.ColumnHeader columnHeader10;
		private DevComponents.AdvTree.ColumnHeader columnHeader11;
		private DevComponents.AdvTree.ColumnHeader columnHeader12;
		private DevComponents.AdvTree.ColumnHeader columnHeader13;
		private DevComponents.AdvTree.ColumnHeader columnHeader14;
		private DevComponents.AdvTree.ColumnHeader columnHeader15;
		private DevComponents.AdvTree.ColumnHeader columnHeader16;
		private DevComponents.AdvTree.ColumnHeader columnHeader17;
		private DevComponents.AdvTree.ColumnHeader columnHeader18;
		private DevComponents.AdvTree.ColumnHeader columnHeader19;
		private DevComponents.AdvTree.ColumnHeader columnHeader20;
		private DevComponents.AdvTree.ColumnHeader columnHeader21;
		private DevComponents.AdvTree.ColumnHeader columnHeader22;
		private DevComponents.AdvTree.ColumnHeader columnHeader23;
		private DevComponents.AdvTree.ColumnHeader columnHeader24;
		private DevComponents.AdvTree.ColumnHeader columnHeader25;
		private DevComponents.AdvTree.ColumnHeader columnHeader26;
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
		private System.Windows.Forms.ColumnHeader columnHeader_数据来源;
		private System.Windows.Forms.LinkLabel lkb_PageShadowe;
		private System.Windows.Forms.LinkLabel lkb_PageDowm;
		private System.Windows.Forms.LinkLabel lkb_PageUp;
		private System.Windows.Forms.LinkLabel lkb_PageHome;
		private System.Windows.Forms.Label lb_PageCount;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label lb_PageThis;

		/// <summary>
		/// Decides whether a record passes the saved rules, and a null or empty rule list passes
		/// everything. Include rules are tried in order; each returns true on a match and else falls
		/// through to the next rule, and when include rules are given and none matched the record
		/// fails. With no include rule, the first matching exclude rule returns false. A record
		/// matching nothing passes, and a record whose field fails to parse fails.
		/// </summary>
		private bool CanExport(UserCenter.TDataItem Data, List<TFilterItem> FilterList)
		{
			if (FilterList == null || FilterList.Count < 1)
			{
				return true;
			}
			try
			{
				List<TFilterItem> includeList = FilterList.FindAll(t => t.Include);
				List<TFilterItem> excludeList = FilterList.FindAll(t => !t.Include);
				foreach (TFilterItem filterItem in includeList)
				{

					// Field.DataType picks how the stored field value is read and compared.
					switch (filterItem.Field.DataType)
					{
					case FilterDataTypeEnum.String:
					{
						// GetValue reads the field named by Field.Key; every string test below is
						// case-sensitive.
						string tmpStr = Data.GetValue<string>(filterItem.Field.Key);

					    switch (filterItem.Logic.Logic)
					    {
					        case FilterOperatorsEnum.Equal:
					            if ((string)filterItem.Value == tmpStr)
					            {
					                return true;
					            }
					            break;
					        case FilterOperatorsEnum.NotEqual:
					            if ((string)filterItem.Value != tmpStr)
					            {
					                return true;
					            }
					            break;
					        case FilterOperatorsEnum.StartWith:
					            if (tmpStr.StartsWith((string)filterItem.Value))
					            {
					                return true;
					            }
					            break;
					        case FilterOperatorsEnum.EndWith:
					            if (tmpStr.EndsWith((string)filterItem.Value))
					            {
					                return true;
					            }
					            break;
					        case FilterOperatorsEnum.Include:
					            if (tmpStr.Contains((string)filterItem.Value))
					            {
					                return true;
					            }
					            break;
					        case FilterOperatorsEnum.NotInclude:
					            if (!tmpStr.Contains((string)filterItem.Value))
					            {
					                return true;
					            }
					            break;
					    }
					    // A string include rule that did not match falls through to the next rule.
					    break;
					}
					case FilterDataTypeEnum.Int:
					{
						// Int rules parse the field text, so a blank or non-numeric value throws,
						// and the catch at the end drops the record.
						int tmpInt = int.Parse(Data.GetValue<string>(filterItem.Field.Key));

					    switch (filterItem.Logic.Logic)
					    {
					        case FilterOperatorsEnum.Equal:
					            if (int.Parse(filterItem.Value.ToString()) == tmpInt)
					            {
					                return true;
					            }
					            break;
					        case FilterOperatorsEnum.NotEqual:
					            if (int.Parse(filterItem.Value.ToString()) != tmpInt)
					            {
					                return true;
					            }
					            break;
					        // Greater means the record's value exceeds the rule's: with rule 50
					        // and field 80, 50 < 80 holds and the record passes.
					        case FilterOperatorsEnum.Greater:
					            if (int.Parse(filterItem.Value.ToString()) < tmpInt)
					            {
					                return true;
					            }
					            break;
					        case FilterOperatorsEnum.Less:
					            if (int.Parse(filterItem.Value.ToString()) > tmpInt)
					            {
					                return true;
					            }
					            break;
					        case FilterOperatorsEnum.GreaterOrEqual:
					            if (int.Parse(filterItem.Value.ToString()) <= tmpInt)
					            {
					                return true;
					            }
					            break;
					        case FilterOperatorsEnum.LessOrEqual:
					            if (int.Parse(filterItem.Value.ToString()) >= tmpInt)
					            {
					                return true;
					            }
					            break;
					    }
					    break;
					}
					case FilterDataTypeEnum.DateTime:
					{
                            // Date rules parse both the field and the rule value with the current
                            // culture.
                            DateTime tmpDateTime = DateTime.Parse(Data.GetValue<string>(filterItem.Field.Key));

					    switch (filterItem.Logic.Logic)
					    {
					        case FilterOperatorsEnum.Equal:
					            if (DateTime.Parse(filterItem.Value.ToString()) == tmpDateTime)
					            {
					                return true;
					            }
					            break;
					        case FilterOperatorsEnum.NotEqual:
					            if (DateTime.Parse(filterItem.Value.ToString()) != tmpDateTime)
					            {
					                return true;
					            }
					            break;
					        case FilterOperatorsEnum.Greater:
					            if (DateTime.Parse(filterItem.Value.ToString()) < tmpDateTime)
					            {
					                return true;
					            }
					            break;
					        case FilterOperatorsEnum.Less:
					            if (DateTime.Parse(filterItem.Value.ToString()) > tmpDateTime)
					            {
					                return true;
					            }
					            break;
					        case FilterOperatorsEnum.GreaterOrEqual:
					            if (DateTime.Parse(filterItem.Value.ToString()) <= tmpDateTime)
					            {
					                return true;
					            }
					            break;
					        case FilterOperatorsEnum.LessOrEqual:
					            if (DateTime.Parse(filterItem.Value.ToString()) >= tmpDateTime)
					            {
					                return true;
					            }
					            break;
					    }
					    break;
					}
					case FilterDataTypeEnum.Bool:
					    // A bool rule matches when the parsed field is true for the True operator,
					    // or false for any other operator.
					    if (bool.Parse(Data.GetValue<string>(filterItem.Field.Key)) == (filterItem.Logic.Logic == FilterOperatorsEnum.True))
					    {
					        return true;
					    }
					    break;
					}
				}
				if (includeList.Count > 0)
				{
					return false;
				}
				// Exclude rules use the same tests, but a match rejects the record and a miss
				// moves on to the next rule, strings included.
				foreach (TFilterItem filterItem2 in excludeList)
				{
					switch (filterItem2.Field.DataType)
					{
					case FilterDataTypeEnum.String:
					{
						string tmpStr2 = Data.GetValue<string>(filterItem2.Field.Key);

					    switch (filterItem2.Logic.Logic)
					    {
					        case FilterOperatorsEnum.Equal:
					            if ((string)filterItem2.Value == tmpStr2)
					            {
					                return false;
					            }
					            break;
					        case FilterOperatorsEnum.NotEqual:
					            if ((string)filterItem2.Value != tmpStr2)
					            {
					                return false;
					            }
					            break;
					        case FilterOperatorsEnum.StartWith:
					            if (tmpStr2.StartsWith((string)filterItem2.Value))
					            {
					                return false;
					            }
					            break;
					        case FilterOperatorsEnum.EndWith:
					            if (tmpStr2.EndsWith((string)filterItem2.Value))
					            {
					                return false;
					            }
					            break;
					        case FilterOperatorsEnum.Include:
					            if (tmpStr2.Contains((string)filterItem2.Value))
					            {
					                return false;
					            }
					            break;
					        case FilterOperatorsEnum.NotInclude:
					            if (!tmpStr2.Contains((string)filterItem2.Value))
					            {
					                return false;
					            }
					            break;
					    }
					    break;
					}
					case FilterDataTypeEnum.Int:
					{
						int tmpInt2 = int.Parse(Data.GetValue<string>(filterItem2.Field.Key));

					    switch (filterItem2.Logic.Logic)
					    {
					        case FilterOperatorsEnum.Equal:
					            if (int.Parse(filterItem2.Value.ToString()) == tmpInt2)
					            {
					                return false;
					            }
					            break;
					        case FilterOperatorsEnum.NotEqual:
					            if (int.Parse(filterItem2.Value.ToString()) != tmpInt2)
					            {
					                return false;
					            }
					            break;
					        case FilterOperatorsEnum.Greater:
					            if (int.Parse(filterItem2.Value.ToString()) < tmpInt2)
					            {
					                return false;
					            }
					            break;
					        case FilterOperatorsEnum.Less:
					            if (int.Parse(filterItem2.Value.ToString()) > tmpInt2)
					            {
					                return false;
					            }
					            break;
					        case FilterOperatorsEnum.GreaterOrEqual:
					            if (int.Parse(filterItem2.Value.ToString()) <= tmpInt2)
					            {
					                return false;
					            }
					            break;
					        case FilterOperatorsEnum.LessOrEqual:
					            if (int.Parse(filterItem2.Value.ToString()) >= tmpInt2)
					            {
					                return false;
					            }
					            break;
					    }
					    break;
					}
					case FilterDataTypeEnum.DateTime:
					{
						DateTime tmpDateTime2 = DateTime.Parse(Data.GetValue<string>(filterItem2.Field.Key));

					    switch (filterItem2.Logic.Logic)
					    {
					        case FilterOperatorsEnum.Equal:
					            if (DateTime.Parse(filterItem2.Value.ToString()) == tmpDateTime2)
					            {
					                return false;
					            }
					            break;
					        case FilterOperatorsEnum.NotEqual:
					            if (DateTime.Parse(filterItem2.Value.ToString()) != tmpDateTime2)
					            {
					                return false;
					            }
					            break;
					        case FilterOperatorsEnum.Greater:
					            if (DateTime.Parse(filterItem2.Value.ToString()) < tmpDateTime2)
					            {
					                return false;
					            }
					            break;
					        case FilterOperatorsEnum.Less:
					            if (DateTime.Parse(filterItem2.Value.ToString()) > tmpDateTime2)
					            {
					                return false;
					            }
					            break;
					        case FilterOperatorsEnum.GreaterOrEqual:
					            if (DateTime.Parse(filterItem2.Value.ToString()) <= tmpDateTime2)
					            {
					                return false;
					            }
					            break;
					        case FilterOperatorsEnum.LessOrEqual:
					            if (DateTime.Parse(filterItem2.Value.ToString()) >= tmpDateTime2)
					            {
					                return false;
					            }
					            break;
					    }
					    break;
					}
					case FilterDataTypeEnum.Bool:
					    // This side reads the field with GetValue<bool> directly, while the
					    // include side parses its string form.
					    if (Data.GetValue<bool>(filterItem2.Field.Key) == (filterItem2.Logic.Logic == FilterOperatorsEnum.True))
					    {
					        return false;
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

		/// <summary>
		/// Turns a comma-separated list of field names into the matching values of one record, in
		/// the listed order. Blank entries and unknown names add nothing, so "Phone,,Foo,Tel"
		/// yields two values. A null or empty format yields an empty array. Flags become 是 or 否,
		/// and RegNumber is masked the same way as in the tree.
		/// </summary>
		private string[] GetFormat(string ExportFormat, UserCenter.TDataItem FormatItem)
		{
			List<string> list = new List<string>();
			if (!string.IsNullOrEmpty(ExportFormat))
			{
				foreach (string item in from t in ExportFormat.Split(new string[]
				{
					","
				}, StringSplitOptions.RemoveEmptyEntries)
				where !string.IsNullOrWhiteSpace(t)
				select t)
				{
					if (item == "Address")
					{
						list.Add(FormatItem.Address);
					}
					else if (item == "BusinessModel")
					{
						list.Add(FormatItem.BusinessModel);
					}
					else if (item == "BusinessScope")
					{
						list.Add(FormatItem.BusinessScope);
					}
					else if (item == "City")
					{
						list.Add(FormatItem.City);
					}
					else if (item == "CompanyName")
					{
						list.Add(FormatItem.CompanyName);
					}
					else if (item == "CompanyType")
					{
						list.Add(FormatItem.CompanyType);
					}
					else if (item == "Contact")
					{
						list.Add(FormatItem.Contact);
					}
					else if (item == "Customers")
					{
						list.Add(FormatItem.Customers);
					}
					else if (item == "Email")
					{
						list.Add(FormatItem.Email);
					}
					else if (item == "Employees")
					{
						list.Add(FormatItem.Employees);
					}
					else if (item == "Fax")
					{
						list.Add(FormatItem.Fax);
					}
					else if (item == "Gender")
					{
						list.Add(FormatItem.Gender);
					}
					else if (item == "isExport")
					{
						list.Add(FormatItem.isExport ? "是" : "否");
					}
					else if (item == "isForeign")
					{
						list.Add(FormatItem.isForeign ? "是" : "否");
					}
					else if (item == "Job")
					{
						list.Add(FormatItem.Job);
					}
					else if (item == "Phone")
					{
						list.Add(FormatItem.Phone);
					}
					else if (item == "Profile")
					{
						list.Add(FormatItem.Profile);
					}
					else if (item == "Province")
					{
						list.Add(FormatItem.Province);
					}
					else if (item == "Registered")
					{
						list.Add(FormatItem.Registered);
					}
					else if (item == "RegNumber")
					{
						list.Add((FormatItem.RegNumber.Length > 3) ? (FormatItem.RegNumber.Substring(0, FormatItem.RegNumber.Length - 2) + "**") : FormatItem.RegNumber);
					}
					else if (item == "Representative")
					{
						list.Add(FormatItem.Representative);
					}
					else if (item == "Supply")
					{
						list.Add(FormatItem.Supply);
					}
					else if (item == "Tel")
					{
						list.Add(FormatItem.Tel);
					}
					else if (item == "Website")
					{
						list.Add(FormatItem.Website);
					}
					else if (item == "Zip")
					{
						list.Add(FormatItem.Zip);
					}
				}
			}
			return list.ToArray();
		}

		/// <summary>
		/// Uses the saved export format. A .txt name goes through ExportData on a background
		/// thread, and any other name goes through Exceltolist on the UI thread.
		/// </summary>
		private void menu_Export_Custom_Click(object sender, EventArgs e)
		{
			SaveFileDialog saveFileDialog = new SaveFileDialog();
			saveFileDialog.Filter = "Excel表格|*.xls|文本文档|*.txt";
			saveFileDialog.DefaultExt = "xls";
			if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
			{
				if (Path.GetExtension(saveFileDialog.FileName) == ".txt")
				{
					this.ExportData(Variable.ExportCfg.ExportFormat, Variable.ExportCfg.SplitString, saveFileDialog.FileName);
				}
				else
				{
					this.Exceltolist(saveFileDialog.FileName);
				}
			}
		}

		/// <summary>
		/// Round-trips DataList through Json.NET into a DataTable with one column per record
		/// property. It drops each known column missing from the saved format string, renames the
		/// rest to Chinese headings and writes the table with OutputExportToExcel.
		/// </summary>
		private void Exceltolist(string path)
		{
			// An empty list gives a table without columns, so the columns are taken from one
			// blank row, which is dropped again.
			 DataTable dt= (DataTable)JsonConvert.DeserializeObject(JsonConvert.SerializeObject(DataList.Count > 0 ? DataList : new List<UserCenter.TDataItem> { new UserCenter.TDataItem() }), typeof(DataTable));
			if (DataList.Count == 0)
			{
				dt.Rows.Clear();
			}

			string  ss= Variable.ExportCfg.ExportFormat;

			// Each check is a substring test on the whole format string. Columns.Remove throws if
			// the table lacks that column, and properties not listed in these checks keep their
			// columns.
			if ( !ss.Contains("CompId")) {
				dt.Columns.Remove("CompId");
			}
			if (!ss.Contains("DataSourceType"))
			{
				dt.Columns.Remove("DataSourceType");
			}
			if (!ss.Contains("Address"))
			{
				dt.Columns.Remove("Address");
			}
			if (!ss.Contains("BusinessModel"))
			{
				dt.Columns.Remove("BusinessModel");
			}
			if (!ss.Contains("BusinessScope"))
			{
				dt.Columns.Remove("BusinessScope");
			}
			if (!ss.Contains("City"))
			{
				dt.Columns.Remove("City");
			}
			if (!ss.Contains("CompanyName"))
			{
				dt.Columns.Remove("CompanyName");
			}
			if (!ss.Contains("CompanyType"))
			{
				dt.Columns.Remove("CompanyType");
			}
			if (!ss.Contains("Contact"))
			{
				dt.Columns.Remove("Contact");
			}
			if (!ss.Contains("Customers"))
			{
				dt.Columns.Remove("Customers");
			}
			if (!ss.Contains("Email"))
			{
				dt.Columns.Remove("Email");
			}
			if (!ss.Contains("Employees"))
			{
				dt.Columns.Remove("Employees");
			}
			if (!ss.Contains("Fax"))
			{
				dt.Columns.Remove("Fax");
			}
			if (!ss.Contains("Gender"))
			{
				dt.Columns.Remove("Gender");
			}
			if (!ss.Contains("isExport"))
			{
				dt.Columns.Remove("isExport");
			}
			if (!ss.Contains("isForeign"))
			{
				dt.Columns.Remove("isForeign");
			}
			if (!ss.Contains("Job"))
			{
				dt.Columns.Remove("Job");
			}
			if (!ss.Contains("Phone"))
			{
				dt.Columns.Remove("Phone");
			}
			if (!ss.Contains("Profile"))
			{
				dt.Columns.Remove("Profile");
			}
			if (!ss.Contains("Province"))
			{
				dt.Columns.Remove("Province");
			}
			if (!ss.Contains("Registered"))
			{
				dt.Columns.Remove("Registered");
			}
			if (!ss.Contains("RegNumber"))
			{
				dt.Columns.Remove("RegNumber");
			}
			if (!ss.Contains("Representative"))
			{
				dt.Columns.Remove("Representative");
			}
			if (!ss.Contains("Supply"))
			{
				dt.Columns.Remove("Supply");
			}
			if (!ss.Contains("Tel"))
			{
				dt.Columns.Remove("Tel");
			}
			if (!ss.Contains("Website"))
			{
				dt.Columns.Remove("Website");
			}
			if (!ss.Contains("Zip"))
			{
				dt.Columns.Remove("Zip");
			}
			// CompId, DataSourceType and any unlisted property that stays keeps its English name.
			for (int i = dt.Columns.Count-1; i >= 0; i--)  // 修改列标题
			{
				if (dt.Columns[i].ColumnName == "Address")
				{
					dt.Columns[i].ColumnName = "公司地址";
				}
				if (dt.Columns[i].ColumnName == "BusinessModel")
				{
					dt.Columns[i].ColumnName = "经营模式";
				}
				if (dt.Columns[i].ColumnName == "BusinessScope")
				{
					dt.Columns[i].ColumnName = "经营范围";
				}
				if (dt.Columns[i].ColumnName == "City")
				{
					dt.Columns[i].ColumnName = "市";
				}
				if (dt.Columns[i].ColumnName == "CompanyName")
				{
					dt.Columns[i].ColumnName = "公司名称";
				}
				if (dt.Columns[i].ColumnName == "CompanyType")
				{
					dt.Columns[i].ColumnName = "企业类型";
				}
				if (dt.Columns[i].ColumnName == "Contact")
				{
					dt.Columns[i].ColumnName = "联系人";
				}
				if (dt.Columns[i].ColumnName == "Customers")
				{
					dt.Columns[i].ColumnName = "主要客户";
				}
				if (dt.Columns[i].ColumnName == "Email")
				{
					dt.Columns[i].ColumnName = "邮箱";
				}
				if (dt.Columns[i].ColumnName == "Employees")
				{
					dt.Columns[i].ColumnName = "员工人数";
				}
				if (dt.Columns[i].ColumnName == "Fax")
				{
					dt.Columns[i].ColumnName = "传真";
				}
				if (dt.Columns[i].ColumnName == "Gender")
				{
					dt.Columns[i].ColumnName = "性别";
				}
				if (dt.Columns[i].ColumnName == "isExport")
				{
					dt.Columns[i].ColumnName = "出口企业";
				}
				if (dt.Columns[i].ColumnName == "isForeign")
				{
					dt.Columns[i].ColumnName = "外资企业";
				}
				if (dt.Columns[i].ColumnName == "Job")
				{
					dt.Columns[i].ColumnName = "职务";
				}
				if (dt.Columns[i].ColumnName == "Phone")
				{
					dt.Columns[i].ColumnName = "手机";
				}
				if (dt.Columns[i].ColumnName == "Profile")
				{
					dt.Columns[i].ColumnName = "公司简介";
				}
				if (dt.Columns[i].ColumnName == "Province")
				{
					dt.Columns[i].ColumnName = "省";
				}
				if (dt.Columns[i].ColumnName == "Registered")
				{
					dt.Columns[i].ColumnName = "注册时间";
				}
				if (dt.Columns[i].ColumnName == "RegNumber")
				{
					dt.Columns[i].ColumnName = "注册号";
				}
				if (dt.Columns[i].ColumnName == "Representative")
				{
					dt.Columns[i].ColumnName = "法人代表";
				}
				if (dt.Columns[i].ColumnName == "Supply")
				{
					dt.Columns[i].ColumnName = "供应";
				}
				if (dt.Columns[i].ColumnName == "Tel")
				{
					dt.Columns[i].ColumnName = "电话";
				}
				if (dt.Columns[i].ColumnName == "Website")
				{
					dt.Columns[i].ColumnName = "公司网址";
				}
				if (dt.Columns[i].ColumnName == "Zip")
				{
					dt.Columns[i].ColumnName = "邮编";
				}
			}

			// A false result means the write threw inside OutputExportToExcel.
			if (OutputExportToExcel(dt,path))//將DataTable資料寫入Excel
			{
				MessageBox.Show("导出完成!!!");
			}
			else
			{
				MessageBox.Show("导出失败!!!");
			}
		
		}
		/// <summary>
		/// 关闭进程
		/// </summary>
		private static void KillSpecialExcel()
		{
			// Asks every running process named EXCEL on this machine to close its main window,
			// whether or not it holds the target file. Any process for which CloseMainWindow
			// returns false, because it has no main window or a disabled one, is killed.
			foreach (Process thisProc in Process.GetProcessesByName("EXCEL"))
			{
				if (!thisProc.HasExited)
				{
					if (!thisProc.CloseMainWindow())
					{
						thisProc.Kill();
					}
					// Close releases only this Process object, not the process itself.
					thisProc.Close();
				}
			}
		}
		/// <summary>
		/// 将DataTable导出到Excel文档中
		/// </summary>
		/// <param name="dt"></param>
		/// <returns></returns>
		public static bool OutputExportToExcel(DataTable dt,string path)
		{

			KillSpecialExcel();//把多余的进程杀掉

			string filename = string.Empty;

				filename = path;
				try
				{
					// Writes GB2312 text: a header row of column names, then one row per record.
					// Every cell is followed by a tab, so each line ends in a tab. Characters
					// outside GB2312 become the encoder's fallback character.
					StreamWriter streamWriter = new StreamWriter(filename, false, Encoding.GetEncoding("gb2312"));
					StringBuilder builder = new StringBuilder();
					for (int i = 0; i < dt.Columns.Count; i++)
					{
						builder.Append(dt.Columns[i].ColumnName + "\t");
					}
					builder.Append(Environment.NewLine);//加一个换行符
														//写内容
					for (int i = 0; i < dt.Rows.Count; i++)
					{
						DataRow dr = dt.Rows[i];
						for (int j = 0; j < dt.Columns.Count; j++)
						{
							builder.Append(dr[j].ToString() + "\t");
						}
						builder.Append(Environment.NewLine);
					}
					streamWriter.Write(builder.ToString());
					streamWriter.Flush();
					streamWriter.Close();
					streamWriter.Dispose();
					
				}
				catch (Exception)
				{

					// Any failure, such as a locked or invalid path, returns false.
					return false;
				}
				finally
				{
					// The table is disposed in every case, so callers must not use dt afterwards.
					dt.Dispose();//释放
				}
			return true;
		}

		/// <summary>
		/// Exports only the fax field of each row. An .xls choice goes through ExportDataFunc as
		/// comma-joined text, not through Exceltolist.
		/// </summary>
		private void menu_Export_Fax_Click(object sender, EventArgs e)
		{
			SaveFileDialog saveFileDialog = new SaveFileDialog();
			saveFileDialog.Filter = "Excel表格|*.xls|文本文档|*.txt";
			saveFileDialog.DefaultExt = "xls";
			if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
			{
				this.ExportData("Fax", Variable.ExportCfg.SplitString, saveFileDialog.FileName);
			}
		}

		/// <summary>
		/// Exports only the Email field of each row; the menu item bound to this handler starts hidden.
		/// </summary>
		private void menu_Export_Mail_Click(object sender, EventArgs e)
		{
			SaveFileDialog saveFileDialog = new SaveFileDialog();
			saveFileDialog.Filter = "Excel表格|*.xls|文本文档|*.txt";
			saveFileDialog.DefaultExt = "xls";
			if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
			{
				this.ExportData("Email", Variable.ExportCfg.SplitString, saveFileDialog.FileName);
			}
		}

		/// <summary>
		/// Exports only the Tel field of each row through ExportData.
		/// </summary>
		private void menu_Export_Tel_Click(object sender, EventArgs e)
		{
			SaveFileDialog saveFileDialog = new SaveFileDialog();
			saveFileDialog.Filter = "Excel表格|*.xls|文本文档|*.txt";
			saveFileDialog.DefaultExt = "csv";
			if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
			{
				this.ExportData("Tel", Variable.ExportCfg.SplitString, saveFileDialog.FileName);
			}
		}

		/// <summary>
		/// Exports only the Phone field of each row through ExportData, with the same file-type
		/// handling as the fax export.
		/// </summary>
		private void menu_Export_Phone_Click(object sender, EventArgs e)
		{
			SaveFileDialog saveFileDialog = new SaveFileDialog();
			saveFileDialog.Filter = "Excel表格|*.xls|文本文档|*.txt";
			saveFileDialog.DefaultExt = "csv";
			if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
			{
				this.ExportData("Phone", Variable.ExportCfg.SplitString, saveFileDialog.FileName);
			}
		}

		/// <summary>
		/// Opens the export-format editor modally and disposes it when closed; btn_SetConfig_Click
		/// does the same.
		/// </summary>
		private void llSetConfig_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			using (EditExportFormatWindow editExportFormatWindow = new EditExportFormatWindow(true))
			{
				editExportFormatWindow.ShowDialog();
			}
		}

		private void txt_Page_KeyUp(object sender, KeyEventArgs e)
		{
		}

		/// <summary>
		/// Blocks every key outside the range '/' to ':' except backspace.
		/// </summary>
		private void txt_Page_KeyPress(object sender, KeyPressEventArgs e)
		{
			if ((e.KeyChar < '/' || e.KeyChar > ':') && e.KeyChar != '\b')
			{
				e.Handled = true;
			}
		}

		/// <summary>
		/// Opens the filter-rule dialog; FilterSetting runs whenever ExportConfig.EventBaseSetting
		/// is raised.
		/// </summary>
		private void btn_ExportConfig_Click(object sender, EventArgs e)
		{
			ExportConfig exportConfig = new ExportConfig(true, "1");
			exportConfig.ShowDialog();
		}

		private void btn_SetConfig_Click(object sender, EventArgs e)
		{
			using (EditExportFormatWindow editExportFormatWindow = new EditExportFormatWindow(true))
			{
				editExportFormatWindow.ShowDialog();
			}
		}

		/// <summary>
		/// Runs the same server search as Start, but on the UI thread, to show how many records
		/// match, and clamps the stop box to that count. It then flashes a border around the count
		/// label three times by alternating red and the background grey every 200 ms. It overwrites
		/// sDataIdString but leaves DataList and the tree unchanged.
		/// </summary>
		private void btn_Check_Click(object sender, EventArgs e)
		{
			if (this.p == null || string.IsNullOrWhiteSpace(this.p.TxtProvincial))
			{
				MsgBox.Show(MsgBox.MsgBoxType.Tip, this.BaseFrom, "您还没有选择城市");
				btn_ProvincialShow_Click(sender, e);
			}
			if (string.IsNullOrWhiteSpace(this.txt_SearchSetting_Keyword.Text))
			{
				MsgBox.Show(MsgBox.MsgBoxType.Tip, this.BaseFrom, "请输入关键词");
				this.txt_SearchSetting_Keyword.Focus();
				this.txt_SearchSetting_Keyword.SelectAll();
				return;
			}
			int dataCount = 0;
            TFieldItem tfieldItem = (TFieldItem)this.cmb_SearchSetting_SearchField.SelectedItem;
            string relst = UserCenter.Search(UserCenter.m_Uid, tfieldItem.Key, this.txt_SearchSetting_Keyword.Text, this.p.TxtProvincial, ref dataCount,ref sDataIdString);
			switch (relst)
			{
			case "Success":
				break;
			case "Not Find UID":
				MsgBox.Show(MsgBox.MsgBoxType.Tip, this.BaseFrom, "与服务器连接已被断开。请检查您的网络是否正常");
				return;
			case "Database connect error":
				return;
			default:
				MsgBox.Show(MsgBox.MsgBoxType.Tip, this.BaseFrom, "出现未知错误，请联系在线客服协助解决");
				return;
			}
			this.lst_Main.Visible = false;
			this.lbl_DatasCount.Text = dataCount.ToString();
			if (Convert.ToInt32(this.txtPageStop.Text.ToString()) > dataCount)
			{
				this.txtPageStop.Text = dataCount.ToString();
			}
			for (int i = 0; i <= 5; i++)
			{
				if (i % 2 == 0)
				{
					Pen pen = new Pen(Color.Red, 1f);
					Rectangle rect = new Rectangle(0, 0, 49, 22);
					// CreateGraphics draws straight onto the label outside its painting, so the
					// next repaint erases the border. DoEvents lets each step show during the
					// loop.
					this.lbl_DatasCount.CreateGraphics().DrawRectangle(pen, rect);
				}
				else
				{
					Pen pen = new Pen(Color.FromArgb(242, 242, 242), 1f);
					Rectangle rect = new Rectangle(0, 0, 49, 22);
					this.lbl_DatasCount.CreateGraphics().DrawRectangle(pen, rect);
				}
				Thread.Sleep(200);
				System.Windows.Forms.Application.DoEvents();
			}
		}

		/// <summary>
		/// Removes the selected tree node and its record from DataList, and with nothing selected
		/// the null reference is swallowed. List.Remove drops the first element equal to the record
		/// under its type's equality.
		/// </summary>
		private void toolStripMenuDel_Click(object sender, EventArgs e)
		{
			try
			{
                UserCenter.TDataItem UserItem = (UserCenter.TDataItem)this.Adv_TreeList.SelectedNode.Tag;

                this.Adv_TreeList.SelectedNode.Remove();

                DataList.Remove(UserItem);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Clears the tree and DataList after confirmation; the counts are left as they are.
		/// </summary>
		private void toolStripMenuClear_Click(object sender, EventArgs e)
		{
			if (System.Windows.Forms.MessageBox.Show(this, "是否清空数据!", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
			{
				this.Adv_TreeList.Nodes.Clear();
				this.DataList.Clear();
			}
		}

		/// <summary>
		/// Accepts digits and backspace while the box holds at most 9 characters, so a 10th digit
		/// can be typed but not an 11th; all other keys are blocked.
		/// </summary>
		private void txtPageStop_KeyPress(object sender, KeyPressEventArgs e)
		{
			if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == '\b')
			{
				if (this.txtPageStop.Text.Length <= 9)
				{
					e.Handled = false;
					return;
				}
				e.Handled = true;
				return;
			}
			else
			{
				e.Handled = true;
			}
		}

		/// <summary>
		/// Same rule as txtPageStop_KeyPress, applied to the start box.
		/// </summary>
		private void txtPageStart_KeyPress(object sender, KeyPressEventArgs e)
		{
			if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == '\b')
			{
				if (this.txtPageStart.Text.Length <= 9)
				{
					e.Handled = false;
					return;
				}
				e.Handled = true;
				return;
			}
			else
			{
				e.Handled = true;
			}
		}

		/// <summary>
		/// Opens a new region dialog each time, replacing p. The label shows the chosen names, cut
		/// to 7 characters plus an ellipsis when longer than 8, so a 10-character name shows its
		/// first 7. A null name throws, and the swallowed exception leaves the label unchanged.
		/// </summary>
		private void btn_ProvincialShow_Click(object sender, EventArgs e)
		{
			try
			{
				this.p = new Provincial();
				this.p.ShowDialog();
				if (this.p.TxtProvincialName.Length > 8)
				{
					this.lbl_ProvinceText.Text = this.p.TxtProvincialName.Substring(0, 7) + "...";
				}
				else
				{
					this.lbl_ProvinceText.Text = this.p.TxtProvincialName;
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// The tooltip carries the full region text that the label may have shortened.
		/// </summary>
		private void lbl_ProvinceText_MouseEnter(object sender, EventArgs e)
		{
			if (this.p != null)
			{
				this.Tip_Province.SetToolTip(this.lbl_ProvinceText, this.p.TxtProvincialName);
			}
		}

		/// <summary>
		/// Supplies list-view rows on demand from DataList by index, with the same 26 columns as
		/// the tree. Indexes outside DataList get a row of 26 blank cells, so the view always
		/// receives an item. Odd rows get a light blue background.
		/// </summary>
		private void lst_Main_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
		{

			ListViewItem item;

			if (DataList != null && DataList.Count > 0 &&e.ItemIndex>-1&& e.ItemIndex < DataList.Count)
			{
                UserCenter.TDataItem temp = DataList[e.ItemIndex];
				item = new ListViewItem(temp.CompanyName);
				item.SubItems.Add(this.DicSourceType[temp.DataSourceType]);
				item.SubItems.Add(temp.Contact);
				item.SubItems.Add(temp.Job);
				item.SubItems.Add(temp.Gender);
				item.SubItems.Add(temp.Phone);
				item.SubItems.Add(temp.Email);
				item.SubItems.Add(temp.Tel);
				item.SubItems.Add(temp.Fax);
				item.SubItems.Add(temp.Province);
				item.SubItems.Add(temp.City);
				item.SubItems.Add(temp.Address);
				item.SubItems.Add(temp.Zip);
				item.SubItems.Add(temp.Website);
				item.SubItems.Add(temp.Registered);
				item.SubItems.Add(temp.Representative);
				item.SubItems.Add(temp.Employees);
				item.SubItems.Add(temp.CompanyType);
				item.SubItems.Add(temp.BusinessModel);
				item.SubItems.Add(temp.BusinessScope);
				item.SubItems.Add(temp.Customers);
				item.SubItems.Add(temp.Supply);
				item.SubItems.Add(temp.Profile);
				item.SubItems.Add(temp.RegNumber.Length > 3 ? temp.RegNumber.Substring(0, temp.RegNumber.Length - 2) + "**" : temp.RegNumber);
				item.SubItems.Add(temp.isForeign ? "√" : "");
				item.SubItems.Add(temp.isExport ? "√" : "");
			}
			else
			{
				item = new ListViewItem("");
				item.SubItems.AddRange(new string[]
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
					"",
					""
				});
			}
			item.BackColor = ((e.ItemIndex % 2 == 1) ? Color.FromArgb(230, 245, 255) : Color.White);
			e.Item = item;
		}

		/// <summary>
		/// Keys are the DataSourceType values a record may carry; a value missing here makes the
		/// source-cell lookup throw in the tree and the list view.
		/// </summary>
		private void UserDataBase_Load(object sender, EventArgs e)
		{
			this.DicSourceType.Add("Rule_GSJ", "工商网");
			this.DicSourceType.Add("Rule_007swz", "007商务站");
            this.DicSourceType.Add("Rule_1688gys", "阿里巴巴-供应商");
            this.DicSourceType.Add("Rule_53info", "网商之窗");
            this.DicSourceType.Add("Rule_Atobo", "阿土伯网");
            this.DicSourceType.Add("Rule_BaiduMap", "百度地图");
            this.DicSourceType.Add("Rule_BESTB2B", "志趣网");
            this.DicSourceType.Add("Rule_Bmlink", "中国建材网");
            this.DicSourceType.Add("Rule_Ca800", "中国自动化网");
            this.DicSourceType.Add("Rule_chinamendu", "中国门都网");
            this.DicSourceType.Add("Rule_Co188", "土木在线");
            this.DicSourceType.Add("Rule_Diytrade", "自主贸易");
            this.DicSourceType.Add("Rule_EBDOOR", "一比多");
            this.DicSourceType.Add("Rule_Gtobal", "际通宝");
            this.DicSourceType.Add("Rule_HC360", "慧聪网");
            this.DicSourceType.Add("Rule_HISUPPLIER", "海商网");
            this.DicSourceType.Add("Rule_Hqgdsc", "环球管道市场");
            this.DicSourceType.Add("Rule_HYXXW", "中国行业信息网");
            this.DicSourceType.Add("Rule_jc001", "九正建材网");
            this.DicSourceType.Add("Rule_Lgsou", "兰格搜钢网");
            this.DicSourceType.Add("Rule_Lighting86", "中国灯饰商贸网");
            this.DicSourceType.Add("Rule_Makepolo", "马可波罗");
            this.DicSourceType.Add("Rule_Nowec", "环球经贸网");
            this.DicSourceType.Add("Rule_Qiyesou", "企业搜");
            this.DicSourceType.Add("Rule_SONHOO", "商虎中国");
            this.DicSourceType.Add("Rule_TAOJINDI", "淘金地");
            this.DicSourceType.Add("Rule_TZ1288", "天助网");
            this.DicSourceType.Add("Rule_VOOEC", "国际贸易网");
            this.DicSourceType.Add("Rule_wood365", "中国木业网");
            this.DicSourceType.Add("Rule_World_stone", "世界石材网");
            this.DicSourceType.Add("Rule_YELLOWURL", "中国黄页网");
            this.DicSourceType.Add("Rule_Youboy", "一呼百应");
            this.DicSourceType.Add("Rule_YXX", "中国注塑网");
            this.DicSourceType.Add("Rule_Zhulong", "筑龙建材网");
            this.DicSourceType.Add("Rule_Zxdyw", "装一网");
		}

		/// <summary>
		/// Redraws the first page fetched in this search.
		/// </summary>
		private void lkb_PageHome_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			this.AddListNodes(this.PageHome);
		}

		/// <summary>
		/// Moves back one page from the number shown, stopping at PageHome.
		/// </summary>
		private void lkb_PageUp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			int page = Convert.ToInt32(this.lb_PageThis.Text) - 1;
			if (page >= this.PageHome)
			{
				this.AddListNodes(page);
			}
			else
			{
				MsgBox.ShowInfoBox("您当前已经是第一页!!!");
			}
		}

		/// <summary>
		/// Moves forward one page. lb_PageCount holds the number of blocks fetched so far, so
		/// during fetching the last page keeps growing.
		/// </summary>
		private void lkb_PageDowm_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			int page = Convert.ToInt32(this.lb_PageThis.Text) + 1;
			if (page <= Convert.ToInt32(this.lb_PageCount.Text))
			{
				this.AddListNodes(page);
			}
			else
			{
				MsgBox.ShowInfoBox("您当前已经是最后一页!!!");
			}
		}

		/// <summary>
		/// Shows the highest page fetched so far.
		/// </summary>
		private void lkb_PageShadowe_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			this.AddListNodes(Convert.ToInt32(this.lb_PageCount.Text));
		}

		/// <summary>
		/// Disposes the designer container, which owns both context menus and the tooltip, then the
		/// base control.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Lays out a top panel of search inputs, counters and progress bar above a results panel.
		/// The results panel holds the hidden virtual list view over the tree and an action bar
		/// with paging links and export buttons. Both views share the StripMenu context menu, and
		/// their 26 columns line up with the cell order used in InitChildAdvNodeForParent and
		/// lst_Main_RetrieveVirtualItem.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.panel_Right = new System.Windows.Forms.Panel();
			this.lst_Main = new System.Windows.Forms.ListView();
			this.columnHeader_公司名称 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader_数据来源 = new System.Windows.Forms.ColumnHeader();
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
			this.Adv_TreeList = new DevComponents.AdvTree.AdvTree();
			this.columnHeader1 = new DevComponents.AdvTree.ColumnHeader();
			this.columnHeader2 = new DevComponents.AdvTree.ColumnHeader();
			this.columnHeader3 = new DevComponents.AdvTree.ColumnHeader();
			this.columnHeader4 = new DevComponents.AdvTree.ColumnHeader();
			this.columnHeader5 = new DevComponents.AdvTree.ColumnHeader();
			this.columnHeader6 = new DevComponents.AdvTree.ColumnHeader();
			this.columnHeader7 = new DevComponents.AdvTree.ColumnHeader();
			this.columnHeader8 = new DevComponents.AdvTree.ColumnHeader();
			this.columnHeader9 = new DevComponents.AdvTree.ColumnHeader();
			this.columnHeader10 = new DevComponents.AdvTree.ColumnHeader();
			this.columnHeader11 = new DevComponents.AdvTree.ColumnHeader();
			this.columnHeader12 = new DevComponents.AdvTree.ColumnHeader();
			this.columnHeader13 = new DevComponents.AdvTree.ColumnHeader();
			this.columnHeader14 = new DevComponents.AdvTree.ColumnHeader();
			this.columnHeader15 = new DevComponents.AdvTree.ColumnHeader();
			this.columnHeader16 = new DevComponents.AdvTree.ColumnHeader();
			this.columnHeader17 = new DevComponents.AdvTree.ColumnHeader();
			this.columnHeader18 = new DevComponents.AdvTree.ColumnHeader();
			this.columnHeader19 = new DevComponents.AdvTree.ColumnHeader();
			this.columnHeader20 = new DevComponents.AdvTree.ColumnHeader();
			this.columnHeader21 = new DevComponents.AdvTree.ColumnHeader();
			this.columnHeader22 = new DevComponents.AdvTree.ColumnHeader();
			this.columnHeader23 = new DevComponents.AdvTree.ColumnHeader();
			this.columnHeader24 = new DevComponents.AdvTree.ColumnHeader();
			this.columnHeader25 = new DevComponents.AdvTree.ColumnHeader();
			this.columnHeader26 = new DevComponents.AdvTree.ColumnHeader();
			this.nodeConnector1 = new DevComponents.AdvTree.NodeConnector();
			this.elementStyle1 = new DevComponents.DotNetBar.ElementStyle();
			this.panel_ActionBar = new System.Windows.Forms.Panel();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.lb_PageCount = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.lb_PageThis = new System.Windows.Forms.Label();
			this.lkb_PageShadowe = new System.Windows.Forms.LinkLabel();
			this.lkb_PageDowm = new System.Windows.Forms.LinkLabel();
			this.lkb_PageUp = new System.Windows.Forms.LinkLabel();
			this.lkb_PageHome = new System.Windows.Forms.LinkLabel();
			this.btn_SetConfig = new System.Windows.Forms.Button();
			this.btn_ExportConfig = new System.Windows.Forms.Button();
			this.btn_Export = new System.Windows.Forms.Button();
			this.lbl_Actionbar_Tip5 = new System.Windows.Forms.Label();
			this.lbl_DataCount = new System.Windows.Forms.Label();
			this.lbl_Actionbar_Tip4 = new System.Windows.Forms.Label();
			this.panleOne = new System.Windows.Forms.Panel();
			this.lbl_ProvinceText = new System.Windows.Forms.Label();
			this.btn_ProvincialShow = new System.Windows.Forms.Button();
			this.btn_Check = new System.Windows.Forms.Button();
			this.ProgBar = new System.Windows.Forms.ProgressBar();
			this.label7 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.txtPageStop = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.txtPageStart = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.lbl_DatasCount = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.btn_SearchSetting_StrartSearch = new System.Windows.Forms.Button();
			this.lbl_Local = new System.Windows.Forms.Label();
			this.lbl_SearchSetting_SearchField = new System.Windows.Forms.Label();
			this.cmb_SearchSetting_SearchField = new System.Windows.Forms.ComboBox();
			this.lbl_SearchSetting_Keyword = new System.Windows.Forms.Label();
			this.txt_SearchSetting_Keyword = new System.Windows.Forms.TextBox();
			this.menu_Export = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.menu_Export_Phone = new System.Windows.Forms.ToolStripMenuItem();
			this.menu_Export_Tel = new System.Windows.Forms.ToolStripMenuItem();
			this.menu_Export_Mail = new System.Windows.Forms.ToolStripMenuItem();
			this.menu_Export_Fax = new System.Windows.Forms.ToolStripMenuItem();
			this.menu_Export_Custom = new System.Windows.Forms.ToolStripMenuItem();
			this.Tip_Province = new System.Windows.Forms.ToolTip(this.components);
			this.panel_Right.SuspendLayout();
			this.StripMenu.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.Adv_TreeList).BeginInit();
			this.panel_ActionBar.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.panleOne.SuspendLayout();
			this.menu_Export.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel_Right
			// 
			this.panel_Right.Controls.Add(this.lst_Main);
			this.panel_Right.Controls.Add(this.Adv_TreeList);
			this.panel_Right.Controls.Add(this.panel_ActionBar);
			this.panel_Right.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel_Right.Location = new System.Drawing.Point(0, 64);
			this.panel_Right.Name = "panel_Right";
			this.panel_Right.Size = new System.Drawing.Size(764, 293);
			this.panel_Right.TabIndex = 25;
			// 
			// lst_Main
			// 
			this.lst_Main.Columns.AddRange(new System.Windows.Forms.ColumnHeader[]
			{
				this.columnHeader_公司名称,
				this.columnHeader_数据来源,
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
				this.columnHeader_出口
			});
			this.lst_Main.ContextMenuStrip = this.StripMenu;
			this.lst_Main.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lst_Main.FullRowSelect = true;
			this.lst_Main.GridLines = true;
			this.lst_Main.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lst_Main.HideSelection = false;
			this.lst_Main.Location = new System.Drawing.Point(0, 0);
			this.lst_Main.Name = "lst_Main";
			this.lst_Main.Size = new System.Drawing.Size(764, 260);
			this.lst_Main.TabIndex = 18;
			this.lst_Main.Tag = "9999";
			this.lst_Main.UseCompatibleStateImageBehavior = false;
			this.lst_Main.View = System.Windows.Forms.View.Details;
			this.lst_Main.VirtualMode = true;
			this.lst_Main.Visible = false;
			this.lst_Main.RetrieveVirtualItem += new System.Windows.Forms.RetrieveVirtualItemEventHandler(this.lst_Main_RetrieveVirtualItem);
			// 
			// list columns
			// 
			this.columnHeader_公司名称.Text = "公司名称";
			this.columnHeader_公司名称.Width = 73;
			this.columnHeader_数据来源.Text = "数据来源";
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
			this.StripMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[]
			{
				this.toolStripMenuDel,
				this.toolStripMenuClear
			});
			this.StripMenu.Name = "menu_Export";
			this.StripMenu.Size = new System.Drawing.Size(125, 48);
			this.toolStripMenuDel.Name = "toolStripMenuDel";
			this.toolStripMenuDel.Size = new System.Drawing.Size(124, 22);
			this.toolStripMenuDel.Text = "删除选中";
			this.toolStripMenuDel.Click += new System.EventHandler(this.toolStripMenuDel_Click);
			this.toolStripMenuClear.Name = "toolStripMenuClear";
			this.toolStripMenuClear.Size = new System.Drawing.Size(124, 22);
			this.toolStripMenuClear.Text = "清空列表";
			this.toolStripMenuClear.Click += new System.EventHandler(this.toolStripMenuClear_Click);
			// 
			// Adv_TreeList
			// 
			this.Adv_TreeList.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
			this.Adv_TreeList.AllowDrop = true;
			this.Adv_TreeList.BackColor = System.Drawing.SystemColors.Window;
			this.Adv_TreeList.BackgroundStyle.Class = "TreeBorderKey";
			this.Adv_TreeList.CellEdit = true;
			this.Adv_TreeList.Columns.Add(this.columnHeader1);
			this.Adv_TreeList.Columns.Add(this.columnHeader2);
			this.Adv_TreeList.Columns.Add(this.columnHeader3);
			this.Adv_TreeList.Columns.Add(this.columnHeader4);
			this.Adv_TreeList.Columns.Add(this.columnHeader5);
			this.Adv_TreeList.Columns.Add(this.columnHeader6);
			this.Adv_TreeList.Columns.Add(this.columnHeader7);
			this.Adv_TreeList.Columns.Add(this.columnHeader8);
			this.Adv_TreeList.Columns.Add(this.columnHeader9);
			this.Adv_TreeList.Columns.Add(this.columnHeader10);
			this.Adv_TreeList.Columns.Add(this.columnHeader11);
			this.Adv_TreeList.Columns.Add(this.columnHeader12);
			this.Adv_TreeList.Columns.Add(this.columnHeader13);
			this.Adv_TreeList.Columns.Add(this.columnHeader14);
			this.Adv_TreeList.Columns.Add(this.columnHeader15);
			this.Adv_TreeList.Columns.Add(this.columnHeader16);
			this.Adv_TreeList.Columns.Add(this.columnHeader17);
			this.Adv_TreeList.Columns.Add(this.columnHeader18);
			this.Adv_TreeList.Columns.Add(this.columnHeader19);
			this.Adv_TreeList.Columns.Add(this.columnHeader20);
			this.Adv_TreeList.Columns.Add(this.columnHeader21);
			this.Adv_TreeList.Columns.Add(this.columnHeader22);
			this.Adv_TreeList.Columns.Add(this.columnHeader23);
			this.Adv_TreeList.Columns.Add(this.columnHeader24);
			this.Adv_TreeList.Columns.Add(this.columnHeader25);
			this.Adv_TreeList.Columns.Add(this.columnHeader26);
			this.Adv_TreeList.ContextMenuStrip = this.StripMenu;
			this.Adv_TreeList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Adv_TreeList.DragDropEnabled = false;
			this.Adv_TreeList.Location = new System.Drawing.Point(0, 0);
			this.Adv_TreeList.Name = "Adv_TreeList";
			this.Adv_TreeList.NodesConnector = this.nodeConnector1;
			this.Adv_TreeList.NodeStyle = this.elementStyle1;
			this.Adv_TreeList.PathSeparator = ";";
			this.Adv_TreeList.Size = new System.Drawing.Size(764, 260);
			this.Adv_TreeList.Styles.Add(this.elementStyle1);
			this.Adv_TreeList.TabIndex = 17;
			this.Adv_TreeList.Text = "advTree1";
			// 
			// tree columns
			// 
			this.columnHeader1.Name = "columnHeader1";
			this.columnHeader1.Text = "公司名称";
			this.columnHeader1.Width.Absolute = 150;
			this.columnHeader2.Name = "columnHeader2";
			this.columnHeader2.Text = "采集来源";
			this.columnHeader2.Width.Absolute = 80;
			this.columnHeader3.Name = "columnHeader3";
			this.columnHeader3.Text = "联系人";
			this.columnHeader3.Width.Absolute = 80;
			this.columnHeader4.Name = "columnHeader4";
			this.columnHeader4.Text = "职务";
			this.columnHeader4.Width.Absolute = 80;
			this.columnHeader5.Name = "columnHeader5";
			this.columnHeader5.Text = "性别";
			this.columnHeader5.Width.Absolute = 60;
			this.columnHeader6.Name = "columnHeader6";
			this.columnHeader6.Text = "联系人手机";
			this.columnHeader6.Width.Absolute = 80;
			this.columnHeader7.Name = "columnHeader7";
			this.columnHeader7.Text = "联系人邮箱";
			this.columnHeader7.Width.Absolute = 80;
			this.columnHeader8.Name = "columnHeader8";
			this.columnHeader8.Text = "电话";
			this.columnHeader8.Width.Absolute = 80;
			this.columnHeader9.Name = "columnHeader9";
			this.columnHeader9.Text = "传真";
			this.columnHeader9.Width.Absolute = 80;
			this.columnHeader10.Name = "columnHeader10";
			this.columnHeader10.Text = "省";
			this.columnHeader10.Width.Absolute = 60;
			this.columnHeader11.Name = "columnHeader11";
			this.columnHeader11.Text = "市";
			this.columnHeader11.Width.Absolute = 60;
			this.columnHeader12.Name = "columnHeader12";
			this.columnHeader12.Text = "公司地址";
			this.columnHeader12.Width.Absolute = 150;
			this.columnHeader13.Name = "columnHeader13";
			this.columnHeader13.Text = "邮编";
			this.columnHeader13.Width.Absolute = 60;
			this.columnHeader14.Name = "columnHeader14";
			this.columnHeader14.Text = "公司网址";
			this.columnHeader14.Width.Absolute = 150;
			this.columnHeader15.Name = "columnHeader15";
			this.columnHeader15.Text = "注册时间";
			this.columnHeader15.Width.Absolute = 80;
			this.columnHeader16.Name = "columnHeader16";
			this.columnHeader16.Text = "法人代表";
			this.columnHeader16.Width.Absolute = 60;
			this.columnHeader17.Name = "columnHeader17";
			this.columnHeader17.Text = "员工人数";
			this.columnHeader17.Width.Absolute = 60;
			this.columnHeader18.Name = "columnHeader18";
			this.columnHeader18.Text = "企业类型";
			this.columnHeader18.Width.Absolute = 150;
			this.columnHeader19.Name = "columnHeader19";
			this.columnHeader19.Text = "经营模式";
			this.columnHeader19.Width.Absolute = 150;
			this.columnHeader20.Name = "columnHeader20";
			this.columnHeader20.Text = "经营范围";
			this.columnHeader20.Width.Absolute = 150;
			this.columnHeader21.Name = "columnHeader21";
			this.columnHeader21.Text = "主要客户";
			this.columnHeader21.Width.Absolute = 150;
			this.columnHeader22.Name = "columnHeader22";
			this.columnHeader22.Text = "供应";
			this.columnHeader22.Width.Absolute = 150;
			this.columnHeader23.Name = "columnHeader23";
			this.columnHeader23.Text = "公司简介";
			this.columnHeader23.Width.Absolute = 150;
			this.columnHeader24.Name = "columnHeader24";
			this.columnHeader24.Text = "注册号";
			this.columnHeader24.Width.Absolute = 150;
			this.columnHeader25.Name = "columnHeader25";
			this.columnHeader25.Text = "外资";
			this.columnHeader25.Width.Absolute = 60;
			this.columnHeader26.Name = "columnHeader26";
			this.columnHeader26.Text = "出口";
			this.columnHeader26.Width.Absolute = 60;
			this.nodeConnector1.LineColor = System.Drawing.SystemColors.ControlText;
			this.elementStyle1.Name = "elementStyle1";
			this.elementStyle1.TextColor = System.Drawing.SystemColors.ControlText;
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
			this.groupBox1.Controls.Add(this.lb_PageCount);
			this.groupBox1.Controls.Add(this.label9);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.lb_PageThis);
			this.groupBox1.Controls.Add(this.lkb_PageShadowe);
			this.groupBox1.Controls.Add(this.lkb_PageDowm);
			this.groupBox1.Controls.Add(this.lkb_PageUp);
			this.groupBox1.Controls.Add(this.lkb_PageHome);
			this.groupBox1.Controls.Add(this.btn_SetConfig);
			this.groupBox1.Controls.Add(this.btn_ExportConfig);
			this.groupBox1.Controls.Add(this.btn_Export);
			this.groupBox1.Controls.Add(this.lbl_Actionbar_Tip5);
			this.groupBox1.Controls.Add(this.lbl_DataCount);
			this.groupBox1.Controls.Add(this.lbl_Actionbar_Tip4);
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox1.Location = new System.Drawing.Point(0, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(764, 33);
			this.groupBox1.TabIndex = 13;
			this.groupBox1.TabStop = false;
			// 
			// lb_PageCount
			// 
			this.lb_PageCount.Location = new System.Drawing.Point(466, 7);
			this.lb_PageCount.Name = "lb_PageCount";
			this.lb_PageCount.Size = new System.Drawing.Size(30, 23);
			this.lb_PageCount.TabIndex = 24;
			this.lb_PageCount.Text = "0";
			this.lb_PageCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(308, 8);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(47, 23);
			this.label9.TabIndex = 23;
			this.label9.Text = "当前页";
			this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(392, 8);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(68, 23);
			this.label2.TabIndex = 22;
			this.label2.Text = "页，总页码";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lb_PageThis
			// 
			this.lb_PageThis.Location = new System.Drawing.Point(361, 8);
			this.lb_PageThis.Name = "lb_PageThis";
			this.lb_PageThis.Size = new System.Drawing.Size(30, 23);
			this.lb_PageThis.TabIndex = 21;
			this.lb_PageThis.Text = "0";
			this.lb_PageThis.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lkb_PageShadowe
			// 
			this.lkb_PageShadowe.AutoSize = true;
			this.lkb_PageShadowe.Location = new System.Drawing.Point(273, 13);
			this.lkb_PageShadowe.Name = "lkb_PageShadowe";
			this.lkb_PageShadowe.Size = new System.Drawing.Size(29, 12);
			this.lkb_PageShadowe.TabIndex = 20;
			this.lkb_PageShadowe.TabStop = true;
			this.lkb_PageShadowe.Text = "尾页";
			this.lkb_PageShadowe.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lkb_PageShadowe_LinkClicked);
			// 
			// lkb_PageDowm
			// 
			this.lkb_PageDowm.AutoSize = true;
			this.lkb_PageDowm.Location = new System.Drawing.Point(226, 13);
			this.lkb_PageDowm.Name = "lkb_PageDowm";
			this.lkb_PageDowm.Size = new System.Drawing.Size(41, 12);
			this.lkb_PageDowm.TabIndex = 19;
			this.lkb_PageDowm.TabStop = true;
			this.lkb_PageDowm.Text = "下一页";
			this.lkb_PageDowm.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lkb_PageDowm_LinkClicked);
			// 
			// lkb_PageUp
			// 
			this.lkb_PageUp.AutoSize = true;
			this.lkb_PageUp.Location = new System.Drawing.Point(179, 13);
			this.lkb_PageUp.Name = "lkb_PageUp";
			this.lkb_PageUp.Size = new System.Drawing.Size(41, 12);
			this.lkb_PageUp.TabIndex = 18;
			this.lkb_PageUp.TabStop = true;
			this.lkb_PageUp.Text = "上一页";
			this.lkb_PageUp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lkb_PageUp_LinkClicked);
			// 
			// lkb_PageHome
			// 
			this.lkb_PageHome.AutoSize = true;
			this.lkb_PageHome.Location = new System.Drawing.Point(144, 13);
			this.lkb_PageHome.Name = "lkb_PageHome";
			this.lkb_PageHome.Size = new System.Drawing.Size(29, 12);
			this.lkb_PageHome.TabIndex = 17;
			this.lkb_PageHome.TabStop = true;
			this.lkb_PageHome.Text = "首页";
			this.lkb_PageHome.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lkb_PageHome_LinkClicked);
			// 
			// btn_SetConfig
			// 
			this.btn_SetConfig.Location = new System.Drawing.Point(580, 8);
			this.btn_SetConfig.Name = "btn_SetConfig";
			this.btn_SetConfig.Size = new System.Drawing.Size(95, 23);
			this.btn_SetConfig.TabIndex = 16;
			this.btn_SetConfig.Text = "设置导出格式";
			this.btn_SetConfig.UseVisualStyleBackColor = true;
			this.btn_SetConfig.Click += new System.EventHandler(this.btn_SetConfig_Click);
			// 
			// btn_ExportConfig
			// 
			this.btn_ExportConfig.Location = new System.Drawing.Point(500, 8);
			this.btn_ExportConfig.Name = "btn_ExportConfig";
			this.btn_ExportConfig.Size = new System.Drawing.Size(75, 23);
			this.btn_ExportConfig.TabIndex = 15;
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
			this.lbl_Actionbar_Tip5.Location = new System.Drawing.Point(114, 8);
			this.lbl_Actionbar_Tip5.Name = "lbl_Actionbar_Tip5";
			this.lbl_Actionbar_Tip5.Size = new System.Drawing.Size(24, 23);
			this.lbl_Actionbar_Tip5.TabIndex = 11;
			this.lbl_Actionbar_Tip5.Text = "条";
			this.lbl_Actionbar_Tip5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lbl_DataCount
			// 
			this.lbl_DataCount.Location = new System.Drawing.Point(58, 8);
			this.lbl_DataCount.Name = "lbl_DataCount";
			this.lbl_DataCount.Size = new System.Drawing.Size(50, 23);
			this.lbl_DataCount.TabIndex = 10;
			this.lbl_DataCount.Text = "0";
			this.lbl_DataCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lbl_Actionbar_Tip4
			// 
			this.lbl_Actionbar_Tip4.Location = new System.Drawing.Point(6, 8);
			this.lbl_Actionbar_Tip4.Name = "lbl_Actionbar_Tip4";
			this.lbl_Actionbar_Tip4.Size = new System.Drawing.Size(46, 23);
			this.lbl_Actionbar_Tip4.TabIndex = 0;
			this.lbl_Actionbar_Tip4.Text = "总数据";
			this.lbl_Actionbar_Tip4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// panleOne
			// 
			this.panleOne.Controls.Add(this.lbl_ProvinceText);
			this.panleOne.Controls.Add(this.btn_ProvincialShow);
			this.panleOne.Controls.Add(this.btn_Check);
			this.panleOne.Controls.Add(this.ProgBar);
			this.panleOne.Controls.Add(this.label7);
			this.panleOne.Controls.Add(this.label6);
			this.panleOne.Controls.Add(this.txtPageStop);
			this.panleOne.Controls.Add(this.label5);
			this.panleOne.Controls.Add(this.txtPageStart);
			this.panleOne.Controls.Add(this.label4);
			this.panleOne.Controls.Add(this.label3);
			this.panleOne.Controls.Add(this.lbl_DatasCount);
			this.panleOne.Controls.Add(this.label1);
			this.panleOne.Controls.Add(this.btn_SearchSetting_StrartSearch);
			this.panleOne.Controls.Add(this.lbl_Local);
			this.panleOne.Controls.Add(this.lbl_SearchSetting_SearchField);
			this.panleOne.Controls.Add(this.cmb_SearchSetting_SearchField);
			this.panleOne.Controls.Add(this.lbl_SearchSetting_Keyword);
			this.panleOne.Controls.Add(this.txt_SearchSetting_Keyword);
			this.panleOne.Dock = System.Windows.Forms.DockStyle.Top;
			this.panleOne.Location = new System.Drawing.Point(0, 0);
			this.panleOne.Name = "panleOne";
			this.panleOne.Size = new System.Drawing.Size(764, 64);
			this.panleOne.TabIndex = 24;
			// 
			// lbl_ProvinceText
			// 
			this.lbl_ProvinceText.Location = new System.Drawing.Point(577, 5);
			this.lbl_ProvinceText.Name = "lbl_ProvinceText";
			this.lbl_ProvinceText.Size = new System.Drawing.Size(110, 23);
			this.lbl_ProvinceText.TabIndex = 31;
			this.lbl_ProvinceText.Text = "您还未选择地址";
			this.lbl_ProvinceText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lbl_ProvinceText.MouseEnter += new System.EventHandler(this.lbl_ProvinceText_MouseEnter);
			// 
			// btn_ProvincialShow
			// 
			this.btn_ProvincialShow.Location = new System.Drawing.Point(501, 5);
			this.btn_ProvincialShow.Name = "btn_ProvincialShow";
			this.btn_ProvincialShow.Size = new System.Drawing.Size(70, 23);
			this.btn_ProvincialShow.TabIndex = 30;
			this.btn_ProvincialShow.Text = "地区选择";
			this.btn_ProvincialShow.UseVisualStyleBackColor = true;
			this.btn_ProvincialShow.Click += new System.EventHandler(this.btn_ProvincialShow_Click);
			// 
			// btn_Check
			// 
			this.btn_Check.Location = new System.Drawing.Point(691, 4);
			this.btn_Check.Name = "btn_Check";
			this.btn_Check.Size = new System.Drawing.Size(70, 23);
			this.btn_Check.TabIndex = 29;
			this.btn_Check.Text = "检测数据";
			this.btn_Check.UseVisualStyleBackColor = true;
			this.btn_Check.Click += new System.EventHandler(this.btn_Check_Click);
			// 
			// ProgBar
			// 
			this.ProgBar.Location = new System.Drawing.Point(502, 36);
			this.ProgBar.Name = "ProgBar";
			this.ProgBar.Size = new System.Drawing.Size(185, 21);
			this.ProgBar.TabIndex = 28;
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(441, 34);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(55, 23);
			this.label7.TabIndex = 27;
			this.label7.Text = "采集进度";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(420, 34);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(15, 23);
			this.label6.TabIndex = 26;
			this.label6.Text = "条";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txtPageStop
			// 
			this.txtPageStop.Location = new System.Drawing.Point(361, 36);
			this.txtPageStop.Name = "txtPageStop";
			this.txtPageStop.Size = new System.Drawing.Size(49, 21);
			this.txtPageStop.TabIndex = 25;
			this.txtPageStop.Text = "1000";
			this.txtPageStop.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPageStop_KeyPress);
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(340, 34);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(15, 23);
			this.label5.TabIndex = 24;
			this.label5.Text = "至";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txtPageStart
			// 
			this.txtPageStart.Location = new System.Drawing.Point(285, 36);
			this.txtPageStart.Name = "txtPageStart";
			this.txtPageStart.Size = new System.Drawing.Size(49, 21);
			this.txtPageStart.TabIndex = 23;
			this.txtPageStart.Text = "1";
			this.txtPageStart.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPageStart_KeyPress);
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(225, 34);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(55, 23);
			this.label4.TabIndex = 22;
			this.label4.Text = "采集条数";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(205, 34);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(15, 23);
			this.label3.TabIndex = 21;
			this.label3.Text = "条";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lbl_DatasCount
			// 
			this.lbl_DatasCount.Location = new System.Drawing.Point(149, 34);
			this.lbl_DatasCount.Name = "lbl_DatasCount";
			this.lbl_DatasCount.Size = new System.Drawing.Size(50, 23);
			this.lbl_DatasCount.TabIndex = 20;
			this.lbl_DatasCount.Text = "0";
			this.lbl_DatasCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(10, 35);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(150, 23);
			this.label1.TabIndex = 19;
			this.label1.Text = "数据库中符合条件数据：";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btn_SearchSetting_StrartSearch
			// 
			this.btn_SearchSetting_StrartSearch.Location = new System.Drawing.Point(691, 35);
			this.btn_SearchSetting_StrartSearch.Name = "btn_SearchSetting_StrartSearch";
			this.btn_SearchSetting_StrartSearch.Size = new System.Drawing.Size(70, 23);
			this.btn_SearchSetting_StrartSearch.TabIndex = 4;
			this.btn_SearchSetting_StrartSearch.Text = "开始搜索";
			this.btn_SearchSetting_StrartSearch.UseVisualStyleBackColor = true;
			this.btn_SearchSetting_StrartSearch.Click += new System.EventHandler(this.btn_SearchSetting_StrartSearch_Click);
			// 
			// lbl_Local
			// 
			this.lbl_Local.Location = new System.Drawing.Point(440, 5);
			this.lbl_Local.Name = "lbl_Local";
			this.lbl_Local.Size = new System.Drawing.Size(55, 20);
			this.lbl_Local.TabIndex = 18;
			this.lbl_Local.Text = "地区选择";
			this.lbl_Local.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lbl_SearchSetting_SearchField
			// 
			this.lbl_SearchSetting_SearchField.Location = new System.Drawing.Point(10, 5);
			this.lbl_SearchSetting_SearchField.Name = "lbl_SearchSetting_SearchField";
			this.lbl_SearchSetting_SearchField.Size = new System.Drawing.Size(55, 20);
			this.lbl_SearchSetting_SearchField.TabIndex = 11;
			this.lbl_SearchSetting_SearchField.Text = "搜索字段";
			this.lbl_SearchSetting_SearchField.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cmb_SearchSetting_SearchField
			// 
			this.cmb_SearchSetting_SearchField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmb_SearchSetting_SearchField.FormattingEnabled = true;
			this.cmb_SearchSetting_SearchField.Location = new System.Drawing.Point(70, 5);
			this.cmb_SearchSetting_SearchField.Name = "cmb_SearchSetting_SearchField";
			this.cmb_SearchSetting_SearchField.Size = new System.Drawing.Size(150, 20);
			this.cmb_SearchSetting_SearchField.TabIndex = 0;
			// 
			// lbl_SearchSetting_Keyword
			// 
			this.lbl_SearchSetting_Keyword.Location = new System.Drawing.Point(225, 5);
			this.lbl_SearchSetting_Keyword.Name = "lbl_SearchSetting_Keyword";
			this.lbl_SearchSetting_Keyword.Size = new System.Drawing.Size(55, 20);
			this.lbl_SearchSetting_Keyword.TabIndex = 12;
			this.lbl_SearchSetting_Keyword.Text = "关 键 词";
			this.lbl_SearchSetting_Keyword.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txt_SearchSetting_Keyword
			// 
			this.txt_SearchSetting_Keyword.Location = new System.Drawing.Point(285, 5);
			this.txt_SearchSetting_Keyword.Name = "txt_SearchSetting_Keyword";
			this.txt_SearchSetting_Keyword.Size = new System.Drawing.Size(150, 21);
			this.txt_SearchSetting_Keyword.TabIndex = 1;
			this.txt_SearchSetting_Keyword.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_SearchSetting_Keyword_KeyDown);
			// 
			// menu_Export
			// 
			this.menu_Export.Items.AddRange(new System.Windows.Forms.ToolStripItem[]
			{
				this.menu_Export_Phone,
				this.menu_Export_Tel,
				this.menu_Export_Mail,
				this.menu_Export_Fax,
				this.menu_Export_Custom
			});
			this.menu_Export.Name = "menu_Export";
			this.menu_Export.Size = new System.Drawing.Size(185, 114);
			this.menu_Export_Phone.Name = "menu_Export_Phone";
			this.menu_Export_Phone.Size = new System.Drawing.Size(184, 22);
			this.menu_Export_Phone.Text = "导出手机";
			this.menu_Export_Phone.Click += new System.EventHandler(this.menu_Export_Phone_Click);
			this.menu_Export_Tel.Name = "menu_Export_Tel";
			this.menu_Export_Tel.Size = new System.Drawing.Size(184, 22);
			this.menu_Export_Tel.Text = "导出电话";
			this.menu_Export_Tel.Click += new System.EventHandler(this.menu_Export_Tel_Click);
			this.menu_Export_Mail.Name = "menu_Export_Mail";
			this.menu_Export_Mail.Size = new System.Drawing.Size(184, 22);
			this.menu_Export_Mail.Text = "导出邮箱";
			this.menu_Export_Mail.Visible = false;
			this.menu_Export_Mail.Click += new System.EventHandler(this.menu_Export_Mail_Click);
			this.menu_Export_Fax.Name = "menu_Export_Fax";
			this.menu_Export_Fax.Size = new System.Drawing.Size(184, 22);
			this.menu_Export_Fax.Text = "导出传真";
			this.menu_Export_Fax.Click += new System.EventHandler(this.menu_Export_Fax_Click);
			this.menu_Export_Custom.Name = "menu_Export_Custom";
			this.menu_Export_Custom.Size = new System.Drawing.Size(184, 22);
			this.menu_Export_Custom.Text = "使用自定义格式导出";
			this.menu_Export_Custom.Click += new System.EventHandler(this.menu_Export_Custom_Click);
			// 
			// UserDataBase
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.panel_Right);
			this.Controls.Add(this.panleOne);
			this.Name = "UserDataBase";
			this.Size = new System.Drawing.Size(764, 366);
			this.Load += new System.EventHandler(this.UserDataBase_Load);
			this.panel_Right.ResumeLayout(false);
			this.StripMenu.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.Adv_TreeList).EndInit();
			this.panel_ActionBar.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.panleOne.ResumeLayout(false);
			this.panleOne.PerformLayout();
			this.menu_Export.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
