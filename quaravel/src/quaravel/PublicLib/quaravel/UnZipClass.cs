using System.IO;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;

namespace quaravel.PublicLib.quaravel
{
    /// <summary>
    /// 解压zip数据
    /// </summary>
    public static class UnZipClass
    {
        /// <summary>
        /// 把zip数据解压到目录，目录为空时解压到程序目录，已有文件覆盖
        /// </summary>
        public static void UnZip(byte[] ZipData, string Dir = "")
        {
            if (string.IsNullOrEmpty(Dir)) Dir = Application.StartupPath;
            using (MemoryStream stream = new MemoryStream(ZipData))
            {
                new FastZip().ExtractZip(stream, Dir, FastZip.Overwrite.Always, null, null, null, true, true);
            }
        }
    }
}
