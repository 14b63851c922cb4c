/*
 * Implements a scraping rule that a host kernel drives through the Rule_ entry points: it sets
 * collection settings, builds search-result page URLs for a keyword, pulls company links from each
 * result page, and fills a company entity from that company's pages. Each step writes into the
 * entity it is handed: page URLs go into lstSearchUrl, company links into lstCompanyUrl, and
 * contact fields into the company entity. All fetching, XPath extraction and logging go through
 * inherited Main_ helpers, with UTF-8 used throughout. Company pages come in two layouts, told
 * apart by the first link tag in the head, and each layout has its own extraction path.
 */
using System;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using HtmlAgilityPack;

using CollectionInterFace.InterFace.V1;
using CollectionInterFace.Entity.V1;
using CollectionInterFace.InterFace.Kernel.V1;

namespace Rule
{
    /// <summary>
    /// Inherits the fetching, parsing and logging helpers from MainKernel_V1 and exposes the
    /// RuleInterFace_V1 entry points to the host.
    /// </summary>
    public class CollectionWork:MainKernel_V1, RuleInterFace_V1
    {
        public CollectionWork(MainInterFace_V1 theMainObject)
            : base(theMainObject)
        {

        }
        /// <summary>
        /// 规则安装事件
        /// </summary>
        /// <param name="etInit">设置每页估计收集到的公司信息数量和采集线程数量</param>
        public void Rule_Install(InitEntity etInit)
        {
            // Sets an estimate of 10 companies per result page and caps collection at 4 worker
            // threads; both values are written into the passed-in entity rather than returned.
            etInit.etRuleOtherInfo.iEstimate_PageDataCount = 10;
            etInit.etRuleAdvancedEntity.IMaxCollectionWorkThreadCount =4;
        }
        /// <summary>
        /// 规则从新编译后，初始化调用
        /// </summary>
        public void Rule_Init()
        {

        }

        /// <summary>
        /// 继续采集函数，当规则开发误操作或其他原因导致正在收集资料被中断，这个函数可进行任务继续
        /// </summary>
        public void Rule_Contiune()
        {

        }

        /// <summary>
        /// 恢复加入某一行数据到公司表里的选择功能，返回真则加入表内，否则就不加入
        /// </summary>
        public bool Rule_OnRecoverAddCompany(CollectionInterFace.Entity.V1.CompanyInfoEntity etCompanyInfo)
        {
            // Accepts every recovered row unconditionally, so no company is filtered out on
            // recovery.
            return true;
        
        }

        /// <summary>
        /// 提供的测试按钮，测试用
        /// </summary>
        public void Rule_Test()
        {
            string aa = Main_HttpGetText("http://blog.example/article/details/11131539", System.Text.Encoding.UTF8);
            this.Main_PrintLog("测试功能");
        }
        /// <summary>
        /// 获得搜索的URL集合，任务列表
        /// </summary>
        /// <param name="sSearchUrl">传入搜索的URL信息</param>
        public void Rule_GetTaskUrlArray(CollectionInterFace.Entity.V1.SearchPlanEntity sSearchUrl)
        {
            // Result items are found by an absolute XPath, so any change in the page nesting makes
            // SelectNodes return null and nothing is added.
            HtmlNode etHTML = Main_GetWebFileToHtmlNode(sSearchUrl.sSearchUrl, System.Text.Encoding.UTF8);
            HtmlNodeCollection etElements = etHTML.SelectNodes("/html/body/div[1]/div[3]/div[3]/div[3]/ul/li");
            // The null check in the loop condition ends the loop at once on a page with no matches
            // instead of throwing.
            for (int i = 0; etElements != null && i < etElements.Count; i++)
            {
                var etElement = etElements[i];
                HtmlNode etURLHtml = etElement.SelectSingleNode("div[1]/a");
                // Each href is appended to the site root, so a relative href such as
                // "company/1/index.html" becomes a full address before it is added to
                // lstCompanyUrl.
                string sURL = "http://www.ca800.com/" + etURLHtml.Attributes["href"].Value;
                sSearchUrl.lstCompanyUrl.Add(sURL);

            }
        }

        /// <summary>
        /// 加入搜索的URL地址，一般形式为Http://www.baidu.com?key=KeyWord&page=PageID
        /// </summary>
        /// <param name="etSearchInfo">搜索信息，包含搜索的关键词和打开的页面链接</param>
        public void Rule_GetSearchUrlArray(CollectionInterFace.Entity.V1.SearchInfoEntity etSearchInfo)
        {
            // Records UTF-8 as the rule's page encoding on the plan before any page is fetched.
            etSearchInfo.etPlanBase.etRuleFile.etRuleOther.encoding = System.Text.Encoding.UTF8;
            // The keyword is URL-encoded and sent as the wd query parameter, and type=Company
            // limits the search to company results.
            string sKeyWord_Post = "wd=" + Main_UrlEncoding(etSearchInfo.etPlanBase.etKeyWord.sKeyWord);
            HtmlNode etHTML = Main_GetWebFileToHtmlNode("http://www.ca800.com/search/list.aspx?" + sKeyWord_Post + "&type=Company", System.Text.Encoding.UTF8);
            // The pager span holds the total page count; an empty result means no pager was found,
            // so no search URLs are added.
            string sMaxPageCount = Main_GetElementDataToString(etHTML, "//div[@class='pro_list_page']/span");
            if (sMaxPageCount == "")
            {
                return;
            } 
            int PageID = Convert.ToInt32(sMaxPageCount);
            // Page numbers are 1-based: for a count of 3 the loop adds p=1, p=2 and p=3.
            for (int i = 0; i < PageID; i++)
            {
                etSearchInfo.lstSearchUrl.Add("http://www.ca800.com/search/list.aspx?" + sKeyWord_Post + "&type=Company&p=" + (i + 1));
            }
        }

        /// <summary>
        /// 收集每个公司的联系方式
        /// </summary>
        /// <param name="etCompanyInfo">公司类，传入公司类的方式，在规则中收集完善信息</param>
        public void Rule_GetCompanyInfoEntity(CollectionInterFace.Entity.V1.CompanyInfoEntity etCompanyInfo)
        {
            // A UrlEntity is built so the same entity can later be pointed at other pages of the
            // company through SUrl.
            UrlEntity etUrl = Main_GetDefaultUrlEntity(etCompanyInfo.sCompanyUrl, System.Text.Encoding.UTF8);
            HtmlNode etHTML = Main_GetWebFileToHtmlNode(etUrl);
            // An empty document is treated as a failed fetch and leaves the entity unchanged.
            if(etHTML.InnerHtml=="")
                return;
            // A page carrying the site's home page title means the company URL was redirected to
            // the home page, so collection stops here.
            if (etHTML.SelectSingleNode("/html/head/title").InnerText.Trim() == "中国自动化网-工业互联与数字智造的产业互联网服务平台")
            {
                this.Main_PrintLog("页面被重定向到主页，放弃");
                return;
            }
            // The company name is taken from the content attribute of the second meta tag in the
            // head.
            etCompanyInfo.sCompanyName = etHTML.SelectSingleNode("/html/head/meta[2]").Attributes["content"].Value;
            this.Main_PrintLog("成功获得文件头信息: " + etCompanyInfo.sCompanyUrl);
            // The href of the first head link tag chooses the layout: when IndexOf finds "portal"
            // past position zero, contacts come from a separate contact page; otherwise they come
            // from the detail block on this page.
            string sFileType = Main_GetElementDataToString(etHTML, "/html/head/link[1]", "href");
            if (sFileType.IndexOf("portal") > 0)
            {
                // Swapping index.html for contact.html reaches the contact page, e.g.
                // ".../index.html" becomes ".../contact.html".
                etUrl.SUrl = etCompanyInfo.sCompanyUrl.Replace("index.html", "contact.html");
                HtmlNode etHTML2 = Main_GetWebFileToHtmlNode(etUrl);
                if (etHTML2.InnerHtml == "")
                    return;
                string sLinkMan = Main_GetElementDataToString(etHTML2, "//div[@class='contact fl']/ul/li[1]");
                // The first contact item holds all lines joined by <br>; a case-insensitive split
                // gives one "label：value" string per line.
                string[] arrLinkMan = System.Text.RegularExpressions.Regex.Split(sLinkMan, "<br>", RegexOptions.IgnoreCase);
                this.Main_PrintLog("文件类型A:" + etCompanyInfo.sCompanyUrl);
                // Each field takes the first line containing its label and strips that label; when
                // no line has the label, the ?? fallback gives an empty string.
                etCompanyInfo.sLinkMan = (arrLinkMan.Where<string>(g => { return g.IndexOf("联系人：") >= 0; }).FirstOrDefault<string>() ?? "").Replace("联系人：", "");
                etCompanyInfo.sAddress = (arrLinkMan.Where<string>(g => { return g.IndexOf("地址：") >= 0; }).FirstOrDefault<string>() ?? "").Replace("地址：", "");
                etCompanyInfo.sZipCode = (arrLinkMan.Where<string>(g => { return g.IndexOf("邮编：") >= 0; }).FirstOrDefault<string>() ?? "").Replace("邮编：", "");
                etCompanyInfo.sTel = (arrLinkMan.Where<string>(g => { return g.IndexOf("电话：") >= 0; }).FirstOrDefault<string>() ?? "").Replace("电话：", "");
                etCompanyInfo.sMobile = (arrLinkMan.Where<string>(g => { return g.IndexOf("手机：") >= 0; }).FirstOrDefault<string>() ?? "").Replace("手机：", "");
                etCompanyInfo.sFax = (arrLinkMan.Where<string>(g => { return g.IndexOf("传真：") >= 0; }).FirstOrDefault<string>() ?? "").Replace("传真：", "");
                etCompanyInfo.sWebSite = (arrLinkMan.Where<string>(g => { return g.IndexOf("网址：") >= 0; }).FirstOrDefault<string>() ?? "").Replace("网址：", "");
                etCompanyInfo.sEmail = (arrLinkMan.Where<string>(g => { return g.IndexOf("Email：") >= 0; }).FirstOrDefault<string>() ?? "").Replace("Email：", "");

            }
            else
            {
                this.Main_PrintLog("文件类型B:" + etCompanyInfo.sCompanyUrl);
                HtmlNode detial = etHTML.SelectSingleNode("//div[@class='contact']/div[@class='detail']");
                // The base-info link is appended to the site root and fetched as a second page,
                // later used for the company description.
                string sBaseInfoURL = "http://www.ca800.com/" + Main_GetElementDataToString(etHTML, "//div[@class='main-box']/div[@class='detail']/a", "href");
                etUrl.SUrl = sBaseInfoURL;
                HtmlNode etHTML2 = Main_GetWebFileToHtmlNode(sBaseInfoURL);
                //替换文字的回车
                string str = detial.InnerHtml.Replace("</span>", "").Replace("<br>", "<br />").Replace("<br />", "</span>");
                detial.InnerHtml = str;
                //获得电话
                #region 电话
                string sTel1 = Main_GetElementDataToString(detial, "//div[@class='contact']/div[@class='detail']/span[contains(text(),'电 话：')]").Replace("电话：", "");
                // Main_IsMobilePhone decides the target field: a mobile number goes to sMobile and
                // any other number to sTel, so only one of the two is set here.
                bool bIsMobile = Main_IsMobilePhone(sTel1);
                if (bIsMobile)
                {
                    etCompanyInfo.sMobile = sTel1;
                }
                else
                {
                    etCompanyInfo.sTel = sTel1;
                }

                #endregion
                //获得email
                #region email
                etCompanyInfo.sEmail = Main_GetElementDataToString(detial, "//div[@class='contact']/div[@class='detail']/span[contains(text(),'邮 箱：')]").Replace("邮箱：", "");
                #endregion
                //获得传真
                etCompanyInfo.sFax = Main_GetElementDataToString(detial, "//div[@class='contact']/div[@class='detail']/span[contains(text(),'传 真：')]").Replace("传真：", "");
                //获得地址等
                etCompanyInfo.sAddress = Main_GetElementDataToString(detial, "//div[@class='contact']/div[@class='detail']/span[contains(text(),'地 址：')]").Replace("地址：", "");
                // Each field is found by a span whose text contains the label with a space between
                // its characters, as in 邮 编：.
                etCompanyInfo.sZipCode = Main_GetElementDataToString(detial, "//div[@class='contact']/div[@class='detail']/span[contains(text(),'邮 编：')]").Replace("邮编：", "");
                //获得企业详情
                etCompanyInfo.sCompanyInfo = Main_GetElementDataToString(etHTML2, "//div[@class='main-box']/div[@class='detail']");
            }
            // This runs for both layouts and reads the first page, taking the text of the icoTc
            // anchor as sQQ.
            etCompanyInfo.sQQ =Main_GetElementDataToString(etHTML, "//a[@class='icoTc']");
        }
    }
}
