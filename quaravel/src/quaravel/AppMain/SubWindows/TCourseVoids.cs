using System.Drawing;
using System.Windows.Forms;
using quaravel.AppObject;
using quaravel.PublicLib;

namespace quaravel.AppMain.SubWindows
{
    /// <summary>
    /// 使用教程：显示 OEM 帮助链接（helplink）的教程页面
    /// </summary>
    public class TCourseVoids : Form
    {
        private WebBrowser web_Course;

        public TCourseVoids()
        {
            Icon = Variable.AppIcon;
            Text = "使用教程";
            ClientSize = new Size(800, 560);
            StartPosition = FormStartPosition.CenterScreen;

            web_Course = new WebBrowser { Dock = DockStyle.Fill, ScriptErrorsSuppressed = true };
            Controls.Add(web_Course);
            string helpurl = PublicValue.RWXCom.GetOEM("helplink");
            if (!string.IsNullOrEmpty(helpurl))
            {
                web_Course.Navigate(helpurl);
            }
        }
    }
}
