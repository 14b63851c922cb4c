/*
 * Scrapes company listings from a web directory in three stages, each fetching a page through the
 * base class's Main_GetWebFileToHtmlNode and reading it with HtmlAgilityPack XPath.
 * Rule_GetSearchUrlArray reads the total hit count for the keyword and adds one results-page URL
 * per page. Rule_GetTaskUrlArray turns each results page into company page URLs on the search
 * plan. Rule_GetCompanyInfoEntity fills a company entity from that company's page. The install,
 * init, continue and test hooks do nothing.
 */
using System;
using System.Text;
using HtmlAgilityPack;
using CollectionInterFace.InterFace.Kernel.V1;
using CollectionInterFace.InterFace.V1;
using CollectionInterFace.Entity.V1;

/// <summary>
/// 规则实现类
/// </summary>
namespace Rule
{
    /// <summary>
    /// Takes the page-fetching and text helpers from MainKernel_V1 and fills the RuleInterFace_V1
    /// hooks the host calls.
    /// </summary>
    public class CollectionWork : MainKernel_V1, RuleInterFace_V1
    {

        /// <summary>
        /// 构造函数
        /// </summary>
        public CollectionWork(MainInterFace_V1 theMainObject):base(theMainObject)
        {
          
        }
        /// <summary>
        /// 规则安装
        /// </summary>
        /// 调用位置：用户类
        public void Rule_Install(InitEntity etInit)
        {        

        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// 调用位置：用户类
        public void Rule_Init()
        {
          
        }

        /// <summary>
        /// 设置接续采集条件
        /// </summary>
        public void Rule_Contiune()
        {
          
        }

        /// <summary>
        /// 恢复队列后存放公司表的操作
        /// </summary>
        /// 调用位置：恢复队列后存放公司表时调用
        public bool Rule_OnRecoverAddCompany(CompanyInfoEntity etCompanyInfo)
        {

            // Returns true for every company without inspecting it.
            return true;
        }

        /// <summary>
        /// 测试输出
        /// </summary>
        /// 调用位置：用户调用
        public void Rule_Test()
        {
         
        }



        /// <summary>
        /// 获取搜索任务URL数组
        /// </summary>
        /// <param name="sSearchUrl">搜索的URL</param>
        public void Rule_GetTaskUrlArray(SearchPlanEntity sSearchUrl)
        {
            //规则开发测试:[获取并检查网页中属性代码能否取到]
            HtmlNode etMainNode = Main_GetWebFileToHtmlNode(sSearchUrl.sSearchUrl, Encoding.UTF8);
            // SelectNodes returns null when nothing matches, so a results page with no company
            // headings adds no company URLs.
            HtmlNodeCollection etHtmlNodeTemp = etMainNode.SelectNodes("//h4[@class='comNature']/a");
            if (etHtmlNodeTemp == null)
            {
                return;
            }
            for(int i=0;i<etHtmlNodeTemp.Count;i++)
            {
                HtmlNode etNodeTemp = etHtmlNodeTemp[i];
                // The href is site-relative, so the site's host is put in front to make a full
                // URL.
                string sUrlTemp="http://cn.diytrade.com"+etNodeTemp.Attributes["href"].Value;
               
                // Appends to the plan's list, so URLs from earlier pages stay in it.
                sSearchUrl.lstCompanyUrl.Add(sUrlTemp);
            }
          
        }
        /// <summary>
        /// 获取搜索网址数组
        /// </summary>
        public void Rule_GetSearchUrlArray(SearchInfoEntity etSearchInfo)
        {
            // Stores UTF-8 in the plan's rule settings, matching the encoding passed to every
            // fetch in this class.
            etSearchInfo.etPlanBase.etRuleFile.etRuleOther.encoding = Encoding.UTF8;


            //默认搜索网址:[http://www.diytrade.com/china/suppliers/0-s-c-2/Search.html?qs=%E6%89%8B%E6%9C%BA&qc=prd]
            String sKeyWord = "qs=" + Main_UrlEncoding(etSearchInfo.etPlanBase.etKeyWord.sKeyWord);          
            // This request only reads the total hit count; the page URLs themselves are built in
            // the loop below.
            HtmlNode etMainNode = Main_GetWebFileToHtmlNode("http://cn.diytrade.com/china/suppliers/0-s-c-2/Search.html?" + sKeyWord + "&qc=prd", Encoding.UTF8);
            // The count is the text of the first bold element in the results status box, converted
            // with Convert.ToInt32.
            int nCount=Convert.ToInt32(etMainNode.SelectSingleNode("//div[@class='statusBox md ui-helper-clearfix']/span/b[1]").InnerText);
            // Rounds up at 30 results per page: 61 gives 2 full pages plus a remainder of 1, so 3
            // pages; 0 gives no pages and no URLs.
            int nPage=nCount/30;
            int nTemp=nCount%30;
            if(nTemp>0)
            {
                nPage++;
            }
            //获取列表(分页)
            for (int i = 0; i < nPage; i++)
            {
                // Page numbers run from 1 to nPage and go into the path segment after "0-s-c-".
                etSearchInfo.lstSearchUrl.Add("http://cn.diytrade.com/china/suppliers/0-s-c-"+(i+1)+"/Search.html?" + sKeyWord + "&qc=prd");
            }



            
           

        }

        /// <summary>
        /// 获取公司信息实体
        /// </summary>
        /// <param name="etCompanyInfo">保存对应数据的实体</param>
        public void Rule_GetCompanyInfoEntity(CompanyInfoEntity etCompanyInfo)
        {
            //规则开发测试:[获取并检查网页中属性代码能否取到]

            HtmlNode etMainNode = Main_GetWebFileToHtmlNode(etCompanyInfo.sCompanyUrl, Encoding.UTF8);
            // Finds the company details table inside the section whose heading reads 公司信息.
            HtmlNode etNode = etMainNode.SelectSingleNode("//div[h4[text()='公司信息']]/..//div[@class='cnt comInfoContainer']/table[@class='comInfoTable']");
            
            // Each field comes from the table row whose th label matches; the labels end in a
            // full-width colon, which has to match the page text exactly.
            etCompanyInfo.sCompanyName = Main_GetElementDataToString(etNode, "tr[th[text()='公司名称︰']]/td");                 
            etCompanyInfo.sCity=Main_GetElementDataToString(etNode, "tr[th[text()='国家/地区︰']]/td/h3");                    
            etCompanyInfo.sAddress = Main_GetElementDataToString(etNode, "tr[th[text()='公司地址︰']]/td");                 
            etCompanyInfo.sZipCode = Main_GetElementDataToString(etNode, "tr[th[text()='邮政编码︰']]/td");              
            etCompanyInfo.sTel = Main_GetElementDataToString(etNode, "tr[th[text()='电话︰']]/td");                    
            etCompanyInfo.sFax = Main_GetElementDataToString(etNode, "tr[th[text()='传真︰']]/td");                    
            // Removes the literal text "&nbsp" (with no semicolon) from the contact text before it
            // is split.
            string sLinkMan = Main_GetElementDataToString(etNode, "tr[th[text()='联系人︰']]/td").Replace("&nbsp","");                    
            // Keeps the text before the first '(' as the contact name, so "X(Manager)" gives "X";
            // with no '(' the whole string is kept.
            etCompanyInfo.sLinkMan = sLinkMan.Split('(')[0];                    
            // The bracketed part of the same contact text is used as the position.
            etCompanyInfo.sPosition = Main_CutText(sLinkMan,"(" , ")");                    
            etCompanyInfo.sMobile = Main_GetElementDataToString(etNode, "tr[th[text()='手机︰']]/td");                 
            etCompanyInfo.sWebSite = Main_GetElementDataToString(etNode, "tr[th[text()='公司网址︰']]/td/a");                
            etCompanyInfo.sIndustry = Main_GetElementDataToString(etNode, "tr[th[text()='主营行业︰']]/td/h3");                   
            etCompanyInfo.sBusiness = Main_GetElementDataToString(etNode, "tr[th[text()='经营性质︰']]/td");                    
            etCompanyInfo.sCompanyCreateTime = Main_GetElementDataToString(etNode, "tr[th[text()='成立年份︰']]/td");                 
            etCompanyInfo.sStaffNumber = Main_GetElementDataToString(etNode, "tr[th[text()='员工人数︰']]/td");               
            // The description comes from the whole page, not from the details table.
            etCompanyInfo.sCompanyInfo = Main_GetElementDataToString(etMainNode, "//div[@class='cnt comPageDesc']");
          
        }
    
    }
}
