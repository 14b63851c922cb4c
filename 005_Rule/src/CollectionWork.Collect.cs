/*
 * Scrapes a company directory in three stages built on the kernel's fetch, XPath and text-cutting
 * helpers. Rule_GetSearchUrlArray turns the plan keyword into one search URL per result page,
 * Rule_GetTaskUrlArray turns the company links on a list page into company-info URLs, and
 * Rule_GetCompanyInfoEntity fills fields from a company page. Each stage writes into the entity it
 * is given instead of returning a value, and every page in this file is fetched and
 * keyword-encoded as GB2312.
 */
using System;
using System.Text;
using CollectionInterFace.InterFace.V1;
using CollectionInterFace.Entity.V1;
using CollectionInterFace.InterFace.Kernel.V1;
using HtmlAgilityPack;

namespace Rule
{
  public partial class CollectionWork : MainKernel_V1, RuleInterFace_V1
  {
      // 此方法用于获取任务链接数组，主要是花名册页面也就是列表网页的链接数组，
      //         比如蒙牛公司产品的速冻产品：http://www.che168.com/china/jiahe/sudongshipin/list/
      // 参数说明 => etSearchPlan.sSearchUrl 为搜索计划的搜索链接，由计划基本信息的所有要素通过
      //                                     "搜索链接_设置分析" 指定的方式建立的。
      // 参数说明 => etSearchPlan.lstCompanyUrl 为当前搜索链接获取到的所有对方企业信息的链接数组，
      //                                        foreach方式逐个添加当前搜索链接获取到的所有
      //                                        对方企业信息的链接的字符串。
      // 参数说明 => etSearchPlan.lstTasKeyArray 为当前搜索链接的任务关键词数组，
      //                                         数组中一般包含关键词+"的任务关键词"两种形式的字符串。
      public  void Rule_GetTaskUrlArray(SearchPlanEntity etSearchPlan)
      {
          //每个省的列表页
          HtmlNode hBody = Main_GetWebFileToHtmlNode(etSearchPlan.sSearchUrl, Encoding.GetEncoding("GB2312"));
          //每个省的企业详细页面链接
          HtmlNodeCollection elementNodes = hBody.SelectNodes("//table/tr/td/table/tbody/tr/td[2]/a[1]");
          // HtmlAgilityPack's SelectNodes returns null when nothing matches, so the null check
          // makes a page without matches add no URLs instead of throwing.
          for (int i = 0; elementNodes != null && i < elementNodes.Count; i++)
          {

              HtmlNode tableRow = elementNodes[i];
              // Reads the link target; the XPath picks only the first anchor in each row's second
              // cell.
              string strUrl = tableRow.Attributes["href"].Value;

              // The scheme prefix and the first dot are the bounds, so the id is whatever
              // Main_CutText returns between them, normally the leading label of the link's host.
              string strcutid = Main_CutText(strUrl, "http://", ".");
              // The id goes into a fixed company-info URL, so the list page's own link is never
              // visited.
              string strcot = "http://oa.yxx.cn/company/pretermission/?memberID=" + strcutid;
              // Entries are appended and not checked, so an id that appears twice is added twice.
              etSearchPlan.lstCompanyUrl.Add(strcot);
          }


      } // Task
      // 此方法用于获取搜索链接数组，搜索链接一般出现在搜索这样的网站中，
      //         比如：我们在百度输入"关键词"后按回车键后得到的网址链接就是搜索链接。
      // 参数说明 => etSearchInfo.etPlanBase.etKeyWord.sKeyWord 为计划对话框关键词对话框的
      //                                                         "关键词" 输入框中的内容。
      // 参数说明 => etSearchInfo.lstForeachKey 为计划对话框关键词对话框的
      //                                         "多关键词循环" 输入框中的内容拆分为一行一个的形式，
      //                                         也就是比如输入的是 白菜 蔬菜 那么这里拆分为两行，
      //                                         第一行是空的，因为白菜前面不是空的而是回车。
      //                                         第二行就是一个空字符串，第三行是青菜。
      // 参数说明 => etSearchInfo.etPlanBase.etPlanDuo.lstForeachKey 为计划对话框多关键词高级选项的
      //                                                             "多关键词循环" 输入框中的内容拆分为
      //                                                             一行一个的形式，
      //                                                             也就是比如输入的是 白菜 蔬菜 那么这里拆分为两行，
      //                                                             第一行是空的，因为白菜前面不是空的而是回车。
      //                                                             第二行就是一个空字符串，第三行是青菜。
      // 参数说明 => etSearchInfo.etPlanBase.etKeyWord.bAutoForeach 为计划对话框关键词对话框的
      //                                                            "开启关键词多行循环方式，但要求
      //                                                             任务执行方式为单任务;
      //                                                             多任务下会被忽略" 开关值。
      // 参数说明 => etSearchInfo.etPlanBase.etPlanDuo.bAutoForeach 为计划对话框多关键词高级选项的
      //                                                            "开启关键词多行循环方式，但要求
      //                                                             任务执行方式为单任务;
      //                                                             多任务下会被忽略" 开关值。
      // 参数说明 => etSearchInfo.lstSearchUrl 为当前搜索词的所有搜索链接数组，
      //                                       foreach方式逐个添加当前搜索词的所有搜索链接字符串。
      public  void Rule_GetSearchUrlArray(SearchInfoEntity etSearchInfo)
      {
          // A null keyword stays null here, so the check below can cover both null and blank.
          string searchword = etSearchInfo.etPlanBase.etKeyWord.sKeyWord == null ? null : etSearchInfo.etPlanBase.etKeyWord.sKeyWord.Trim();
          // A missing or blank keyword returns at once and leaves lstSearchUrl unchanged.
          if (searchword == null || searchword.Trim() == "")
              return;
          // The keyword is encoded as GB2312 to match the encoding the pages are read with.
          string strkey = Main_UrlEncoding(searchword, Encoding.GetEncoding("GB2312"));

          // The first result page is fetched only to read the total page count.
          HtmlNode hBody = Main_GetWebFileToHtmlNode("http://oa.yxx.cn/search/searchcor.asp?keywords=" + strkey + "&sortid=&typeid=&typeid_2=&qylb=&sf=", Encoding.GetEncoding("GB2312"));
          // The XPath is tied to the inline style on the results table, so a change to that style
          // makes the lookup find no text.
          string strpage = Main_GetElementDataToString(hBody, "//table[@style='BORDER-TOP: #9C9A9C 1px solid;BORDER-Bottom: #9C9A9C 1px solid']/tbody/tr/td/span[2]");
          // Keeps the number between the two marker strings around the page total.
          string strid = Main_CutText(strpage, "信息共", "页");
          // Convert.ToInt32 turns a null result into 0, which adds no URLs, and throws on text
          // that is not a number.
          int intpage = Convert.ToInt32(strid);
          for (int i = 0; i < intpage; i++)
          {
              // Page numbers start at 1, so a total of 3 adds page=1, page=2 and page=3.
              etSearchInfo.lstSearchUrl.Add("http://oa.yxx.cn/search/searchcor.asp?sortid=&typeid=&typeid_2=&keywords=" + strkey + "&qylb=&country1=&province=&city=&datetime=&show=&page=" + (i + 1));
          }


      } // Search

      // 此方法用于获取对方企业信息的各类信息，这时候在内存中的对方企业信息对象需要填充相应的内容，
      //         等待稍后统一的把对方企业信息保存进SQLITE里的系统数据，
      //         需要用到Scripts里以Command类打头的成员方法来获取各类对方企业信息，
      //         获取后可以在那些 Command类打头的成员方法接受几个参数的地方选择各种对方企业信息。
      //         规则开发人员还可以根据自己的需要处理对方企业信息，比如在获取邮编后补入对方企业地址中作为地址的一部分。
      // 参数说明 => etCompanyInfo.sCompanyUrl 为当前要填充的对方企业信息的主链接完整的网址。
      // user 2015.3.1 update 为了提升规则开发的效率，如果采集的时候不慎调用了新增对象而作为参数
      //              传入的时候，这时候意味着可以从采集内核的KW变量中获取到相同名称的变量名指代的真实值
      public  void Rule_GetCompanyInfoEntity(CompanyInfoEntity etCompanyInfo)
      {
          HtmlNode hBody = Main_GetWebFileToHtmlNode(etCompanyInfo.sCompanyUrl,Encoding.GetEncoding("GB2312"));
          // Each field is filled by an absolute XPath into the page layout, so changes to the
          // layout affect these lookups.
          etCompanyInfo.sCompanyName = Main_GetElementDataToString(hBody, "//td[@width='87%']/div/font/b");
          etCompanyInfo.sLinkMan = Main_GetElementDataToString(hBody, "//table[@width='442']/tbody/tr/td[1]/table/tbody/tr[2]/td/table[1]/tbody/tr/td/a");
          // The phone value is taken from the second cell of the fifth row in the table that
          // matches all five attributes.
          etCompanyInfo.sMobile =Main_GetElementDataToString(hBody, "//table[@cellspacing='0' and @cellpadding='2' and @width='100%' and @align='center' and @border='0']/tbody/tr[5]/td[2]");
          // Matches any row with a cell whose text contains the given character and takes that
          // row's second cell.
          etCompanyInfo.sFax = Main_GetElementDataToString(hBody, "//table/tr[td[contains(text(),'真')]]/td[2]");
          
      } // Company


  
    } // CollectionWork
}
