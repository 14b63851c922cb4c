/*
 * Scrapes company contact details from a search site, using fetch and XPath helpers inherited from
 * MainKernel_V1. Rule_GetSearchUrlArray reads the total page count from the first result page for
 * a keyword and builds one result-page address per page. Rule_GetTaskUrlArray reads one result
 * page and collects each company link's href into the plan. Rule_GetCompanyInfoEntity prefixes
 * such a relative link with the site host, loads the detail page and fills the entity's fields.
 * All three fetch pages as GB2312.
 */
using System;
using System.Text;
using CollectionInterFace.InterFace.V1;
using CollectionInterFace.InterFace.Kernel.V1;
using CollectionInterFace.Entity.V1;

namespace Rule
{
	public class CollectionWork : MainKernel_V1, RuleInterFace_V1
	{
		/// <summary>
		/// Hands the main object to the base class, which supplies the Main_ fetch, XPath and
		/// URL-encoding helpers used below.
		/// </summary>
		public CollectionWork(MainInterFace_V1 theMainObject)
			: base(theMainObject)
		{
		}
		/// <summary>
		/// Sets two install options: an estimated page data count of 20 and the flag named
		/// IsReplaceOx00to0x20.
		/// </summary>
		public void Rule_Install(InitEntity etInit)
		{
			etInit.etRuleOtherInfo.iEstimate_PageDataCount = 20;
			etInit.etRuleAdvancedEntity.IsReplaceOx00to0x20 = true;
		}
		public void Rule_Init()
		{

		}
		public void Rule_Contiune()
		{
		}

		/// <summary>
		/// Returns true for every company, so no recovered entry is filtered out here.
		/// </summary>
		public bool Rule_OnRecoverAddCompany(CompanyInfoEntity etCompanyInfo)
		{
			return true;
		}

		/// <summary>
		/// Loads one fixed search page as UTF-8 and reads sample fields by position-based XPath
		/// into locals that are never stored.
		/// </summary>
		public void Rule_Test()
		{
			HtmlAgilityPack.HtmlNode rootNode = Main_GetWebFileToHtmlNode("http://search.ebdoor.com/SearchCompany.aspx?Keyword=信息&ipage=1", Encoding.UTF8);
			System.IO.File.WriteAllText(@"d:\154549.xml", rootNode.InnerHtml);
			string sCompanyName = Main_GetElementDataToString(rootNode, @"//div[@class='R_Middel']/table/tr/td/div/table/tr[1]/td/span");
			string sKeyWord = Main_GetElementDataToString(rootNode, @"/html/head/meta[3]/@content");
			string sAddress = Main_GetElementDataToString(rootNode, @"//div[@class='R_Middel']/table/tr/td/div/table/tr[3]/td[2]/span");
			string sTel = Main_GetElementDataToString(rootNode, @"//div[@class='R_Middel']/table/tr/td/div/table/tr[4]/td[2]/span");
			string sFax = Main_GetElementDataToString(rootNode, @"//div[@class='R_Middel']/table/tr/td/div/table/tr[5]/td[2]");
			string sSiteURL = Main_GetElementDataToString(rootNode, @"//div[@class='R_Middel']/table/tr/td/div/table/tr[6]/td[2]");
			string sLinkMan = Main_GetElementDataToString(rootNode, @"//div[@class='R_Middel']/table/tr/td/div/table/tr[8]/td[2]");
			string sMobile = Main_GetElementDataToString(rootNode, @"//div[@class='R_Middel']/table/tr/td/div/table/tr[7]/td[2]");
			string sCompanyInfo = Main_GetElementDataToString(rootNode, @"//div[@class='R_Middel']/table/tr/td/div/table/tr[9]/td[2]/a/text()");
			string sEmail = Main_GetElementDataToString(rootNode, @"");
		}

		public void Rule_GetTaskUrlArray(SearchPlanEntity etSearchPlan)
		{
			HtmlAgilityPack.HtmlNode rootNode = Main_GetWebFileToHtmlNode(etSearchPlan.sSearchUrl, Encoding.GetEncoding("GB2312"));

			// SelectNodes gives null when nothing matches, so a result page with no company
			// entries adds nothing.
			HtmlAgilityPack.HtmlNodeCollection nodeA = rootNode.SelectNodes("//ul/li[@class='clearfix']/div[1]/h2/a");
			for (int iIndex = 0; nodeA != null && iIndex < nodeA.Count; iIndex++)
			{
				HtmlAgilityPack.HtmlNode nodeItem = nodeA[iIndex];
				// The href is kept as it stands; Rule_GetCompanyInfoEntity later prefixes it with
				// the host, so these links are expected to be relative.
				string sCompanyURL = nodeItem.Attributes["href"].Value;
				etSearchPlan.lstCompanyUrl.Add(sCompanyURL);
			}
		}

		public void Rule_GetSearchUrlArray(SearchInfoEntity etSearchInfo)
		{
			string sKeyWordEncode = etSearchInfo.etPlanBase.etKeyWord.sKeyWord.Trim();
			if (sKeyWordEncode == null || sKeyWordEncode.Trim() == "")
			{
				return;
			}

			// The keyword is URL-encoded as GB2312 to match the page encoding used for fetching.
			HtmlAgilityPack.HtmlNode rootNode = Main_GetWebFileToHtmlNode("http://s.co188.com/search/company?keyword=" + Main_UrlEncoding(sKeyWordEncode, Encoding.GetEncoding("GB2312")), Encoding.GetEncoding("GB2312"));
			string PagerAll = Main_GetElementTextToString(rootNode, "//div[@class='list_foot clearfix']/span/span[2]");
			string spage = "0";
			// The page count is the text between the first two marker characters, found by
			// IndexOf.
			int j = PagerAll.IndexOf("共");
			int t = PagerAll.IndexOf("页");
			// Takes the characters after the first marker, then t - j - 1 of them; for a footer
			// text whose markers sit at 0 and 3, this takes the two characters at 1 and 2, as in
			// 12.
			spage = PagerAll.Substring(j + 1).Substring(0, t - j - 1);
			int dPageCount = Convert.ToInt32(spage);
			// Starts at 1 and runs to dPageCount, so for a count of 12 it adds pageNow 1 to 12.
			// A count of 0 adds no links.
			for (int iIndex = 1; iIndex <= dPageCount; iIndex++)
			{
				// Each page address repeats the encoded keyword and adds the page number and a
				// phrase-search flag.
				etSearchInfo.lstSearchUrl.Add("http://s.co188.com/search/company?keyword=" + Main_UrlEncoding(sKeyWordEncode, Encoding.GetEncoding("GB2312")) + "&pageNow=" + iIndex + "&s_phrase=true");
			}
		}

		public void Rule_GetCompanyInfoEntity(CompanyInfoEntity etCompanyInfo)
		{
			string url = "http://s.co188.com" + etCompanyInfo.sCompanyUrl;
			HtmlAgilityPack.HtmlNode rootNode = Main_GetWebFileToHtmlNode(url, Encoding.GetEncoding("GB2312"));
			etCompanyInfo.sCompanyName = Main_GetElementDataToString(rootNode, "//div[@id='header']/h1");
			etCompanyInfo.sCompanyInfo = Main_GetElementDataToString(rootNode, "//div[@class='box_content']/p");
			etCompanyInfo.sLinkMan = Main_GetElementDataToString(rootNode, "//div[@class='person']/span[@class='name']");
			// Each contact field finds the table row whose first cell contains a label text and
			// takes the second cell, so rows may appear in any order.
			etCompanyInfo.sTel = Main_GetElementDataToString(rootNode, "//div[@id='e_card']/table/tr[td[contains(text(),'公司电话')]]/td[2]");
			etCompanyInfo.sMobile = Main_GetElementDataToString(rootNode, "//div[@id='e_card']/table/tr[td[contains(text(),'手机号码')]]/td[2]");
			etCompanyInfo.sEmail = Main_GetElementDataToString(rootNode, "//div[@id='e_card']/table/tr[td[contains(text(),'电子邮件')]]/td[2]");
			etCompanyInfo.sAddress = Main_GetElementDataToString(rootNode, "//div[@id='e_card']/table/tr[td[contains(text(),'公司地址')]]/td[2]");
			etCompanyInfo.sZipCode = Main_GetElementDataToString(rootNode, "//div[@id='e_card']/table/tr[td[contains(text(),'编')]]/td[2]");
			etCompanyInfo.sQQ = Main_GetElementDataToString(rootNode, "//div[@id='e_card']/table/tr[td[contains(text(),'QQ')]]/td[2]");
			etCompanyInfo.sWebSite = Main_GetElementDataToString(rootNode, "//div[@id='e_card']/table/tr[td[contains(text(),'网')]]/td[2]/a");
			// The fax comes from the fourth div of the content box, with its label prefix and
			// full-width colon stripped by Replace.
			etCompanyInfo.sFax = Main_GetElementDataToString(rootNode, "//div[@class='box']/div[@class='box_content']/div[4]").Replace("传真：", "");
		}

	}
}
