/*
 * Persists settings in three Windows-specific ways: XML files through XmlSerializer, string values
 * under a fixed subkey of HKEY_LOCAL_MACHINE, and INI files through the kernel32 profile-string
 * functions. The XML and registry methods catch every exception and report failure through their
 * return values: default(T), false or an empty string. The one-argument-shorter XML overloads pass
 * UTF-8 on to the overloads that take an encoding. The class holds no state, so calls can come in
 * any order.
 */
using System;
using System.Text;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using Microsoft.Win32;
using System.Runtime.InteropServices;

namespace quaravel.Func
{
    /// <summary>
    /// 配置文件操作
    /// </summary>
    public class Config
    {
        #region 系统Ini文件API
        [DllImport("kernel32")]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath); 
        #endregion

        #region xml
        /// <summary>
        /// Xml反序列化
        /// </summary>
        public static T XmlDeserialize<T>(string FilePath)
        {
            return XmlDeserialize<T>(FilePath, Encoding.UTF8);
        }

        /// <summary>
        /// Xml反序列化
        /// </summary>
        public static T XmlDeserialize<T>(string FilePath, Encoding FileEncoding)
        {
            try
            {
                // A missing file is not an error here; it drops through to the default(T) return.
                if (File.Exists(FilePath))
                {
                    XmlSerializer XmlSer = new XmlSerializer(typeof(T));
                    using (StreamReader SR = new StreamReader(FilePath, FileEncoding))
                    {
                        XmlReaderSettings settings = new XmlReaderSettings();
                        // A document that contains a DTD makes the reader throw, and with no
                        // resolver no external resource is fetched; either failure ends in the
                        // catch.
                        settings.DtdProcessing = DtdProcessing.Prohibit;
                        settings.XmlResolver = null;
                        using (XmlReader reader = XmlReader.Create(SR, settings))
                        {
                            return (T)XmlSer.Deserialize(reader);
                        }
                    }
                }
            }
            catch
            {
            }

            // Reached for a missing file or any read or parse exception: null for reference types,
            // zero-like for value types.
            return default(T);
        }

        /// <summary>
        /// XML序列化
        /// </summary>
        public static bool XmlSerialize<T>(string FilePath, T SerializeObj)
        {
            return XmlSerialize<T>(FilePath, SerializeObj, Encoding.UTF8);
        }

        /// <summary>
        /// XML序列化
        /// </summary>
        public static bool XmlSerialize<T>(string FilePath, T SerializeObj, Encoding FileEncoding)
        {
            try
            {
                XmlSerializer XmlSer = new XmlSerializer(typeof(T));
                // Passing false for append overwrites any existing file instead of adding to it.
                using (StreamWriter SW = new StreamWriter(FilePath, false, FileEncoding))
                {
                    XmlSer.Serialize(SW, SerializeObj);
                }
                return true;
            }
            catch
            {
            }

            // Any failure, such as access denied or a type that XmlSerializer cannot handle, gives
            // false with no detail.
            return false;
        }
        #endregion

        #region 注册表
        /// <summary>
        /// 读取注册表
        /// </summary>
        public static string ReadReg(string name)
        {
            try
            {
                // If the subkey does not exist, OpenSubKey gives null, and the exception that
                // follows is caught, so the method returns an empty string.
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\ixnobex\youjianqunfa"))
                {
                    object ret = key.GetValue(name);
                    return ret != null ? ret.ToString() : "";
                }
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// 写入注册表
        /// </summary>
        public static void WriteReg(string name, string value)
        {
            try
            {
                // CreateSubKey opens the subkey or creates it; errors such as lacking rights to
                // write under LocalMachine are swallowed.
                using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\ixnobex\youjianqunfa"))
                {
                    key.SetValue(name, value);
                }
            }
            catch
            {
            }
        } 
        #endregion

        #region IniFile操作
        public static string ReadIniValue(string section, string key, string spath)
        {
            // Values longer than 1023 characters come back cut off; a missing key yields the empty
            // default.
            StringBuilder builder = new StringBuilder(1024);
            GetPrivateProfileString(section, key, "", builder, 1024, spath);
            return builder.ToString();
        }

        public static void WriteIniValue(string section, string key, string value, string spath)
        {
            WritePrivateProfileString(section, key, value, spath);
        } 
        #endregion
    }
}
