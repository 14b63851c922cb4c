using System.Drawing;
using System.Windows.Forms;
using quaravel.AppObject;

namespace quaravel.AppMain.SubWindows
{
    /// <summary>
    /// 地图采集使用简介（TMap 的“使用简介”按钮）
    /// </summary>
    public class TMapHelp : Form
    {
        private TextBox txt_Help;

        public TMapHelp()
        {
            Icon = Variable.AppIcon;
            Text = "使用简介";
            ClientSize = new Size(420, 260);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;

            txt_Help = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Dock = DockStyle.Fill, BackColor = Color.White };
            txt_Help.Text = string.Join("\r\n", new string[] {
                "1. 在地图上选择要采集的区域。",
                "2. 输入采集关键词（不能只有一个字，也不能是“公司”“集团”“有限公司”等通用词），点击“采集标点”，区域内的公司会标在地图上并列在左侧的公司列表中，每页500个。",
                "3. 点击列表中的公司，地图上会指出它的位置；用首页、上一页、下一页、尾页翻看各页标点。",
                "4. 点击“提取数据”，把标出的公司资料取到主界面的列表中，之后可以过滤、导出。",
                "5. 点击“重载地图”清除已有标点，重新选择区域。"
            });
            Controls.Add(txt_Help);
        }
    }
}
