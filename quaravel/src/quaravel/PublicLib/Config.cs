/*
 * Loads and saves settings in three stores: XML files through XmlSerializer, the LocalMachine
 * registry under SOFTWARE\ixnobex\ plus a SoftName subkey, and INI files through the kernel32
 * profile-string calls. Each XML overload without an encoding forwards to its encoding-taking twin
 * with UTF-8. The XML and registry helpers catch every exception and report failure as default(T),
 * false or an empty string instead of throwing. The INI helpers pass straight through to Win32,
 * and no state is kept between calls.
 */
using System.Text;
using System.IO;
using System.Xml.Serialization;
using System.Runtime.InteropServices;
namespace quaravel.PublicLib
{
    public class Config
    {
        #region ini文件操作

        /// <summary>
        /// 写入 INI文件
        /// </summary>
        [DllImport("kernel32")]
        private static extern long WritePrivateProfileString(string section,
            string key, string val, string filePath);
        /// <summary>
        /// 读取 INI文件
        /// </summary>
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section,
            string key, string def, StringBuilder retVal,
            int size, string filePath);

        #endregion ini文件操作


        #region XML文件读写

        public static T XmlDeserialize<T>(string FilePath)
        {
            return XmlDeserialize<T>(FilePath, Encoding.UTF8);
        }

        //读取XML，并反序列化，失败则返回空
        /// <summary>
        /// 反序列化，失败则返回空
        /// </summary>
        public static T XmlDeserialize<T>(string FilePath, Encoding FileEncoding)
        {
            try
            {
                // A missing file is not an error: it falls through to default(T), which is null
                // for reference types.
                if (File.Exists(FilePath))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(T));
                    using (StreamReader sr = new StreamReader(FilePath, FileEncoding))
                    {
                        // Returning inside using still disposes the reader; malformed XML or a
                        // type mismatch throws here, is swallowed, and yields default(T).
                        return (T)serializer.Deserialize(sr);
                    }
                }
            }
            catch
            {
            }
            return default(T);
        }


        public static bool XmlSerialize<T>(string FilePath, T SerializeObj)
        {
            return XmlSerialize<T>(FilePath, SerializeObj, Encoding.UTF8);
        }

        //序列化obj，并写到XML
        /// <summary>
        /// 序列化到指定XML文件
        /// </summary>
        public static bool XmlSerialize<T>(string FilePath, T SerializeObj, Encoding FileEncoding)
        {
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(T));
                // Passing false for append truncates any existing file, so a Serialize that throws
                // partway can leave a partial file while the method returns false.
                using (StreamWriter sw = new StreamWriter(FilePath, false, FileEncoding))
                {
                    serializer.Serialize(sw, SerializeObj);
                }
                return true;
            }
            catch
            {
            }
            return false;
        }

        #endregion XML文件读写

        #region 注册表读写

        //从注册表取出键值
        public static string ReadReg(string SoftName, string name)
        {
            try
            {
                Microsoft.Win32.RegistryKey key;
                // OpenSubKey opens read-only and returns null when the subkey is absent; the
                // exception from key.GetValue is then caught, so a missing subkey and a missing
                // value both give an empty string.
                using (key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\ixnobex\" + SoftName))
                {
                    object value = key.GetValue(name);

                    // Non-string registry values are returned in their ToString form.
                    return (value == null) ? "" : value.ToString();
                }
            }
            catch
            {
                return "";
            }
        }

        //写键值对到注册表
        public static void WriteReg(string SoftName, string name, string value)
        {
            try
            {
                Microsoft.Win32.RegistryKey key;
                // CreateSubKey opens the subkey for writing, creating it if absent; any failure,
                // such as lacking permission, is ignored.
                using (key = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"SOFTWARE\ixnobex\" + SoftName))
                {
                    key.SetValue(name, value);
                }
            }
            catch
            { }
        }
        #endregion 注册表读写

        #region Ini配置文件读写

        public static string ReadIniValue(string section, string key, string spath)
        {
            // The 1024-character buffer caps the value, so longer entries come back truncated; a
            // missing section or key yields the empty default.
            StringBuilder temp = new StringBuilder(1024);
            GetPrivateProfileString(section, key, "", temp, 1024, spath);
            return temp.ToString();
        }

        public static void WriteIniValue(string section, string key, string value, string spath)
        {
            // The Win32 result is discarded, so a failed write goes unnoticed.
            WritePrivateProfileString(section, key, value, spath);
        }

        #endregion Ini配置文件读写
    }
}
