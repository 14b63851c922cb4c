/*
 * Keeps a list of account records in an XML file and shows them in a list view. Every change is
 * written to the file first, and then Init rebuilds the whole view from it, so the file, not the
 * view, holds the data. Add and edit open a separate edit window and give it Init to call. Delete
 * edits the XML nodes directly. Import merges pipe-separated text lines through AddUserInfo,
 * export writes the rows' tagged records back out in the same format, and clear deletes the file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.IO;

namespace QQGroup.AppMain.SubForm
{
    public partial class TComCollection : Form
    {
        private string filePath = Application.StartupPath + "\\Data\\Config.xml";

        public TComCollection()
        {
            InitializeComponent();
            // Init runs after InitializeComponent because it fills lv_Account, which only exists
            // once the designer code has created it.
            Init();
        }
        private void Init()
        {
            // Init can be called back from the edit window; if that call arrives on another
            // thread, Init re-runs itself through Invoke, because the list view may only be
            // changed on the thread that created it.
            if (this.InvokeRequired)
            {
                this.Invoke(new TUserEdit.TComInit(Init));
            }
            else
            {
                List<UserInfo> list = new List<UserInfo>();
                UserInfoXml userInfoXml = new UserInfoXml();
                list = userInfoXml.DeSerialize<List<UserInfo>>(filePath);
                // When deserializing gives null, the rows already shown are left untouched rather
                // than cleared.
                if (list != null)
                {
                    int i = 0;
                    lv_Account.Items.Clear();
                    List<ListViewItem> items = new List<ListViewItem>();
                    ListViewItem item;
                    foreach (UserInfo info in list)
                    {
                        item = new ListViewItem();
                        // Row numbers are positions counted from 1 and are never stored; for
                        // example, the third record shows 3, and after a delete the rows below it
                        // move up one number.
                        item.Text = (++i).ToString();
                        item.SubItems.Add(info.UserName.ToString());
                        item.SubItems.Add(info.UserPass.ToString());
                        item.SubItems.Add(info.UserStatc);
                        // The record object is kept in Tag, and export reads it from there rather
                        // than from the cell texts.
                        item.Tag = info;
                        items.Add(item);
                    }
                    this.lv_Account.Items.AddRange(items.ToArray());
                    items.Clear();
                }
            }
        }

        private void toolStripbtnAdd_Click(object sender, EventArgs e)
        {
            TUserEdit tUserEdit = new TUserEdit(null);
            tUserEdit.Init += new TUserEdit.TComInit(Init);
            tUserEdit.ShowDialog();
        }

        private void toolStripbtnUpdate_Click(object sender, EventArgs e)
        {
            if (this.lv_Account.SelectedItems.Count > 0)
            {
                UserInfo info = new UserInfo(); ;

                // Only the cell texts are copied into a new UserInfo, so the edit window receives
                // a fresh object, not the one held in Tag.
                ListViewItem lv = lv_Account.SelectedItems[0];
                info.UserName = lv.SubItems[1].Text;
                info.UserPass = lv.SubItems[2].Text;
                info.UserStatc = lv.SubItems[3].Text;

                TUserEdit tUserEdit = new TUserEdit(info);
                // Init is attached to the edit window's Init, so that window can make this form
                // reload the list from the file.
                tUserEdit.Init += new TUserEdit.TComInit(Init);
                tUserEdit.ShowDialog();
            }
            else
            {
                MessageBox.Show("您没有选中要修改的帐号!!!");
            }
        }

        private void toolStripbtnDel_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.lv_Account.SelectedItems.Count > 0)
                {
                    if (MessageBox.Show("是否删除？", "提示信息", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                    {
                        ListViewItem lv = lv_Account.SelectedItems[0];
                        string userName = lv.SubItems[1].Text;
                        XmlDocument xmlDoc = new XmlDocument();
                        xmlDoc.Load(filePath);
                        // Deletion works on the XML structure directly: a root ArrayOfUserInfo
                        // holding UserInfo elements, each with a UserName child element.
                        XmlNodeList nodeList = xmlDoc.SelectNodes("ArrayOfUserInfo/UserInfo");
                        XmlElement xe;
                        foreach (XmlNode node in nodeList)
                        {
                            xe = (XmlElement)node.SelectSingleNode("UserName");
                            // Records are matched by account text alone, so every stored record
                            // with the same UserName as the selected row is removed.
                            if (xe != null && xe.InnerText == userName)
                            {
                                node.ParentNode.RemoveChild(node);
                            }
                        }
                        xmlDoc.Save(filePath);
                        Init();
                    }
                }
                else
                {
                    MessageBox.Show("您没有选中要删除的帐号!!!");
                }
            }
            catch (Exception ex)
            {
                // Any failure here, such as the file being missing, is only written to the
                // console, and the view is left as it was.
                Console.WriteLine(ex.Message);
            }
        }

        private void toolStripbtnImport_Click(object sender, EventArgs e)
        {
            if (openUserName.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    if (File.Exists(openUserName.FileName))
                    {
                        List<UserInfo> infos = new List<UserInfo>();
                        string[] strList = File.ReadAllLines(openUserName.FileName, System.Text.Encoding.UTF8);
                        foreach (string str in strList)
                        {
                            // Each line must be account|password|status; for example, "a|b|c"
                            // gives name a, password b and status c. Extra fields are ignored. A
                            // line with fewer than three fields, including a blank line, throws;
                            // the catch below shows the error, and nothing from the file is saved.
                            string[] temp = str.Split('|');
                            UserInfo info = new UserInfo();
                            info.UserName = temp[0].ToString();
                            info.UserPass = temp[1].ToString();
                            info.UserStatc = temp[2].ToString();
                            infos.Add(info);
                        }
                        AddUserInfo(infos);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Existing records are copied first, then each incoming record is added only if its
        /// UserName is not already in the merged list. So stored entries win over imported ones,
        /// and the first of several duplicates wins: stored {a} plus input {a, b, b} saves {a, b}.
        /// The merged list replaces the file's contents, and the view is then reloaded.
        /// </summary>
        public void AddUserInfo(List<UserInfo> infolists)
        {
            try
            {
                List<UserInfo> infos = new List<UserInfo>();
                List<UserInfo> infosBak = new List<UserInfo>();
                UserInfoXml userInfoXml = new UserInfoXml();
                infos = userInfoXml.DeSerialize<List<UserInfo>>(filePath);
                if (infos != null)
                {
                    foreach (UserInfo info in infos)
                    {
                        UserInfo u = info;
                        UserInfo infoBak = new UserInfo();
                        infoBak.UserName = u.UserName.ToString();
                        infoBak.UserPass = u.UserPass.ToString();
                        infoBak.UserStatc = u.UserStatc.ToString();
                        infosBak.Add(infoBak);
                    }
                }
                foreach (UserInfo info in infolists)
                {
                    UserInfo u = info;
                    UserInfo infoBak = new UserInfo();
                    infoBak.UserName = u.UserName;
                    infoBak.UserPass = u.UserPass;
                    infoBak.UserStatc = u.UserStatc;
                    if (!infosBak.Exists(i => i.UserName == infoBak.UserName))
                    {
                        infosBak.Add(infoBak);
                    }

                }
                userInfoXml.Serialize<List<UserInfo>>(infosBak, filePath);
                Init();
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }

        private void toolStripbtnExport_Click(object sender, EventArgs e)
        {
            if (this.lv_Account.Items.Count != 0)
            {
                if (saveUserName.ShowDialog() == DialogResult.OK)
                {
                    string filename = saveUserName.FileName;

                    try
                    {
                        UserInfo u;
                        File.Delete(filename);
                        foreach (ListViewItem lv in lv_Account.Items)
                        {
                            u = lv.Tag as UserInfo;
                            // Each line is appended in UTF-8 in the format import reads; a file
                            // chosen to be replaced was deleted above.
                            File.AppendAllText(filename, u.UserName + "|" + u.UserPass + "|" + u.UserStatc + "\r\n", System.Text.Encoding.UTF8);
                        }
                        MessageBox.Show("导出完成");
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
            }
            else
            {
                MessageBox.Show("您没有数据无法导出!!!");
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            // The file is removed without asking the user first, and the view is cleared here
            // directly rather than by reloading.
            File.Delete(filePath);
            lv_Account.Items.Clear();
        }
    }
}
