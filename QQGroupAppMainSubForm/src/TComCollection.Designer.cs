namespace QQGroup.AppMain.SubForm
{
    partial class TComCollection
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.ListViewGroup listViewGroup1 = new System.Windows.Forms.ListViewGroup("ListViewGroup", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup2 = new System.Windows.Forms.ListViewGroup("ListViewGroup", System.Windows.Forms.HorizontalAlignment.Left);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TComCollection));
            this.lv_Account = new System.Windows.Forms.ListView();
            this.colId = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colUserName = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colPassword = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colStater = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripbtnAdd = new System.Windows.Forms.ToolStripButton();
            this.toolStripbtnUpdate = new System.Windows.Forms.ToolStripButton();
            this.toolStripbtnDel = new System.Windows.Forms.ToolStripButton();
            this.toolStripbtnImport = new System.Windows.Forms.ToolStripButton();
            this.toolStripbtnExport = new System.Windows.Forms.ToolStripButton();
            this.saveUserName = new System.Windows.Forms.SaveFileDialog();
            this.openUserName = new System.Windows.Forms.OpenFileDialog();
            this.btnClear = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lv_Account
            // 
            this.lv_Account.Alignment = System.Windows.Forms.ListViewAlignment.Left;
            this.lv_Account.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colId,
            this.colUserName,
            this.colPassword,
            this.colStater});
            this.lv_Account.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_Account.FullRowSelect = true;
            this.lv_Account.GridLines = true;
            listViewGroup1.Header = "ListViewGroup";
            listViewGroup1.Name = "listViewGroup1";
            listViewGroup2.Header = "ListViewGroup";
            listViewGroup2.Name = "listViewGroup2";
            this.lv_Account.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
            listViewGroup1,
            listViewGroup2});
            this.lv_Account.Location = new System.Drawing.Point(0, 25);
            this.lv_Account.Name = "lv_Account";
            this.lv_Account.Size = new System.Drawing.Size(379, 313);
            this.lv_Account.TabIndex = 14;
            this.lv_Account.UseCompatibleStateImageBehavior = false;
            this.lv_Account.View = System.Windows.Forms.View.Details;
            // 
            // colId
            // 
            this.colId.Text = "编号";
            this.colId.Width = 40;
            // 
            // colUserName
            // 
            this.colUserName.Text = "帐号(QQ帐号)";
            this.colUserName.Width = 124;
            // 
            // colPassword
            // 
            this.colPassword.Text = "密码(QQ密码)";
            this.colPassword.Width = 132;
            // 
            // colStater
            // 
            this.colStater.Text = "QQ状态";
            this.colStater.Width = 79;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripbtnAdd,
            this.toolStripbtnUpdate,
            this.toolStripbtnDel,
            this.toolStripbtnImport,
            this.toolStripbtnExport,
            this.btnClear});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(379, 25);
            this.toolStrip1.TabIndex = 13;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripbtnAdd
            // 
            this.toolStripbtnAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripbtnAdd.Image = ((System.Drawing.Image)(resources.GetObject("toolStripbtnAdd.Image")));
            this.toolStripbtnAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripbtnAdd.Name = "toolStripbtnAdd";
            this.toolStripbtnAdd.Size = new System.Drawing.Size(59, 22);
            this.toolStripbtnAdd.Text = "添加帐号";
            this.toolStripbtnAdd.Click += new System.EventHandler(this.toolStripbtnAdd_Click);
            // 
            // toolStripbtnUpdate
            // 
            this.toolStripbtnUpdate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripbtnUpdate.Image = ((System.Drawing.Image)(resources.GetObject("toolStripbtnUpdate.Image")));
            this.toolStripbtnUpdate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripbtnUpdate.Name = "toolStripbtnUpdate";
            this.toolStripbtnUpdate.Size = new System.Drawing.Size(59, 22);
            this.toolStripbtnUpdate.Text = "修改帐号";
            this.toolStripbtnUpdate.Click += new System.EventHandler(this.toolStripbtnUpdate_Click);
            // 
            // toolStripbtnDel
            // 
            this.toolStripbtnDel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripbtnDel.Image = ((System.Drawing.Image)(resources.GetObject("toolStripbtnDel.Image")));
            this.toolStripbtnDel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripbtnDel.Name = "toolStripbtnDel";
            this.toolStripbtnDel.Size = new System.Drawing.Size(59, 22);
            this.toolStripbtnDel.Text = "删除帐号";
            this.toolStripbtnDel.Click += new System.EventHandler(this.toolStripbtnDel_Click);
            // 
            // toolStripbtnImport
            // 
            this.toolStripbtnImport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripbtnImport.Image = ((System.Drawing.Image)(resources.GetObject("toolStripbtnImport.Image")));
            this.toolStripbtnImport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripbtnImport.Name = "toolStripbtnImport";
            this.toolStripbtnImport.Size = new System.Drawing.Size(59, 22);
            this.toolStripbtnImport.Text = "导入帐号";
            this.toolStripbtnImport.Click += new System.EventHandler(this.toolStripbtnImport_Click);
            // 
            // toolStripbtnExport
            // 
            this.toolStripbtnExport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripbtnExport.Image = ((System.Drawing.Image)(resources.GetObject("toolStripbtnExport.Image")));
            this.toolStripbtnExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripbtnExport.Name = "toolStripbtnExport";
            this.toolStripbtnExport.Size = new System.Drawing.Size(59, 22);
            this.toolStripbtnExport.Text = "导出帐号";
            this.toolStripbtnExport.Click += new System.EventHandler(this.toolStripbtnExport_Click);
            // 
            // saveUserName
            // 
            this.saveUserName.Filter = "(纯文本文件*.txt)|*.txt";
            // 
            // btnClear
            // 
            this.btnClear.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnClear.Image = ((System.Drawing.Image)(resources.GetObject("btnClear.Image")));
            this.btnClear.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(59, 19);
            this.btnClear.Text = "清空账号";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // TComCollection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(379, 338);
            this.Controls.Add(this.lv_Account);
            this.Controls.Add(this.toolStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "TComCollection";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "登陆账号设置";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ListView lv_Account;
        private System.Windows.Forms.ColumnHeader colId;
        private System.Windows.Forms.ColumnHeader colUserName;
        private System.Windows.Forms.ColumnHeader colPassword;
        private System.Windows.Forms.ColumnHeader colStater;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripbtnAdd;
        private System.Windows.Forms.ToolStripButton toolStripbtnUpdate;
        private System.Windows.Forms.ToolStripButton toolStripbtnDel;
        private System.Windows.Forms.ToolStripButton toolStripbtnImport;
        private System.Windows.Forms.ToolStripButton toolStripbtnExport;
        private System.Windows.Forms.SaveFileDialog saveUserName;
        private System.Windows.Forms.OpenFileDialog openUserName;
        private System.Windows.Forms.ToolStripButton btnClear;
    }
}
