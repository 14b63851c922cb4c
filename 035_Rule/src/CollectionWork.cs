/*
 * Gathers company records from a web directory for a keyword-driven collection plan, working as a
 * rule run by the host kernel. Rule_GetSearchUrlArray reads the total page count from the
 * keyword's first list page and builds one list-page URL per page. Rule_GetTaskUrlArray takes the
 * company links found on one search page. Rule_GetCompanyInfoEntity fetches each company's about
 * and contact pages and fills the entity field by field. Fetching and XPath extraction go through
 * the inherited Main_ helpers, and results are returned by changing the lists and fields of the
 * entities passed in.
 */
using System;
using System.Text;

using HtmlAgilityPack;

using CollectionInterFace.InterFace.V1;
using CollectionInterFace.Entity.V1;
using CollectionInterFace.InterFace.Kernel.V1;

namespace Rule
{
    public class CollectionWork : MainKernel_V1, RuleInterFace_V1
    {
        public CollectionWork(MainInterFace_V1 theMainObject)
            : base(theMainObject)
        {
        }


        /// <summary>
        /// 初始化方法
        /// </summary>
        /// <param name="etInit"></param>
        public void Rule_Install(InitEntity etInit )
        {
            // Records an estimate of 20 records per list page in the init entity's rule settings.
            etInit.etRuleOtherInfo.iEstimate_PageDataCount = 20;
        }

        /// <summary>
        /// 初始功能
        /// </summary>
        public void Rule_Init()
        {
        }

        /// <summary>
        /// 继续工作功能
        /// </summary>
        public void Rule_Contiune()
        {
        }

        /// <summary>
        /// 是否恢复公司资料，然后在采集
        /// 
        /// 每次执行挖掘系统都需要调用该功能
        /// 
        /// 当执行的时候会根据该功能的返回值来判断是否需要将数据库中的已经存在的该名称对应的数据先进行删除。
        /// 然后在进行重新抓取
        /// </summary>
        /// <param name="etCompanyInfo"></param>
        public bool Rule_OnRecoverAddCompany(CompanyInfoEntity etCompanyInfo)
        {
            // Returns true for every company, never false.
            return true;
        }

        public void Rule_Test()
        {
            //1在规则类中使用输出日志
            Main_PrintLog("测试功能");
        }

        public void Rule_GetTaskUrlArray(SearchPlanEntity etPlanEntity)
        {
            // The list page is decoded as GBK, and the encoding must match the page or the Chinese
            // text comes out garbled.
            HtmlNode doc = Main_GetWebFileToHtmlNode(etPlanEntity.sSearchUrl, Encoding.GetEncoding("gbk"));

            HtmlNodeCollection colResult = doc.SelectNodes("//a[@class='title']");
            // HtmlAgilityPack's SelectNodes returns null rather than an empty collection when
            // nothing matches, so a page without title links adds nothing.
            if (colResult == null) return;
            for (int i = 0; i < colResult.Count; i++)
            {
                // Adds the href exactly as written on the page, so a relative link stays relative.
                etPlanEntity.lstCompanyUrl.Add(colResult[i].Attributes["href"].Value);
            }  
        }

        public void Rule_GetSearchUrlArray(SearchInfoEntity etSearchInfo)
        {
            HtmlNode doc = Main_GetWebFileToHtmlNode("http://www.taojindi.com/list/company_" + etSearchInfo.etPlanBase.etKeyWord.sKeyWord + "/", Encoding.GetEncoding("GBK"));

            //得到总页数
            string sCountPage = Main_GetElementDataToString(doc, "//div[@class='fr gray9 f12']/span[1]");
            if (sCountPage == null || sCountPage.Trim() == "")
            {

            }
            else
            {
                // The page-count text must be a plain integer, or Convert.ToInt32 throws a
                // FormatException.
                int iCountPage = Convert.ToInt32(sCountPage);
                // Pages are numbered from 1 inclusive. For example, a count of 3 appends the URLs
                // ending in pn=1, pn=2 and pn=3 after whatever the list already holds.
                for (int i = 1; i <= iCountPage; i++)
                {
                    etSearchInfo.lstSearchUrl.Add("http://www.taojindi.com/list/company_" + etSearchInfo.etPlanBase.etKeyWord.sKeyWord + "/?pn=" + i);
                }
            } 
        }

        public void Rule_GetCompanyInfoEntity(CompanyInfoEntity etCompanyInfo)
        {

            // The about and contact pages come from the company URL with a path suffix added, both
            // decoded as GB2312.
            HtmlNode doc = Main_GetWebFileToHtmlNode(etCompanyInfo.sCompanyUrl + "/about", Encoding.GetEncoding("GB2312"));
            HtmlNode doc2 = Main_GetWebFileToHtmlNode(etCompanyInfo.sCompanyUrl + "/contactus", Encoding.GetEncoding("GB2312"));

            //公司产品
            etCompanyInfo.sProduct = Main_GetElementDataToString(doc, "//td[contains(text(),'主营产品')]//following-sibling::td[1]");
            // Each field is the first table cell that follows the cell whose text contains the
            // given label.
            etCompanyInfo.sIndustry = Main_GetElementDataToString(doc, "//td[contains(text(),'主营行业')]//following-sibling::td[1]");
            etCompanyInfo.sCompanyType = Main_GetElementDataToString(doc, "//td[contains(text(),'公司类型')]//following-sibling::td[1]");
            etCompanyInfo.sLegal = Main_GetElementDataToString(doc, "//td[contains(text(),'企业法人')]//following-sibling::td[1]");
            etCompanyInfo.sRegeditInfo = Main_GetElementDataToString(doc, "//td[contains(text(),'注册资金')]//following-sibling::td[1]");
            etCompanyInfo.sAnnualTurnover = Main_GetElementDataToString(doc, "//td[contains(text(),'年营业额')]//following-sibling::td[1]");
            etCompanyInfo.sProvince = Main_GetElementDataToString(doc, "//td[contains(text(),'所属省市')]//following-sibling::td[1]");
            etCompanyInfo.sAddress = Main_GetElementDataToString(doc, "//td[contains(text(),'详细地址')]//following-sibling::td[1]");
            etCompanyInfo.sZipCode = Main_GetElementDataToString(doc, "//td[contains(text(),'邮编')]//following-sibling::td[1]");
            etCompanyInfo.sWebSite = Main_GetElementDataToString(doc, "//td[contains(text(),'公司主页')]//following-sibling::td[1]");
            // When the page gives no homepage, the company's directory URL takes its place.
            if (etCompanyInfo.sWebSite == "") etCompanyInfo.sWebSite = etCompanyInfo.sCompanyUrl;

            //联系信息
            etCompanyInfo.sCompanyName = Main_GetElementDataToString(doc2, "//div[@class='contact_map']/p[1]");
            etCompanyInfo.sLinkMan = Main_GetElementDataToString(doc2, "//div[@class='name']/p[1]");
            // Picks the list item whose text contains the label, then strips the label and its
            // full-width colon so that only the value remains. For example, "固话：123" becomes
            // "123".
            etCompanyInfo.sTel = Main_GetElementDataToString(doc2, " //div[@class='contact_list contact_list01']/ul/li[contains(text(),'固话')]").Replace("固话：", "");
            etCompanyInfo.sMobile = Main_GetElementDataToString(doc2, " //div[@class='contact_list contact_list01']/ul/li[contains(text(),'手机')]").Replace("手机：", "");
            etCompanyInfo.sQQ = Main_GetElementDataToString(doc2, " //div[@class='contact_list contact_list01']/ul/li[contains(text(),'QQ')]").Replace("QQ：", "");
            etCompanyInfo.sFax = Main_GetElementDataToString(doc2, " //div[@class='contact_list contact_list01']/ul/li[contains(text(),'传真')]").Replace("传真：", "");
        }
    }
}
