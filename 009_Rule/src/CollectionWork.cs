/*
 * Gathers company contact details from a business directory's search results, as a rule plugged
 * into the crawler kernel it inherits from. Rule_GetSearchUrlArray turns a keyword into numbered
 * result-page URLs, Rule_GetTaskUrlArray reads one result page and collects company links, and
 * Rule_GetCompanyInfoEntity reads one company's contact page into an entity. Each method works
 * only on the entity passed in and fetches pages through the base class helpers. Encrypt is a
 * standalone DES-to-hex helper, and Rule_Test extracts the same kinds of fields from one fixed
 * page.
 */
using CollectionInterFace.InterFace.Kernel.V1;
using System;
using System.Collections.Specialized;
using System.Text;
using CollectionInterFace.InterFace.V1;
using CollectionInterFace.Entity.V1;
using HtmlAgilityPack;
using System.Data;
using System.IO;
using System.Security.Cryptography;

namespace Rule
{
    /// <summary>
    /// Inherits the page-fetching and XPath helpers from MainKernel_V1 and implements the rule
    /// callbacks of RuleInterFace_V1.
    /// </summary>
    public class CollectionWork : MainKernel_V1, RuleInterFace_V1
    {
        /// <summary>
        /// Hands the main object to the base kernel, whose helpers every method below calls.
        /// </summary>
        public CollectionWork(MainInterFace_V1 theMainObject)
            : base(theMainObject)
        {
        }



        #region RuleInterFace_V1 成员

        public void Rule_Install(InitEntity etInit)
        {
        }

        public void Rule_Init()
        {
        }

        public void Rule_Contiune()
        {
        }

        /// <summary>
        /// Returns true for every company and inspects nothing.
        /// </summary>
        public bool Rule_OnRecoverAddCompany(CompanyInfoEntity etCompanyInfo)
        {
            return true;
        }
        #endregion


        /// <summary>
        /// Returns the DES ciphertext of pToEncrypt as uppercase hex, two characters per byte.
        /// Input text is converted with the system default code page.
        /// </summary>
        public static string Encrypt(string pToEncrypt, string sKey)
        {
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();

            // A null or empty key falls back to the built-in key. Any key must be exactly 8 ASCII
            // characters, because DES takes an 8-byte key and assigning another length throws.
            if (sKey == null || sKey == "")
            {
                sKey = "abcdefgh";
            }

            //把字符串放到byte数组中  
            byte[] inputByteArray = System.Text.Encoding.Default.GetBytes(pToEncrypt);

            //建立加密对象的密钥和偏移量  
            //使得输入密码必须输入英文文本  
            des.Key = ASCIIEncoding.ASCII.GetBytes(sKey);
            // The key bytes are reused as the IV, so the same text and key always give the same
            // output.
            des.IV = ASCIIEncoding.ASCII.GetBytes(sKey);
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            //Write  the  byte  array  into  the  crypto  stream  
            //(It  will  end  up  in  the  memory  stream)  
            CryptoStream cs = new CryptoStream(ms, des.CreateEncryptor(), System.Security.Cryptography.CryptoStreamMode.Write);
            cs.Write(inputByteArray, 0, inputByteArray.Length);
            // FlushFinalBlock writes the padded last block. With the default CBC mode and PKCS7
            // padding, a 5-byte input becomes one 8-byte block, which is 16 hex characters.
            cs.FlushFinalBlock();
            //Get  the  data  back  from  the  memory  stream,  and  into  a  string  
            StringBuilder  ret = new  StringBuilder();
            foreach  (byte  b  in  ms.ToArray())
            {
                //Format  as  hex  
                ret.AppendFormat("{0:X2}",  b);
            }
            ret.ToString();
            return  ret.ToString();
           
        }


        public void Rule_Test()
        {
            HtmlAgilityPack.HtmlNode etHtmlNode = base.Main_GetWebFileToHtmlNode("http://cn.diytrade.com/china/manufacturer/785259/main/%E6%B9%96%E5%B7%9E%E9%AB%98%E6%9E%97%E4%B8%8D%E9%94%88%E9%92%A2%E7%AE%A1%E5%88%B6%E9%80%A0%E6%9C%89%E9%99%90%E5%85%AC%E5%8F%B8.html", Encoding.UTF8);
            string sCompanyName = etHtmlNode.SelectSingleNode("/html/body/div[1]/div/div[1]/a").Attributes["title"].Value;
            string sWebSite = base.Main_GetElementDataToString(etHtmlNode, "//div[@class='foot_r']/a[1]");
            string sProduct = base.Main_GetElementDataToString(etHtmlNode, "//div[@class='yellowpage_con']/div[1]/div[1]/div[2]/div[1]/span[2]");
            // The onclick argument list has its quotes removed and is split on commas. Positions 3
            // to 5 are read as contact fields.
            string s = base.Main_GetElementDataToString(etHtmlNode, "//img[@class='mis-ye']", "onclick");
            s=s.Replace("'","");
            string[] sArray = s.Split(',');

            HtmlNodeCollection  etHtmlNodeCollection = etHtmlNode.SelectNodes("//li");

            //联系我们
            string sUrlLinkUs = base.Main_GetElementDataToString(etHtmlNode, "//div[@class='y_contact_list']/ul/li[2]/a", "href");

            string sLinkMan = sArray[3];

            string sMobile = sArray[4];

            string sFax = sArray[5];

            string qq = "";
            if (etHtmlNode.SelectSingleNode("//a[@class='onlineqq']") != null)
            {
                string sUrlQq = base.Main_GetElementDataToString(etHtmlNode, "//a[@class='onlineqq']", "href");
                NameValueCollection etNameValueCollection = base.Main_GetParameterByUrl(sUrlQq);
                qq = etNameValueCollection["uin"];
            }


            // The second-to-last and last items of the contact list hold the address and the zip
            // code, and each has its label text removed. Only the first line of the zip-code item
            // is kept.
            string sAddress = base.Main_GetElementDataToString(etHtmlNode, "//div[@class='y_contact_list']/ul/li[last()-1]").Replace("公司地址：","");
            string sTemp=base.Main_GetElementDataToString(etHtmlNode, "//div[@class='y_contact_list']/ul/li[last()]");
            string sZipCode = sTemp.Split('\n')[0].Replace("邮政编码：", "");

            base.Main_PrintLog("测试功能");

        }

        public void Rule_GetTaskUrlArray(SearchPlanEntity sSearchUrl)
        {
            // The search page is decoded with the system default encoding, the same encoding
            // Rule_GetSearchUrlArray stores for this rule.
            HtmlAgilityPack.HtmlNode etHtmlNode = base.Main_GetWebFileToHtmlNode(sSearchUrl.sSearchUrl,Encoding.Default);
            HtmlNodeCollection etHtmlNodeCollection = etHtmlNode.SelectNodes("//div[@class='h_com_info']/h3/a");
            // SelectNodes gives null when nothing matches, so a result page with no company links
            // adds nothing.
            for (int i = 0; etHtmlNodeCollection != null && i < etHtmlNodeCollection.Count; i++)
            {
                HtmlNode etHtmlNode1 = etHtmlNodeCollection[i];
                // Each href is appended as it stands, so the list keeps duplicates and the order
                // of the page.
                string sCompanyUrl = etHtmlNode1.Attributes["href"].Value;
                sSearchUrl.lstCompanyUrl.Add(sCompanyUrl);
            }


        }

        public void Rule_GetSearchUrlArray(SearchInfoEntity etSearchInfo)
        {
            etSearchInfo.etPlanBase.etRuleFile.etRuleOther.encoding = Encoding.Default;
            // The keyword is URL-encoded into the q parameter, which is shared by the probe
            // request and every generated page URL.
            string sKeyWord = "q=" + base.Main_UrlEncoding(etSearchInfo.etPlanBase.etKeyWord.sKeyWord);
            // Page 100 is requested only to read the page count from it.
            HtmlNode etNode = base.Main_GetWebFileToHtmlNode("http://caigou.makepolo.com/scw.php?" +sKeyWord+ "&search_flag=q1&pg=" + 100,Encoding.Default);
            string sPageSize = base.Main_GetElementDataToString(etNode,"//span[@class='current']");
            // A missing pager means the results fit on one page.
            HtmlNode etPager = etNode.SelectSingleNode("//div[@class='h_nextpage_r']/a[last()]");
            int iPageSize = etPager == null ? 1 : Convert.ToInt32(etPager.InnerText);
            // When the current-page marker has text, its number replaces the pager's count.
            // Convert.ToInt32 throws if either text is not numeric.
            if (sPageSize != "")
                iPageSize = Convert.ToInt32(sPageSize);
            // Adds one URL per page, numbered from 1. For example, a count of 3 gives pg=1, pg=2
            // and pg=3.
            for (int i = 0; i < iPageSize; i++)
            {
                etSearchInfo.lstSearchUrl.Add("http://caigou.makepolo.com/scw.php?"+sKeyWord+"&search_flag=q1&pg=" + (i + 1));
            }
        }

        public void Rule_GetCompanyInfoEntity(CompanyInfoEntity etCompanyInfo)
        {
            HtmlAgilityPack.HtmlNode etHtmlNode = base.Main_GetWebFileToHtmlNode(etCompanyInfo.sCompanyUrl + "/contact_us.html", Encoding.UTF8);

            // An empty page leaves the entity unchanged.
            if (etHtmlNode.InnerHtml == "")
                return;
            // Removes the function-call wrapper and the quotes from onclick. For example,
            // doiframemistakeadd('a','b','c','d','e'); becomes a,b,c,d,e, which gives mobile c,
            // tel d and fax e.
            string s = base.Main_GetElementDataToString(etHtmlNode, "//img[@class='mis-ye']", "onclick").Replace("doiframemistakeadd(","").Replace(");","");
            s = s.Replace("'", "");
            string[] sArray = s.Split(',');

            HtmlNode etCompany = etHtmlNode.SelectSingleNode("//div[@class='y_contact_list']");

            etCompanyInfo.sCompanyName = base.Main_GetElementDataToString(etHtmlNode, "//div[@class='foot_r']/a[1]");
            // Each field is found by the list item whose text contains its label, so the order of
            // the items does not matter.
            etCompanyInfo.sWebSite = base.Main_GetElementDataToString(etCompany, "ul/li[contains(text(),'公司网址：')]/a", "href").Replace("公司网址：", "");
            etCompanyInfo.sLinkMan = base.Main_GetElementTextToString(etCompany, "ul/li[contains(text(),'联系人：')]").Replace("联系人：", "").Replace("&nbsp","");
            etCompanyInfo.sAddress = base.Main_GetElementDataToString(etCompany, "ul/li[contains(text(),'公司地址：')]").Replace("公司地址：", "");

            etCompanyInfo.sTel = sArray[3];
            etCompanyInfo.sMobile = sArray[2];
            etCompanyInfo.sFax = sArray[4];
            etCompanyInfo.sQQ = base.Main_GetSimpleQQ(etHtmlNode, "//a[@class='onlineqq']");

            etCompanyInfo.sZipCode = base.Main_GetElementDataToString(etCompany, "ul/li[contains(text(),'邮政编码：')]").Replace("邮政编码：", "");
            // The link texts in the last list item are joined with spaces and trimmed. When that
            // item has no links, sProduct keeps its earlier value.
            HtmlNodeCollection etHtmlNodeCollection = etCompany.SelectNodes("ul/li[last()]/a");
            if (etHtmlNodeCollection != null)
            {
                string sProduct = "";
                for (int i = 0; i < etHtmlNodeCollection.Count;i++ )
                {
                    sProduct += " " + etHtmlNodeCollection[i].InnerHtml;
                }

                etCompanyInfo.sProduct = sProduct.Trim();
            }
        }
    }
}
