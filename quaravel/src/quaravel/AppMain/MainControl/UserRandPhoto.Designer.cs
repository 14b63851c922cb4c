namespace quaravel.AppMain.MainControl
{
    partial class UserRandPhoto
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
            this.panel_ActionBar = new System.Windows.Forms.Panel();
            this.lbl_Province = new System.Windows.Forms.Label();
            this.cmb_Province = new System.Windows.Forms.ComboBox();
            this.lbl_City = new System.Windows.Forms.Label();
            this.cmb_City = new System.Windows.Forms.ComboBox();
            this.lbl_Telecom = new System.Windows.Forms.Label();
            this.cmb_Telecom = new System.Windows.Forms.ComboBox();
            this.lbl_Count = new System.Windows.Forms.Label();
            this.num_Count = new System.Windows.Forms.NumericUpDown();
            this.btn_Create = new System.Windows.Forms.Button();
            this.btn_Export = new System.Windows.Forms.Button();
            this.lbl_DataCount = new System.Windows.Forms.Label();
            this.lst_Main = new System.Windows.Forms.ListView();
            this.columnHeader_号码 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_省份 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_城市 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_运营商 = new System.Windows.Forms.ColumnHeader();
            this.saveUserName = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.num_Count)).BeginInit();
            this.panel_ActionBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_ActionBar
            // 
            this.panel_ActionBar.Controls.Add(this.lbl_Province);
            this.panel_ActionBar.Controls.Add(this.cmb_Province);
            this.panel_ActionBar.Controls.Add(this.lbl_City);
            this.panel_ActionBar.Controls.Add(this.cmb_City);
            this.panel_ActionBar.Controls.Add(this.lbl_Telecom);
            this.panel_ActionBar.Controls.Add(this.cmb_Telecom);
            this.panel_ActionBar.Controls.Add(this.lbl_Count);
            this.panel_ActionBar.Controls.Add(this.num_Count);
            this.panel_ActionBar.Controls.Add(this.btn_Create);
            this.panel_ActionBar.Controls.Add(this.btn_Export);
            this.panel_ActionBar.Controls.Add(this.lbl_DataCount);
            this.panel_ActionBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_ActionBar.Name = "panel_ActionBar";
            this.panel_ActionBar.Size = new System.Drawing.Size(760, 40);
            // 
            // lbl_Province
            // 
            this.lbl_Province.AutoSize = true;
            this.lbl_Province.Location = new System.Drawing.Point(8, 13);
            this.lbl_Province.Text = "省份:";
            // 
            // cmb_Province
            // 
            this.cmb_Province.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Province.Location = new System.Drawing.Point(48, 9);
            this.cmb_Province.Name = "cmb_Province";
            this.cmb_Province.Size = new System.Drawing.Size(80, 20);
            this.cmb_Province.SelectedIndexChanged += new System.EventHandler(this.cmb_Province_SelectedIndexChanged);
            // 
            // lbl_City
            // 
            this.lbl_City.AutoSize = true;
            this.lbl_City.Location = new System.Drawing.Point(136, 13);
            this.lbl_City.Text = "城市:";
            // 
            // cmb_City
            // 
            this.cmb_City.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_City.Location = new System.Drawing.Point(176, 9);
            this.cmb_City.Name = "cmb_City";
            this.cmb_City.Size = new System.Drawing.Size(80, 20);
            // 
            // lbl_Telecom
            // 
            this.lbl_Telecom.AutoSize = true;
            this.lbl_Telecom.Location = new System.Drawing.Point(264, 13);
            this.lbl_Telecom.Text = "运营商:";
            // 
            // cmb_Telecom
            // 
            this.cmb_Telecom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Telecom.Location = new System.Drawing.Point(316, 9);
            this.cmb_Telecom.Name = "cmb_Telecom";
            this.cmb_Telecom.Size = new System.Drawing.Size(64, 20);
            // 
            // lbl_Count
            // 
            this.lbl_Count.AutoSize = true;
            this.lbl_Count.Location = new System.Drawing.Point(388, 13);
            this.lbl_Count.Text = "数量:";
            // 
            // num_Count
            // 
            this.num_Count.Location = new System.Drawing.Point(428, 9);
            this.num_Count.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.num_Count.Name = "num_Count";
            this.num_Count.Size = new System.Drawing.Size(64, 21);
            this.num_Count.Value = new decimal(new int[] { 100, 0, 0, 0 });
            // 
            // btn_Create
            // 
            this.btn_Create.Location = new System.Drawing.Point(500, 8);
            this.btn_Create.Name = "btn_Create";
            this.btn_Create.Size = new System.Drawing.Size(75, 23);
            this.btn_Create.Text = "生成";
            this.btn_Create.UseVisualStyleBackColor = true;
            this.btn_Create.Click += new System.EventHandler(this.btn_Create_Click);
            // 
            // btn_Export
            // 
            this.btn_Export.Location = new System.Drawing.Point(581, 8);
            this.btn_Export.Name = "btn_Export";
            this.btn_Export.Size = new System.Drawing.Size(75, 23);
            this.btn_Export.Text = "导出";
            this.btn_Export.UseVisualStyleBackColor = true;
            this.btn_Export.Click += new System.EventHandler(this.btn_Export_Click);
            // 
            // lbl_DataCount
            // 
            this.lbl_DataCount.AutoSize = true;
            this.lbl_DataCount.Location = new System.Drawing.Point(664, 13);
            this.lbl_DataCount.Name = "lbl_DataCount";
            this.lbl_DataCount.Text = "共0个号码";
            // 
            // lst_Main
            // 
            this.lst_Main.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader_号码,
            this.columnHeader_省份,
            this.columnHeader_城市,
            this.columnHeader_运营商});
            this.lst_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lst_Main.FullRowSelect = true;
            this.lst_Main.GridLines = true;
            this.lst_Main.Name = "lst_Main";
            this.lst_Main.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader_号码
            // 
            this.columnHeader_号码.Text = "号码";
            this.columnHeader_号码.Width = 120;
            // 
            // columnHeader_省份
            // 
            this.columnHeader_省份.Text = "省份";
            this.columnHeader_省份.Width = 80;
            // 
            // columnHeader_城市
            // 
            this.columnHeader_城市.Text = "城市";
            this.columnHeader_城市.Width = 80;
            // 
            // columnHeader_运营商
            // 
            this.columnHeader_运营商.Text = "运营商";
            this.columnHeader_运营商.Width = 80;
            // 
            // saveUserName
            // 
            this.saveUserName.Filter = "*.txt|*.txt";
            // 
            // UserRandPhoto
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lst_Main);
            this.Controls.Add(this.panel_ActionBar);
            this.Name = "UserRandPhoto";
            this.Size = new System.Drawing.Size(760, 440);
            ((System.ComponentModel.ISupportInitialize)(this.num_Count)).EndInit();
            this.panel_ActionBar.ResumeLayout(false);
            this.panel_ActionBar.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panel_ActionBar;
        private System.Windows.Forms.Label lbl_Province;
        private System.Windows.Forms.ComboBox cmb_Province;
        private System.Windows.Forms.Label lbl_City;
        private System.Windows.Forms.ComboBox cmb_City;
        private System.Windows.Forms.Label lbl_Telecom;
        private System.Windows.Forms.ComboBox cmb_Telecom;
        private System.Windows.Forms.Label lbl_Count;
        private System.Windows.Forms.NumericUpDown num_Count;
        private System.Windows.Forms.Button btn_Create;
        private System.Windows.Forms.Button btn_Export;
        private System.Windows.Forms.Label lbl_DataCount;
        private System.Windows.Forms.ListView lst_Main;
        private System.Windows.Forms.ColumnHeader columnHeader_号码;
        private System.Windows.Forms.ColumnHeader columnHeader_省份;
        private System.Windows.Forms.ColumnHeader columnHeader_城市;
        private System.Windows.Forms.ColumnHeader columnHeader_运营商;
        private System.Windows.Forms.SaveFileDialog saveUserName;
    }
}
