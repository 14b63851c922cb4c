using System;
using System.Drawing;
using System.Windows.Forms;
using MailSend.Spider.Core.Worker.EngineSpider;
using quaravel.AppObject;

namespace quaravel.AppMain.SubWindows
{
    /// <summary>
    /// 网络爬虫的采集条件设置：只采集本站网页、不采集的网址；保存后下次开始采集时生效
    /// </summary>
    public class ConfigEdit : Form
    {
        private CheckBox chk_SameSite;
        private Label lbl_Filter;
        private TextBox txt_Filter;
        private Button btn_Accept;
        private Button btn_Cancel;
        private TSpiderConfig etConfig;

        public ConfigEdit()
        {
            Icon = Variable.AppIcon;
            InitializeComponent();
            etConfig = TSpiderConfig.Load();
            chk_SameSite.Checked = etConfig.SameSite;
            txt_Filter.Lines = etConfig.FilterUrl.ToArray();
        }

        private void btn_Accept_Click(object sender, EventArgs e)
        {
            etConfig.SameSite = chk_SameSite.Checked;
            etConfig.FilterUrl.Clear();
            foreach (string sLine in txt_Filter.Lines)
            {
                if (sLine.Trim() != "")
                    etConfig.FilterUrl.Add(sLine.Trim());
            }
            if (!etConfig.Save())
            {
                MessageBox.Show("保存设置失败!");
                return;
            }
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            chk_SameSite = new CheckBox();
            lbl_Filter = new Label();
            txt_Filter = new TextBox();
            btn_Accept = new Button();
            btn_Cancel = new Button();
            SuspendLayout();
            // chk_SameSite
            chk_SameSite.AutoSize = true;
            chk_SameSite.Location = new Point(10, 10);
            chk_SameSite.Name = "chk_SameSite";
            chk_SameSite.TabIndex = 0;
            chk_SameSite.Text = "只采集本站网页（深度大于1时不进入其他网站）";
            // lbl_Filter
            lbl_Filter.Location = new Point(10, 35);
            lbl_Filter.Name = "lbl_Filter";
            lbl_Filter.Size = new Size(300, 20);
            lbl_Filter.TabIndex = 1;
            lbl_Filter.Text = "网址含以下文字时不采集（每行一个）：";
            lbl_Filter.TextAlign = ContentAlignment.MiddleLeft;
            // txt_Filter
            txt_Filter.Location = new Point(10, 58);
            txt_Filter.Multiline = true;
            txt_Filter.Name = "txt_Filter";
            txt_Filter.ScrollBars = ScrollBars.Vertical;
            txt_Filter.Size = new Size(300, 150);
            txt_Filter.TabIndex = 2;
            // btn_Accept
            btn_Accept.Location = new Point(154, 218);
            btn_Accept.Name = "btn_Accept";
            btn_Accept.Size = new Size(75, 23);
            btn_Accept.TabIndex = 3;
            btn_Accept.Text = "保存";
            btn_Accept.UseVisualStyleBackColor = true;
            btn_Accept.Click += new EventHandler(btn_Accept_Click);
            // btn_Cancel
            btn_Cancel.DialogResult = DialogResult.Cancel;
            btn_Cancel.Location = new Point(235, 218);
            btn_Cancel.Name = "btn_Cancel";
            btn_Cancel.Size = new Size(75, 23);
            btn_Cancel.TabIndex = 4;
            btn_Cancel.Text = "取消";
            btn_Cancel.UseVisualStyleBackColor = true;
            // ConfigEdit
            AcceptButton = btn_Accept;
            CancelButton = btn_Cancel;
            ClientSize = new Size(320, 251);
            Controls.Add(chk_SameSite);
            Controls.Add(lbl_Filter);
            Controls.Add(txt_Filter);
            Controls.Add(btn_Accept);
            Controls.Add(btn_Cancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ConfigEdit";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "采集条件设置";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
