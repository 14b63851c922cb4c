namespace quaravel.AppMain.MainControl
{
    partial class NewUserDataCollect
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel_Right = new System.Windows.Forms.Panel();
            this.plPlan = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnPlanAdd = new DevComponents.DotNetBar.ButtonX();
            this.tcPlan = new DevComponents.DotNetBar.TabControl();
            this.plHello = new DevComponents.DotNetBar.TabControlPanel();
            this.dgvList = new System.Windows.Forms.ListView();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader18 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader20 = new System.Windows.Forms.ColumnHeader();
            this.tabItem2 = new DevComponents.DotNetBar.TabItem(this.components);
            this.panel_ActionBar = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btn_DuplicateFilter = new System.Windows.Forms.Button();
            this.lbl_PageCount = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.btn_SetConfig = new System.Windows.Forms.Button();
            this.btn_ExportConfig = new System.Windows.Forms.Button();
            this.btn_Export = new System.Windows.Forms.Button();
            this.lbl_Actionbar_Tip4 = new System.Windows.Forms.Label();
            this.saveUserName = new System.Windows.Forms.SaveFileDialog();
            this.panel_Right.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tcPlan)).BeginInit();
            this.tcPlan.SuspendLayout();
            this.plHello.SuspendLayout();
            this.panel_ActionBar.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_Right
            // 
            this.panel_Right.Controls.Add(this.plPlan);
            this.panel_Right.Controls.Add(this.panel3);
            this.panel_Right.Controls.Add(this.tcPlan);
            this.panel_Right.Controls.Add(this.panel_ActionBar);
            this.panel_Right.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Right.Location = new System.Drawing.Point(0, 0);
            this.panel_Right.Name = "panel_Right";
            this.panel_Right.Size = new System.Drawing.Size(764, 369);
            this.panel_Right.TabIndex = 26;
            // 
            // plPlan
            // 
            this.plPlan.AutoScroll = true;
            this.plPlan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plPlan.Location = new System.Drawing.Point(0, 34);
            this.plPlan.Name = "plPlan";
            this.plPlan.Padding = new System.Windows.Forms.Padding(5);
            this.plPlan.Size = new System.Drawing.Size(200, 302);
            this.plPlan.TabIndex = 21;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.btnPlanAdd);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(200, 34);
            this.panel3.TabIndex = 20;
            // 
            // btnPlanAdd
            // 
            this.btnPlanAdd.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnPlanAdd.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnPlanAdd.Location = new System.Drawing.Point(5, 5);
            this.btnPlanAdd.Name = "btnPlanAdd";
            this.btnPlanAdd.Size = new System.Drawing.Size(187, 23);
            this.btnPlanAdd.TabIndex = 1;
            this.btnPlanAdd.Text = "新\u3000建\u3000任\u3000务";
            this.btnPlanAdd.Click += new System.EventHandler(this.btnPlanAdd_Click);
            // 
            // tcPlan
            // 
            this.tcPlan.CanReorderTabs = true;
            this.tcPlan.Controls.Add(this.plHello);
            this.tcPlan.Dock = System.Windows.Forms.DockStyle.Right;
            this.tcPlan.Location = new System.Drawing.Point(200, 0);
            this.tcPlan.Name = "tcPlan";
            this.tcPlan.SelectedTabFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.tcPlan.SelectedTabIndex = 0;
            this.tcPlan.Size = new System.Drawing.Size(564, 336);
            this.tcPlan.TabIndex = 19;
            this.tcPlan.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            this.tcPlan.Tabs.Add(this.tabItem2);
            this.tcPlan.TabsVisible = false;
            this.tcPlan.Text = "tabControl1";
            // 
            // plHello
            // 
            this.plHello.Controls.Add(this.dgvList);
            this.plHello.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plHello.Location = new System.Drawing.Point(0, 26);
            this.plHello.Name = "plHello";
            this.plHello.Padding = new System.Windows.Forms.Padding(1);
            this.plHello.Size = new System.Drawing.Size(564, 310);
            this.plHello.Style.BackColor1.Color = System.Drawing.Color.FromArgb(142, 179, 231);
            this.plHello.Style.BackColor2.Color = System.Drawing.Color.FromArgb(223, 237, 254);
            this.plHello.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.plHello.Style.BorderColor.Color = System.Drawing.Color.FromArgb(59, 97, 156);
            this.plHello.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
                | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.plHello.Style.GradientAngle = 90;
            this.plHello.TabIndex = 2;
            this.plHello.TabItem = this.tabItem2;
            // 
            // dgvList
            // 
            this.dgvList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader8,
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader18,
            this.columnHeader20});
            this.dgvList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvList.FullRowSelect = true;
            this.dgvList.GridLines = true;
            this.dgvList.Location = new System.Drawing.Point(1, 1);
            this.dgvList.MultiSelect = false;
            this.dgvList.Name = "dgvList";
            this.dgvList.Size = new System.Drawing.Size(562, 308);
            this.dgvList.TabIndex = 3;
            this.dgvList.UseCompatibleStateImageBehavior = false;
            this.dgvList.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "编号";
            this.columnHeader5.Width = 41;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "公司名";
            this.columnHeader6.Width = 145;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "联系人";
            this.columnHeader7.Width = 71;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "移动电话";
            this.columnHeader8.Width = 97;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "电话";
            this.columnHeader1.Width = 92;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "邮箱";
            this.columnHeader2.Width = 104;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "传真";
            this.columnHeader3.Width = 89;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "地址";
            this.columnHeader4.Width = 336;
            // 
            // columnHeader18
            // 
            this.columnHeader18.Text = "QQ";
            this.columnHeader18.Width = 80;
            // 
            // columnHeader20
            // 
            this.columnHeader20.Text = "邮编";
            // 
            // tabItem2
            // 
            this.tabItem2.AttachedControl = this.plHello;
            this.tabItem2.Name = "tabItem2";
            this.tabItem2.Text = "tabItem2";
            // 
            // panel_ActionBar
            // 
            this.panel_ActionBar.Controls.Add(this.groupBox1);
            this.panel_ActionBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_ActionBar.Location = new System.Drawing.Point(0, 336);
            this.panel_ActionBar.Name = "panel_ActionBar";
            this.panel_ActionBar.Size = new System.Drawing.Size(764, 33);
            this.panel_ActionBar.TabIndex = 15;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btn_DuplicateFilter);
            this.groupBox1.Controls.Add(this.lbl_PageCount);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.btn_SetConfig);
            this.groupBox1.Controls.Add(this.btn_ExportConfig);
            this.groupBox1.Controls.Add(this.btn_Export);
            this.groupBox1.Controls.Add(this.lbl_Actionbar_Tip4);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(764, 33);
            this.groupBox1.TabIndex = 13;
            this.groupBox1.TabStop = false;
            // 
            // btn_DuplicateFilter
            // 
            this.btn_DuplicateFilter.Location = new System.Drawing.Point(419, 8);
            this.btn_DuplicateFilter.Name = "btn_DuplicateFilter";
            this.btn_DuplicateFilter.Size = new System.Drawing.Size(75, 23);
            this.btn_DuplicateFilter.TabIndex = 21;
            this.btn_DuplicateFilter.Text = "过滤重复";
            this.btn_DuplicateFilter.UseVisualStyleBackColor = true;
            this.btn_DuplicateFilter.Click += new System.EventHandler(this.btn_DuplicateFilter_Click);
            // 
            // lbl_PageCount
            // 
            this.lbl_PageCount.Location = new System.Drawing.Point(66, 8);
            this.lbl_PageCount.Name = "lbl_PageCount";
            this.lbl_PageCount.Size = new System.Drawing.Size(50, 23);
            this.lbl_PageCount.TabIndex = 20;
            this.lbl_PageCount.Text = "0";
            this.lbl_PageCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_PageCount.Visible = false;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(122, 8);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(15, 23);
            this.label11.TabIndex = 19;
            this.label11.Text = "条";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label11.Visible = false;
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
            // lbl_Actionbar_Tip4
            // 
            this.lbl_Actionbar_Tip4.Location = new System.Drawing.Point(5, 8);
            this.lbl_Actionbar_Tip4.Name = "lbl_Actionbar_Tip4";
            this.lbl_Actionbar_Tip4.Size = new System.Drawing.Size(55, 23);
            this.lbl_Actionbar_Tip4.TabIndex = 0;
            this.lbl_Actionbar_Tip4.Text = "采集总数";
            this.lbl_Actionbar_Tip4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_Actionbar_Tip4.Visible = false;
            // 
            // saveUserName
            // 
            this.saveUserName.Filter = "Excel表格|*.xls|文本文档|*.txt";
            // 
            // NewUserDataCollect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel_Right);
            this.Name = "NewUserDataCollect";
            this.Size = new System.Drawing.Size(764, 369);
            this.Load += new System.EventHandler(this.NewUserDataCollect_Load);
            this.panel_Right.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tcPlan)).EndInit();
            this.tcPlan.ResumeLayout(false);
            this.plHello.ResumeLayout(false);
            this.panel_ActionBar.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel_Right;
        private System.Windows.Forms.Panel plPlan;
        private System.Windows.Forms.Panel panel3;
        private DevComponents.DotNetBar.ButtonX btnPlanAdd;
        private DevComponents.DotNetBar.TabControl tcPlan;
        private DevComponents.DotNetBar.TabControlPanel plHello;
        private DevComponents.DotNetBar.TabItem tabItem2;
        private System.Windows.Forms.Panel panel_ActionBar;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lbl_PageCount;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Button btn_SetConfig;
        private System.Windows.Forms.Button btn_Export;
        private System.Windows.Forms.Label lbl_Actionbar_Tip4;
        private System.Windows.Forms.ListView dgvList;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader18;
        private System.Windows.Forms.ColumnHeader columnHeader20;
        private System.Windows.Forms.SaveFileDialog saveUserName;
        public System.Windows.Forms.Button btn_DuplicateFilter;
        private System.Windows.Forms.Button btn_ExportConfig;
    }
}
