/*
 * Implements a scraping rule that a host kernel drives through the RuleInterFace_V1 methods. A
 * search keyword is turned into a list of result-page URLs. Each result page then yields company
 * links, and each company's home, about and contact pages fill one CompanyInfoEntity. Page
 * fetching and XPath reading are done by inherited MainKernel_V1 helpers, and results are passed
 * back by adding to the entities the host supplies.
 */
using System;
using System.Text;

using CollectionInterFace.InterFace.V1;
using CollectionInterFace.InterFace.Kernel.V1;
using CollectionInterFace.Entity.V1;
using HtmlAgilityPack;

namespace Rule
{
    public class CollectionWork : MainKernel_V1, RuleInterFace_V1
    {
        public CollectionWork(MainInterFace_V1 theMainObject)
            :
            base(theMainObject)
        {

        }

        #region RuleInterFace_V1 成员

        public void Rule_Install(InitEntity etInit)
        {
            // Tells the host to expect about 20 records on each result page.
            etInit.etRuleOtherInfo.iEstimate_PageDataCount = 20;
        }

        public void Rule_Init()
        {

        }

        public void Rule_Contiune()
        {

        }

        public bool Rule_OnRecoverAddCompany(CompanyInfoEntity etCompanyInfo)
        {
            // Every recovered company is accepted, with no filtering.
            return true;
        }

        public void Rule_Test()
        {

        }

        public void Rule_GetTaskUrlArray(SearchPlanEntity etSearchPlan)
        {
            HtmlNode einfo = base.Main_GetWebFileToHtmlNode(etSearchPlan.sSearchUrl, Encoding.UTF8);
            // Links are taken from the first child div of each box7 block; if none match, the
            // plan's URL list is left unchanged.
            HtmlNodeCollection ecollection = einfo.SelectNodes("//div[@class='box7']/div[1]/a");
            if (ecollection == null)
            {
                return;
            }
            for (int i = 0; i < ecollection.Count; i++)
            {
                HtmlNode enode = ecollection[i];
                string value = enode.Attributes["href"].Value;
                etSearchPlan.lstCompanyUrl.Add(value);
            }

        }

        public void Rule_GetSearchUrlArray(SearchInfoEntity etSearchInfo)
        {
            // The keyword is put into both URLs as it is, with no URL encoding.
            string sKeyWord = etSearchInfo.etPlanBase.etKeyWord.sKeyWord.Trim();
            if (sKeyWord == null
                ||
                sKeyWord.Trim() == "")
            {
                return;
            }
            //初始化URL，获得搜索结果的条数
            HtmlNode einfo = base.Main_GetWebFileToHtmlNode("http://cn.hisupplier.com/search1/company_search.htm?queryText=" + sKeyWord, Encoding.UTF8);
            // The page count is read from the tenth link in a fixed position in the result pager,
            // so a change in page layout changes this value.
            int iRecordCount = Convert.ToInt32(base.Main_GetElementTextToString(einfo, "/html/body/div[2]/div[4]/div[50]/span/a[10]"));
            for (int i = 0; i < iRecordCount; i++)
            {
                // The path is built as "p" + i + "1", so a count of 3 gives p01.html, p11.html and
                // p21.html.
                etSearchInfo.lstSearchUrl.Add("http://cn.hisupplier.com/company/" + sKeyWord + "/p" + i + "1.html");
            }
        }

        public void Rule_GetCompanyInfoEntity(CompanyInfoEntity etCompanyInfo)
        {
            // Three pages are fetched per company: contact page, about page and home page.
            string sLinkUrl = etCompanyInfo.sCompanyUrl + "/contact.html";
            HtmlNode einfo = base.Main_GetWebFileToHtmlNode(sLinkUrl, Encoding.UTF8);
            string sCompanyUrl = etCompanyInfo.sCompanyUrl + "/about-us/";
            HtmlNode einfo2 = base.Main_GetWebFileToHtmlNode(sCompanyUrl, Encoding.UTF8);
            string sCompanyUrl2 = etCompanyInfo.sCompanyUrl;
            HtmlNode einfo3 = base.Main_GetWebFileToHtmlNode(sCompanyUrl2, Encoding.UTF8);

            etCompanyInfo.sCompanyName = base.Main_GetElementDataToString(einfo3, "//h1[@class='com_name_c']");
            etCompanyInfo.sCompanyInfo = base.Main_GetElementDataToString(einfo2, "//div[@class='company_text']");
            etCompanyInfo.sCompanyType = base.Main_GetElementDataToString(einfo2, "//div[@class='contact_us']/table/tbody/tr[2]/td");
            // These contact rows are found by a character in their header cell, so they don't
            // depend on row order. In contrast, sCompanyType and sQQ read fixed row positions.
            etCompanyInfo.sLinkMan = base.Main_GetElementDataToString(einfo, "//tbody/tr[th[contains(text(),'人')]]/td/a");
            etCompanyInfo.sZipCode = base.Main_GetElementDataToString(einfo, "//tbody/tr[th[contains(text(),'编')]]/td");
            etCompanyInfo.sQQ = base.Main_GetSimpleQQ(einfo, "//div[@class='contact_us']/table/tbody/tr[4]/td/a[2]");
            etCompanyInfo.sTel = base.Main_GetElementDataToString(einfo, "//tbody/tr[th[contains(text(),'话')]]/td");
            etCompanyInfo.sMobile = base.Main_GetElementDataToString(einfo, "//tbody/tr[th[contains(text(),'机')]]/td");
            etCompanyInfo.sFax = base.Main_GetElementDataToString(einfo, "//tbody/tr[th[contains(text(),'真')]]/td");
            etCompanyInfo.sAddress = base.Main_GetElementDataToString(einfo, "//div[@class='contact_us']/table/tbody/tr[th[contains(text(),'地')]]/td");
            etCompanyInfo.sWebSite = base.Main_GetElementDataToString(einfo, "//div[@class='contact_us']/table/tbody/tr[th[contains(text(),'网')]]/td/a");
        }

        #endregion
    }
}
