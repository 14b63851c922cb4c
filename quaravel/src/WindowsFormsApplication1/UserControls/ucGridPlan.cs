using System;
using System.Windows.Forms;
using CollectionInterFace.Entity.V1;

namespace WindowsFormsApplication1.UserControls
{
    /// <summary>
    /// 计划的采集结果表格 - 每行一家企业，行的Tag为企业信息
    /// </summary>
    public partial class ucGridPlan : UserControl
    {
        public delegate void DExportProgressBar(int Max, int Value);

        /// <summary>
        /// 筛选进度 (总数, 已筛选)
        /// </summary>
        public static DExportProgressBar ExportProgressBar = null;

        /// <summary>
        /// 停止筛选
        /// </summary>
        public static bool IsFilter = false;

        /// <summary>
        /// 登录用户 (筛选时判断用户类型)
        /// </summary>
        private quaravel.PublicLib.UserCenter.TUserInfo m_LoginUser;

        public ListView dgvList;

        public ucGridPlan(quaravel.PublicLib.UserCenter.TUserInfo LoginUser, long iPlanId)
        {
            m_LoginUser = LoginUser;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.dgvList = new ListView();
            this.SuspendLayout();
            // 
            // dgvList
            // 
            this.dgvList.Columns.Add("编号", 41);
            this.dgvList.Columns.Add("公司名", 145);
            this.dgvList.Columns.Add("联系人", 71);
            this.dgvList.Columns.Add("移动电话", 97);
            this.dgvList.Columns.Add("电话", 92);
            this.dgvList.Columns.Add("邮箱", 104);
            this.dgvList.Columns.Add("传真", 89);
            this.dgvList.Columns.Add("地址", 336);
            this.dgvList.Columns.Add("QQ", 80);
            this.dgvList.Columns.Add("邮编");
            this.dgvList.Dock = DockStyle.Fill;
            this.dgvList.FullRowSelect = true;
            this.dgvList.GridLines = true;
            this.dgvList.MultiSelect = false;
            this.dgvList.Name = "dgvList";
            this.dgvList.UseCompatibleStateImageBehavior = false;
            this.dgvList.View = View.Details;
            // 
            // ucGridPlan
            // 
            this.Controls.Add(this.dgvList);
            this.Name = "ucGridPlan";
            this.Size = new System.Drawing.Size(562, 308);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 添加一家企业 (采集线程回调时转到界面线程)
        /// </summary>
        public void AddInfo(CompanyInfoEntity etCompanyInfo)
        {
            if (dgvList.InvokeRequired)
            {
                dgvList.BeginInvoke(new Action<CompanyInfoEntity>(AddInfo), etCompanyInfo);
                return;
            }
            ListViewItem lviItem = new ListViewItem(Convert.ToString(dgvList.Items.Count + 1));
            lviItem.SubItems.Add(etCompanyInfo.sCompanyName);
            lviItem.SubItems.Add(etCompanyInfo.sLinkMan);
            lviItem.SubItems.Add(etCompanyInfo.sMobile);
            lviItem.SubItems.Add(etCompanyInfo.sTel);
            lviItem.SubItems.Add(etCompanyInfo.sEmail);
            lviItem.SubItems.Add(etCompanyInfo.sFax);
            lviItem.SubItems.Add(etCompanyInfo.sAddress);
            lviItem.SubItems.Add(etCompanyInfo.sQQ);
            lviItem.SubItems.Add(etCompanyInfo.sZipCode);
            lviItem.Tag = etCompanyInfo;
            dgvList.Items.Add(lviItem);
        }
    }
}
