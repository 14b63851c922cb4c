namespace SoftRepairTool.BLL
{
    using System;
    using System.Collections.Generic;
    using System.Net.NetworkInformation;
    using System.Text;

    using SoftRepairTool.Utils;

    /// <summary>
    /// 网卡DNS设置
    /// </summary>
    public class BNetSetting
    {
        private static BNetSetting _instance;

        /// <summary>
        /// 依次尝试的DNS：先改回自动获取，再试公共DNS
        /// </summary>
        private static readonly string[] arrDNSServer = { "dhcp", "114.114.114.114", "223.5.5.5" };

        public static BNetSetting GetInstance()
        {
            if (_instance == null)
            {
                _instance = new BNetSetting();
            }
            return _instance;
        }

        /// <summary>
        /// 判断DNS是否正确：访问地址，不成功则依次给网卡设置DNS、刷新DNS缓存后再访问
        /// </summary>
        /// <param name="sUrl">服务器地址</param>
        /// <returns>能访问返回true</returns>
        public bool LoopCheckDNS(string sUrl)
        {
            if (CanVisit(sUrl))
            {
                return true;
            }
            foreach (string sDNS in arrDNSServer)
            {
                List<string> lstCmd = new List<string>();
                foreach (NetworkInterface oNet in NetworkInterface.GetAllNetworkInterfaces())
                {
                    if (oNet.OperationalStatus != OperationalStatus.Up || oNet.NetworkInterfaceType == NetworkInterfaceType.Loopback)
                    {
                        continue;
                    }
                    lstCmd.Add(sDNS == "dhcp"
                        ? string.Format("netsh interface ip set dns name=\"{0}\" source=dhcp", oNet.Name)
                        : string.Format("netsh interface ip set dns name=\"{0}\" static {1}", oNet.Name, sDNS));
                }
                lstCmd.Add("ipconfig /flushdns");
                Repair.RunCmd(lstCmd.ToArray());
                if (CanVisit(sUrl))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 访问地址，有返回内容即为成功
        /// </summary>
        private static bool CanVisit(string sUrl)
        {
            ResponseResult rr = new HttpRequestToolV2().SendRequest(sUrl, 10, "GET", null, Encoding.UTF8, Encoding.UTF8, false, null, "*/*", null, false, false, false);
            Utils.SaveLog(string.Format("访问{0}:{1}{2}", sUrl, rr.CurrHttpStatuCode, rr.GetFormatErrorTips()));
            return !string.IsNullOrEmpty(rr.ResponseData);
        }
    }
}
