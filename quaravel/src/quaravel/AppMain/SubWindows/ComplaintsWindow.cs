using System;
using System.Drawing;
using System.Windows.Forms;
using quaravel.AppObject;
using quaravel.PublicLib;

namespace quaravel.AppMain.SubWindows
{
    /// <summary>
    /// 投诉建议：把用户填写的内容和联系方式提交到用户中心
    /// </summary>
    public class ComplaintsWindow : Form
    {
        private Label lbl_Contact;
        private TextBox txt_Contact;
        private Label lbl_Content;
        private TextBox txt_Content;
        private Button btn_Send;
        private Button btn_Cancel;

        public ComplaintsWindow()
        {
            Icon = Variable.AppIcon;
            Text = "投诉建议";
            ClientSize = new Size(400, 270);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;

            lbl_Contact = new Label { Text = "联系方式", Location = new Point(12, 15), Size = new Size(60, 20) };
            txt_Contact = new TextBox { Name = "txt_Contact", Location = new Point(78, 12), Size = new Size(310, 21) };
            lbl_Content = new Label { Text = "内　　容", Location = new Point(12, 45), Size = new Size(60, 20) };
            txt_Content = new TextBox { Name = "txt_Content", Multiline = true, ScrollBars = ScrollBars.Vertical, Location = new Point(78, 42), Size = new Size(310, 180) };
            btn_Send = new Button { Name = "btn_Send", Text = "提交", Location = new Point(232, 232), Size = new Size(75, 27) };
            btn_Send.Click += btn_Send_Click;
            btn_Cancel = new Button { Text = "取消", Location = new Point(313, 232), Size = new Size(75, 27), DialogResult = DialogResult.Cancel };

            Controls.AddRange(new Control[] { lbl_Contact, txt_Contact, lbl_Content, txt_Content, btn_Send, btn_Cancel });
            CancelButton = btn_Cancel;
        }

        /// <summary>
        /// 提交：内容不能为空；用户中心返回 Success 即提交成功并关闭窗口
        /// </summary>
        private void btn_Send_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(txt_Content.Text))
            {
                MsgBox.Show(MsgBox.MsgBoxType.Tip, this, "请填写投诉建议的内容");
                txt_Content.Focus();
                return;
            }
            string sResult = UserCenter.Complaints(UserCenter.m_UserName, txt_Contact.Text.Trim(), txt_Content.Text.Trim());
            if (sResult == "Success")
            {
                MsgBox.Show(MsgBox.MsgBoxType.Info, this, "提交成功，感谢您的反馈！");
                DialogResult = DialogResult.OK;
            }
            else
            {
                MsgBox.Show(MsgBox.MsgBoxType.Error, this, "提交失败，请检查您的网络是否正常");
            }
        }
    }
}
