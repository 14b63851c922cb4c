using System.Collections.Specialized;
using System.Text;
using CollectionInterFace.Entity.V1;
using CollectionInterFace.Enum;
using CollectionInterFace.InterFace.V1;
using HtmlAgilityPack;

namespace CollectionInterFace.InterFace.Kernel.V1
{
    /// <summary>
    /// 规则基类 - 规则(Rule.CollectionWork)继承此类，Main_*方法转交给主程序的主接口对象
    /// </summary>
    public class MainKernel_V1
    {
        /// <summary>
        /// 主程序对象
        /// </summary>
        private MainInterFace_V1 mainObject;

        public MainKernel_V1(MainInterFace_V1 theMainObject)
        {
            mainObject = theMainObject;
        }

        /// <summary>
        /// 规则当前编码 - 计划的规则文件编码，尚无计划时(如规则构造时)为UTF-8
        /// </summary>
        private Encoding GetRuleEncoding()
        {
            CollectionPlanEntity etPlan = mainObject == null ? null : mainObject.Main_CollectionPlanEntity();
            Encoding encoding = etPlan?.etPlanBase?.etRuleFile?.etRuleOther?.encoding;
            return encoding ?? Encoding.UTF8;
        }

        #region Url实体
        /// <summary>
        /// 默认Url请求实体 - 规则当前编码
        /// </summary>
        public UrlEntity Main_GetDefaultUrlEntity()
        {
            UrlEntity etUrl = new UrlEntity(mainObject);
            etUrl.Encoding = GetRuleEncoding();
            return etUrl;
        }

        public UrlEntity Main_GetDefaultUrlEntity(string sUrl)
        {
            return Main_GetDefaultUrlEntity(sUrl, GetRuleEncoding());
        }

        public UrlEntity Main_GetDefaultUrlEntity(string sUrl, Encoding encoding)
        {
            UrlEntity etUrl = new UrlEntity(mainObject);
            etUrl.SUrl = sUrl;
            etUrl.Encoding = encoding;
            return etUrl;
        }
        #endregion

        #region 网页获取
        public HtmlNode Main_GetWebFileToHtmlNode(UrlEntity etUrl)
        {
            return mainObject.Main_GetWebFileToHtmlNode(etUrl);
        }

        public HtmlNode Main_GetWebFileToHtmlNode(string sUrl, Encoding encoding)
        {
            return mainObject.Main_GetWebFileToHtmlNode(Main_GetDefaultUrlEntity(sUrl, encoding));
        }

        public HtmlNode Main_GetWebFileToHtmlNode(string sUrl)
        {
            return mainObject.Main_GetWebFileToHtmlNode(Main_GetDefaultUrlEntity(sUrl));
        }

        public string Main_HttpGetText(string sUrl, Encoding encoding)
        {
            return mainObject.Main_HttpGetText(Main_GetDefaultUrlEntity(sUrl, encoding));
        }
        #endregion

        #region 元素取值
        public string Main_GetElementDataToString(HtmlNode xn, string sXPath)
        {
            return mainObject.Main_GetElementDataToString(xn, sXPath);
        }

        public string Main_GetElementDataToString(HtmlNode xn, string sXPath, string sAttribute)
        {
            return mainObject.Main_GetElementDataToString(xn, sXPath, sAttribute);
        }

        public string Main_GetElementTextToString(HtmlNode xn, string sXPath)
        {
            return mainObject.Main_GetElementTextToString(xn, sXPath);
        }

        public string Main_GetSimpleQQ(HtmlNode xn, string sXPath)
        {
            return mainObject.Main_GetSimpleQQ(xn, sXPath);
        }
        #endregion

        #region 工具
        public string Main_UrlEncoding(string sText, Encoding encoding)
        {
            return mainObject.Main_UrlEncoding(sText, encoding);
        }

        public string Main_UrlEncoding(string sText)
        {
            return mainObject.Main_UrlEncoding(sText);
        }

        public string Main_CutText(string sStr, string sBeginTag, string sEndTag)
        {
            return mainObject.Main_CutText(sStr, sBeginTag, sEndTag);
        }

        public bool Main_IsMobilePhone(string sPhone)
        {
            return mainObject.Main_IsMobilePhone(sPhone);
        }

        public NameValueCollection Main_GetParameterByUrl(string sUrl)
        {
            return mainObject.Main_GetParameterByUrl(sUrl);
        }

        public void Main_PrintLog(string sLog, MessageLevel messageLevel = MessageLevel.Standard)
        {
            mainObject.Main_PrintLog(sLog, messageLevel);
        }
        #endregion
    }
}
