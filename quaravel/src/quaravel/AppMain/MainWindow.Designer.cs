namespace quaravel.AppMain
{
    partial class MainWindow
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainWindow));
            this.menu_Main = new System.Windows.Forms.MenuStrip();
            this.menu_Function = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_Function_CancelAutoLogin = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_Strip1 = new System.Windows.Forms.ToolStripSeparator();
            this.menu_Function_Exit = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_EditExportFormat = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_Help = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_Help_Website = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_Help_Complaints = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_Strip2 = new System.Windows.Forms.ToolStripSeparator();
            this.menu_Help_Help = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_Top = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_Announcement = new System.Windows.Forms.ToolStripMenuItem();
            this.web_AD = new System.Windows.Forms.WebBrowser();
            this.grp_FilterSetting = new System.Windows.Forms.GroupBox();
            this.lnk_FilterSetting_Help = new System.Windows.Forms.LinkLabel();
            this.btn_FilterSetting_Empty = new System.Windows.Forms.Button();
            this.btn_FilterSetting_Remove = new System.Windows.Forms.Button();
            this.btn_FilterSetting_Add = new System.Windows.Forms.Button();
            this.lst_FilterSetting = new System.Windows.Forms.ListBox();
            this.cmb_FilterSetting_Logic = new System.Windows.Forms.ComboBox();
            this.cmb_FilterSetting_Field = new System.Windows.Forms.ComboBox();
            this.lbl_FilterSetting_Action = new System.Windows.Forms.Label();
            this.lbl_FilterSetting_Limited = new System.Windows.Forms.Label();
            this.lbl_FilterSetting_Logic = new System.Windows.Forms.Label();
            this.lbl_FilterSetting_Field = new System.Windows.Forms.Label();
            this.rdo_FilterSetting_Action_Excluding = new System.Windows.Forms.RadioButton();
            this.rdo_FilterSetting_Action_Include = new System.Windows.Forms.RadioButton();
            this.pic_AD = new System.Windows.Forms.PictureBox();
            this.status_Main = new System.Windows.Forms.StatusStrip();
            this.status_UserName = new System.Windows.Forms.ToolStripStatusLabel();
            this.status_UserType = new System.Windows.Forms.ToolStripStatusLabel();
            this.status_ExpireTime = new System.Windows.Forms.ToolStripStatusLabel();
            this.status_Website = new System.Windows.Forms.ToolStripStatusLabel();
            this.status_QueryProgress = new System.Windows.Forms.ToolStripProgressBar();
            this.panel_Right = new System.Windows.Forms.Panel();
            this.panel_ListMain = new System.Windows.Forms.Panel();
            this.P_LoadStert = new System.Windows.Forms.Panel();
            this.lbl_Tip = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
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
            this.panel_ActionBar = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btn_Export = new System.Windows.Forms.Button();
            this.lbl_Actionbar_Tip5 = new System.Windows.Forms.Label();
            this.lbl_DataCount = new System.Windows.Forms.Label();
            this.lbl_Actionbar_Tip4 = new System.Windows.Forms.Label();
            this.lbl_PageCount = new System.Windows.Forms.Label();
            this.lbl_Actionbar_Tip2 = new System.Windows.Forms.Label();
            this.lbl_Actionbar_Tip3 = new System.Windows.Forms.Label();
            this.link_FirstPage = new System.Windows.Forms.LinkLabel();
            this.link_NextPage = new System.Windows.Forms.LinkLabel();
            this.link_PreviousPage = new System.Windows.Forms.LinkLabel();
            this.link_LastPage = new System.Windows.Forms.LinkLabel();
            this.lbl_Actionbar_Tip1 = new System.Windows.Forms.Label();
            this.txt_Page = new System.Windows.Forms.TextBox();
            this.panel_Right_Top = new System.Windows.Forms.Panel();
            this.tip_Main = new System.Windows.Forms.ToolTip(this.components);
            this.menu_Export = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menu_Export_Phone = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_Export_Tel = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_Export_Mail = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_Export_Fax = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_Export_Custom = new System.Windows.Forms.ToolStripMenuItem();
            this.BottomToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.TopToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.RightToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.LeftToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.ContentPanel = new System.Windows.Forms.ToolStripContentPanel();
            this.lbl_Local = new System.Windows.Forms.Label();
            this.cmb_City = new System.Windows.Forms.ComboBox();
            this.cmb_Province = new System.Windows.Forms.ComboBox();
            this.btn_SearchSetting_StrartSearch = new System.Windows.Forms.Button();
            this.txt_SearchSetting_Keyword = new System.Windows.Forms.TextBox();
            this.lbl_SearchSetting_Keyword = new System.Windows.Forms.Label();
            this.lbl_SearchSetting_SearchField = new System.Windows.Forms.Label();
            this.cmb_SearchSetting_SearchField = new System.Windows.Forms.ComboBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.label4 = new System.Windows.Forms.Label();
            this.txtPageStop = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtPageStart = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.comWebName = new System.Windows.Forms.ComboBox();
            this.btnStaer = new System.Windows.Forms.Button();
            this.txtWebKeyWord = new System.Windows.Forms.TextBox();
            this.saveUserName = new System.Windows.Forms.SaveFileDialog();
            this.serviceController1 = new System.ServiceProcess.ServiceController();
            this.menu_Main.SuspendLayout();
            this.grp_FilterSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_AD)).BeginInit();
            this.status_Main.SuspendLayout();
            this.panel_Right.SuspendLayout();
            this.panel_ListMain.SuspendLayout();
            this.P_LoadStert.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel_ActionBar.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.menu_Export.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // menu_Main
            // 
            this.menu_Main.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menu_Function,
            this.menu_EditExportFormat,
            this.menu_Help,
            this.menu_Top,
            this.menu_Announcement});
            this.menu_Main.Location = new System.Drawing.Point(0, 0);
            this.menu_Main.Name = "menu_Main";
            this.menu_Main.Size = new System.Drawing.Size(864, 24);
            this.menu_Main.TabIndex = 0;
            this.menu_Main.Text = "menuStrip1";
            // 
            // menu_Function
            // 
            this.menu_Function.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menu_Function_CancelAutoLogin,
            this.menu_Strip1,
            this.menu_Function_Exit});
            this.menu_Function.Name = "menu_Function";
            this.menu_Function.Size = new System.Drawing.Size(57, 20);
            this.menu_Function.Text = "功能(&F)";
            // 
            // menu_Function_CancelAutoLogin
            // 
            this.menu_Function_CancelAutoLogin.Name = "menu_Function_CancelAutoLogin";
            this.menu_Function_CancelAutoLogin.Size = new System.Drawing.Size(182, 22);
            this.menu_Function_CancelAutoLogin.Text = "取消自动登录(&C)";
            this.menu_Function_CancelAutoLogin.Click += new System.EventHandler(this.menu_Function_CancelAutoLogin_Click);
            // 
            // menu_Strip1
            // 
            this.menu_Strip1.Name = "menu_Strip1";
            this.menu_Strip1.Size = new System.Drawing.Size(179, 6);
            // 
            // menu_Function_Exit
            // 
            this.menu_Function_Exit.Name = "menu_Function_Exit";
            this.menu_Function_Exit.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F4 | System.Windows.Forms.Keys.Alt)));
            this.menu_Function_Exit.Size = new System.Drawing.Size(182, 22);
            this.menu_Function_Exit.Text = "退出程序(&X)";
            this.menu_Function_Exit.Click += new System.EventHandler(this.menu_Function_Exit_Click);
            // 
            // menu_EditExportFormat
            // 
            this.menu_EditExportFormat.Name = "menu_EditExportFormat";
            this.menu_EditExportFormat.Size = new System.Drawing.Size(118, 20);
            this.menu_EditExportFormat.Text = "自定义导出格式(&S)";
            this.menu_EditExportFormat.Click += new System.EventHandler(this.menu_EditExportFormat_Click);
            // 
            // menu_Help
            // 
            this.menu_Help.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menu_Help_Website,
            this.menu_Help_Complaints,
            this.menu_Strip2,
            this.menu_Help_Help});
            this.menu_Help.Name = "menu_Help";
            this.menu_Help.Size = new System.Drawing.Size(60, 20);
            this.menu_Help.Text = "帮助(&H)";
            // 
            // menu_Help_Website
            // 
            this.menu_Help_Website.Name = "menu_Help_Website";
            this.menu_Help_Website.Size = new System.Drawing.Size(159, 22);
            this.menu_Help_Website.Tag = "http://www.vendor.example/";
            this.menu_Help_Website.Text = "官方网站(&W)";
            this.menu_Help_Website.Click += new System.EventHandler(this.Link_Click);
            // 
            // menu_Help_Complaints
            // 
            this.menu_Help_Complaints.Name = "menu_Help_Complaints";
            this.menu_Help_Complaints.Size = new System.Drawing.Size(159, 22);
            this.menu_Help_Complaints.Text = "投诉建议(&C)";
            this.menu_Help_Complaints.Click += new System.EventHandler(this.menu_Help_Complaints_Click);
            // 
            // menu_Strip2
            // 
            this.menu_Strip2.Name = "menu_Strip2";
            this.menu_Strip2.Size = new System.Drawing.Size(156, 6);
            // 
            // menu_Help_Help
            // 
            this.menu_Help_Help.Name = "menu_Help_Help";
            this.menu_Help_Help.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.menu_Help_Help.Size = new System.Drawing.Size(159, 22);
            this.menu_Help_Help.Text = "使用帮助(&H)";
            this.menu_Help_Help.Click += new System.EventHandler(this.Link_Click);
            // 
            // menu_Top
            // 
            this.menu_Top.Name = "menu_Top";
            this.menu_Top.Size = new System.Drawing.Size(106, 20);
            this.menu_Top.Text = "关键词排行榜(&T)";
            this.menu_Top.Click += new System.EventHandler(this.menu_Top_Click);
            // 
            // menu_Announcement
            // 
            this.menu_Announcement.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.menu_Announcement.Image = ((System.Drawing.Image)(resources.GetObject("menu_Announcement.Image")));
            this.menu_Announcement.Name = "menu_Announcement";
            this.menu_Announcement.Size = new System.Drawing.Size(107, 20);
            this.menu_Announcement.Text = "（正在加载）";
            this.menu_Announcement.Click += new System.EventHandler(this.Link_Click);
            // 
            // web_AD
            // 
            this.web_AD.AllowWebBrowserDrop = false;
            this.web_AD.IsWebBrowserContextMenuEnabled = false;
            this.web_AD.Location = new System.Drawing.Point(10, 485);
            this.web_AD.MinimumSize = new System.Drawing.Size(20, 20);
            this.web_AD.Name = "web_AD";
            this.web_AD.ScriptErrorsSuppressed = true;
            this.web_AD.ScrollBarsEnabled = false;
            this.web_AD.Size = new System.Drawing.Size(845, 70);
            this.web_AD.TabIndex = 10;
            this.web_AD.Url = new System.Uri("", System.UriKind.Relative);
            this.web_AD.WebBrowserShortcutsEnabled = false;
            // 
            // grp_FilterSetting
            // 
            this.grp_FilterSetting.Controls.Add(this.lnk_FilterSetting_Help);
            this.grp_FilterSetting.Controls.Add(this.btn_FilterSetting_Empty);
            this.grp_FilterSetting.Controls.Add(this.btn_FilterSetting_Remove);
            this.grp_FilterSetting.Controls.Add(this.btn_FilterSetting_Add);
            this.grp_FilterSetting.Controls.Add(this.lst_FilterSetting);
            this.grp_FilterSetting.Controls.Add(this.cmb_FilterSetting_Logic);
            this.grp_FilterSetting.Controls.Add(this.cmb_FilterSetting_Field);
            this.grp_FilterSetting.Controls.Add(this.lbl_FilterSetting_Action);
            this.grp_FilterSetting.Controls.Add(this.lbl_FilterSetting_Limited);
            this.grp_FilterSetting.Controls.Add(this.lbl_FilterSetting_Logic);
            this.grp_FilterSetting.Controls.Add(this.lbl_FilterSetting_Field);
            this.grp_FilterSetting.Controls.Add(this.rdo_FilterSetting_Action_Excluding);
            this.grp_FilterSetting.Controls.Add(this.rdo_FilterSetting_Action_Include);
            this.grp_FilterSetting.Location = new System.Drawing.Point(10, 193);
            this.grp_FilterSetting.Name = "grp_FilterSetting";
            this.grp_FilterSetting.Size = new System.Drawing.Size(220, 287);
            this.grp_FilterSetting.TabIndex = 1;
            this.grp_FilterSetting.TabStop = false;
            this.grp_FilterSetting.Text = "导出数据时过滤设置";
            // 
            // lnk_FilterSetting_Help
            // 
            this.lnk_FilterSetting_Help.AutoSize = true;
            this.lnk_FilterSetting_Help.Location = new System.Drawing.Point(110, 131);
            this.lnk_FilterSetting_Help.Name = "lnk_FilterSetting_Help";
            this.lnk_FilterSetting_Help.Size = new System.Drawing.Size(101, 12);
            this.lnk_FilterSetting_Help.TabIndex = 9;
            this.lnk_FilterSetting_Help.TabStop = true;
            this.lnk_FilterSetting_Help.Text = "高级过滤使用帮助";
            this.lnk_FilterSetting_Help.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnk_FilterSetting_Help_LinkClicked);
            // 
            // btn_FilterSetting_Empty
            // 
            this.btn_FilterSetting_Empty.Location = new System.Drawing.Point(50, 152);
            this.btn_FilterSetting_Empty.Name = "btn_FilterSetting_Empty";
            this.btn_FilterSetting_Empty.Size = new System.Drawing.Size(40, 23);
            this.btn_FilterSetting_Empty.TabIndex = 7;
            this.btn_FilterSetting_Empty.Text = "清空";
            this.btn_FilterSetting_Empty.UseVisualStyleBackColor = true;
            this.btn_FilterSetting_Empty.Click += new System.EventHandler(this.btn_FilterSetting_Empty_Click);
            // 
            // btn_FilterSetting_Remove
            // 
            this.btn_FilterSetting_Remove.Location = new System.Drawing.Point(5, 152);
            this.btn_FilterSetting_Remove.Name = "btn_FilterSetting_Remove";
            this.btn_FilterSetting_Remove.Size = new System.Drawing.Size(40, 23);
            this.btn_FilterSetting_Remove.TabIndex = 6;
            this.btn_FilterSetting_Remove.Text = "删除";
            this.btn_FilterSetting_Remove.UseVisualStyleBackColor = true;
            this.btn_FilterSetting_Remove.Click += new System.EventHandler(this.btn_FilterSetting_Remove_Click);
            // 
            // btn_FilterSetting_Add
            // 
            this.btn_FilterSetting_Add.Location = new System.Drawing.Point(175, 152);
            this.btn_FilterSetting_Add.Name = "btn_FilterSetting_Add";
            this.btn_FilterSetting_Add.Size = new System.Drawing.Size(40, 23);
            this.btn_FilterSetting_Add.TabIndex = 5;
            this.btn_FilterSetting_Add.Text = "添加";
            this.btn_FilterSetting_Add.UseVisualStyleBackColor = true;
            this.btn_FilterSetting_Add.Click += new System.EventHandler(this.btn_FilterSetting_Add_Click);
            // 
            // lst_FilterSetting
            // 
            this.lst_FilterSetting.FormattingEnabled = true;
            this.lst_FilterSetting.ItemHeight = 12;
            this.lst_FilterSetting.Location = new System.Drawing.Point(5, 179);
            this.lst_FilterSetting.Name = "lst_FilterSetting";
            this.lst_FilterSetting.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lst_FilterSetting.Size = new System.Drawing.Size(210, 100);
            this.lst_FilterSetting.TabIndex = 8;
            // 
            // cmb_FilterSetting_Logic
            // 
            this.cmb_FilterSetting_Logic.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_FilterSetting_Logic.FormattingEnabled = true;
            this.cmb_FilterSetting_Logic.Location = new System.Drawing.Point(65, 45);
            this.cmb_FilterSetting_Logic.Name = "cmb_FilterSetting_Logic";
            this.cmb_FilterSetting_Logic.Size = new System.Drawing.Size(150, 20);
            this.cmb_FilterSetting_Logic.TabIndex = 1;
            // 
            // cmb_FilterSetting_Field
            // 
            this.cmb_FilterSetting_Field.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_FilterSetting_Field.FormattingEnabled = true;
            this.cmb_FilterSetting_Field.Location = new System.Drawing.Point(65, 15);
            this.cmb_FilterSetting_Field.Name = "cmb_FilterSetting_Field";
            this.cmb_FilterSetting_Field.Size = new System.Drawing.Size(150, 20);
            this.cmb_FilterSetting_Field.TabIndex = 0;
            this.cmb_FilterSetting_Field.SelectedIndexChanged += new System.EventHandler(this.cmb_FilterSetting_Field_SelectedIndexChanged);
            // 
            // lbl_FilterSetting_Action
            // 
            this.lbl_FilterSetting_Action.Location = new System.Drawing.Point(5, 105);
            this.lbl_FilterSetting_Action.Name = "lbl_FilterSetting_Action";
            this.lbl_FilterSetting_Action.Size = new System.Drawing.Size(55, 20);
            this.lbl_FilterSetting_Action.TabIndex = 5;
            this.lbl_FilterSetting_Action.Text = "操　　作";
            this.lbl_FilterSetting_Action.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_FilterSetting_Limited
            // 
            this.lbl_FilterSetting_Limited.Location = new System.Drawing.Point(5, 75);
            this.lbl_FilterSetting_Limited.Name = "lbl_FilterSetting_Limited";
            this.lbl_FilterSetting_Limited.Size = new System.Drawing.Size(55, 20);
            this.lbl_FilterSetting_Limited.TabIndex = 4;
            this.lbl_FilterSetting_Limited.Text = "条 件 值";
            this.lbl_FilterSetting_Limited.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_FilterSetting_Logic
            // 
            this.lbl_FilterSetting_Logic.Location = new System.Drawing.Point(5, 45);
            this.lbl_FilterSetting_Logic.Name = "lbl_FilterSetting_Logic";
            this.lbl_FilterSetting_Logic.Size = new System.Drawing.Size(55, 20);
            this.lbl_FilterSetting_Logic.TabIndex = 3;
            this.lbl_FilterSetting_Logic.Text = "条　　件";
            this.lbl_FilterSetting_Logic.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_FilterSetting_Field
            // 
            this.lbl_FilterSetting_Field.Location = new System.Drawing.Point(5, 15);
            this.lbl_FilterSetting_Field.Name = "lbl_FilterSetting_Field";
            this.lbl_FilterSetting_Field.Size = new System.Drawing.Size(55, 20);
            this.lbl_FilterSetting_Field.TabIndex = 2;
            this.lbl_FilterSetting_Field.Text = "字　　段";
            this.lbl_FilterSetting_Field.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // rdo_FilterSetting_Action_Excluding
            // 
            this.rdo_FilterSetting_Action_Excluding.Checked = true;
            this.rdo_FilterSetting_Action_Excluding.Location = new System.Drawing.Point(75, 105);
            this.rdo_FilterSetting_Action_Excluding.Name = "rdo_FilterSetting_Action_Excluding";
            this.rdo_FilterSetting_Action_Excluding.Size = new System.Drawing.Size(60, 20);
            this.rdo_FilterSetting_Action_Excluding.TabIndex = 3;
            this.rdo_FilterSetting_Action_Excluding.TabStop = true;
            this.rdo_FilterSetting_Action_Excluding.Text = "过滤掉";
            this.rdo_FilterSetting_Action_Excluding.UseVisualStyleBackColor = true;
            // 
            // rdo_FilterSetting_Action_Include
            // 
            this.rdo_FilterSetting_Action_Include.Location = new System.Drawing.Point(145, 105);
            this.rdo_FilterSetting_Action_Include.Name = "rdo_FilterSetting_Action_Include";
            this.rdo_FilterSetting_Action_Include.Size = new System.Drawing.Size(60, 20);
            this.rdo_FilterSetting_Action_Include.TabIndex = 4;
            this.rdo_FilterSetting_Action_Include.Text = "做保留";
            this.rdo_FilterSetting_Action_Include.UseVisualStyleBackColor = true;
            // 
            // pic_AD
            // 
            this.pic_AD.Location = new System.Drawing.Point(236, 30);
            this.pic_AD.Name = "pic_AD";
            this.pic_AD.Size = new System.Drawing.Size(620, 450);
            this.pic_AD.TabIndex = 12;
            this.pic_AD.TabStop = false;
            // 
            // status_Main
            // 
            this.status_Main.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.status_UserName,
            this.status_UserType,
            this.status_ExpireTime,
            this.status_Website,
            this.status_QueryProgress});
            this.status_Main.Location = new System.Drawing.Point(0, 560);
            this.status_Main.Name = "status_Main";
            this.status_Main.Size = new System.Drawing.Size(864, 22);
            this.status_Main.SizingGrip = false;
            this.status_Main.TabIndex = 13;
            this.status_Main.Tag = "9999";
            this.status_Main.Text = "statusStrip1";
            // 
            // status_UserName
            // 
            this.status_UserName.AutoSize = false;
            this.status_UserName.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
            this.status_UserName.ForeColor = System.Drawing.Color.Navy;
            this.status_UserName.Name = "status_UserName";
            this.status_UserName.Size = new System.Drawing.Size(150, 17);
            // 
            // status_UserType
            // 
            this.status_UserType.AutoSize = false;
            this.status_UserType.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)(((System.Windows.Forms.ToolStripStatusLabelBorderSides.Top | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
            this.status_UserType.ForeColor = System.Drawing.Color.Red;
            this.status_UserType.Name = "status_UserType";
            this.status_UserType.Size = new System.Drawing.Size(125, 17);
            // 
            // status_ExpireTime
            // 
            this.status_ExpireTime.AutoSize = false;
            this.status_ExpireTime.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)(((System.Windows.Forms.ToolStripStatusLabelBorderSides.Top | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
            this.status_ExpireTime.Name = "status_ExpireTime";
            this.status_ExpireTime.Size = new System.Drawing.Size(140, 17);
            // 
            // status_Website
            // 
            this.status_Website.AutoSize = false;
            this.status_Website.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)(((System.Windows.Forms.ToolStripStatusLabelBorderSides.Top | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
            this.status_Website.IsLink = true;
            this.status_Website.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.status_Website.LinkColor = System.Drawing.Color.Blue;
            this.status_Website.Name = "status_Website";
            this.status_Website.Size = new System.Drawing.Size(265, 17);
            this.status_Website.VisitedLinkColor = System.Drawing.Color.Blue;
            this.status_Website.Click += new System.EventHandler(this.Link_Click);
            // 
            // status_QueryProgress
            // 
            this.status_QueryProgress.Name = "status_QueryProgress";
            this.status_QueryProgress.Size = new System.Drawing.Size(180, 16);
            this.status_QueryProgress.Step = 1;
            // 
            // panel_Right
            // 
            this.panel_Right.Controls.Add(this.panel_ListMain);
            this.panel_Right.Controls.Add(this.panel_ActionBar);
            this.panel_Right.Controls.Add(this.panel_Right_Top);
            this.panel_Right.Location = new System.Drawing.Point(236, 30);
            this.panel_Right.Name = "panel_Right";
            this.panel_Right.Size = new System.Drawing.Size(620, 450);
            this.panel_Right.TabIndex = 9;
            // 
            // panel_ListMain
            // 
            this.panel_ListMain.Controls.Add(this.P_LoadStert);
            this.panel_ListMain.Controls.Add(this.lst_Main);
            this.panel_ListMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_ListMain.Location = new System.Drawing.Point(0, 6);
            this.panel_ListMain.Name = "panel_ListMain";
            this.panel_ListMain.Size = new System.Drawing.Size(620, 411);
            this.panel_ListMain.TabIndex = 16;
            this.panel_ListMain.Tag = "9999";
            // 
            // P_LoadStert
            // 
            this.P_LoadStert.Controls.Add(this.lbl_Tip);
            this.P_LoadStert.Controls.Add(this.pictureBox1);
            this.P_LoadStert.Location = new System.Drawing.Point(231, 174);
            this.P_LoadStert.Name = "P_LoadStert";
            this.P_LoadStert.Size = new System.Drawing.Size(191, 65);
            this.P_LoadStert.TabIndex = 9;
            // 
            // lbl_Tip
            // 
            this.lbl_Tip.Font = new System.Drawing.Font("宋体", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_Tip.Location = new System.Drawing.Point(56, 18);
            this.lbl_Tip.Name = "lbl_Tip";
            this.lbl_Tip.Size = new System.Drawing.Size(135, 32);
            this.lbl_Tip.TabIndex = 12;
            this.lbl_Tip.Text = "数据正在加载";
            this.lbl_Tip.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::quaravel.AppMain.Properties.Resources.Load1;
            this.pictureBox1.Location = new System.Drawing.Point(9, 10);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(44, 44);
            this.pictureBox1.TabIndex = 11;
            this.pictureBox1.TabStop = false;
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
            this.lst_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lst_Main.FullRowSelect = true;
            this.lst_Main.GridLines = true;
            this.lst_Main.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lst_Main.HideSelection = false;
            this.lst_Main.Location = new System.Drawing.Point(0, 0);
            this.lst_Main.Name = "lst_Main";
            this.lst_Main.Size = new System.Drawing.Size(620, 411);
            this.lst_Main.TabIndex = 8;
            this.lst_Main.Tag = "9999";
            this.lst_Main.UseCompatibleStateImageBehavior = false;
            this.lst_Main.View = System.Windows.Forms.View.Details;
            this.lst_Main.VirtualMode = true;
            this.lst_Main.RetrieveVirtualItem += new System.Windows.Forms.RetrieveVirtualItemEventHandler(this.lst_Main_RetrieveVirtualItem);
            // 
            // columnHeader_公司名称
            // 
            this.columnHeader_公司名称.Text = "公司名称";
            this.columnHeader_公司名称.Width = 180;
            // 
            // columnHeader_联系人
            // 
            this.columnHeader_联系人.Text = "联系人";
            this.columnHeader_联系人.Width = 50;
            // 
            // columnHeader_职务
            // 
            this.columnHeader_职务.Text = "职务";
            this.columnHeader_职务.Width = 50;
            // 
            // columnHeader_性别
            // 
            this.columnHeader_性别.Text = "性别";
            this.columnHeader_性别.Width = 36;
            // 
            // columnHeader_联系人手机
            // 
            this.columnHeader_联系人手机.Text = "联系人手机";
            this.columnHeader_联系人手机.Width = 90;
            // 
            // columnHeader_联系人邮箱
            // 
            this.columnHeader_联系人邮箱.Text = "联系人邮箱";
            this.columnHeader_联系人邮箱.Width = 90;
            // 
            // columnHeader_电话
            // 
            this.columnHeader_电话.Text = "电话";
            this.columnHeader_电话.Width = 80;
            // 
            // columnHeader_传真
            // 
            this.columnHeader_传真.Text = "传真";
            this.columnHeader_传真.Width = 80;
            // 
            // columnHeader_省
            // 
            this.columnHeader_省.Text = "省";
            this.columnHeader_省.Width = 50;
            // 
            // columnHeader_市
            // 
            this.columnHeader_市.Text = "市";
            this.columnHeader_市.Width = 50;
            // 
            // columnHeader_公司地址
            // 
            this.columnHeader_公司地址.Text = "公司地址";
            this.columnHeader_公司地址.Width = 220;
            // 
            // columnHeader_邮编
            // 
            this.columnHeader_邮编.Text = "邮编";
            this.columnHeader_邮编.Width = 50;
            // 
            // columnHeader_公司网址
            // 
            this.columnHeader_公司网址.Text = "公司网址";
            this.columnHeader_公司网址.Width = 200;
            // 
            // columnHeader_注册时间
            // 
            this.columnHeader_注册时间.Text = "注册时间";
            // 
            // columnHeader_法人代表
            // 
            this.columnHeader_法人代表.Text = "法人代表";
            this.columnHeader_法人代表.Width = 80;
            // 
            // columnHeader_员工人数
            // 
            this.columnHeader_员工人数.Text = "员工人数";
            this.columnHeader_员工人数.Width = 50;
            // 
            // columnHeader_企业类型
            // 
            this.columnHeader_企业类型.Text = "企业类型";
            // 
            // columnHeader_经营模式
            // 
            this.columnHeader_经营模式.Text = "经营模式";
            // 
            // columnHeader_经营范围
            // 
            this.columnHeader_经营范围.Text = "经营范围";
            // 
            // columnHeader_主要客户
            // 
            this.columnHeader_主要客户.Text = "主要客户";
            this.columnHeader_主要客户.Width = 220;
            // 
            // columnHeader_供应
            // 
            this.columnHeader_供应.Text = "供应";
            this.columnHeader_供应.Width = 220;
            // 
            // columnHeader_公司简介
            // 
            this.columnHeader_公司简介.Text = "公司简介";
            this.columnHeader_公司简介.Width = 220;
            // 
            // columnHeader_注册号
            // 
            this.columnHeader_注册号.Text = "注册号";
            this.columnHeader_注册号.Width = 100;
            // 
            // columnHeader_外资
            // 
            this.columnHeader_外资.Text = "外资";
            this.columnHeader_外资.Width = 36;
            // 
            // columnHeader_出口
            // 
            this.columnHeader_出口.Text = "出口";
            this.columnHeader_出口.Width = 36;
            // 
            // panel_ActionBar
            // 
            this.panel_ActionBar.Controls.Add(this.groupBox1);
            this.panel_ActionBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_ActionBar.Location = new System.Drawing.Point(0, 417);
            this.panel_ActionBar.Name = "panel_ActionBar";
            this.panel_ActionBar.Size = new System.Drawing.Size(620, 33);
            this.panel_ActionBar.TabIndex = 15;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btn_Export);
            this.groupBox1.Controls.Add(this.lbl_Actionbar_Tip5);
            this.groupBox1.Controls.Add(this.lbl_DataCount);
            this.groupBox1.Controls.Add(this.lbl_Actionbar_Tip4);
            this.groupBox1.Controls.Add(this.lbl_PageCount);
            this.groupBox1.Controls.Add(this.lbl_Actionbar_Tip2);
            this.groupBox1.Controls.Add(this.lbl_Actionbar_Tip3);
            this.groupBox1.Controls.Add(this.link_FirstPage);
            this.groupBox1.Controls.Add(this.link_NextPage);
            this.groupBox1.Controls.Add(this.link_PreviousPage);
            this.groupBox1.Controls.Add(this.link_LastPage);
            this.groupBox1.Controls.Add(this.lbl_Actionbar_Tip1);
            this.groupBox1.Controls.Add(this.txt_Page);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(620, 33);
            this.groupBox1.TabIndex = 13;
            this.groupBox1.TabStop = false;
            // 
            // btn_Export
            // 
            this.btn_Export.Location = new System.Drawing.Point(539, 8);
            this.btn_Export.Name = "btn_Export";
            this.btn_Export.Size = new System.Drawing.Size(75, 23);
            this.btn_Export.TabIndex = 12;
            this.btn_Export.Text = "导出数据";
            this.btn_Export.UseVisualStyleBackColor = true;
            this.btn_Export.Click += new System.EventHandler(this.btn_Export_Click);
            // 
            // lbl_Actionbar_Tip5
            // 
            this.lbl_Actionbar_Tip5.Location = new System.Drawing.Point(440, 9);
            this.lbl_Actionbar_Tip5.Name = "lbl_Actionbar_Tip5";
            this.lbl_Actionbar_Tip5.Size = new System.Drawing.Size(15, 23);
            this.lbl_Actionbar_Tip5.TabIndex = 11;
            this.lbl_Actionbar_Tip5.Text = "条";
            this.lbl_Actionbar_Tip5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_DataCount
            // 
            this.lbl_DataCount.Location = new System.Drawing.Point(390, 9);
            this.lbl_DataCount.Name = "lbl_DataCount";
            this.lbl_DataCount.Size = new System.Drawing.Size(50, 23);
            this.lbl_DataCount.TabIndex = 10;
            this.lbl_DataCount.Text = "0";
            this.lbl_DataCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_Actionbar_Tip4
            // 
            this.lbl_Actionbar_Tip4.Location = new System.Drawing.Point(335, 9);
            this.lbl_Actionbar_Tip4.Name = "lbl_Actionbar_Tip4";
            this.lbl_Actionbar_Tip4.Size = new System.Drawing.Size(55, 23);
            this.lbl_Actionbar_Tip4.TabIndex = 0;
            this.lbl_Actionbar_Tip4.Text = "共计数据";
            this.lbl_Actionbar_Tip4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_PageCount
            // 
            this.lbl_PageCount.Location = new System.Drawing.Point(190, 9);
            this.lbl_PageCount.Name = "lbl_PageCount";
            this.lbl_PageCount.Size = new System.Drawing.Size(45, 23);
            this.lbl_PageCount.TabIndex = 9;
            this.lbl_PageCount.Text = "0";
            this.lbl_PageCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_Actionbar_Tip2
            // 
            this.lbl_Actionbar_Tip2.Location = new System.Drawing.Point(165, 9);
            this.lbl_Actionbar_Tip2.Name = "lbl_Actionbar_Tip2";
            this.lbl_Actionbar_Tip2.Size = new System.Drawing.Size(25, 23);
            this.lbl_Actionbar_Tip2.TabIndex = 1;
            this.lbl_Actionbar_Tip2.Text = "页/";
            this.lbl_Actionbar_Tip2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_Actionbar_Tip3
            // 
            this.lbl_Actionbar_Tip3.Location = new System.Drawing.Point(235, 9);
            this.lbl_Actionbar_Tip3.Name = "lbl_Actionbar_Tip3";
            this.lbl_Actionbar_Tip3.Size = new System.Drawing.Size(15, 23);
            this.lbl_Actionbar_Tip3.TabIndex = 8;
            this.lbl_Actionbar_Tip3.Text = "页";
            this.lbl_Actionbar_Tip3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // link_FirstPage
            // 
            this.link_FirstPage.Enabled = false;
            this.link_FirstPage.Location = new System.Drawing.Point(5, 9);
            this.link_FirstPage.Name = "link_FirstPage";
            this.link_FirstPage.Size = new System.Drawing.Size(30, 23);
            this.link_FirstPage.TabIndex = 2;
            this.link_FirstPage.TabStop = true;
            this.link_FirstPage.Text = "首页";
            this.link_FirstPage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.link_FirstPage.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.link_FirstPage_LinkClicked);
            // 
            // link_NextPage
            // 
            this.link_NextPage.Enabled = false;
            this.link_NextPage.Location = new System.Drawing.Point(255, 9);
            this.link_NextPage.Name = "link_NextPage";
            this.link_NextPage.Size = new System.Drawing.Size(30, 23);
            this.link_NextPage.TabIndex = 7;
            this.link_NextPage.TabStop = true;
            this.link_NextPage.Text = "下页";
            this.link_NextPage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.link_NextPage.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.link_NextPage_LinkClicked);
            // 
            // link_PreviousPage
            // 
            this.link_PreviousPage.Enabled = false;
            this.link_PreviousPage.Location = new System.Drawing.Point(40, 9);
            this.link_PreviousPage.Name = "link_PreviousPage";
            this.link_PreviousPage.Size = new System.Drawing.Size(30, 23);
            this.link_PreviousPage.TabIndex = 3;
            this.link_PreviousPage.TabStop = true;
            this.link_PreviousPage.Text = "上页";
            this.link_PreviousPage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.link_PreviousPage.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.link_PreviousPage_LinkClicked);
            // 
            // link_LastPage
            // 
            this.link_LastPage.Enabled = false;
            this.link_LastPage.Location = new System.Drawing.Point(290, 9);
            this.link_LastPage.Name = "link_LastPage";
            this.link_LastPage.Size = new System.Drawing.Size(30, 23);
            this.link_LastPage.TabIndex = 6;
            this.link_LastPage.TabStop = true;
            this.link_LastPage.Text = "尾页";
            this.link_LastPage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.link_LastPage.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.link_LastPage_LinkClicked);
            // 
            // lbl_Actionbar_Tip1
            // 
            this.lbl_Actionbar_Tip1.Location = new System.Drawing.Point(75, 9);
            this.lbl_Actionbar_Tip1.Name = "lbl_Actionbar_Tip1";
            this.lbl_Actionbar_Tip1.Size = new System.Drawing.Size(30, 23);
            this.lbl_Actionbar_Tip1.TabIndex = 4;
            this.lbl_Actionbar_Tip1.Text = "转到";
            this.lbl_Actionbar_Tip1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txt_Page
            // 
            this.txt_Page.Location = new System.Drawing.Point(110, 9);
            this.txt_Page.Name = "txt_Page";
            this.txt_Page.ReadOnly = true;
            this.txt_Page.Size = new System.Drawing.Size(50, 21);
            this.txt_Page.TabIndex = 5;
            this.txt_Page.Text = "0";
            // 
            // panel_Right_Top
            // 
            this.panel_Right_Top.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_Right_Top.Location = new System.Drawing.Point(0, 0);
            this.panel_Right_Top.Name = "panel_Right_Top";
            this.panel_Right_Top.Size = new System.Drawing.Size(620, 6);
            this.panel_Right_Top.TabIndex = 9;
            // 
            // tip_Main
            // 
            this.tip_Main.AutomaticDelay = 50;
            // 
            // menu_Export
            // 
            this.menu_Export.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menu_Export_Phone,
            this.menu_Export_Tel,
            this.menu_Export_Mail,
            this.menu_Export_Fax,
            this.menu_Export_Custom});
            this.menu_Export.Name = "menu_Export";
            this.menu_Export.Size = new System.Drawing.Size(183, 114);
            // 
            // menu_Export_Phone
            // 
            this.menu_Export_Phone.Name = "menu_Export_Phone";
            this.menu_Export_Phone.Size = new System.Drawing.Size(182, 22);
            this.menu_Export_Phone.Text = "导出手机";
            this.menu_Export_Phone.Click += new System.EventHandler(this.menu_Export_Phone_Click);
            // 
            // menu_Export_Tel
            // 
            this.menu_Export_Tel.Name = "menu_Export_Tel";
            this.menu_Export_Tel.Size = new System.Drawing.Size(182, 22);
            this.menu_Export_Tel.Text = "导出电话";
            this.menu_Export_Tel.Click += new System.EventHandler(this.menu_Export_Tel_Click);
            // 
            // menu_Export_Mail
            // 
            this.menu_Export_Mail.Name = "menu_Export_Mail";
            this.menu_Export_Mail.Size = new System.Drawing.Size(182, 22);
            this.menu_Export_Mail.Text = "导出邮箱";
            this.menu_Export_Mail.Visible = false;
            this.menu_Export_Mail.Click += new System.EventHandler(this.menu_Export_Mail_Click);
            // 
            // menu_Export_Fax
            // 
            this.menu_Export_Fax.Name = "menu_Export_Fax";
            this.menu_Export_Fax.Size = new System.Drawing.Size(182, 22);
            this.menu_Export_Fax.Text = "导出传真";
            this.menu_Export_Fax.Click += new System.EventHandler(this.menu_Export_Fax_Click);
            // 
            // menu_Export_Custom
            // 
            this.menu_Export_Custom.Name = "menu_Export_Custom";
            this.menu_Export_Custom.Size = new System.Drawing.Size(182, 22);
            this.menu_Export_Custom.Text = "使用自定义格式导出";
            this.menu_Export_Custom.Click += new System.EventHandler(this.menu_Export_Custom_Click);
            // 
            // BottomToolStripPanel
            // 
            this.BottomToolStripPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.BottomToolStripPanel.Location = new System.Drawing.Point(0, 175);
            this.BottomToolStripPanel.Name = "BottomToolStripPanel";
            this.BottomToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.BottomToolStripPanel.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.BottomToolStripPanel.Size = new System.Drawing.Size(150, 0);
            // 
            // TopToolStripPanel
            // 
            this.TopToolStripPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopToolStripPanel.Location = new System.Drawing.Point(0, 0);
            this.TopToolStripPanel.Name = "TopToolStripPanel";
            this.TopToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.TopToolStripPanel.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.TopToolStripPanel.Size = new System.Drawing.Size(150, 25);
            // 
            // RightToolStripPanel
            // 
            this.RightToolStripPanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.RightToolStripPanel.Location = new System.Drawing.Point(150, 25);
            this.RightToolStripPanel.Name = "RightToolStripPanel";
            this.RightToolStripPanel.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.RightToolStripPanel.RowMargin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.RightToolStripPanel.Size = new System.Drawing.Size(0, 150);
            // 
            // LeftToolStripPanel
            // 
            this.LeftToolStripPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.LeftToolStripPanel.Location = new System.Drawing.Point(0, 25);
            this.LeftToolStripPanel.Name = "LeftToolStripPanel";
            this.LeftToolStripPanel.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.LeftToolStripPanel.RowMargin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.LeftToolStripPanel.Size = new System.Drawing.Size(0, 150);
            // 
            // ContentPanel
            // 
            this.ContentPanel.Size = new System.Drawing.Size(150, 150);
            // 
            // lbl_Local
            // 
            this.lbl_Local.Location = new System.Drawing.Point(2, 70);
            this.lbl_Local.Name = "lbl_Local";
            this.lbl_Local.Size = new System.Drawing.Size(55, 20);
            this.lbl_Local.TabIndex = 18;
            this.lbl_Local.Text = "所在地区";
            this.lbl_Local.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cmb_City
            // 
            this.cmb_City.DropDownHeight = 150;
            this.cmb_City.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_City.DropDownWidth = 180;
            this.cmb_City.FormattingEnabled = true;
            this.cmb_City.IntegralHeight = false;
            this.cmb_City.Location = new System.Drawing.Point(140, 70);
            this.cmb_City.Name = "cmb_City";
            this.cmb_City.Size = new System.Drawing.Size(70, 20);
            this.cmb_City.TabIndex = 3;
            // 
            // cmb_Province
            // 
            this.cmb_Province.DropDownHeight = 150;
            this.cmb_Province.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Province.DropDownWidth = 150;
            this.cmb_Province.FormattingEnabled = true;
            this.cmb_Province.IntegralHeight = false;
            this.cmb_Province.Location = new System.Drawing.Point(60, 70);
            this.cmb_Province.Name = "cmb_Province";
            this.cmb_Province.Size = new System.Drawing.Size(70, 20);
            this.cmb_Province.TabIndex = 2;
            this.cmb_Province.SelectedIndexChanged += new System.EventHandler(this.cmb_Province_SelectedIndexChanged);
            // 
            // btn_SearchSetting_StrartSearch
            // 
            this.btn_SearchSetting_StrartSearch.Location = new System.Drawing.Point(0, 97);
            this.btn_SearchSetting_StrartSearch.Name = "btn_SearchSetting_StrartSearch";
            this.btn_SearchSetting_StrartSearch.Size = new System.Drawing.Size(210, 23);
            this.btn_SearchSetting_StrartSearch.TabIndex = 4;
            this.btn_SearchSetting_StrartSearch.Text = "开　始　搜　索";
            this.btn_SearchSetting_StrartSearch.UseVisualStyleBackColor = true;
            this.btn_SearchSetting_StrartSearch.Click += new System.EventHandler(this.btn_SearchSetting_StrartSearch_Click);
            // 
            // txt_SearchSetting_Keyword
            // 
            this.txt_SearchSetting_Keyword.Location = new System.Drawing.Point(60, 40);
            this.txt_SearchSetting_Keyword.Name = "txt_SearchSetting_Keyword";
            this.txt_SearchSetting_Keyword.Size = new System.Drawing.Size(150, 21);
            this.txt_SearchSetting_Keyword.TabIndex = 1;
            this.txt_SearchSetting_Keyword.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_SearchSetting_Keyword_KeyDown);
            // 
            // lbl_SearchSetting_Keyword
            // 
            this.lbl_SearchSetting_Keyword.Location = new System.Drawing.Point(0, 40);
            this.lbl_SearchSetting_Keyword.Name = "lbl_SearchSetting_Keyword";
            this.lbl_SearchSetting_Keyword.Size = new System.Drawing.Size(55, 20);
            this.lbl_SearchSetting_Keyword.TabIndex = 12;
            this.lbl_SearchSetting_Keyword.Text = "关 键 词";
            this.lbl_SearchSetting_Keyword.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_SearchSetting_SearchField
            // 
            this.lbl_SearchSetting_SearchField.Location = new System.Drawing.Point(0, 10);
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
            this.cmb_SearchSetting_SearchField.Location = new System.Drawing.Point(60, 10);
            this.cmb_SearchSetting_SearchField.Name = "cmb_SearchSetting_SearchField";
            this.cmb_SearchSetting_SearchField.Size = new System.Drawing.Size(150, 20);
            this.cmb_SearchSetting_SearchField.TabIndex = 0;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(10, 30);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(220, 157);
            this.tabControl1.TabIndex = 14;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.lbl_Local);
            this.tabPage1.Controls.Add(this.lbl_SearchSetting_SearchField);
            this.tabPage1.Controls.Add(this.cmb_City);
            this.tabPage1.Controls.Add(this.lbl_SearchSetting_Keyword);
            this.tabPage1.Controls.Add(this.cmb_Province);
            this.tabPage1.Controls.Add(this.cmb_SearchSetting_SearchField);
            this.tabPage1.Controls.Add(this.btn_SearchSetting_StrartSearch);
            this.tabPage1.Controls.Add(this.txt_SearchSetting_Keyword);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(212, 131);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "数据采集";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.label4);
            this.tabPage2.Controls.Add(this.txtPageStop);
            this.tabPage2.Controls.Add(this.label3);
            this.tabPage2.Controls.Add(this.txtPageStart);
            this.tabPage2.Controls.Add(this.label1);
            this.tabPage2.Controls.Add(this.label2);
            this.tabPage2.Controls.Add(this.comWebName);
            this.tabPage2.Controls.Add(this.btnStaer);
            this.tabPage2.Controls.Add(this.txtWebKeyWord);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(212, 131);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "网站采集";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(3, 69);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(55, 20);
            this.label4.TabIndex = 21;
            this.label4.Text = "采集页数";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtPageStop
            // 
            this.txtPageStop.Location = new System.Drawing.Point(153, 70);
            this.txtPageStop.Name = "txtPageStop";
            this.txtPageStop.Size = new System.Drawing.Size(58, 21);
            this.txtPageStop.TabIndex = 20;
            this.txtPageStop.Text = "100";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(131, 71);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(15, 20);
            this.label3.TabIndex = 19;
            this.label3.Text = "至";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtPageStart
            // 
            this.txtPageStart.Location = new System.Drawing.Point(61, 70);
            this.txtPageStart.Name = "txtPageStart";
            this.txtPageStart.Size = new System.Drawing.Size(58, 21);
            this.txtPageStart.TabIndex = 18;
            this.txtPageStart.Text = "1";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(1, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(55, 20);
            this.label1.TabIndex = 16;
            this.label1.Text = "搜索网站";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(1, 40);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(55, 20);
            this.label2.TabIndex = 17;
            this.label2.Text = "关 键 词";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comWebName
            // 
            this.comWebName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comWebName.FormattingEnabled = true;
            this.comWebName.Location = new System.Drawing.Point(61, 10);
            this.comWebName.Name = "comWebName";
            this.comWebName.Size = new System.Drawing.Size(150, 20);
            this.comWebName.TabIndex = 13;
            // 
            // btnStaer
            // 
            this.btnStaer.Location = new System.Drawing.Point(1, 97);
            this.btnStaer.Name = "btnStaer";
            this.btnStaer.Size = new System.Drawing.Size(210, 23);
            this.btnStaer.TabIndex = 15;
            this.btnStaer.Text = "开　始　采　集";
            this.btnStaer.UseVisualStyleBackColor = true;
            this.btnStaer.Click += new System.EventHandler(this.btnStaer_Click);
            // 
            // txtWebKeyWord
            // 
            this.txtWebKeyWord.Location = new System.Drawing.Point(61, 40);
            this.txtWebKeyWord.Name = "txtWebKeyWord";
            this.txtWebKeyWord.Size = new System.Drawing.Size(150, 21);
            this.txtWebKeyWord.TabIndex = 14;
            // 
            // saveUserName
            // 
            this.saveUserName.Filter = "(纯文本文件*.txt)|*.txt";
            // 
            // MainWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(864, 582);
            this.Controls.Add(this.pic_AD);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.status_Main);
            this.Controls.Add(this.grp_FilterSetting);
            this.Controls.Add(this.web_AD);
            this.Controls.Add(this.menu_Main);
            this.Controls.Add(this.panel_Right);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MainMenuStrip = this.menu_Main;
            this.MaximizeBox = false;
            this.Name = "MainWindow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainWindow_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainWindow_FormClosed);
            this.Load += new System.EventHandler(this.MainWindow_Load);
            this.menu_Main.ResumeLayout(false);
            this.menu_Main.PerformLayout();
            this.grp_FilterSetting.ResumeLayout(false);
            this.grp_FilterSetting.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_AD)).EndInit();
            this.status_Main.ResumeLayout(false);
            this.status_Main.PerformLayout();
            this.panel_Right.ResumeLayout(false);
            this.panel_ListMain.ResumeLayout(false);
            this.P_LoadStert.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel_ActionBar.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.menu_Export.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menu_Main;
        private System.Windows.Forms.ToolStripMenuItem menu_Function;
        private System.Windows.Forms.ToolStripMenuItem menu_EditExportFormat;
        private System.Windows.Forms.ToolStripMenuItem menu_Function_Exit;
        private System.Windows.Forms.ToolStripMenuItem menu_Help;
        private System.Windows.Forms.ToolStripMenuItem menu_Help_Website;
        private System.Windows.Forms.ToolStripMenuItem menu_Help_Complaints;
        private System.Windows.Forms.ToolStripSeparator menu_Strip2;
        private System.Windows.Forms.ToolStripMenuItem menu_Help_Help;
        private System.Windows.Forms.ToolStripMenuItem menu_Top;
        private System.Windows.Forms.ToolStripMenuItem menu_Announcement;
        private System.Windows.Forms.WebBrowser web_AD;
        private System.Windows.Forms.GroupBox grp_FilterSetting;
        private System.Windows.Forms.Button btn_FilterSetting_Empty;
        private System.Windows.Forms.Button btn_FilterSetting_Remove;
        private System.Windows.Forms.Button btn_FilterSetting_Add;
        private System.Windows.Forms.ListBox lst_FilterSetting;
        private System.Windows.Forms.ComboBox cmb_FilterSetting_Logic;
        private System.Windows.Forms.ComboBox cmb_FilterSetting_Field;
        private System.Windows.Forms.Label lbl_FilterSetting_Action;
        private System.Windows.Forms.Label lbl_FilterSetting_Limited;
        private System.Windows.Forms.Label lbl_FilterSetting_Logic;
        private System.Windows.Forms.Label lbl_FilterSetting_Field;
        private System.Windows.Forms.RadioButton rdo_FilterSetting_Action_Excluding;
        private System.Windows.Forms.RadioButton rdo_FilterSetting_Action_Include;
        private System.Windows.Forms.PictureBox pic_AD;
        private System.Windows.Forms.StatusStrip status_Main;
        private System.Windows.Forms.ToolStripStatusLabel status_UserName;
        private System.Windows.Forms.ToolStripStatusLabel status_UserType;
        private System.Windows.Forms.ToolStripStatusLabel status_ExpireTime;
        private System.Windows.Forms.ToolStripStatusLabel status_Website;
        private System.Windows.Forms.ToolStripProgressBar status_QueryProgress;
        private System.Windows.Forms.ToolStripMenuItem menu_Function_CancelAutoLogin;
        private System.Windows.Forms.ToolStripSeparator menu_Strip1;
        private System.Windows.Forms.Panel panel_Right;
        private System.Windows.Forms.Panel panel_ListMain;
        private System.Windows.Forms.ListView lst_Main;
        private System.Windows.Forms.ColumnHeader columnHeader_公司名称;
        private System.Windows.Forms.ColumnHeader columnHeader_注册号;
        private System.Windows.Forms.ColumnHeader columnHeader_联系人;
        private System.Windows.Forms.ColumnHeader columnHeader_性别;
        private System.Windows.Forms.ColumnHeader columnHeader_职务;
        private System.Windows.Forms.ColumnHeader columnHeader_电话;
        private System.Windows.Forms.ColumnHeader columnHeader_传真;
        private System.Windows.Forms.ColumnHeader columnHeader_联系人手机;
        private System.Windows.Forms.ColumnHeader columnHeader_省;
        private System.Windows.Forms.ColumnHeader columnHeader_市;
        private System.Windows.Forms.ColumnHeader columnHeader_公司地址;
        private System.Windows.Forms.ColumnHeader columnHeader_邮编;
        private System.Windows.Forms.Panel panel_ActionBar;
        private System.Windows.Forms.Button btn_Export;
        private System.Windows.Forms.Label lbl_Actionbar_Tip5;
        private System.Windows.Forms.Label lbl_DataCount;
        private System.Windows.Forms.Label lbl_PageCount;
        private System.Windows.Forms.Label lbl_Actionbar_Tip3;
        private System.Windows.Forms.LinkLabel link_NextPage;
        private System.Windows.Forms.LinkLabel link_LastPage;
        private System.Windows.Forms.TextBox txt_Page;
        private System.Windows.Forms.Label lbl_Actionbar_Tip1;
        private System.Windows.Forms.LinkLabel link_PreviousPage;
        private System.Windows.Forms.LinkLabel link_FirstPage;
        private System.Windows.Forms.Label lbl_Actionbar_Tip2;
        private System.Windows.Forms.Label lbl_Actionbar_Tip4;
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
        private System.Windows.Forms.ColumnHeader columnHeader_外资;
        private System.Windows.Forms.ColumnHeader columnHeader_出口;
        private System.Windows.Forms.ToolTip tip_Main;
        private System.Windows.Forms.ContextMenuStrip menu_Export;
        private System.Windows.Forms.ToolStripMenuItem menu_Export_Phone;
        private System.Windows.Forms.ToolStripMenuItem menu_Export_Tel;
        private System.Windows.Forms.ToolStripMenuItem menu_Export_Mail;
        private System.Windows.Forms.ToolStripMenuItem menu_Export_Fax;
        private System.Windows.Forms.ToolStripMenuItem menu_Export_Custom;
        private System.Windows.Forms.Panel panel_Right_Top;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ColumnHeader columnHeader_联系人邮箱;
        private System.Windows.Forms.LinkLabel lnk_FilterSetting_Help;
        private System.Windows.Forms.ToolStripPanel BottomToolStripPanel;
        private System.Windows.Forms.ToolStripPanel TopToolStripPanel;
        private System.Windows.Forms.ToolStripPanel RightToolStripPanel;
        private System.Windows.Forms.ToolStripPanel LeftToolStripPanel;
        private System.Windows.Forms.ToolStripContentPanel ContentPanel;
        private System.Windows.Forms.Label lbl_Local;
        private System.Windows.Forms.ComboBox cmb_City;
        private System.Windows.Forms.ComboBox cmb_Province;
        private System.Windows.Forms.Button btn_SearchSetting_StrartSearch;
        private System.Windows.Forms.TextBox txt_SearchSetting_Keyword;
        private System.Windows.Forms.Label lbl_SearchSetting_Keyword;
        private System.Windows.Forms.ComboBox cmb_SearchSetting_SearchField;
        private System.Windows.Forms.Label lbl_SearchSetting_SearchField;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comWebName;
        private System.Windows.Forms.Button btnStaer;
        private System.Windows.Forms.TextBox txtWebKeyWord;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtPageStop;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtPageStart;
        private System.Windows.Forms.SaveFileDialog saveUserName;
        private System.Windows.Forms.Panel P_LoadStert;
        private System.Windows.Forms.Label lbl_Tip;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.ServiceProcess.ServiceController serviceController1;
    }
}
