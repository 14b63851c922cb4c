/*
 * Implements a scraping rule on top of the kernel base class, fetching every page through the
 * inherited Main_ helpers and decoding it as GBK. Rule_GetSearchUrlArray turns a keyword into the
 * list of result page URLs. Rule_GetTaskUrlArray collects the company links from the result page
 * named in a search plan. Rule_GetCompanyInfoEntity fills one company's contact fields from its
 * introduction page. Results are written into the entity lists and fields passed in, not returned.
 */
using System;
using System.Text;
using CollectionInterFace.Entity.V1;
using CollectionInterFace.InterFace.V1;
using CollectionInterFace.InterFace.Kernel.V1;
using HtmlAgilityPack;



namespace Rule
{
    public class CollectionWork : MainKernel_V1, RuleInterFace_V1
    {
        public CollectionWork(MainInterFace_V1 theMainObject)
            : base(theMainObject)
        {


        }

        #region 内核函数
        public void Rule_Install(InitEntity etInit)
        {
            // Sets the estimated number of items per page that the host is given at install time.
            etInit.etRuleOtherInfo.iEstimate_PageDataCount = 20;
        }
        public void Rule_Init()
        {
        }
        public void Rule_Contiune()
        {

        }
        public bool Rule_OnRecoverAddCompany(CompanyInfoEntity etCompanyInfo)
        {


            // Accepts every recovered company without checking it.
            return true;
        }
        public void Rule_Test()
        {
            HtmlNode nNode = this.Main_GetWebFileToHtmlNode("http://search.bestb2b.com/cgi.c?q=%BF%C6%BC%BC&start=2", Encoding.GetEncoding("gbk"));
            HtmlNode nNodetest = this.Main_GetWebFileToHtmlNode("http://www.bestb2b.com/939338.html", Encoding.GetEncoding("gbk"));
            String sNodetest = this.Main_GetElementDataToString(nNode, "//div[@class='Bus-Data Timesbackground']/p[1]/a");

            string sXPath = "//div[@class='boxwin485 fl']";
            String snodeTemp = this.Main_GetElementDataToString(nNode, sXPath);

            string sXPath2 = "//div[@class='t3']/table/tr[3]/td[2]";
            String sText = this.Main_GetElementDataToString(nNode, sXPath2);
            return;




        }


        public void Rule_GetTaskUrlArray(SearchPlanEntity etSearchPlan)
        {
            HtmlNode nNode = this.Main_GetWebFileToHtmlNode(etSearchPlan.sSearchUrl, Encoding.GetEncoding("gbk"));//先得到内容页
            HtmlNodeCollection nodes = nNode.SelectNodes("//div[@ id='main']/div/h2/a ");//得到公司企业URL列表
            // A page with no matching links adds nothing to the plan.
            if (nodes == null) return;
            for (int i = 0; i < nodes.Count; i++)
            {
                HtmlNode node = nodes[i];

                // The href is added exactly as it appears, so a relative link stays relative.
                string eachUrl = node.Attributes["href"].Value;
                etSearchPlan.lstCompanyUrl.Add(eachUrl);
            }

        }


        public void Rule_GetSearchUrlArray(SearchInfoEntity etSearchInfo)
        {
            String sKayTEmp = this.Main_UrlEncoding(etSearchInfo.etPlanBase.etKeyWord.sKeyWord.Trim(), Encoding.GetEncoding("gbk"));//gbk 写法
            // An empty keyword, or one that encodes to nothing, produces no search URLs.
            if (sKayTEmp == null || sKayTEmp.Trim() == "") return;//如果关键词为空,退出


            HtmlNode node = this.Main_GetWebFileToHtmlNode("http://search.bestb2b.com/cgi.c?q=" + sKayTEmp + "&start=1", Encoding.GetEncoding("gbk"));
            String sTemp = this.Main_GetElementDataToString(node, "//span[@class='txthtml'] ");//获取搜索信息
            // No summary span means the search found nothing, so the URL list stays empty.
            if (sTemp == null || sTemp.Trim() == "")
            {
                //这里是没有数据..暂时停止搜索
                return;
            }

            // The total result count is the text between the two marker characters in the summary.
            String countTemp = this.Main_CutText(sTemp, "计", "条");
            int sumCount = Convert.ToInt32(countTemp);//这里要转换为INt 类型

            // Assumes ten results per page: 11 results give ceiling(1.1) = 2 pages, and 0 results
            // give no pages.
            int i = Convert.ToInt32(Math.Ceiling((double)sumCount / 10));//然后除10... {1.1 }就是2页

            for (int j = 0; j < i; j++)
            {
                // The start value is j followed by the digit 1, so the loop yields 01, 11, 21 and
                // so on.
                etSearchInfo.lstSearchUrl.Add("http://search.bestb2b.com/cgi.c?q=" + sKayTEmp + "&start=" + j + "" + 1 + "");
            }

            return;
        }


        public void Rule_GetCompanyInfoEntity(CompanyInfoEntity etCompanyInfo)
        {

            string url = etCompanyInfo.sCompanyUrl;

            // Derives the introduction page address from the company URL, e.g. corp_123.htm
            // becomes 123.html.
            string urlintroduce = url.Replace("corp_", "").Replace(".htm", ".html").Trim();//介绍的链接

            HtmlNode nNode = this.Main_GetWebFileToHtmlNode(urlintroduce, Encoding.GetEncoding("gbk"));//先得到内容页


            HtmlNode todayvisited = this.Main_GetWebFileToHtmlNode(url, Encoding.GetEncoding("gbk"));



            // The name is the second text node of the first table row, with its label prefix
            // removed.
            etCompanyInfo.sCompanyName = this.Main_GetElementTextToString(nNode, "//table/tr[1]/td/text()[2]").Replace("服务公司:", "");//公司名字

            // Contact fields are read by fixed row position, rows 3 to 8, so any change to the row
            // order fills the wrong fields.
            etCompanyInfo.sLinkMan = this.Main_GetElementDataToString(nNode, "//table/tr[4]/td/b");
            etCompanyInfo.sTel = this.Main_GetElementDataToString(nNode, "//table/tr[3]/td/b");//公司电话
            etCompanyInfo.sQQ = this.Main_GetElementDataToString(nNode, "//table/tr[5]/td/b");
            etCompanyInfo.sEmail = this.Main_GetElementDataToString(nNode, "//table/tr[6]/td/b");
            etCompanyInfo.sAddress = this.Main_GetElementDataToString(nNode, "//table/tr[7]/td/b");
            etCompanyInfo.sMobile = this.Main_GetElementDataToString(nNode, "//table/tr[8]/td/b");

            // The website is taken from the href attribute of the second footer link, not from its
            // text.
            etCompanyInfo.sWebSite = this.Main_GetElementDataToString(nNode, "//div[@id='footer']/a[2]", "href");


            return;
        }
        #endregion 内核函数

    }
}
