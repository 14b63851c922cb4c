using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CollectionCore.Cls.APP;
using CollectionInterFace.Entity.V1;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// 新建任务 - 列出规则目录中的规则 (规则安装时给出的网站与简介)，勾选规则、填写关键词等，
    /// 确定后每个勾选的规则一个计划 (lstPlanBaseEntity)
    /// </summary>
    public class FrmPlanSelect : Form
    {
        /// <summary>
        /// 选定的计划
        /// </summary>
        public List<PlanBaseEntity> lstPlanBaseEntity = new List<PlanBaseEntity>();

        private ListView lvRule;

        private Label lblKeyWord;

        private TextBox txtKeyWord;

        private Label lblProvince;

        private TextBox txtProvince;

        private Label lblCity;

        private TextBox txtCity;

        private Label lblBusiness;

        private TextBox txtBusiness;

        private Label lblIndustry;

        private TextBox txtIndustry;

        private Button btnOK;

        private Button btnCancel;

        public FrmPlanSelect()
        {
            InitializeComponent();
            LoadRule();
            SetSearchVisible();
        }

        private void InitializeComponent()
        {
            this.lvRule = new ListView();
            this.lblKeyWord = new Label();
            this.txtKeyWord = new TextBox();
            this.lblProvince = new Label();
            this.txtProvince = new TextBox();
            this.lblCity = new Label();
            this.txtCity = new TextBox();
            this.lblBusiness = new Label();
            this.txtBusiness = new TextBox();
            this.lblIndustry = new Label();
            this.txtIndustry = new TextBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // lvRule
            // 
            this.lvRule.CheckBoxes = true;
            this.lvRule.Columns.Add("规则", 100);
            this.lvRule.Columns.Add("网站", 140);
            this.lvRule.Columns.Add("简介", 200);
            this.lvRule.FullRowSelect = true;
            this.lvRule.GridLines = true;
            this.lvRule.Location = new Point(12, 12);
            this.lvRule.Name = "lvRule";
            this.lvRule.Size = new Size(460, 200);
            this.lvRule.UseCompatibleStateImageBehavior = false;
            this.lvRule.View = View.Details;
            this.lvRule.ItemChecked += new ItemCheckedEventHandler(this.lvRule_ItemChecked);
            // 
            // 关键词、省份、城市、主营行业、简单行业
            // 
            AddInput(this.lblKeyWord, "lblKeyWord", "关键词", this.txtKeyWord, "txtKeyWord", 222);
            AddInput(this.lblProvince, "lblProvince", "省份", this.txtProvince, "txtProvince", 249);
            AddInput(this.lblCity, "lblCity", "城市", this.txtCity, "txtCity", 276);
            AddInput(this.lblBusiness, "lblBusiness", "主营行业", this.txtBusiness, "txtBusiness", 303);
            AddInput(this.lblIndustry, "lblIndustry", "行业", this.txtIndustry, "txtIndustry", 330);
            // 
            // btnOK
            // 
            this.btnOK.Location = new Point(316, 362);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(397, 362);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // FrmPlanSelect
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(484, 397);
            this.Controls.Add(this.lvRule);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmPlanSelect";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "新建任务";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void AddInput(Label lbl, string sLabelName, string sText, TextBox txt, string sTextName, int iTop)
        {
            lbl.Location = new Point(12, iTop + 3);
            lbl.Name = sLabelName;
            lbl.Size = new Size(60, 16);
            lbl.Text = sText;
            txt.Location = new Point(78, iTop);
            txt.Name = sTextName;
            txt.Size = new Size(394, 21);
            this.Controls.Add(lbl);
            this.Controls.Add(txt);
        }

        /// <summary>
        /// 规则目录中的每个规则：加载并安装，取它给出的网站、简介和要显示的输入项
        /// </summary>
        private void LoadRule()
        {
            if (!Directory.Exists(AppPath.sRulePath))
                return;
            foreach (string sFile in Directory.GetFiles(AppPath.sRulePath, "*.dll").OrderBy(f => f))
            {
                RuleFileEntity etRuleFile = new RuleFileEntity();
                etRuleFile.sRuleName = Path.GetFileNameWithoutExtension(sFile);
                try
                {
                    RuleLoader.CreateRule(etRuleFile, null).Rule_Install(etRuleFile.getInitEntity());
                }
                catch
                {
                    // 不是规则
                    continue;
                }
                ListViewItem lviItem = new ListViewItem(etRuleFile.sRuleName);
                lviItem.SubItems.Add(etRuleFile.etRuleOther.sRuleWebSite ?? "");
                lviItem.SubItems.Add(etRuleFile.etRuleOther.sRuleDescription ?? "");
                lviItem.Tag = etRuleFile;
                lvRule.Items.Add(lviItem);
            }
        }

        /// <summary>
        /// 勾选的规则要求的输入项才显示 (SearchVisibleEntity)
        /// </summary>
        private void SetSearchVisible()
        {
            List<SearchVisibleEntity> lstVisible = lvRule.CheckedItems.Cast<ListViewItem>().Select(t => ((RuleFileEntity)t.Tag).etSearchVisible).ToList();
            if (lstVisible.Count == 0)
                lstVisible.Add(new SearchVisibleEntity());
            lblKeyWord.Visible = txtKeyWord.Visible = lstVisible.Any(t => t.isKeyWord);
            lblProvince.Visible = txtProvince.Visible = lstVisible.Any(t => t.isProvince);
            lblCity.Visible = txtCity.Visible = lstVisible.Any(t => t.isCity);
            lblBusiness.Visible = txtBusiness.Visible = lstVisible.Any(t => t.isBusiness);
            lblIndustry.Visible = txtIndustry.Visible = lstVisible.Any(t => t.isIndustry);
        }

        private void lvRule_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            SetSearchVisible();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (lvRule.CheckedItems.Count == 0)
            {
                quaravel.PublicLib.MsgBox.ShowInfoBox("请选择采集规则!");
                return;
            }
            if (string.IsNullOrWhiteSpace(txtKeyWord.Text))
            {
                quaravel.PublicLib.MsgBox.ShowInfoBox("请输入关键词!");
                txtKeyWord.Focus();
                return;
            }
            lstPlanBaseEntity.Clear();
            foreach (ListViewItem lviItem in lvRule.CheckedItems)
            {
                PlanBaseEntity etPlanBase = new PlanBaseEntity();
                // 新的规则文件实体，创建计划时规则再安装一次
                etPlanBase.etRuleFile.sRuleName = ((RuleFileEntity)lviItem.Tag).sRuleName;
                etPlanBase.etKeyWord.sKeyWord = txtKeyWord.Text.Trim();
                etPlanBase.etKeyWord.sProvince = txtProvince.Text.Trim();
                etPlanBase.etKeyWord.sCity = txtCity.Text.Trim();
                etPlanBase.etKeyWord.sBusiness = txtBusiness.Text.Trim();
                etPlanBase.etKeyWord.sIndustry = txtIndustry.Text.Trim();
                lstPlanBaseEntity.Add(etPlanBase);
            }
            this.DialogResult = DialogResult.OK;
        }
    }
}
