/*
 * Collects company records from a GBK-encoded trade directory, as a rule plugged into a collection
 * kernel. Rule_GetSearchUrlArray turns a keyword into up to ten search-result page URLs.
 * Rule_GetTaskUrlArray reads one result page and adds each company link it finds.
 * Rule_GetCompanyInfoEntity fetches a company's detail page and its contact page and fills the
 * entity field by field using XPath. All fetching, encoding, extraction and logging goes through
 * the inherited Main_* helpers.
 */
using System;
using System.Text;
using CollectionInterFace.Entity.V1;
using CollectionInterFace.InterFace.V1;
using CollectionInterFace.InterFace.Kernel.V1;
using HtmlAgilityPack;

namespace Rule
{
    /// <summary>
    /// Carries no state of its own; every method works only on the entity passed in, or on a local
    /// one.
    /// </summary>
    public class CollectionWork : MainKernel_V1, RuleInterFace_V1
    {
        public CollectionWork(MainInterFace_V1 theMainObject)
            : base(theMainObject)
        {

        }

        public void Rule_Install(InitEntity etInit)
        {
            // This is the only install setting made: an estimate of ten records per page.
            etInit.etRuleOtherInfo.iEstimate_PageDataCount = 10;
        }

        public void Rule_Init()
        {

        }


        public void Rule_Contiune()
        {

        }

        public Boolean Rule_OnRecoverAddCompany(CompanyInfoEntity etCompanyInfo)
        {
            // Always true, so every recovered company is accepted without checks.
            return true;
        }


        /// <summary>测试方法</summary>
        public void Rule_Test()
        {
            // Works like Rule_GetTaskUrlArray, except that the null check sits in the loop
            // condition and the plan is a fresh local one.
            SearchPlanEntity etSearchPlan = new SearchPlanEntity();

            HtmlNode aimNode = Main_GetWebFileToHtmlNode(etSearchPlan.sSearchUrl, Encoding.GetEncoding("GBK"));

            HtmlNodeCollection allHrefNode = aimNode.SelectNodes("//td[@class='title']/font/strong/a");
            for (int i = 0; allHrefNode != null && i < allHrefNode.Count; i++)
            {
                HtmlNode CompanyHtmlNode = allHrefNode[i];
                string sCompanyUrl = CompanyHtmlNode.Attributes["href"].Value;
                etSearchPlan.lstCompanyUrl.Add(sCompanyUrl);
            }
            Main_PrintLog("测试功能");
        }


        public void Rule_GetTaskUrlArray(SearchPlanEntity etPlanEntity)
        {
            HtmlNode aimNode = Main_GetWebFileToHtmlNode(etPlanEntity.sSearchUrl, Encoding.GetEncoding("GBK"));

            // Matches anchors inside the title cells of the result list; each href is stored
            // as-is, still relative.
            HtmlNodeCollection allHrefNode = aimNode.SelectNodes("//td[@class='title']/font/strong/a");
            // HtmlAgilityPack returns null rather than an empty collection when nothing matches,
            // so an empty page adds no links.
            if (allHrefNode == null)
            {
                return;
            }
            for (int i = 0; i < allHrefNode.Count; i++)
            {
                HtmlNode CompanyHtmlNode = allHrefNode[i];
                // Assumes every matched anchor carries an href attribute.
                string sCompanyUrl = CompanyHtmlNode.Attributes["href"].Value;
                etPlanEntity.lstCompanyUrl.Add(sCompanyUrl);
            }
        }


        public void Rule_GetSearchUrlArray(SearchInfoEntity etSearchInfo)
        {
            // The keyword is URL-encoded as GBK so that it matches the site's page encoding.
            String sKeyWord = Main_UrlEncoding(etSearchInfo.etPlanBase.etKeyWord.sKeyWord, Encoding.GetEncoding("GBK"));
            HtmlNode theHtmlNode = Main_GetWebFileToHtmlNode(
                "http://www.100trade.com/search/company.asp?keywords=" + sKeyWord, Encoding.GetEncoding("GBK"));

            // Probes the first result page; if it shows the site's no-results message, no page
            // URLs are added.
            if (theHtmlNode.InnerText.Contains("抱歉，没有在本栏目找到与"))
            {
                return;
            }
            // 抓取10页的数据
            for (int i = 1; i <= 10; i++)
            {
                // Always appends pages 1 to 10 whatever the real page count, and never clears
                // entries already in lstSearchUrl.
                etSearchInfo.lstSearchUrl.Add("http://www.100trade.com/search/company.asp?page="
                    + i + "&keywords=" + sKeyWord);
            }
        }


        public void Rule_GetCompanyInfoEntity(CompanyInfoEntity etCompanyInfo)
        {
            // The stored company link is relative, starting "../b2b/"; the ".." is swapped for the
            // host of the search pages here.
            string tem_sCompanyUrl = etCompanyInfo.sCompanyUrl.Replace("..", "http://www.100trade.com").Trim();//底层信息网页
            string sCompanyUrl1 = tem_sCompanyUrl;

            HtmlNode theHtmlNode = Main_GetWebFileToHtmlNode(sCompanyUrl1, Encoding.GetEncoding("GBK"));

            // For example, "../b2b/abc.html" gives the id "abc", which forms the contact URL on
            // the second host.
            string sUserId = etCompanyInfo.sCompanyUrl.Replace("../b2b/", "").Replace(".html", "").Trim();
            string lsturl = "http://www.vooec.com/b2b/contact.asp?userid=" + sUserId;//联系信息

            HtmlNode theHtmlNode1 = Main_GetWebFileToHtmlNode(lsturl, Encoding.GetEncoding("GBK"));

            // The n in text()[n] picks the nth text node in the cell, so product, industry and
            // founding time depend on position; sCompanyInfo takes the whole cell.
            etCompanyInfo.sProduct = Main_GetElementDataToString(theHtmlNode, "//table[@class='ct']/tr[2]/td/text()[1]");//产品
            etCompanyInfo.sCompanyName = Main_GetElementDataToString(theHtmlNode, "//table[3]/tr/td/h1");//公司名
            etCompanyInfo.sCompanyInfo = Main_GetElementDataToString(theHtmlNode, "//table[@class='ct']/tr[2]/td");//公司介绍和性质和成立时间
            etCompanyInfo.sBusiness = Main_GetElementDataToString(theHtmlNode, "//table[@class='ct']/tr[2]/td/text()[3]");//所属行业
            etCompanyInfo.sCompanyCreateTime = Main_GetElementDataToString(theHtmlNode, "//table[@class='ct']/tr[2]/td/text()[4]");//成立时间
            // Contact fields are read by row position, rows 3 to 10 of the contact table, so an
            // added or missing row shifts every field after it.
            etCompanyInfo.sLinkMan = Main_GetElementDataToString(theHtmlNode1, "//tbody/tr[3]/td[2]");//联系人
            etCompanyInfo.sTel = Main_GetElementDataToString(theHtmlNode1, "//tbody/tr[4]/td[2]");//电话
            etCompanyInfo.sFax = Main_GetElementDataToString(theHtmlNode1, "//tbody/tr[5]/td[2]");//传真
            etCompanyInfo.sMobile = Main_GetElementDataToString(theHtmlNode1, "//tbody/tr[6]/td[2]");//手机

            etCompanyInfo.sZipCode = Main_GetElementDataToString(theHtmlNode1, "//tbody/tr[7]/td[2]");//邮编
            etCompanyInfo.sAddress = Main_GetElementDataToString(theHtmlNode1, "//tbody/tr[8]/td[2]");//地址 括了省份
            etCompanyInfo.sProvince = Main_GetElementDataToString(theHtmlNode1, "//tbody/tr[9]/td[2]");//所在省市自治区
            etCompanyInfo.sWebSite = Main_GetElementDataToString(theHtmlNode1, "//tbody/tr[10]/td[2]/a[1]");//公司主页
            // Member code and member type come from the second and first text nodes of the first
            // cell in the fourth table.
            etCompanyInfo.sMemberCode = Main_GetElementDataToString(theHtmlNode1, "//table[4]/tr/td[1]/text()[2]");//内贸通行证号   别的网站没有的
            etCompanyInfo.sMemberType = Main_GetElementDataToString(theHtmlNode1, "//table[4]/tr/td[1]/text()[1]");//会员类型  没有的
        }
    }
}
