/*
 * Supplies site-specific scraping rules to a collection kernel: the base class does the
 * downloading, XPath extraction and text cutting, and the RuleInterFace_V1 hooks are called by the
 * host. Rule_GetSearchUrlArray reads the result page count for a keyword and fills lstSearchUrl
 * with one URL per page. Rule_GetTaskUrlArray downloads one search page and appends its company
 * links to lstCompanyUrl. Rule_GetCompanyInfoEntity downloads two pages per company and fills the
 * entity's fields. Results reach the host only through these entity lists and fields, in the stage
 * order given in the summaries (second, third, fourth).
 */
using System;
using System.Text;
using System.Net.NetworkInformation;
using System.Data;
using CollectionInterFace.Entity.V1;
using CollectionInterFace.InterFace.V1;
using CollectionInterFace.InterFace.Kernel.V1;
namespace Rule
{
    public class CollectionWork : MainKernel_V1 ,  RuleInterFace_V1
    {
        public CollectionWork(MainInterFace_V1 theMainObject)
            : base(theMainObject)
        {
        }

        #region 	------------------	【规则接口】	------------------

        /// <summary>在安装的时候设置系统规则参数。</summary>
        /// <param name="etInit">初始化对象。</param>
        public void Rule_Install(InitEntity etInit)
        {
			// Stores a fixed estimate of 20 on the install entity; no other method here reads it.
			etInit.etRuleOtherInfo.iEstimate_PageDataCount = 20;
            return;
        }
        /// <summary>在启动系统的时候，会调用此函数来初始化各个变量。</summary>
        public void Rule_Init()
        {
        }
        /// <summary>系统运行的时候，循环调用此函数。</summary>
        public void Rule_Contiune()
        {
        }
        /// <summary>在处理恢复数据的时候，有一条公司资料需要入库前会，调用此函数以方便最后一次操作公司信息。</summary>
        public bool Rule_OnRecoverAddCompany(CompanyInfoEntity etCompanyInfo)
        {
            // Returning true with no changes lets every recovered company go through as it is.
            return true;
        }
        /// <summary>测试。</summary>
        public void Rule_Test()
        {
        }
        /// <summary>产生采集任务URL数组(对应：网站采集的阶段（系统规则的第三阶段）)。</summary>
        /// <param name="etSearchPlan">采集任务实体。</param>
        public void Rule_GetTaskUrlArray(SearchPlanEntity etSearchPlan)
        {
            // Each call handles one search URL and appends to the plan's list, so links add up
            // across calls on the same plan.
            string sUrl = etSearchPlan.sSearchUrl;       //搜索链接地址。

            string sText;

            //1、下载搜索链接地址的网页到HtmlNode数据对象里面，并编码为 UTF-8编码形式。
            HtmlAgilityPack.HtmlNode aHtmlNode = this.Main_GetWebFileToHtmlNode(sUrl, Encoding.UTF8);
            //2、获取网页信息里面 class 为 Contactus 的链接
            HtmlAgilityPack.HtmlNodeCollection cliCollection1 = aHtmlNode.SelectNodes("//a[@class='Contactus']");
            int index;
            // HtmlAgilityPack's SelectNodes returns null when nothing matches, so the null test
            // makes a page with no Contactus links add nothing instead of throwing.
            for (index = 0; cliCollection1 != null && index < cliCollection1.Count; index++)
            {
                // The href is added as found, with no de-duplication, so a company linked twice on
                // a page is queued twice.
                HtmlAgilityPack.HtmlNode node = cliCollection1[index];
                // 3、获取这个链接里面的 href 这个属性
                sText = node.Attributes["href"].Value;

                // 4 加入采集主机企业地址信息列队
                etSearchPlan.lstCompanyUrl.Add(sText);
            }

        }
        /// <summary>产生搜索地址数组(对应：采集前操作阶段（系统规则的第二阶段）)。</summary>
        /// <param name="etSearchInfo">搜索信息实体。</param>
        public void Rule_GetSearchUrlArray(SearchInfoEntity etSearchInfo)
        {
            //根据 页码 产生搜索地址。
			HtmlAgilityPack.HtmlNode aHtmlNode = this.Main_GetWebFileToHtmlNode("http://www.tz1288.com/company/search/2/" + etSearchInfo.etPlanBase.etKeyWord.sKeyWord, Encoding.UTF8);
			// The pager span text is read from the second results page for the keyword.
			string sNum = this.Main_GetElementDataToString(aHtmlNode,"//div[@class='page-op']/span");

			// The page count is cut from between the two markers, for example "共15页" gives "15".
			sNum = this.Main_CutText(sNum,"共","页");

            int iNumStr;
            // Without a pager the results fit on a single page.
            if (!int.TryParse(sNum, out iNumStr))
                iNumStr = 1;
            // Pages run from 1 to the count inclusive, so a count of 15 adds 15 URLs. The keyword
            // is appended without URL encoding.
            for (int j = 1; j <= iNumStr; j++)
            {
                etSearchInfo.lstSearchUrl.Add("http://www.tz1288.com/company/search/"+j+"/" +etSearchInfo.etPlanBase.etKeyWord.sKeyWord);

            }
        }
        /// <summary>产生公司资料实体(对应：采集网站的资料（系统规则的第四阶段）)。</summary>
        /// <param name="etCompanyInfo">公司资料实体。</param>
        public void Rule_GetCompanyInfoEntity(CompanyInfoEntity etCompanyInfo)
        {
            // The profile page comes from the company URL with "introduce" replaced by "aboutus",
            // and the contact page is the URL itself. A URL without "introduce" is downloaded
            // twice.
            HtmlAgilityPack.HtmlNode aHtmlNode = this.Main_GetWebFileToHtmlNode(etCompanyInfo.sCompanyUrl.Replace("introduce", "aboutus"),Encoding.UTF8);
			HtmlAgilityPack.HtmlNode aContactNode = this.Main_GetWebFileToHtmlNode(etCompanyInfo.sCompanyUrl, Encoding.UTF8);
			etCompanyInfo.sCompanyName = this.Main_GetElementDataToString(aHtmlNode, "//div[@class='fl company']/h2");
			// Each table value is found by a label cell whose text contains the label, and is
			// taken from the td right after it.
			etCompanyInfo.sProduct = this.Main_GetElementDataToString(aHtmlNode, "//table/tbody/tr/td[contains(text(),'主营产品')]/following-sibling::td[1]");
			etCompanyInfo.sIndustry = this.Main_GetElementDataToString(aHtmlNode, "//table/tbody/tr/td[contains(text(),'主营行业')]/following-sibling::td[1]");
			etCompanyInfo.sProvince = this.Main_GetElementDataToString(aHtmlNode, "//table/tbody/tr/td[contains(text(),'所在地')]/following-sibling::td[1]");
			etCompanyInfo.sBusiness = this.Main_GetElementDataToString(aHtmlNode, "//table/tbody/tr/td[contains(text(),'经营模式')]/following-sibling::td[1]");
			etCompanyInfo.sCompanyType = this.Main_GetElementDataToString(aHtmlNode, "//table/tbody/tr/td[contains(text(),'企业类型')]/following-sibling::td[1]");
			etCompanyInfo.sRegeditInfo = this.Main_GetElementDataToString(aHtmlNode, "//table/tbody/tr/td[contains(text(),'注册资金')]/following-sibling::td[1]");
			etCompanyInfo.sCompanyCreateTime = this.Main_GetElementDataToString(aHtmlNode, "//table/tbody/tr/td[contains(text(),'成立时间')]/following-sibling::td[1]");
			etCompanyInfo.sLegal = this.Main_GetElementDataToString(aHtmlNode, "//table/tbody/tr/td[contains(text(),'法人代表')]/following-sibling::td[1]");
			etCompanyInfo.sRegeditCity =  this.Main_GetElementDataToString(aHtmlNode, "//table/tbody/tr/td[contains(text(),'注册地址')]/following-sibling::td[1]");
			etCompanyInfo.sCompanyInfo = this.Main_GetElementDataToString(aHtmlNode, "//div[@class='contact Mainsideline mb15']/div[2]/div[2]");
			etCompanyInfo.sLinkMan = this.Main_GetElementDataToString(aContactNode, "//span[@class='t1' and contains(text(),'联系我们')]/following::td[1]/text()");
			// The QQ number comes from the link in the second cell of the fourth table row and
			// goes through Main_GetSimpleQQ rather than plain text extraction.
			etCompanyInfo.sQQ = this.Main_GetSimpleQQ(aContactNode, "//table/tbody/tr[4]/td[2]/a");
			etCompanyInfo.sTel = this.Main_GetElementDataToString(aContactNode, "//div[@class='table-1']/table/tbody/tr/td/span[contains(text(),'电话')]/following::td[1]");
			etCompanyInfo.sMobile = this.Main_GetElementDataToString(aContactNode, "//div[@class='table-1']/table/tbody/tr/td/span[contains(text(),'移动电话')]/following::td[1]");
			etCompanyInfo.sFax = this.Main_GetElementDataToString(aContactNode, "//div[@class='table-1']/table/tbody/tr/td/span[contains(text(),'传真')]/following::td[1]");
			// One cell holds both the address and the postcode, and the next two lines split it at
			// the postcode label.
			string sAddressStr = this.Main_GetElementDataToString(aContactNode,"//div[@class='table-1']/table/tbody/tr/td/span[contains(text(),'地址')]/following::td[1]");
			// The "___" prefix gives the cut a start marker, so the address is all text before
			// "邮编".
			etCompanyInfo.sAddress = this.Main_CutText("___" + sAddressStr, "___", "邮编");
			// The "___" suffix gives the cut an end marker, so the postcode runs from after "邮编："
			// to the end of the cell text.
			etCompanyInfo.sZipCode = this.Main_CutText(sAddressStr + "___", "邮编：", "___");
        }

        #endregion
    }

}
