/*
 * Collects company records from a search site for the host kernel, fetching every page through
 * base-class helpers that decode it as GB2312 and reading values by XPath. Rule_GetSearchUrlArray
 * turns a keyword into numbered result-page URLs in lstSearchUrl. Rule_GetTaskUrlArray loads one
 * such page from sSearchUrl and appends each company link to lstCompanyUrl.
 * Rule_GetCompanyInfoEntity expands a single sCompanyUrl into the entity's name, profile and
 * contact fields.
 */
using System;
using System.Text;
using System.Net.NetworkInformation;
using CollectionInterFace.Entity.V1;
using CollectionInterFace.InterFace.Kernel.V1;
using HtmlAgilityPack;
namespace Rule
{
    /// <summary>
    /// The base class supplies page loading, URL encoding, XPath extraction and text cutting, and
    /// the interface exposes the Rule_ entry points to the host.
    /// </summary>
    public class CollectionWork : MainKernel_V1, CollectionInterFace.InterFace.V1.RuleInterFace_V1
    {
        //http://www.menchuang.biz/company/search.html?key=%B9%A9%D3%A6%C9%CC
        public CollectionWork(CollectionInterFace.InterFace.V1.MainInterFace_V1 theMainObject) : base(theMainObject)
        {
        }
        /// <summary>
        ///  1，规则的安装
        /// </summary>
        /// <param name="etInit"></param>
        public void Rule_Install(InitEntity etInit)
        {
            //1,设置规则的基本使用配置
            etInit.etRuleOtherInfo.iEstimate_PageDataCount = 10;//设置预计采集数

        }
        /// <summary>
        /// 2,用于初始化一些链接之类的信息
        /// </summary>
        public void Rule_Init()
        {
        }
        /// <summary>
        /// 2，调用断线管理，用于挂载
        /// </summary>
        public void Rule_Contiune()
        {
        }
        /// <summary>
        /// 3.从任务表中恢复任务需要实现的方法
        /// </summary>
        public bool Rule_OnRecoverAddCompany(CompanyInfoEntity etCompanyInfo)
        {
            // Returns true for any entity without reading it.
            return true;
        }

        public void Rule_Test()
        {
        }

        /// <summary>
        /// 4,采集列表页中的公司链接
        /// </summary>
        public void Rule_GetTaskUrlArray(SearchPlanEntity etSearchPlan)
        {
            //1,加载一个List
            HtmlNode theNode = Main_GetWebFileToHtmlNode(etSearchPlan.sSearchUrl, Encoding.GetEncoding("GB2312"));
            //2，分析PageData
            HtmlNodeCollection theList = theNode.SelectNodes("/html/body/div[2]/div[2]/div[2]/div[3]/ul/li[@class='name']/h1/b/a");
            // SelectNodes returns null when nothing matches, so a list page without company
            // entries adds no company links.
            if (theList == null)
            {
                return;
            }
            // Links are appended in page order with no duplicate check.
            for (int j = 0; j < theList.Count; j++)
            {
                HtmlNode theData = theList[j];
                // The href is stored exactly as written in the page, so a relative link stays
                // relative.
                string sCompanyUrl = theData.Attributes["href"].Value;
                etSearchPlan.lstCompanyUrl.Add(sCompanyUrl);
            }
        }
        /// <summary>
        /// 1，生成0级链接，必须生成页面链接
        /// </summary>
        public void Rule_GetSearchUrlArray(SearchInfoEntity etSearchInfo)
        {
            //http://www.menchuang.biz/company/search.html?page=2&key=测试
            //http://www.menchuang.biz/company/search.html?page=3&key=%B2%E2%CA%D4
            //http://www.menchuang.biz/company/search.html?key=测试
            string sKeyWord = (etSearchInfo.etPlanBase.etKeyWord.sKeyWord ?? "").Trim();
            // A keyword that is null or only whitespace returns before any request is made,
            // leaving lstSearchUrl unchanged.
            if (sKeyWord == null || sKeyWord.Trim() == "")
            {
                return;
            }
            // The keyword is percent-encoded as GB2312, matching the page decoding, and the same
            // encoded text is reused in every page URL built below.
            string sKeyWordCode = Main_UrlEncoding(sKeyWord, Encoding.GetEncoding("GB2312"));
            HtmlNode theNode = Main_GetWebFileToHtmlNode("http://www.menchuang.biz/company/search.html?key=" + sKeyWordCode, Encoding.GetEncoding("GB2312"));
            // The page total is read from the pager text on the first result page.
            string sCount = Main_GetElementDataToString(theNode, "/html/body/div[2]/div[2]/div[2]/div[3]/div/div");
            sCount = Main_CutText(sCount, "共", "页");
            // For a pager reading 共12页, the cut text is 12 and iCount is 12; text that is not a
            // number makes Convert.ToInt32 throw.
            int iCount = Convert.ToInt32(sCount);
            // Pages are numbered from 1, so an iCount of 3 adds page=1, page=2 and page=3, and an
            // iCount of 0 adds nothing.
            for (int i = 0; i < iCount; i++)
            {
                etSearchInfo.lstSearchUrl.Add("http://www.menchuang.biz/company/search.html?page=" + (i + 1) + "&key=" + sKeyWordCode);
            }

        }


        /// <summary>
        /// 5，实现分析网页内容的方法，将结果返回到公司实体中
        /// </summary>
        public void Rule_GetCompanyInfoEntity(CompanyInfoEntity etCompanyInfo)
        {
            //http://www.menchuang.biz/company/search.html?/198570/contactus.html
            string sCompanyUrl = etCompanyInfo.sCompanyUrl.Substring(etCompanyInfo.sCompanyUrl.LastIndexOf("=") + 1);
            HtmlNode theNode_AboutUs = Main_GetWebFileToHtmlNode(sCompanyUrl + "/aboutus.html", Encoding.GetEncoding("GB2312"));
            HtmlNode theNode_Contacusus = Main_GetWebFileToHtmlNode(sCompanyUrl + "/contactus.html", Encoding.GetEncoding("GB2312"));
            // Each profile field is the span in a fixed li position of the info list, so if the
            // site reorders rows the values land in the wrong fields.
            etCompanyInfo.sCompanyName = Main_GetElementTextToString(theNode_AboutUs, "//div[@class='conA info']/ul/li[1]/span");
            etCompanyInfo.sCompanyType = Main_GetElementDataToString(theNode_AboutUs, "//div[@class='conA info']/ul/li[2]/span");
            etCompanyInfo.sBusiness = Main_GetElementDataToString(theNode_AboutUs, "//div[@class='conA info']/ul/li[3]/span");
            etCompanyInfo.sLegal = Main_GetElementDataToString(theNode_AboutUs, "//div[@class='conA info']/ul/li[4]/span");
            etCompanyInfo.sStaffNumber = Main_GetElementDataToString(theNode_AboutUs, "//div[@class='conA info']/ul/li[5]/span");
            etCompanyInfo.sCompanyCreateTime = Main_GetElementDataToString(theNode_AboutUs, "//div[@class='conA info']/ul/li[6]/span");
            etCompanyInfo.sAnnualTurnover = Main_GetElementDataToString(theNode_AboutUs, "//div[@class='conA info']/ul/li[7]/span");
            etCompanyInfo.sProduct = Main_GetElementDataToString(theNode_AboutUs, "//div[@class='conA info']/ul/li[8]/span");
            // Contact fields start at li[2] of the contact list and are also matched by position
            // alone.
            etCompanyInfo.sLinkMan = Main_GetElementDataToString(theNode_Contacusus, "//div[@class='conA contact']/ul/li[2]/span");
            etCompanyInfo.sAddress = Main_GetElementDataToString(theNode_Contacusus, "//div[@class='conA contact']/ul/li[3]/span");
            etCompanyInfo.sZipCode = Main_GetElementDataToString(theNode_Contacusus, "//div[@class='conA contact']/ul/li[4]/span");
            etCompanyInfo.sTel = Main_GetElementDataToString(theNode_Contacusus, "//div[@class='conA contact']/ul/li[5]/span");
            etCompanyInfo.sMobile = Main_GetElementDataToString(theNode_Contacusus, "//div[@class='conA contact']/ul/li[6]/span");
            etCompanyInfo.sFax = Main_GetElementDataToString(theNode_Contacusus, "//div[@class='conA contact']/ul/li[7]/span");
            etCompanyInfo.sWebSite = Main_GetElementDataToString(theNode_Contacusus, "//div[@class='conA contact']/ul/li[8]/span");
        }
    }
}
