using System.Linq;
using CollectionInterFace.Entity.V1;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The rules 005–015 collect companies from their stand-in sites (stubs/StandInServer/sites/…),
    /// run through CollectionManager with the keyword "abc"; each test checks the fields its rule reads.
    /// </summary>
    public class Sites1Tests
    {
        [Fact]
        public void Rule005_collects_oa_yxx_cn_companies_from_both_result_pages()
        {
            var lst = RuleRun.Collect("005_Rule", "abc");
            Assert.Equal(new[] { "宁波明光灯饰有限公司", "杭州安吉门业有限公司" }, lst.Select(c => c.sCompanyName).OrderBy(s => s));
            CompanyInfoEntity c1 = lst.Single(c => c.sCompanyName == "杭州安吉门业有限公司");
            Assert.Equal(new[] { "张一", "13900000501", "0571-5010002" }, new[] { c1.sLinkMan, c1.sMobile, c1.sFax });
        }

        [Fact]
        public void Rule006_collects_made_in_china_showroom_and_subdomain_companies()
        {
            var lst = RuleRun.Collect("006_Rule", "abc");
            CompanyInfoEntity c1 = lst.Single(c => c.sCompanyName == "温州华安电器有限公司");
            Assert.Equal(new[] { "温州", "陈华", "0577-6010001", "0577-6010002", "温州市鹿城区学院路6号", "325000", "http://www.huaan.example", "华安电器生产开关插座。", "开关插座", "电工电气", "生产型", "51-100人" },
                new[] { c1.sCity, c1.sLinkMan, c1.sTel, c1.sFax, c1.sAddress, c1.sZipCode, c1.sWebSite, c1.sCompanyInfo, c1.sProduct, c1.sIndustry, c1.sBusiness, c1.sStaffNumber });
            CompanyInfoEntity c2 = lst.Single(c => c.sCompanyName == "台州永信塑料有限公司");
            Assert.Equal(new[] { "林信", "0576-6020001", "0576-6020002", "台州市黄岩区劳动路2号", "http://www.yongxin.example", "永信塑料生产塑料模具。", "塑料模具", "生产加工", "101-200人", "1000万元", "5000平方米" },
                new[] { c2.sLinkMan, c2.sTel, c2.sFax, c2.sAddress, c2.sWebSite, c2.sCompanyInfo, c2.sProduct, c2.sBusiness, c2.sStaffNumber, c2.sAnnualTurnover, c2.sFactoryArea });
        }

        [Fact]
        public void Rule007_reads_the_page_count_from_the_mumen_search_it_pages_through()
        {
            var lst = RuleRun.Collect("007_Rule", "door");
            Assert.Equal(new[] { "Jinhua Anda Door Co.,Ltd", "Yongkang Jiahe Door Co.,Ltd" }, lst.Select(c => c.sCompanyName).OrderBy(s => s));
            CompanyInfoEntity c1 = lst.Single(c => c.sCompanyName == "Yongkang Jiahe Door Co.,Ltd");
            Assert.Equal(new[] { "Wanglin", "70017001", "0579-7001001", "13800007001", "0579-7001002", "sales@jiahe.example", "321300", "http://www.jiahe.example", "Yongkang,Zhejiang", "SteelDoor" },
                new[] { c1.sLinkMan, c1.sQQ, c1.sTel, c1.sMobile, c1.sFax, c1.sEmail, c1.sZipCode, c1.sWebSite, c1.sAddress, c1.sProduct });
        }
    }
}
