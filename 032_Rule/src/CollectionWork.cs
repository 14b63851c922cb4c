/*
 * Scrapes a company directory in three steps whose outputs feed each other: Rule_GetSearchUrlArray
 * turns a keyword into one search URL per result page, Rule_GetTaskUrlArray collects company links
 * from a result page into the plan, and Rule_GetCompanyInfoEntity fills a company entity from its
 * detail page. Page fetching, URL encoding, logging and text extraction all come from the
 * MainKernel_V1 base class.
 */
using CollectionInterFace.InterFace.V1;
using CollectionInterFace.Entity.V1;
using CollectionInterFace.InterFace.Kernel.V1;
using HtmlAgilityPack;
using System;
using System.Text;
using System.Resources;

namespace Rule
{
    public class CollectionWork : MainKernel_V1,RuleInterFace_V1
    {
        public CollectionWork(MainInterFace_V1 theMainObject)
            : base(theMainObject)
        { }
        public void Rule_Install(InitEntity etInit)
        {

        }
        public void Rule_Init()
        {

        }
        public void Rule_Contiune()
        {
        }
        /// <summary>
        /// Every recovered company is accepted, since the method returns true without checking it.
        /// </summary>
        public bool Rule_OnRecoverAddCompany(CompanyInfoEntity etCompanyInfo)
        {
            return true;
        }
        public void Rule_Test()
        {
        }
        public void Rule_GetTaskUrlArray(SearchPlanEntity etSearchPlan)
        {
            // The result page is decoded with the system default encoding.
            HtmlNode theWebHtml = base.Main_GetWebFileToHtmlNode(etSearchPlan.sSearchUrl, Encoding.Default);

            // Only anchors whose class attribute is exactly this string count as company links.
            // SelectNodes returns null rather than an empty collection when nothing matches, so
            // the check below is required.
            HtmlNodeCollection CompanyList = theWebHtml.SelectNodes("//a[@class='SearchListTitle cBlue']");
            if (CompanyList == null)
            {
                return;
            }
            for (int i = 0; i < CompanyList.Count; i++)
            {
                HtmlNode ndCompany = CompanyList[i];
                // The href is stored as written, so a relative link stays relative.
                string sCompanyUrl = @ndCompany.Attributes["href"].Value;
                etSearchPlan.lstCompanyUrl.Add(sCompanyUrl);
            }
        }
        public void Rule_GetSearchUrlArray(SearchInfoEntity etSearchInfo)
        {
            // The rule's encoding is set to gb2312 before the keyword is encoded, so the query
            // bytes match that encoding.
            etSearchInfo.etPlanBase.etRuleFile.etRuleOther.encoding = Encoding.GetEncoding("gb2312");
            string sKeyWord = @"q=" + this.Main_UrlEncoding(etSearchInfo.etPlanBase.etKeyWord.sKeyWord, Encoding.GetEncoding("gb2312")) + @"";
         
            HtmlNode theWebHtml = base.Main_GetWebFileToHtmlNode(@"http://search.nowec.com/search?" + sKeyWord + @"&c=4", Encoding.GetEncoding("gb2312"));
            // The total hit count is read from this span. If the span is missing, no search URLs
            // are added.
            HtmlNode ndFont = theWebHtml.SelectSingleNode("//div[@class='Right']/font[1]/span");
            if (ndFont == null)
            {
                return;
            }
            int iCount = Convert.ToInt32(ndFont.InnerText);
            // This is ceiling division by a page size of 15. For example, 31 hits gives 2 full
            // pages with a remainder of 1, so 3 pages. 0 hits gives no URLs.
            int iNumberPageSize = iCount / 15;
            int iRemainingData = iCount % 15;
            if (iRemainingData > 000)
            {
                iNumberPageSize++;
            }
            for (int p = 0; p < iNumberPageSize; p++)
            {
                // Page numbers are 1-based.
                etSearchInfo.lstSearchUrl.Add(@"http://search.nowec.com/search?" + sKeyWord + "&c=4&p=" + (p+1));
            }
        }
        public void Rule_GetCompanyInfoEntity(CompanyInfoEntity etCompanyInfo)
        {
            HtmlNode theWebHtml = base.Main_GetWebFileToHtmlNode(etCompanyInfo.sCompanyUrl, Encoding.Default);
            // When the fetch returns null, the URL is logged and the entity is left unchanged.
            if (theWebHtml == null)
            {
                base.Main_PrintLog(@"服务器未返回数据:['" + etCompanyInfo.sCompanyUrl + @"']");
            }
            else
            {
                HtmlNode theTableHtml = theWebHtml.SelectSingleNode(@"//table[@class='table_card']");

                etCompanyInfo.sCompanyName = Main_GetElementDataToString(theWebHtml, @"//div[@class='com_name']");
                // Each relative path picks the left-aligned cell of the table row whose label cell
                // has the given text. Paths starting with // ignore the table node and search the
                // whole page.
                etCompanyInfo.sCity = Main_GetElementDataToString(theTableHtml, @"tr[td[text()='区 域：']]/td[@align='left']");
                etCompanyInfo.sAddress = Main_GetElementDataToString(theTableHtml, @"tr[td[text()='地 址：']]/td[@align='left']");
                // The QQ value is read from the parent of the online-status image.
                etCompanyInfo.sQQ = Main_GetSimpleQQ(theWebHtml, @"//img[@src='http://china.nowec.com/new_images/qq_online_5.gif']/..");
                etCompanyInfo.sTel = Main_GetElementDataToString(theTableHtml, @"tr[td[text()='电 话：']]/td[@align='left']");
                etCompanyInfo.sFax = Main_GetElementDataToString(theTableHtml, @"tr[td[text()='传 真：']]/td[@align='left']");
                etCompanyInfo.sLinkMan = Main_GetElementDataToString(theWebHtml, @"//span[@class='name']");
                etCompanyInfo.sMobile = Main_GetElementDataToString(theTableHtml, @"tr[td[text()='手 机：']]/td[@align='left']");
                etCompanyInfo.sWebSite = Main_GetElementDataToString(theTableHtml, @"//div[@class='web_nowec']/a");
                // These rows are matched by th label cells instead of td.
                etCompanyInfo.sIndustry = Main_GetElementDataToString(theTableHtml, @"tr[th[text()='主营行业︰']]/td/h3");
                etCompanyInfo.sBusiness = Main_GetElementDataToString(theTableHtml, @"tr[th[text()='经营性质︰']]/td");
                etCompanyInfo.sCompanyCreateTime = Main_GetElementDataToString(theTableHtml, @"tr[th[text()='成立年份︰']]/td");
                etCompanyInfo.sStaffNumber = Main_GetElementDataToString(theTableHtml, @"tr[th[text()='员工人数︰']]/td");
                etCompanyInfo.sCompanyInfo = Main_GetElementDataToString(theWebHtml, @"//div[@class='bossom_title_map' and @id='div_about']");
            }
        }
    }
}
