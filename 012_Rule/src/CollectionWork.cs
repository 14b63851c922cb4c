/*
 * Scrapes company records from a GB2312-encoded search site for the host framework.
 * Rule_GetSearchUrlArray reads the result count for a keyword and adds one URL per result page to
 * lstSearchUrl. Rule_GetTaskUrlArray reads one search page and adds each company link to
 * lstCompanyUrl. Rule_GetCompanyInfoEntity fetches a profile page and a contact page for one
 * company URL and copies labelled cells into the entity. All downloading, encoding and XPath text
 * extraction go through inherited Main_ helpers, and the rule keeps no state of its own between
 * calls.
 */
using System;
using System.Text;
using HtmlAgilityPack;

using CollectionInterFace.Entity.V1;
using CollectionInterFace.InterFace.V1;
using CollectionInterFace.InterFace.Kernel.V1;

namespace Rule
{
    /// <summary>
    /// Implements the rule hooks for the kernel base, which supplies the Main_ fetch and parse
    /// helpers used throughout.
    /// </summary>
    public class CollectionWork :MainKernel_V1, RuleInterFace_V1
    {
        /// <summary>
        /// Hands the main object to the base, so the Main_ helpers are available from construction
        /// on.
        /// </summary>
        public CollectionWork(MainInterFace_V1 theMainObject)
            : base(theMainObject)
        {
        }

        #region 初始化


         #region 规则的功能函数
         /// <summary>
         /// Writes fixed tuning values into the init entity: an estimate of 10 rows per page, at
         /// most 2 collection threads and speed level 2.
         /// </summary>
         public void Rule_Install(InitEntity etInit)
        {
           
            etInit.etRuleOtherInfo.iEstimate_PageDataCount = 10;//搜索任务平均每页数据量。不能大于搜索没页的数据量

            etInit.etRuleAdvancedEntity.IMaxCollectionWorkThreadCount = 2;
            etInit.etRuleAdvancedEntity.ISpeedLevel = 2;
        }
        #endregion

        #region 规则动态功能扩充

        /// <summary>
        /// Empty hook.
        /// </summary>
        public void Rule_Init()
        {
        }
        /// <summary>
        /// Empty hook.
        /// </summary>
        public void Rule_Contiune()
        {
        }

        /// <summary>
        /// Returns true for every company without reading the entity.
        /// </summary>
        public bool Rule_OnRecoverAddCompany(CompanyInfoEntity etCompanyInfo)
        {
            return true;
        }
       

         /// <summary>
         /// Empty hook.
         /// </summary>
         public void Rule_Test()
        {
          
        }
       
       
        #endregion

        #endregion
        #region 获取采集任务数组

        /// <summary>
        /// Fills the plan's company list from the search page at sSearchUrl, one entry per link
        /// inside a td with class 'f'.
        /// </summary>
        public void Rule_GetTaskUrlArray(SearchPlanEntity etSearchPlan)
        {
            HtmlNode menuNode = this.Main_GetWebFileToHtmlNode(etSearchPlan.sSearchUrl, Encoding.GetEncoding("GB2312"));
            // SelectNodes returns null when no result cell matches, which the loop condition
            // turns into an empty list.
            HtmlNodeCollection companyLinkNodeArray = menuNode.SelectNodes("//td[@class='f']/a");
            for (int i = 0; companyLinkNodeArray != null && i < companyLinkNodeArray.Count; i++)
            {
                HtmlNode companyLinkNode = companyLinkNodeArray[i];//节点对象
                // The href value is added exactly as written on the page and is not resolved
                // against the search URL.
                string companyUrl = companyLinkNode.Attributes["href"].Value;

                etSearchPlan.lstCompanyUrl.Add(companyUrl);

            }
        
        }
        #endregion

        #region 获取搜索链接

        public void Rule_GetSearchUrlArray(SearchInfoEntity etSearchInfo)
        {

            // The keyword is URL-encoded as GB2312, the same encoding used to decode the response.
            HtmlNode typeNode = this.Main_GetWebFileToHtmlNode("http://search.c-bm.com/company.asp?keyword=" + this.Main_UrlEncoding(etSearchInfo.etPlanBase.etKeyWord.sKeyWord, Encoding.GetEncoding("GB2312")), Encoding.GetEncoding("GB2312"));

            //获取记录总数量
            string sCount = this.Main_CutText(this.Main_GetElementTextToString(typeNode, "//td[@align='right']"), "找到相关信息", "篇");

            // Page count is the result count divided by 10, rounded up; for example a count of 25
            // gives 2.5, which becomes 3 pages.
            int iPage = Convert.ToInt32(Math.Ceiling(Convert.ToDouble(sCount) / 10));
            // Pages are numbered from 1, so a count of 25 adds page 1, 2 and 3 URLs.
            for (int i = 1; i <= iPage; i++)
            {
                // Each URL repeats the encoded keyword and passes TotalRs as the count minus one,
                // so 25 results give TotalRs=24.
                etSearchInfo.lstSearchUrl.Add("http://search.c-bm.com/company.asp?page=" + i + "&keyword=" + this.Main_UrlEncoding(etSearchInfo.etPlanBase.etKeyWord.sKeyWord, Encoding.GetEncoding("GB2312")) + "&TotalRs=" + (Convert.ToInt32(sCount) - 1));//加入下载列队中
            }
        }
        #endregion

        #region 获取公司实体信息
        /// <summary>
        /// Needs sCompanyUrl to be set already. Every other field it writes is derived from that
        /// URL and the two pages built from it.
        /// </summary>
        public void Rule_GetCompanyInfoEntity(CompanyInfoEntity etCompanyInfo)
        {
            string sMemberid = this.Main_CutText(etCompanyInfo.sCompanyUrl, "http://", ".");
            // This page holds the profile fields and the product and industry lists.
            HtmlNode ZSNode = this.Main_GetWebFileToHtmlNode(etCompanyInfo.sCompanyUrl + "/qiyezs/company.asp?memberid=" + sMemberid, Encoding.GetEncoding("GB2312"));
            // This page holds the name and contact fields, read from the tdbg2 table.
            HtmlNode LXNode = this.Main_GetWebFileToHtmlNode(etCompanyInfo.sCompanyUrl + "/qiyezs/lxwm.asp?MemberId=" + sMemberid, Encoding.GetEncoding("GB2312"));
            //主营产品或服务
            string sProductList = "";
            // Collects the links that follow the bold label in the same cell, one per product.
            HtmlNodeCollection SubNodeArray = ZSNode.SelectNodes("//tr[@valign='top']/td/strong[contains(text(),'主营产品或服务')]/following-sibling::a");
            for (int i = 0; SubNodeArray != null && i < SubNodeArray.Count; i++)
            {
                // Each name is followed by a comma, so links "A" and "B" give "A,B,", and no links
                // give an empty string.
                sProductList += SubNodeArray[i].InnerText+",";
            }
            etCompanyInfo.sProduct = sProductList;


            //经营行业
            string sIndustryList = "";
            // Reuses the same variable and pattern under the industry label.
            SubNodeArray = ZSNode.SelectNodes("//tr[@valign='top']/td/strong[contains(text(),'主营行业')]/following-sibling::a");
            for (int i = 0; SubNodeArray != null && i < SubNodeArray.Count; i++)
            {
                // Same joining as products, including the trailing comma.
                sIndustryList += SubNodeArray[i].InnerText+",";
            }
            // Stays empty when no industry links are found.
            etCompanyInfo.sIndustry = sIndustryList;

            //企业性质
            etCompanyInfo.sCompanyType = this.Main_GetElementDataToString(ZSNode, "//strong[contains(text(),'企业类型')]/parent::td").Replace("<br/>", "");

            //经营模式
            etCompanyInfo.sBusiness = this.Main_GetElementDataToString(ZSNode, "//strong[contains(text(),'经营模式')]/parent::td").Replace("<br/>", "");

            //公司法人 
            etCompanyInfo.sLegal = this.Main_GetElementDataToString(ZSNode, "//strong[contains(text(),'法人代表/负责人')]/parent::td").Replace("<br/>", "");

            //公司所在地
            etCompanyInfo.sRegeditCity = this.Main_GetElementDataToString(ZSNode, "//strong[contains(text(),'公司注册地')]/parent::td").Replace("<br/>", "");

            //注册资本 
            etCompanyInfo.sRegeditInfo = this.Main_GetElementDataToString(ZSNode, "//strong[contains(text(),'注册资金')]/parent::td").Replace("<br/>", "");

            //员工人数
            etCompanyInfo.sStaffNumber = this.Main_GetElementDataToString(ZSNode, "//strong[contains(text(),'员工人数')]/parent::td").Replace("<br/>", "");

            //成立时间
            etCompanyInfo.sCompanyCreateTime = this.Main_GetElementDataToString(ZSNode, "//strong[contains(text(),'公司成立时间')]/parent::td").Replace("<br/>", "");

            //年营业额
            etCompanyInfo.sAnnualTurnover = this.Main_GetElementDataToString(ZSNode, "//strong[contains(text(),'年营业额')]/parent::td").Replace("<br/>", "");

            //认证
            etCompanyInfo.sAuthenticationSystem = this.Main_GetElementDataToString(ZSNode, "//strong[contains(text(),'管理体系认证')]/parent::td").Replace("<br/>", "");

            //是否OEM
            etCompanyInfo.sOEM = this.Main_GetElementDataToString(ZSNode, "//table/tr/td[contains(text(),'是否提供OEM代加工')]/following-sibling::td[1]").Replace("<br/>", "");

            //研发部门人数 
            etCompanyInfo.sDevelopmentCount = this.Main_GetElementDataToString(ZSNode, "//strong[contains(text(),'研发部门人数')]/parent::td").Replace("<br/>", "");

            //厂房面积
            etCompanyInfo.sFactoryArea = this.Main_GetElementDataToString(ZSNode, "//strong[contains(text(),'厂房面积')]/parent::td").Replace("<br/>", "");
            //公司名称
            etCompanyInfo.sCompanyName = this.Main_GetElementDataToString(LXNode, "//table[@class='tdbg2']/tr/td[contains(text(),'公司名称')]/following-sibling::td[1]");

            //联系人
            etCompanyInfo.sLinkMan = this.Main_GetElementDataToString(LXNode, "//table[@class='tdbg2']/tr/td[contains(text(),'联 系 人')]/following-sibling::td[1]");

            //地址
            etCompanyInfo.sAddress = this.Main_GetElementDataToString(LXNode, "//table[@class='tdbg2']/tr/td[contains(text(),'公司地址')]/following-sibling::td[1]");

            //手机
            etCompanyInfo.sMobile = this.Main_GetElementDataToString(LXNode, "//table[@class='tdbg2']/tr/td[contains(text(),'手\u3000\u3000机')]/following-sibling::td[1]");

            //电话
            etCompanyInfo.sTel = this.Main_GetElementDataToString(LXNode, "//table[@class='tdbg2']/tr/td[contains(text(),'联系电话')]/following-sibling::td[1]");

            //传真
            etCompanyInfo.sFax = this.Main_GetElementDataToString(LXNode, "//table[@class='tdbg2']/tr/td[contains(text(),'传\u3000\u3000真')]/following-sibling::td[1]");

            //邮编
            etCompanyInfo.sZipCode = this.Main_GetElementDataToString(LXNode, "//table[@class='tdbg2']/tr/td[contains(text(),'公司邮编')]/following-sibling::td[1]");

            //Email
            etCompanyInfo.sEmail = this.Main_GetElementDataToString(LXNode, "//table[@class='tdbg2']/tr/td[contains(text(),'E-mail')]/following-sibling::td[1]");

            //网址
            etCompanyInfo.sWebSite = etCompanyInfo.sCompanyUrl;

        }
        #endregion

       
    }
}
