/*
 * Describes one loaded rule: its assembly, raw bytes, name, logo, resources, sleep times and three
 * settings objects. It also defines RuleOtherInfo, which carries the encoding, the creator, the
 * website and a page-size default. The constructor creates the other-info, advanced and visibility
 * objects, so none of them is null right after construction. getInitEntity bundles those three
 * objects into an InitEntity, the type RuleInterFace_V1.Rule_Install takes.
 */
using System.Drawing;
using System.Reflection;
using System.Resources;
using System.Text;

namespace CollectionInterFace.Entity.V1
{
    public class RuleFileEntity
    {
        public RuleFileEntity()
        {
            etRuleOther = new RuleOtherInfo();
            etRuleAdvanced = new RuleAdvancedEntity();
            etSearchVisible = new SearchVisibleEntity();
          

        }
        
        
         

        /// <summary>
        /// 规则程序集
        /// </summary>
        public Assembly Assembly { get; set; }

        /// <summary>
        /// 是否是默认规则
        /// </summary>
        public bool isDefault { get; set; }

        /// <summary>
        /// 规则名称
        /// </summary>
        public string sRuleName { get; set; }

        /// <summary>
        /// 规则二进制文件
        /// </summary>
        public byte[] ruleByteObject { get; set; }

        /// <summary>
        /// 规则创建者等简介
        /// </summary>
        public RuleOtherInfo etRuleOther { get; set; }

        /// <summary>
        /// 抓取网站Logo
        /// </summary>
        public Image LogoPicture { get; set; }

        /// <summary>
        /// 资源文件
        /// </summary>
        public ResourceManager StreamResource { get; set; }

        /// <summary>
        /// 页面信息
        /// </summary>
        public SearchVisibleEntity etSearchVisible { get; set; }

        /// <summary>
        /// 高级设置
        /// </summary>
        public RuleAdvancedEntity etRuleAdvanced { get; set; }

        /// <summary>
        /// 规则线程休眠时间
        /// </summary>
        public int iSearchThreadSleepTime { get; set; }

        /// <summary>
        /// 规则工作子线程休眠时间
        /// </summary>
        public int iCollectionThreadSleepTime { get; set; }

        /// <summary>
        /// Builds a new InitEntity on each call from the current three settings objects; the
        /// assembly, name and sleep times are not passed on.
        /// </summary>
        public InitEntity getInitEntity()
        {
            InitEntity etInit = new InitEntity();
            etInit.etRuleAdvancedEntity = this.etRuleAdvanced;
            etInit.etSearchVisible = this.etSearchVisible;
            etInit.etRuleOtherInfo = this.etRuleOther;

            return etInit;
        }
    }

    public class RuleOtherInfo
    {
        /// <summary>
        /// Encoding defaults to UTF-8 and iEstimate_PageDataCount to 20, while creator, website and
        /// description stay null.
        /// </summary>
        public RuleOtherInfo()
        {
            this.encoding=Encoding.UTF8;
        }

        /// <summary>
        /// 返回预计数据量页面数据默认为20个
        /// </summary>
        public int iEstimate_PageDataCount=20;

        /// <summary>
        /// 编码
        /// </summary>
        public Encoding encoding { get; set; }

        /// <summary>
        /// 规则创建者
        /// </summary>
        public string sRuleCreater { get; set; }
        
        /// <summary>
        /// 规则针对网站网址
        /// </summary>
        public string sRuleWebSite { get; set; }

        /// <summary>
        /// 关于规则的简单介绍
        /// </summary>
        public string sRuleDescription { get; set; } 

    }
}
