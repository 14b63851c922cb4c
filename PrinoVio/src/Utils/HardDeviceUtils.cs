/*
 * Builds a device code from the serial number of the first physical medium that Windows Management
 * Instrumentation reports, or returns an empty string when none can be read.
 */
using System.Management;
using System;
namespace PrinoVio.APISdk.Utils
{
    /// <summary>
    /// 获取硬盘设备信息(暂定设备码：硬盘识别号)
    /// </summary>
    public class HardDeviceUtils
    {
        /// <summary>
        /// 获取硬盘识别码
        /// </summary>
        /// <returns>硬盘的识别码</returns>
        private static string GetHardDiskID()
        {
            string HDid = "";

            try
            {
                using (ManagementObjectSearcher search = new ManagementObjectSearcher("SELECT * FROM Win32_PhysicalMedia")) //建立搜索对象
                {
                    ManagementObjectCollection moc = search.Get(); //获得WMI集合
                    if (moc != null)
                    {
                        foreach (ManagementObject mo in moc) //遍历WMI集合
                        {
                            // Entries without a serial are skipped; the first serial found is
                            // trimmed and ends the search, so a machine with several drives uses
                            // whichever one WMI lists first.
                            if (mo["SerialNumber"] != null)
                            {
                                HDid = mo["SerialNumber"].ToString().Trim(); //返回丢弃恼人前后空白的第一个对象，一般而言，第一个对象也是唯一的
                                search.Dispose();
                                moc.Dispose();
                                break;
                            }
                        }
                    }
                }
            }
            catch
            {
                // Any WMI failure, as well as finding no entry with a serial, yields an empty
                // device code instead of an exception.
                HDid = "";
                return HDid;
            }
            return HDid;
        }

        /// <summary>
        /// 获取设备代码（使用返回的硬盘识别码）
        /// </summary>
        /// <returns>硬盘的识别码</returns>
        public static string GetDeviceCode()
        {
            return GetHardDiskID();
        }
    }

}
