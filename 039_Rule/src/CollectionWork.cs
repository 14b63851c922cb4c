//功能:采集规则
using HtmlAgilityPack;
using CollectionInterFace.Entity.V1;
using CollectionInterFace.InterFace.Kernel.V1;
using CollectionInterFace.InterFace.V1;
using System;
using System.Text;
namespace Rule
{
    /// <summary>
    /// This is the collection rule for the directory. It builds search URLs per keyword, gathers
    /// company links from each result page and fills CompanyInfoEntity from the company pages.
    /// </summary>
    public class CollectionWork : MainKernel_V1, RuleInterFace_V1
    {
        string sAttributes;
        public CollectionWork(MainInterFace_V1 theMainObject)
            : base(theMainObject)
        {
        }
        public void Rule_Install(InitEntity etInit)
        {
            // This estimate of 20 records per result page is handed to the host through etInit.
            etInit.etRuleOtherInfo.iEstimate_PageDataCount = 20;
        }
        //初始化数据
        public void Rule_Init()
        {
        }
        public void Rule_Contiune()
        {
        }
        //如果目标数据库中不存在相应的数据正常导出
        //如果目标数据库中存在相应的数据需要更新当前记录,则返回false,否则返回true
        public bool Rule_OnRecoverAddCompany(CompanyInfoEntity etCompanyInfo)
        {
            // This always returns true, so no existing record is ever flagged for update.
            return true;
        }
        //测试入口
        public void Rule_Test()
        {
            //根据网址获取内容
            HtmlNode theNode = Main_GetWebFileToHtmlNode("http://www.yellowurl.cn/1682221.html", Encoding.UTF8);
            //获取内容
            string sCompanyUrl = Main_GetElementDataToString(theNode, "/html/head/meta[3]/@content");
            string sCompanyInfo = Main_GetElementDataToString(theNode, "//div[@class='article']/p");
            string sCompanyName = Main_GetElementDataToString(theNode, "//div[@class='company-info']/table/tbody/tr[1]/td[2]");
            string sLinkMan = Main_GetElementDataToString(theNode, "//table/tbody/tr[3]/tr[4]/td[2]/strong");
            // Leftover "nbsp;" text in the cell is turned into spaces.
            string sTransaction = Main_GetElementDataToString(theNode, "//div[@class='company-info']/table/tbody/tr[2]/td[2]").Replace("nbsp;", " ");
            string sProvince = Main_GetElementDataToString(theNode, "//div[@class='company-info']/table/tbody/tr[3]/tr[1]/td[2]");
            string sIndustry = Main_GetElementDataToString(theNode, "//div[@class='company-info']/table/tbody/tr[3]/td[2]/table/tr/td[1]/a[1]/text()");
            // 经营模式
            string sSellType = Main_GetElementDataToString(theNode, "//table/tbody/tr[3]/tr[2]/td[2]");
            // 邮政编码
            string sZipCode = Main_GetElementDataToString(theNode, "//table/tbody/tr[3]/tr[5]/td[2]");
            //邮件
            string sEmail = Main_GetElementDataToString(theNode, "//table/tbody/tr[3]/tr[10]/td[2]/strong");
            // 网址
            string sWebSite = Main_GetElementDataToString(theNode, "//table/tbody/tr[3]/tr[6]/td[2]/a[2]");
            //企业传真
            string sFax = Main_GetElementDataToString(theNode, "//table/tbody/tr[3]/tr[7]/td[2]/strong");
            //企业电话
            string sTelePhone = Main_GetElementDataToString(theNode, "//table/tbody/tr[3]/tr[8]/td[2]/strong");
            //手机号码
            string smobileNumber = Main_GetElementDataToString(theNode, "//table/tbody/tr[3]/tr[9]/td[2]/strong");
            //详细地址
            string sAddress = Main_GetElementDataToString(theNode, "//table/tbody/tr[3]/tr[11]/td[2]/strong");
            // The values above are only fetched for inspection while testing. Nothing is stored,
            // and only this log line is written.
            Main_PrintLog("测试功能");
        }
        //url 取页面中所有产品的url
        public void Rule_GetTaskUrlArray(SearchPlanEntity etSearchPlan)
        {
            //获取url详细信息
            HtmlNode theNode = Main_GetWebFileToHtmlNode(etSearchPlan.sSearchUrl, Encoding.UTF8);
            //取url网址结点集合
            HtmlNodeCollection nodes = theNode.SelectNodes("//div[@class='result f s0']/h3/a");
            // SelectNodes returns null, not an empty collection, when no result link matches.
            for (int i = 0; nodes != null && i < nodes.Count; i++)
            {
                HtmlNode node = nodes[i];
                // Each href is added as it stands, with no de-duplication or host check.
                string url = node.Attributes["href"].Value;
                etSearchPlan.lstCompanyUrl.Add(url);
            }
        }
        //关键字搜索 等所有关键字取完  取源同url 取出他的url网址集合
        public void Rule_GetSearchUrlArray(SearchInfoEntity etSearchInfo)
        {
            string sKeyWord = etSearchInfo.etPlanBase.etKeyWord.sKeyWord.Trim(); //取关键字
            //获取url详细信息
            HtmlNode theNode = Main_GetWebFileToHtmlNode("http://search.yellowurl.cn/cse/search?q=" + sKeyWord + "&p=74&s=7157234435318523491&entry=1&cid=27304", Encoding.UTF8);
            ///判断是否可以搜索到信息
            if (theNode.InnerText.Contains("抱歉，没有找到与" + sKeyWord + "相关的结果"))
            {
                return;
            }
            double dPage = Convert.ToDouble(Main_GetElementTextToString(theNode, "//div[@id='pageFooter']/a[6]/span[2]"));
            int iNum = Convert.ToInt32(dPage);
            // Example: a footer of 5 gives 6 URLs (p=1 to 6). Any footer above 73 is capped at 74
            // URLs.
            int iStop; //系统默认最多搜索74页
            if (iNum > 73)
                iStop = 74;
            else
                iStop = iNum + 1;
            for (int j = 0; j < iStop; j++)
            {
                // The p parameter is 1-based, so loop index j maps to page j + 1.
                etSearchInfo.lstSearchUrl.Add("http://search.yellowurl.cn/cse/search?q=" + sKeyWord + "&p=" + (j + 1) + "&s=7157234435318523491&entry=1&cid=27304");
            }
        }
        /// <summary>
        /// Two page layouts are handled, chosen by the host in sCompanyUrl. Fields whose XPath
        /// matches nothing get whatever Main_GetElementTextToString returns for no match.
        /// </summary>
        public void Rule_GetCompanyInfoEntity(CompanyInfoEntity etCompanyInfo)
        {
            // The URL is read through the CompanyInfoBase view of the entity. All fields below are
            // written through the same view.
            String data = (String)((CompanyInfoBase)etCompanyInfo).sCompanyUrl;         // 公司网址
            String m_url = "www.yellowurl.cn";                        // 网址A
            int begin = 8;              //起始位置从1开始
            int length = 16;             //截取长度
            String str = data.Substring(begin - 1, length);
            // Other hosts are read from two subpages built from the company URL. The directory's
            // own host is read from the single page in the else branch.
            if (str != m_url)
            {
                //需要扩展的两个页面
                String _url_1 = data.Replace("cn/", "cn/contact/").Trim();
                // 获取第一个页面数据
                HtmlNode _firstNode = Main_GetWebFileToHtmlNode(_url_1, Encoding.UTF8);
                ///接下来是解析第一个页面数据
                ((CompanyInfoBase)etCompanyInfo).sCompanyName = Main_GetElementTextToString(_firstNode, "//table/tr[td[contains(text(),'公司名称')]]/td[2]"); //公司名
                ((CompanyInfoBase)etCompanyInfo).sLinkMan = Main_GetElementTextToString(_firstNode, "//table/tr[td[contains(text(),'联')]]/td[2]");
                ((CompanyInfoBase)etCompanyInfo).sTel = Main_GetElementTextToString(_firstNode, "//table/tr[td[contains(text(),'公司电话')]]/td[2]");
                ((CompanyInfoBase)etCompanyInfo).sMobile = Main_GetElementTextToString(_firstNode, "//table/tr[td[contains(text(),'通讯')]]/td[2]");
                ((CompanyInfoBase)etCompanyInfo).sFax = Main_GetElementTextToString(_firstNode, "//table/tr[td[contains(text(),'公司传真')]]/td[2]");
                ((CompanyInfoBase)etCompanyInfo).sAddress = Main_GetElementTextToString(_firstNode, "//table/tr[td[contains(text(),'公司地址')]]/td[2]");
                ((CompanyInfoBase)etCompanyInfo).sWebSite = Main_GetElementTextToString(_firstNode, "//table/tr[td[contains(text(),'公司网址')]]/td[2]/a[2]");
                //开始解析第二个页面
                String _url_2 = data.Replace("cn/", "cn/introduce/").Trim();
                // 获取第二个页面数据
                HtmlNode _secondNode = Main_GetWebFileToHtmlNode(_url_2, Encoding.UTF8);
                //添加数据
                ((CompanyInfoBase)etCompanyInfo).sCompanyInfo = Main_GetElementTextToString(_secondNode, "//td[@id='main']/div[4]/div/table/tr/td"); ; //公司简介
                ((CompanyInfoBase)etCompanyInfo).sCompanyType = Main_GetElementTextToString(_secondNode, "//div[@class='main_body']/div/table[1]/tr[1]/td[4]");          //公司类型
                ((CompanyInfoBase)etCompanyInfo).sCompanyCreateTime = Main_GetElementTextToString(_secondNode, "//div[7]/div/table[1]/tr[td[contains(text(),'注册年份')]]/td[4]"); //成立时间 
                ((CompanyInfoBase)etCompanyInfo).sRegeditCity = Main_GetElementTextToString(_secondNode, "//div/table[1]/tr[td[contains(text(),'地：')]]/td[2]");               //注册城市
                ((CompanyInfoBase)etCompanyInfo).sIndustry = Main_GetElementTextToString(_secondNode, "//div/table[2]/tr[td[contains(text(),'主营行业')]]/td[2]/table/tr[1]/td[1]/a");       //所属行业
                ((CompanyInfoBase)etCompanyInfo).sProduct = Main_GetElementTextToString(_secondNode, "//div/table[2]/tr[td[contains(text(),'销售的产品')]]/td[2]");  //销售的产品 
            }
            else
            {
                // The directory's own pages hold all fields on one page, located by the label text
                // in the first cell of each row.
                HtmlNode Node = Main_GetWebFileToHtmlNode(data, Encoding.UTF8);
                // 获取字符串
                ((CompanyInfoBase)etCompanyInfo).sCompanyInfo = Main_GetElementTextToString(Node, "//div[1]/div[@class='article']/p"); ; //公司介绍
                ((CompanyInfoBase)etCompanyInfo).sProduct = Main_GetElementTextToString(Node, "//div[@class='article']/p"); ; //产品
                ((CompanyInfoBase)etCompanyInfo).sCompanyName = Main_GetElementDataToString(Node, "//div[@class='company-info']/table/tbody/tr[1]/td[2]");      //公司名
                ((CompanyInfoBase)etCompanyInfo).sLinkMan = Main_GetElementTextToString(Node, "//tbody/tr[td[contains(text(),'人')]]/td[2]/strong");   //联系人 
                ((CompanyInfoBase)etCompanyInfo).sProvince = Main_GetElementTextToString(Node, "//tbody/tr[td[contains(text(),'所在地区')]]/td[2]");  //省份
                ((CompanyInfoBase)etCompanyInfo).sCompanyType = Main_GetElementTextToString(Node, "//tbody/tr[td[contains(text(),'企业类型')]]/td[2]");    //公司类型
                ((CompanyInfoBase)etCompanyInfo).sIndustry = Main_GetElementTextToString(Node, "//table/tr/td[1]/a");      //所属行业
                ((CompanyInfoBase)etCompanyInfo).sBusiness = Main_GetElementTextToString(Node, "//tbody/tr[td[contains(text(),'经营模式')]]/td[2]");   //经营模式
                ((CompanyInfoBase)etCompanyInfo).sZipCode = Main_GetElementTextToString(Node, "//tbody/tr[td[contains(text(),'邮政编码')]]/td[2]");         //邮政编码
                ((CompanyInfoBase)etCompanyInfo).sEmail = Main_GetElementTextToString(Node, "//tbody/tr[td[contains(text(),'邮件')]]/td[2]/strong");        //邮件
                ((CompanyInfoBase)etCompanyInfo).sWebSite = Main_GetElementTextToString(Node, "//tbody/tr[td[contains(text(),'企业网址')]]/td[2]/a");          //网址
                ((CompanyInfoBase)etCompanyInfo).sTel = Main_GetElementTextToString(Node, "//tbody/tr[td[contains(text(),'企业电话')]]/td[2]/strong");        //企业电话
                ((CompanyInfoBase)etCompanyInfo).sMobile = Main_GetElementTextToString(Node, "//tbody/tr[td[contains(text(),'手机号码')]]/td[2]/strong");      //手机
                ((CompanyInfoBase)etCompanyInfo).sFax = Main_GetElementTextToString(Node, "//tbody/tr[td[contains(text(),'企业传真')]]/td[2]/strong");            //传真
                ((CompanyInfoBase)etCompanyInfo).sAddress = Main_GetElementTextToString(Node, "//tbody/tr[td[contains(text(),'详细地址')]]/td[2]/strong");        //地址
            }
        }
    }
}
