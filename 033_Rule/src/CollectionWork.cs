/*
 * Scrapes company listings and contact details from a GB2312-encoded business directory site as a
 * collection rule plugin. Rule_GetSearchUrlArray turns a keyword into one paged search URL per 20
 * results. Rule_GetTaskUrlArray pulls company links from a search page into the plan's URL list.
 * Rule_GetCompanyInfoEntity turns one company URL into a filled entity by fetching two derived
 * pages. All page fetching, XPath reading and text cutting go through the inherited Main_ helpers.
 * The class keeps no fields, so state passes only through the entities handed in.
 */
using System;
using System.Text;
using HtmlAgilityPack;
using CollectionInterFace.InterFace.V1;
using CollectionInterFace.Entity.V1;
using CollectionInterFace;
using CollectionInterFace.Entity.V1;
using CollectionInterFace.InterFace.V1;
using CollectionInterFace.InterFace.Kernel.V1;

namespace Rule
{
    /// <summary>
    /// Inherits the Main_ helpers from MainKernel_V1 and implements the rule callbacks; the
    /// constructor only forwards the host object to the base.
    /// </summary>
    public class CollectionWork : MainKernel_V1, RuleInterFace_V1
    {
        // 构造函数
        public CollectionWork(MainInterFace_V1 theMainObject)
            : base(theMainObject)
        {
        }
        //==============================================================
        /// <summary>
        /// 插件初始化
        /// </summary>
        /// <param name="etInit">初始化变量实体引用</param>
        public void Rule_Install(InitEntity etInit)
        {
            // The estimate of 20 records per page matches the divisor Rule_GetSearchUrlArray uses
            // to count search pages.
            etInit.etRuleOtherInfo.iEstimate_PageDataCount = 20;
        }
        //==============================================================
        /// <summary>
        /// 插件初始化
        /// </summary>
        public void Rule_Init()
        {
        }
        //==============================================================
        /// <summary>
        /// 插件继续运行
        /// </summary>
        public void Rule_Contiune()
        {
        }
        //==============================================================
        /// <summary>
        /// 插件接管的恢复采集方式
        /// </summary>
        /// <param name="etCompanyInfo">企业信息实体对象</param>
        /// <returns>返回恢复采集状态</returns>
        public bool Rule_OnRecoverAddCompany(CompanyInfoEntity etCompanyInfo)
        {
            // Reports recovery as successful without doing any work, whatever company is passed.
            return true;
        }
        //==============================================================
        /// <summary>
        /// 测试函数
        /// </summary>
        public void Rule_Test()
        {
            // Fetches a fixed contact page and intro page for company ID 52861, the same pair of
            // page kinds Rule_GetCompanyInfoEntity builds from a scraped ID.
            HtmlNode nodecompany = Main_GetWebFileToHtmlNode("http://xiazai.co.sonhoo.com/company_web/link-52861.html", Encoding.GetEncoding("gb2312"));
            // The XPaths below mirror those in Rule_GetCompanyInfoEntity, so this method can check
            // the selectors against a live page; results only land in locals.
            HtmlNode nodeintro = Main_GetWebFileToHtmlNode("http://xiazai.co.sonhoo.com/company_web/corporation-52861.html", Encoding.GetEncoding("gb2312"));
            //公司名称
            string sCompanyName = Main_GetElementDataToString(nodecompany, "//div[@class='buss06']/ul/li[1] ");
            //联系人
            string sLinkMan = Main_GetElementDataToString(nodecompany, "//div[@class='buss06']/ul/li[2] ");
            //联系地址
            string sAddress = Main_GetElementDataToString(nodecompany, "//div[@class='buss06']/ul/li[3] ");
            //邮政编码
            string sZipCode = Main_GetElementDataToString(nodecompany, "//div[@class='buss06']/ul/li[4]");
            //联系电话
            string sTel = Main_GetElementDataToString(nodecompany, "//div[@class='buss06']/ul/li[5] ");
            //手机
            string sMobile = Main_GetElementDataToString(nodecompany, "//div[@class='buss06']/ul/li[7]");
            //传真
            string sFax = Main_GetElementDataToString(nodecompany, "//div[@class='buss06']/ul/li[9]");
            //信息简介
            string sCompanyInfo = Main_GetElementDataToString(nodeintro, "//div[1]/div/div[8]/div[1]/div[2]");
            // Reads intro list items 1 to 10 one by one; Rule_GetCompanyInfoEntity maps items 1 to
            // 4 and 6 to 9 to fields and leaves items 5 and 10 unused.
            string sIntro1 = Main_GetElementDataToString(nodeintro, "//div[@class='intro02']/ul[2]/li[1]");
            string sIntro2 = Main_GetElementDataToString(nodeintro, "//div[@class='intro02']/ul[2]/li[2]");
            string sIntro3 = Main_GetElementDataToString(nodeintro, "//div[@class='intro02']/ul[2]/li[3]");
            string sIntro4 = Main_GetElementDataToString(nodeintro, "//div[@class='intro02']/ul[2]/li[4]");
            string sIntro5 = Main_GetElementDataToString(nodeintro, "//div[@class='intro02']/ul[2]/li[5]");
            string sIntro6 = Main_GetElementDataToString(nodeintro, "//div[@class='intro02']/ul[2]/li[6]");
            string sIntro7 = Main_GetElementDataToString(nodeintro, "//div[@class='intro02']/ul[2]/li[7]");
            string sIntro8 = Main_GetElementDataToString(nodeintro, "//div[@class='intro02']/ul[2]/li[8]");
            string sIntro9 = Main_GetElementDataToString(nodeintro, "//div[@class='intro02']/ul[2]/li[9]");
            string sIntro10 = Main_GetElementDataToString(nodeintro, "//div[@class='intro02']/ul[2]/li[10]");
            // Only the log line leaves this method; the scraped values are discarded.
            Main_PrintLog("测试功能");
        }
        //==============================================================
        /// <summary>
        /// 采集查询任务(此函数只对查询采集有效)
        /// </summary>
        /// <param name="etPlanEntity">搜索计划实体类引用</param>
        public void Rule_GetTaskUrlArray(SearchPlanEntity etPlanEntity)
        {
            // Downloads the search result page named by the plan and decodes it as GB2312 before
            // querying it.
            HtmlNode node = Main_GetWebFileToHtmlNode(etPlanEntity.sSearchUrl, Encoding.GetEncoding("gb2312"));
            // Each match is the first anchor in the second cell of a result row, taken to be the
            // company link.
            HtmlNodeCollection nodelist = node.SelectNodes("//table/tr/td[2]/div/a[1]");
            // HtmlAgilityPack returns null rather than an empty collection when nothing matches,
            // so a page without results leaves the URL list unchanged.
            if (nodelist == null) return;
            for (int i = 0; i < nodelist.Count; i++)
            {
                HtmlNode companynode = nodelist[i];
                string sCompanyUrl = companynode.Attributes["href"].Value;
                // The href is appended exactly as written, with no duplicate check and no
                // conversion to an absolute URL.
                etPlanEntity.lstCompanyUrl.Add(sCompanyUrl);
            }
        }
        //==============================================================
        /// <summary>
        /// 采集查询任务, 把关键字组合为各个搜索引擎格式的url地址数组(此函数只对查询采集有效)
        /// </summary>
        /// <param name="etSearchInfo">搜索对方信息实体类引用</param>
        public void Rule_GetSearchUrlArray(SearchInfoEntity etSearchInfo)
        {
            // The keyword is trimmed and URL-encoded in GB2312 so the server receives it in the
            // encoding its pages use.
            HtmlNode node = Main_GetWebFileToHtmlNode("http://www.sonhoo.com/search/searchcor.aspx?keywords=" + Main_UrlEncoding(etSearchInfo.etPlanBase.etKeyWord.sKeyWord.Trim(), Encoding.GetEncoding("GB2312")), Encoding.GetEncoding("GB2312"));
            string sTotalNumStr = Main_GetElementDataToString(node, "//table/tbody/tr/td/span[2]");
            // Takes the text between the markers meaning "total" and "items" in the result summary
            // as the result count.
            string sTotalNum = Main_CutText(sTotalNumStr, "共", "条");
            // Convert.ToInt32 throws if the cut text is not a plain integer, and yields 0 for
            // null, which produces no page URLs.
            Double dTotalNum = Convert.ToInt32(sTotalNum);
            // Divides by 20, the page size, and rounds up: for example, 45 results give 45 / 20 =
            // 2.25, which rounds up to 3 pages.
            int iRecords = Convert.ToInt32(Math.Ceiling((dTotalNum / 20)));

            for (int i = 0; i < iRecords; i++)
            {
                // Page numbers are 1-based, so the loop index is shifted by one; with 3 pages this
                // appends page=1, page=2 and page=3.
                etSearchInfo.lstSearchUrl.Add("http://www.sonhoo.com/search/searchcor.aspx?keywords=" + Main_UrlEncoding(etSearchInfo.etPlanBase.etKeyWord.sKeyWord.Trim(), Encoding.GetEncoding("GB2312")) + "&page=" + (i + 1));
            }
        }
        //==============================================================
        /// <summary>
        /// 采集企业信息
        /// </summary>
        /// <param name="etCompanyInfo">企业信息实体类引用</param>
        public void Rule_GetCompanyInfoEntity(CompanyInfoEntity etCompanyInfo)
        {
            // The incoming entity must already carry the company's base URL; every other page is
            // derived from it.
            string sUrl = ((CompanyInfoEntity)etCompanyInfo).sCompanyUrl;
            HtmlNode node = Main_GetWebFileToHtmlNode(sUrl, Encoding.GetEncoding("gb2312"));
            // Reads the href of the first link in a fixed navigation position on the company's
            // home page.
            string sIDTmp = Main_GetElementDataToString(node, "/html/body/div[1]/div[1]/div[4]/ul/li[1]/a", "href");
            // The company ID is whatever lies between "-" and ".html" in that href, the same kind
            // of number as 52861 in Rule_Test.
            string sID = Main_CutText(sIDTmp, "-", ".html");
            string sCompanyUrl =((CompanyInfoEntity)etCompanyInfo).sCompanyUrl +"/company_web/link-" + sID + ".html";
            // Both detail pages hang off the base URL under /company_web/, using the link- and
            // corporation- prefixes plus the ID.
            string sCompanyIntroUrl =((CompanyInfoEntity)etCompanyInfo).sCompanyUrl + "/company_web/corporation-" + sID + ".html";

            HtmlNode nodecompany = Main_GetWebFileToHtmlNode(sCompanyUrl, Encoding.GetEncoding("gb2312"));
            // The contact page supplies name, contact person, address, postcode, phone, mobile and
            // fax from list items 1 to 5, 7 and 9. Address, postcode, phone, mobile and fax then
            // have their label prefixes stripped by Replace. The intro page supplies the remaining
            // fields from its intro list.
            HtmlNode nodeintro = Main_GetWebFileToHtmlNode(sCompanyIntroUrl, Encoding.GetEncoding("gb2312"));
            //公司名称
            ((CompanyInfoEntity)etCompanyInfo).sCompanyName = Main_GetElementDataToString(nodecompany, "//div[@class='buss06']/ul/li[1] ");
            //联系人
            ((CompanyInfoEntity)etCompanyInfo).sLinkMan = Main_GetElementDataToString(nodecompany, "//div[@class='buss06']/ul/li[2] ");
            //联系地址
            ((CompanyInfoEntity)etCompanyInfo).sAddress = Main_GetElementDataToString(nodecompany, "//div[@class='buss06']/ul/li[3] ").Replace("地址：", "");
            //邮政编码
            ((CompanyInfoEntity)etCompanyInfo).sZipCode = Main_GetElementDataToString(nodecompany, "//div[@class='buss06']/ul/li[4]").Replace("邮编：", "");
            //联系电话
            ((CompanyInfoEntity)etCompanyInfo).sTel = Main_GetElementDataToString(nodecompany, "//div[@class='buss06']/ul/li[5] ").Replace("电话：", "");
            //手机
            ((CompanyInfoEntity)etCompanyInfo).sMobile = Main_GetElementDataToString(nodecompany, "//div[@class='buss06']/ul/li[7]").Replace("手机：", "");
            //传真
            ((CompanyInfoEntity)etCompanyInfo).sFax = Main_GetElementDataToString(nodecompany, "//div[@class='buss06']/ul/li[9]").Replace("传真：", "");
            //信息简介
            ((CompanyInfoEntity)etCompanyInfo).sCompanyInfo = Main_GetElementDataToString(nodeintro, "//div[1]/div/div[8]/div[1]/div[2]");
            //产品
            ((CompanyInfoEntity)etCompanyInfo).sProduct = Main_GetElementDataToString(nodeintro, "//div[@class='intro02']/ul[2]/li[1]");
            //所属行业
            ((CompanyInfoEntity)etCompanyInfo).sIndustry = Main_GetElementDataToString(nodeintro, "//div[@class='intro02']/ul[2]/li[2]");
            //法人代表
            ((CompanyInfoEntity)etCompanyInfo).sLegal = Main_GetElementDataToString(nodeintro, "//div[@class='intro02']/ul[2]/li[3]");
            //经营模式
            ((CompanyInfoEntity)etCompanyInfo).sBusiness = Main_GetElementDataToString(nodeintro, "//div[@class='intro02']/ul[2]/li[4]");
            //公司规模
            ((CompanyInfoEntity)etCompanyInfo).sStaffNumber = Main_GetElementDataToString(nodeintro, "//div[@class='intro02']/ul[2]/li[6]");
            //公司网站
            ((CompanyInfoEntity)etCompanyInfo).sWebSite = Main_GetElementDataToString(nodeintro, "//div[@class='intro02']/ul[2]/li[7]");
            //注册城市
            ((CompanyInfoEntity)etCompanyInfo).sRegeditCity = Main_GetElementDataToString(nodeintro, "//div[@class='intro02']/ul[2]/li[8]");
            //成立时间
            ((CompanyInfoEntity)etCompanyInfo).sCompanyCreateTime = Main_GetElementDataToString(nodeintro, "//div[@class='intro02']/ul[2]/li[9]");
        }
        //==============================================================
    }
}
