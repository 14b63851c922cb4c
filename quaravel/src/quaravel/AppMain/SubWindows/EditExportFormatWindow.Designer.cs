namespace quaravel.AppMain.SubWindows
{
    partial class EditExportFormatWindow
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lbl_Field = new System.Windows.Forms.Label();
            this.cmb_ExportField = new System.Windows.Forms.ComboBox();
            this.btn_Add = new System.Windows.Forms.Button();
            this.lst_ExportField = new System.Windows.Forms.ListBox();
            this.lbl_List = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.btn_Remove = new System.Windows.Forms.Button();
            this.btn_Empty = new System.Windows.Forms.Button();
            this.txt_SplitString = new System.Windows.Forms.TextBox();
            this.btn_Accept = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbl_Field
            // 
            this.lbl_Field.Location = new System.Drawing.Point(10, 10);
            this.lbl_Field.Name = "lbl_Field";
            this.lbl_Field.Size = new System.Drawing.Size(45, 20);
            this.lbl_Field.TabIndex = 0;
            this.lbl_Field.Text = "字　段";
            this.lbl_Field.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmb_ExportField
            // 
            this.cmb_ExportField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_ExportField.FormattingEnabled = true;
            this.cmb_ExportField.Location = new System.Drawing.Point(55, 10);
            this.cmb_ExportField.Name = "cmb_ExportField";
            this.cmb_ExportField.Size = new System.Drawing.Size(115, 20);
            this.cmb_ExportField.TabIndex = 1;
            // 
            // btn_Add
            // 
            this.btn_Add.Location = new System.Drawing.Point(180, 9);
            this.btn_Add.Name = "btn_Add";
            this.btn_Add.Size = new System.Drawing.Size(40, 22);
            this.btn_Add.TabIndex = 2;
            this.btn_Add.Text = "添加";
            this.btn_Add.UseVisualStyleBackColor = true;
            this.btn_Add.Click += new System.EventHandler(this.btn_Add_Click);
            // 
            // lst_ExportField
            // 
            this.lst_ExportField.AllowDrop = true;
            this.lst_ExportField.FormattingEnabled = true;
            this.lst_ExportField.ItemHeight = 12;
            this.lst_ExportField.Location = new System.Drawing.Point(10, 70);
            this.lst_ExportField.Name = "lst_ExportField";
            this.lst_ExportField.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lst_ExportField.Size = new System.Drawing.Size(210, 160);
            this.lst_ExportField.TabIndex = 3;
            this.lst_ExportField.DragDrop += new System.Windows.Forms.DragEventHandler(this.lst_ExportField_DragDrop);
            this.lst_ExportField.DragEnter += new System.Windows.Forms.DragEventHandler(this.lst_ExportField_DragEnter);
            this.lst_ExportField.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lst_ExportField_MouseMove);
            // 
            // lbl_List
            // 
            this.lbl_List.Location = new System.Drawing.Point(10, 40);
            this.lbl_List.Name = "lbl_List";
            this.lbl_List.Size = new System.Drawing.Size(120, 20);
            this.lbl_List.TabIndex = 4;
            this.lbl_List.Text = "列表（拖动可排序）";
            this.lbl_List.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(10, 240);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(45, 20);
            this.label3.TabIndex = 5;
            this.label3.Text = "分隔符";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btn_Remove
            // 
            this.btn_Remove.Location = new System.Drawing.Point(130, 39);
            this.btn_Remove.Name = "btn_Remove";
            this.btn_Remove.Size = new System.Drawing.Size(40, 22);
            this.btn_Remove.TabIndex = 6;
            this.btn_Remove.Text = "删除";
            this.btn_Remove.UseVisualStyleBackColor = true;
            this.btn_Remove.Click += new System.EventHandler(this.btn_Remove_Click);
            // 
            // btn_Empty
            // 
            this.btn_Empty.Location = new System.Drawing.Point(180, 39);
            this.btn_Empty.Name = "btn_Empty";
            this.btn_Empty.Size = new System.Drawing.Size(40, 22);
            this.btn_Empty.TabIndex = 7;
            this.btn_Empty.Text = "清空";
            this.btn_Empty.UseVisualStyleBackColor = true;
            this.btn_Empty.Click += new System.EventHandler(this.btn_Empty_Click);
            // 
            // txt_SplitString
            // 
            this.txt_SplitString.Location = new System.Drawing.Point(55, 240);
            this.txt_SplitString.Name = "txt_SplitString";
            this.txt_SplitString.Size = new System.Drawing.Size(65, 21);
            this.txt_SplitString.TabIndex = 8;
            // 
            // btn_Accept
            // 
            this.btn_Accept.Location = new System.Drawing.Point(180, 239);
            this.btn_Accept.Name = "btn_Accept";
            this.btn_Accept.Size = new System.Drawing.Size(40, 22);
            this.btn_Accept.TabIndex = 10;
            this.btn_Accept.Text = "确定";
            this.btn_Accept.UseVisualStyleBackColor = true;
            this.btn_Accept.Click += new System.EventHandler(this.btn_Accept_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Cancel.Location = new System.Drawing.Point(130, 239);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(40, 22);
            this.btn_Cancel.TabIndex = 9;
            this.btn_Cancel.Text = "取消";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            // 
            // EditExportFormatWindow
            // 
            this.AcceptButton = this.btn_Accept;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_Cancel;
            this.ClientSize = new System.Drawing.Size(229, 272);
            this.Controls.Add(this.btn_Accept);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.txt_SplitString);
            this.Controls.Add(this.btn_Empty);
            this.Controls.Add(this.btn_Remove);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lbl_List);
            this.Controls.Add(this.lst_ExportField);
            this.Controls.Add(this.btn_Add);
            this.Controls.Add(this.cmb_ExportField);
            this.Controls.Add(this.lbl_Field);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditExportFormatWindow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "编辑自定义导出格式";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lbl_Field;
        private System.Windows.Forms.ComboBox cmb_ExportField;
        private System.Windows.Forms.Button btn_Add;
        private System.Windows.Forms.ListBox lst_ExportField;
        private System.Windows.Forms.Label lbl_List;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btn_Remove;
        private System.Windows.Forms.Button btn_Empty;
        private System.Windows.Forms.TextBox txt_SplitString;
        private System.Windows.Forms.Button btn_Accept;
        private System.Windows.Forms.Button btn_Cancel;
    }
}
