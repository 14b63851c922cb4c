/*
 * Scrapes company listings from one website, as a rule object whose interface methods are called
 * with entity objects that it fills in. Rule_GetSearchUrlArray turns a keyword into a list of
 * search-result page URLs. Rule_GetTaskUrlArray collects company links from one search page.
 * Rule_GetCompanyInfoEntity reads a company's name and contact details from two of its pages. All
 * page fetching and XPath reading goes through the inherited Main_ helpers, always decoding pages
 * as UTF-8. Of the lifecycle hooks, only the install hook does anything, and it sets a single
 * estimate.
 */
namespace Rule
{
    /*
     * 工作
     */
    public class CollectionWork : CollectionInterFace.InterFace.Kernel.V1.MainKernel_V1, CollectionInterFace.InterFace.V1.RuleInterFace_V1
    {
        //转调基础构造函数
        public CollectionWork(CollectionInterFace.InterFace.V1.MainInterFace_V1 theMainObject) : base(theMainObject)
        {
        }

        /// <summary>
        /// 系统安装时执行的方法
        /// </summary>
        public void Rule_Install(CollectionInterFace.Entity.V1.InitEntity etInit)
        {
            // The rule fixes this estimate at 20 when it is installed, rather than measuring it
            // from a page.
            etInit.etRuleOtherInfo.iEstimate_PageDataCount = 20;
        }

        /// <summary>
        /// 系统启动时执行的方法
        /// </summary>
        public void Rule_Init()
        {

        }

        /// <summary>
        /// 系统继续执行时的方法
        /// </summary>
        public void Rule_Contiune()
        {

        }

        /// <summary>
        /// 系统恢复添加任务时的规则
        /// 当系统运行时，读取的人脉脸谱中已经存在的任务条目
        /// 比如网站是ﬂash、或动态生成等原因
        /// 无法查看到完整的任务条目信息
        /// 因此，系统在继续执行时，仍需写入数据库
        /// ****该方法返回true时将只更新采集进度****
        /// 不做它用
        /// </summary>
        public bool Rule_OnRecoverAddCompany(CollectionInterFace.Entity.V1.CompanyInfoEntity etCompanyInfo)
        {
            // The answer is true for every entity, and the entity's contents are never looked at.
            return true;
        }

        /// <summary>
        /// 系统测试用规则
        /// </summary>
        public void Rule_Test()
        {

        }

        /// <summary>
        /// 获取任务Url的方法
        /// 可以为系统添加任务条目
        /// </summary>
        /// <param name="etSearchPlan"></param>
        public void Rule_GetTaskUrlArray(CollectionInterFace.Entity.V1.SearchPlanEntity etSearchPlan)
        {
            HtmlAgilityPack.HtmlNode theHtml = Main_GetWebFileToHtmlNode(etSearchPlan.sSearchUrl, System.Text.Encoding.UTF8);
            HtmlAgilityPack.HtmlNodeCollection HtmlNodes = theHtml.SelectNodes("/html/body/div[@class='wrap']/div[@class='top-cont']//td[@class='cont-cy']/a");
            // A page without matching links adds nothing to the list, so the plan is left
            // unchanged.
            if (HtmlNodes == null)
            {
                return;
            }

            for (int i = 0; i < HtmlNodes.Count; i++)
            {
                HtmlAgilityPack.HtmlNode node = HtmlNodes[i];

                // The href is stored exactly as written in the page, so a relative link stays
                // relative. An anchor with no href attribute would raise an exception here and end
                // the loop early.
                string sCompanyUrl = node.Attributes["href"].Value.ToString();

                etSearchPlan.lstCompanyUrl.Add(sCompanyUrl);
            }
        }

        //搜索任务Url获取方法
        //可以控制任务搜索条件，初始值可以为任务模板或程序中的初始任务Url
        public void Rule_GetSearchUrlArray(CollectionInterFace.Entity.V1.SearchInfoEntity etSearchInfo)
        {
            string sKeyWord = etSearchInfo.etPlanBase.etKeyWord.sKeyWord;

            // A keyword that is null or only whitespace produces no search URLs at all.
            if (sKeyWord == null || sKeyWord.Trim() == "")
            {
                return;
            }

            string sKeyWordByUrlEncoding = Main_UrlEncoding(sKeyWord.Trim(), System.Text.Encoding.UTF8);
            // Only the first result page is fetched here, and only to read the total page count
            // shown in its pager.
            HtmlAgilityPack.HtmlNode theHtml = Main_GetWebFileToHtmlNode("http://www.cnjxsb.com.cn/search/all?type=3&q=" + sKeyWordByUrlEncoding, System.Text.Encoding.UTF8);

            string sPageCountStr = Main_GetElementDataToString(theHtml, "/html/body/div[3]/div[3]/div[1]/div[21]/div/div/div/span[@class='page_txt']/div[@class='digg']/text()[1]");

            // The page count is cut out of the pager text, using "/" and "页" as the markers around
            // it.
            string sPageCountStrCut = Main_CutText(sPageCountStr, "/", "页");

            // If the cut text is null the count becomes 0 and no URLs are added. Any other text
            // that isn't a number throws an exception.
            int iPageCount = System.Convert.ToInt32(sPageCountStrCut);

            for (int i = 0; i < iPageCount; i++)
            {
                // Page numbers in the URL start at 1: with 3 pages the URLs use 1, 2 and 3.
                etSearchInfo.lstSearchUrl.Add("http://www.cnjxsb.com.cn/search/all/" + (i + 1).ToString() + ".html?search_type=3&q=" + sKeyWordByUrlEncoding);
            }
        }

        /// <summary>
        /// 这是一个已经实现基本功能的采集任务条目获取方法
        /// </summary>
        /// <param name="etCompanyInfo"></param>
        public void Rule_GetCompanyInfoEntity(CollectionInterFace.Entity.V1.CompanyInfoEntity etCompanyInfo)
        {
            HtmlAgilityPack.HtmlNode theHtmlNodeInfo = Main_GetWebFileToHtmlNode(etCompanyInfo.sCompanyUrl, System.Text.Encoding.UTF8);
            HtmlAgilityPack.HtmlNode theHtmlNodeContact = Main_GetWebFileToHtmlNode(etCompanyInfo.sCompanyUrl + "/home/user.html", System.Text.Encoding.UTF8);

            //名称
            etCompanyInfo.sCompanyName = Main_GetElementTextToString(theHtmlNodeInfo, "//div[@class='logo-text']/p/font");

            //联系方式
            etCompanyInfo.sAddress = Main_GetElementDataToString(theHtmlNodeContact, "//div[@class='main-top']/div[@class='title']/ul[@style='background:#FFFFFF;']//tr[2]/td[2]");
            // Each contact field is read by its row position alone, tr[2] through tr[8], in the
            // fixed order address, tel, mobile, link man, fax, web site, email. If the site
            // inserts a row, every later field shifts onto the wrong value.
            etCompanyInfo.sTel = Main_GetElementDataToString(theHtmlNodeContact, "//div[@class='main-top']/div[@class='title']/ul[@style='background:#FFFFFF;']//tr[3]/td[2]");
            etCompanyInfo.sMobile = Main_GetElementDataToString(theHtmlNodeContact, "//div[@class='main-top']/div[@class='title']/ul[@style='background:#FFFFFF;']//tr[4]/td[2]");
            etCompanyInfo.sLinkMan = Main_GetElementDataToString(theHtmlNodeContact, "//div[@class='main-top']/div[@class='title']/ul[@style='background:#FFFFFF;']//tr[5]/td[2]");
            etCompanyInfo.sFax = Main_GetElementDataToString(theHtmlNodeContact, "//div[@class='main-top']/div[@class='title']/ul[@style='background:#FFFFFF;']//tr[6]/td[2]");
            etCompanyInfo.sWebSite = Main_GetElementDataToString(theHtmlNodeContact, "//div[@class='main-top']/div[@class='title']/ul[@style='background:#FFFFFF;']//tr[7]/td[2]");
            etCompanyInfo.sEmail = Main_GetElementDataToString(theHtmlNodeContact, "//div[@class='main-top']/div[@class='title']/ul[@style='background:#FFFFFF;']//tr[8]/td[2]");
        }
    }
}
