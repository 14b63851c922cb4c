/*
 * A resizable text viewer that ToolStore opens, modeless, to show event-log or environment text in
 * a rich text box.
 */
namespace SoftRepairTool.ToolUI
{
    using System;
    using System.Windows.Forms;

    using SoftRepairTool.BLL;
    using SoftRepairTool.Utils;
    using SoftRepairTool.Configs;

    public partial class WinLogContent : Form
    {
        public WinLogContent()
        {
            InitializeComponent();
        }

        public WinLogContent(string sWinLogContent)
        {
            InitializeComponent();
            // A null argument becomes an empty box rather than being assigned directly.
            this.rtbxWinLog.Text = (sWinLogContent == null) ? "" : sWinLogContent;
        }

        private void WinLogContent_Load(object sender, EventArgs e)
        {

        }
    }
}
