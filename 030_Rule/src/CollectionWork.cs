/*
 * A scraping rule for a company directory site that a host kernel drives through the rule
 * interface. Rule_GetSearchUrlArray turns a keyword into paged search URLs, Rule_GetTaskUrlArray
 * reads each search page for company links, and Rule_GetCompanyInfoEntity fills a company entity
 * from that company's pages. All page fetching and XPath extraction go through helpers inherited
 * from MainKernel_V1, which is built around the main object passed to the constructor.
 * Rule_Install sets thread and script options on the init entity, while Rule_Test runs a
 * standalone pass against a sample shop's contact and introduction pages.
 */
using System;
using System.Text;
using HtmlAgilityPack;

using CollectionInterFace;
using CollectionInterFace.InterFace.V1;
using CollectionInterFace.Entity.V1;
using CollectionInterFace.InterFace.Kernel.V1;


namespace Rule
{
    #region--釆集工作类----
    /// <summary>
    /// 釆集工作类
    /// This Class is CollectionWork Class
    /// </summary>
    public class CollectionWork : MainKernel_V1, RuleInterFace_V1
    {
        #region--构造函数--
        /// <summary>
        /// 构造函数
        /// constraction
        /// </summary>
        /// <param name="theMainObject">简版核心类</param>
        public CollectionWork(MainInterFace_V1 theMainObject): base(theMainObject)
        {
        }
        #endregion

        #region--规则配置信息--
        /// <summary>
        /// 规则配置信息
        /// Rule Setting
        /// </summary>
        public void Rule_Install(CollectionInterFace.Entity.V1.InitEntity etInit)
        {
            // Writes into the init entity passed in; these two advanced settings are the only
            // values this rule changes.
            etInit.etRuleAdvancedEntity.IMaxCollectionWorkThreadCount = 2;  //需要开启的釆集工作线程数
            etInit.etRuleAdvancedEntity.IsDeleteScript = false;             //是否抛弃脚本执行过的Url
        }
        #endregion

        #region--初始化--
        /// <summary>
        /// 初始化
        /// </summary> 
        public void Rule_Init()
        {
        }
        #endregion

        #region--恢复--
        /// <summary>
        /// 恢复
        /// </summary>
        public void Rule_Contiune()
        {
        }
        #endregion

        #region--用于恢复检査添加的公司--
        /// <summary>
        /// 用于恢复检査添加的公司
        /// </summary>
        /// <param name="etCompanyInfo">公司信息</param>
        /// <returns>返回真则添加来源为恢复的信息，否则则不添加</returns>
        public bool Rule_OnRecoverAddCompany(CompanyInfoEntity etCompanyInfo)
        {
            // Returning true for every company means all entries from recovery are added, whatever
            // their fields hold.
            return true;
        }
        #endregion
        #region--规则测试代码--
        /// <summary>
        /// 规则测试代码
        /// Test Code
        /// </summary>
        public void Rule_Test()
        {

            //公司信息
            CompanyInfoEntity etCompanyInfo = new CompanyInfoEntity("");
            // The trailing slash matters because "contact/" and "introduce/" are appended directly
            // below to form sub-page URLs.
            etCompanyInfo.sCompanyUrl = "http://www.sample-shop.example/";

            //收索开始页
            UrlEntity etStartUrl = this.Main_GetDefaultUrlEntity(etCompanyInfo.sCompanyUrl);
            // The encoding stays on this UrlEntity object, so the contact fetch below, which
            // reuses the same object with a new SUrl, also decodes as UTF-8.
            etStartUrl.Encoding = System.Text.Encoding.UTF8; //设置编码

            //从Html文档获取Node节点数据
            HtmlNode tWeb = this.Main_GetWebFileToHtmlNode(etStartUrl);

            //收索帖子的联系方式信息
            etStartUrl.SUrl = etCompanyInfo.sCompanyUrl + "contact/";
            // Because etStartUrl is reused, its earlier settings carry over and only the address
            // changes.
            HtmlNode tContactWeb = this.Main_GetWebFileToHtmlNode(etStartUrl);

            //重试连接
            if (tContactWeb == null || tContactWeb.InnerHtml == "")
            {
                // The loop never stops early: each of the five attempts replaces tContactWeb, so
                // only the result of the last fetch is checked below.
                for (int iReCount = 0; iReCount < 5; ++iReCount)
                {
                    tContactWeb = this.Main_GetWebFileToHtmlNode(etStartUrl);
                }

                // If the contact page is still missing or empty, the method returns before any
                // company field is filled.
                if (tContactWeb == null || tContactWeb.InnerHtml == "")
                { return; }
            }

            //釆集标题
            etCompanyInfo.sCompanyName = base.Main_GetElementDataToString(tWeb, "/html/head/title");

            //采集联系信息
            etCompanyInfo.sLinkMan = base.Main_GetElementDataToString(tContactWeb, "//div[@class='px13 lh18']/table/tr/td[contains(text(),'联 系 人：')]/following-sibling::td[1]");//联系人
            // Each contact XPath finds the table cell whose text contains a label and reads the
            // next sibling cell as the value, as the contact-person line above does.
            etCompanyInfo.sTel = base.Main_GetElementDataToString(tContactWeb, "//div[@class='px13 lh18']/table/tr/td[contains(text(),'公司电话')]/following-sibling::td[1]");//电话
            etCompanyInfo.sMobile = base.Main_GetElementDataToString(tContactWeb, "//div[@class='px13 lh18']/table/tr/td[contains(text(),'手机号码')]/following-sibling::td[1]");//手机
            etCompanyInfo.sFax = base.Main_GetElementDataToString(tContactWeb, "//div[@class='px13 lh18']/table/tr/td[contains(text(),'传真')]/following-sibling::td[1]");//传真
            // Unlike the other fields, QQ is read through Main_GetSimpleQQ from the second link
            // inside the value cell.
            etCompanyInfo.sQQ = base.Main_GetSimpleQQ(tContactWeb, "//div[@class='px13 lh18']/table/tr/td[contains(text(),'通讯')]/following-sibling::td[1]/a[2]");//QQ
            etCompanyInfo.sZipCode = base.Main_GetElementDataToString(tContactWeb, "//div[@class='px13 lh18']/table/tr/td[contains(text(),'编码')]/following-sibling::td[1]");//邮编
            etCompanyInfo.sPosition = base.Main_GetElementDataToString(tContactWeb, "//div[@class='px13 lh18']/table/tr/td[contains(text(),'职位')]/following-sibling::td[1]");//职位
            etCompanyInfo.sAddress = base.Main_GetElementDataToString(tContactWeb, "//div[@class='px13 lh18']/table/tr/td[contains(text(),'地址')]/following-sibling::td[1]");//地址

            //获取公司信息
            string sCompanyInfoUrl = etCompanyInfo.sCompanyUrl + "introduce/";
            // Uses the overload that takes a plain URL string and an encoding instead of a
            // UrlEntity.
            HtmlNode tCompanyInfoUrlWeb = this.Main_GetWebFileToHtmlNode(sCompanyInfoUrl, Encoding.UTF8);
            // The filled entity is not returned or stored anywhere; it exists only inside this
            // method.
            etCompanyInfo.sCompanyInfo = base.Main_GetElementDataToString(tCompanyInfoUrlWeb, "//div[@class='lh18 px13']/table/tr/td");//公司信息                  
        }
        #endregion        

        #region--获取任务网址的接口,用于获取所有公司Url---
        /// <summary>
        /// 获取任务网址的接口,用于获取所有公司Url
        /// </summary>
        /// <param name="etSearchPlan">搜索计划</param>
        public void Rule_GetTaskUrlArray(SearchPlanEntity etSearchPlan)
        {
            //读取方式                   
            HtmlNode tWeb = this.Main_GetWebFileToHtmlNode(etSearchPlan.sSearchUrl, Encoding.UTF8);

            //从Html中获取数据
            HtmlNodeCollection NodeCollection = tWeb.SelectNodes("//div[@class='proTitle']/a");
            // HtmlAgilityPack's SelectNodes returns null rather than an empty collection when
            // nothing matches, so a page with no titles adds no URLs.
            if (NodeCollection != null)
            {
                for (int i = 0; i < NodeCollection.Count; ++i)
                {
                    HtmlNode tNode = NodeCollection[i];
                    // Each href is added exactly as written in the page, in page order, without
                    // being resolved against the search URL.
                    string sUrl = tNode.Attributes["href"].Value;
                    etSearchPlan.lstCompanyUrl.Add(sUrl);
                }
            }
        }
        #endregion

        #region--获取搜索网址的接口,用于获取所有公司Url---
        /// <summary>
        /// 获取搜索网址的接口,用于获取所有公司Url
        /// </summary>
        /// <param name="etSearchInfo">搜索信息</param>
        public void Rule_GetSearchUrlArray(SearchInfoEntity etSearchInfo)
        {
            //生成搜索网址
            string sSearchKey = etSearchInfo.etPlanBase.etKeyWord.sKeyWord.Trim();

            //中国照明灯饰网
            HtmlNode hSearchNode = base.Main_GetWebFileToHtmlNode("http://www.lighting86.com.cn/company/com_search.jsp?select_type=0&keyword=" + sSearchKey, Encoding.UTF8);
            // Reads the text of the cells in rows after the header row with that background color;
            // this text is expected to contain the total page count.
            string sSearchInfo = base.Main_GetElementTextToString(hSearchNode, "//tr[@bgcolor='#FB7514']/following-sibling::tr/td");
            if (sSearchInfo == null || sSearchInfo.Trim() == "")
            {
                // A missing or blank result leaves lstSearchUrl unchanged.
                return;
            }

            //获取搜索到的总页数
            string iSearchCount = "0";
            // If "，共" is absent, IndexOf gives -1, so u is 0 and the slice below becomes the whole
            // text minus its first and last characters.
            int u = sSearchInfo.IndexOf("，共") + 1;
            int v = sSearchInfo.Length;
            // Takes the text after "，共", dropping the last character of the string. Example: for
            // "...，共12页" u lands on "共" and the result is "12". The whole page count must
            // parse as an integer, or Convert.ToInt32 throws.
            iSearchCount = sSearchInfo.Substring(u + 1).Substring(0, v - u - 2);

            //计数器
            int iSerchCount = Convert.ToInt32(iSearchCount);
            for (int iPage = 0; iPage < iSerchCount; ++iPage)
            {
                // Page numbers run from 0 to count minus 1; for a count of 3 this adds page=0,
                // page=1 and page=2. The keyword is trimmed but inserted without URL encoding.
                etSearchInfo.lstSearchUrl.Add("http://www.lighting86.com.cn/company/com_search.jsp?keyword=" + sSearchKey + "&page=" + iPage);
            }
        }
        #endregion

        #region--获取公司信息接口--
        /// <summary>
        /// 获取公司信息接口
        /// </summary>
        /// <param name="etCompanyInfo">公司信息</param>
        public void Rule_GetCompanyInfoEntity(CompanyInfoEntity etCompanyInfo)
        {
            //用于取得联系方式的网页URL
            UrlEntity tDeluePageUrlEntity = this.Main_GetDefaultUrlEntity(etCompanyInfo.sCompanyUrl);
            // The company URL is fetched first only to find the real detail-page address inside
            // one of its scripts.
            HtmlNode tDeluePage = this.Main_GetWebFileToHtmlNode(tDeluePageUrlEntity);
            string vDeluePageUrlOriginalHtml = this.Main_GetElementDataToString(tDeluePage, "/html/script");
            // The script text is passed to Main_CutText with the markers href= and ;//--, and
            // every double quote is removed from what it returns to form the next URL.
            string sDeluePageUrl = this.Main_CutText(vDeluePageUrlOriginalHtml, "href=", ";//--").Replace("\"", "");            

            //获取公司信息

            UrlEntity tWebUrlEntity = this.Main_GetDefaultUrlEntity(sDeluePageUrl);
            // Second fetch: the detail page that all of the fields below are read from.
            HtmlNode tWeb = this.Main_GetWebFileToHtmlNode(tWebUrlEntity);
            etCompanyInfo.sCompanyName = this.Main_GetElementDataToString(tWeb, "//table/tr/td[@align='left']/h1");
            etCompanyInfo.sCompanyInfo = this.Main_GetElementDataToString(tWeb, "//td[@class='text']/p");
            // Each value comes from the second cell of the row whose label cell contains the given
            // text, and the literal text "nbsp;" is then removed from it.
            etCompanyInfo.sStaffNumber = this.Main_GetElementDataToString(tWeb, "//td[@bgcolor='#CCCCCC']/table/tr[td[contains(text(),'员工人数')]]/td[2]").Replace("nbsp;", "");
            etCompanyInfo.sBusiness = this.Main_GetElementDataToString(tWeb, "//td[@bgcolor='#CCCCCC']/table/tr[td[contains(text(),'经营模式')]]/td[2]").Replace("nbsp;", "");
            etCompanyInfo.sLinkMan = this.Main_GetElementDataToString(tWeb, "//td[@bgcolor='#CCCCCC']/table/tr[td[contains(text(),'联 系 人')]]/td[2]").Replace("nbsp;", "");
            etCompanyInfo.sTel = this.Main_GetElementDataToString(tWeb, "//td[@bgcolor='#CCCCCC']/table/tr[td[contains(text(),'联系电话')]]/td[2]").Replace("nbsp;", "");
            etCompanyInfo.sMobile = this.Main_GetElementDataToString(tWeb, "//td[@bgcolor='#CCCCCC']/table/tr[td[contains(text(),'手机')]]/td[2]").Replace("nbsp;", "");
            etCompanyInfo.sFax = this.Main_GetElementDataToString(tWeb, "//td[@bgcolor='#CCCCCC']/table/tr[td[contains(text(),'传真')]]/td[2]").Replace("nbsp;", "");
            etCompanyInfo.sAddress = this.Main_GetElementDataToString(tWeb, "//td[@bgcolor='#CCCCCC']/table/tr[td[contains(text(),'地址')]]/td[2]").Replace("nbsp;", "");
            // Selects the link's href attribute rather than its visible text.
            etCompanyInfo.sWebSite = this.Main_GetElementDataToString(tWeb, "//td[@bgcolor='#CCCCCC']/table/tr[td[contains(text(),'网址')]]/td[2]/a/@href").Replace("nbsp;", "");
            // Unlike its neighbours, the zip code reads a p inside the value cell and skips the
            // "nbsp;" removal.
            etCompanyInfo.sZipCode = this.Main_GetElementDataToString(tWeb, "//td[@bgcolor='#CCCCCC']/table/tr[td[contains(text(),'邮政编码')]]/td[2]/p");
            // Looks in a different container, the second table inside the companyInfo div, rather
            // than the gray-backed table.
            etCompanyInfo.sAnnualTurnover = this.Main_GetElementDataToString(tWeb, "//div[@class='companyInfo']/table[2]/tr[td[contains(text(),'年营业额')]]/td[2]").Replace("nbsp;", "");
            etCompanyInfo.sCompanyCreateTime = this.Main_GetElementDataToString(tWeb, "//td[@bgcolor='#CCCCCC']/table/tr[td[contains(text(),'成立时间')]]/td[2]").Replace("nbsp;", "");

            // td[4] is used because these rows carry two label and value pairs, so the value sits
            // in the fourth cell.
            etCompanyInfo.sFactoryArea = this.Main_GetElementDataToString(tWeb, "//td[@bgcolor='#CCCCCC']/table/tr[td[contains(text(),'厂房面积')]]/td[4]").Replace("nbsp;", "");//厂房面积
            // These four values are kept only in local variables and are never written to
            // etCompanyInfo.
            string sRMB = this.Main_GetElementDataToString(tWeb, "//td[@bgcolor='#CCCCCC']/table/tr[td[contains(text(),'注册资金')]]/td[2]").Replace("nbsp;", "");//注册资金
            string sOutput = this.Main_GetElementDataToString(tWeb, "//td[@bgcolor='#CCCCCC']/table/tr[td[contains(text(),'年出口额')]]/td[4]").Replace("nbsp;", "");//年出口额
            string sMarket = this.Main_GetElementDataToString(tWeb, "//td[@bgcolor='#CCCCCC']/table/tr[td[contains(text(),'主要市场')]]/td[4]").Replace("nbsp;", "");//主要市场
            string sCustomerGroup = this.Main_GetElementDataToString(tWeb, "//td[@bgcolor='#CCCCCC']/table/tr[td[contains(text(),'客户群')]]/td[4]").Replace("nbsp;", "");//客户群
        }
        #endregion
    }
    #endregion
}
