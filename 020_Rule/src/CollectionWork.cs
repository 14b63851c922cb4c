/*
 * Implements a collection rule on top of a host kernel base class, which supplies the page
 * fetching, HTML parsing, text cutting and URL encoding helpers used throughout.
 * Rule_GetSearchUrlArray turns a keyword into every result page URL and adds them to lstSearchUrl.
 * Rule_GetTaskUrlArray reads one result page and collects company links into lstCompanyUrl.
 * Rule_GetCompanyInfoEntity fills a company record from four requests that share one cookie
 * container: a summary page, two navigation responses signed with a token cut from that page, and
 * a contact page. The two search methods reuse one UrlEntity field, so settings one of them makes
 * carry over to later requests.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using HtmlAgilityPack;

using CollectionInterFace.InterFace.V1;
using CollectionInterFace.Entity.V1;
using CollectionInterFace.InterFace.Kernel.V1;


namespace Rule
{
    /// <summary>
    /// Derives from the kernel, which receives the main object through the constructor, and
    /// implements the rule interface whose methods the host calls.
    /// </summary>
    public class CollectionWork : CollectionInterFace.InterFace.Kernel.V1.MainKernel_V1, CollectionInterFace.InterFace.V1.RuleInterFace_V1
    {
        /// <summary>
        /// Shared by both search methods. Each call overwrites SUrl and Encoding before fetching,
        /// but AllowAutoRedirect, once set to true in Rule_GetSearchUrlArray, stays set for later
        /// requests on this entity.
        /// </summary>
        private UrlEntity etUrl;
        public CollectionWork(CollectionInterFace.InterFace.V1.MainInterFace_V1 theMainObject)
            :
            base(theMainObject)
        {
            // Taken once, at construction, from the kernel's default request settings.
            etUrl = base.Main_GetDefaultUrlEntity();
        }

        #region 按执行顺序
        /// <summary>
        /// 安装主体及规则编写
        /// </summary>
        /// <param name="etInit"></param>
        public void Rule_Install(InitEntity etInit)
        {
            //最大采集线程数
            etInit.etRuleAdvancedEntity.IMaxCollectionWorkThreadCount = 20;
            //移除采集到的硬盘数据
            etInit.etRuleAdvancedEntity.IsDeleteScript = false;
            //加入干扰文件
            etInit.etRuleAdvancedEntity.AddReplaceIp(@"", "亲，慢慢来，请先坐下来喝口水", System.Text.Encoding.GetEncoding("GB2312"));
        }

        /// <summary>
        /// 规则主体初始化
        /// </summary>
        public void Rule_Init()
        {
        }

        /// <summary>
        /// 规则继续时
        /// </summary>
        public void Rule_Contiune()
        {
        }

        /// <summary>
        /// 是否添加
        /// </summary>
        /// <param name="etCompanyInfo"></param>
        /// <returns></returns>
        public bool Rule_OnRecoverAddCompany(CompanyInfoEntity etCompanyInfo)
        {
            // Returns true with no checks, so every recovered company is accepted.
            return true;
        }

        /// <summary>
        /// 测试用
        /// </summary>
        public void Rule_Test()
        {

        }

        /// <summary>
        /// 获取搜索结果中的url列表
        /// </summary>
        /// <param name="etSearchPlan"></param>
        public void Rule_GetTaskUrlArray(SearchPlanEntity etSearchPlan)
        {
            etUrl.SUrl = etSearchPlan.sSearchUrl;
            etUrl.Encoding = Encoding.UTF8;
            HtmlNode hnCompanyList = base.Main_GetWebFileToHtmlNode(etUrl);
            // SelectNodes returns null when nothing matches, which is why the loop condition tests
            // hntrs, so a result page with no companies adds no URLs.
            HtmlNodeCollection hntrs = hnCompanyList.SelectNodes("//div[@class='search-list-company']/ul/li/div/a");
            for (int i = 0; hntrs != null && i < hntrs.Count; ++i)
            {
                HtmlNode hntr = hntrs[i];
                // The href value is stored exactly as it appears in the page, with no conversion
                // to an absolute URL.
                etSearchPlan.lstCompanyUrl.Add(hntr.Attributes["href"].Value);
            }

        }

        /// <summary>
        /// 搜索页面。(插件需要把所有的搜索页面，放入lstSearchUrl中)
        /// </summary>
        /// <param name="etSearchInfo"></param>
        public void Rule_GetSearchUrlArray(SearchInfoEntity etSearchInfo)
        {
            // The keyword is URL-encoded as UTF-8 before it goes into the query string.
            etUrl.SUrl = "http://m.1688.com/page/search.html?type=company&keywords=" + base.Main_UrlEncoding(etSearchInfo.etPlanBase.etKeyWord.sKeyWord, Encoding.GetEncoding("UTF-8"));
            etUrl.Encoding = Encoding.GetEncoding("UTF-8");

            HtmlNode hnPageHtml = base.Main_GetWebFileToHtmlNode(etUrl);
            // The company search segment is the text between the markers. For example, page text
            // containing "search/-k123.html" yields "k123".
            string sTypeUrltext = base.Main_CutText(hnPageHtml.InnerHtml, "search/-", ".");//公司搜索地址

            // Page 1 is fetched only to read the total page count. Redirects are enabled here and
            // stay enabled on etUrl afterwards.
            etUrl.SUrl = "http://m.1688.com/gongsi_search/-" + sTypeUrltext + ".html?spm=a26g8.7662816.0.0.OCwq4B&sortType=pmSort&beginPage=1";
            etUrl.AllowAutoRedirect = true;
            hnPageHtml = base.Main_GetWebFileToHtmlNode(etUrl);
            // The hidden input's value attribute holds the page count, or an empty string when it
            // is missing.
            string sPageInfo = base.Main_GetElementDataToString(hnPageHtml, "//input[@id='page_info_msg']", "value");

            int nPage;
            if (!String.IsNullOrEmpty(sPageInfo))//转为当前搜索关键字的共更多页
            {
                // A value of "3" gives nPage 3. A value that is not numeric makes Convert.ToInt32
                // throw, and the exception leaves this method.
                nPage = Convert.ToInt32(sPageInfo);
            }
            else
            {
                nPage = 0;
            }

            // Pages are added from beginPage=1 up to nPage; a count of 0 adds no URLs.
            for (int i = 1; i <= nPage; i++)
            {
                // Built the same way as the probe URL, changing only beginPage, so nPage 3 adds
                // beginPage=1, 2 and 3.
                etSearchInfo.lstSearchUrl.Add("http://m.1688.com/gongsi_search/-" + sTypeUrltext + ".html?spm=a26g8.7662816.0.0.OCwq4B&sortType=pmSort&beginPage=" + (i));
            }


        }

        /// <summary>
        /// 基于Url地址的采集方式
        /// 采集公司信息
        /// </summary>
        /// <param name="etCompanyInfo"></param>
        public void Rule_GetCompanyInfoEntity(CompanyInfoEntity etCompanyInfo)
        {
            // Uses a fresh entity, so the redirect setting left on etUrl does not apply to these
            // requests.
            UrlEntity urlEntity = base.Main_GetDefaultUrlEntity();
            urlEntity.SUrl = etCompanyInfo.sCompanyUrl;
            urlEntity.Encoding = System.Text.Encoding.GetEncoding("GB2312");
            // The same container goes with all four requests below, because urlEntity is reused
            // for each of them.
            urlEntity.Cc = new System.Net.CookieContainer(); //设置cookie
            urlEntity.Cc.Add(new System.Net.Cookie("isg", "ISG_COOKIE_VALUE", "/", "1688.com"));
            //显示页面
            string biservid = Main_CutText(etCompanyInfo.sCompanyUrl, "http://m.1688.com/winport/", ".");

            // The member id is cut from the company URL. For example, ".../winport/abc.html" gives
            // "abc", and the summary page becomes ".../winport/company/abc.html".
            urlEntity.SUrl = "http://m.1688.com/winport/company/" + biservid + ".html";
            urlEntity.Encoding = System.Text.Encoding.GetEncoding("UTF-8");
            HtmlNode hncompany = base.Main_GetWebFileToHtmlNode(urlEntity);
            // The token is the quoted value that follows csrf":" in the summary page. Both
            // navigation requests below send it.
            string csrf = Main_CutText(hncompany.InnerHtml, "csrf\":\"", "\"");
            // The module path and the JSON options naming the member id are URL-encoded. The
            // trailing _ parameter is the current Unix time in seconds.
            urlEntity.SUrl = "http://m.1688.com/winport/company/" + biservid + ".html?_csrf=" + csrf + "&__wing_navigate_type=view&__wing_navigate_url=" + Main_UrlEncoding(@"winport:modules/archive/authinfo", Encoding.UTF8)
                            + "&__wing_navigate_options="
                            + Main_UrlEncoding("{\"data\":{\"memberId\":\"" + biservid + "\"}}", Encoding.UTF8)
                            + "&_="
                            + GetTimeStamp();
            urlEntity.Encoding = System.Text.Encoding.GetEncoding("UTF-8");
            // The authinfo response supplies the registration fields and the phone items below.
            HtmlNode hndata = base.Main_GetWebFileToHtmlNode(urlEntity);


            // Same request shape as above, but it asks for the contact module.
            urlEntity.SUrl = "http://m.1688.com/winport/company/" + biservid + ".html?_csrf=" + csrf + "&__wing_navigate_type=view&__wing_navigate_url=" + Main_UrlEncoding(@"winport:modules/archive/contact", Encoding.UTF8)
                            + "&__wing_navigate_options="
                            + Main_UrlEncoding("{\"data\":{\"memberId\":\"" + biservid + "\"}}", Encoding.UTF8)
                            + "&_="
                            + GetTimeStamp();

            urlEntity.Encoding = System.Text.Encoding.GetEncoding("UTF-8");
            HtmlNode hncontactdata = base.Main_GetWebFileToHtmlNode(urlEntity);

            // Requests the contact page on the subdomain named by the member id, decoded as GBK.
            urlEntity.SUrl = "http://" + biservid + ".1688.com/page/contactinfo.htm";
            urlEntity.Encoding = System.Text.Encoding.GetEncoding("GBK");
            HtmlNode hncontactinfodata;
            hncontactinfodata = base.Main_GetWebFileToHtmlNode(urlEntity);

            #region 赋值

            etCompanyInfo.sWangWang = biservid;
            // Each summary field is the first span that follows the em label containing the given
            // text.
            etCompanyInfo.sCompanyName = base.Main_GetElementDataToString(hncompany, @"//em[contains(text(),'公司名称')]/following-sibling::span[1]");
            etCompanyInfo.sAddress = base.Main_GetElementDataToString(hncompany, @"//em[contains(text(),'地址')]/following-sibling::span[1]");
            etCompanyInfo.sBusiness = base.Main_GetElementDataToString(hncompany, @"//em[contains(text(),'经营模式')]/following-sibling::span[1]");
            // The registration office value cut from the archive text below replaces this one.
            etCompanyInfo.sAuthenticationSystem = base.Main_GetElementDataToString(hncompany, @"//em[contains(text(),'质量认证')]/following-sibling::span[1]");
            etCompanyInfo.sRegeditCity = base.Main_GetElementDataToString(hncompany, @"//em[contains(text(),'注册地')]/following-sibling::span[1]");
            // The legal representative cut from the archive text below replaces this summary
            // value.
            etCompanyInfo.sLegal = base.Main_GetElementDataToString(hncompany, @"//em[contains(text(),'法定代表')]/following-sibling::span[1]");
            etCompanyInfo.sStaffNumber = base.Main_GetElementDataToString(hncompany, @"//em[contains(text(),'员工人数')]/following-sibling::span[1]");
            etCompanyInfo.sProduct = base.Main_GetElementDataToString(hncompany, @"//em[contains(text(),'主营产品')]/following-sibling::span[1]");
            // The start markers contain a literal "&nbsp;", and the end marker is a backslash
            // followed by n, not a newline, so these fields are cut from the escaped text the
            // archive response returns.
            etCompanyInfo.sCompanyCreateTime = base.Main_CutText(hndata.InnerText, @"成立日期&nbsp;:", "\\n");
            etCompanyInfo.sRegeditInfo = base.Main_CutText(hndata.InnerText, @"注册号&nbsp;:", "\\n");
            etCompanyInfo.sLegal = base.Main_CutText(hndata.InnerText, @"法人代表&nbsp;:", "\\n");
            etCompanyInfo.sCompanyType = base.Main_CutText(hndata.InnerText, @"企业类型&nbsp;:", "\\n");
            etCompanyInfo.sAuthenticationSystem = base.Main_CutText(hndata.InnerText, @"登记机关&nbsp;:", "\\n");

            etCompanyInfo.sLinkMan = base.Main_GetElementDataToString(hncontactinfodata, @"//a[@class='membername']");
            // Fallback order: the contact page link first, then text cut from the contact
            // response, then an XPath into that response. Each fallback runs only when the
            // previous one left an empty string.
            if (etCompanyInfo.sLinkMan == "") etCompanyInfo.sLinkMan = base.Main_CutText(hncontactdata.InnerHtml, "wangwang-content\" text-overflow\\\"=\"\">", "</span>");
            if (etCompanyInfo.sLinkMan == "") etCompanyInfo.sLinkMan = base.Main_GetElementDataToString(hncontactdata, @"//*[@id=""scroller""]/div[3]/ul/li[1]/div/span");
            // Matches a dl whose dt contains that single character and reads its dd. The fax and
            // homepage fields below follow the same pattern.
            etCompanyInfo.sZipCode = base.Main_GetElementDataToString(hncontactinfodata, @"//dl[dt[contains(text(),'编')]]/dd");
            etCompanyInfo.sFax = base.Main_GetElementDataToString(hncontactinfodata, @"//dl[dt[contains(text(),'真')]]/dd");
            // The homepage field takes the link's href attribute rather than its text.
            etCompanyInfo.sWebSite = base.Main_GetElementDataToString(hncontactinfodata, @"//dl[dt[contains(text(),'页')]]/dd/div/a", "href");
            HtmlNodeCollection imgnodes = hndata.SelectNodes("//div[@class='archive-sheet-item phone']");
            List<string> strphone = new List<string>();
            for (int j = 0; j < imgnodes.Count; j++)
            {
                strphone.Add(imgnodes[j].InnerText);
            }
            // All phone items are joined with commas, so items "a" and "b" give "a,b".
            etCompanyInfo.sTel = String.Join(",", strphone.ToArray());

            #endregion



        }

        #endregion

        /// <summary>
        /// Returns whole seconds since the Unix epoch as a string, used as the _ query parameter.
        /// </summary>
        public static string GetTimeStamp()
        {
            // UtcNow keeps the local time zone out of the difference.
            System.TimeSpan cha = (DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, 0));
            // Convert.ToInt64 rounds the fractional seconds to the nearest integer instead of
            // truncating them.
            return Convert.ToInt64(cha.TotalSeconds).ToString();
        }

    }


}
