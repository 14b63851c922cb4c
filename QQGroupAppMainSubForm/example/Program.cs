/*
 * Example: opens the account list (登陆账号设置), then the export-format editor. Their files are
 * Data\Config.xml and Data\Settings.xml beside this program.
 */
using System;
using System.Windows.Forms;
using QQGroup.AppMain.SubForm;

namespace QQGroupDialogsExample
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            new TComCollection().ShowDialog();
            new TOutputEdit_Coll().ShowDialog();
        }
    }
}
