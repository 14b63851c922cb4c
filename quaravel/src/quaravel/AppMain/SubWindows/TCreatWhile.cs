using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using MailSend.Spider.Core.Worker.EngineSpider;
using quaravel.AppObject;

namespace quaravel.AppMain.SubWindows
{
    /// <summary>
    /// 自定义采集条件编辑：一个正则表达式，勾选“自定义采集”时网页中匹配的文字写入自定义采集一列
    /// </summary>
    public class TCreatWhile : Form
    {
        private Label lbl_Creat;
        private TextBox txt_Creat;
        private Button btn_Accept;
        private Button btn_Cancel;
        private TSpiderConfig etConfig;

        public TCreatWhile()
        {
            Icon = Variable.AppIcon;
            InitializeComponent();
            etConfig = TSpiderConfig.Load();
            txt_Creat.Text = etConfig.CreatRegex;
        }

        private void btn_Accept_Click(object sender, EventArgs e)
        {
            try
            {
                new Regex(txt_Creat.Text.Trim());
            }
            catch (ArgumentException ex)
            {
                MessageBox.Show("采集条件有误：" + ex.Message);
                return;
            }
            etConfig.CreatRegex = txt_Creat.Text.Trim();
            if (!etConfig.Save())
            {
                MessageBox.Show("保存设置失败!");
                return;
            }
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            lbl_Creat = new Label();
            txt_Creat = new TextBox();
            btn_Accept = new Button();
            btn_Cancel = new Button();
            SuspendLayout();
            // lbl_Creat
            lbl_Creat.Location = new Point(10, 10);
            lbl_Creat.Name = "lbl_Creat";
            lbl_Creat.Size = new Size(360, 36);
            lbl_Creat.TabIndex = 0;
            lbl_Creat.Text = "自定义采集条件（正则表达式，有分组时采集第一个分组）\n例如：传真[:：]\\s*([\\d-]+)";
            // txt_Creat
            txt_Creat.Location = new Point(10, 50);
            txt_Creat.Name = "txt_Creat";
            txt_Creat.Size = new Size(360, 21);
            txt_Creat.TabIndex = 1;
            // btn_Accept
            btn_Accept.Location = new Point(214, 82);
            btn_Accept.Name = "btn_Accept";
            btn_Accept.Size = new Size(75, 23);
            btn_Accept.TabIndex = 2;
            btn_Accept.Text = "保存";
            btn_Accept.UseVisualStyleBackColor = true;
            btn_Accept.Click += new EventHandler(btn_Accept_Click);
            // btn_Cancel
            btn_Cancel.DialogResult = DialogResult.Cancel;
            btn_Cancel.Location = new Point(295, 82);
            btn_Cancel.Name = "btn_Cancel";
            btn_Cancel.Size = new Size(75, 23);
            btn_Cancel.TabIndex = 3;
            btn_Cancel.Text = "取消";
            btn_Cancel.UseVisualStyleBackColor = true;
            // TCreatWhile
            AcceptButton = btn_Accept;
            CancelButton = btn_Cancel;
            ClientSize = new Size(380, 115);
            Controls.Add(lbl_Creat);
            Controls.Add(txt_Creat);
            Controls.Add(btn_Accept);
            Controls.Add(btn_Cancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "TCreatWhile";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "自定义采集";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
