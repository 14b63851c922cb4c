using System.IO;

namespace quaravel.PublicLib
{
    /// <summary>
    /// OEM信息（贴牌数据）
    /// </summary>
    public class TOEM
    {
        /// <summary>
        /// 已加载的OEM数据
        /// </summary>
        protected byte[] Data;

        /// <summary>
        /// 从文件加载，文件不存在或读取失败返回false
        /// </summary>
        public bool LoadFile(string FilePath)
        {
            try
            {
                return File.Exists(FilePath) && LoadFile(File.ReadAllBytes(FilePath));
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 从数据加载，空数据返回false
        /// </summary>
        public bool LoadFile(byte[] FileData)
        {
            if (FileData == null || FileData.Length == 0) return false;
            Data = FileData;
            return true;
        }
    }
}
