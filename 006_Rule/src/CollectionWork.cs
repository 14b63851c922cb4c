/*
 * Turns a search keyword into a list of result-page URLs, pulls company links out of each result
 * page, and fills a company entity from that company's contact and profile pages. All pages are
 * fetched and parsed with the inherited Main_ helpers using GBK encoding. Results are written into
 * the entity objects passed in, namely lstSearchUrl, lstCompanyUrl and the company fields, rather
 * than being returned.
 */
using CollectionInterFace.InterFace.Kernel.V1;
using CollectionInterFace.InterFace.V1;
using CollectionInterFace.Entity.V1;
using System;
using System.Text;
using System.Web;
using HtmlAgilityPack;

namespace Rule
{
    /// <summary>
    /// Fetching, URL encoding and element extraction come from the base type through its Main_
    /// methods. The class keeps no state of its own, so each rule method depends only on its
    /// argument.
    /// </summary>
    public class CollectionWork : MainKernel_V1, RuleInterFace_V1
    {
        /// <summary>
        /// Only hands the main object to the base constructor.
        /// </summary>
        public CollectionWork(MainInterFace_V1 theMainObject)
            : base(theMainObject)
        { 

        }
        /// <summary>
        /// 规则初始化入口
        /// </summary>
        public void Rule_Install(InitEntity etInit)
        {
            //设置每页采集数据量。如果采集器无法正确判断数据量，则使用此数值来进行补位计算
            etInit.etRuleOtherInfo.iEstimate_PageDataCount = 20;
        }
        /// <summary>
        /// 主程序入口
        /// </summary>
        public void   Rule_Init()
        {
        }
        /// <summary>
        /// 继续采集的时候
        /// </summary>
        public void Rule_Contiune()
        { 

        }
        /// <summary>
        /// 当获取到可以重复采集的公司的时候 返回true加入，返回false不加入
        /// </summary>
        /// <param name="etCompanyInfo"></param>
        public bool Rule_OnRecoverAddCompany(CompanyInfoEntity etCompanyInfo)
        {
            // Every company offered for repeat collection is accepted, with no filtering.
            return true;
        }

        /// <summary>
        /// 测试入口
        /// </summary>
        public void Rule_Test()
        { 
        
        }

        #region 任务列表解析
        /// <summary>
        /// 获取任务地址
        /// </summary>
        /// <param name="etSearchPlan"></param>
        public void Rule_GetTaskUrlArray(SearchPlanEntity etSearchPlan)
        {
            //获取申请到的搜索链接,将解析好的URL加入到列表中
            HtmlNode mainNode = this.Main_GetWebFileToHtmlNode(etSearchPlan.sSearchUrl, Encoding.GetEncoding("gbk"));
            // If the page lists no companies, SelectNodes returns null and no URLs are added.
            HtmlNodeCollection sonNodeCollection = mainNode.SelectNodes("//ul[@class='co-lst']/li/div[1]/label/a");
            // A result page with no company list yields nothing, rather than failing on the null
            // collection.
            if (sonNodeCollection == null) return;
            for (int i = 0; i < sonNodeCollection.Count; i++)
            {
                HtmlNode sonNode = sonNodeCollection[i];
                // The href is stored unchanged. Rule_GetCompanyInfoEntity later decides how to
                // build the detail-page URLs by checking whether this link contains "showroom".
                string url = sonNode.Attributes["href"].Value;
                etSearchPlan.lstCompanyUrl.Add(url);
            }
        }

        /// <summary>
        /// 获取搜索链接
        /// </summary>
        /// <param name="etSearchInfo"></param>
        public void Rule_GetSearchUrlArray(SearchInfoEntity etSearchInfo)
        {
            // The trimmed keyword is percent-encoded in GBK so the query matches the encoding the
            // search pages are read with. An empty result stops the method before any request is
            // made.
            string strUrl = this.Main_UrlEncoding(etSearchInfo.etPlanBase.etKeyWord.sKeyWord.Trim(), Encoding.GetEncoding("gbk"));   
            //例子
            //http://cn.made-in-china.com/companysearch.do?propertyValues=&action=hunt&senior=0&certFlag=0&order=0&style=b&comProvince=nolimit&comCity=
            //&size=30&viewType=&word=%B7%E7%C9%C8%C6%F7&from=hunt&comServiceType=&chooseUniqfield=0
            //起始页面的获取
            if (strUrl == null || strUrl.Trim() == "") return;
            
            //初始参数
            HtmlNode mainNode = this.Main_GetWebFileToHtmlNode(
                "http://cn.made-in-china.com/companysearch.do?propertyValues=&action=hunt&senior=0&certFlag=0&order=0&style=b&page=1&comProvince=nolimit&comCity=&size=30&viewType=&word=" + strUrl + "&from=hunt&comServiceType=&chooseUniqfield=0",
                Encoding.GetEncoding("gbk"));
            // The span holds the total number of matching companies. The value is kept as a double
            // so the division below is not truncated.
            double iTotalCount = Convert.ToInt32(mainNode.SelectSingleNode("//div[@class='lst-lead-node']/span").InnerText);
            // The divisor 30 matches size=30 in the query. For example, 95 results give 95 / 30 =
            // 3.17, which rounds up to 4 pages.
            iTotalCount = Convert.ToInt32(System.Math.Ceiling(iTotalCount / 30));

            //循环申请多个网址
            for (int i = 0; i < iTotalCount; i++)
            {
                // Page numbers start at 1, so 4 pages add page=1 through page=4. Page 1 was
                // already fetched above to read the count, and it is still added here so its
                // companies are collected too.
                etSearchInfo.lstSearchUrl.Add("http://cn.made-in-china.com/companysearch.do?propertyValues=&action=hunt&senior=0&certFlag=0&order=0&style=b&page=" + (i + 1)
                    + "&comProvince=nolimit&comCity=&size=30&viewType=&word=" + strUrl + "&from=hunt&comServiceType=&chooseUniqfield=0");
            }
        }
        #endregion

        #region 公司信息解析
        /// <summary>
        /// 获取公司信息
        /// </summary>
        /// <param name="etCompanyInfo"></param>
        public void Rule_GetCompanyInfoEntity(CompanyInfoEntity etCompanyInfo)
        {
            // The form of this URL selects the page layout. Links containing "showroom" use
            // label-matched tables, and all other links are rebuilt into showroom URLs.
            string strCompanyUrl = etCompanyInfo.sCompanyUrl.Trim();
            if (strCompanyUrl.Contains("showroom"))
            {
                // The suffixes are appended directly, so a URL ending in showroom/abc becomes
                // showroom/abc-contact.html and showroom/abc-companyinfo.html.
                String Contact_url = strCompanyUrl + "-contact.html";
                String Info_url = strCompanyUrl + "-companyinfo.html";
                HtmlNode htmlContent_info = this.Main_GetWebFileToHtmlNode(Info_url, Encoding.GetEncoding("gbk"));
                HtmlNode htmlContent_contact = this.Main_GetWebFileToHtmlNode(Contact_url, Encoding.GetEncoding("gbk"));
                // Profile fields come from the info page, and the name and contact fields below
                // come from the contact page. Each value is found by the text of its row header,
                // so row order on the page does not matter.
                etCompanyInfo.sCompanyInfo = this.Main_GetElementTextToString(htmlContent_info, "//div[@class='boxCont']/p");
                etCompanyInfo.sProduct = this.Main_GetElementDataToString(htmlContent_info, "//table/tr[th[contains(text(),'主营产品')]]/td ");
                etCompanyInfo.sIndustry = this.Main_GetElementDataToString(htmlContent_info, "//table/tr[th[contains(text(),'业务范围')]]/td");
                etCompanyInfo.sBusiness = this.Main_GetElementDataToString(htmlContent_info, "//table/tr[th[contains(text(),'经营模式')]]/td");
                etCompanyInfo.sStaffNumber = this.Main_GetElementDataToString(htmlContent_info, "//table/tr[th[contains(text(),'员工人数')]]/td");
                etCompanyInfo.sCompanyName = this.Main_GetElementDataToString(htmlContent_contact, "//table/tr[th[contains(text(),'公司名称')]]/td");
                etCompanyInfo.sCity = this.Main_GetElementDataToString(htmlContent_contact, "//table/tr[th[contains(text(),'所在城市')]]/td");
                etCompanyInfo.sLinkMan = this.Main_GetElementDataToString(htmlContent_contact, "//table/tr[th[contains(text(),'联系人')]]/td");
                etCompanyInfo.sTel = this.Main_GetElementDataToString(htmlContent_contact, "//table/tr[th[contains(text(),'联系电话')]]/td");
                etCompanyInfo.sFax = this.Main_GetElementDataToString(htmlContent_contact, "//table/tr[th[contains(text(),'传真')]]/td");
                etCompanyInfo.sAddress = this.Main_GetElementDataToString(htmlContent_contact, "//table/tr[th[contains(text(),'地址')]]/td");
                etCompanyInfo.sZipCode = this.Main_GetElementDataToString(htmlContent_contact, "//table/tr[th[contains(text(),'邮编')]]/td");
                // The website is taken from the href of the first navigation link rather than from
                // a table row.
                etCompanyInfo.sWebSite = this.Main_GetElementDataToString(htmlContent_contact, "//div[@class='top_nav']/a[1]/@href");
            }
            else
            {
                // Removing the scheme and the fixed domain suffix leaves the subdomain as the
                // company ID. For example, a host of abc followed by that suffix yields abc, which
                // is then placed into the showroom path.
                String ID = strCompanyUrl.Replace("http://", "").Replace(".cn.made-in-china.com", "");
                String Contact_url = "http://cn.made-in-china.com/showroom/" + ID + "-contact.html";
                String Info_url = "http://cn.made-in-china.com/showroom/" + ID + "-companyinfo.html";

                HtmlNode htmlContent_contact = this.Main_GetWebFileToHtmlNode(Contact_url, Encoding.GetEncoding("gbk"));
                HtmlNode htmlContent_info = this.Main_GetWebFileToHtmlNode(Info_url, Encoding.GetEncoding("gbk"));
                // If the contact page text contains the access-denied marker, nothing is written,
                // so the entity keeps whatever values it already had. The info page has been
                // fetched in either case.
                if (!htmlContent_contact.InnerText.Contains("拒绝访问"))
                {
                    etCompanyInfo.sCompanyName = this.Main_GetElementDataToString(htmlContent_contact, "//div[@class='companyName']/h1");
                    etCompanyInfo.sLinkMan = this.Main_GetElementDataToString(htmlContent_contact, "//div[@class='card-detail']/h3/a");
                    // Header matching uses contains, so any header that includes the phone label
                    // would also match this row.
                    etCompanyInfo.sTel = this.Main_GetElementDataToString(htmlContent_contact, "//div[@class='card-detail']/table/tr[th[contains(text(),'电话')]]/td");
                    etCompanyInfo.sFax = this.Main_GetElementDataToString(htmlContent_contact, "//div[@class='card-detail']/table/tr[th[contains(text(),'传真')]]/td");
                    etCompanyInfo.sAddress = this.Main_GetElementDataToString(htmlContent_contact, "//div[@class='card-detail']/table/tr[th[contains(text(),'地址')]]/td");
                    etCompanyInfo.sWebSite = this.Main_GetElementDataToString(htmlContent_contact, "//div[@class='top_nav']/a[1]/@href");
                    etCompanyInfo.sCompanyInfo = this.Main_GetElementTextToString(htmlContent_info, "//div[@class='box box-co']/div[2]/p");
                    // Unlike the showroom branch, these fields are read by fixed row position: 1
                    // for product, 3 for business, 5 for staff, 6 for turnover and 7 for area. A
                    // row added or removed on the page shifts every value. This branch never sets
                    // sIndustry or sCity.
                    etCompanyInfo.sBusiness = this.Main_GetElementDataToString(htmlContent_info, "//div[@class='boxCont']/table/tr[3]/td ");
                    etCompanyInfo.sProduct = this.Main_GetElementDataToString(htmlContent_info, "//div[@class='boxCont']/table/tr[1]/td");
                    etCompanyInfo.sStaffNumber = this.Main_GetElementDataToString(htmlContent_info, "//div[@class='boxCont']/table/tr[5]/td ");
                    etCompanyInfo.sAnnualTurnover = this.Main_GetElementDataToString(htmlContent_info, "//div[@class='boxCont']/table/tr[6]/td");
                    etCompanyInfo.sFactoryArea = this.Main_GetElementDataToString(htmlContent_info, "//div[@class='boxCont']/table/tr[7]/td");
                }
                    
            }
        }
        #endregion
    }
}
