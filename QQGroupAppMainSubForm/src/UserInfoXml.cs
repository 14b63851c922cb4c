/*
 * Reads and writes the dialogs' XML files (Data\Config.xml, Data\Settings.xml) with XmlSerializer.
 * DeSerialize gives null (default(T)) when the file is missing or can't be read.
 */
using System.IO;
using System.Text;
using System.Xml.Serialization;

namespace QQGroup.AppMain.SubForm
{
    public class UserInfoXml
    {
        /// <summary>
        /// Xml反序列化
        /// </summary>
        public T DeSerialize<T>(string path)
        {
            try
            {
                if (File.Exists(path))
                {
                    XmlSerializer xmlSer = new XmlSerializer(typeof(T));
                    using (StreamReader sr = new StreamReader(path, Encoding.UTF8))
                    {
                        return (T)xmlSer.Deserialize(sr);
                    }
                }
            }
            catch
            {
            }
            return default(T);
        }

        /// <summary>
        /// XML序列化; the Data folder is made when it is missing.
        /// </summary>
        public void Serialize<T>(T obj, string path)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path.Replace('\\', Path.DirectorySeparatorChar)));
            XmlSerializer xmlSer = new XmlSerializer(typeof(T));
            using (StreamWriter sw = new StreamWriter(path, false, Encoding.UTF8))
            {
                xmlSer.Serialize(sw, obj);
            }
        }
    }
}
