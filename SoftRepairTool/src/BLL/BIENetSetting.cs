namespace SoftRepairTool.BLL
{
    using System;
    using Microsoft.Win32;

    using SoftRepairTool.Utils;

    /// <summary>
    /// IE浏览器连接设置(当前用户注册表Internet Settings)
    /// </summary>
    public class BIENetSetting
    {
        public const string sInternetSettingsKey = @"Software\Microsoft\Windows\CurrentVersion\Internet Settings";

        /// <summary>
        /// 禁用IE网络代理
        /// </summary>
        /// <returns>大于0为完成</returns>
        public int DisabledIENetAgent()
        {
            return SetValue(sInternetSettingsKey, key => key.SetValue("ProxyEnable", 0, RegistryValueKind.DWord));
        }

        /// <summary>
        /// 清除IE连接自动化配置(自动配置脚本地址)
        /// </summary>
        /// <returns>大于0为完成</returns>
        public int ClearIEAutoConfigURL()
        {
            return SetValue(sInternetSettingsKey, key => key.DeleteValue("AutoConfigURL", false));
        }

        /// <summary>
        /// 禁用IE连接自动检测配置：DefaultConnectionSettings第9个字节的0x08位
        /// </summary>
        /// <returns>大于0为完成</returns>
        public int DisabledIEAutoCheckSetting()
        {
            return SetValue(sInternetSettingsKey + @"\Connections", key =>
            {
                byte[] arrData = key.GetValue("DefaultConnectionSettings") as byte[];
                if (arrData != null && arrData.Length > 8)
                {
                    arrData[8] = (byte)(arrData[8] & ~0x08);
                    key.SetValue("DefaultConnectionSettings", arrData, RegistryValueKind.Binary);
                }
            });
        }

        /// <summary>
        /// 打开当前用户的注册表项并修改
        /// </summary>
        /// <returns>成功返回1，失败返回0</returns>
        private static int SetValue(string sKey, Action<RegistryKey> actSet)
        {
            try
            {
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(sKey))
                {
                    actSet(key);
                }
                return 1;
            }
            catch (Exception ex)
            {
                Utils.SaveErrorLog(string.Format("修改注册表【{0}】失败，错误消息=【{1}】", sKey, ex.Message));
                return 0;
            }
        }
    }
}
