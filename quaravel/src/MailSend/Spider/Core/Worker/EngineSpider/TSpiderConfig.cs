using System.Collections.Generic;
using System.Windows.Forms;
using quaravel.PublicLib;

namespace MailSend.Spider.Core.Worker.EngineSpider
{
    /// <summary>
    /// 网络爬虫采集条件（采集条件设置、自定义采集编辑窗口保存，爬虫每次开始时读取）
    /// </summary>
    public class TSpiderConfig
    {
        /// <summary>
        /// 只采集本站网页（深度大于1时不进入其他网站）
        /// </summary>
        public bool SameSite = true;
        /// <summary>
        /// 网址含以下文字时不采集
        /// </summary>
        public List<string> FilterUrl = new List<string>();
        /// <summary>
        /// 自定义采集的正则表达式（有分组时取第一个分组）
        /// </summary>
        public string CreatRegex = "";

        public static string FilePath
        {
            get { return Application.StartupPath + "\\Data\\SpiderConfig.txt"; }
        }

        /// <summary>
        /// 读取设置，没有时为默认设置
        /// </summary>
        public static TSpiderConfig Load()
        {
            return Config.XmlDeserialize<TSpiderConfig>(FilePath) ?? new TSpiderConfig();
        }

        public bool Save()
        {
            return Config.XmlSerialize<TSpiderConfig>(FilePath, this);
        }
    }
}
