/*
 * Implements a scraping rule on top of the kernel's fetch and XPath helpers, which are all
 * GBK-based. From a keyword it builds result-page URLs. It collects the company links from each
 * result page. For each company it reads the profile and contact pages into a CompanyInfoEntity.
 * The class keeps no state of its own: each method reads a URL or keyword from the entity it is
 * given and writes its results back into that entity.
 */
using System;
using System.Collections.Generic;
using System.Text;
using CollectionInterFace.Entity.V1;
using HtmlAgilityPack;
using CollectionInterFace.InterFace.Kernel.V1;
using CollectionInterFace.InterFace.V1;
namespace Rule
{
    /// <summary>
    /// The Main_ helpers for fetching and querying pages are inherited from MainKernel_V1, and the
    /// rule entry points come from RuleInterFace_V1.
    /// </summary>
    public class CollectionWork : MainKernel_V1, RuleInterFace_V1
    {

        /// <summary>
        /// Only hands the main object to the base kernel; nothing else is initialised here.
        /// </summary>
        public CollectionWork(MainInterFace_V1 theMainObject)
            : base(theMainObject)
        {

        }


        /// <summary>
        /// 规则安装
        /// </summary>
        /// <param name="etInit"></param>
        public void Rule_Install(InitEntity etInit)
        {
            // Install writes fixed tuning values into the init entity and reads nothing back: 10
            // for the page-data estimate, 5 for the maximum worker threads, and 2 for the speed
            // level.
            etInit.etRuleOtherInfo.iEstimate_PageDataCount = 10;

            etInit.etRuleAdvancedEntity.IMaxCollectionWorkThreadCount = 5;
            etInit.etRuleAdvancedEntity.ISpeedLevel = 2;
        }

        /// <summary>
        /// 规则初始化
        /// </summary>
        public void Rule_Init()
        {

        }

        /// <summary>
        /// 规则继续相应事件
        /// </summary>
        public void Rule_Contiune()
        {

        }

        /// <summary>
        /// 规则添加公司
        /// </summary>
        /// <param name="etCompanyInfo"></param>
        /// <returns></returns>
        public bool Rule_OnRecoverAddCompany(CompanyInfoEntity etCompanyInfo)
        {
            // Every company is accepted, whatever its contents.
            return true;
        }

        /// <summary>
        /// 规则测试
        /// </summary>
        public void Rule_Test()
        {

        }

        /// <summary>
        /// 规则获取任务数组
        /// </summary>
        /// <param name="etSearchPlan"></param>
        /// <returns></returns>
        public void Rule_GetTaskUrlArray(SearchPlanEntity etSearchPlan)
        {
            HtmlNode odPageNode = Main_GetWebFileToHtmlNode(etSearchPlan.sSearchUrl, Encoding.GetEncoding("GBK"));
            // Selects the link in the third cell of each row of the results table, whose class
            // attribute must match this exact two-class string.
            HtmlNodeCollection odCompanyNodeList = odPageNode.SelectNodes("//table[@class='line_height20 text_underline']/tr/td[3]/a");
            // HtmlAgilityPack returns null rather than an empty collection when nothing matches,
            // so a page without the table leaves lstCompanyUrl untouched.
            if (null == odCompanyNodeList)
            {
                return;
            }
            for (int i = 0; i < odCompanyNodeList.Count; i++)
            {
                HtmlNode odHtmlNode = odCompanyNodeList[i];
                // The href is added exactly as written, in page order, and repeated links are not
                // filtered out.
                string sCompanyUrl = odHtmlNode.Attributes["href"].Value;
                etSearchPlan.lstCompanyUrl.Add(sCompanyUrl);
            }

        }

        /// <summary>
        /// 规则获取搜索Url数组
        /// </summary>
        /// <param name="etSearchInfo"></param>
        /// <returns></returns>
        public void Rule_GetSearchUrlArray(SearchInfoEntity etSearchInfo)
        {
            //获取主服务基础地址
            HtmlNode odPageNode = Main_GetWebFileToHtmlNode("http://www.007swz.com/searchs.php?q=" + Main_UrlEncoding(etSearchInfo.etPlanBase.etKeyWord.sKeyWord, Encoding.GetEncoding("GBK")) + "&searchType=comp&ns=0", Encoding.GetEncoding("GBK"));

            // Only the first probe page is fetched; the tenth pager link is used as a sign that
            // more pages exist.
            string sPageCountText = Main_GetElementTextToString(odPageNode, "//div[@class='p_bar']/a[10]");
            int iPageCount = 1;
            // When the tenth pager link exists the page count is fixed at 10; when it is absent
            // the first page alone is read.
            if (true == !string.IsNullOrEmpty(sPageCountText))
            {
                iPageCount = 10;
            }

            // The keyword is GBK-encoded again for each URL, and pageID starts at 1. With the
            // pager link present, ten URLs are added with pageID=1 through pageID=10; without it,
            // only pageID=1 is added.
            for (int i = 1; i <= iPageCount; i++)
            {
                etSearchInfo.lstSearchUrl.Add("http://www.007swz.com/searchs.php?q=" + Main_UrlEncoding(etSearchInfo.etPlanBase.etKeyWord.sKeyWord, Encoding.GetEncoding("GBK")) + "&searchType=prd&ns=10&pageID=" + i);
            }

        }

        /// <summary>
        /// 规则获取公司信息
        /// </summary>
        /// <param name="etCompanyInfo"></param>
        public void Rule_GetCompanyInfoEntity(CompanyInfoEntity etCompanyInfo)
        {
            // Every "Company/" in the listing URL is removed before the page name is appended, so
            // ".../Company/abc" becomes ".../abc/Companyinfo.html".
            HtmlNode odPageNode = Main_GetWebFileToHtmlNode(etCompanyInfo.sCompanyUrl.Replace("Company/", "") + "/Companyinfo.html", Encoding.GetEncoding("GBK"));
            // The contact page is derived from the same URL in the same way, so both pages are
            // fetched before any field is read.
            HtmlNode lianxiren = Main_GetWebFileToHtmlNode(etCompanyInfo.sCompanyUrl.Replace("Company/", "") + "/Companycontact.html", Encoding.GetEncoding("GBK"));
            // This cell must match its label text exactly. Its InnerText is read directly rather
            // than through the helper the other fields use.
            HtmlNode gg = odPageNode.SelectSingleNode("//li/div/table/tr/td[text()='主营产品或服务：']/following-sibling::td[1]");
            string zzgg = gg.InnerText;
            // Detaches the product cell from the parsed profile page after its text is taken, so
            // none of the later queries on odPageNode can reach it.
            gg.Remove();
            etCompanyInfo.sProduct = zzgg;
            // Each profile field is the first cell following a label cell whose text contains the
            // given words. Whatever the helper returns is stored as is.
            etCompanyInfo.sIndustry = Main_GetElementDataToString(odPageNode, "//table/tr/td[contains(text(),'主营行业')]/following-sibling::td[1]");
            etCompanyInfo.sCompanyType = Main_GetElementDataToString(odPageNode, "//table/tr/td[contains(text(),'企业类型')]/following-sibling::td[1]");
            etCompanyInfo.sBusiness = Main_GetElementDataToString(odPageNode, "//table/tr/td[contains(text(),'经营模式')]/following-sibling::td[1]");
            etCompanyInfo.sRegeditInfo = Main_GetElementDataToString(odPageNode, "//table/tr/td[contains(text(),'注册资本')]/following-sibling::td[1]");
            etCompanyInfo.sRegeditCity = Main_GetElementDataToString(odPageNode, "//table/tr/td[contains(text(),'公司注册地')]/following-sibling::td[1]");
            etCompanyInfo.sStaffNumber = Main_GetElementDataToString(odPageNode, "//table/tr/td[contains(text(),'员工人数')]/following-sibling::td[1]");
            etCompanyInfo.sCompanyCreateTime = Main_GetElementDataToString(odPageNode, "//table/tr/td[contains(text(),'公司成立时间')]/following-sibling::td[1]");
            etCompanyInfo.sLegal = Main_GetElementDataToString(odPageNode, "//table/tr/td[contains(text(),'法定代表人/负责人')]/following-sibling::td[1]");
            // The field is set to "工商注册信息" only when the registration cell reads exactly
            // "确认"; any other value, including an empty one, gives "无".
            etCompanyInfo.sAuthenticationSystem = Main_GetElementDataToString(odPageNode, "//table/tr/td[contains(text(),'工商注册信息')]/following-sibling::td[1]") == "确认" ? "工商注册信息" : "无";
            etCompanyInfo.sFactoryArea = Main_GetElementDataToString(odPageNode, "//table/tr/td[contains(text(),'厂房面积')]/following-sibling::td[1]");
            etCompanyInfo.sAnnualTurnover = Main_GetElementDataToString(odPageNode, "//table/tr/td[contains(text(),'年营业额')]/following-sibling::td[1]");

            // On the contact page the label sits inside a span, so the matching td is found by its
            // child span rather than by its own text.
            etCompanyInfo.sCompanyName = Main_GetElementDataToString(lianxiren, "//td[span[contains(text(),'公司名称')]]/following-sibling::td[1]");
            etCompanyInfo.sAddress = Main_GetElementDataToString(lianxiren, "//td[span[contains(text(),'公司地址')]]/following-sibling::td[1]");
            etCompanyInfo.sTel = Main_GetElementDataToString(lianxiren, "//td[span[contains(text(),'公司电话')]]/following-sibling::td[1]");
            etCompanyInfo.sFax = Main_GetElementDataToString(lianxiren, "//td[span[contains(text(),'公司传真')]]/following-sibling::td[1]");
            etCompanyInfo.sLinkMan = Main_GetElementDataToString(lianxiren, "//td[span[contains(text(),'联系人')]]/following-sibling::td[1]");
            etCompanyInfo.sMobile = Main_GetElementDataToString(lianxiren, "//td[span[contains(text(),'联系电话')]]/following-sibling::td[1]");
            etCompanyInfo.sZipCode = Main_GetElementDataToString(lianxiren, "//td[span[contains(text(),'邮政编码')]]/following-sibling::td[1]");

            // The website field keeps the original listing URL, not the rewritten profile address.
            etCompanyInfo.sWebSite = etCompanyInfo.sCompanyUrl ;

        }

    }

}
