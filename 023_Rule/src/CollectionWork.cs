/*
 * Scrapes company listings from web pages into the host's entities, using the base kernel's
 * page-fetch and XPath helpers. The data moves through three stages. A keyword becomes one search
 * address per result page in lstSearchUrl. A search page at sSearchUrl yields company links in
 * lstCompanyUrl. A company address in sCompanyUrl yields the record's contact and profile fields.
 * Every stage outside Rule_Test fetches pages as GB2312, and Rule_Install is the only lifecycle
 * method that sets anything.
 */
using System;
using System.Text;
using System.IO;
using HtmlAgilityPack;


using CollectionInterFace;
using CollectionInterFace.InterFace;
using CollectionInterFace.InterFace.V1;
using CollectionInterFace.Entity.V1;
using CollectionInterFace.InterFace.Kernel;
using CollectionInterFace.InterFace.Kernel.V1;

namespace Rule
{
    public class CollectionWork : MainKernel_V1, RuleInterFace_V1
    {
        #region 基本方法
        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="theMainObject"></param>
        public CollectionWork(MainInterFace_V1 theMainObject) : base(theMainObject) { }



        /// <summary>
        /// 规则安装
        /// </summary>
        /// <param name="etInit"></param>
        public void Rule_Install(InitEntity etInit)
        {
            //每页期望提取的数据条数
            etInit.etRuleOtherInfo.iEstimate_PageDataCount = 20;
            // Turns on the advanced option IsReplaceOx00to0x20 for this rule, next to the expected
            // count of 20 records per page set above.
            etInit.etRuleAdvancedEntity.IsReplaceOx00to0x20 = true;
        }

        /// <summary>
        /// 规则初始化
        /// </summary>
        public void Rule_Init()
        {

        }

        /// <summary>
        /// 规则扫尾
        /// </summary>
        public void Rule_Contiune()
        {
        }


        /// <summary>
        /// Accepts every recovered company by always returning true, with no check on the entity.
        /// </summary>
        public bool Rule_OnRecoverAddCompany(CompanyInfoEntity etCompanyInfo)
        {
            return true;
        }
        #endregion
        public void Rule_Test()
        {
            HtmlNode html_node = Main_GetWebFileToHtmlNode("http://search.ebdoor.com/SearchCompany.aspx?Keyword=信息&ipage=1", Encoding.UTF8);
            File.WriteAllText(@"d:\154549.xml", html_node.InnerHtml);


            string check_message = Main_GetElementDataToString(html_node, "//div[@class='R_Middel']/table/tr/td/div/table/tr[1]/td/span");
            string title = Main_GetElementDataToString(html_node, "/html/head/meta[3]/@content");//公司名
            string telephone = Main_GetElementDataToString(html_node, "//div[@class='R_Middel']/table/tr/td/div/table/tr[3]/td[2]/span");//电话
            string fax = Main_GetElementDataToString(html_node, "//div[@class='R_Middel']/table/tr/td/div/table/tr[4]/td[2]/span");//传真           
            string province = Main_GetElementDataToString(html_node, "//div[@class='R_Middel']/table/tr/td/div/table/tr[5]/td[2]");//省
            string city = Main_GetElementDataToString(html_node, "//div[@class='R_Middel']/table/tr/td/div/table/tr[6]/td[2]");//市
            string address = Main_GetElementDataToString(html_node, "//div[@class='R_Middel']/table/tr/td/div/table/tr[8]/td[2]");//地址
            string linkMan = Main_GetElementDataToString(html_node, "//div[@class='R_Middel']/table/tr/td/div/table/tr[7]/td[2]");//联系人
            string webSite = Main_GetElementDataToString(html_node, "//div[@class='R_Middel']/table/tr/td/div/table/tr[9]/td[2]/a/text()");//主页
            string companyIntro = Main_GetElementDataToString(html_node, "");//公司简介
        }


        /// <summary>
        /// Fetches the page at sSearchUrl and appends the link of each company-name anchor in the
        /// result list to lstCompanyUrl, keeping page order.
        /// </summary>
        public void Rule_GetTaskUrlArray(SearchPlanEntity etSearchPlan)
        {
            HtmlNode htmlNode = Main_GetWebFileToHtmlNode(etSearchPlan.sSearchUrl, Encoding.GetEncoding("GB2312"));
            HtmlNodeCollection xhtmlNodeCollection = htmlNode.SelectNodes("//div[@class='border_b list_tiao']/ul/li/div[@class='c_name']/a");

            // HtmlAgilityPack's SelectNodes returns null when nothing matches, so the null test in
            // the loop condition makes a page with no results add nothing.
            for (int i = 0; xhtmlNodeCollection != null && i < xhtmlNodeCollection.Count; i++)
            {
                HtmlNode nodeDate = xhtmlNodeCollection[i];
                // The href text is added unchanged, so a relative link stays relative;
                // Rule_GetCompanyInfoEntity later appends path segments to whatever is stored
                // here.
                String url = nodeDate.Attributes["href"].Value;

                etSearchPlan.lstCompanyUrl.Add(url);
            }
        }

        /// <summary>
        /// Builds the list of search-result page addresses for one keyword by reading the page
        /// count from the first results page.
        /// </summary>
        public void Rule_GetSearchUrlArray(SearchInfoEntity etSearchInfo)
        {
            String key_Word = etSearchInfo.etPlanBase.etKeyWord.sKeyWord.Trim();
            // A blank keyword returns early and leaves lstSearchUrl untouched.
            if (key_Word == null || key_Word.Trim() == "") return;

            // The keyword is URL-encoded as GB2312 to match the page's own encoding, and the same
            // encoding is used again for every page address below.
            HtmlNode html_node = Main_GetWebFileToHtmlNode("http://www.bmlink.com/company/search.aspx?key=" + Main_UrlEncoding(key_Word,Encoding.GetEncoding("GB2312")), Encoding.GetEncoding("GB2312"));
            String page_index = Main_GetElementTextToString(html_node, "/html/body/div[4]/div[3]/div");
            String page_total = "0";
            // The pager text is cut between the slash and the page character. For example, with
            // "1/12页" the slash is at 1 and the page character at 4, so Substring(2) gives "12页"
            // and Substring(0, 4-1-1) gives "12".
            int int_XIE = page_index.IndexOf("/");
            int int_page = page_index.IndexOf("页");
            page_total = page_index.Substring(int_XIE + 1).Substring(0, int_page - int_XIE - 1);
            // Convert.ToInt32 throws a FormatException if the cut text is not a plain number.
            int int_page_total = Convert.ToInt32(page_total);
            // Adds one address for each page from 1 up to the parsed total. For a total of 12 that
            // makes 12 addresses, from p1 to p12.
            for (int i = 1; i <= int_page_total; i++)
            {
                etSearchInfo.lstSearchUrl.Add("http://www.bmlink.com/company/search/p" + i + ".html" + "?key=" + Main_UrlEncoding(key_Word, Encoding.GetEncoding("GB2312")));
            }


        }

        /// <summary>
        /// Fills one company record from two sub-pages of sCompanyUrl: the contact page for contact
        /// fields and the company page for profile fields.
        /// </summary>
        public void Rule_GetCompanyInfoEntity(CompanyInfoEntity etCompanyInfo)
        {
            string Profile_url = etCompanyInfo.sCompanyUrl + "/contact";
            string Company_url = etCompanyInfo.sCompanyUrl + "/company";
            HtmlNode html_node = Main_GetWebFileToHtmlNode(Profile_url, Encoding.GetEncoding("GB2312"));
            HtmlNode html_node2 = Main_GetWebFileToHtmlNode(Company_url, Encoding.GetEncoding("GB2312"));

            // Fields on the contact page are read by the position of each dd in the card list, and
            // each visible label such as "电话：" is removed with Replace, so only the value is kept.
            etCompanyInfo.sCompanyName = Main_GetElementDataToString(html_node, "//div[@class='header']/div[@class='CoName']/h1");
            etCompanyInfo.sLinkMan = Main_GetElementDataToString(html_node, "//dl[@class='cradList']/dd[@class='age']/strong");
            etCompanyInfo.sTel = Main_GetElementDataToString(html_node, "//dl[@class='cradList']/dd[3]").Replace("电话：", "");       
            etCompanyInfo.sMobile = Main_GetElementDataToString(html_node, "//dl[@class='cradList']/dd[2]").Replace("手机：", "");       
            etCompanyInfo.sFax = Main_GetElementDataToString(html_node, "//dl[@class='cradList']/dd[4]").Replace("传真：", "");      
            etCompanyInfo.sAddress = Main_GetElementDataToString(html_node, "//dl[@class='cradList']/dd[6]").Replace("地址：", "");      
            etCompanyInfo.sWebSite = Main_GetElementDataToString(html_node, "//dl[@class='cradList']/dd[7]/a[1]").Replace("网址：", "");     
            // The QQ value comes from the anchor in the fifth dd through Main_GetSimpleQQ, not
            // from plain text like the other fields.
            etCompanyInfo.sQQ = Main_GetSimpleQQ(html_node, "//dl[@class='cradList']/dd[5]/a");    
            etCompanyInfo.sCompanyInfo = Main_GetElementDataToString(html_node2, "//div[@class='about']/div[@class='cb']/p");        
            // The first table on the company page is also read by row and cell position, but its
            // labels are removed without a trailing colon.
            etCompanyInfo.sIndustry = Main_GetElementDataToString(html_node2, "//div[@class='companyInfo']/table[1]/tr[2]/td[2]").Replace("主营行业","");    
            etCompanyInfo.sCompanyType = Main_GetElementDataToString(html_node2, "//div[@class='companyInfo']/table[1]/tr[1]/td[2]").Replace("企业类型", "");      
            etCompanyInfo.sProduct = Main_GetElementDataToString(html_node2, "//div[@class='companyInfo']/table[1]/tr[3]/td").Replace("主营产品","");       
            etCompanyInfo.sBusiness = Main_GetElementDataToString(html_node2, "//div[@class='companyInfo']/table[1]/tr[2]/td[1]").Replace("经营模式","");

            // Rows of the second table are found by the label text they contain, so a row can move
            // without breaking the lookup. The value is read from td[2] or td[4] depending on
            // whether the label sits in the first or the second pair of cells on that row.
            etCompanyInfo.sCompanyCreateTime = Main_GetElementDataToString(html_node2, "//div[@class='companyInfo']/table[2]/tr[td[contains(text(),'公司成立年份')]]/td[2]");
            etCompanyInfo.sRegeditCity = Main_GetElementDataToString(html_node2, "//div[@class='companyInfo']/table[2]/tr[td[contains(text(),'公司注册地')]]/td[2]");
            etCompanyInfo.sLegal = Main_GetElementDataToString(html_node2, "//div[@class='companyInfo']/table[2]/tr[td[contains(text(),'法人代表')]]/td[4]");
            etCompanyInfo.sStaffNumber = Main_GetElementDataToString(html_node2, "//div[@class='companyInfo']/table[2]/tr[td[contains(text(),'员工人数')]]/td[2]");
            etCompanyInfo.sFactoryArea = Main_GetElementDataToString(html_node2, "//div[@class='companyInfo']/table[2]/tr[td[contains(text(),'厂房面积')]]/td[4]");
            etCompanyInfo.sAnnualTurnover = Main_GetElementDataToString(html_node2, "//div[@class='companyInfo']/table[2]/tr[td[contains(text(),'年营业额')]]/td[2]");

            String register_Money = Main_GetElementDataToString(html_node2, "//div[@class='companyInfo']/table[2]/tr[td[contains(text(),'注册资本')]]/td[4]");
            String year_gin = Main_GetElementDataToString(html_node2, "//div[@class='companyInfo']/table[2]/tr[td[contains(text(),'年进口额')]]/td[4]");
            String main_market = Main_GetElementDataToString(html_node2, "//div[@class='companyInfo']/table[2]/tr[td[contains(text(),'主要市场')]]/td[4]");
            String customer_group = Main_GetElementDataToString(html_node2, "//div[@class='companyInfo']/table[2]/tr[td[contains(text(),'客 户 群')]]/td[2]");
        }
    }
}
