using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using quaravel.AppMain;
using quaravel.AppMain.SubWindows;
using quaravel.AppObject;
using quaravel.PublicLib;
using StandInServer;
using Xunit;
using static Tests.FormHelper;

namespace Tests
{
    /// <summary>The sub-windows that do work of their own: 投诉建议, 地区选择, the export-format editor of the plan screen.</summary>
    public class WindowsTests
    {
        public WindowsTests()
        {
            StandIn.Start();
        }

        [Fact]
        public void A_complaint_that_is_sent_arrives_at_the_data_service()
        {
            UserCenter.m_UserName = "tester01";
            using (ComplaintsWindow form = new ComplaintsWindow())
            {
                form.Show();
                Find<TextBox>(form, "txt_Contact").Text = "QQ 10001";
                Find<TextBox>(form, "txt_Content").Text = "导出速度太慢";
                Assert.Equal("提交成功，感谢您的反馈！", ShownBox(() => Find<Button>(form, "btn_Send").PerformClick()));
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
            Assert.Contains(DataApi.lstComplaints, c => c["UserName"] == "tester01" && c["Contact"] == "QQ 10001" && c["Content"] == "导出速度太慢");
        }

        [Fact]
        public void An_empty_complaint_is_not_sent()
        {
            UserCenter.m_UserName = "tester02";
            using (ComplaintsWindow form = new ComplaintsWindow())
            {
                form.Show();
                Find<TextBox>(form, "txt_Content").Text = "  ";
                Assert.Equal("请填写投诉建议的内容", ShownBox(() => Find<Button>(form, "btn_Send").PerformClick()));
            }
            Assert.DoesNotContain(DataApi.lstComplaints, c => c["UserName"] == "tester02");
        }

        [Fact]
        public void Region_picker_returns_the_ids_and_names_of_a_whole_province_and_a_city_ticked()
        {
            AppList.Locals = UserCenter.GetLocal();
            using (Provincial p = new Provincial())
            {
                p.Show();
                TreeView tv = Find<TreeView>(p, "tv_Locals");
                tv.Nodes.Cast<TreeNode>().Single(n => n.Text == "广东").Nodes.Cast<TreeNode>().Single(n => n.Text == "深圳").Checked = true;
                tv.Nodes.Cast<TreeNode>().Single(n => n.Text == "浙江").Checked = true;
                Find<Button>(p, "btn_Accept").PerformClick();
                Assert.Equal("102,2", p.TxtProvincial);
                Assert.Equal("深圳,浙江", p.TxtProvincialName);
            }
        }

        [Fact]
        public void Export_format_editor_of_the_plan_screen_offers_the_plan_export_fields_and_stores_the_order_chosen()
        {
            Variable.TExportConfig old = Variable.ExportCfg;
            Variable.ExportCfg = new Variable.TExportConfig();
            string sCfg = System.IO.Path.Combine(Application.StartupPath, "Data", "Cfg", "ExportConfig.cfg");
            System.IO.File.Delete(sCfg);
            try
            {
                using (EditExportFormatWindow form = new EditExportFormatWindow(false))
                {
                    form.Show();
                    ComboBox cmb = Find<ComboBox>(form, "cmb_ExportField");
                    Assert.Equal("CompanyName,Contact,Phone,Tel,Fax,Email,sQQ,Address,Zip,BusinessScope",
                        string.Join(",", cmb.Items.Cast<TFieldItem>().Select(t => t.Key)));
                    foreach (string sKey in new[] { "Phone", "CompanyName" })
                    {
                        cmb.SelectedItem = cmb.Items.Cast<TFieldItem>().Single(t => t.Key == sKey);
                        Find<Button>(form, "btn_Add").PerformClick();
                    }
                    Find<TextBox>(form, "txt_SplitString").Text = "|";
                    Find<Button>(form, "btn_Accept").PerformClick();
                }
                Assert.Equal("Phone,CompanyName", Variable.ExportCfg.ExportFormat);
                Assert.Equal("|", Variable.ExportCfg.SplitString);
                // kept in Data\Cfg beside the program
                Assert.Equal("Phone,CompanyName", Config.XmlDeserialize<Variable.TExportConfig>(sCfg).ExportFormat);
            }
            finally
            {
                Variable.ExportCfg = old;
                System.IO.File.Delete(sCfg);
            }
        }
    }
}
