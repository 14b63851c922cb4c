using System;
using System.Drawing;
using System.Windows.Forms;
using quaravel.AppLogin;
using quaravel.AppObject;
using quaravel.PublicLib;

namespace quaravel
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点：初始化验证组件（OEM设置、公告、广告），加载图标，打开登录窗口
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // OEM版本号为 Constant.OEM2（贴牌编号，为空时取不到OEM设置，GetOEM 均返回空）；软件密钥 SDK 不使用
            PublicValue.RWXCom.Init(args, Constant.SoftID, "", Constant.OEM2, 600);
            Variable.AppIcon = new Icon(Application.StartupPath + "\\Data\\Theme\\Default\\AppIcon.ico");
            Application.Run(new LoginWindow());
        }
    }
}
