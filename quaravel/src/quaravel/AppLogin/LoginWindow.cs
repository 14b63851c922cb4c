using System;
using System.Drawing;
using System.Windows.Forms;
using PrinoVio.APISdk.EnumData;
using quaravel.AppMain;
using quaravel.AppObject;
using quaravel.PublicLib;
using static quaravel.PublicLib.UserCenter;

namespace quaravel.AppLogin
{
    /// <summary>
    /// 登录窗口：先经验证组件（RWXCom）登录，再登录用户中心；
    /// 记住密码、自动登录保存在 "qiyeminglu" 设置中，格式为 账号'密码'记住密码'自动登录
    /// </summary>
    public class LoginWindow : Form
    {
        private Label lbl_UserName;
        private TextBox txt_UserName;
        private Label lbl_PassWord;
        private TextBox txt_PassWord;
        private CheckBox chk_Remember;
        private CheckBox chk_AutoLogin;
        private Button btn_Login;
        private Button btn_Cancel;

        public LoginWindow()
        {
            Icon = Variable.AppIcon;
            Text = "用户登录";
            ClientSize = new Size(300, 150);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;

            lbl_UserName = new Label { Text = "账　号", Location = new Point(20, 20), Size = new Size(50, 20) };
            txt_UserName = new TextBox { Name = "txt_UserName", Location = new Point(76, 17), Size = new Size(200, 21) };
            lbl_PassWord = new Label { Text = "密　码", Location = new Point(20, 50), Size = new Size(50, 20) };
            txt_PassWord = new TextBox { Name = "txt_PassWord", UseSystemPasswordChar = true, Location = new Point(76, 47), Size = new Size(200, 21) };
            chk_Remember = new CheckBox { Name = "chk_Remember", Text = "记住密码", Location = new Point(76, 76), Size = new Size(90, 20) };
            chk_AutoLogin = new CheckBox { Name = "chk_AutoLogin", Text = "自动登录", Location = new Point(176, 76), Size = new Size(90, 20) };
            btn_Login = new Button { Name = "btn_Login", Text = "登录", Location = new Point(120, 108), Size = new Size(75, 27) };
            btn_Login.Click += btn_Login_Click;
            btn_Cancel = new Button { Text = "取消", Location = new Point(201, 108), Size = new Size(75, 27) };
            btn_Cancel.Click += (s, e) => Close();

            Controls.AddRange(new Control[] { lbl_UserName, txt_UserName, lbl_PassWord, txt_PassWord, chk_Remember, chk_AutoLogin, btn_Login, btn_Cancel });
            AcceptButton = btn_Login;
            Load += LoginWindow_Load;
            Shown += LoginWindow_Shown;
        }

        #region 设置

        /// <summary>
        /// 保存设置（注册表 SOFTWARE\ixnobex\键名）
        /// </summary>
        public static void SaveSetting(string Key, string Value)
        {
            Config.WriteReg(Key, "Setting", Value);
        }

        /// <summary>
        /// 读取设置，没有则为空
        /// </summary>
        private static string ReadSetting(string Key)
        {
            return Config.ReadReg(Key, "Setting");
        }

        private void LoginWindow_Load(object sender, EventArgs e)
        {
            string[] arrSetting = ReadSetting("qiyeminglu").Split('\'');
            if (arrSetting.Length < 4) return;
            bool bRemember, bAuto;
            bool.TryParse(arrSetting[2], out bRemember);
            bool.TryParse(arrSetting[3], out bAuto);
            txt_UserName.Text = arrSetting[0];
            if (bRemember) txt_PassWord.Text = arrSetting[1];
            chk_Remember.Checked = bRemember;
            chk_AutoLogin.Checked = bAuto;
        }

        private void LoginWindow_Shown(object sender, EventArgs e)
        {
            if (chk_AutoLogin.Checked) btn_Login.PerformClick();
        }

        #endregion

        /// <summary>
        /// 登录：账号、密码不能为空；验证组件或用户中心拒绝时提示其原因
        /// </summary>
        private void btn_Login_Click(object sender, EventArgs e)
        {
            string sUserName = txt_UserName.Text.Trim();
            string sPassWord = txt_PassWord.Text;
            if (sUserName == "")
            {
                MsgBox.Show(MsgBox.MsgBoxType.Tip, this, "请输入账号！");
                txt_UserName.Focus();
                return;
            }
            if (sPassWord == "")
            {
                MsgBox.Show(MsgBox.MsgBoxType.Tip, this, "请输入密码！");
                txt_PassWord.Focus();
                return;
            }

            Cursor = Cursors.WaitCursor;
            btn_Login.Enabled = false;
            try
            {
                Enum_ExcuteCode eCode = PublicValue.RWXCom.Login(sUserName, sPassWord, Constant.SoftID);
                if (eCode != Enum_ExcuteCode.Success)
                {
                    MsgBox.Show(MsgBox.MsgBoxType.Error, this, ExcuteCodeTips.GetExcuteTips(eCode));
                    return;
                }
                TUserInfo userInfo = null;
                string sResult = UserCenter.Login(sUserName, sPassWord, Constant.OEM2, ref userInfo);
                if (!sResult.Contains("Success"))
                {
                    MsgBox.Show(MsgBox.MsgBoxType.Error, this, sResult == "" ? "连接服务器失败，请检查您的网络是否正常" : "登录失败：" + sResult);
                    return;
                }

                // 登录编号 m_LoginUID 已由 UserCenter.Login 取得
                m_Uid = userInfo.uid;
                m_UserName = sUserName;
                m_PassWord = sPassWord;
                SaveSetting("qiyeminglu", sUserName + "'" + (chk_Remember.Checked ? sPassWord : "") + "'" + chk_Remember.Checked + "'" + chk_AutoLogin.Checked);
                AntiCrack.getSoftData();

                // 打开主窗口
                Hide();
                new MainWindow(userInfo).Show();
            }
            finally
            {
                btn_Login.Enabled = true;
                Cursor = Cursors.Default;
            }
        }
    }
}
