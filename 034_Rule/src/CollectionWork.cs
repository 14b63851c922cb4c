/*
 * Scrapes company records from one web directory for the collection kernel and decodes every
 * fetched page as GB2312. Rule_GetSearchUrlArray turns a search keyword into numbered list-page
 * URLs. Rule_GetTaskUrlArray reads the company links from one list page into the search plan.
 * Rule_GetCompanyInfoEntity takes one such link, loads that company's introduction and contact
 * pages, and fills the entity field by field from fixed XPath positions. Of the other hooks, only
 * Rule_Install and Rule_OnRecoverAddCompany do anything: one sets the page-size estimate and the
 * other answers true.
 */
using System;
using System.Text;
using CollectionInterFace.InterFace.Kernel.V1;
using CollectionInterFace.InterFace.V1;
using CollectionInterFace.Entity.V1;
using System.Web;

using HtmlAgilityPack;
namespace Rule
{
    //规则应用文件
    //简单的类直接写在这里，复杂的操作业务 另建立类，这样可以保证整洁
    public class CollectionWork : MainKernel_V1, RuleInterFace_V1
    {
        //1构造函数
        public CollectionWork(MainInterFace_V1 theMainObject)
            : base(theMainObject)
        { }
        #region //一、规则配置奠定阶段

        //2配置文件
        public void Rule_Install(InitEntity etInit)
        {
            //1下载页的页数大小 估计值  如果为0 就自动取值，提供给核心是为了衡量采集速度
            etInit.etRuleOtherInfo.iEstimate_PageDataCount = 15;
        }
        //3初始化属性及页面（规则级别）
        public void Rule_Init()
        {

        }

        //4继续采集（可选）（规则级别）
        public void Rule_Contiune()
        {

        }
        #endregion

        #region //二、任务分配阶段 （这个阶段还有一个自动调整Page_Size大小的作用）（任务组级别）
        //1恢复添加颗粒分析中添加公司信息前先经用户确认
        //false 为不用确认 true为要确认,默认显示后加入颗粒分析，可修改
        public bool Rule_OnRecoverAddCompany(CompanyInfoEntity etCompanyInfo)
        {

            // The answer is true for every company, whatever its fields hold.
            return true;
        }
        public void Rule_Test()
        {

        }
        //2获取起始URL 完成公司URL 任务分配数组


        public void Rule_GetTaskUrlArray(SearchPlanEntity etSearchPlan)
        {
            // The list page is fetched fresh on each call, and the links it yields are appended to
            // lstCompanyUrl, not swapped in for what is already there.
            HtmlNode html = this.Main_GetWebFileToHtmlNode(etSearchPlan.sSearchUrl, System.Text.Encoding.GetEncoding("GB2312"));
            // SelectNodes returns null, not an empty collection, when nothing matches, so the
            // loop below checks for null before reading Count.
            HtmlNodeCollection comanyNodes = html.SelectNodes("/html/body/div[6]/ul[@class='qyhylist']/li/div[@class='companytit']/a");
            for (int j = 0; comanyNodes != null && j < comanyNodes.Count; j++)
            {
                HtmlNode comanyNode = comanyNodes[j];
                // Each matched anchor must carry an href attribute, because its value is read
                // straight off the indexer. The link is stored exactly as written in the page.
                string link = comanyNode.Attributes["href"].Value;
                etSearchPlan.lstCompanyUrl.Add(link);
            }
        }

        //3获取分配起始URL数组
        public void Rule_GetSearchUrlArray(SearchInfoEntity etSearchInfo)
        {
            // The keyword is encoded with GB2312 so that the query string matches the encoding the
            // site's pages use.
            string keyWord = this.Main_UrlEncoding(etSearchInfo.etPlanBase.etKeyWord.sKeyWord, System.Text.Encoding.GetEncoding("GB2312"));
            HtmlNode html = this.Main_GetWebFileToHtmlNode("http://company.stone365.com/list-pa1.html?keyword=" + keyWord, System.Text.Encoding.GetEncoding("GB2312"));
            // The number in this element is used below as the count of list pages to queue.
            string companyNumber = this.Main_GetElementDataToString(html, "//span[@class='red_red']/strong");
            // Convert.ToInt32 throws a FormatException if the element's text is not a plain
            // integer.
            int pageNumber = Convert.ToInt32(companyNumber);
            // For example, a count of 3 queues list-pa1, list-pa2 and list-pa3, all carrying the
            // same encoded keyword. A count of 0 queues nothing.
            for (int i = 0; i < pageNumber; i++)
            {
                etSearchInfo.lstSearchUrl.Add("http://company.stone365.com/list-pa" + (i + 1) + ".html?keyword=" + keyWord);
            }
        }
        #endregion

        #region //三、下载分析阶段
        //1获取一个公司的信息
        public void Rule_GetCompanyInfoEntity(CompanyInfoEntity etCompanyInfo)
        {
            string url = etCompanyInfo.sCompanyUrl.Substring(etCompanyInfo.sCompanyUrl.LastIndexOf("=") + 1);
            //公司介绍首页
            HtmlNode html = this.Main_GetWebFileToHtmlNode(url+"/introduction.html", System.Text.Encoding.GetEncoding("GB2312"));
            //公司联系页
            HtmlNode Contagorhtml = this.Main_GetWebFileToHtmlNode(url+"/contact.html", System.Text.Encoding.GetEncoding("GB2312"));
            // The company name is read from the page's breadcrumb, the second link in the position
            // box of the introduction page.
            etCompanyInfo.sCompanyName = this.Main_GetElementTextToString(html, "//div[@class='position-box']/div[@class='pos-info']/p/a[2]");
            //联系人
            etCompanyInfo.sLinkMan = this.Main_GetElementDataToString(Contagorhtml, "//div[5]/div[1]/div[@class='contactall clearfix']/ul[@class='contact_info']/li[2]");
            //电话
            etCompanyInfo.sTel = this.Main_GetElementDataToString(Contagorhtml, "//div[5]/div[1]/div[@class='contactall clearfix']/ul[@class='contact_info']/li[3]");
            //手机
            etCompanyInfo.sMobile = this.Main_GetElementDataToString(Contagorhtml, "//div[5]/div[1]/div[@class='contactall clearfix']/ul[@class='contact_info']/li[4]");
            //传真
            etCompanyInfo.sFax = this.Main_GetElementDataToString(Contagorhtml, "//div[5]/div[1]/div[@class='contactall clearfix']/ul[@class='contact_info']/li[5]");
            //邮箱
            etCompanyInfo.sEmail = this.Main_GetElementDataToString(Contagorhtml, "//div[5]/div[1]/div[@class='contactall clearfix']/ul[@class='contact_info']/li[6]");
            //网址
            etCompanyInfo.sWebSite = this.Main_GetElementDataToString(Contagorhtml, "//div[5]/div[1]/div[@class='contactall clearfix']/ul[@class='contact_info']/li[7]");
            //地址
            etCompanyInfo.sAddress = this.Main_GetElementDataToString(Contagorhtml, "//div[5]/div[1]/div[@class='contactall clearfix']/ul[@class='contact_info']/li[8]");
            //销售产品:
            etCompanyInfo.sProduct = Main_GetElementDataToString(html, "//div[@class='compintro_tab']//tr[@class='odd']/td[2]").Replace("<divclass=\"trline2\"></div>", "");
            // The company type comes from the fourth cell of the same odd row that supplies the
            // product list.
            etCompanyInfo.sCompanyType = Main_GetElementDataToString(html, "//div[@class='compintro_tab']//tr[@class='odd']/td[4]");
            etCompanyInfo.sBusiness = Main_GetElementDataToString(html, "//div[@class='main']/div[@class='compintro_tab']//tr[2]/td[2]");
            // Rows 2 and 3 of the profile table are addressed by position. The same literal
            // divider markup that is stripped from the product text is removed here too.
            etCompanyInfo.sCompanyCreateTime = Main_GetElementDataToString(html, "//div[@class='main']/div[@class='compintro_tab']//tr[3]/td[2]").Replace("<divclass=\"trline2\"></div>", "");
            etCompanyInfo.sStaffNumber = Main_GetElementDataToString(html, "//div[@class='main']/div[@class='compintro_tab']//tr[3]/td[4]");
        }
        #endregion
    }
}
