/*
 * Implements a collection rule that the host calls in stages to crawl a company directory.
 * Rule_GetSearchUrlArray turns a keyword into a list of numbered search result pages.
 * Rule_GetTaskUrlArray reads one search page and collects company links. Rule_GetCompanyInfoEntity
 * downloads each company's profile and contact pages and copies their fields into the entity,
 * picking one of several XPath layouts by looking for stylesheet marker strings in the profile
 * HTML. All downloading, URL encoding and XPath text extraction go through helpers inherited from
 * MainKernel_V1, and the class holds no state of its own, so data passes only through the entity
 * objects the host hands in. Rule_Install tunes the host settings to an estimate of 20 items per
 * search page, at most 10 worker threads and speed level 2, while the init, continue and test
 * hooks do nothing.
 */
using System;
using System.Linq;
using System.Text;
using CollectionInterFace.InterFace.V1;
using CollectionInterFace.InterFace.Kernel.V1;
using CollectionInterFace.Entity.V1;

using HtmlAgilityPack;
namespace Rule
{
    /// <summary>
    /// Derives from the kernel base so that the Main_ helpers used below work against the host
    /// object that the constructor passes to the base, and implements the rule interface whose
    /// hooks the host calls.
    /// </summary>
    public class CollectionWork : MainKernel_V1, RuleInterFace_V1
    {
        #region 构 造
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="theMainObject">主程序提供的方法和信息</param>
        public CollectionWork(MainInterFace_V1 theMainObject)
            : base(theMainObject)
        { }
        #endregion

        #region 安 装 ---
        /// <summary>
        /// 规则被安装时执行
        /// </summary>
        /// <param name="etInit">规则配置</param>
        public void Rule_Install(InitEntity etInit)
        {
            //需要修改平均每个searchUrl的pageCount量            
            etInit.etRuleOtherInfo.iEstimate_PageDataCount = 20;
            //需要修改最大工作线程
            etInit.etRuleAdvancedEntity.IMaxCollectionWorkThreadCount = 10;
            //需要修改速度等级
            etInit.etRuleAdvancedEntity.ISpeedLevel = 2;
        }
        #endregion

        #region 初始化 ---
        /// <summary>
        /// 规则被初始化时执行
        /// </summary>
        public void Rule_Init()
        {
        }
        #endregion

        #region 继 续 ---
        /// <summary>
        /// 程序加载后执行
        /// </summary>
        public void Rule_Contiune()
        {
        }
        #endregion

        #region 事 件 ---

        /// <summary>
        /// 获取当前时间戳
        /// </summary>
        public static string GetTimeStamp()
        {
            // Subtracting the Unix epoch from the current UTC time gives the elapsed span, and
            // using UtcNow keeps the result the same whatever the machine's time zone.
            TimeSpan ts = DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, 0);
            // Convert.ToInt64 rounds TotalSeconds to the nearest whole number, with ties going to
            // even, rather than cutting it off. So 100.6 seconds gives "101" and 100.4 gives
            // "100".
            return Convert.ToInt64(ts.TotalSeconds).ToString();
        }

            /// <summary>
        /// 找到恢复状态的一条公司记录
        /// </summary>
        public bool Rule_OnRecoverAddCompany(CompanyInfoEntity etCompanyInfo)
        {
            // Returns true without looking at the record, so every recovered company record is
            // accepted.
            return true;
        }
        #endregion

        #region 测 试 ---
        /// <summary>
        /// 测试规则被执行时执行
        /// </summary>
        public void Rule_Test()
        {
        }

        #endregion

        #region 获得任务列表 ---
        /// <summary>
        /// 每个任务开始前执行一次
        /// </summary>
        public void Rule_GetTaskUrlArray(SearchPlanEntity etSearchPlan)
        {
            // Downloads the plan's search page, decodes it as UTF-8 and parses it into an HTML
            // node tree.
            HtmlNode webNode = Main_GetWebFileToHtmlNode(etSearchPlan.sSearchUrl, Encoding.GetEncoding("UTF-8"));
            // Each result entry is a dl with class clearfix. The link inside the b of its first dd
            // is taken as the company's address.
            HtmlNodeCollection nodeCollection = webNode.SelectNodes("//dl[@class='clearfix']/dd[1]/b/a");
            // HtmlAgilityPack's SelectNodes returns null, not an empty collection, when nothing
            // matches, so without this check a page with no results would fail on Count.
            if (nodeCollection == null)
            {
                // Leaves lstCompanyUrl as it was for this plan, so a page with no matches adds no
                // companies.
                return;
            }
            for (int i = 0; i < nodeCollection.Count; i++)
            {
                HtmlNode node = nodeCollection[i];
                // The href is added exactly as written in the page, with no resolving of relative
                // paths and no removal of duplicates. The company step later appends /profile.html
                // and /contactus.html straight onto this value, so it must be a base address
                // without a trailing file name.
                string url = node.Attributes["href"].Value;
                etSearchPlan.lstCompanyUrl.Add(url);
            }
        }

        #endregion

        #region 获得搜索页面 ---
        /// <summary>
        /// 根据关键字获取最大搜索页面
        /// </summary>
        /// <param name="etSearchInfo">搜索信息实体</param>
        public void Rule_GetSearchUrlArray(SearchInfoEntity etSearchInfo)
        {
            // Only page 1 of the keyword search is fetched here, to read the total page count. The
            // keyword is URL-encoded as UTF-8, so non-ASCII keywords become percent-encoded UTF-8
            // bytes in the path.
            HtmlNode webNode = Main_GetWebFileToHtmlNode("http://www.gtobal.com/company/search-k_" + Main_UrlEncoding(etSearchInfo.etPlanBase.etKeyWord.sKeyWord, Encoding.UTF8) + "-p_1.html", Encoding.GetEncoding("UTF-8"));
            // The second span inside the searchNav div is read as the number of result pages.
            string pageCount = Main_GetElementDataToString(webNode, "//div[@class='searchNav']/span[2]");
            int count;
            // An empty or missing value means the count could not be read. In that case count
            // stays 0 and no search pages are listed for this keyword.
            if (!string.IsNullOrEmpty(pageCount))
            {
                // Convert.ToInt32 accepts only an integer string, so text with other characters
                // around the number throws a FormatException here.
                count = Convert.ToInt32(pageCount);
            }
            else
            {
                count = 0;
            }

            // Page numbers run from 1 up to and including count, so count 3 yields p_1, p_2 and
            // p_3. Page 1 is listed again even though it was already fetched above to read the
            // count.
            for (int i = 1; i <= count; i++)
            {
                // Uses the same URL pattern as the count request, with only the page number
                // changing.
                etSearchInfo.lstSearchUrl.Add("http://www.gtobal.com/company/search-k_" + Main_UrlEncoding(etSearchInfo.etPlanBase.etKeyWord.sKeyWord, Encoding.UTF8) + "-p_" + i + ".html");
            }
        }
        #endregion

        #region 取得公司信息 ---
        /// <summary>
        /// 执行取得公司资料规则
        /// </summary>
        /// <param name="etCompanyInfo">公司信息实体</param>
        public void Rule_GetCompanyInfoEntity(CompanyInfoEntity etCompanyInfo)
        {
            // Both pages are fetched on every call, before any layout is chosen. The profile page
            // decides the layout and gives the company fields, and the contact page gives the
            // contact fields.
            HtmlNode node = Main_GetWebFileToHtmlNode(etCompanyInfo.sCompanyUrl + "/profile.html", Encoding.GetEncoding("UTF-8"));
            // The contact page is downloaded even if no layout matches later. Because the first
            // matching branch wins, the order of the marker tests below decides which XPaths run.
            HtmlNode webNode = Main_GetWebFileToHtmlNode(etCompanyInfo.sCompanyUrl + "/contactus.html", Encoding.GetEncoding("UTF-8"));
            //皇家模板
            if (node.InnerHtml.Contains(@"css?v=20131022"))
            {
                // In this layout fields are picked by fixed row and column of the table_1 table,
                // so a row moved on the site would put values into the wrong fields without any
                // error.
                etCompanyInfo.sCompanyName = Main_GetElementDataToString(node, "//div[@class='banner']/h2/a");
                etCompanyInfo.sCompanyType = Main_GetElementDataToString(node, "//table[@class='table_1']/tr[1]/td[2]");
                etCompanyInfo.sBusiness = Main_GetElementDataToString(node, "//table[@class='table_1']/tr[2]/td[2]");
                etCompanyInfo.sCompanyCreateTime = Main_GetElementDataToString(node, "//table[@class='table_1']/tr[2]/td[4]");
                etCompanyInfo.sLegal = Main_GetElementDataToString(node, "//table[@class='table_1']/tr[3]/td[4]/i/i");
                etCompanyInfo.sRegeditCity = Main_GetElementDataToString(node, "//table[@class='table_1']/tr[4]/td[2]");
                etCompanyInfo.sAddress = Main_GetElementDataToString(node, "//table[@class='table_1']/tr[5]/td[2]");
                etCompanyInfo.sIndustry = Main_GetElementDataToString(node, "//table[@class='table_1']/tr[5]/td[4]");
                // //table[2] matches any table that is the second table child of its parent, not
                // the second table in the whole page.
                etCompanyInfo.sProduct = Main_GetElementDataToString(node, "//table[2]/tr[1]/td[4]");
                etCompanyInfo.sOEM = Main_GetElementDataToString(node, "//table[2]/tr[2]/td[2]");



                // Contact items are taken by position: the first li is the contact person, then
                // phone, mobile, fax and QQ. No label prefix is stripped from these five.
                etCompanyInfo.sLinkMan = Main_GetElementDataToString(webNode, "//div[@class='contact_list']/ul/li[1]");
                etCompanyInfo.sTel = Main_GetElementDataToString(webNode, "//div[@class='contact_list']/ul/li[2]");
                etCompanyInfo.sMobile = Main_GetElementDataToString(webNode, "//div[@class='contact_list']/ul/li[3]");
                etCompanyInfo.sFax = Main_GetElementDataToString(webNode, "//div[@class='contact_list']/ul/li[4]");
                etCompanyInfo.sQQ = Main_GetElementDataToString(webNode, "//div[@class='contact_list']/ul/li[5]");           
                // Only the zip code has its label removed, and it comes from the ninth p in the
                // contC block. This layout does not set sPosition.
                etCompanyInfo.sZipCode = Main_GetElementDataToString(webNode, "//div[@class='contC']/p[9]").Replace("邮政编码：",""); 


                // Each layout stores the company's own base URL as its website.
                etCompanyInfo.sWebSite = etCompanyInfo.sCompanyUrl;
            
            }
            else if (node.InnerHtml.Contains(@"template1.css?v=20130822") ||
                node.InnerHtml.Contains(@"template4.css?v=20130822") ||
                node.InnerHtml.Contains(@"template3.css?v=20130822"))
            {
                // For these three templates, following::td[2] takes the second td after the label
                // cell in document order. This skips the cell right after the label, so the value
                // sits one cell further on.
                etCompanyInfo.sCompanyName = Main_GetElementDataToString(node, "//div[@class='txt']/p");
                etCompanyInfo.sCompanyType = Main_GetElementDataToString(node, "//table[@class='tbInfo']/tr/td[contains(text(),'企业类型')]/following::td[2]");
                etCompanyInfo.sBusiness = Main_GetElementDataToString(node, "//table[@class='tbInfo']/tr/td[contains(text(),'经营模式')]/following::td[2]");
                etCompanyInfo.sCompanyCreateTime = Main_GetElementDataToString(node, "//table[@class='tbInfo']/tr/td[contains(text(),'公司成立时间')]/following::td[2]");
                etCompanyInfo.sLegal = Main_GetElementDataToString(node, "//table[@class='tbInfo']/tr/td[contains(text(),'法定代表人/负责人')]/following::td[2]");
                etCompanyInfo.sRegeditCity = Main_GetElementDataToString(node, "//table[@class='tbInfo']/tr/td[contains(text(),'公司注册地')]/following::td[2]");
                etCompanyInfo.sIndustry = Main_GetElementDataToString(node, "//table[@class='tbInfo']/tr/td[contains(text(),'主营行业')]/following::td[2]");
                etCompanyInfo.sProduct = Main_GetElementDataToString(node, "//table[@class='tbInfo']/tr/td[contains(text(),'主营产品或服务')]/following::td[2]");
                etCompanyInfo.sOEM = Main_GetElementDataToString(node, "//table[@class='tbInfo']/tr/td[contains(text(),'是否提供OEM代加工')]/following::td[2]");

                // Contact lines are found by the label text they contain. Replace then removes the
                // label together with its full-width colon, so "公司电话：123" becomes "123". A line
                // written with an ASCII colon would keep its label.
                etCompanyInfo.sLinkMan = Main_GetElementDataToString(webNode, "//div[@class='contactText clearfix']/p[contains(text(),'真实姓名')]").Replace("真实姓名：", "");
                etCompanyInfo.sPosition = Main_GetElementDataToString(webNode, "//div[@class='contactText clearfix']/p[contains(text(),'从业职务')]").Replace("从业职务：", "");
                etCompanyInfo.sTel = Main_GetElementDataToString(webNode, "//div[@class='contactText clearfix']/p[contains(text(),'公司电话')]").Replace("公司电话：", "");
                etCompanyInfo.sMobile = Main_GetElementDataToString(webNode, "//div[@class='contactText clearfix']/p[contains(text(),'手机号码')]").Replace("手机号码：", "");
                etCompanyInfo.sQQ = Main_GetElementDataToString(webNode, "//div[@class='contactText clearfix']/p[contains(text(),'QQ')]").Replace("QQ：", "");
                etCompanyInfo.sAddress = Main_GetElementDataToString(webNode, "//div[@class='contactText clearfix']/p[contains(text(),'公司地址')]").Replace("公司地址：", "");
                etCompanyInfo.sZipCode = Main_GetElementDataToString(webNode, "//div[@class='contactText clearfix']/p[contains(text(),'邮政编码')]").Replace("邮政编码：", "");

                etCompanyInfo.sWebSite = etCompanyInfo.sCompanyUrl;
            }
            else if (node.InnerHtml.Contains(@"template5.css?v=20130822"))
            {
                etCompanyInfo.sCompanyName = Main_GetElementDataToString(node, "//div[@class='txt']/p");
                // From here on, layouts use following-sibling::td[1], which is the cell directly
                // after the label in the same row.
                etCompanyInfo.sCompanyType = Main_GetElementDataToString(node, "//table/tr/td[contains(text(),'企业类型')]/following-sibling::td[1]");
                etCompanyInfo.sBusiness = Main_GetElementDataToString(node, "//table/tr/td[contains(text(),'经营模式')]/following-sibling::td[1]");
                etCompanyInfo.sCompanyCreateTime = Main_GetElementDataToString(node, "//table/tr/td[contains(text(),'公司成立时间')]/following-sibling::td[1]");
                etCompanyInfo.sLegal = Main_GetElementDataToString(node, "//table/tr/td[contains(text(),'法定代表人/负责人')]/following-sibling::td[1]");
                etCompanyInfo.sRegeditCity = Main_GetElementDataToString(node, "//table/tr/td[contains(text(),'公司注册地')]/following-sibling::td[1]");
                etCompanyInfo.sIndustry = Main_GetElementDataToString(node, "//table/tr/td[contains(text(),'主营行业')]/following-sibling::td[1]");
                etCompanyInfo.sProduct = Main_GetElementDataToString(node, "//table/tr/td[contains(text(),'主营产品或服务')]/following-sibling::td[1]");
                etCompanyInfo.sOEM = Main_GetElementDataToString(node, "//table/tr/td[contains(text(),'是否提供OEM代加工')]/following-sibling::td[1]");

                // Template 5 puts its contact lines inside a span within the contactText block, so
                // its paths have an extra span step compared with templates 1, 3, 4 and 7 and the
                // generic layout.
                etCompanyInfo.sLinkMan = Main_GetElementDataToString(webNode, "//div[@class='contactText clearfix']/span/p[contains(text(),'真实姓名')]").Replace("真实姓名：", "");
                etCompanyInfo.sPosition = Main_GetElementDataToString(webNode, "//div[@class='contactText clearfix']/span/p[contains(text(),'从业职务')]").Replace("从业职务：", "");
                etCompanyInfo.sTel = Main_GetElementDataToString(webNode, "//div[@class='contactText clearfix']/span/p[contains(text(),'公司电话')]").Replace("公司电话：", "");
                etCompanyInfo.sMobile = Main_GetElementDataToString(webNode, "//div[@class='contactText clearfix']/span/p[contains(text(),'手机号码')]").Replace("手机号码：", "");
                etCompanyInfo.sQQ = Main_GetElementDataToString(webNode, "//div[@class='contactText clearfix']/span/p[contains(text(),'QQ')]").Replace("QQ：", "");
                etCompanyInfo.sAddress = Main_GetElementDataToString(webNode, "//div[@class='contactText clearfix']/span/p[contains(text(),'公司地址')]").Replace("公司地址：", "");
                etCompanyInfo.sZipCode = Main_GetElementDataToString(webNode, "//div[@class='contactText clearfix']/span/p[contains(text(),'邮政编码')]").Replace("邮政编码：", ""); 

                etCompanyInfo.sWebSite = etCompanyInfo.sCompanyUrl;
            }
            else if (node.InnerHtml.Contains(@"template7.css?v=20130822"))
            {
                etCompanyInfo.sCompanyName = Main_GetElementDataToString(node, "//div[@class='txt']/p");
                etCompanyInfo.sCompanyType = Main_GetElementDataToString(node, "//table/tr/td[contains(text(),'企业类型')]/following-sibling::td[1]");
                etCompanyInfo.sBusiness = Main_GetElementDataToString(node, "//table/tr/td[contains(text(),'经营模式')]/following-sibling::td[1]");
                etCompanyInfo.sCompanyCreateTime = Main_GetElementDataToString(node, "//table/tr/td[contains(text(),'公司成立时间')]/following-sibling::td[1]");
                etCompanyInfo.sLegal = Main_GetElementDataToString(node, "//table/tr/td[contains(text(),'法定代表人/负责人')]/following-sibling::td[1]");
                etCompanyInfo.sRegeditCity = Main_GetElementDataToString(node, "//table/tr/td[contains(text(),'公司注册地')]/following-sibling::td[1]");
                etCompanyInfo.sIndustry = Main_GetElementDataToString(node, "//table/tr/td[contains(text(),'主营行业')]/following-sibling::td[1]");
                etCompanyInfo.sProduct = Main_GetElementDataToString(node, "//table/tr/td[contains(text(),'主营产品或服务')]/following-sibling::td[1]");
                etCompanyInfo.sOEM = Main_GetElementDataToString(node, "//table/tr/td[contains(text(),'是否提供OEM代加工')]/following-sibling::td[1]");

                etCompanyInfo.sLinkMan = Main_GetElementDataToString(webNode, "//div[@class='contactText clearfix']/p[contains(text(),'真实姓名')]").Replace("真实姓名：", "");
                etCompanyInfo.sPosition = Main_GetElementDataToString(webNode, "//div[@class='contactText clearfix']/p[contains(text(),'从业职务')]").Replace("从业职务：", "");
                etCompanyInfo.sTel = Main_GetElementDataToString(webNode, "//div[@class='contactText clearfix']/p[contains(text(),'公司电话')]").Replace("公司电话：", "");
                etCompanyInfo.sMobile = Main_GetElementDataToString(webNode, "//div[@class='contactText clearfix']/p[contains(text(),'手机号码')]").Replace("手机号码：", "");
                etCompanyInfo.sQQ = Main_GetElementDataToString(webNode, "//div[@class='contactText clearfix']/p[contains(text(),'QQ')]").Replace("QQ：", "");
                etCompanyInfo.sAddress = Main_GetElementDataToString(webNode, "//div[@class='contactText clearfix']/p[contains(text(),'公司地址')]").Replace("公司地址：", "");
                etCompanyInfo.sZipCode = Main_GetElementDataToString(webNode, "//div[@class='contactText clearfix']/p[contains(text(),'邮政编码')]").Replace("邮政编码：", "");

                etCompanyInfo.sWebSite = etCompanyInfo.sCompanyUrl;
            }
            else if (node.InnerHtml.Contains(@"template14.css?v=20130822"))
            {
                etCompanyInfo.sCompanyName = Main_GetElementDataToString(node, "//div[@class='txt']/p");
                etCompanyInfo.sCompanyType = Main_GetElementDataToString(node, "//table/tr/td[contains(text(),'企业类型')]/following-sibling::td[1]");
                etCompanyInfo.sBusiness = Main_GetElementDataToString(node, "//table/tr/td[contains(text(),'经营模式')]/following-sibling::td[1]");
                etCompanyInfo.sCompanyCreateTime = Main_GetElementDataToString(node, "//table/tr/td[contains(text(),'公司成立时间')]/following-sibling::td[1]");
                etCompanyInfo.sLegal = Main_GetElementDataToString(node, "//table/tr/td[contains(text(),'法定代表人/负责人')]/following-sibling::td[1]");
                etCompanyInfo.sRegeditCity = Main_GetElementDataToString(node, "//table/tr/td[contains(text(),'公司注册地')]/following-sibling::td[1]");
                etCompanyInfo.sIndustry = Main_GetElementDataToString(node, "//table/tr/td[contains(text(),'主营行业')]/following-sibling::td[1]");
                etCompanyInfo.sProduct = Main_GetElementDataToString(node, "//table/tr/td[contains(text(),'主营产品或服务')]/following-sibling::td[1]");
                etCompanyInfo.sOEM = Main_GetElementDataToString(node, "//table/tr/td[contains(text(),'是否提供OEM代加工')]/following-sibling::td[1]");

                // Template 14 keeps its contact lines in the contC div instead of the contactText
                // block.
                etCompanyInfo.sLinkMan = Main_GetElementDataToString(webNode, "//div[@class='contC']/p[contains(text(),'真实姓名')]").Replace("真实姓名：", ""); 
                etCompanyInfo.sPosition = Main_GetElementDataToString(webNode, "//div[@class='contC']/p[contains(text(),'从业职务')]").Replace("从业职务：", ""); 
                etCompanyInfo.sTel = Main_GetElementDataToString(webNode, "//div[@class='contC']/p[contains(text(),'公司电话')]").Replace("公司电话：", ""); 
                etCompanyInfo.sMobile = Main_GetElementDataToString(webNode, "//div[@class='contC']/p[contains(text(),'手机号码')]").Replace("手机号码：", ""); 
                etCompanyInfo.sQQ = Main_GetElementDataToString(webNode, "//div[@class='contC']/p[contains(text(),'QQ')]").Replace("QQ：", ""); 
                etCompanyInfo.sAddress = Main_GetElementDataToString(webNode, "//div[@class='contC']/p[contains(text(),'公司地址')]").Replace("公司地址：", ""); 
                etCompanyInfo.sZipCode = Main_GetElementDataToString(webNode, "//div[@class='contC']/p[contains(text(),'邮政编码')]").Replace("邮政编码：", ""); 

                etCompanyInfo.sWebSite = etCompanyInfo.sCompanyUrl;
            }
            else if (node.InnerHtml.Contains(@"css?v=20130822"))
            {
                // The generic marker is also a substring of the template 1, 3, 4, 5, 7 and 14
                // markers. It must therefore stay after those checks, or it would take their pages
                // and run its own XPaths on them.
                etCompanyInfo.sCompanyName = Main_GetElementDataToString(node, "//div[@class='txt']/p");
                etCompanyInfo.sCompanyType = Main_GetElementDataToString(node, "//table/tr/td[contains(text(),'企业类型')]/following-sibling::td[1]");
                etCompanyInfo.sBusiness = Main_GetElementDataToString(node, "//table/tr/td[contains(text(),'经营模式')]/following-sibling::td[1]");
                etCompanyInfo.sCompanyCreateTime = Main_GetElementDataToString(node, "//table/tr/td[contains(text(),'公司成立时间')]/following-sibling::td[1]");
                etCompanyInfo.sLegal = Main_GetElementDataToString(node, "//table/tr/td[contains(text(),'法定代表人/负责人')]/following-sibling::td[1]");
                etCompanyInfo.sRegeditCity = Main_GetElementDataToString(node, "//table/tr/td[contains(text(),'公司注册地')]/following-sibling::td[1]");
                etCompanyInfo.sIndustry = Main_GetElementDataToString(node, "//table/tr/td[contains(text(),'主营行业')]/following-sibling::td[1]");
                etCompanyInfo.sProduct = Main_GetElementDataToString(node, "//table/tr/td[contains(text(),'主营产品或服务')]/following-sibling::td[1]");
                etCompanyInfo.sOEM = Main_GetElementDataToString(node, "//table/tr/td[contains(text(),'是否提供OEM代加工')]/following-sibling::td[1]");

                etCompanyInfo.sLinkMan = Main_GetElementDataToString(webNode, "//div[@class='contactText clearfix']/p[contains(text(),'真实姓名')]").Replace("真实姓名：", ""); 
                etCompanyInfo.sPosition = Main_GetElementDataToString(webNode, "//div[@class='contactText clearfix']/p[contains(text(),'从业职务')]").Replace("从业职务：", ""); 
                etCompanyInfo.sTel = Main_GetElementDataToString(webNode, "//div[@class='contactText clearfix']/p[contains(text(),'公司电话')]").Replace("公司电话：", ""); 
                etCompanyInfo.sMobile = Main_GetElementDataToString(webNode, "//div[@class='contactText clearfix']/p[contains(text(),'手机号码')]").Replace("手机号码：", ""); 
                etCompanyInfo.sQQ = Main_GetElementDataToString(webNode, "//div[@class='contactText clearfix']/p[contains(text(),'QQ')]").Replace("QQ：", ""); 
                etCompanyInfo.sAddress = Main_GetElementDataToString(webNode, "//div[@class='contactText clearfix']/p[contains(text(),'公司地址')]").Replace("公司地址：", ""); 
                etCompanyInfo.sZipCode = Main_GetElementDataToString(webNode, "//div[@class='contactText clearfix']/p[contains(text(),'邮政编码')]").Replace("邮政编码：", ""); 

                etCompanyInfo.sWebSite = etCompanyInfo.sCompanyUrl;
            }
            else if (node.InnerHtml.Contains(@"css/style0220"))
            {
                // This layout has no version marker and is recognised by its stylesheet path. Its
                // label texts differ from the others, such as 成立时间, 法人代表/责任人 and 注 册 地 with
                // spaces, and its address comes from the profile page rather than the contact
                // page.
                etCompanyInfo.sCompanyName = Main_GetElementDataToString(node, "//div[@id='c_name']/h2");
                etCompanyInfo.sCompanyType = Main_GetElementDataToString(node, "//td[contains(text(),'企业类型')]/following-sibling::td[1]");
                etCompanyInfo.sBusiness = Main_GetElementDataToString(node, "//td[contains(text(),'经营模式')]/following-sibling::td[1]");
                etCompanyInfo.sCompanyCreateTime = Main_GetElementDataToString(node, "//td[contains(text(),'成立时间')]/following-sibling::td[1]");
                etCompanyInfo.sLegal = Main_GetElementDataToString(node, "//td[contains(text(),'法人代表/责任人')]/following-sibling::td[1]");
                etCompanyInfo.sRegeditCity = Main_GetElementDataToString(node, "//td[contains(text(),'注 册 地')]/following-sibling::td[1]");
                etCompanyInfo.sAddress = Main_GetElementDataToString(node, "//td[contains(text(),'公司所在地')]/following-sibling::td[1]");
                etCompanyInfo.sIndustry = Main_GetElementDataToString(node, "//td[contains(text(),'主营行业')]/following-sibling::td[1]");
                etCompanyInfo.sProduct = Main_GetElementDataToString(node, "//td[contains(text(),'主营产品或服务')]/following-sibling::td[1]");
                etCompanyInfo.sOEM = Main_GetElementDataToString(node, "//td[contains(text(),'是否提供OEM代加工')]/following-sibling::td[1]");

                // Each li is chosen by the label in its child span; the text after the span is the value.
                etCompanyInfo.sLinkMan = Main_GetElementDataToString(webNode, "//ul[@class='c_ul_class']/li[span[contains(text(),'联系人')]]/span/following-sibling::text()");
                etCompanyInfo.sTel = Main_GetElementDataToString(webNode, "//ul[@class='c_ul_class']/li[span[contains(text(),'联系电话')]]/span/following-sibling::text()");
                etCompanyInfo.sMobile = Main_GetElementDataToString(webNode, "//ul[@class='c_ul_class']/li[span[contains(text(),'手机号码')]]/span/following-sibling::text()");
                // Only this layout and the first one fill sFax. Neither of them sets sPosition,
                // and this one sets no zip code.
                etCompanyInfo.sFax = Main_GetElementDataToString(webNode, "//ul[@class='c_ul_class']/li[span[contains(text(),'传真号码')]]/span/following-sibling::text()");
                etCompanyInfo.sQQ = Main_GetElementDataToString(webNode, "//ul[@class='c_ul_class']/li[span[contains(text(),'QQ号码')]]/span/following-sibling::text()");

                // If none of the markers appear in the profile HTML, no branch runs and the
                // entity's fields keep the values the host passed in.
                etCompanyInfo.sWebSite = etCompanyInfo.sCompanyUrl;
            }

        }

        #endregion
    }
}
