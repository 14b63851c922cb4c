/*
 * Implements a scraping rule for a company search site by way of the base class's fetch, XPath and
 * text-cut helpers. Rule_GetSearchUrlArray reads the page count from the keyword's first results
 * page and adds one URL per page. Rule_GetTaskUrlArray collects company links from one results
 * page. Rule_GetCompanyInfoEntity fills a company entity from that company's profile page. Each
 * method writes only to the list or entity passed in, and the class keeps no state of its own
 * between calls.
 */
using System;
using System.Text;
using HtmlAgilityPack;
using System.Drawing.Design;
using CollectionInterFace.Entity.V1;
using CollectionInterFace.InterFace.Kernel.V1;
using CollectionInterFace.InterFace.V1;

namespace Rule
{
	/// <summary>
	/// 采集规则工作类
	/// </summary>
    public class CollectionWork:MainKernel_V1, RuleInterFace_V1 
	{
		#region 创建对象

		/// <summary>
		/// 创建对象
		/// </summary>
		/// <param name="theMainObject">主对象数据暴露接口</param>
        public CollectionWork(MainInterFace_V1 theMainObject):base(theMainObject)
        {

        }

		#endregion

		#region 规则引擎安装

		/// <summary>
		/// 规则引擎安装
		/// </summary>
		/// <param name="etInit">初始化实体</param>
		public void Rule_Install(InitEntity etInit)
        {
            //设置单个页面数据的预估值
            etInit.etRuleOtherInfo.iEstimate_PageDataCount = 20;
        }

		#endregion

        #region 设置采集规则

        /// <summary>
        /// 规则初始化
        /// </summary>
        public void Rule_Init()
        {
        }

        /// <summary>
        /// 获取采集任务URl数组
        /// </summary>
        /// <param name="etPlanEntity">采集方案实体</param>
        public void Rule_GetTaskUrlArray(SearchPlanEntity etPlanEntity)
        {
            //获取网页根节点
            HtmlNode nodeHtml = this.Main_GetWebFileToHtmlNode(etPlanEntity.sSearchUrl,Encoding.UTF8);

            // Selects the anchor inside each div of class sup-name, which holds the links to
            // company pages.
            HtmlNodeCollection nodeCollection = nodeHtml.SelectNodes("//div[@class='sup-name']/a");
            // HtmlAgilityPack's SelectNodes returns null rather than an empty collection when
            // nothing matches, so a page with no results adds nothing.
            if (nodeCollection == null)
            {
                return;
            }

            //遍历节点
            for (int i = 0; i < nodeCollection.Count; i++)
            {
                // The raw href is stored unchanged and in page order, with no check for
                // duplicates.
                etPlanEntity.lstCompanyUrl.Add(nodeCollection[i].Attributes["href"].Value);
            }
        }
       

        /// <summary>
        /// 获取当前搜索方案所有搜索链接数组
        /// </summary>
        /// <param name="etSearchInfo">当前搜索方案实体</param>
        public void Rule_GetSearchUrlArray(SearchInfoEntity etSearchInfo)
        {
            //获取网页根节点
            HtmlNode nodeHtml = Main_GetWebFileToHtmlNode("http://s.toocle.com/search/index.php?_d=company&_a=company_s_search&f=search&terms=" + etSearchInfo.etPlanBase.etKeyWord.sKeyWord +"&p=1",Encoding.UTF8);
            //获取页数
            string pageIndex = Main_GetElementDataToString(nodeHtml, "//div[@class='inc-page-jump']/text()[1]");            
            //判断搜索页数规则
            for (int i = Convert.ToInt32(Main_CutText(pageIndex+"__", "/", "__")), j = 1; i >= j; j++)
            {
                // The page total is cut from the pager text after the '/', with '__' appended as
                // an end marker; the pager text "1/12", for example, yields 12 and pages 1 to 12
                // are added. A total of 0 adds no URLs, while non-numeric text makes
                // Convert.ToInt32 throw. The keyword is inserted without URL encoding.
                etSearchInfo.lstSearchUrl.Add("http://s.toocle.com/search/index.php?_d=company&_a=company_s_search&f=search&terms=" + etSearchInfo.etPlanBase.etKeyWord.sKeyWord + "&p=" + j);
            }
        }

        /// <summary>
        /// 返回满足恢复规则公司信息
        /// </summary>
        /// <param name="etCompanyInfo">返回的公司信息实体</param>
        public bool Rule_OnRecoverAddCompany(CompanyInfoEntity etCompanyInfo)
        {
            // Every company is accepted, whatever its contents.
            return true;
        }

        /// <summary>
        /// 获取公司信息实体,查找节点只能够使用x-path方式
        /// </summary>
        /// <param name="etCompanyInfo">公司信息实体</param>
        public void Rule_GetCompanyInfoEntity(CompanyInfoEntity etCompanyInfo)
        {
            //获取网页根节点
            HtmlNode nodeHtml = this.Main_GetWebFileToHtmlNode(etCompanyInfo.sCompanyUrl+"company.html", Encoding.UTF8);

            //获取公司信息
            etCompanyInfo.sCompanyName= this.Main_GetElementDataToString(nodeHtml, "//div[@class='flo_d cle']/ul/li[contains(text(),'公司名称')]/following-sibling::li[1]/span");
            // The profile page is the stored company URL with "company.html" appended, so that URL
            // must already end in a path separator.
            etCompanyInfo.sCompanyInfo = this.Main_GetElementDataToString(nodeHtml, "//div[@class='gsjj3']/p");
            // The label test matches any item whose text contains this single character, and the
            // value is read from the item that follows it.
            etCompanyInfo.sLinkMan = this.Main_GetElementDataToString(nodeHtml, "//div[@class='flo_d cle']/ul/li[contains(text(),'系')]/following-sibling::li[1]");
            etCompanyInfo.sTel = this.Main_GetElementDataToString(nodeHtml, "//div[@class='flo_d cle']/ul/li[contains(text(),'电话')]/following-sibling::li[1]");
            // Like the contact lookup, this single-character test can match other labels, so the
            // value read depends on the order of labels on the page.
            etCompanyInfo.sMobile = this.Main_GetElementDataToString(nodeHtml, "//div[@class='flo_d cle']/ul/li[contains(text(),'机')]/following-sibling::li[1]");
            // The fax field is looked up by the label text shown here.
            etCompanyInfo.sFax = this.Main_GetElementDataToString(nodeHtml, "//div[@class='flo_d cle']/ul/li[contains(text(),'联系传真')]/following-sibling::li[1]");
            etCompanyInfo.sEmail = this.Main_GetElementDataToString(nodeHtml, "//div[@class='flo_d cle']/ul/li[contains(text(),'电子邮件')]/following-sibling::li[1]");
            // The single-character match can hit any label containing it.
            etCompanyInfo.sWebSite = this.Main_GetElementDataToString(nodeHtml, "//div[@class='flo_d cle']/ul/li[contains(text(),'网')]/following-sibling::li[1]");
            etCompanyInfo.sAddress = this.Main_GetElementDataToString(nodeHtml, "//div[@class='flo_d cle']/ul/li[contains(text(),'联系地址')]/following-sibling::li[1]");
            // A label missing from the page simply leaves whatever Main_GetElementDataToString
            // returns for no match.
            etCompanyInfo.sZipCode = this.Main_GetElementDataToString(nodeHtml, "//div[@class='flo_d cle']/ul/li[contains(text(),'邮政编码')]/following-sibling::li[1]");
        }
               
        /// <summary>
        /// 规则外挂运行接口使用该方式测试规则逻辑性
        /// </summary>
        public void Rule_Test()
        {
            //获取网页根节点
            HtmlNode nodeHtml = Main_GetWebFileToHtmlNode("http://s.toocle.com/search/index.php?_d=company&_a=company_s_search&f=search&terms=%e6%89%8b%e6%9c%ba",Encoding.UTF8);

            //外挂接口调用Main_PrintLog方法将信息输出到调用界面上反馈
            Main_PrintLog("测试功能");
        }

        /// <summary>
        /// 规则引擎继续
        /// </summary>
        public void Rule_Contiune()
        {
        }

        #endregion
    }
}
