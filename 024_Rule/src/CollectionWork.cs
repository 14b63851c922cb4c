/*
 * Scrapes a company directory site for one search keyword in three stages, which a host kernel
 * drives through the rule interface. Rule_GetSearchUrlArray reads the result total and builds one
 * search-page URL per 15 results. Rule_GetTaskUrlArray collects the company links on each search
 * page, and Rule_GetCompanyInfoEntity fills a company record from that company's contact page.
 * Every stage fetches and parses HTML through base-class helpers and writes its results into the
 * entity passed in.
 */
using System;
using System.Text;
using CollectionInterFace;
using CollectionInterFace.Entity.V1;
using CollectionInterFace.InterFace.V1;

namespace Rule
{   
    public class CollectionWork : CollectionInterFace.InterFace.Kernel.V1.MainKernel_V1, CollectionInterFace.InterFace.V1.RuleInterFace_V1
    {
        public CollectionWork(CollectionInterFace.InterFace.V1.MainInterFace_V1 theMainObject):base(theMainObject)
        {
 
        }

        #region RuleInterFace_V1 成员

        public void Rule_Install(CollectionInterFace.Entity.V1.InitEntity etInit)
        {
            // The page size 15 must match the divisor in Rule_GetSearchUrlArray, or the page count
            // will be wrong.
            etInit.etRuleOtherInfo.iEstimate_PageDataCount = 15;
            etInit.etRuleAdvancedEntity.IMaxCollectionWorkThreadCount = 5;
            etInit.etRuleAdvancedEntity.ISpeedLevel = 2;
        }

        public void Rule_Init()
        {
        }

        public void Rule_Contiune()
        {
     
        }

        /// <summary>
        /// Accepts every recovered company without any check.
        /// </summary>
        public bool Rule_OnRecoverAddCompany(CompanyInfoEntity etCompanyInfo)
        {
            return true;
        }

        public void Rule_Test()
        {

        }

        #endregion



        #region RuleInterFace_V1 成员


        public void Rule_GetTaskUrlArray(CollectionInterFace.Entity.V1.SearchPlanEntity etSearchPlan)
        {
            HtmlAgilityPack.HtmlNode theHtmlNode = base.Main_GetWebFileToHtmlNode(etSearchPlan.sSearchUrl, Encoding.GetEncoding("UTF-8"));  
            HtmlAgilityPack.HtmlNodeCollection theHtmlNodeCollection =  theHtmlNode.SelectNodes("//div[@class='comname fl']/a");
            // When no links match, the collection is null and the list is left unchanged instead
            // of throwing.
            for (int i = 0; theHtmlNodeCollection != null && i < theHtmlNodeCollection.Count; i++)
            {
                HtmlAgilityPack.HtmlNode theSubNode = theHtmlNodeCollection[i];
                // The href is treated as site-relative and prefixed with the site root.
                string sCompanyUrl = "http://www.chinamendu.com"+theSubNode.Attributes["href"].Value;
                etSearchPlan.lstCompanyUrl.Add(sCompanyUrl);
            }
        }



        public void Rule_GetSearchUrlArray(CollectionInterFace.Entity.V1.SearchInfoEntity etSearchInfo)
        {
            HtmlAgilityPack.HtmlNode theHtmlNode = base.Main_GetWebFileToHtmlNode("http://www.chinamendu.com/CompanyList.aspx?wd="+base.Main_UrlEncoding(etSearchInfo.etPlanBase.etKeyWord.sKeyWord,System.Text.Encoding.GetEncoding("UTF-8")),Encoding.GetEncoding("UTF-8")); 
            string sSearchCount = base.Main_GetElementTextToString(theHtmlNode, "//b[@id='PagerControls1']/span[contains(text(),'共')]");
            // Strips the two marker characters around the total so only the number remains for
            // conversion.
            string sNewSearchCount = sSearchCount.Replace("共", "").Replace("条", "");
            int iSearchPageCount = (int)System.Math.Ceiling(System.Convert.ToDouble(sNewSearchCount) / 15d);
            // Page numbers start at 1 and include the last page.
            for (int i = 1; i <= iSearchPageCount;i++ )
                etSearchInfo.lstSearchUrl.Add("http://www.chinamendu.com/CompanyList.aspx?wd=" + base.Main_UrlEncoding(etSearchInfo.etPlanBase.etKeyWord.sKeyWord, System.Text.Encoding.GetEncoding("UTF-8"))+"&page="+i);
        }


        public void Rule_GetCompanyInfoEntity(CollectionInterFace.Entity.V1.CompanyInfoEntity etCompanyInfo)
        {
            HtmlAgilityPack.HtmlNode theHtmlNode = base.Main_GetWebFileToHtmlNode(etCompanyInfo.sCompanyUrl+"/contactus", Encoding.GetEncoding("UTF-8"));
            etCompanyInfo.sProduct = base.Main_GetElementDataToString(theHtmlNode,"//div[@class='right_con']/div/div[contains(text(),'主营产品')]/following::div[1]");
            etCompanyInfo.sCompanyName = base.Main_GetElementDataToString(theHtmlNode, "//div[@class='companyName fl']/text()");
            // Address, phone, contact and fax are the first to fourth text nodes of the same
            // paragraph, and each path matches only if its label sits at that position.
            etCompanyInfo.sAddress = base.Main_GetElementDataToString(theHtmlNode,"//div[@class='lx_con']/div/p[contains(text()[1],'地址')]/text()[1]").Replace("地址：","");
            etCompanyInfo.sTel = base.Main_GetElementDataToString(theHtmlNode, "//div[@class='lx_con']/div/p[contains(text()[2],'电话')]/text()[2]").Replace("电话：","");
            etCompanyInfo.sFax = base.Main_GetElementDataToString(theHtmlNode, "//div[@class='lx_con']/div/p[contains(text()[4],'传真')]/text()[4]").Replace("传真：", "");
            string sLinkMan = base.Main_GetElementDataToString(theHtmlNode, "//div[@class='lx_con']/div/p[contains(text()[3],'联系人')]/text()[3]").Replace("联系人：","");
            // The contact text may carry a mobile number right after the name, and the split is at
            // the first '1'; "Zhang1380" gives name "Zhang" and mobile "1380", while text with no
            // '1' becomes the whole name with an empty mobile.
            int iTemp = sLinkMan.IndexOf("1");
            if (iTemp < 0)
                iTemp = sLinkMan.Length;
            etCompanyInfo.sLinkMan = sLinkMan.Substring(0,iTemp);      
            etCompanyInfo.sMobile = sLinkMan.Substring(iTemp,sLinkMan.Length-iTemp);
            // The company page URL doubles as the website.
            etCompanyInfo.sWebSite = etCompanyInfo.sCompanyUrl;

        }

        #endregion
    }
}
