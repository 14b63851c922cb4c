/*
 * Hosts the main window shown after login. It builds the menus, toolbar, status strips and five
 * docked content panels, each holding one feature control created for the logged-in user, and
 * SwitchGroup shows one panel at a time, keyed by each toolbar button's MergeIndex. The
 * constructor runs InitializeComponent and then load. load copies the user record, starts
 * background threads for online checks, expiry checks and announcement rotation, fills the
 * interface and selects group 2. The threads share LoginUser, isDisable and the rotation indexes
 * with the UI thread, and reach controls either directly or through Invoke. Closing asks for
 * confirmation, logs out, clears global caches and ends the process.
 */
using quaravel.AppLogin;
using quaravel.AppMain.MainControl;
using quaravel.AppMain.SubWindows;
using quaravel.AppObject;
using quaravel.PublicLib;
using quaravel.PublicLib.quaravel;
using quaravel.Type;
using static quaravel.PublicLib.UserCenter;
using PrinoVio.APISdk.Model.UCenterOutput;
using PrinoVio.APISdk.ServiceAPI;
using PrinoVio.Enumeration;
using PrinoVio.Service;
using Sunisoft.IrisSkin;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Net;
using System.ServiceProcess;
using System.Threading;
using System.Windows.Interop;
using WindowsFormsApplication1;
using System.Windows.Forms;
namespace quaravel.AppMain
{
	public class MainWindow : Form
	{
      
		public class QR_Para
		{
			public int Delay
			{
				get;
				set;
			}

			public string VerifyCode
			{
				get;
				set;
			}
		}

		/// <summary>
		/// These delegate types let DisableExportAndFilter and SetAnnouncement hand themselves to
		/// Invoke when a background thread calls them.
		/// </summary>
		private delegate void DDisableExportAndFilter();

		private delegate void DSetAnnouncement(string Text, string URL);

		private delegate void DSetExportButtonEnabled(bool Enabled);

		public delegate void DUpdateMainList();

		/// <summary>
		/// These OEM values are read once, when the form is constructed. The Tags set from them
		/// later decide which addresses the link handlers open.
		/// </summary>
		private readonly string maintitle = PublicValue.RWXCom.GetOEM("Title");

		private readonly string website = PublicValue.RWXCom.GetOEM("website");

		private readonly string helpurl = PublicValue.RWXCom.GetOEM("helplink");

		private readonly string announceurl = PublicValue.RWXCom.GetOEM("announcelink");

		private readonly string adurl = PublicValue.RWXCom.GetOEM("adlink");

		private readonly ImageList imglist = new ImageList
		{
			ImageSize = new Size(1, 17)
		};

		/// <summary>
		/// UserName and Password are copied from the login user in load. CheckOnline writes them
		/// back to UserCenter after a successful re-login.
		/// </summary>
		private string UserName = "";

		private string Password = "";

		private Thread[] CollectThreads;

		private SkinEngine ske;

		/// <summary>
		/// LoginUser is shared by the UI thread and the background threads. CheckOnline refreshes
		/// it by ref during re-login, and DisableExportAndFilter downgrades its UserType.
		/// </summary>
		private TUserInfo LoginUser;

		private List<TAnnouncementItme> Announcement;

		private readonly object lockObj = new object();

		public UserDataBase userData;

		public NewUserDataCollect userDataCollect;

		public UserTCollect userTCollect;

		public UserRandPhoto userRandPhoto;

		private ComboBox NoInputComboBox = new ComboBox
		{
			Location = new Point(65, 75),
			Size = new Size(150, 21),
			Enabled = false,
			DropDownStyle = ComboBoxStyle.DropDownList
		};

		public UserDataMap userDataMap;

		private long LastCheck;

		/// <summary>
		/// isDisable becomes true once export and filter are disabled. That ends the polling loop
		/// in CheckExp.
		/// </summary>
		private bool isDisable;

		/// <summary>
		/// AnnouncementIndex is the next Announces_NoPop entry to show. It wraps to 0 after the
		/// last entry.
		/// </summary>
		private int AnnouncementIndex;

		/// <summary>
		/// NowGroupSelected stays 9999 until the first SwitchGroup call records a real group index.
		/// </summary>
		private int NowGroupSelected = 9999;

		private object OldValue;

		/// <summary>
		/// DataList is the source for rows built on demand in lst_Main_RetrieveVirtualItem. When it
		/// is null or empty, every requested row is blank.
		/// </summary>
		private List<TDataItem> DataList;

		/// <summary>
		/// Ement is closed by the exit menu item before the form closes, but only when it has been
		/// set.
		/// </summary>
		private TAnnouncEment Ement;

		/// <summary>
		/// lstAd1 and lstAd2 are filled by ShowAdTip, split by AdLocation. AdIndex1 and AdIndex2
		/// rotate through them.
		/// </summary>
		private List<AdInfo> lstAd1;

		private List<AdInfo> lstAd2;

		private int AdIndex1;

		private int AdIndex2;

		private IContainer components;

		private MenuStrip menu_Main;

		private ToolStripMenuItem menu_Function;

		private ToolStripMenuItem menu_Function_Exit;

		private ToolStripMenuItem menu_Help;

		private ToolStripMenuItem menu_Help_Website;

		private ToolStripMenuItem menu_Help_Complaints;

		private ToolStripSeparator menu_Strip2;

		private ToolStripMenuItem menu_Help_Help;

		private ToolStripMenuItem menu_Announcement;

		private StatusStrip status_Main;

		private ToolStripStatusLabel status_UserName;

		private ToolStripStatusLabel status_UserType;

		private ToolStripStatusLabel status_ExpireTime;

		private ToolStripStatusLabel status_Website;

		private ToolStripMenuItem menu_Function_CancelAutoLogin;

		private ToolStripSeparator menu_Strip1;

		private ToolTip tip_Main;

		private Panel panel_Right_Top;

		private SaveFileDialog saveUserName;

		private ServiceController serviceController1;

		private ToolStripPanel BottomToolStripPanel;

		private ToolStripPanel TopToolStripPanel;

		private ToolStripPanel RightToolStripPanel;

		private ToolStripPanel LeftToolStripPanel;

		private ToolStripContentPanel ContentPanel;

		private ToolStripMenuItem menu_EditExportFormat;

		private ToolStripSeparator toolStripSeparator1;

		private ToolStripMenuItem menu_Top;

		private ToolStripMenuItem MenuDisclaimer;

		private ToolStripSeparator toolStripSeparator2;

		private ToolStripSeparator toolStripSeparator3;

		private ToolStripMenuItem ExportConfig;

		private System.Windows.Forms.ToolStrip ToolStrip;

		private ToolStripButton ToolStripButton1;

		private ToolStripButton ToolStripButton2;

		private ToolStripSeparator toolStripSeparator6;

		private ToolStripButton ToolStripButton3;

		private ToolStripButton ToolStripButton4;

		private ToolStripButton ToolStripButton6;

		private ToolStripStatusLabel status_MenuDisclaimer;

		private ToolStripButton toolStripButton7;

		private ToolStripButton toolStripButton5;

		private StatusStrip Sta_Ad;

		private ToolStripStatusLabel Sta_lbl_Ad1;

		private ToolStripStatusLabel Sta_lbl_Ad2;

		private ToolStripStatusLabel Sta_lbl_Ad3;

		private ToolStripButton toolStripButton8;

		private Panel MainPanel;
		private Panel MainPanelOne;
		private Panel MainPanelTow;
		private Panel MainPanelPhtot;
		private Panel MainMap;
		private WebBrowser WebCount;

		public MainWindow(TUserInfo LoginUsers)
		{
			// The designer layout must exist first, because load docks the feature controls into
			// panels that InitializeComponent creates.
			InitializeComponent();
			load(LoginUsers);
			
		}

		private void load(TUserInfo LoginUsers)
		{
			// Any exception in these steps is swallowed. The window still opens with whatever
			// setup finished before the failing step.
			try
			{
				Icon = Variable.AppIcon;
				base.Text = PublicValue.RWXCom.GetOEM("Title") ?? "";
				// The skin file is loaded from Data\Theme under the startup path. SkinDialogs set
				// to false leaves dialogs unskinned.
				ske = new SkinEngine(this, Application.StartupPath + "\\Data\\Theme\\skin.ssk")
				{
					SkinDialogs = false
				};
				LoginUser = LoginUsers;
				UserName = LoginUser.UserName;
				Password = LoginUser.Password;
				// This lets the background threads started next write to controls directly.
				// ScrollAnnouncement does this with the ad labels.
				Control.CheckForIllegalCrossThreadCalls = false;
				// The threads start before LoadInterface fills the labels. StartSubThread sleeps
				// one second on this thread, so construction takes at least that long.
				StartSubThread();
				LoadInterface();
				// Group 2 makes MainPanelTow the visible panel. The panels are filled below, and
				// their Visible flags set here still apply.
				SwitchGroup(2);
				userData = new UserDataBase(LoginUser);
				userData.Dock = DockStyle.Fill;
				MainPanel.Dock = DockStyle.Fill;
				MainPanel.Controls.Add(userData);
                userDataMap = new UserDataMap(LoginUser);
                userDataMap.Dock = DockStyle.Fill;
                MainMap.Dock = DockStyle.Fill;
                MainMap.Controls.Add(userDataMap);
                userTCollect = new UserTCollect(LoginUser);
				userTCollect.Dock = DockStyle.Fill;
				MainPanelOne.Dock = DockStyle.Fill;
				MainPanelOne.Controls.Add(userTCollect);
                userRandPhoto = new UserRandPhoto();
                userRandPhoto.Dock = DockStyle.Fill;
                MainPanelPhtot.Dock = DockStyle.Fill;
                MainPanelPhtot.Controls.Add(userRandPhoto);
                userDataCollect = new NewUserDataCollect(LoginUser);
                userDataCollect.Dock = DockStyle.Fill;
                MainPanelTow.Dock = DockStyle.Fill;
                MainPanelTow.Controls.Add(userDataCollect);
                // The hidden WebCount browser requests a counting page, passing a fixed soft id
                // and the OEM brand id.
                WebCount.Navigate("http://admin.vendor.example/ipcount.php?softid=" + 13 + "&from=" + PublicValue.RWXCom.GetOEM("brandid"));
            }
			catch
			{
			}
		}

        /// <summary>
        /// 加载主界面中的菜单、状态栏及导航栏中的内容。
        /// </summary>
        private void LoadInterface()
		{
			// These Tags replace the designer's Tag values. Link_Click and menu_Help_Website_Click
			// open whatever address is in the Tag.
			menu_Help_Website.Tag = website;
			menu_Help_Help.Tag = helpurl;
			// The custom button is shown only when a custom name is configured and the enable flag
			// is exactly "1".
			if (!string.IsNullOrEmpty(PublicValue.RWXCom.GetOEM("custommenuname")))
			{
				toolStripButton5.Text = PublicValue.RWXCom.GetOEM("custommenuname");
				if (PublicValue.RWXCom.GetOEM("enablecustommenuname") == "1")
				{
					toolStripButton5.Visible = true;
				}
				else
				{
					toolStripButton5.Visible = false;
				}
			}
			else
			{
				toolStripButton5.Visible = false;
			}
			string text = "";
			// Names longer than 10 characters are cut to 9 plus "...". For example, an
			// 11-character name shows 9 characters; a 10-character name is shown whole. One OEM
			// build omits the user-center suffix.
			if (Constant.OEM2 == "58a61c1a258a031a672a2c6dfc35ca4a")
			{
				if (LoginUser.UserName.Length > 10)
				{
					text = LoginUser.UserName.Substring(0, 9) + "...";
				}
				else
				{
					text = LoginUser.UserName;
				}
			}
			else if (LoginUser.UserName.Length > 10)
			{
				text = LoginUser.UserName.Substring(0, 9) + "...[用户中心]";
			}
			else
			{
				text = LoginUser.UserName + "[用户中心]";
			}
			status_UserName.Text = text;
			// Tester and Normal get their own labels. Any other type is labelled as a charged
			// user.
			status_UserType.Text = string.Format("账户类型：{0}", (LoginUser.UserType == UserTypeEnum.Tester) ? "测试用户" : ((LoginUser.UserType == UserTypeEnum.Normal) ? "普通用户" : "收费用户"));
			status_ExpireTime.Text = string.Format("到期时间：{0}", LoginUser.ExpTime.ToString("yyyy-MM-dd"));
			// The website link is filled only outside two OEM builds. Those builds leave
			// status_Website empty and without a Tag.
			if (Constant.OEM2 != "58a61c1a258a031a672a2c6dfc35ca4a" && Constant.OEM2 != "fdac9a755ddb51f49d15a77c2d0b62f7")
			{
				status_Website.Text = string.Format("【官方网站】{0}", website);
				status_Website.Tag = website;
			}
			// Disabling also sets isDisable, so CheckExp's loop for a non-charged user ends at its
			// next pass.
			if (LoginUser.UserType != UserTypeEnum.Charged)
			{
				DisableExportAndFilter();
			}
		}

		/// <summary>
		/// 后台检查是否掉线，并循环检查账户是否到期。循环滚动公告。
		/// </summary>
		private void StartSubThread()
		{
			// Each thread asks for a 512-byte maximum stack and runs as a background thread, so it
			// never keeps the process alive after the form closes.
			new Thread(delegate ()
			{
				CheckOnline();
			}, 512)
			{
				IsBackground = true
			}.Start();
			// This pause runs on the constructing thread and delays the window by one second.
			Thread.Sleep(1000);
			new Thread(delegate ()
			{
				CheckExp();
			}, 512)
			{
				IsBackground = true
			}.Start();
			// Announcements rotate only for the Asia server location. Elsewhere the announcement
			// menu item is hidden.
			if (PublicValue.RWXCom.ServiceLoc == EnumerationServerLoc.Asia)
			{
				new Thread(delegate ()
				{
					ScrollAnnouncement();
				}, 512)
				{
					IsBackground = true
				}.Start();
			}
			else
			{
				menu_Announcement.Visible = false;
			}
		}

        /// <summary>
        /// 关闭时结束所有线程，释放所有的资源，特别是要在LINUX平台下注销登录API的账户
        /// </summary>
        private void MainWindow_FormClosing(object sender, FormClosingEventArgs e)
		{
			try
			{
				// Only user-initiated closes are confirmed. Any answer other than Yes cancels the
				// close. Close() from the exit menu also arrives here as UserClosing.
				if (e.CloseReason == CloseReason.UserClosing)
				{
					e.Cancel = MsgBox.Show(MsgBox.MsgBoxType.Questions, this, "真的要退出吗？") != DialogResult.Yes;
				}
			}
			catch
			{
				// If showing the prompt throws, the application is asked to exit instead.
				try
				{
					Application.Exit();
				}
				catch
				{
				}
			}
		}

		private void MainWindow_FormClosed(object sender, FormClosedEventArgs e)
		{
			try
			{
				// The order is logout, then cache clearing, then plan shutdown. If AllPlanClose
				// throws, the form disposes and closes itself.
				UserCenter.Out();
                GlobalCache.htGrid.Clear();
                GlobalCache.htPlan.Clear();
                try
                {
                    GlobalCache.cm.AllPlanClose();
                    GlobalCache.cm = null;
                }
                catch
                {
                    this.Dispose();
                    this.Close();
                }
			}
			catch
			{
			}
			try
            {
				Dispose();
				// Environment.Exit ends the process at once, so Application.Exit runs only if Exit
				// throws before terminating.
				Environment.Exit(0);
				Application.Exit();
			}
			catch (Exception)
			{
				try
				{
					Dispose();
					Close();
				}
				catch
				{
				}
			}
		}

		private void Link_Click(object sender, EventArgs e)
		{
			try
			{
				// One OEM build sends every link click to a fixed address, whatever the sender's
				// Tag holds.
				if (Constant.OEM2 == "ebefb11c8c20423fa48c1b048c14880e")
				{
					NetWork.OpenLink("http://cloud.partner.example/");
					return;
				}
				// The sender's runtime type name picks the cast used to read Tag. Senders of any
				// other type do nothing.
				string name = sender.GetType().Name;
				if (name == "ToolStripStatusLabel")
				{
					NetWork.OpenLink((sender as ToolStripStatusLabel).Tag);
				}
				else if (name == "ToolStripMenuItem")
				{
					NetWork.OpenLink((sender as ToolStripMenuItem).Tag);
				}
			}
			catch
			{
			}
		}

		private void CheckOnline()
		{
			string empty = string.Empty;
			// Each pass re-checks the stored uid and password, then waits 30 seconds. An empty
			// check result triggers a re-login; a failed re-login waits one extra second.
			// "Password Error" shows a message and exits the process. Any other result just waits
			// for the next pass.
			while (true)
			{
				empty = UserCenter.Check(UserCenter.m_Uid, UserCenter.m_PassWord);
				if (string.IsNullOrEmpty(empty))
				{
					if (UserCenter.Login(UserCenter.m_UserName, UserCenter.m_PassWord, Constant.OEM2, ref LoginUser).Contains("Success"))
					{
						break;
					}
					Thread.Sleep(1000);
				}
				else if (empty.Contains("Password Error"))
				{
					MsgBox.Show(MsgBox.MsgBoxType.Errors, this, "您的登录密码可能被修改或不正确，您被迫下线！如有疑问请与在线客服联系！");
					Environment.Exit(0);
				}
				Thread.Sleep(30000);
			}
			// The loop ends only after a successful re-login, which refreshed LoginUser by ref.
			// Its uid and the copied credentials are stored back, and the thread then finishes.
			UserCenter.m_Uid = LoginUser.uid;
			UserCenter.m_UserName = UserName;
			UserCenter.m_PassWord = Password;
		}

		private void CheckExp()
		{
			// This polls once a second. When a charged account expires, DisableExportAndFilter
			// downgrades it to Normal and sets isDisable, so the message appears once and the loop
			// stops.
			while (!isDisable)
			{
				if (DateTime.Now > LoginUser.ExpTime && LoginUser.UserType == UserTypeEnum.Charged)
				{
					DisableExportAndFilter();
					MsgBox.Show(MsgBox.MsgBoxType.Confirm, this, "您的使用时间已到，将禁用导出和高级过滤功能。\n请联系客服续费。");
				}
				Thread.Sleep(1000);
			}
		}

		private void DisableExportAndFilter()
		{
			try
			{
				// Calls from CheckExp arrive off the UI thread. They re-enter this method through
				// Invoke, so the label update runs on the UI thread.
				if (base.InvokeRequired)
				{
					Invoke(new DDisableExportAndFilter(DisableExportAndFilter));
					return;
				}
				isDisable = true;
				// Only Charged becomes Normal. Tester and Normal keep their type.
				LoginUser.UserType = ((LoginUser.UserType == UserTypeEnum.Charged) ? UserTypeEnum.Normal : LoginUser.UserType);
				status_UserType.Text = string.Format("账户类型：{0}", (LoginUser.UserType == UserTypeEnum.Tester) ? "测试用户" : ((LoginUser.UserType == UserTypeEnum.Normal) ? "普通用户" : "收费用户"));
			}
			catch
			{
			}
		}

		private void SetAnnouncement(string Text, string URL)
		{
			try
			{
				// ScrollAnnouncement calls this from its background thread, so the update is
				// marshaled to the UI thread.
				if (base.InvokeRequired)
				{
					Invoke(new DSetAnnouncement(SetAnnouncement), Text, URL);
					return;
				}
				// Newlines become spaces so the menu caption stays on one line. The URL in Tag is
				// what Link_Click opens.
				menu_Announcement.Text = Text.Trim().Replace("\n", " ");
				menu_Announcement.Tag = URL;
			}
			catch
			{
			}
		}

		private void menu_Function_CancelAutoLogin_Click(object sender, EventArgs e)
		{
			// The setting is written as four apostrophe-separated fields: name, password, then
			// true and false, which string concatenation renders as "True" and "False".
			LoginWindow.SaveSetting("qiyeminglu", LoginUser.UserName + "'" + LoginUser.Password + "'" + true + "'" + false);
			MsgBox.Show(MsgBox.MsgBoxType.Confirm, this, "当前账号自动登录功能已取消。\n在您再次打开软件时将不会再自动登录当前账号。");
		}

		private void menu_Function_Exit_Click(object sender, EventArgs e)
		{
			// A held announcement window is closed first. Close then goes through the confirmation
			// in MainWindow_FormClosing.
			if (Ement != null)
			{
				Ement.Close();
			}
			Close();
		}

		private void menu_EditExportFormat_Click(object sender, EventArgs e)
		{
			// The dialog is modal and is disposed when the using block ends.
			using (EditExportFormatWindow editExportFormatWindow = new EditExportFormatWindow(isAppLogon: true))
			{
				editExportFormatWindow.ShowDialog();
			}
		}

		/// <summary>
		/// 滚动显示公告 。
        /// 每隔10秒点击滚动一条公告，还有两条固定在菜单栏下的广告。
		/// </summary>
		private void ScrollAnnouncement()
		{
			// This loop runs on its background thread every 10 seconds for the life of the
			// process. Ad labels are written directly; the announcement goes through
			// SetAnnouncement.
			while (true)
			{
				if (lstAd1 != null && lstAd1.Count > 0)
				{
					// The index advances after each display and wraps. With three ads it shows 0,
					// 1, 2, 0, and so on.
					Sta_lbl_Ad1.Text = lstAd1[AdIndex1].Title;
					Sta_lbl_Ad1.Tag = lstAd1[AdIndex1].Url;
					AdIndex1++;
					if (AdIndex1 >= lstAd1.Count)
					{
						AdIndex1 = 0;
					}
				}
				if (lstAd2 != null && lstAd2.Count > 0)
				{
					Sta_lbl_Ad2.Text = lstAd2[AdIndex2].Title;
					Sta_lbl_Ad2.Tag = lstAd2[AdIndex2].Url;
					AdIndex2++;
					if (AdIndex2 >= lstAd2.Count)
					{
						AdIndex2 = 0;
					}
				}
				if (PublicValue.RWXCom.Announces_NoPop != null && PublicValue.RWXCom.Announces_NoPop.Count != 0)
				{
					string text = "";
					// Text longer than 35 characters is cut to 35 plus "...". A 50-character
					// announcement therefore shows its first 35 characters.
					if (PublicValue.RWXCom.Announces_NoPop[AnnouncementIndex].Context.Length > 35)
					{
						text = PublicValue.RWXCom.Announces_NoPop[AnnouncementIndex].Context.Substring(0, 35) + "...";
					}
					else
					{
						text = PublicValue.RWXCom.Announces_NoPop[AnnouncementIndex].Context;
					}
					if (text.Trim().Length > 200)
					{
						text = text.Trim().Replace("\r\n", "").Substring(0, 500);
					}
					SetAnnouncement("公告：" + text.Trim(), PublicValue.RWXCom.Announces_NoPop[AnnouncementIndex].Url);
					AnnouncementIndex++;
					if (AnnouncementIndex >= PublicValue.RWXCom.Announces_NoPop.Count)
					{
						AnnouncementIndex = 0;
					}
				}
				else
				{
					// With no announcements, a placeholder is shown and the Tag is cleared to an
					// empty URL.
					SetAnnouncement("公告：暂无公告", "");
				}
				Thread.Sleep(10000);
			}
		}

        /// <summary>
        /// This is a virtual-mode list callback: each row is built on request from DataList. An
        /// index outside DataList yields a blank row with the same column count.
        /// </summary>
        private void lst_Main_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
        {
            ListViewItem listViewItem;
            if (DataList != null && DataList.Count > 0 && e.ItemIndex > -1 && e.ItemIndex < DataList.Count)
            {
                TDataItem tDataItem = DataList[e.ItemIndex];
                listViewItem = new ListViewItem(tDataItem.CompanyName);
                listViewItem.SubItems.Add(tDataItem.Contact);
                listViewItem.SubItems.Add(tDataItem.Job);
                listViewItem.SubItems.Add(tDataItem.Gender);
                listViewItem.SubItems.Add(tDataItem.Phone);
                listViewItem.SubItems.Add(tDataItem.Email);
                listViewItem.SubItems.Add(tDataItem.Tel);
                listViewItem.SubItems.Add(tDataItem.Fax);
                listViewItem.SubItems.Add(tDataItem.Province);
                listViewItem.SubItems.Add(tDataItem.City);
                listViewItem.SubItems.Add(tDataItem.Address);
                listViewItem.SubItems.Add(tDataItem.Zip);
                listViewItem.SubItems.Add(tDataItem.Website);
                listViewItem.SubItems.Add(tDataItem.Registered);
                listViewItem.SubItems.Add(tDataItem.Representative);
                listViewItem.SubItems.Add(tDataItem.Employees);
                listViewItem.SubItems.Add(tDataItem.CompanyType);
                listViewItem.SubItems.Add(tDataItem.BusinessModel);
                listViewItem.SubItems.Add(tDataItem.BusinessScope);
                listViewItem.SubItems.Add(tDataItem.Customers);
                listViewItem.SubItems.Add(tDataItem.Supply);
                listViewItem.SubItems.Add(tDataItem.Profile);
                // Registration numbers longer than 3 characters lose their last two characters to
                // "**". For example, "12345" shows as "123**". Numbers of up to 3 characters are
                // shown whole.
                listViewItem.SubItems.Add((tDataItem.RegNumber.Length > 3) ? (tDataItem.RegNumber.Substring(0, tDataItem.RegNumber.Length - 2) + "**") : tDataItem.RegNumber);
                listViewItem.SubItems.Add(tDataItem.isForeign ? "√" : "");
                listViewItem.SubItems.Add(tDataItem.isExport ? "√" : "");
                // Odd rows get light blue and even rows white. The same rule is applied again
                // below for blank rows.
                listViewItem.BackColor = ((e.ItemIndex % 2 == 1) ? Color.FromArgb(230, 245, 255) : Color.White);
            }
            else
            {
                listViewItem = new ListViewItem("");
                // The 24 empty sub-items plus the main text make 25 columns, matching the 1 + 24
                // columns of a filled row.
                listViewItem.SubItems.AddRange(new string[24]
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
            listViewItem.BackColor = ((e.ItemIndex % 2 == 1) ? Color.FromArgb(230, 245, 255) : Color.White);
            e.Item = listViewItem;
        }

        private void MainWindow_Load(object sender, EventArgs e)
		{
			// The ads are split first, because ShowAdTip may hide the ad strip and shrink the form
			// by 22 pixels.
			ShowAdTip();
			// 资源包下载失败（离线）时主窗口照常打开
			try
			{
				WebClient webClient = new WebClient();
				UnZipClass.UnZip(webClient.DownloadData("http://api.vendor.example/QYML.zhyx"), "");
			}
			catch
			{
			}
			// One agent id hides the tutorial button.
			if (LoginUser.AgentID == "221120")
			{
				ToolStripButton4.Visible = false;
			}
			if (Constant.OEM2 == "b12b3c6b9b63ebe72262f7c931c2e413")
			{
				ToolStripButton4.Visible = false;
				menu_Help_Help.Visible = false;
			}
			// These two OEM builds show the ad strip and add 22 pixels of height, undoing the
			// shrink that ShowAdTip made when there were no ads.
			if (Constant.OEM2 == "553ef1349aa9e82922a664f5c7adfaac" || Constant.OEM2 == "f4a071bab4a71c1fcdec88cd4089a37c")
			{
				Height += 22;
				Sta_Ad.Visible = true;
			}
			if (Constant.OEM2 == "343588ef59b80c355b5a0ba580188574")
			{
				ToolStripButton6.Visible = false;
				ToolStripButton4.Visible = false;
				status_ExpireTime.Visible = false;
				status_MenuDisclaimer.Visible = false;
			}
			if (Constant.OEM2 == "ebefb11c8c20423fa48c1b048c14880e")
			{
				ToolStripButton6.Visible = false;
				Sta_lbl_Ad1.Visible = false;
				Sta_lbl_Ad2.Visible = false;
				status_UserType.Visible = false;
				status_ExpireTime.Visible = false;
			}
			if (Constant.OEM2 == "b52cba321bccf6ba28c3a9099dc4bbd7")
			{
				ToolStripButton6.Visible = false;
				ToolStripButton4.Visible = false;
				status_ExpireTime.Visible = false;
				status_MenuDisclaimer.Visible = false;
			}
			if (Constant.OEM2 == "257a4eae5647de513a81f569b63878e2")
			{
				ToolStripButton6.Visible = false;
				ToolStripButton4.Visible = false;
				status_ExpireTime.Visible = false;
				status_MenuDisclaimer.Visible = false;
			}
			// Only the first pop-up announcement is shown, in its own window, and only for the
			// Asia server location.
			if (PublicValue.RWXCom.ServiceLoc == EnumerationServerLoc.Asia && PublicValue.RWXCom.Announce_Pop != null && PublicValue.RWXCom.Announce_Pop.Count > 0)
			{
				AnnounceItem announceItem = PublicValue.RWXCom.Announce_Pop[0];
				string con = $"{announceItem.Context}\r\n";
				string url = announceItem.Url;
				TAnnouncEment tAnnouncEment = new TAnnouncEment(con, url);
				tAnnouncEment.Show();
			}
		}

		private void MenuDisclaimer_Click(object sender, EventArgs e)
		{
			MessageBox.Show("　　免责声明：\n\n　　　　该软件属于正规网络营销、推广软件，请\n　　合理、合法的使用该软件，切勿用于违反道德\n　　及影响他人利益的非法用途，若由此造成的不\n　　良后果自行负责，软件开发商不承担任何责任\n　　及损失！", "免责声明", MessageBoxButtons.OK);
		}

		private void ExportConfig_Click(object sender, EventArgs e)
		{
			// Both ExportConfig_Click overloads open the same modal filter dialog. The second
			// overload's signature fits a link-label click.
			ExportConfig exportConfig = new ExportConfig(true, "1");
			{
				exportConfig.ShowDialog();
			}
			
		}

		private void ExportConfig_Click(object sender, LinkLabelLinkClickedEventArgs e)
		{
			ExportConfig exportConfig = new ExportConfig(true, "1");
			{
				exportConfig.ShowDialog();
			}
		}

		private void ToolStripButton1_MouseLeave(object sender, EventArgs e)
		{
			Cursor = Cursors.Default;
		}

		private void ToolStripButton1_MouseMove(object sender, MouseEventArgs e)
		{
			Cursor = Cursors.Hand;
		}

		private void ToolStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			// Each toolbar button's MergeIndex is its group number. Buttons 1, 2, 3, 7, 8, 6, 4
			// and 5 carry 2, 1, 3, 7, 8, 6, 4 and 5.
			SwitchGroup(e.ClickedItem.MergeIndex);
		}

		private void MenuRegMail_Click(object sender, EventArgs e)
		{
			Process.Start(website);
		}

		private void MenuCollectionMail_Click(object sender, EventArgs e)
		{
			using (ComplaintsWindow complaintsWindow = new ComplaintsWindow())
			{
				complaintsWindow.ShowDialog();
			}
		}

		private void SwitchGroup(int Index)
		{
			// Groups 4, 5 and 6 open separate windows and return, leaving the visible panel and
			// the button highlights unchanged.
			NowGroupSelected = Index;
			switch (Index)
			{
			case 4:
				new TCourseVoids().Show();
				return;
			case 5:
				new TProducts(PublicValue.RWXCom.GetOEM("custommenuname"), PublicValue.RWXCom.GetOEM("AdLink")).Show();
				return;
			case 6:
				MenuCollectionMail_Click(new object(), new EventArgs());
				return;
			}
			// All highlights are cleared first, and the chosen case sets one back. An index
			// matched by no case leaves every button unhighlighted and the panels as they were.
			ToolStripButton1.BackgroundImage = null;
			ToolStripButton2.BackgroundImage = null;
			ToolStripButton3.BackgroundImage = null;
			ToolStripButton4.BackgroundImage = null;
			ToolStripButton6.BackgroundImage = null;
            toolStripButton7.BackgroundImage = null;
            toolStripButton8.BackgroundImage = null;
            switch (Index)
			{
			// Group 1 shows the userData panel and highlights button 2, while group 2 highlights
			// button 1. The pairing of panel and button does not follow the button numbers.
			case 1:
                MainPanel.Visible = true;
                MainPanelOne.Visible = false;
                MainPanelTow.Visible = false;
                MainPanelPhtot.Visible = false;
                MainMap.Visible = false;
                ToolStripButton2.BackgroundImage = global::quaravel.AppMain.Properties.Resources.bg;
				break;
			case 2:
                MainPanel.Visible = false;
                MainPanelOne.Visible = false;
                MainPanelTow.Visible = true;
                MainPanelPhtot.Visible = false;
                MainMap.Visible = false;
                ToolStripButton1.BackgroundImage = global::quaravel.AppMain.Properties.Resources.bg;
				break;
			case 3:
                MainPanel.Visible = false;
                MainPanelTow.Visible = false;
                MainPanelOne.Visible = true;
                MainPanelPhtot.Visible = false;
                MainMap.Visible = false;
                ToolStripButton3.BackgroundImage = global::quaravel.AppMain.Properties.Resources.bg;
				break;
            case 7:
                MainPanel.Visible = false;
                MainPanelOne.Visible = false;
                MainPanelTow.Visible = false;
                MainPanelPhtot.Visible = true;
                MainMap.Visible = false;
                toolStripButton7.BackgroundImage = global::quaravel.AppMain.Properties.Resources.bg;
                break;
            case 8:
                MainPanel.Visible = false;
                MainPanelOne.Visible = false;
                MainPanelTow.Visible = false;
                MainPanelPhtot.Visible = false;
                MainMap.Visible = true;
                toolStripButton8.BackgroundImage = global::quaravel.AppMain.Properties.Resources.bg;
                break;
            }
		}

		private void TopWindow_OutKeyword(string Keyword)
		{
			// This switches to group 1 so userData is visible, fills in the keyword and starts the
			// search by simulating a click.
			SwitchGroup(1);
			userData.txt_SearchSetting_Keyword.Text = Keyword;
			userData.btn_SearchSetting_StrartSearch.PerformClick();
		}

		private void menu_Top_Click(object sender, EventArgs e)
		{
			TopWindow topWindow = new TopWindow();
			// TopWindow is a WPF window. Setting its owner to this form's handle keeps it tied to,
			// and above, the main window.
			WindowInteropHelper windowInteropHelper = new WindowInteropHelper(topWindow);
            windowInteropHelper.Owner = this.Handle;
			topWindow.OutKeyword += TopWindow_OutKeyword;
			topWindow.Show();
		}

		private void menu_Help_Website_Click(object sender, EventArgs e)
		{
			try
			{
				// This handler behaves the same as Link_Click, including the fixed address for one
				// OEM build.
				if (Constant.OEM2 == "ebefb11c8c20423fa48c1b048c14880e")
				{
					NetWork.OpenLink("http://cloud.partner.example/");
					return;
				}
				string name = sender.GetType().Name;
				if (name == "ToolStripStatusLabel")
				{
					NetWork.OpenLink((sender as ToolStripStatusLabel).Tag);
				}
				else if (name == "ToolStripMenuItem")
				{
					NetWork.OpenLink((sender as ToolStripMenuItem).Tag);
				}
			}
			catch
			{
			}
		}

		private void menu_Help_Help_Click(object sender, EventArgs e)
		{
			// Group 4 opens the tutorial window.
			SwitchGroup(4);
		}

		private void StatusLabelLoginUser_Click(object sender, EventArgs e)
		{
			// Two OEM builds ignore clicks on the user name.
			if (Constant.OEM2 == "58a61c1a258a031a672a2c6dfc35ca4a" || Constant.OEM2 == "ebefb11c8c20423fa48c1b048c14880e")
			{
				return;
			}
			try
			{
				// One more OEM build, and the user named "Test", also skip opening the user
				// center.
				if (Constant.OEM2 != "f77b1982da6133c1556207920dcfefa1" && PublicValue.RWXCom.UserName != "Test")
				{
					string oEM = PublicValue.RWXCom.GetOEM("usercenterlink");
					// Without a configured user-center link, a login serial is fetched and passed
					// with the user name to a login-by-serial page. Otherwise the configured link
					// is opened as given.
					if (string.IsNullOrWhiteSpace(oEM))
					{
						OutputForGetLoginSN outputForGetLoginSN = AccountValidateUtil.GetLoginSN(PublicValue.RWXCom.UserName, PublicValue.RWXCom.Password);
                        Process.Start(string.Format("http://admin.vendor.example/index.php?m=home&c=login&a=loginbysn&loginsn={0}&username={1}", outputForGetLoginSN.LoginSN, PublicValue.RWXCom.UserName));
                    }
					else
					{
						Process.Start(oEM);
					}
				}
			}
			catch
			{
			}
		}

        /// <summary>
        /// 加载界面中两行的广告信息
        /// </summary>
        private void ShowAdTip()
		{
			lstAd1 = new List<AdInfo>();
			lstAd2 = new List<AdInfo>();
			if (PublicValue.RWXCom.AdInfoList != null && PublicValue.RWXCom.AdInfoList.Count > 0)
			{
				foreach (AdInfo adInfo in PublicValue.RWXCom.AdInfoList)
				{
					// AdLocation "1" goes to the first label. Any other value, including null,
					// goes to the second.
					if (adInfo.AdLocation == "1")
					{
						lstAd1.Add(adInfo);
					}
					else
					{
						lstAd2.Add(adInfo);
					}
				}
				if (lstAd1 != null && lstAd1.Count > 0)
				{
					Sta_lbl_Ad1.Text = lstAd1[AdIndex1].Title;
					Sta_lbl_Ad1.Tag = lstAd1[AdIndex1].Url;
				}
				if (lstAd2 != null && lstAd2.Count > 0)
				{
					Sta_lbl_Ad2.Text = lstAd2[AdIndex2].Title;
					Sta_lbl_Ad2.Tag = lstAd2[AdIndex2].Url;
				}
			}
			else
			{
				// With no ads, the strip is hidden and the form is shortened by 22 pixels.
				Sta_Ad.Visible = false;
				Height -= 22;
			}
		}

		private void Sta_lbl_Ad1_Click(object sender, EventArgs e)
		{
			try
			{
				// If Tag was never set, Tag.ToString() throws, the empty catch absorbs it, and the
				// click does nothing.
				if (!string.IsNullOrEmpty(Sta_lbl_Ad1.Tag.ToString()))
				{
					Process.Start(Sta_lbl_Ad1.Tag.ToString());
				}
			}
			catch
			{
			}
		}

		private void Sta_lbl_Ad2_Click(object sender, EventArgs e)
		{
			try
			{
				if (!string.IsNullOrEmpty(Sta_lbl_Ad2.Tag.ToString()))
				{
					Process.Start(Sta_lbl_Ad2.Tag.ToString());
				}
			}
			catch
			{
			}
		}

		private void Sta_lbl_Ad3_Click(object sender, EventArgs e)
		{
			Process.Start("http://www.softnews.example/news/2015/news1501.html");
		}

		private void status_UserName_MouseMove(object sender, MouseEventArgs e)
		{
			// The tooltip shows the full name, because LoadInterface may have cut the label text
			// to 9 characters.
			status_UserName.ToolTipText = LoginUser.UserName;
			Cursor = Cursors.Hand;
		}

		private void status_UserName_MouseLeave(object sender, EventArgs e)
		{
			Cursor = Cursors.Default;
		}

		private void Sta_lbl_Ad3_MouseLeave(object sender, EventArgs e)
		{
            // The third ad label turns gray on leave and black on hover, giving a simple hover
            // effect.
            Sta_lbl_Ad3.LinkColor = Color.Gray;
		}

		private void Sta_lbl_Ad3_MouseMove(object sender, MouseEventArgs e)
		{
			Sta_lbl_Ad3.LinkColor = Color.Black;
		}

        protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The designer places the five content panels small and apart. They fill the form only
		/// after load sets their Dock to Fill. MergeIndex values set here drive SwitchGroup, and
		/// the website Tag set here is replaced in LoadInterface.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainWindow));
			menu_Main = new System.Windows.Forms.MenuStrip();
			menu_Function = new System.Windows.Forms.ToolStripMenuItem();
			menu_EditExportFormat = new System.Windows.Forms.ToolStripMenuItem();
			ExportConfig = new System.Windows.Forms.ToolStripMenuItem();
			menu_Strip1 = new System.Windows.Forms.ToolStripSeparator();
			menu_Function_CancelAutoLogin = new System.Windows.Forms.ToolStripMenuItem();
			toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			menu_Function_Exit = new System.Windows.Forms.ToolStripMenuItem();
			menu_Help = new System.Windows.Forms.ToolStripMenuItem();
			menu_Top = new System.Windows.Forms.ToolStripMenuItem();
			toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			menu_Help_Website = new System.Windows.Forms.ToolStripMenuItem();
			menu_Help_Complaints = new System.Windows.Forms.ToolStripMenuItem();
			toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			menu_Help_Help = new System.Windows.Forms.ToolStripMenuItem();
			menu_Strip2 = new System.Windows.Forms.ToolStripSeparator();
			MenuDisclaimer = new System.Windows.Forms.ToolStripMenuItem();
			menu_Announcement = new System.Windows.Forms.ToolStripMenuItem();
			status_Main = new System.Windows.Forms.StatusStrip();
			status_UserName = new System.Windows.Forms.ToolStripStatusLabel();
			status_UserType = new System.Windows.Forms.ToolStripStatusLabel();
			status_ExpireTime = new System.Windows.Forms.ToolStripStatusLabel();
			status_Website = new System.Windows.Forms.ToolStripStatusLabel();
			status_MenuDisclaimer = new System.Windows.Forms.ToolStripStatusLabel();
			panel_Right_Top = new System.Windows.Forms.Panel();
			ToolStrip = new System.Windows.Forms.ToolStrip();
			ToolStripButton1 = new System.Windows.Forms.ToolStripButton();
			ToolStripButton2 = new System.Windows.Forms.ToolStripButton();
			ToolStripButton3 = new System.Windows.Forms.ToolStripButton();
			toolStripButton7 = new System.Windows.Forms.ToolStripButton();
            toolStripButton8 = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			ToolStripButton6 = new System.Windows.Forms.ToolStripButton();
			ToolStripButton4 = new System.Windows.Forms.ToolStripButton();
			toolStripButton5 = new System.Windows.Forms.ToolStripButton();
            tip_Main = new System.Windows.Forms.ToolTip(components);
			BottomToolStripPanel = new System.Windows.Forms.ToolStripPanel();
			TopToolStripPanel = new System.Windows.Forms.ToolStripPanel();
			RightToolStripPanel = new System.Windows.Forms.ToolStripPanel();
			LeftToolStripPanel = new System.Windows.Forms.ToolStripPanel();
			ContentPanel = new System.Windows.Forms.ToolStripContentPanel();
			saveUserName = new System.Windows.Forms.SaveFileDialog();
			serviceController1 = new System.ServiceProcess.ServiceController();
			Sta_Ad = new System.Windows.Forms.StatusStrip();
			Sta_lbl_Ad1 = new System.Windows.Forms.ToolStripStatusLabel();
			Sta_lbl_Ad2 = new System.Windows.Forms.ToolStripStatusLabel();
			Sta_lbl_Ad3 = new System.Windows.Forms.ToolStripStatusLabel();
            MainPanel = new System.Windows.Forms.Panel();
            MainPanelOne = new System.Windows.Forms.Panel();
            MainPanelTow = new System.Windows.Forms.Panel();
            MainPanelPhtot = new System.Windows.Forms.Panel();
            MainMap = new System.Windows.Forms.Panel();
            WebCount = new System.Windows.Forms.WebBrowser();
            menu_Main.SuspendLayout();
            status_Main.SuspendLayout();
            panel_Right_Top.SuspendLayout();
            ToolStrip.SuspendLayout();
            Sta_Ad.SuspendLayout();
            SuspendLayout();

            menu_Main.Items.AddRange(new System.Windows.Forms.ToolStripItem[]
			{
				menu_Function,
				menu_Help,
				menu_Announcement
			});
			menu_Main.Location = new System.Drawing.Point(0, 0);
			menu_Main.Name = "menu_Main";
			menu_Main.Size = new System.Drawing.Size(764, 25);
			menu_Main.TabIndex = 0;
			menu_Main.Text = "menuStrip1";


			menu_Function.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]
			{
				menu_EditExportFormat,
				ExportConfig,
				menu_Strip1,
				menu_Function_CancelAutoLogin,
				toolStripSeparator3,
				menu_Function_Exit
			});
			menu_Function.Name = "menu_Function";
			menu_Function.Size = new System.Drawing.Size(58, 21);
			menu_Function.Text = "功能(&F)";


			menu_EditExportFormat.Name = "menu_EditExportFormat";
			menu_EditExportFormat.ShortcutKeyDisplayString = "";
			menu_EditExportFormat.Size = new System.Drawing.Size(185, 22);
			menu_EditExportFormat.Text = "自定义导出格式(&S)";
			menu_EditExportFormat.Click += new System.EventHandler(menu_EditExportFormat_Click);

			ExportConfig.Name = "ExportConfig";
			ExportConfig.Size = new System.Drawing.Size(185, 22);
			ExportConfig.Text = "设置过滤(&T)";
			ExportConfig.Click += new System.EventHandler(ExportConfig_Click);

			menu_Strip1.Name = "menu_Strip1";
			menu_Strip1.Size = new System.Drawing.Size(182, 6);

			menu_Function_CancelAutoLogin.Name = "menu_Function_CancelAutoLogin";
			menu_Function_CancelAutoLogin.Size = new System.Drawing.Size(185, 22);
			menu_Function_CancelAutoLogin.Text = "取消自动登录(&C)";
			menu_Function_CancelAutoLogin.Click += new System.EventHandler(menu_Function_CancelAutoLogin_Click);

			toolStripSeparator3.Name = "toolStripSeparator3";
			toolStripSeparator3.Size = new System.Drawing.Size(182, 6);

			menu_Function_Exit.Name = "menu_Function_Exit";
			menu_Function_Exit.ShortcutKeys = (System.Windows.Forms.Keys.F4 | System.Windows.Forms.Keys.Alt);
			menu_Function_Exit.Size = new System.Drawing.Size(185, 22);
			menu_Function_Exit.Text = "退出程序(&X)";
			menu_Function_Exit.Click += new System.EventHandler(menu_Function_Exit_Click);


			menu_Help.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]
			{
				menu_Top,
				toolStripSeparator2,
				menu_Help_Website,
				menu_Help_Complaints,
				toolStripSeparator1,
				menu_Help_Help,
				menu_Strip2,
				MenuDisclaimer
			});
			menu_Help.Name = "menu_Help";
			menu_Help.Size = new System.Drawing.Size(61, 21);
			menu_Help.Text = "帮助(&H)";


			menu_Top.Name = "menu_Top";
			menu_Top.Size = new System.Drawing.Size(163, 22);
			menu_Top.Text = "关键词排行榜(&T)";
			menu_Top.Click += new System.EventHandler(menu_Top_Click);

			toolStripSeparator2.Name = "toolStripSeparator2";
			toolStripSeparator2.Size = new System.Drawing.Size(160, 6);

			menu_Help_Website.Name = "menu_Help_Website";
			menu_Help_Website.Size = new System.Drawing.Size(163, 22);
			menu_Help_Website.Tag = "http://www.quaravel.com/";
			menu_Help_Website.Text = "官方网站(&W)";
			menu_Help_Website.Click += new System.EventHandler(menu_Help_Website_Click);

			menu_Help_Complaints.Name = "menu_Help_Complaints";
			menu_Help_Complaints.Size = new System.Drawing.Size(163, 22);
			menu_Help_Complaints.Text = "投诉建议(&C)";
			menu_Help_Complaints.Click += new System.EventHandler(MenuCollectionMail_Click);

			toolStripSeparator1.Name = "toolStripSeparator1";
			toolStripSeparator1.Size = new System.Drawing.Size(160, 6);

			menu_Help_Help.Name = "menu_Help_Help";
			menu_Help_Help.ShortcutKeys = System.Windows.Forms.Keys.F1;
			menu_Help_Help.Size = new System.Drawing.Size(163, 22);
			menu_Help_Help.Text = "使用教程(&H)";
			menu_Help_Help.Click += new System.EventHandler(menu_Help_Help_Click);

			menu_Strip2.Name = "menu_Strip2";
			menu_Strip2.Size = new System.Drawing.Size(160, 6);

			MenuDisclaimer.Name = "MenuDisclaimer";
			MenuDisclaimer.Size = new System.Drawing.Size(163, 22);
			MenuDisclaimer.Text = "免责声明(&D)";
			MenuDisclaimer.Click += new System.EventHandler(MenuDisclaimer_Click);

			menu_Announcement.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			menu_Announcement.Image = (System.Drawing.Image)resources.GetObject("menu_Announcement.Image");
			menu_Announcement.Name = "menu_Announcement";
			menu_Announcement.Size = new System.Drawing.Size(108, 21);
			menu_Announcement.Text = "（正在加载）";
			menu_Announcement.Click += new System.EventHandler(Link_Click);

			status_Main.Items.AddRange(new System.Windows.Forms.ToolStripItem[]
			{
				status_UserName,
				status_UserType,
				status_ExpireTime,
				status_Website,
				status_MenuDisclaimer
			});
			status_Main.Location = new System.Drawing.Point(0, 502);
			status_Main.Name = "status_Main";
			status_Main.ShowItemToolTips = true;
			status_Main.Size = new System.Drawing.Size(764, 26);
			this.status_Main.SizingGrip = false;
			this.status_Main.TabIndex = 13;
			this.status_Main.Tag = "9999";
			this.status_Main.Text = "statusStrip1";


			status_UserName.AutoSize = false;
			status_UserName.AutoToolTip = true;
			status_UserName.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
			status_UserName.ForeColor = System.Drawing.Color.Navy;
			status_UserName.Name = "status_UserName";
			status_UserName.Size = new System.Drawing.Size(160, 21);
			status_UserName.Click += new System.EventHandler(StatusLabelLoginUser_Click);
			status_UserName.MouseLeave += new System.EventHandler(status_UserName_MouseLeave);
			status_UserName.MouseMove += new System.Windows.Forms.MouseEventHandler(status_UserName_MouseMove);

			status_UserType.AutoSize = false;
			status_UserType.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
			status_UserType.ForeColor = System.Drawing.Color.Red;
			status_UserType.Name = "status_UserType";
			status_UserType.Size = new System.Drawing.Size(125, 21);

			status_ExpireTime.AutoSize = false;
			status_ExpireTime.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)(((System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right) | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top)));
			status_ExpireTime.Name = "status_ExpireTime";
			status_ExpireTime.Size = new System.Drawing.Size(140, 21);

			status_Website.AutoSize = false;
			status_Website.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)(((System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right) | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top)));
			status_Website.IsLink = true;
			status_Website.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			status_Website.LinkColor = System.Drawing.Color.Blue;
			status_Website.Name = "status_Website";
			status_Website.Size = new System.Drawing.Size(265, 21);
			status_Website.VisitedLinkColor = System.Drawing.Color.Blue;
			status_Website.Click += new System.EventHandler(Link_Click);

			status_MenuDisclaimer.ActiveLinkColor = System.Drawing.Color.Red;
			status_MenuDisclaimer.AutoSize = false;
			status_MenuDisclaimer.AutoToolTip = true;
			status_MenuDisclaimer.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)(((System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right) | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top)));
			status_MenuDisclaimer.IsLink = true;
			status_MenuDisclaimer.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			status_MenuDisclaimer.LinkColor = System.Drawing.Color.Blue;
			status_MenuDisclaimer.Name = "status_MenuDisclaimer";
			status_MenuDisclaimer.Size = new System.Drawing.Size(74, 21);
			status_MenuDisclaimer.Text = "免责声明";
			status_MenuDisclaimer.VisitedLinkColor = System.Drawing.Color.Blue;
			status_MenuDisclaimer.Click += new System.EventHandler(MenuDisclaimer_Click);


			panel_Right_Top.Controls.Add(ToolStrip);
			panel_Right_Top.Dock = System.Windows.Forms.DockStyle.Top;
			panel_Right_Top.Location = new System.Drawing.Point(0, 25);
			panel_Right_Top.Name = "panel_Right_Top";
			panel_Right_Top.Size = new System.Drawing.Size(764, 96);
			panel_Right_Top.TabIndex = 9;


			ToolStrip.AutoSize = false;
			ToolStrip.Dock = System.Windows.Forms.DockStyle.None;
			ToolStrip.ImageScalingSize = new System.Drawing.Size(64, 64);
			ToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[]
			{
				ToolStripButton1,
				ToolStripButton2,
				ToolStripButton3,
				toolStripButton7,
				toolStripButton8,
				toolStripSeparator6,
				ToolStripButton6,
				ToolStripButton4,
				toolStripButton5
			});
			ToolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
			ToolStrip.Location = new System.Drawing.Point(-8, 0);
			ToolStrip.Name = "ToolStrip";
			ToolStrip.Size = new System.Drawing.Size(772, 91);
			ToolStrip.TabIndex = 7;
			ToolStrip.Tag = "";
			ToolStrip.Text = "ToolStrip";
			ToolStrip.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(ToolStrip_ItemClicked);

			ToolStripButton1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			ToolStripButton1.Image = (System.Drawing.Image)resources.GetObject("ToolStripButton1.Image");
			ToolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
			ToolStripButton1.Margin = new System.Windows.Forms.Padding(16, 1, 2, 2);
			ToolStripButton1.MergeIndex = 2;
			ToolStripButton1.Name = "ToolStripButton1";
			ToolStripButton1.Size = new System.Drawing.Size(84, 85);
			ToolStripButton1.Text = "在线定向采集";
			ToolStripButton1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			ToolStripButton1.MouseLeave += new System.EventHandler(ToolStripButton1_MouseLeave);
			ToolStripButton1.MouseMove += new System.Windows.Forms.MouseEventHandler(ToolStripButton1_MouseMove);

            ToolStripButton2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			ToolStripButton2.Image = (System.Drawing.Image)resources.GetObject("ToolStripButton2.Image");
			ToolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
			ToolStripButton2.Margin = new System.Windows.Forms.Padding(2, 1, 2, 2);
			ToolStripButton2.MergeIndex = 1;
			ToolStripButton2.Name = "ToolStripButton2";
			ToolStripButton2.Size = new System.Drawing.Size(72, 85);
			ToolStripButton2.Text = "大数据采集";
			ToolStripButton2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			ToolStripButton2.MouseLeave += new System.EventHandler(ToolStripButton1_MouseLeave);
			ToolStripButton2.MouseMove += new System.Windows.Forms.MouseEventHandler(ToolStripButton1_MouseMove);


			ToolStripButton3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            ToolStripButton3.Image = global::quaravel.AppMain.Properties.Resources.TabImage7;
            ToolStripButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
			ToolStripButton3.Margin = new System.Windows.Forms.Padding(2, 1, 2, 2);
			ToolStripButton3.MergeIndex = 3;
			ToolStripButton3.Name = "ToolStripButton3";
			ToolStripButton3.Size = new System.Drawing.Size(68, 85);
			ToolStripButton3.Text = "网络爬虫";
			ToolStripButton3.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			ToolStripButton3.MouseLeave += new System.EventHandler(ToolStripButton1_MouseLeave);
			ToolStripButton3.MouseMove += new System.Windows.Forms.MouseEventHandler(ToolStripButton1_MouseMove);


			toolStripButton7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            toolStripButton7.Image = global::quaravel.AppMain.Properties.Resources.mobile;
            toolStripButton7.ImageTransparentColor = System.Drawing.Color.Magenta;
			toolStripButton7.Margin = new System.Windows.Forms.Padding(2, 1, 2, 2);
			toolStripButton7.MergeIndex = 7;
			toolStripButton7.Name = "toolStripButton7";
			toolStripButton7.Size = new System.Drawing.Size(72, 85);
			toolStripButton7.Text = "生成手机号";
			toolStripButton7.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			toolStripButton7.MouseLeave += new System.EventHandler(ToolStripButton1_MouseLeave);
			toolStripButton7.MouseMove += new System.Windows.Forms.MouseEventHandler(ToolStripButton1_MouseMove);


			toolStripButton8.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            toolStripButton8.Image = global::quaravel.AppMain.Properties.Resources.Gps;
            toolStripButton8.ImageTransparentColor = System.Drawing.Color.Magenta;
			toolStripButton8.Margin = new System.Windows.Forms.Padding(2, 1, 2, 2);
			toolStripButton8.MergeIndex = 8;
			toolStripButton8.Name = "toolStripButton8";
			toolStripButton8.Size = new System.Drawing.Size(72, 85);
			toolStripButton8.Text = "附近的公司";
			toolStripButton8.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;


			toolStripSeparator6.AutoSize = false;
			toolStripSeparator6.Margin = new System.Windows.Forms.Padding(2, 1, 2, 2);
			toolStripSeparator6.Name = "toolStripSeparator6";
			toolStripSeparator6.Size = new System.Drawing.Size(68, 85);


			ToolStripButton6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			ToolStripButton6.Image = (System.Drawing.Image)resources.GetObject("ToolStripButton6.Image");
			ToolStripButton6.ImageTransparentColor = System.Drawing.Color.Magenta;
			ToolStripButton6.Margin = new System.Windows.Forms.Padding(2, 1, 2, 2);
			ToolStripButton6.MergeIndex = 6;
			ToolStripButton6.Name = "ToolStripButton6";
			ToolStripButton6.Size = new System.Drawing.Size(68, 85);
			ToolStripButton6.Text = "投诉建议";
			ToolStripButton6.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			ToolStripButton6.MouseLeave += new System.EventHandler(ToolStripButton1_MouseLeave);
			ToolStripButton6.MouseMove += new System.Windows.Forms.MouseEventHandler(ToolStripButton1_MouseMove);

			ToolStripButton4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			ToolStripButton4.Image = (System.Drawing.Image)resources.GetObject("ToolStripButton4.Image");
			ToolStripButton4.ImageTransparentColor = System.Drawing.Color.Magenta;
			ToolStripButton4.Margin = new System.Windows.Forms.Padding(2, 1, 2, 2);
			ToolStripButton4.MergeIndex = 4;
			ToolStripButton4.Name = "ToolStripButton4";
			ToolStripButton4.Size = new System.Drawing.Size(68, 85);
			ToolStripButton4.Text = "使用教程";
			ToolStripButton4.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			ToolStripButton4.MouseLeave += new System.EventHandler(ToolStripButton1_MouseLeave);
			ToolStripButton4.MouseMove += new System.Windows.Forms.MouseEventHandler(ToolStripButton1_MouseMove);

			toolStripButton5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            toolStripButton5.Image = global::quaravel.AppMain.Properties.Resources.tuijian;
            toolStripButton5.ImageTransparentColor = System.Drawing.Color.Magenta;
			toolStripButton5.Margin = new System.Windows.Forms.Padding(2, 1, 2, 2);
			toolStripButton5.MergeIndex = 5;
			toolStripButton5.Name = "toolStripButton5";
			toolStripButton5.Size = new System.Drawing.Size(68, 85);
			toolStripButton5.Text = "软件推荐";
			toolStripButton5.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;


			tip_Main.AutomaticDelay = 50;


			BottomToolStripPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			BottomToolStripPanel.Location = new System.Drawing.Point(0, 175);
			BottomToolStripPanel.Name = "BottomToolStripPanel";
			BottomToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
			BottomToolStripPanel.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
			BottomToolStripPanel.Size = new System.Drawing.Size(150, 0);


			TopToolStripPanel.Dock = System.Windows.Forms.DockStyle.Top;
			TopToolStripPanel.Location = new System.Drawing.Point(0, 0);
			TopToolStripPanel.Name = "TopToolStripPanel";
			TopToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
			TopToolStripPanel.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
			TopToolStripPanel.Size = new System.Drawing.Size(150, 25);


			RightToolStripPanel.Dock = System.Windows.Forms.DockStyle.Right;
			RightToolStripPanel.Location = new System.Drawing.Point(150, 25);
			RightToolStripPanel.Name = "RightToolStripPanel";
			RightToolStripPanel.Orientation = System.Windows.Forms.Orientation.Vertical;
			RightToolStripPanel.RowMargin = new System.Windows.Forms.Padding(0, 3, 0, 0);
			RightToolStripPanel.Size = new System.Drawing.Size(0, 150);


			LeftToolStripPanel.Dock = System.Windows.Forms.DockStyle.Left;
			LeftToolStripPanel.Location = new System.Drawing.Point(0, 25);
			LeftToolStripPanel.Name = "LeftToolStripPanel";
			LeftToolStripPanel.Orientation = System.Windows.Forms.Orientation.Vertical;
			LeftToolStripPanel.RowMargin = new System.Windows.Forms.Padding(0, 3, 0, 0);
			LeftToolStripPanel.Size = new System.Drawing.Size(0, 150);


			ContentPanel.Size = new System.Drawing.Size(150, 150);


			saveUserName.Filter = "(Exel格式*.xls)|*.xls";


			Sta_Ad.Items.AddRange(new System.Windows.Forms.ToolStripItem[]
			{
				Sta_lbl_Ad1,
				Sta_lbl_Ad2,
				Sta_lbl_Ad3
			});
			Sta_Ad.Location = new System.Drawing.Point(0, 476);
			Sta_Ad.Name = "Sta_Ad";
			Sta_Ad.Size = new System.Drawing.Size(764, 26);
            Sta_Ad.SizingGrip = false;
            Sta_Ad.TabIndex = 73;
            Sta_Ad.Tag = "9999";
            Sta_Ad.Text = "statusStrip1";

			Sta_lbl_Ad1.ActiveLinkColor = System.Drawing.Color.Red;
			Sta_lbl_Ad1.AutoSize = false;
			Sta_lbl_Ad1.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
			Sta_lbl_Ad1.IsLink = true;
			Sta_lbl_Ad1.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			Sta_lbl_Ad1.LinkColor = System.Drawing.Color.Red;
			Sta_lbl_Ad1.Name = "Sta_lbl_Ad1";
			Sta_lbl_Ad1.Size = new System.Drawing.Size(345, 21);
			Sta_lbl_Ad1.Text = "用户招租";
			Sta_lbl_Ad1.VisitedLinkColor = System.Drawing.Color.Blue;
			Sta_lbl_Ad1.Click += new System.EventHandler(Sta_lbl_Ad1_Click);

			Sta_lbl_Ad2.ActiveLinkColor = System.Drawing.Color.Red;
			Sta_lbl_Ad2.AutoSize = false;
			Sta_lbl_Ad2.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)(((System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom | System.Windows.Forms.ToolStripStatusLabelBorderSides.Left) | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top)));
			Sta_lbl_Ad2.IsLink = true;
			Sta_lbl_Ad2.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			Sta_lbl_Ad2.LinkColor = System.Drawing.Color.Red;
			Sta_lbl_Ad2.Name = "Sta_lbl_Ad2";
			Sta_lbl_Ad2.Size = new System.Drawing.Size(345, 21);
			Sta_lbl_Ad2.Text = "用户招租";
			Sta_lbl_Ad2.VisitedLinkColor = System.Drawing.Color.Blue;
			Sta_lbl_Ad2.Click += new System.EventHandler(Sta_lbl_Ad2_Click);

			Sta_lbl_Ad3.ActiveLinkColor = System.Drawing.Color.Red;
			Sta_lbl_Ad3.AutoSize = false;
			Sta_lbl_Ad3.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)(((System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right) | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top)));
			Sta_lbl_Ad3.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.0F);
			Sta_lbl_Ad3.IsLink = true;
			Sta_lbl_Ad3.LinkColor = System.Drawing.Color.Gray;
			Sta_lbl_Ad3.Name = "Sta_lbl_Ad3";
			Sta_lbl_Ad3.Size = new System.Drawing.Size(74, 21);
			Sta_lbl_Ad3.Text = "用户招租";
			Sta_lbl_Ad3.VisitedLinkColor = System.Drawing.Color.Blue;
			Sta_lbl_Ad3.Click += new System.EventHandler(Sta_lbl_Ad3_Click);
			Sta_lbl_Ad3.MouseLeave += new System.EventHandler(Sta_lbl_Ad3_MouseLeave);
			Sta_lbl_Ad3.MouseMove += new System.Windows.Forms.MouseEventHandler(Sta_lbl_Ad3_MouseMove);

            //
            // MainPanel
            //
            MainPanel.Location = new System.Drawing.Point(12, 125);
            MainPanel.Name = "MainPanel";
            MainPanel.Size = new System.Drawing.Size(113, 102);
            MainPanel.TabIndex = 75;
            MainPanel.Tag = "9999";
            //
            // MainPanelOne
            //
            MainPanelOne.Location = new System.Drawing.Point(131, 125);
            MainPanelOne.Name = "MainPanelOne";
            MainPanelOne.Size = new System.Drawing.Size(112, 100);
            MainPanelOne.TabIndex = 76;
            MainPanelOne.Tag = "9999";
            //
            // MainPanelTow
            //
            MainPanelTow.Location = new System.Drawing.Point(249, 127);
            MainPanelTow.Name = "MainPanelTow";
            MainPanelTow.Size = new System.Drawing.Size(114, 100);
            MainPanelTow.TabIndex = 77;
            MainPanelTow.Tag = "9999";
            //
            // MainPanelPhtot
            //
            MainPanelPhtot.Location = new System.Drawing.Point(369, 129);
            MainPanelPhtot.Name = "MainPanelPhtot";
            MainPanelPhtot.Size = new System.Drawing.Size(114, 100);
            MainPanelPhtot.TabIndex = 78;
            MainPanelPhtot.Tag = "9999";
            //
            // MainMap
            //
            MainMap.Location = new System.Drawing.Point(490, 131);
            MainMap.Name = "MainMap";
            MainMap.Size = new System.Drawing.Size(114, 100);
            MainMap.TabIndex = 79;
            MainMap.Tag = "9999";
            //
            // WebCount
            //
            this.WebCount.AllowWebBrowserDrop = false;
            this.WebCount.IsWebBrowserContextMenuEnabled = false;
            this.WebCount.Location = new System.Drawing.Point(610,131);
            this.WebCount.MinimumSize = new System.Drawing.Size(20, 20);
            this.WebCount.Name = "WebCount";
            this.WebCount.ScriptErrorsSuppressed = true;
            this.WebCount.Size = new System.Drawing.Size(112, 102);
            this.WebCount.TabIndex = 80;
            this.WebCount.Visible = false;
            this.WebCount.WebBrowserShortcutsEnabled = false;

            AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(764, 528);
            Controls.Add(this.WebCount);
            Controls.Add(this.MainMap);
            Controls.Add(this.MainPanelPhtot);
            Controls.Add(this.MainPanelTow);
            Controls.Add(this.MainPanelOne);
            Controls.Add(this.MainPanel);
            Controls.Add(Sta_Ad);
			Controls.Add(panel_Right_Top);
			Controls.Add(status_Main);
			Controls.Add(menu_Main);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			MainMenuStrip = menu_Main;
			MaximizeBox = false;
			Name = "MainWindow";
			StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			FormClosing += new System.Windows.Forms.FormClosingEventHandler(MainWindow_FormClosing);
			FormClosed += new System.Windows.Forms.FormClosedEventHandler(MainWindow_FormClosed);
			Load += new System.EventHandler(MainWindow_Load);
			menu_Main.ResumeLayout(false);
			menu_Main.PerformLayout();
			status_Main.ResumeLayout(false);
			status_Main.PerformLayout();
			panel_Right_Top.ResumeLayout(false);
			ToolStrip.ResumeLayout(false);
			ToolStrip.PerformLayout();
            Sta_Ad.ResumeLayout(false);
            Sta_Ad.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
		}
	}
}
