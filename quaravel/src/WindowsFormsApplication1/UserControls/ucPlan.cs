using System;
using System.Drawing;
using System.Windows.Forms;
using CollectionInterFace.Entity.V1;
using CollectionInterFace.Enum;

namespace WindowsFormsApplication1.UserControls
{
    /// <summary>
    /// 计划行 - 计划名称、状态、数量，开始/暂停按钮；点击选中计划的表格选项卡
    /// </summary>
    public class ucPlan : UserControl
    {
        /// <summary>
        /// 计划基础信息
        /// </summary>
        public PlanBaseEntity etPlanBase;

        /// <summary>
        /// 计划Id
        /// </summary>
        public long iPlanId;

        /// <summary>
        /// 计划表格的选项卡
        /// </summary>
        public DevComponents.DotNetBar.TabItem selectTab;

        /// <summary>
        /// 计划表格
        /// </summary>
        public ucGridPlan plWork;

        /// <summary>
        /// 采集计划
        /// </summary>
        public CollectionPlanEntity etPlanCollection;

        public DevComponents.DotNetBar.ButtonX btnStart;

        public DevComponents.DotNetBar.ButtonX btnPause;

        private Label lblName;

        private Label lblState;

        private Label lblNumber;

        public ucPlan()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lblName = new Label();
            this.lblState = new Label();
            this.lblNumber = new Label();
            this.btnStart = new DevComponents.DotNetBar.ButtonX();
            this.btnPause = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.AutoEllipsis = true;
            this.lblName.Font = new Font("宋体", 9F, FontStyle.Bold);
            this.lblName.Location = new Point(3, 3);
            this.lblName.Name = "lblName";
            this.lblName.Size = new Size(180, 16);
            // 
            // lblState
            // 
            this.lblState.Location = new Point(3, 21);
            this.lblState.Name = "lblState";
            this.lblState.Size = new Size(60, 16);
            // 
            // lblNumber
            // 
            this.lblNumber.AutoEllipsis = true;
            this.lblNumber.Location = new Point(3, 39);
            this.lblNumber.Name = "lblNumber";
            this.lblNumber.Size = new Size(180, 16);
            // 
            // btnStart
            // 
            this.btnStart.AccessibleRole = AccessibleRole.PushButton;
            this.btnStart.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnStart.Location = new Point(66, 18);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new Size(55, 20);
            this.btnStart.Text = "开始";
            this.btnStart.Click += new EventHandler(this.btnStart_Click);
            // 
            // btnPause
            // 
            this.btnPause.AccessibleRole = AccessibleRole.PushButton;
            this.btnPause.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnPause.Enabled = false;
            this.btnPause.Location = new Point(125, 18);
            this.btnPause.Name = "btnPause";
            this.btnPause.Size = new Size(55, 20);
            this.btnPause.Text = "暂停";
            this.btnPause.Click += new EventHandler(this.btnPause_Click);
            // 
            // ucPlan
            // 
            this.BorderStyle = BorderStyle.FixedSingle;
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.lblState);
            this.Controls.Add(this.lblNumber);
            this.Controls.Add(this.btnStart);
            this.Controls.Add(this.btnPause);
            this.Name = "ucPlan";
            this.Size = new Size(186, 60);
            this.Click += new EventHandler(this.ucPlan_Click);
            this.lblName.Click += new EventHandler(this.ucPlan_Click);
            this.lblState.Click += new EventHandler(this.ucPlan_Click);
            this.lblNumber.Click += new EventHandler(this.ucPlan_Click);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 显示计划名称 (关键词 - 规则) 和数量
        /// </summary>
        public void init()
        {
            lblName.Text = etPlanBase.etKeyWord.sKeyWord + " - " + etPlanBase.etRuleFile.sRuleName;
            setNumber();
        }

        /// <summary>
        /// 显示计划状态和数量：完成企业/企业数 (失败数)，搜索页完成/搜索页数，预计数据量
        /// </summary>
        public void setNumber()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action(setNumber));
                return;
            }
            CollectionPlanEntity etPlan = etPlanCollection ?? GlobalCache.cm?.getCollectionPlanEntiyByPlanId(iPlanId);
            if (etPlan == null)
                return;
            CacheCountEntity etCount = etPlan.etCacheCount;
            lblNumber.Text = "企业" + etCount.iCompanyOkCount + "/" + etCount.iCompanyCount + "(失败" + etCount.iCompanyErrorCount + ")"
                + " 页" + etCount.iSearchOkCount + "/" + etCount.iSearchCount + " 预计" + etPlan.iEstimate_MaxDataCount;
            lblState.Text = getStateText(etPlan.iPlanRunState);
            btnStart.Text = etPlan.iPlanRunState == PlanRunState.Over_Pause ? "继续" : "开始";
            btnStart.Enabled = etPlan.iPlanRunState == PlanRunState.Wait_Standard || etPlan.iPlanRunState == PlanRunState.Wait_Recover || etPlan.iPlanRunState == PlanRunState.Over_Pause;
            btnPause.Enabled = etPlan.iPlanRunState == PlanRunState.Run_Run;
        }

        /// <summary>
        /// 采集完成
        /// </summary>
        public void setComplete()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action(setComplete));
                return;
            }
            btnStart.Enabled = false;
            btnPause.Enabled = false;
            lblState.Text = "采集完成";
        }

        private static string getStateText(PlanRunState iState)
        {
            switch (iState)
            {
                case PlanRunState.Wait_Standard: return "等待开始";
                case PlanRunState.Wait_Recover: return "等待恢复";
                case PlanRunState.Run_Run: return "采集中";
                case PlanRunState.Over_Pause: return "已暂停";
                case PlanRunState.Over_Complete: return "采集完成";
                case PlanRunState.Over_Error: return "采集失败";
                case PlanRunState.Over_Close: return "已终止";
                default: return "上报中";
            }
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            CollectionPlanEntity etPlan = GlobalCache.cm.getCollectionPlanEntiyByPlanId(iPlanId);
            if (etPlan != null && etPlan.iPlanRunState == PlanRunState.Over_Pause)
                GlobalCache.cm.PlanContinue(iPlanId);
            else
                GlobalCache.cm.PlanStart(iPlanId);
            setNumber();
        }

        private void btnPause_Click(object sender, EventArgs e)
        {
            GlobalCache.cm.PlanPause(iPlanId);
            setNumber();
        }

        /// <summary>
        /// 选中计划的表格 (选项卡标签不显示)
        /// </summary>
        private void ucPlan_Click(object sender, EventArgs e)
        {
            if (selectTab != null)
                GlobalCache.tcPlan.SelectedTab = selectTab;
        }
    }
}
