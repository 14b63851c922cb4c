using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using QQGroup.AppMain.SubForm;
using Xunit;
using static Tests.FormHelper;

namespace Tests
{
    /// <summary>The QQGroup dialogs, driven through their own controls; their files are Data\Config.xml and Data\Settings.xml.</summary>
    public class QQGroupTests : IDisposable
    {
        private readonly string sConfig = Path.Combine(Application.StartupPath, "Data", "Config.xml");
        private readonly string sSettings = Path.Combine(Application.StartupPath, "Data", "Settings.xml");

        public QQGroupTests()
        {
            Dispose();
        }

        public void Dispose()
        {
            File.Delete(sConfig);
            File.Delete(sSettings);
        }

        [Fact]
        public void Account_added_edited_and_deleted_is_saved_to_Config_xml()
        {
            using (TComCollection form = new TComCollection())
            {
                form.Show();
                ListView lv = Find<ListView>(form, "lv_Account");
                AddAccount(form, "10001", "pw1", "在线");
                AddAccount(form, "10002", "pw2", "在线");
                Assert.True(File.Exists(sConfig));
                Assert.Equal(new[] { "10001|pw1|在线", "10002|pw2|在线" }, StoredAccounts());

                lv.Items[0].Selected = true;
                OnDialog<TUserEdit>(f => { Find<TextBox>(f, "txt_UserPass").Text = "pw9"; Find<ComboBox>(f, "cbo_UserStatc").Text = "隐身"; f.AcceptButton.PerformClick(); });
                ToolButton(form, "toolStripbtnUpdate").PerformClick();
                Assert.Equal(new[] { "10001|pw9|隐身", "10002|pw2|在线" }, StoredAccounts());

                // The focus left on another row (as after a ctrl-click) must not decide which account goes.
                lv.SelectedItems.Clear();
                lv.FocusedItem = lv.Items[1];
                lv.Items[0].Selected = true;
                OnDialog<Form>(f => f.DialogResult = DialogResult.Yes, "MessageBoxForm");
                ToolButton(form, "toolStripbtnDel").PerformClick();
                Assert.Equal(new[] { "10002|pw2|在线" }, StoredAccounts());
            }
        }

        [Fact]
        public void Format_editor_saves_the_format_it_previews()
        {
            using (TOutputEdit_Coll form = new TOutputEdit_Coll())
            {
                form.Show();
                TextBox txtFormat = Find<TextBox>(form, "Text_txt_FormatText");
                Find<Button>(form, "Text_btn_InsertVar_Group").PerformClick();
                txtFormat.AppendText("{N}");
                Assert.Equal("100001,中国移动", Find<TextBox>(form, "Text_txt_Preview").Text);
                Find<Button>(form, "btn_OK").PerformClick();
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
            using (TOutputEdit_Coll form = new TOutputEdit_Coll())
            {
                Assert.Equal("{G},{N},", Find<TextBox>(form, "Text_txt_FormatText").Text);
                Assert.Equal("100001,中国移动,", Find<TextBox>(form, "Text_txt_Preview").Text);
            }
        }

        private void AddAccount(TComCollection form, string sName, string sPass, string sStatc)
        {
            OnDialog<TUserEdit>(f =>
            {
                Find<TextBox>(f, "txt_UserName").Text = sName;
                Find<TextBox>(f, "txt_UserPass").Text = sPass;
                Find<ComboBox>(f, "cbo_UserStatc").Text = sStatc;
                f.AcceptButton.PerformClick();
            });
            ToolButton(form, "toolStripbtnAdd").PerformClick();
        }

        /// <summary>The accounts a newly opened list reads from Data\Config.xml, as name|password|status.</summary>
        private static string[] StoredAccounts()
        {
            using (TComCollection form = new TComCollection())
            {
                return Find<ListView>(form, "lv_Account").Items.Cast<ListViewItem>()
                    .Select(item => item.SubItems[1].Text + "|" + item.SubItems[2].Text + "|" + item.SubItems[3].Text).ToArray();
            }
        }

        private static ToolStripItem ToolButton(Form form, string sName)
        {
            return Find<ToolStrip>(form, "toolStrip1").Items[sName];
        }
    }
}
