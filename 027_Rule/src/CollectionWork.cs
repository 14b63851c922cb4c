/*
 * Implements a scraping rule that the host kernel calls through the rule interface, in three
 * stages. A search keyword becomes a list of paged result URLs, each result page yields company
 * page links, and each company's about page fills a company record. Fetching and parsing go
 * through the inherited Main_ helpers. The class keeps no state of its own and writes every result
 * into the entity passed to it.
 */
using System;
using System.Text;
using CollectionInterFace.Entity.V1;
using CollectionInterFace.InterFace.Kernel.V1;
using CollectionInterFace.InterFace.V1;
using HtmlAgilityPack;

namespace Rule
{
    public class CollectionWork : MainKernel_V1, RuleInterFace_V1
    {
        public CollectionWork(MainInterFace_V1 theMainObject) : base(theMainObject) { }

        public void Rule_Install(InitEntity etInit)
        {
            // Tells the host at install time to expect about 20 records per result page.
            etInit.etRuleOtherInfo.iEstimate_PageDataCount = 20;
        }
        public void Rule_Init()
        {
        }
        public void Rule_Contiune()
        {
        }

        /// <summary>
        /// Every recovered company is accepted, because the method always returns true.
        /// </summary>
        public bool Rule_OnRecoverAddCompany(CompanyInfoEntity etCompanyInfo)
        {
            return true;
        }

        public void Rule_Test()
        {
            Main_PrintLog("测试功能");
        }

        public void Rule_GetTaskUrlArray(SearchPlanEntity etPlanEntity)
        {
            // 获取任务的URL列表
            HtmlNode hNode = this.Main_GetWebFileToHtmlNode(etPlanEntity.sSearchUrl, Encoding.UTF8);
            // SelectNodes returns null when nothing matches, so a page without result links adds
            // nothing.
            HtmlNodeCollection col = hNode.SelectNodes(@"//li[@class='com-unit']/div/div[1]/h2/a");
            for (int i = 0; col != null && i < col.Count; i++)
            {
                HtmlNode node = col[i];
                // The href value is stored exactly as found and is not resolved against the search
                // page address.
                string sUrl = node.Attributes["href"].Value;
                etPlanEntity.lstCompanyUrl.Add(sUrl);
            }
        }
        public void Rule_GetSearchUrlArray(SearchInfoEntity etSearchInfo)
        {
            // The keyword is trimmed and then URL-encoded as GB2312 bytes, so each byte becomes a
            // percent-escaped hex pair.
            string sKeyWord = this.Main_UrlEncoding(etSearchInfo.etPlanBase.etKeyWord.sKeyWord.Trim(), Encoding.GetEncoding("gb2312"));
            if (sKeyWord == null || sKeyWord.Trim() == "") return;
            // The percent signs are removed to fit the site's path format, so "%AB%CD" becomes
            // "ABCD".
            string sKeyWord2 = sKeyWord.Replace("%", "");
            // Page 1 is fetched only to read the total page count from its pager.
            HtmlNode hNode = this.Main_GetWebFileToHtmlNode("http://company.ch.gongchang.com/s-" + sKeyWord2 + ".html?page=1", Encoding.UTF8);
            string xpath = @"//div[@class='gotoPages']/span";
            string sext = this.Main_GetElementDataToString(hNode, xpath);  //获取列表显示页数
            // Without pager text the search yields no URLs at all, not even page 1.
            if (sext == null || sext.Trim() == "") return;
            string sPageCount = "0";
            if (sext != "")
            {
                int index2 = sext.IndexOf("共");
                int index3 = sext.IndexOf("页");
                // The number between the two markers is cut out: for "共12页", index2 is 0 and
                // index3 is 3, so Substring(1) gives "12页" and Substring(0, 2) gives "12".
                sPageCount = sext.Substring(index2 + 1).Substring(0, index3 - index2 - 1);
            }
            int iCount = Convert.ToInt32(sPageCount);
            // Pages are numbered from 1, so a count of 3 adds page=1, page=2 and page=3, and a
            // count of 0 adds nothing.
            for (int i = 0; i < iCount; i++)
            {
                etSearchInfo.lstSearchUrl.Add("http://company.ch.gongchang.com/s-" + sKeyWord2 + ".html?page=" + (i + 1));
            }
        }
        public void Rule_GetCompanyInfoEntity(CompanyInfoEntity etCompanyInfo)
        {
            // "/about.html" is appended directly to the stored company URL, so that URL must be a
            // bare site root.
            string sShowURL = etCompanyInfo.sCompanyUrl + "/about.html";
            HtmlNode hNode = this.Main_GetWebFileToHtmlNode(sShowURL, Encoding.UTF8);

            string sCompanyInfo = this.Main_GetElementTextToString(hNode, @"//div[@class='info-word1']");
            etCompanyInfo.sCompanyInfo = sCompanyInfo;
            etCompanyInfo.sCompanyName = this.Main_GetElementTextToString(hNode, @"//div[@class='control']/ul/li[1]");
            etCompanyInfo.sProduct = this.Main_GetElementTextToString(hNode, @"//div[@class='contror']/ul/li[4]");
            etCompanyInfo.sCompanyType = this.Main_GetElementDataToString(hNode, @"//div[@class='control']/ul/li[3]");
            etCompanyInfo.sIndustry = this.Main_GetElementDataToString(hNode, @"//div[@class='contror']/ul/li[2]");
            etCompanyInfo.sRegeditCity = this.Main_GetElementTextToString(hNode, @"//div[@class='control']/ul/li[5]");
            etCompanyInfo.sLinkMan = this.Main_GetElementDataToString(hNode, @"//div[@class='contact-way1 basetitle basemarb']/p[2]/small");
            etCompanyInfo.sMobile = this.Main_GetElementDataToString(hNode, @"//div[@class='contact-way1 basetitle basemarb']/p[3]/small");
            etCompanyInfo.sTel = this.Main_GetElementDataToString(hNode, @"//div[@class='contact-way1 basetitle basemarb']/p[4]/small");
            etCompanyInfo.sFax = this.Main_GetElementDataToString(hNode, @"//div[@class='contact-way1 basetitle basemarb']/p[5]/small");
            etCompanyInfo.sAddress = this.Main_GetElementDataToString(hNode, @"//div[@class='contact-way1 basetitle basemarb']/p[6]/small");
            etCompanyInfo.sZipCode = this.Main_GetElementDataToString(hNode, @"//div[@class='contact-way1 basetitle basemarb']/p[7]/small");
            // The QQ value is taken from the first link in the contact paragraph.
            etCompanyInfo.sQQ = this.Main_GetSimpleQQ(hNode, "//p[@class='calling-me']/a[1]");
            etCompanyInfo.sWebSite = this.Main_GetElementDataToString(hNode, @"//div[@class='contact-way1 basetitle basemarb']/p[8]/small/a");
            string sProvince = this.Main_GetElementTextToString(hNode, @"//p[@class='operate']/span[2]");
            // Removes the "所在地区：" label text so that only the region value is stored.
            etCompanyInfo.sProvince = sProvince.Replace("所在地区：", "");
            etCompanyInfo.sLegal = this.Main_GetElementDataToString(hNode, @"//div[@class='basicinfo']/div[3]/div/div[1]/ul/li[4]/strong");
            etCompanyInfo.sStaffNumber = this.Main_GetElementDataToString(hNode, @"//div[@class='basicinfo']/div[5]/div/div[1]/ul/li[1]/strong");
            etCompanyInfo.sBusiness = this.Main_GetElementDataToString(hNode, @"//div[@class='control']/ul/li[2]");
            etCompanyInfo.sCompanyCreateTime = this.Main_GetElementDataToString(hNode, @"//div[@class='basicinfo']/div[3]/div/div[1]/ul/li[1]/strong");
            etCompanyInfo.sFactoryArea = this.Main_GetElementDataToString(hNode, @"//div[@class='big_boxnr clr']/ul/li[7]");


        }
    }
}
