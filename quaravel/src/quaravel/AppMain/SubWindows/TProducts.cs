using System.Drawing;
using System.Windows.Forms;
using quaravel.AppObject;

namespace quaravel.AppMain.SubWindows
{
    /// <summary>
    /// 软件推荐：OEM 自定义按钮打开的页面（标题为按钮名称，页面为 OEM 的 AdLink）
    /// </summary>
    public class TProducts : Form
    {
        private WebBrowser web_Products;

        public TProducts(string title, string url)
        {
            Icon = Variable.AppIcon;
            Text = title;
            ClientSize = new Size(800, 560);
            StartPosition = FormStartPosition.CenterScreen;

            web_Products = new WebBrowser { Dock = DockStyle.Fill, ScriptErrorsSuppressed = true };
            Controls.Add(web_Products);
            if (!string.IsNullOrEmpty(url))
            {
                web_Products.Navigate(url);
            }
        }
    }
}
