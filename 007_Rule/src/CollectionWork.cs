/*
 * Scrapes company listings from a supplier-search site. The class plugs into the base kernel as a
 * collection rule and uses its Main_* helpers for fetching pages, encoding URLs and reading XPath
 * values. Rule_GetSearchUrlArray reads the page count from the first results page and builds one
 * URL per page. Rule_GetTaskUrlArray pulls the detail links from one results page.
 * Rule_GetCompanyInfoEntity takes the id from a detail URL and fills the entity from that
 * company's about and contact pages.
 */
using System;
using System.Text;
using CollectionInterFace.InterFace.V1;
using CollectionInterFace.Entity.V1;
using CollectionInterFace.InterFace.Kernel.V1;

namespace Rule
{
    /// <summary>
    ///     采集沃克主体(莫门网[http://www.mumen.com.cn] 供应搜索(已测试:http://www.mumen.com.cn/mumen/so.php?searchword=%BC%DA%BA%D0&page=1&type=offers))
    /// </summary>
    public class CollectionWork : MainKernel_V1, RuleInterFace_V1
    {
        /// <summary>
        /// Hands the main object to the base kernel, which supplies every Main_* helper used below.
        /// </summary>
        public CollectionWork(MainInterFace_V1 theMainObject)
            : base(theMainObject)
        {
            
        }

        #region ---------- RuleInterFace_V1 接口实现 ----------

        public void Rule_Install(InitEntity etInit)
        {
            // Sets the estimated number of items per results page to 8.
            etInit.etRuleOtherInfo.iEstimate_PageDataCount = 8;
        }

        public void Rule_Init()
        {
           
        }

        /// <summary>
        /// Returns true for every company without inspecting it.
        /// </summary>
        public bool Rule_OnRecoverAddCompany(CompanyInfoEntity etCompanyInfo)
        {
            return true;
        }

        public void Rule_Contiune()
        {
        }
        public void Rule_Test()
        {
            
        }
        #endregion

        #region ---------- 其他规则程序 ----------
        /// <summary>
        ///     获取一页中的信息体地址
        /// </summary>
        /// <param name="etSearchPlan"></param>
        public void Rule_GetTaskUrlArray(SearchPlanEntity etSearchPlan)
        {
            // The absolute XPath below depends on the exact page layout; a[1] takes only the first
            // link in each matching row.
            HtmlAgilityPack.HtmlNode noCompany = Main_GetWebFileToHtmlNode(etSearchPlan.sSearchUrl, Encoding.UTF8);
            HtmlAgilityPack.HtmlNodeCollection noCompanyNodeCollection = noCompany.SelectNodes("/html/body/div[4]/div[5]/div/div[1]/table/tr/td[2]/table/tr[3]/td/a[1]");
            // SelectNodes gives null when nothing matches, so the plan's URL list is left
            // unchanged.
            if (noCompanyNodeCollection == null)
            {
                return;
            }
            for (int i = 0 ; i < noCompanyNodeCollection.Count; i++)
            {
                HtmlAgilityPack.HtmlNode CompanyNode = noCompanyNodeCollection[i];
                // The href is relative and is joined to the site directory; a link without href
                // would throw here.
                string sCompanyUrl = "http://www.mumen.com.cn/mumen/" + CompanyNode.Attributes["href"].Value;
                etSearchPlan.lstCompanyUrl.Add(sCompanyUrl);
            }
        }

        public void Rule_GetSearchUrlArray(SearchInfoEntity etSearchInfo)
        {
            string sKeyWord = etSearchInfo.etPlanBase.etKeyWord.sKeyWord.Trim();
            // An empty or whitespace-only keyword adds no search URLs.
            if (sKeyWord == null || sKeyWord.Trim() == "")
            {
                return;
            }

            string sEncodeKeyWord = Main_UrlEncoding(sKeyWord, Encoding.UTF8);
            UrlEntity FirstUrlEntity = Main_GetDefaultUrlEntity("http://www.mumen.com.cn/mumen/so.php?searchword=" + sEncodeKeyWord, Encoding.UTF8);
            // The longer timeout applies only to this first request, which is needed to learn the
            // page count.
            FirstUrlEntity.iTimeOut = 20000;
            HtmlAgilityPack.HtmlNode htmlNode = Main_GetWebFileToHtmlNode(FirstUrlEntity);
            string sPageCount = Main_GetElementDataToString(htmlNode, "/html/body/div[4]/div[5]/div/div[2]/div/a[2]");
            // Keeps the text after the first '/', e.g. "1/12": IndexOf is 1, so Substring(2,
            // 4-1-1) gives "12". With no '/', IndexOf is -1 and the whole text is kept.
            // Convert.ToInt32 throws on non-numeric text.
            sPageCount = sPageCount.Substring(sPageCount.IndexOf("/") + 1 , sPageCount.Length - sPageCount.IndexOf("/") - 1);
            int iPageCount = Convert.ToInt32(sPageCount);
           

            // Pages are numbered from 1, so a count of 3 yields page=1, page=2 and page=3.
            for (int i = 0; i < iPageCount; i++)
            {
                etSearchInfo.lstSearchUrl.Add("http://www.mumen.com.cn/mumen/so.php?searchword=" + sEncodeKeyWord + "&page=" + (i + 1) + "");
            }
        }

        /// <summary>
        ///     获取公司信息基本的地址
        /// </summary>
        /// <param name="etCompanyInfo"></param>
        public void Rule_GetCompanyInfoEntity(CompanyInfoEntity etCompanyInfo)
        {
            // Takes everything after the last '=', e.g. "...?id=123" gives "123". A URL with no
            // '=' passes through whole.
            string CompanyUrl = etCompanyInfo.sCompanyUrl.Substring(etCompanyInfo.sCompanyUrl.LastIndexOf("=") + 1);
            HtmlAgilityPack.HtmlNode BaseInfo = Main_GetWebFileToHtmlNode("http://www.mumen.com.cn/mumen/about.php?id=" + CompanyUrl, Encoding.UTF8);
            HtmlAgilityPack.HtmlNode ContactInfo = Main_GetWebFileToHtmlNode("http://www.mumen.com.cn/mumen/contact.php?id=" + CompanyUrl, Encoding.UTF8);
            // The name comes from the about page and all other fields from the contact page's
            // table.
            etCompanyInfo.sCompanyName = Main_GetElementTextToString(BaseInfo, "//div[@class='show']/div[@class='inner-show']/span");
            // Each cell is chosen by row and column in the contact table. Any leftover "nbsp;"
            // text is removed from the result.
            etCompanyInfo.sLinkMan = Main_GetElementDataToString(ContactInfo, "//div[@class='l_h']/p//tr[3]/td[2]").Replace("nbsp;","");
            etCompanyInfo.sQQ = Main_GetSimpleQQ(ContactInfo, "//div[@class='l_h']/p//tr[5]/td[2]/a").Replace("nbsp;", "");
            etCompanyInfo.sTel = Main_GetElementDataToString(ContactInfo, "//div[@class='l_h']/p//tr[4]/td[2]").Replace("nbsp;", "");
            etCompanyInfo.sMobile = Main_GetElementDataToString(ContactInfo, "//div[@class='l_h']/p//tr[3]/td[4]").Replace("nbsp;", "");
            etCompanyInfo.sFax = Main_GetElementDataToString(ContactInfo, "//div[@class='l_h']/p//tr[4]/td[4]").Replace("nbsp;", "");
            etCompanyInfo.sEmail = Main_GetElementDataToString(ContactInfo, "//div[@class='l_h']/p//tr[6]/td[4]").Replace("nbsp;", "");
            etCompanyInfo.sZipCode = Main_GetElementDataToString(ContactInfo, "//div[@class='l_h']/p//tr[7]/td[4]").Replace("nbsp;", "");
            etCompanyInfo.sWebSite = Main_GetElementDataToString(ContactInfo, "//div[@class='l_h']/p//tr[6]/td[2]").Replace("nbsp;","");
            etCompanyInfo.sAddress = Main_GetElementDataToString(ContactInfo, "//div[@class='l_h']/p//tr[7]/td[2]").Replace("nbsp;", ""); 
            etCompanyInfo.sProduct = Main_GetElementDataToString(ContactInfo, "//div[@class='l_h']/p//tr[1]/td[4]").Replace("nbsp;", "");
        }
        #endregion
    }
}
