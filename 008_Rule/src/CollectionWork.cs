/*
 * Scrapes company records from a business directory site in three stages. A keyword search page
 * gives the result count, from which the numbered result-page URLs are built. Each result page
 * yields links to company pages. Each company page is parsed into a CompanyInfoEntity by matching
 * its labelled list items. Every stage only reads from and fills the entity passed in, and
 * Rule_Install sets how many records per page and how many worker threads the host should plan
 * for.
 */
using System;
using System.Collections.Generic;//Dictionary
using CollectionInterFace.Entity.V1;
using CollectionInterFace.InterFace.V1;
using CollectionInterFace.InterFace.Kernel.V1;
using System.Text;
using HtmlAgilityPack;

namespace Rule
{
    /// <summary>
    /// Inherits the page-fetching and text-extraction helpers (Main_*) from MainKernel_V1 and
    /// receives the main object through the base constructor.
    /// </summary>
    public class CollectionWork : MainKernel_V1, RuleInterFace_V1
    {
        public CollectionWork(MainInterFace_V1 theMainObject): base(theMainObject) { }
        /// <summary>
        /// 为线程池预设线程总数量，平均每线程采集最大数量设定为10
        /// </summary>
        /// <param name="etInit"></param>
        public void Rule_Install(InitEntity etInit)
        {
            // Ten records per page is the same page size that Rule_GetSearchUrlArray divides the
            // result count by, so the two values must change together.
            etInit.etRuleOtherInfo.iEstimate_PageDataCount = 10;//设定企业搜搜---只需要一个页面的信息，就能得到页面所有需要信息-----10
            // Two worker threads share the collection work.
            etInit.etRuleAdvancedEntity.IMaxCollectionWorkThreadCount = 2;//设定采集所用线程数
        }

        public void Rule_Init()
        {
        }

        public void Rule_Contiune()
        {
        }

        /// <summary>
        /// 恢复采集时，添加指定公司是否进入采集的判断依据
        /// 被InterFace.Kernel.V1.MainKernel_V1引用
        /// etCompanyInfo:为指定公司相关的数据，全部信息
        ///  公司页面Url,有效----公司名称
        ///  企业信息库的信息，全部内容
        /// </summary>
        /// <param name="etCompanyInfo"></param>
        /// <returns></returns>
        public bool Rule_OnRecoverAddCompany(CompanyInfoEntity etCompanyInfo)
        {
            // Returning true unconditionally means no company is filtered out when collection
            // resumes.
            return true;
        }

        public void Rule_Test()
        {

        }


        /// <summary>
        /// 根据搜索的结果页面表达式，自动生成搜索Url列表,生成搜索结果的所有网页Url
        /// etSearchInfo:优先级别 搜索优先级别为 传入的 页面Url表达式  以及接口中SearchPlanInfo类中的表达式属性优先
        /// 必须自行搜索出对应的Url , 并且依次添加到etSearchInfo.lstSearchUrl List<string>集合中
        /// </summary>
        /// <param name="etSearchInfo"></param>
        public void Rule_GetSearchUrlArray(SearchInfoEntity etSearchInfo)
        {
            //打开搜索结果页面
            HtmlNode theMenuNode = Main_GetWebFileToHtmlNode("http://www.qiyesou.cn/Search-business-keywords=" + etSearchInfo.etPlanBase.etKeyWord.sKeyWord + ".html", Encoding.UTF8);
            // The first span of the notice block is read as text; the total result count is
            // expected between the characters 约 and 个.
            string MenuPageNumberStr = Main_GetElementTextToString(theMenuNode, "//div[@class='notice']/span[1]");//获取页面总数
            double icount = Math.Ceiling(Convert.ToDouble(Main_CutText(MenuPageNumberStr,"约","个"))/10);//Math.Ceiling向上舍入

            // icount is already a whole number after Math.Ceiling, so this conversion does not
            // change its value.
            int PageNumberMax = System.Convert.ToInt32(icount);
            string strUrl = "";
            // Result pages are numbered from 1. For 3 pages, the page=1, page=2 and page=3 URLs
            // are added in that order.
            for (int i = 1; i <= PageNumberMax; i++)
            { 
                strUrl = "http://www.qiyesou.cn/Search-business-keywords=" + etSearchInfo.etPlanBase.etKeyWord.sKeyWord + "-page=" + i + ".html";
                etSearchInfo.lstSearchUrl.Add(strUrl);
            }
        }

        /// <summary>
        /// 打开搜索结果页面，获取页面中所有公司页面的Url，
        /// 并依次添加到etSearchPlan.lstCompanyUrl集合中
        /// </summary>
        /// <param name="etSearchPlan"></param>
        public void Rule_GetTaskUrlArray(SearchPlanEntity etSearchPlan)
        {
            //打开公司搜索视图

            HtmlNode theCompanyListNode = Main_GetWebFileToHtmlNode(etSearchPlan.sSearchUrl, Encoding.UTF8);
            // Company links are the anchors with class title inside list items on the result page.
            HtmlNodeCollection CompanyPageArray = theCompanyListNode.SelectNodes("//ul/li/a[@class='title']");
            // SelectNodes returns null when nothing matches, so a result page with no company
            // links adds nothing.
            for (int i = 0; CompanyPageArray != null && i < CompanyPageArray.Count; i++)
            {
                // The href is relative, so the site root is prefixed to make a fetchable company
                // URL.
                etSearchPlan.lstCompanyUrl.Add("http://www.qiyesou.cn/" + CompanyPageArray[i].Attributes["href"].Value);
            }

        }

     
        /// <summary>
        ///  采集公司信息,
        ///  调用父类的的任务下载,并将所有有效数据放入对象中
        /// </summary>
        /// <param name="etCompanyInfo"></param>
        public void Rule_GetCompanyInfoEntity(CompanyInfoEntity etCompanyInfo)//
        {
            string UrlStr = etCompanyInfo.sCompanyUrl;
            // Every field below is taken from the same business-info list, each item found by the
            // Chinese label its text contains.
            HtmlNode theNode = Main_GetWebFileToHtmlNode(UrlStr, Encoding.GetEncoding("UTF-8"));
            etCompanyInfo.sCompanyName = Main_GetElementDataToString(theNode, "//ul[@class='plugin_qiyesou_business_info']/li[2]/font");
            // Each Replace removes the label together with its full-width colon, leaving only the
            // value.
            etCompanyInfo.sProvince = Main_GetElementDataToString(theNode, "//ul[@class='plugin_qiyesou_business_info']/li[contains(text(),'所在城市')]").Replace("所在城市：", "");;//所在城市
            // Industries are separate spans, so they are collected as a list rather than as one
            // element's data.
            HtmlNodeCollection product = theNode.SelectNodes("//ul[@class='plugin_qiyesou_business_info']/li[contains(text(),'所属行业')]/span");//获取所属行业
            string product_s = "";
            for (int i = 0; product != null && i < product.Count; i++)
            {
                // Each industry is followed by a comma, so the spans A and B give "A,B," with a
                // trailing comma. No spans give an empty string.
                product_s = product_s + product[i].InnerText + ",";
            }
            etCompanyInfo.sIndustry = product_s;//所属行业
            etCompanyInfo.sProduct = Main_GetElementDataToString(theNode, "//ul[@class='plugin_qiyesou_business_info']/li[contains(text(),'主营产品')]").Replace("主营产品：", ""); ;//主营产品
            etCompanyInfo.sCompanyType = Main_GetElementDataToString(theNode, "//ul[@class='plugin_qiyesou_business_info']/li[contains(text(),'企业类型')]").Replace("企业类型：", ""); ;//企业类型
            etCompanyInfo.sBusiness = Main_GetElementDataToString(theNode, "//ul[@class='plugin_qiyesou_business_info']/li[contains(text(),'经营模式')]").Replace("经营模式：", ""); ;//经营模式
            etCompanyInfo.sLegal = Main_GetElementDataToString(theNode, "//ul[@class='plugin_qiyesou_business_info']/li[contains(text(),'法人姓名')]").Replace("法人姓名：", ""); ;//法人姓名
            etCompanyInfo.sRegeditInfo = Main_GetElementDataToString(theNode, "//ul[@class='plugin_qiyesou_business_info']/li[contains(text(),'注册资金')]").Replace("注册资金：", ""); ;//注册资金
            etCompanyInfo.sCompanyCreateTime = Main_GetElementDataToString(theNode, "//ul[@class='plugin_qiyesou_business_info']/li[contains(text(),'成立年份')]").Replace("成立年份：", ""); ;//成立年份
            // The address value sits inside a link, so the XPath selects the anchor rather than
            // the list item.
            etCompanyInfo.sAddress = Main_GetElementDataToString(theNode, "//ul[@class='plugin_qiyesou_business_info']/li[contains(text(),'公司地址')]/a").Replace("公司地址：", ""); ;//公司地址
            etCompanyInfo.sZipCode = Main_GetElementDataToString(theNode, "//ul[@class='plugin_qiyesou_business_info']/li[contains(text(),'邮编号码')]").Replace("邮编号码：", ""); ;//邮编号码
            etCompanyInfo.sStaffNumber = Main_GetElementDataToString(theNode, "//ul[@class='plugin_qiyesou_business_info']/li[contains(text(),'员工人数')]").Replace("员工人数：", ""); ;//员工人数
            etCompanyInfo.sAnnualTurnover = Main_GetElementDataToString(theNode, "//ul[@class='plugin_qiyesou_business_info']/li[contains(text(),'年营业额')]").Replace("年营业额：", ""); ;//年营业额
            etCompanyInfo.sFactoryArea = Main_GetElementDataToString(theNode, "//ul[@class='plugin_qiyesou_business_info']/li[contains(text(),'公司占地')]").Replace("公司占地：", ""); ;//公司占地
            etCompanyInfo.sTel = Main_GetElementDataToString(theNode, "//ul[@class='plugin_qiyesou_business_info']/li[contains(text(),'联系电话')]").Replace("联系电话：", ""); ;//公司电话
            etCompanyInfo.sFax = Main_GetElementDataToString(theNode, "//ul[@class='plugin_qiyesou_business_info']/li[contains(text(),'传真号码')]").Replace("传真号码：", ""); ;//传真号码
            etCompanyInfo.sMobile = Main_GetElementDataToString(theNode, "//ul[@class='plugin_qiyesou_business_info']/li[contains(text(),'手机号码')]").Replace("手机号码：", ""); ;//手机号码
            // The contact person is read with the text helper, unlike the other fields, which use
            // the data helper.
            etCompanyInfo.sLinkMan = Main_GetElementTextToString(theNode, "//ul[@class='plugin_qiyesou_business_info']/li[contains(text(),'业务负责')]").Replace("业务负责：", ""); ;//联系人
            // The position is the part between full-width parentheses in the contact string. For
            // example, "X（经理）" gives "经理". The parenthesised part also stays in sLinkMan.
            etCompanyInfo.sPosition = Main_CutText(etCompanyInfo.sLinkMan,"（","）");
            etCompanyInfo.sEmail = Main_GetElementDataToString(theNode, "//ul[@class='plugin_qiyesou_business_info']/li[contains(text(),'电子邮件')]").Replace("电子邮件：", ""); ;//电子邮件

        }

        /// <summary>
        /// 解密数据方法
        /// </summary>
        /// <param name="Key"></param>
        /// <returns></returns>
        private string cfemail(string Key)
        {

            try
            {
                string ret = "";
                int r = Convert.ToInt32(Key.Substring(0, 2), 16);

                for (int j = 2; Key.Length - j > 0; j += 2)
                {
                    int n = Convert.ToInt32(Key.Substring(j, 2), 16) ^ r;
                    ret += ((char)n).ToString();
                }
                return ret;

            }
            catch
            {
            }
            return "";



        }
    }
}
