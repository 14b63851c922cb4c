/*
 * Scrapes company contact records from a directory site that serves GB2312-encoded pages, through
 * the host kernel's fetch and XPath helpers. Rule_GetSearchUrlArray turns a keyword into one
 * search URL per result page. Rule_GetTaskUrlArray reads one search page and collects the company
 * links on it. Rule_GetCompanyInfoEntity takes the id after the last "=" in a company URL, loads
 * that company's about and contact pages, and fills the entity's fields. The remaining hooks do
 * nothing or accept every record.
 */
using System;
using System.Text;
using HtmlAgilityPack;
using CollectionInterFace.InterFace.V1;
using CollectionInterFace.InterFace.Kernel.V1;
using CollectionInterFace.Entity.V1;

namespace Rule
{
    /// <summary>
    /// The base class supplies every Main_ helper used here, built on the host object passed to the
    /// constructor.
    /// </summary>
    public class CollectionWork : MainKernel_V1, RuleInterFace_V1
    {
        public CollectionWork(MainInterFace_V1 theMainObject)
            : base(theMainObject)
        { }

        /// <summary>
        /// 安装并且初始化的时候执行
        /// </summary>
        /// <param name="etInit">初始化实体</param>
        public void Rule_Install(InitEntity etInit)
        {
            etInit.etRuleOtherInfo.iEstimate_PageDataCount = 15;//自定义恢复多页的预估实际数据量
        }

        /// <summary>
        /// 初始化函数，这个函数区用来初始化规则的属性等操作。
        /// </summary>
        public void Rule_Init()
        {
            
        }

        /// <summary>
        /// 当主程序恢复添加公司信息实体额外的其他信息时将调用该接口。
        /// </summary>
        /// <param name="etCompanyInfo"> 公司信息实体。</param>
        /// <returns> false表示该信息是错误的将被抛弃，不予恢复添加。 </returns>
        public bool Rule_OnRecoverAddCompany(CompanyInfoEntity etCompanyInfo)
        {
            // Returning true keeps every recovered company record.
            return true;
        }

        /// <summary>
        /// 当继续的时候调用该函数
        /// </summary>
        public void Rule_Contiune()
        {
            
        }

        /// <summary>
        /// 当测试规则的时候调用的函数
        /// </summary>
        public void Rule_Test()
        {
           
        }

        public void Rule_GetTaskUrlArray(SearchPlanEntity etSearchPlan)
        {
            HtmlNode theWebHtmlNode = this.Main_GetWebFileToHtmlNode(etSearchPlan.sSearchUrl, Encoding.GetEncoding("GB2312"));
            // The path picks the first link in the third row of each result table. SelectNodes
            // returns null rather than an empty collection when nothing matches, which this check
            // handles.
            HtmlNodeCollection urlHtmlNode = theWebHtmlNode.SelectNodes("/html/body/div[4]/div[5]/div/div[1]/table/tr/td[2]/table/tr[3]/td/a[1]");
            if (urlHtmlNode == null)
            {
                return;
            }
            for (int i = 0; i < urlHtmlNode.Count; i++)
            {
                HtmlNode node = urlHtmlNode[i];
                // The href is relative, so it is joined to the site's fixed directory prefix.
                string url = "http://www.mumen.com.cn/mumen/" + node.Attributes["href"].Value;
                etSearchPlan.lstCompanyUrl.Add(url);
            }
        }

        public void Rule_GetSearchUrlArray(SearchInfoEntity etSearchInfo)
        {
            string sKeyWord = etSearchInfo.etPlanBase.etKeyWord.sKeyWord;
           
            // A null or blank keyword adds no search URLs.
            if (null == sKeyWord||sKeyWord.Trim()=="")
            {
                return;
            }
            sKeyWord = sKeyWord.Trim();
            // The keyword is encoded once and reused in the probe request and in every page URL,
            // so all of them match.
            string encodekeyword = this.Main_UrlEncoding(sKeyWord, Encoding.GetEncoding("GB2312"));
            HtmlNode thewebhtmlnode = this.Main_GetWebFileToHtmlNode("http://www.mumen.com.cn/mumen/so.php?searchword=" + encodekeyword, Encoding.GetEncoding("GB2312"));
            // This pager element's text holds the page count that the step below parses.
            string page = this.Main_GetElementDataToString(thewebhtmlnode, "/html/body/div[4]/div[5]/div/div[2]/div/a[2]");
               // The pager text holds the total page count after the first "/": "1/12" gives i1 =
               // 2 and a count of 12. With no "/", i1 is 0 and the whole text is parsed. Text that
               // is empty means one page; other text that is not a number makes Convert.ToInt32 throw.
               int i1=page.IndexOf("/")+1;
            int count = page == "" ? 1 : Convert.ToInt32(page.Substring(i1, page.Length - i1));
            // Page numbers start at 1, so a count of 3 adds page=1, page=2 and page=3.
            for (int i = 0; i < count; i++)
            {
                etSearchInfo.lstSearchUrl.Add("http://www.mumen.com.cn/mumen/so.php?searchword=" + encodekeyword+"&page="+(i+1)+"");
            }
        }

        public void Rule_GetCompanyInfoEntity(CompanyInfoEntity etCompanyInfo)
        {
            // For a URL ending "?id=42" this takes "42". With no "=", LastIndexOf gives -1, so the
            // whole URL is taken.
            string iid = etCompanyInfo.sCompanyUrl.Substring(etCompanyInfo.sCompanyUrl.LastIndexOf("=")+1);
            HtmlNode welcome = this.Main_GetWebFileToHtmlNode("http://www.mumen.com.cn/mumen/about.php?id=" + iid, Encoding.GetEncoding("GB2312"));
            HtmlNode contact = this.Main_GetWebFileToHtmlNode("http://www.mumen.com.cn/mumen/contact.php?id=" + iid, Encoding.GetEncoding("GB2312"));
            // The name comes from the about page. Every other field is read by row and column from
            // the contact page's table.
            etCompanyInfo.sCompanyName = this.Main_GetElementTextToString(welcome, "//div[@class='show']/div[@class='inner-show']/span");
            // Removing "nbsp;" strips any text left from non-breaking space entities in each cell.
            etCompanyInfo.sLinkMan = this.Main_GetElementDataToString(contact, "//div[@class='l_h']/p//tr[3]/td[2]").Replace("nbsp;", "");
            // The QQ number is read from the link in row 5 through its own helper instead of plain
            // cell text.
            etCompanyInfo.sQQ = this.Main_GetSimpleQQ(contact, "//div[@class='l_h']/p//tr[5]/td[2]/a").Replace("nbsp;", "");
            etCompanyInfo.sTel = this.Main_GetElementDataToString(contact, "//div[@class='l_h']/p//tr[4]/td[2]").Replace("nbsp;", "");
            etCompanyInfo.sMobile = this.Main_GetElementDataToString(contact, "//div[@class='l_h']/p//tr[3]/td[4]").Replace("nbsp;", "");
            etCompanyInfo.sFax = this.Main_GetElementDataToString(contact, "//div[@class='l_h']/p//tr[4]/td[4]").Replace("nbsp;", "");
            etCompanyInfo.sEmail = this.Main_GetElementDataToString(contact, "//div[@class='l_h']/p//tr[6]/td[4]").Replace("nbsp;", "");
            etCompanyInfo.sZipCode = this.Main_GetElementDataToString(contact, "//div[@class='l_h']/p//tr[7]/td[4]").Replace("nbsp;", "");
            etCompanyInfo.sWebSite = this.Main_GetElementDataToString(contact, "//div[@class='l_h']/p//tr[6]/td[2]").Replace("nbsp;", "");
            etCompanyInfo.sAddress = this.Main_GetElementDataToString(contact, "//div[@class='l_h']/p//tr[7]/td[2]").Replace("nbsp;", "");
            etCompanyInfo.sProduct = this.Main_GetElementDataToString(contact, "//div[@class='l_h']/p//tr[1]/td[4]").Replace("nbsp;", "");
        }
    }
}
