namespace quaravel.AppMain.MainControl
{
    partial class UserDataMap
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lbl_Actionbar_Tip5 = new System.Windows.Forms.Label();
            this.lbl_Actionbar_Tip4 = new System.Windows.Forms.Label();
            this.lbl_DataCount = new System.Windows.Forms.Label();
            lbl_StaticDataCount = this.lbl_DataCount;
            this.Pl_Data = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btn_ShowMap = new System.Windows.Forms.Button();
            this.btn_DuplicateFilter = new System.Windows.Forms.Button();
            this.btn_SetConfig = new System.Windows.Forms.Button();
            this.btn_ExportConfig = new System.Windows.Forms.Button();
            this.btn_Export = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lst_Main = new System.Windows.Forms.ListView();
            lst_StaticMain = this.lst_Main;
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
            this.saveUserName = new System.Windows.Forms.SaveFileDialog();
            this.Pl_Data.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.StripMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbl_Actionbar_Tip5
            // 
            this.lbl_Actionbar_Tip5.Location = new System.Drawing.Point(142, 9);
            this.lbl_Actionbar_Tip5.Name = "lbl_Actionbar_Tip5";
            this.lbl_Actionbar_Tip5.Size = new System.Drawing.Size(15, 23);
            this.lbl_Actionbar_Tip5.TabIndex = 11;
            this.lbl_Actionbar_Tip5.Text = "条";
            this.lbl_Actionbar_Tip5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_Actionbar_Tip4
            // 
            this.lbl_Actionbar_Tip4.Location = new System.Drawing.Point(6, 8);
            this.lbl_Actionbar_Tip4.Name = "lbl_Actionbar_Tip4";
            this.lbl_Actionbar_Tip4.Size = new System.Drawing.Size(55, 23);
            this.lbl_Actionbar_Tip4.TabIndex = 0;
            this.lbl_Actionbar_Tip4.Text = "共有数据";
            this.lbl_Actionbar_Tip4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_DataCount
            // 
            this.lbl_DataCount.Location = new System.Drawing.Point(67, 9);
            this.lbl_DataCount.Name = "lbl_DataCount";
            this.lbl_DataCount.Size = new System.Drawing.Size(69, 23);
            this.lbl_DataCount.TabIndex = 10;
            this.lbl_DataCount.Text = "0";
            this.lbl_DataCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Pl_Data
            // 
            this.Pl_Data.Controls.Add(this.groupBox1);
            this.Pl_Data.Controls.Add(this.panel2);
            this.Pl_Data.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Pl_Data.Location = new System.Drawing.Point(0, 0);
            this.Pl_Data.Name = "Pl_Data";
            this.Pl_Data.Size = new System.Drawing.Size(764, 369);
            this.Pl_Data.TabIndex = 7;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btn_ShowMap);
            this.groupBox1.Controls.Add(this.btn_DuplicateFilter);
            this.groupBox1.Controls.Add(this.btn_SetConfig);
            this.groupBox1.Controls.Add(this.btn_ExportConfig);
            this.groupBox1.Controls.Add(this.btn_Export);
            this.groupBox1.Controls.Add(this.lbl_Actionbar_Tip5);
            this.groupBox1.Controls.Add(this.lbl_Actionbar_Tip4);
            this.groupBox1.Controls.Add(this.lbl_DataCount);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 319);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(764, 50);
            this.groupBox1.TabIndex = 22;
            this.groupBox1.TabStop = false;
            // 
            // btn_ShowMap
            // 
            this.btn_ShowMap.Location = new System.Drawing.Point(338, 8);
            this.btn_ShowMap.Name = "btn_ShowMap";
            this.btn_ShowMap.Size = new System.Drawing.Size(75, 23);
            this.btn_ShowMap.TabIndex = 18;
            this.btn_ShowMap.Text = "显示地图";
            this.btn_ShowMap.UseVisualStyleBackColor = true;
            this.btn_ShowMap.Click += new System.EventHandler(this.btn_ShowMap_Click);
            // 
            // btn_DuplicateFilter
            // 
            this.btn_DuplicateFilter.Location = new System.Drawing.Point(419, 8);
            this.btn_DuplicateFilter.Name = "btn_DuplicateFilter";
            this.btn_DuplicateFilter.Size = new System.Drawing.Size(75, 23);
            this.btn_DuplicateFilter.TabIndex = 17;
            this.btn_DuplicateFilter.Text = "过滤重复";
            this.btn_DuplicateFilter.UseVisualStyleBackColor = true;
            this.btn_DuplicateFilter.Click += new System.EventHandler(this.btn_DuplicateFilter_Click);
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
            // panel2
            // 
            this.panel2.Controls.Add(this.lst_Main);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(764, 319);
            this.panel2.TabIndex = 21;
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
            this.lst_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lst_Main.FullRowSelect = true;
            this.lst_Main.GridLines = true;
            this.lst_Main.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lst_Main.HideSelection = false;
            this.lst_Main.Location = new System.Drawing.Point(0, 0);
            this.lst_Main.Name = "lst_Main";
            this.lst_Main.Size = new System.Drawing.Size(764, 319);
            this.lst_Main.TabIndex = 20;
            this.lst_Main.Tag = "9999";
            this.lst_Main.UseCompatibleStateImageBehavior = false;
            this.lst_Main.View = System.Windows.Forms.View.Details;
            this.lst_Main.VirtualMode = true;
            this.lst_Main.RetrieveVirtualItem += new System.Windows.Forms.RetrieveVirtualItemEventHandler(this.lst_Main_RetrieveVirtualItem);
            // 
            // columnHeader_公司名称
            // 
            this.columnHeader_公司名称.Text = "公司名称";
            this.columnHeader_公司名称.Width = 150;
            // 
            // columnHeader_联系人
            // 
            this.columnHeader_联系人.Text = "联系人";
            this.columnHeader_联系人.Width = 71;
            // 
            // columnHeader_职务
            // 
            this.columnHeader_职务.Text = "职务";
            this.columnHeader_职务.Width = 52;
            // 
            // columnHeader_性别
            // 
            this.columnHeader_性别.Text = "性别";
            this.columnHeader_性别.Width = 42;
            // 
            // columnHeader_联系人手机
            // 
            this.columnHeader_联系人手机.Text = "联系人手机";
            this.columnHeader_联系人手机.Width = 110;
            // 
            // columnHeader_联系人邮箱
            // 
            this.columnHeader_联系人邮箱.Text = "联系人邮箱";
            this.columnHeader_联系人邮箱.Width = 101;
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
            // saveUserName
            // 
            this.saveUserName.Filter = "Excel表格|*.xls|文本文档|*.txt";
            // 
            // UserDataMap
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Pl_Data);
            this.Name = "UserDataMap";
            this.Size = new System.Drawing.Size(764, 369);
            this.Load += new System.EventHandler(this.UserDataMap_Load);
            this.Pl_Data.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.StripMenu.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel Pl_Data;
        private System.Windows.Forms.Label lbl_Actionbar_Tip5;
        private System.Windows.Forms.Label lbl_Actionbar_Tip4;
        private System.Windows.Forms.GroupBox groupBox1;
        public System.Windows.Forms.Button btn_DuplicateFilter;
        private System.Windows.Forms.Button btn_SetConfig;
        public System.Windows.Forms.Button btn_ExportConfig;
        private System.Windows.Forms.Button btn_Export;
        private System.Windows.Forms.Panel panel2;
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
        public System.Windows.Forms.Button btn_ShowMap;
        private System.Windows.Forms.SaveFileDialog saveUserName;
        private System.Windows.Forms.ContextMenuStrip StripMenu;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuDel;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuClear;
        private System.Windows.Forms.ListView lst_Main;
        private System.Windows.Forms.Label lbl_DataCount;
    }
}
