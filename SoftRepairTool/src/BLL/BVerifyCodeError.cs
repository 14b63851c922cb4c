namespace SoftRepairTool.BLL
{
    using System;
    using System.IO;
    using Microsoft.Win32;

    using SoftRepairTool.Utils;

    /// <summary>
    /// 打码导致软件崩溃
    /// </summary>
    public class BVerifyCodeError
    {
        /// <summary>
        /// 打码组件在数据执行保护(DEP)下崩溃：对程序目录下的软件关闭DEP(兼容性设置DisableNXShowUI)，重启软件后生效
        /// </summary>
        public void SetForUpdate992uError()
        {
            try
            {
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Windows NT\CurrentVersion\AppCompatFlags\Layers"))
                {
                    foreach (string sExe in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.exe"))
                    {
                        key.SetValue(sExe, "DisableNXShowUI");
                    }
                }
            }
            catch (Exception ex)
            {
                Utils.SaveErrorLog(string.Format("设置打码兼容性失败，错误消息=【{0}】", ex.Message));
            }
        }
    }
}
