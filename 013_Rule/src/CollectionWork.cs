/*
 * Scrapes company records from a web directory in three stages driven by the host kernel.
 * Rule_GetSearchUrlArray builds keyword search page URLs and keeps those that list companies,
 * Rule_GetTaskUrlArray collects each company link from one search page, and
 * Rule_GetCompanyInfoEntity fetches a company's profile and contact pages to fill the entity.
 * Rule_Install sets the collection limits beforehand. All downloading and text extraction go
 * through inherited Main_ helpers, always decoding pages as UTF-8.
 */
using System;
using System.Linq;
using System.Text;
using HtmlAgilityPack;
using CollectionInterFace.InterFace.V1;
using CollectionInterFace.Entity.V1;
using CollectionInterFace.InterFace.Kernel.V1;

/// <summary>
/// 中国木业网规则类
/// </summary>
/// <!--
/// <UpdateLog>
/// 创建日志：2015-11-13
/// 修改日志：2015-11-13;
/// </UpdateLog>
/// -->
namespace Rule
{
    /// <summary>
    /// Every network fetch and XPath read below relies on the Main_ methods inherited from
    /// MainKernel_V1.
    /// </summary>
    public class CollectionWork : MainKernel_V1, RuleInterFace_V1
    {
        public CollectionWork(MainInterFace_V1 theMainObject)
            : base(theMainObject)
        {

        }

        /// <summary>
        /// 初始化系统变量设置类
        /// </summary>
        /// <param name="etInit">初始化参数</param>
        public void Rule_Install(InitEntity etInit)
        {
            //**输出用规则参数设置
            etInit.etRuleOtherInfo.iEstimate_PageDataCount = 10;//每页有多少条数据（用于计算采集量）

            //**采集用规则参数设置
            etInit.etRuleAdvancedEntity.IMaxCollectionWorkThreadCount = 5;//线程数
            etInit.etRuleAdvancedEntity.ISpeedLevel = 2;
            etInit.etRuleAdvancedEntity.IsDeleteScript = false;
        }

        /// <summary>
        /// 事件 - 添加记录到数据库成功之后
        /// </summary>
        /// <param name="etCompanyInfo">企业信息实体类</param>
        public bool Rule_OnRecoverAddCompany(CompanyInfoEntity etCompanyInfo)
        {          
            // No post-insert processing is done; returning true leaves the entity as it is.
            return true;
        }

        /// <summary>
        /// 初始化工作（只在启动的时候执行一次）
        /// </summary>
        public void Rule_Init()
        { 

        }

        /// <summary>
        /// 当采集完阶段数据之后调用 - 继续
        /// </summary>
        public void Rule_Contiune()
        {


        }


        /// <summary>
        /// 测试方法
        /// </summary>
        public void Rule_Test()
        {
        }

        /// <summary>
        /// 事件 - 采集列表网址的时候触发（一般在列表首页调用）
        /// </summary>
        /// <param name="etSearchPlan">搜索企业列表网址实体类</param>
        public void Rule_GetTaskUrlArray(SearchPlanEntity etSearchPlan)
        {
            HtmlNode hn = Main_GetWebFileToHtmlNode(etSearchPlan.sSearchUrl, Encoding.GetEncoding("UTF-8"));

            // HtmlAgilityPack returns null rather than an empty collection when nothing matches,
            // which is why the loop condition tests for null.
            HtmlNodeCollection hncCompanyUrl = hn.SelectNodes("//h2[@class='fl']/a");

            string sCompanyUrl;

            for (int i = 0; hncCompanyUrl != null && i < hncCompanyUrl.Count; i++)
            {
                HtmlNode hnCompanyUrl = hncCompanyUrl[i];

                sCompanyUrl = hnCompanyUrl.Attributes["href"].Value;

                // Relative links get the site root prepended, so "/x.html" becomes an absolute
                // URL; any href already containing "http" is kept unchanged.
                if (!sCompanyUrl.Contains("http")) sCompanyUrl = "http://www.wood365.cn" + sCompanyUrl;

                etSearchPlan.lstCompanyUrl.Add(sCompanyUrl);
            }
        }

        /// <summary>
        /// 获取搜索的url列表
        /// </summary>
        /// <param name="etSearchInfo">搜索信息实体类</param>
        public void Rule_GetSearchUrlArray(SearchInfoEntity etSearchInfo)
        {
            string sSearchUrl;

            // Page numbers run 1 to 30 (i + 1), so i = 0 requests corp_1.html.
            for (int i = 0; i < 30; i++)//因为只能获取30页数据，所以这里写死30
            {
                // The keyword is appended to the query string as it stands, with no URL encoding.
                sSearchUrl = "http://www.wood365.cn/Corp/corp_"+(i + 1)+".html?key=" + etSearchInfo.etPlanBase.etKeyWord.sKeyWord;

                HtmlNode hn = Main_GetWebFileToHtmlNode(sSearchUrl, Encoding.GetEncoding("UTF-8"));

                HtmlNodeCollection hncCompanyUrl = hn.SelectNodes("//h2[@class='fl']/a");

                // The first page without company links ends the whole method, so later pages are
                // never requested; each kept page is downloaded again later when its company links
                // are collected.
                if (hncCompanyUrl != null && hncCompanyUrl.Count > 0)
                    etSearchInfo.lstSearchUrl.Add(sSearchUrl);
                else
                    return;
            }           
        }

        /// <summary>
        /// 采集网页数据到CompanyInfoEntity实体类
        /// </summary>
        /// <param name="etCompanyInfo">企业信息实体类</param>
        public void Rule_GetCompanyInfoEntity(CompanyInfoEntity etCompanyInfo)
        {
            // Profile and contact URLs come from swapping the "Home" path token for both the vip
            // and free variants; if neither token occurs, both URLs equal the original company
            // URL.
            string sURL1 = etCompanyInfo.sCompanyUrl.Replace("vipHome", "vipProfile").Replace("freeHome", "freeProfile");
            string sURL2 = etCompanyInfo.sCompanyUrl.Replace("vipHome", "vipContact").Replace("freeHome", "freeContact");

            HtmlNode hn1 = Main_GetWebFileToHtmlNode(sURL1, Encoding.GetEncoding("UTF-8"));
            HtmlNode hn2 = Main_GetWebFileToHtmlNode(sURL2, Encoding.GetEncoding("UTF-8"));

            // Profile fields are located by label text inside the list item and read from its
            // span, so they do not depend on item order.
            etCompanyInfo.sCompanyType = Main_GetElementDataToString(hn1, "//div[@class='zhuda-fr about-fr fl']/ul/li[contains(text(),'企业性质')]/span");
            etCompanyInfo.sStaffNumber = Main_GetElementDataToString(hn1, "//div[@class='zhuda-fr about-fr fl']/ul/li[contains(text(),'员工人数')]/span");
            etCompanyInfo.sProduct = Main_GetElementDataToString(hn1, "//div[@class='zhuda-fr about-fr fl']/ul/li[contains(text(),'公司销售')]/span");
            etCompanyInfo.sLegal = Main_GetElementDataToString(hn1, "//div[@class='zhuda-fr about-fr fl']/ul/li[contains(text(),'国内法定代表人/负责人')]/span");
            etCompanyInfo.sCompanyCreateTime = Main_GetElementDataToString(hn1, "//div[@class='zhuda-fr about-fr fl']/ul/li[contains(text(),'成立时间')]/span");
            etCompanyInfo.sRegeditInfo = Main_GetElementDataToString(hn1, "//div[@class='zhuda-fr about-fr fl']/ul/li[contains(text(),'注册资金')]/span");
            etCompanyInfo.sCompanyInfo = Main_GetElementDataToString(hn1, "//div[@class='mt20']/p");

            // Contact fields are read by paragraph position (p[3] is skipped), so a change in
            // paragraph order on the page shifts values into the wrong fields; label prefixes are
            // removed afterwards with Replace.
            etCompanyInfo.sCompanyName = Main_GetElementDataToString(hn2, "//div[@id='Contact_list']/p[1]");
            etCompanyInfo.sAddress = Main_GetElementDataToString(hn2, "//div[@id='Contact_list']/p[2]").Replace("地址：", "");
            etCompanyInfo.sFax = Main_GetElementDataToString(hn2, "//div[@id='Contact_list']/p[4]").Replace("传真：", "");
            etCompanyInfo.sEmail = Main_GetElementDataToString(hn2, "//div[@id='Contact_list']/p[5]").Replace("电子邮箱：", "");
            etCompanyInfo.sWebSite = Main_GetElementDataToString(hn2, "//div[@id='Contact_list']/p[6]/a");

            // The contact person is cut from the raw HTML of the contact page between the label
            // text and the next comma.
            etCompanyInfo.sLinkMan = Main_CutText(hn2.InnerHtml, "联系人", ",");
            // Phone and mobile both come from the first clearfix list item, choosing the span
            // whose text holds the matching label.
            etCompanyInfo.sTel = Main_GetElementDataToString(hn2, "//li[@class='clearfix'][1]/span[contains(text(),'电话：')]").Replace("电话：", "");
            etCompanyInfo.sMobile = Main_GetElementDataToString(hn2, "//li[@class='clearfix'][1]/span[contains(text(),'手机：')]").Replace("手机：", "");            
        }      
    }
}
