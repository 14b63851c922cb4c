using System.Collections.Generic;
using System.IO;
using System.Linq;
using MailSend.Spider.Core;
using MailSend.Spider.Core.Worker.EngineSpider;
using quaravel.PublicLib;
using Xunit;

namespace Tests
{
    /// <summary>网络爬虫：按关键字找网站，按网址采集联系方式（stand-in 的百度结果页和 sites/ 下的网站）</summary>
    public class SpiderTests
    {
        private const string sJinda = "http://www.jindashuixiang.example/";
        private const string sHengtai = "http://www.hengtaishuixiang.example/";

        private static List<Model> Crawl(TEngineSetting setting)
        {
            StandIn.Start();
            var lstRows = new List<Model>();
            var spider = new Spider();
            spider.OutMail += rows => { lock (lstRows) lstRows.AddRange(rows); };
            spider.Start(setting);
            Assert.True(spider.Quit);
            return lstRows;
        }

        private static List<MsgUrl> Seeds(params string[] urls)
        {
            return urls.Select(u => new MsgUrl { URL = u, KeyWord = "", NodeID = -1 }).ToList();
        }

        private static string[] Values(IEnumerable<Model> rows, System.Func<Model, string> field)
        {
            return rows.SelectMany(r => field(r).Split(new[] { ',' }, System.StringSplitOptions.RemoveEmptyEntries)).Distinct().OrderBy(s => s, System.StringComparer.Ordinal).ToArray();
        }

        [Fact]
        public void KeywordSearch_GivesEachSiteWhosePagesHoldTheKeywordOnce()
        {
            StandIn.Start();
            var lstUrls = new List<MsgUrl>();
            var spider = new Spider();
            spider.ShowUrl += msg => { lock (lstUrls) lstUrls.Add(msg); };
            spider.Startszentevio(new TEngineSetting { KeyWord = "不锈钢水箱#鲜花速递", ThreadNum = 3, HowNum = 1, StopNum = 2 });

            Assert.True(spider.Quit);
            Assert.Equal(new[] { sHengtai + "|不锈钢水箱", sJinda + "|不锈钢水箱", "http://www.meilihuadian.example/|鲜花速递" },
                lstUrls.Select(m => m.URL + "|" + m.KeyWord).OrderBy(s => s).ToArray());
        }

        [Fact]
        public void Crawl_Depth2_GivesMobilesEmailsAndQQOfTheSitesAndTheirSubPages_EachPageOnce()
        {
            List<Model> lstRows = Crawl(new TEngineSetting
            {
                ThreadNum = 5, Depth = 2, CheckPhone = true, CheckTEL = true, CheckTEL2 = true, CheckEmail = true, ChenkQQ = true,
                ListUrlAddress = Seeds(sJinda, "", sHengtai, sJinda + "missing.html")
            });

            Assert.Equal(new[] { sHengtai, sHengtai + "lianxi.html", sJinda, sJinda + "about.html", sJinda + "contact.html", sJinda + "products.html" },
                lstRows.Select(r => r.Url).OrderBy(s => s).ToArray());
            Assert.Equal(new[] { "13812345678", "13987654321", "15912345678" }, Values(lstRows, r => r.Phone));
            Assert.Equal(new[] { "2345678@qq.com", "hengtai@hengtaishuixiang.example", "sales@jindashuixiang.example" }, Values(lstRows, r => r.Email));
            Assert.Equal(new[] { "12345678", "2345678", "23456789", "87654321" }, Values(lstRows, r => r.QQ));
            Assert.Equal(new[] { "400-826-1234", "800-810-5678" }, Values(lstRows, r => r.TEL2));
            // 下级网页挂在它所在网站首页下，首页挂在 -1 下
            Model etJinda = lstRows.Single(r => r.Url == sJinda);
            Assert.Equal(-1, etJinda.ParentId);
            Assert.All(lstRows.Where(r => r.Url.StartsWith(sJinda) && r.Url != sJinda), r => Assert.Equal(etJinda.NodeID, r.ParentId));
            Assert.Equal(lstRows.Count, lstRows.Select(r => r.NodeID).Distinct().Count());
        }

        [Fact]
        public void Crawl_FollowsTheSettingsOfBothDialogs_SkipWordsOtherSitesAndCustomPattern()
        {
            string sDir = Path.GetDirectoryName(TSpiderConfig.FilePath.Replace('\\', Path.DirectorySeparatorChar));
            Directory.CreateDirectory(sDir);
            var etConfig = new TSpiderConfig { SameSite = false, CreatRegex = @"传真[:：]\s*([\d-]+)" };
            etConfig.FilterUrl.Add("PRODUCTS");
            Assert.True(etConfig.Save());
            try
            {
                List<Model> lstRows = Crawl(new TEngineSetting { ThreadNum = 2, Depth = 2, CehckCreat = true, ListUrlAddress = Seeds(sJinda) });

                Assert.Equal(new[] { sHengtai, sJinda, sJinda + "about.html", sJinda + "contact.html" },
                    lstRows.Select(r => r.Url).OrderBy(s => s, System.StringComparer.Ordinal).ToArray());
                Assert.Equal("0571-88123457", lstRows.Single(r => r.Url == sJinda + "contact.html").Creat);
            }
            finally
            {
                File.Delete(TSpiderConfig.FilePath.Replace('\\', Path.DirectorySeparatorChar));
            }
        }

        [Fact]
        public void Crawl_Depth1_GbkPage_LandlineFound_SwitchedOffFieldsEmptyNotNull()
        {
            List<Model> lstRows = Crawl(new TEngineSetting
            {
                ThreadNum = 1, Depth = 1, CheckTEL = true,
                ListUrlAddress = Seeds("www.hengtaishuixiang.example")
            });

            Model etRow = Assert.Single(lstRows);
            Assert.Equal("021-62345678", etRow.TEL);
            Assert.All(new[] { etRow.Phone, etRow.TEL2, etRow.Email, etRow.QQ, etRow.Creat }, s => Assert.Equal("", s));
        }
    }
}
