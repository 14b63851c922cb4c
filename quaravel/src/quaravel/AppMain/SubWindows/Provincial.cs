using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using quaravel.AppObject;
using quaravel.PublicLib;

namespace quaravel.AppMain.SubWindows
{
    /// <summary>
    /// 地区选择：省份下列出城市，勾选要搜索的地区。
    /// 勾选了省份即选整个省（不再列它的城市）。
    /// </summary>
    public class Provincial : Form
    {
        private TreeView tv_Locals;
        private Button btn_Accept;
        private Button btn_Cancel;

        /// <summary>
        /// 选中地区的编号，逗号分隔，发给服务器；未选择时为 null
        /// </summary>
        public string TxtProvincial;

        /// <summary>
        /// 选中地区的名称，逗号分隔，用于显示；未选择时为 ""
        /// </summary>
        public string TxtProvincialName = "";

        public Provincial()
        {
            Icon = Variable.AppIcon;
            Text = "地区选择";
            ClientSize = new Size(300, 420);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;

            tv_Locals = new TreeView { Name = "tv_Locals", CheckBoxes = true, Location = new Point(12, 12), Size = new Size(276, 360) };
            tv_Locals.AfterCheck += tv_Locals_AfterCheck;
            btn_Accept = new Button { Name = "btn_Accept", Text = "确定", Location = new Point(132, 381), Size = new Size(75, 27) };
            btn_Accept.Click += btn_Accept_Click;
            btn_Cancel = new Button { Text = "取消", Location = new Point(213, 381), Size = new Size(75, 27), DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[] { tv_Locals, btn_Accept, btn_Cancel });
            AcceptButton = btn_Accept;
            CancelButton = btn_Cancel;

            //省份及其城市
            foreach (UserCenter.TLocal province in AppList.GetLocals(-1))
            {
                TreeNode node = new TreeNode(province.Name) { Tag = province };
                foreach (UserCenter.TLocal city in AppList.GetLocals(province.ID))
                {
                    node.Nodes.Add(new TreeNode(city.Name) { Tag = city });
                }
                tv_Locals.Nodes.Add(node);
            }
        }

        /// <summary>
        /// 勾选省份时一并勾选（或取消）它的城市；取消一个城市时省份不再整个选中
        /// </summary>
        private void tv_Locals_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (e.Action == TreeViewAction.Unknown) return;
            foreach (TreeNode child in e.Node.Nodes)
            {
                child.Checked = e.Node.Checked;
            }
            if (!e.Node.Checked && e.Node.Parent != null)
            {
                e.Node.Parent.Checked = false;
            }
        }

        private void btn_Accept_Click(object sender, EventArgs e)
        {
            List<string> lstIds = new List<string>();
            List<string> lstNames = new List<string>();
            foreach (TreeNode province in tv_Locals.Nodes)
            {
                if (province.Checked)
                {
                    lstIds.Add(((UserCenter.TLocal)province.Tag).ID.ToString());
                    lstNames.Add(province.Text);
                    continue;
                }
                foreach (TreeNode city in province.Nodes)
                {
                    if (city.Checked)
                    {
                        lstIds.Add(((UserCenter.TLocal)city.Tag).ID.ToString());
                        lstNames.Add(city.Text);
                    }
                }
            }
            if (lstIds.Count == 0)
            {
                MsgBox.Show(MsgBox.MsgBoxType.Tip, this, "请选择地区");
                return;
            }
            TxtProvincial = string.Join(",", lstIds.ToArray());
            TxtProvincialName = string.Join(",", lstNames.ToArray());
            DialogResult = DialogResult.OK;
        }
    }
}
