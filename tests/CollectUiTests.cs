using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using CollectionCore;
using CollectionCore.Cls;
using CollectionInterFace.Entity.V1;
using CollectionInterFace.Enum;
using WindowsFormsApplication1;
using WindowsFormsApplication1.UserControls;
using Xunit;
using static Tests.FormHelper;

namespace Tests
{
    /// <summary>
    /// The plan screen's own controls: the plan picker (rules from Rule\ beside the tests), a plan row
    /// driving the collection engine (rule 035 against the stand-in site: "abc" lists five companies
    /// on two pages), and GlobalCache.ToDataTable used by the Excel export.
    /// </summary>
    public class CollectUiTests
    {
        [Fact]
        public void PlanPicker_RefusesAPlanWithoutKeyword_ThenGivesOnePlanPerCheckedRule()
        {
            using (FrmPlanSelect frm = new FrmPlanSelect())
            {
                frm.Show();
                Find<ListView>(frm, "lvRule").Items.Cast<ListViewItem>().First(t => t.Text == "035_Rule").Checked = true;

                Assert.Equal("请输入关键词!", ShownBox(() => Find<Button>(frm, "btnOK").PerformClick()));
                Assert.Empty(frm.lstPlanBaseEntity);
                Assert.NotEqual(DialogResult.OK, frm.DialogResult);

                Find<TextBox>(frm, "txtKeyWord").Text = " abc ";
                Find<Button>(frm, "btnOK").PerformClick();
                Assert.Equal(DialogResult.OK, frm.DialogResult);
                PlanBaseEntity etPlanBase = Assert.Single(frm.lstPlanBaseEntity);
                Assert.Equal("035_Rule", etPlanBase.etRuleFile.sRuleName);
                Assert.Equal("abc", etPlanBase.etKeyWord.sKeyWord);
            }
        }

        [Fact]
        public void PlanRow_StartButtonRunsThePlan_SetNumberShowsItsCounts()
        {
            StandIn.Start();
            GlobalCache.cm = new CollectionManager(new CollectionConfiguration { dataWorkMode = DataWorkMode.Memory });
            try
            {
                PlanBaseEntity etPlanBase = new PlanBaseEntity();
                etPlanBase.etKeyWord.sKeyWord = "abc";
                etPlanBase.etRuleFile.sRuleName = "035_Rule";
                long iPlanId = GlobalCache.cm.CreatePlan(etPlanBase);
                using (Form host = new Form())
                {
                    ucPlan ucPlanMain = new ucPlan { etPlanBase = etPlanBase, iPlanId = iPlanId };
                    host.Controls.Add(ucPlanMain);
                    host.Show();
                    ucPlanMain.init();
                    ucPlanMain.etPlanCollection = GlobalCache.cm.getCollectionPlanEntiyByPlanId(iPlanId);
                    Assert.Equal("等待开始", Find<Label>(ucPlanMain, "lblState").Text);

                    ucPlanMain.btnStart.PerformClick();
                    Assert.False(ucPlanMain.btnStart.Enabled);
                    Assert.True(ucPlanMain.btnPause.Enabled);
                    Stopwatch sw = Stopwatch.StartNew();
                    while (ucPlanMain.etPlanCollection.iPlanRunState != PlanRunState.Over_Complete && sw.ElapsedMilliseconds < 60000)
                        Application.DoEvents();

                    ucPlanMain.setNumber();
                    Assert.Equal("采集完成", Find<Label>(ucPlanMain, "lblState").Text);
                    Assert.Equal("企业5/5(失败0) 页2/2 预计40", Find<Label>(ucPlanMain, "lblNumber").Text);
                    Assert.False(ucPlanMain.btnStart.Enabled);
                }
            }
            finally
            {
                GlobalCache.cm = null;
            }
        }

        [Fact]
        public void ToDataTable_GivesOneColumnPerPropertyForTheExcelExport()
        {
            CompanyInfoEntity etCompany = new CompanyInfoEntity("1") { sCompanyName = "甲公司", sMobile = "13900000000" };
            DataTable dtTable = GlobalCache.ToDataTable(new List<CompanyInfoEntity> { etCompany });

            Assert.Equal(typeof(CompanyInfoEntity).GetProperties().Select(t => t.Name), dtTable.Columns.Cast<DataColumn>().Select(t => t.ColumnName));
            Assert.Equal("甲公司", dtTable.Rows.Cast<DataRow>().Single()["sCompanyName"]);
            Assert.Equal("13900000000", dtTable.Rows[0]["sMobile"]);
        }
    }
}
