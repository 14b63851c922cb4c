using System;
using System.Drawing;
using System.Windows.Forms;

namespace quaravel.PublicLib.quaravel
{
    /// <summary>
    /// 公告弹出窗口
    /// </summary>
    public class TAnnouncEment : Form
    {
        private TextBox txt_Context;
        private LinkLabel link_Url;
        private Button btn_Close;

        /// <summary>
        /// 公告内容和详情链接（链接为空时不显示）
        /// </summary>
        public TAnnouncEment(string Context, string Url)
        {
            Text = "公告";
            ClientSize = new Size(360, 220);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            TopMost = true;

            txt_Context = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Location = new Point(12, 12), Size = new Size(336, 160), Text = Context ?? "" };
            link_Url = new LinkLabel { Text = "查看详情", AutoSize = true, Location = new Point(12, 186), Tag = Url, Visible = !string.IsNullOrEmpty(Url) };
            link_Url.LinkClicked += (s, e) => NetWork.OpenLink(link_Url.Tag);
            btn_Close = new Button { Text = "关闭", Location = new Point(273, 181), Size = new Size(75, 27) };
            btn_Close.Click += (s, e) => Close();

            Controls.Add(txt_Context);
            Controls.Add(link_Url);
            Controls.Add(btn_Close);
            AcceptButton = btn_Close;
        }
    }
}
