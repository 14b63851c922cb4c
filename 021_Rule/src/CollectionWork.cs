/*
 * Collection rule for a business directory site, built on the MainKernel_V1 helpers for fetching
 * pages, running XPath queries and URL-encoding text. Rule_GetSearchUrlArray turns a keyword into
 * a list of numbered search-result page URLs. Rule_GetTaskUrlArray reads one result page, named by
 * sSearchUrl, and collects company links into lstCompanyUrl. Rule_GetCompanyInfoEntity then
 * fetches one company page and copies its contact fields into the entity, with a separate XPath
 * layout for each of two URL forms. No state is kept between calls; all data passes through the
 * entities.
 */
using System;
using System.Text;
using CollectionInterFace.InterFace.Kernel.V1;
using CollectionInterFace.InterFace.V1;
using CollectionInterFace.Entity.V1;
using HtmlAgilityPack;

namespace Rule
{
    public class CollectionWork : MainKernel_V1, RuleInterFace_V1
    {
        public CollectionWork(MainInterFace_V1 theMainObject)
            : base(theMainObject)
        {
        }

        #region 接口实现

        /// <summary>
        /// Records the rule's estimate of 20 data items per page in the shared init entity.
        /// </summary>
        public void Rule_Install(InitEntity etInit)
        {
            etInit.etRuleOtherInfo.iEstimate_PageDataCount = 20;
        }

        public void Rule_Init()
        {

        }

        public void Rule_Contiune()
        {
        }


        /// <summary>
        /// Returns true for every company, whatever its content.
        /// </summary>
        public bool Rule_OnRecoverAddCompany(CompanyInfoEntity etCompanyInfo)
        {
            return true;
        }

        /// <summary>
        /// Fetches a few fixed pages and runs one text extraction so the helpers can be tried by
        /// hand, then logs a test message.
        /// </summary>
        public void Rule_Test()
        {
            HtmlNode theHap = Main_GetWebFileToHtmlNode("http://www.b2b168.com/c168-10223565.html ", Encoding.UTF8);

            HtmlNode test = Main_GetWebFileToHtmlNode("http://gima.b2b168.com/home.aspx ", Encoding.UTF8);
            HtmlNode test1 = Main_GetWebFileToHtmlNode("http://www.b2b168.com/com0p2t0s0cci0qe58c97e4baac.html", Encoding.UTF8);
            string text = Main_GetElementTextToString(theHap,"//div/div/div/a") ;
            Main_PrintLog("测试功能");
        }

        /// <summary>
        /// Adds the href of every company-address link on the given result page to lstCompanyUrl,
        /// in page order.
        /// </summary>
        public void Rule_GetTaskUrlArray(SearchPlanEntity etPlanEntity)
        {
            HtmlNode theHap = Main_GetWebFileToHtmlNode(etPlanEntity.sSearchUrl,Encoding.UTF8);
            
            //公司地址
            HtmlNodeCollection theNodes =theHap.SelectNodes("//div[@ class='S-left']/ul/li[2]/span[1]/a");
            // A page without the expected list gives no nodes, and the method returns with nothing
            // added.
            if (theNodes == null)
            {
                return;
            }
            
            for (int i = 0; i < theNodes.Count; i++)
            {

                HtmlNode theNode = theNodes[i];
                // Each matched anchor must carry an href, or reading .Value throws.
                string url = theNode.Attributes["href"].Value;
                etPlanEntity.lstCompanyUrl.Add(url);
                
            }
        }

        /// <summary>
        /// Builds the list of result-page URLs for the plan's keyword by reading the page count
        /// from the first search page.
        /// </summary>
        public void Rule_GetSearchUrlArray(SearchInfoEntity etSearchInfo)
        {
            //http://www.b2b168.com/ComSearch.aspx?q=相机%20数码相机%20APS&t=0&s=0&Submit=%E6%90%9C+%E7%B4%A2&c=u
            string key = Main_UrlEncoding(etSearchInfo.etPlanBase.etKeyWord.sKeyWord.Trim(), Encoding.UTF8);
            //创建网页访问所需参数类
            UrlEntity queryUrl = Main_GetDefaultUrlEntity("http://www.b2b168.com/ComSearch.aspx?q="+key+"&t=0&s=0&Submit=%E6%90%9C+%E7%B4%A2&c=u");
            //设置网页编码
            queryUrl.Encoding = Encoding.UTF8;
            HtmlNode ele = Main_GetWebFileToHtmlNode(queryUrl);

            queryUrl.SUrl = "http://www.b2b168.com/ComSearch.aspx?q=" + key + "&t=0&s=0&Submit=%E6%90%9C+%E7%B4%A2&c=u";


            // Strips the percent signs from the encoded keyword, so "%AB%CD" becomes "ABCD", which
            // is the form used in the numbered page URLs below.
            string key1 = key.Replace("%", "");
 
            HtmlNode ethtml = Main_GetWebFileToHtmlNode("http://www.b2b168.com/ComSearch.aspx?q="+key+"&t=0&s=0&Submit=搜+索&c=u", Encoding.UTF8);
  
            string ss = Main_GetElementDataToString(ethtml, "//ul[@class='page line']");
            // A missing or blank pager means there are no pages to add, and the method stops.
            if (null == ss || ss.Trim()=="")
            {
                return;
              
            }

            // The page count is the text between "显示" and "页" in the pager.
            string str_number = Main_CutText(ss, "显示", "页");
            
          

            // Throws if the cut text is not a whole number, for example when either marker is
            // missing.
            double d_number = Convert.ToInt32(str_number);

            // With a count of 3, this adds the URLs for pages com0p1, com0p2 and com0p3, in order.
            for (int i = 0; i <d_number; i++)
            {
             
                etSearchInfo.lstSearchUrl.Add("http://www.b2b168.com/com0p" + (i+1) + "t0s0cci0qe" + key1 + ".html");
        
            }

        }

        /// <summary>
        /// Fills the entity from one company page, choosing the XPath layout by the URL's form.
        /// </summary>
        public void Rule_GetCompanyInfoEntity(CompanyInfoEntity etCompanyInfo)
        {
            
            string sUrl;
            HtmlNode a;
            string str_Context;
            int size;
            string username;
            // URLs without "/c168" have their contact.aspx subpage read, while "/c168" URLs are
            // read directly.
            if (!etCompanyInfo.sCompanyUrl.Contains("/c168"))
            {

                 sUrl = etCompanyInfo.sCompanyUrl + "/contact.aspx";

                //这个是第二页的链接 
                 string sUrl2  = etCompanyInfo.sCompanyUrl + "/home.aspx";
              
                 a = Main_GetWebFileToHtmlNode(sUrl, Encoding.UTF8);

                //公司名称
                etCompanyInfo.sCompanyName =Main_GetElementDataToString(a, "//div[@class='box-rightsidebar fr']/ul[2]/li[4]/a[1]");

                //联系人
                str_Context = Main_GetElementDataToString(a, "/html/body/div[4]/div[4]/ul[2]/li[4]/a[2]");
                // Keeps the text before the first full-width parenthesis, so "X（Y）" gives "X", and
                // the whole text if there is none.
                int num_size = str_Context.IndexOf('（');
                 username = num_size >= 0 ? str_Context.Substring(0, num_size) : str_Context;
                etCompanyInfo.sLinkMan = username;
                //电话
                etCompanyInfo.sTel = Main_GetElementDataToString(a, "/html/body/div[4]/div[4]/ul[2]/li[4]/text()[3]").Replace("电话：", "");
                //传真
                etCompanyInfo.sFax = Main_GetElementDataToString(a, "//div[@ id='box']/div[2]/div[2]/div/text()[4]").Replace("传真：", "");
                //手机
                etCompanyInfo.sMobile = Main_GetElementDataToString(a, "/html/body/div[4]/div[4]/ul[2]/li[4]/text()[5]").Replace("移动电话：", "");
                //邮编
                etCompanyInfo.sZipCode = Main_GetElementDataToString(a, "/html/body/div[4]/div[4]/ul[2]/li[4]/text()[7]").Replace("邮编：", "");
                //地址
                etCompanyInfo.sAddress = Main_GetElementDataToString(a, "/html/body/div[4]/div[4]/ul[2]/li[4]/text()[6]").Replace("地址：", "");
                //qq
                etCompanyInfo.sQQ = Main_GetElementDataToString(a, "/html/body/div[4]/div[4]/ul[2]/li[4]/text()[9]").Replace("Messager：", "");
            }
            else {
               // This layout also fills product, company type, description and website, which the
               // other branch leaves unset.
               string url= etCompanyInfo.sCompanyUrl;

               a = Main_GetWebFileToHtmlNode(url, Encoding.UTF8);

               etCompanyInfo.sCompanyName = Main_GetElementDataToString(a, "//ul[@class='vsb-contact']/dl[1]/dd[1]/a");
                //联系人
               str_Context = Main_GetElementDataToString(a, "//ul[@class='vsb-contact']/dl[1]/dd[2]");
               int num_size = str_Context.IndexOf('（');
               username = num_size >= 0 ? str_Context.Substring(0, num_size) : str_Context;
               etCompanyInfo.sLinkMan = username;
                //电话
               etCompanyInfo.sTel = Main_GetElementDataToString(a, "//ul[@class='vsb-contact']/dl[1]/dd[4]").Replace("电话：", "");
                //传真
               etCompanyInfo.sFax = Main_GetElementDataToString(a, "//ul[@class='vsb-contact']/dl[1]/dd[5]").Replace("传真：", "");
                //手机
               etCompanyInfo.sMobile = Main_GetElementDataToString(a, "//ul[@class='vsb-contact']/dl[1]/dd[6]").Replace("移动电话：", "");
                //邮编
               etCompanyInfo.sZipCode = Main_GetElementDataToString(a, "/html/body/div[4]/div[4]/ul[2]/li[4]/text()[7]").Replace("邮编：", "");
                //地址
               etCompanyInfo.sAddress = Main_GetElementDataToString(a, "//ul[@class='vsb-contact']/dl[1]/dd[3]").Replace("地址", "");

                //产品
               etCompanyInfo.sProduct = Main_GetElementDataToString(a, "//ul[@class='vsb-Xcontent vsb-TOP']/li[4]/table/tr[11]/td");

                //类型
               etCompanyInfo.sCompanyType = Main_GetElementDataToString(a, "//ul[@class='vsb-Xcontent vsb-TOP']/li[4]/table/tr[2]/td[1]");

               //公司简介
               etCompanyInfo.sCompanyInfo = Main_GetElementTextToString(a, "//ul[@class='vsb-Xcontent vsb-TOP']/li[2] ");

               //网址
               etCompanyInfo.sWebSite = Main_GetElementDataToString(a, "//ul[@class='vsb-contact']/dl[1]/dd[7]/a ");

            }


        }

        #endregion


    }
}
