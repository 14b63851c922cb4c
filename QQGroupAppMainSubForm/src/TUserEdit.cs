/*
 * Adds one account (info null) or edits the given one, saves the list in Data\Config.xml (the file
 * TComCollection shows) and then raises Init so the caller reloads its list. An edited account
 * replaces the stored record with its old UserName; an added one replaces a record of the same
 * name or is appended.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace QQGroup.AppMain.SubForm
{
    public class TUserEdit : Form
    {
        public delegate void TComInit();

        /// <summary>
        /// Raised after the account is saved.
        /// </summary>
        public event TComInit Init;

        private string filePath = Application.StartupPath + "\\Data\\Config.xml";
        private string sOldUserName;
        private Label lbl_UserName;
        private Label lbl_UserPass;
        private Label lbl_UserStatc;
        private TextBox txt_UserName;
        private TextBox txt_UserPass;
        private ComboBox cbo_UserStatc;
        private Button btn_OK;
        private Button btn_Cancel;

        public TUserEdit(UserInfo info)
        {
            InitializeComponent();
            if (info != null)
            {
                sOldUserName = info.UserName;
                txt_UserName.Text = info.UserName;
                txt_UserPass.Text = info.UserPass;
                cbo_UserStatc.Text = info.UserStatc;
                this.Text = "修改帐号";
            }
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            UserInfo info = new UserInfo();
            info.UserName = txt_UserName.Text.Trim();
            info.UserPass = txt_UserPass.Text;
            info.UserStatc = cbo_UserStatc.Text;

            UserInfoXml userInfoXml = new UserInfoXml();
            List<UserInfo> lstUsers = userInfoXml.DeSerialize<List<UserInfo>>(filePath) ?? new List<UserInfo>();
            int iIndex = lstUsers.FindIndex(u => u.UserName == (sOldUserName ?? info.UserName));
            if (iIndex >= 0)
            {
                lstUsers[iIndex] = info;
            }
            else
            {
                lstUsers.Add(info);
            }
            userInfoXml.Serialize<List<UserInfo>>(lstUsers, filePath);
            if (Init != null)
            {
                Init();
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.lbl_UserName = new Label();
            this.lbl_UserPass = new Label();
            this.lbl_UserStatc = new Label();
            this.txt_UserName = new TextBox();
            this.txt_UserPass = new TextBox();
            this.cbo_UserStatc = new ComboBox();
            this.btn_OK = new Button();
            this.btn_Cancel = new Button();
            this.SuspendLayout();
            // 
            // lbl_UserName
            // 
            this.lbl_UserName.AutoSize = true;
            this.lbl_UserName.Location = new Point(20, 23);
            this.lbl_UserName.Name = "lbl_UserName";
            this.lbl_UserName.Text = "帐号(QQ帐号)：";
            // 
            // lbl_UserPass
            // 
            this.lbl_UserPass.AutoSize = true;
            this.lbl_UserPass.Location = new Point(20, 55);
            this.lbl_UserPass.Name = "lbl_UserPass";
            this.lbl_UserPass.Text = "密码(QQ密码)：";
            // 
            // lbl_UserStatc
            // 
            this.lbl_UserStatc.AutoSize = true;
            this.lbl_UserStatc.Location = new Point(20, 87);
            this.lbl_UserStatc.Name = "lbl_UserStatc";
            this.lbl_UserStatc.Text = "QQ状态：";
            // 
            // txt_UserName
            // 
            this.txt_UserName.Location = new Point(125, 20);
            this.txt_UserName.Name = "txt_UserName";
            this.txt_UserName.Size = new Size(160, 21);
            this.txt_UserName.TabIndex = 0;
            // 
            // txt_UserPass
            // 
            this.txt_UserPass.Location = new Point(125, 52);
            this.txt_UserPass.Name = "txt_UserPass";
            this.txt_UserPass.Size = new Size(160, 21);
            this.txt_UserPass.TabIndex = 1;
            // 
            // cbo_UserStatc
            // 
            this.cbo_UserStatc.Items.AddRange(new object[] { "在线", "隐身" });
            this.cbo_UserStatc.Location = new Point(125, 84);
            this.cbo_UserStatc.Name = "cbo_UserStatc";
            this.cbo_UserStatc.Size = new Size(160, 20);
            this.cbo_UserStatc.TabIndex = 2;
            // 
            // btn_OK
            // 
            this.btn_OK.Location = new Point(129, 122);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new Size(75, 25);
            this.btn_OK.TabIndex = 3;
            this.btn_OK.Text = "确定";
            this.btn_OK.Click += new EventHandler(this.btn_OK_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.DialogResult = DialogResult.Cancel;
            this.btn_Cancel.Location = new Point(210, 122);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new Size(75, 25);
            this.btn_Cancel.TabIndex = 4;
            this.btn_Cancel.Text = "取消";
            // 
            // TUserEdit
            // 
            this.AcceptButton = this.btn_OK;
            this.CancelButton = this.btn_Cancel;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(310, 165);
            this.Controls.Add(this.lbl_UserName);
            this.Controls.Add(this.lbl_UserPass);
            this.Controls.Add(this.lbl_UserStatc);
            this.Controls.Add(this.txt_UserName);
            this.Controls.Add(this.txt_UserPass);
            this.Controls.Add(this.cbo_UserStatc);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.btn_Cancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TUserEdit";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "添加帐号";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
