/*
 * Scrapes company listings from a business-directory search site into the entities that the host
 * collection framework passes in. One search for the plan's keyword gives the page count, and from
 * it one URL per results page. Each results page yields company links. Each company link is
 * rewritten into a profile page URL and a contact page URL, which fill the company's fields. Every
 * field is read by trying a fixed, ordered list of XPath selectors and keeping the first non-empty
 * result, so that several page layouts are covered. The fetching and extraction helpers come from
 * the MainKernel_V1 base, built from the host object passed to the constructor.
 */
using System;
using System.Collections.Generic;
using System.Text;
using CollectionInterFace.Entity.V1;
using CollectionInterFace.InterFace.V1;
using CollectionInterFace.InterFace.Kernel.V1;
using HtmlAgilityPack;

namespace Rule
{
    /// <summary>
    /// Implements the RuleInterFace_V1 hooks that the host calls. It holds no state of its own, so
    /// each hook works only on the entity it is given and on pages fetched through the inherited
    /// Main_* helpers.
    /// </summary>
    public class CollectionWork : MainKernel_V1, RuleInterFace_V1
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public CollectionWork(MainInterFace_V1 theMainObject)
            : base(theMainObject)
        { 
        }

        #region 实现接口 RuleInterFace_V1-----------------------------------------------------------------------------------

        /// <summary>
        /// Rule_Install
        /// </summary>
        public void Rule_Install(InitEntity etInit)
        {
            // Writes the rule's defaults into the entity supplied by the host: an estimate of 20
            // records per page, at most 2 worker threads and speed level 2. Nothing is returned,
            // so the caller reads the values back from etInit.
            etInit.etRuleOtherInfo.iEstimate_PageDataCount = 20;
            etInit.etRuleAdvancedEntity.IMaxCollectionWorkThreadCount = 2;
            etInit.etRuleAdvancedEntity.ISpeedLevel = 2;
        }
        
        /// <summary>
        /// Rule_Init
        /// </summary>
        public void Rule_Init()
        {

        }

        /// <summary>
        /// Rule_Contiune
        /// </summary>
        public void Rule_Contiune()
        {

        }

        /// <summary>
        /// Rule_OnRecoverAddCompany
        /// </summary>
        public bool Rule_OnRecoverAddCompany(CompanyInfoEntity etCompanyInfo)
        {
            // Accepts every company without looking at etCompanyInfo.
            return true;
        }

        /// <summary>
        /// 测试 由客户端触发
        /// </summary>
        public void Rule_Test()
        {



            #region 创建URL
            // Fetches the first results page for a fixed, already percent-encoded keyword, so the
            // selectors below can be tried without a search plan.
            HtmlNode theHtmlNode = Main_GetWebFileToHtmlNode("http://www.youboy.com/scom?kw=%E5%BB%BA%E6%9D%90&p=1", Encoding.GetEncoding("UTF-8"));
            // This is the same result-link selector as in Rule_GetTaskUrlArray. A change to the
            // site's result markup must be made in both places.
            HtmlNodeCollection theLitNodes = theHtmlNode.SelectNodes("//div[@class='hx_supplyBox']/div/div[1]/div/p/a");
            List<string> theListUrl = new List<string>();
            // If the page has no matching anchors, SelectNodes returns null and the test stops here.
            if (theLitNodes == null) return;
            for (int i = 0; i < theLitNodes.Count; i++)
            {
                HtmlNode theHtmlNodeImg = theLitNodes[i];
                string sUrl = theHtmlNodeImg.Attributes["href"].Value;
                theListUrl.Add(sUrl);
            }
            // Builds the contact and profile URLs from the second link found (index 1), using the
            // same "yb-" rewrite and ".html" suffix as Rule_GetCompanyInfoEntity.
            string sContactUrl = theListUrl[1].ToString().Replace("yb-", "contact-") + ".html";
            string sCompanyUrl = theListUrl[1].ToString().Replace("yb-", "com-") + ".html";
            #endregion
            // Fetches both pages so the extraction selectors can be checked against them by hand.
            // Nothing is extracted or stored.
            HtmlNode theHtmlCompanyUrl = Main_GetWebFileToHtmlNode(sCompanyUrl, Encoding.GetEncoding("UTF-8"));
            HtmlNode theHtmlContactUrl = Main_GetWebFileToHtmlNode(sContactUrl, Encoding.GetEncoding("UTF-8"));
            
        }

        /// <summary>
        /// Rule_GetTaskUrlArray
        /// </summary>
        public void Rule_GetTaskUrlArray(SearchPlanEntity etSearchPlan)
        {

            // Loads one results page, taken from etSearchPlan.sSearchUrl, which can be one of the
            // URLs produced by Rule_GetSearchUrlArray.
            HtmlNode theHtmlNode = Main_GetWebFileToHtmlNode(etSearchPlan.sSearchUrl, Encoding.GetEncoding("UTF-8"));
            HtmlNodeCollection theLitNodes = theHtmlNode.SelectNodes("//div[@class='hx_supplyBox']/div/div[1]/div/p/a");
            // HtmlAgilityPack's SelectNodes returns null when nothing matches, so a page with no
            // listings adds nothing.
            if (theLitNodes == null) return;
            for (int i = 0; i < theLitNodes.Count; i++)
            {
                HtmlNode theHtmlNodeImg = theLitNodes[i];
                string sUrl = theHtmlNodeImg.Attributes["href"].Value;
                // Links are appended in page order, and duplicates are not checked, so the same
                // company seen on two pages is added twice.
                etSearchPlan.lstCompanyUrl.Add(sUrl);
            }
        }

        /// <summary>
        /// Rule_GetSearchUrlArray
        /// </summary>
        public void Rule_GetSearchUrlArray(SearchInfoEntity etSearchInfo)
        {

            //申请第1到last页
            HtmlNode theHtmlNode = Main_GetWebFileToHtmlNode("http://www.youboy.com/scom?kw=" + Main_UrlEncoding(etSearchInfo.etPlanBase.etKeyWord.sKeyWord, Encoding.GetEncoding("UTF-8")) + "", Encoding.GetEncoding("UTF-8"));
            // The first text node of the pager holds the total page count wrapped in Chinese label
            // text. An empty result means there is no pager.
            string sPageCount = Main_GetElementDataToString(theHtmlNode, "//div[@class='page']/text()[1]");
            int iPageCount;

            //如果为空，则代表只有一页
            if (!string.IsNullOrEmpty(sPageCount))
            {
                //"共136页，到第1页
                iPageCount = Convert.ToInt32(sPageCount.Replace("共", "").Replace("页，到第", ""));
            }
            else
            {
                iPageCount = 1;
            } 
            // Page numbers are 1-based, so i + 1 is used. With iPageCount = 3 the URLs end in p=1,
            // p=2 and p=3, and page 1 is requested again later even though it was fetched above
            // for the count.
            for (int i = 0; i < iPageCount; i++)
            {
                etSearchInfo.lstSearchUrl.Add("http://www.youboy.com/scom?kw=" + Main_UrlEncoding(etSearchInfo.etPlanBase.etKeyWord.sKeyWord, Encoding.GetEncoding("UTF-8")) + "&p=" + (i + 1) + "");                
            }

        }

        /// <summary>
        /// Rule_GetCompanyInfoEntity
        /// </summary>
        public void Rule_GetCompanyInfoEntity(CompanyInfoEntity etCompanyInfo)
        {
            // Derives both pages from the company link by replacing every "yb-" with "com-"
            // (profile) or "contact-" (contact) and adding ".html". For example, ".../yb-123"
            // gives ".../com-123.html" and ".../contact-123.html".
            HtmlNode theHtmlCompanyUrl = Main_GetWebFileToHtmlNode(etCompanyInfo.sCompanyUrl.Replace("yb-", "com-") + ".html", Encoding.GetEncoding("UTF-8"));
            HtmlNode theHtmlContactUrl = Main_GetWebFileToHtmlNode(etCompanyInfo.sCompanyUrl.Replace("yb-", "contact-") + ".html", Encoding.GetEncoding("UTF-8"));
            // Each field follows one pattern: the first selector sets the value, and each later
            // line only runs while the value is still "". The line order is therefore the priority
            // order of the layouts. Put a new layout where it should win, and avoid selectors that
            // match wrong text on an earlier layout.
            etCompanyInfo.sCompanyName = Main_GetElementDataToString(theHtmlCompanyUrl, "//div[@class='gsjjtitle']"); //样式一
            if (etCompanyInfo.sCompanyName == "") etCompanyInfo.sCompanyName = Main_GetElementDataToString(theHtmlCompanyUrl, "//div[@class='ybsmlCpfl']/div[2]/p[1]");
            if (etCompanyInfo.sCompanyName == "") etCompanyInfo.sCompanyName = Main_GetElementDataToString(theHtmlCompanyUrl, "//div[@class='abouttitle']"); //样式二
            // On this layout the "公司名称：" label is part of the matched text and is removed. The
            // other name selectors keep the text as returned.
            if (etCompanyInfo.sCompanyName == "") etCompanyInfo.sCompanyName = Main_GetElementDataToString(theHtmlCompanyUrl, "//div[@class='info']/div[2]/p[1]/strong/font").Replace("公司名称：", "");
            if (etCompanyInfo.sCompanyName == "") etCompanyInfo.sCompanyName = Main_GetElementDataToString(theHtmlCompanyUrl, "//div[@class='contact']/p[1]");
            if (etCompanyInfo.sCompanyName == "") etCompanyInfo.sCompanyName = Main_GetElementDataToString(theHtmlCompanyUrl, "//table[@class='comTable']/tbody/tr[1]/td[2]");
            // Product links use the same fallback idea, but the test is null from SelectNodes
            // rather than an empty string. The first selector that matches any node decides the
            // whole list, even if its nodes are blank.
            HtmlNodeCollection lstNode = theHtmlCompanyUrl.SelectNodes("//span[@class='gssxspanr']/a");
            if (lstNode == null) lstNode = theHtmlCompanyUrl.SelectNodes("//div[@class='ybsGsjjTop']/p[2]/a");
            if (lstNode == null) lstNode = theHtmlCompanyUrl.SelectNodes("//div[@class='abouttxtmain']/span[2]/a");
            if (lstNode == null) lstNode = theHtmlCompanyUrl.SelectNodes("//div[@class='c_server']/p[1]/a");
            if (lstNode == null) lstNode = theHtmlCompanyUrl.SelectNodes("//p[@class='clearfix']/span[2]/a");
            // This last choice selects a table cell, not anchors, so the list then holds that
            // cell's text as one entry.
            if (lstNode == null) lstNode = theHtmlCompanyUrl.SelectNodes("//table[@class='comTable']/tbody/tr[2]/td[2]");
            string sProductList = "";
            if (lstNode != null)
            {
                for (int i = 0; i < lstNode.Count; i++)
                {
                    HtmlNode theHtmlNodeImgcts = lstNode[i];
                    // Tabs and CRLF pairs are removed, and every entry gets a trailing comma. Two
                    // nodes "A" and "B" give "A,B,". If no selector matched, sProduct is "".
                    sProductList += theHtmlNodeImgcts.InnerText.Replace("\t", "").Replace("\r\n", "") + ",";
                }
            }
            etCompanyInfo.sProduct = sProductList;
            
            etCompanyInfo.sCompanyType = Main_GetElementDataToString(theHtmlCompanyUrl, "//div[@class='gsjjlong']/span[2]"); //经营模式:生产型 服务性公司
            if (etCompanyInfo.sCompanyType == "") etCompanyInfo.sCompanyType = Main_GetElementDataToString(theHtmlCompanyUrl, "//div[@class='ybsGsjjTop']/p[3]/span[1]"); //经营模式:生产型 服务性公司
            // Only some alternatives call Trim. Text from the others keeps any surrounding
            // whitespace.
            if (etCompanyInfo.sCompanyType == "") etCompanyInfo.sCompanyType = Main_GetElementDataToString(theHtmlCompanyUrl, "//div[@class='abouttxt']/div[3]/span[2]").Trim();
            // The "经营类型" label is removed whether it is followed by an ASCII or a full-width
            // colon.
            if (etCompanyInfo.sCompanyType == "") etCompanyInfo.sCompanyType = Main_GetElementDataToString(theHtmlCompanyUrl, "//p[@class='pbg']/span[1]").Replace("经营类型:","").Replace("经营类型：","");//经营类型：服务型公司 
            if (etCompanyInfo.sCompanyType == "") etCompanyInfo.sCompanyType = Main_GetElementDataToString(theHtmlCompanyUrl, "//div[@class='contact']/p[4]/span[1]");
            if (etCompanyInfo.sCompanyType == "") etCompanyInfo.sCompanyType = Main_GetElementDataToString(theHtmlCompanyUrl, "//table[@class='comTable']/tbody/tr[3]/td[4]");

            // These selectors are positional (div[4], div[5] and numbered p and td). A row added
            // or removed in the page layout moves them onto another field instead of making them
            // fail.
            etCompanyInfo.sCompanyCreateTime = Main_GetElementDataToString(theHtmlCompanyUrl, "//div[4]/span[@class='gssxspanr']").Trim(); //2003年6月 样式一
            if (etCompanyInfo.sCompanyCreateTime == "") etCompanyInfo.sCompanyCreateTime = Main_GetElementDataToString(theHtmlCompanyUrl, "//div[@class='ybsGsjjTop']/p[3]/span[2]").Trim();
            if (etCompanyInfo.sCompanyCreateTime == "") etCompanyInfo.sCompanyCreateTime = Main_GetElementDataToString(theHtmlCompanyUrl, "//div[@class='abouttxt']/div[4]/span[2]").Trim();
            // Only the ASCII-colon form of the "企业成立" label is removed. A full-width colon would
            // be left in the value.
            if (etCompanyInfo.sCompanyCreateTime == "") etCompanyInfo.sCompanyCreateTime = Main_GetElementDataToString(theHtmlCompanyUrl, "//p[@class='pbg']/span[2]").Replace("企业成立:","");
            if (etCompanyInfo.sCompanyCreateTime == "") etCompanyInfo.sCompanyCreateTime = Main_GetElementDataToString(theHtmlCompanyUrl, "//div[@class='contact']/p[3]/span[1]");
            if (etCompanyInfo.sCompanyCreateTime == "") etCompanyInfo.sCompanyCreateTime = Main_GetElementDataToString(theHtmlCompanyUrl, "//table[@class='comTable']/tbody/tr[4]/td[2]");

            etCompanyInfo.sStaffNumber = Main_GetElementDataToString(theHtmlCompanyUrl, "//div[5]/span[@class='gssxspanr']").Trim();   //公司:员工数量:5-8人 样式一
            if (etCompanyInfo.sStaffNumber == "") etCompanyInfo.sStaffNumber = Main_GetElementDataToString(theHtmlCompanyUrl, "//div[@class='ybsGsjjTop']/p[4]/span[1]").Trim();
            if (etCompanyInfo.sStaffNumber == "") etCompanyInfo.sStaffNumber = Main_GetElementDataToString(theHtmlCompanyUrl, "//div[@class='abouttxt']/div[5]/span[2]").Trim();
            // Strips the "员工规模:" label that this layout puts in the same element as the value, for
            // example "员工规模:1-20人" becomes "1-20人".
            if (etCompanyInfo.sStaffNumber == "") etCompanyInfo.sStaffNumber = Main_GetElementDataToString(theHtmlCompanyUrl, "//div[@class='info']/div[2]/p[3]/span[1]").Replace("员工规模:","");//员工规模:1-20人
            if (etCompanyInfo.sStaffNumber == "") etCompanyInfo.sStaffNumber = Main_GetElementDataToString(theHtmlCompanyUrl, "//div[@class='contact']/p[3]/span[2]");
            if (etCompanyInfo.sStaffNumber == "") etCompanyInfo.sStaffNumber = Main_GetElementDataToString(theHtmlCompanyUrl, "//table[@class='comTable']/tbody/tr[4]/td[4]");
            
            // The address has a single selector on the contact page. When it is empty, the field
            // stays "".
            etCompanyInfo.sAddress = Main_GetElementDataToString(theHtmlContactUrl, "//div[@class='lianxi']/p[2]/a");
            if (etCompanyInfo.sAddress == "") etCompanyInfo.sAddress = "";

            // The fields from here on come from the contact page, not the profile page, so these
            // selectors must match contact-page markup.
            etCompanyInfo.sLinkMan = Main_GetElementDataToString(theHtmlContactUrl, "//div[@class='lxcon']/ul/li[11]").Trim(); //样式一
            if (etCompanyInfo.sLinkMan == "") etCompanyInfo.sLinkMan = Main_GetElementDataToString(theHtmlContactUrl, "//div[@class='ybscInfo']/ul[2]/li[2]/span").Replace("联系人：", "").Trim();
            // This alternative uses Main_GetElementTextToString and an absolute path from
            // /html/body. It depends on the exact nesting of the divs, and it removes the "采购部经理"
            // text from the result.
            if (etCompanyInfo.sLinkMan == "") etCompanyInfo.sLinkMan = Main_GetElementTextToString(theHtmlContactUrl, "/html/body/div[6]/div/div[2]/div[3]/ul/li[1]").Replace("采购部经理", "");
            if (etCompanyInfo.sLinkMan == "") etCompanyInfo.sLinkMan = Main_GetElementDataToString(theHtmlContactUrl, "//table[@class='mingpian fl']/tr[2]/td[2]");
            if (etCompanyInfo.sLinkMan == "") etCompanyInfo.sLinkMan = Main_GetElementDataToString(theHtmlContactUrl, "//div[@class='lianxi_wrap']/div[4]/ul/li[1]/text()");
            if (etCompanyInfo.sLinkMan == "") etCompanyInfo.sLinkMan = Main_GetElementDataToString(theHtmlContactUrl, "//div[@class='lianxi_wrap']/div[4]/ul/li[1]/text()");
        
            
            etCompanyInfo.sMobile = Main_GetElementDataToString(theHtmlContactUrl, "//div[@class='lxcon']/ul/li[5]/a");
            if (etCompanyInfo.sMobile == "") etCompanyInfo.sMobile = Main_GetElementDataToString(theHtmlContactUrl, "//div[@class='ybscInfo']/ul[2]/li[2]").Replace("手机：", "");
            if (etCompanyInfo.sMobile == "") etCompanyInfo.sMobile = Main_GetElementTextToString(theHtmlContactUrl, "//div[@class='contact_pic']/ul/li[2]").Replace("手机:","");
            // Restricts the match to a "mingpian fl" table that has a cell containing "采购部", finds
            // the cell containing "手机" in that table, and takes the next td, which holds the value
            // next to the label.
            if (etCompanyInfo.sMobile == "") etCompanyInfo.sMobile = Main_GetElementTextToString(theHtmlContactUrl, "//table[@class='mingpian fl' and tr[td[contains(text(),'采购部')]]]/tr/td[contains(text(),'手机')]/following-sibling::td[1]");
            if (etCompanyInfo.sMobile == "") etCompanyInfo.sMobile = Main_GetElementDataToString(theHtmlContactUrl, "//div[@class='lianxi_wrap']/div[3]/ul/li[2]/a[1]");

            etCompanyInfo.sTel = Main_GetElementDataToString(theHtmlContactUrl, "//div[@class='lxcon']/ul/li[6]/a");
            // Each layout has its own label text ("电话号码：" with a full-width colon, "电话:" with an
            // ASCII one), so each Replace only removes the label it names.
            if (etCompanyInfo.sTel == "") etCompanyInfo.sTel = Main_GetElementDataToString(theHtmlContactUrl, "//div[@class='ybscInfo']/ul[2]/li[3]").Replace("电话号码：", "");
            if (etCompanyInfo.sTel == "") etCompanyInfo.sTel = Main_GetElementTextToString(theHtmlContactUrl, "//div[@class='contact_pic']/ul/li[3]").Replace("电话:", "");
            if (etCompanyInfo.sTel == "") etCompanyInfo.sTel = Main_GetElementTextToString(theHtmlContactUrl, "//div[@class='lianxi_wrap']/div[3]/ul/li[3]/a");
            // Uses the same department-table lookup as the mobile number, here keyed on the "电话号码"
            // label cell.
            if (etCompanyInfo.sTel == "") etCompanyInfo.sTel = Main_GetElementDataToString(theHtmlContactUrl, "//table[@class='mingpian fl' and tr[td[contains(text(),'采购部')]]]/tr/td[contains(text(),'电话号码')]/following-sibling::td[1]");

            etCompanyInfo.sFax = Main_GetElementDataToString(theHtmlContactUrl, "//div[@class='lxcon']/ul/li[7]/a");
            // The fax label is removed in its full-width form on this layout and in its ASCII form
            // on the next.
            if (etCompanyInfo.sFax == "") etCompanyInfo.sFax = Main_GetElementDataToString(theHtmlContactUrl, "//div[@class='ybscInfo']/ul[2]/li[4]/span").Replace("传真：", "");
            if (etCompanyInfo.sFax == "") etCompanyInfo.sFax = Main_GetElementTextToString(theHtmlContactUrl, "//div[@class='contact_pic']/ul/li[4]").Replace("传真:", "");
            if (etCompanyInfo.sFax == "") etCompanyInfo.sFax = Main_GetElementTextToString(theHtmlContactUrl, "//div[@class='lianxi_wrap']/div[3]/ul/li[4]/a"); 
            if (etCompanyInfo.sFax == "") etCompanyInfo.sFax = Main_GetElementDataToString(theHtmlContactUrl, "//table[@class='mingpian fl' and tr[td[contains(text(),'采购部')]]]/tr/td[contains(text(),'传真')]/following-sibling::td[1]");
            
            // QQ values go through Main_GetSimpleQQ instead of the general text helper, but the
            // fallback still relies on it returning "" when nothing is found.
            etCompanyInfo.sQQ = Main_GetSimpleQQ(theHtmlContactUrl, "//div[@class='lxcon']/ul/li[8]/a[1]");
            if (etCompanyInfo.sQQ == "") etCompanyInfo.sQQ = Main_GetSimpleQQ(theHtmlContactUrl, "//div[@class='ybscInfo']/ul[2]/li[5]/a");
            if (etCompanyInfo.sQQ == "") etCompanyInfo.sQQ = Main_GetSimpleQQ(theHtmlContactUrl, "//li[@class='contact_pic_tit']/a");
            if (etCompanyInfo.sQQ == "") etCompanyInfo.sQQ = Main_GetSimpleQQ(theHtmlContactUrl, "//div[@class='lianxi_wrap']/div[3]/ul/li[6]/a");
            if (etCompanyInfo.sQQ == "") etCompanyInfo.sQQ = Main_GetSimpleQQ(theHtmlContactUrl, "//table[@class='mingpian fl' and tr[td[contains(text(),'采购部')]]]/tr/td[contains(text(),'QQ咨询')]/following-sibling::td[1]");
            // The last choice takes the rel='nofollow' links from a "contactus_02" list that has a
            // strong heading containing "采".
            if (etCompanyInfo.sQQ == "") etCompanyInfo.sQQ = Main_GetSimpleQQ(theHtmlContactUrl, "//ul[@class='contactus_02' and p[strong[contains(text(),'采')]]]/li/a[@rel='nofollow']");

            // The first choice is item 16 of the same "lxcon" list used for the name and phone
            // fields, so it depends on that list keeping all its rows.
            etCompanyInfo.sEmail = Main_GetElementDataToString(theHtmlContactUrl, "//div[@class='lxcon']/ul/li[16]/a");
            if (etCompanyInfo.sEmail == "") etCompanyInfo.sEmail = Main_GetElementDataToString(theHtmlContactUrl, "//div[@class='ybscInfo']/ul[2]/li[4]").Replace("电子邮箱：", "");
            if (etCompanyInfo.sEmail == "") etCompanyInfo.sEmail = Main_GetElementDataToString(theHtmlContactUrl, "//div[@class='right']/div/div[4]/ul/li[5]");
            // This is an absolute path from /html/body down to the sixteenth list item. Any change
            // to the top-level page structure breaks it.
            if ( etCompanyInfo.sEmail == "") etCompanyInfo.sEmail = Main_GetElementDataToString( theHtmlContactUrl, "/html/body/div[3]/div[4]/div[2]/ul/li[16]/a" );
            // The final choice uses the department table lookup, keyed on the "电子邮箱" label. If it
            // also finds nothing, sEmail stays "".
            if ( etCompanyInfo.sEmail == "" ) etCompanyInfo.sEmail = Main_GetElementDataToString( theHtmlContactUrl, "//table[@class='mingpian fl' and tr[td[contains(text(),'采购部')]]]/tr/td[contains(text(),'电子邮箱')]/following-sibling::td[1]" );
        }

        #endregion
    }
}
