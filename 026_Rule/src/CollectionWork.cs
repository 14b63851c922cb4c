/*
 * Collects company contact and profile data from a company search site by building result-page
 * URLs, pulling company links from each result page and filling a company entity from two pages
 * per company. Each step fetches HTML through the inherited Main_GetWebFileToHtmlNode helper,
 * always decoding as UTF-8, and reads values with XPath through Main_GetElementDataToString or
 * Main_GetElementTextToString. Results travel only through the entities the methods receive:
 * search URLs go into lstSearchUrl, company URLs into lstCompanyUrl and field values into the
 * CompanyInfoEntity. Rule_Test is a standalone probe of the detail XPaths and writes nothing into
 * any entity.
 */
using System;
using System.Linq;
using System.Text;
using CollectionInterFace.Entity.V1;
using CollectionInterFace.InterFace.V1;
using CollectionInterFace.InterFace.Kernel.V1;

namespace Rule
{
    /// <summary>
    /// Site-specific rule that implements the rule interface on top of the kernel's fetch and XPath
    /// helpers.
    /// </summary>
    public class CollectionWork : MainKernel_V1, RuleInterFace_V1
    {
        /// <summary>
        /// The main object goes to the base kernel, which backs every Main_ helper used below.
        /// </summary>
        public CollectionWork(MainInterFace_V1 theMainObject)
            : base(theMainObject)
        { }


        /// <summary>
        /// 程序初始化时要运行的方法。
        /// 只运行一次。
        /// </summary>
        public void Rule_Install(InitEntity etInit)
        {
            //生成列表时，每个列表页生成的页面数量。
            etInit.etRuleOtherInfo.iEstimate_PageDataCount = 20;
            etInit.etRuleAdvancedEntity.IsReplaceOx00to0x20 = true;
        }

        /// <summary>
        /// 每次抓取字段时要运行的方法。
        /// 这个方法可以运行一次，或者多次。
        /// </summary>
        public void Rule_Init()
        {
        }

        /// <summary>
        /// 程序每次重启时运行的方法。
        /// 可运行多次。
        /// </summary>
        public void Rule_Contiune()
        {
        }

        /// <summary>
        /// 网址该页面是否已经抓取
        /// </summary>
        /// <returns>true则代表执行</returns>
        public bool Rule_OnRecoverAddCompany(CompanyInfoEntity etCompanyInfo)
        {
            // Every company is accepted unconditionally, with no check against earlier results.
            return true;
        }

        public void Rule_Test()
        {
            // Fetches the first result page for a fixed keyword and saves its raw HTML to a local
            // file for inspection.
            var tt = Main_GetWebFileToHtmlNode("http://search.ebdoor.com/SearchCompany.aspx?Keyword=信息&ipage=1", Encoding.UTF8);
            System.IO.File.WriteAllText("d:\\154549.xml", tt.InnerHtml);
            // These XPaths address rows by fixed position, so any added or removed table row
            // shifts every value after it.
            var CompanyName = Main_GetElementDataToString(tt, "//div[@class='R_Middel']/table/tr/td/div/table/tr[1]/td/span");
            var CompanyName2 = Main_GetElementDataToString(tt, "/html/head/meta[3]/@content");
            var LinkMan = Main_GetElementDataToString(tt, "//div[@class='R_Middel']/table/tr/td/div/table/tr[3]/td[2]/span");
            var Tel = Main_GetElementDataToString(tt, "//div[@class='R_Middel']/table/tr/td/div/table/tr[4]/td[2]/span");
            var Moblie = Main_GetElementDataToString(tt, "//div[@class='R_Middel']/table/tr/td/div/table/tr[5]/td[2]");
            var Fax = Main_GetElementDataToString(tt, "//div[@class='R_Middel']/table/tr/td/div/table/tr[6]/td[2]");
            var Email = Main_GetElementDataToString(tt, "//div[@class='R_Middel']/table/tr/td/div/table/tr[8]/td[2]");
            var WebSite = Main_GetElementDataToString(tt, "//div[@class='R_Middel']/table/tr/td/div/table/tr[7]/td[2]");
            var Address = Main_GetElementDataToString(tt, "//div[@class='R_Middel']/table/tr/td/div/table/tr[9]/td[2]/a/text()");
            
            var ZipCode = Main_GetElementDataToString(tt, "");
            
        }


        /// <summary>
        /// 生成列表
        /// 如果为空，则根据测试结果，自己生成的判断处理。
        /// </summary>
        public void Rule_GetTaskUrlArray(SearchPlanEntity etSearchPlan)
        {
            // The page at sSearchUrl is expected to be one of the result pages produced by
            // Rule_GetSearchUrlArray.
            var tt = Main_GetWebFileToHtmlNode(etSearchPlan.sSearchUrl, Encoding.UTF8);
            // Selects the anchor in the first li of each ul in the list block; in HtmlAgilityPack
            // SelectNodes returns null on no match, which the loop condition handles by adding
            // nothing.
            HtmlAgilityPack.HtmlNodeCollection htmlList = tt.SelectNodes("//div[@class='ListMain']/ul/li[1]/a ");
            for (int i = 0; htmlList != null && i < htmlList.Count; i++)
            {
                var htmlAnode = htmlList[i];
                // Each matched anchor must carry an href; its value is added as-is, unresolved and
                // without removing duplicates.
                var CurUrl = htmlAnode.Attributes["href"].Value;
                etSearchPlan.lstCompanyUrl.Add(CurUrl);
            }
        }

        public void Rule_GetSearchUrlArray(SearchInfoEntity etSearchInfo)
        {
            var strKeyWords = etSearchInfo.etPlanBase.etKeyWord.sKeyWord;
            // A null or whitespace-only keyword adds no URLs.
            if (strKeyWords == null || strKeyWords.Trim() == "")
                return;
            strKeyWords = strKeyWords.Trim();
            var tt = Main_GetWebFileToHtmlNode("http://search.ebdoor.com/SearchCompany.aspx?Keyword=" + strKeyWords + "&ipage=1", Encoding.UTF8);
            // The count is 0 when the page text holds the no-results phrase built around the
            // keyword; otherwise it is read from the bold element inside the "more" span.
            var RecordNumCount = tt.InnerText.Contains("没有找到符合 " + strKeyWords + " 查询结果") ? 0 : Convert.ToDouble(Main_GetElementDataToString(tt, "//span[@class='more']/b"));
            // Assumes 20 results per page, the same figure Rule_Install sets; for example, 45
            // results give Ceiling(2.25) = 3 pages, ipage 1 to 3.
            var PageNum = Math.Ceiling(RecordNumCount / 20);
            for (int i = 0; i < PageNum; i++)
            {
                etSearchInfo.lstSearchUrl.Add("http://search.ebdoor.com/SearchCompany.aspx?Keyword=" + strKeyWords + "&ipage=" + (i + 1));
            }
        }

        public void Rule_GetCompanyInfoEntity(CompanyInfoEntity etCompanyInfo)
        {
            String sInitUrl = etCompanyInfo.sCompanyUrl;
            // The first fetch reads the contact table and description from the company's own page.
            var tt = Main_GetWebFileToHtmlNode(sInitUrl, Encoding.UTF8);
            etCompanyInfo.sCompanyName = Main_GetElementDataToString(tt, "//table[@class='Enc']/tr[1]/td/span");
            etCompanyInfo.sCompanyInfo = Main_GetElementTextToString(tt, "//div[@id='TopicShowPicNew']/p");
            // Most rows are found by a label substring in their first cell rather than by
            // position, so reordering rows does not shift these fields; the phone number still
            // uses the fixed fourth row.
            etCompanyInfo.sLinkMan = Main_GetElementDataToString(tt, "//table[@class='Enc']/tr[td[contains(text(),'人')]]/td[2]/span");
            etCompanyInfo.sTel = Main_GetElementDataToString(tt, "//table[@class='Enc']/tr[4]/td[2]/span"); ;
            etCompanyInfo.sMobile = Main_GetElementDataToString(tt, "//table[@class='Enc']/tr[td[contains(text(),'机')]]/td[2]");
            etCompanyInfo.sFax = Main_GetElementDataToString(tt, "//table[@class='Enc']/tr[td[contains(text(),'真')]]/td[2]");
            etCompanyInfo.sZipCode = Main_GetElementDataToString(tt, "//table[@class='Enc']/tr[td[contains(text(),'编')]]/td[2]");
            // Matches the label text including the literal "nbsp;" fragment, and takes only the
            // cell's direct text nodes.
            etCompanyInfo.sAddress = Main_GetElementDataToString(tt, "//table[@class='Enc']/tr[td[contains(text(),'nbsp;址：')]]/td[2]/text()");
            etCompanyInfo.sEmail = Main_GetElementDataToString(tt, "//table[@class='Enc']/tr[td[contains(text(),'邮箱地址')]]/td[2]/a");
            etCompanyInfo.sWebSite = Main_GetElementDataToString(tt, "//table[@class='Enc']/tr[td[contains(text(),'网址')]]/td[2]/a");
            // The profile page URL is built by appending to the company URL, so sCompanyUrl must
            // end where that page name can follow directly.
            var tt2 = Main_GetWebFileToHtmlNode(sInitUrl + "companyprofile.aspx", Encoding.UTF8);
            etCompanyInfo.sIndustry = Main_GetElementDataToString(tt2, "//table[7]/tr[1]/td/table/tr[td[contains(text(),'主营行业')]]/td[2]"); 
            // Type, turnover and staff count sit in the fourth cell because their labels share a
            // row with another label.
            etCompanyInfo.sCompanyType = Main_GetElementDataToString(tt2, "//table[7]/tr[1]/td/table/tr[td[contains(text(),'企业类型')]]/td[4]"); 
            etCompanyInfo.sBusiness = Main_GetElementDataToString(tt2, "//table[7]/tr[1]/td/table/tr[td[contains(text(),'经营模式')]]/td[2] "); 
            // Unlike the other profile fields, this one is addressed through tbody and a fixed row
            // and cell, not by a label.
            etCompanyInfo.sProduct = Main_GetElementDataToString(tt2, "//tbody/tr[3]/td/table/tr[1]/td[4]"); 
            etCompanyInfo.sAnnualTurnover = Main_GetElementDataToString(tt2, "//table[7]/tr[1]/td/table/tr[td[contains(text(),'经济规模')]]/td[4]"); 
            etCompanyInfo.sStaffNumber = Main_GetElementDataToString(tt2, "//table[7]/tr[1]/td/table/tr[td[contains(text(),'员工人数')]]/td[4]"); 
            etCompanyInfo.sCompanyCreateTime = Main_GetElementDataToString(tt2, "//table[7]/tr[1]/td/table/tr[td[contains(text(),'成立时间')]]/td[2]"); 
            etCompanyInfo.sRegeditCity = Main_GetElementDataToString(tt2, "//table[7]/tr[1]/td/table/tr[td[contains(text(),'注册地')]]/td[2]"); 
            
        }
    }
}
