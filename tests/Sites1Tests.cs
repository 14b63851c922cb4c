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

        [Fact]
        public void Rule008_collects_qiyesou_companies_with_their_labelled_fields()
        {
            var lst = RuleRun.Collect("008_Rule", "abc");
            Assert.Equal(new[] { "杭州金工电动工具有限公司", "湖州天和竹木有限公司" }, lst.Select(c => c.sCompanyName).OrderBy(s => s));
            CompanyInfoEntity c1 = lst.Single(c => c.sCompanyName == "杭州金工电动工具有限公司");
            Assert.Equal(new[] { "浙江杭州", "五金,工具,", "电动工具", "私营企业", "生产型", "周八", "100万元", "2008", "杭州市余杭区临平路8号", "311100", "50人", "500万元", "2000平方米", "0571-8010001", "0571-8010002", "13800008001", "周八（经理）", "经理", "sales@c801.example" },
                new[] { c1.sProvince, c1.sIndustry, c1.sProduct, c1.sCompanyType, c1.sBusiness, c1.sLegal, c1.sRegeditInfo, c1.sCompanyCreateTime, c1.sAddress, c1.sZipCode, c1.sStaffNumber, c1.sAnnualTurnover, c1.sFactoryArea, c1.sTel, c1.sFax, c1.sMobile, c1.sLinkMan, c1.sPosition, c1.sEmail });
        }

        [Fact]
        public void Rule009_collects_makepolo_contact_pages()
        {
            var lst = RuleRun.Collect("009_Rule", "abc");
            Assert.Equal(new[] { "杭州通达阀门有限公司", "绍兴恒丰纺织有限公司" }, lst.Select(c => c.sCompanyName).OrderBy(s => s));
            CompanyInfoEntity c1 = lst.Single(c => c.sCompanyName == "杭州通达阀门有限公司");
            Assert.Equal(new[] { "http://www.c901.example", "郑十", "杭州市拱墅区湖墅路9号", "0571-9010001", "13800009001", "0571-9010002", "90019001", "310005", "阀门 管件" },
                new[] { c1.sWebSite, c1.sLinkMan, c1.sAddress, c1.sTel, c1.sMobile, c1.sFax, c1.sQQ, c1.sZipCode, c1.sProduct });
        }

        [Fact]
        public void Rule010_collects_diytrade_company_info_tables()
        {
            var lst = RuleRun.Collect("010_Rule", "abc");
            Assert.Equal(new[] { "义乌华美饰品有限公司", "嘉兴新丰皮革有限公司" }, lst.Select(c => c.sCompanyName).OrderBy(s => s));
            CompanyInfoEntity c1 = lst.Single(c => c.sCompanyName == "义乌华美饰品有限公司");
            Assert.Equal(new[] { "中国浙江", "义乌市稠州北路11号", "322000", "0579-1001001", "0579-1001002", "钱明", "经理", "13800010001", "www.huamei.example", "饰品", "制造商", "2003", "100人", "华美饰品生产发饰和项链。" },
                new[] { c1.sCity, c1.sAddress, c1.sZipCode, c1.sTel, c1.sFax, c1.sLinkMan, c1.sPosition, c1.sMobile, c1.sWebSite, c1.sIndustry, c1.sBusiness, c1.sCompanyCreateTime, c1.sStaffNumber, c1.sCompanyInfo });
        }

        [Fact]
        public void Rule012_collects_c_bm_profile_and_contact_pages()
        {
            var lst = RuleRun.Collect("012_Rule", "abc");
            Assert.Equal(new[] { "杭州金盾门业有限公司", "温州华东建材有限公司" }, lst.Select(c => c.sCompanyName).OrderBy(s => s));
            CompanyInfoEntity c1 = lst.Single(c => c.sCompanyName == "杭州金盾门业有限公司");
            Assert.Equal(new[] { "防盗门,铁艺门,", "门窗,", "是", "何金", "杭州市萧山区金城路12号", "13800012001", "0571-1201001", "0571-1201002", "311200", "sales@m1201.example", "http://m1201.c-bm.com" },
                new[] { c1.sProduct, c1.sIndustry, c1.sOEM, c1.sLinkMan, c1.sAddress, c1.sMobile, c1.sTel, c1.sFax, c1.sZipCode, c1.sEmail, c1.sWebSite });
            // The strong-labelled cells come whole, label included.
            Assert.EndsWith("私营企业", c1.sCompanyType);
            Assert.EndsWith("生产型", c1.sBusiness);
            Assert.EndsWith("浙江杭州", c1.sRegeditCity);
            Assert.EndsWith("3000平方米", c1.sFactoryArea);
        }

        [Fact]
        public void Rule013_pages_wood365_until_a_page_lists_no_company()
        {
            var lst = RuleRun.Collect("013_Rule", "abc");
            Assert.Equal(new[] { "安吉竹海家具有限公司", "德清森林木业有限公司" }, lst.Select(c => c.sCompanyName).OrderBy(s => s));
            CompanyInfoEntity c1 = lst.Single(c => c.sCompanyName == "德清森林木业有限公司");
            Assert.Equal(new[] { "私营企业", "60人", "胶合板", "林森", "2004", "300万元", "森林木业生产胶合板。", "德清县武康镇英溪路1号", "0572-1301002", "sales@senlin.example", "http://www.senlin.example", "林森", "0572-1301001", "13800013001" },
                new[] { c1.sCompanyType, c1.sStaffNumber, c1.sProduct, c1.sLegal, c1.sCompanyCreateTime, c1.sRegeditInfo, c1.sCompanyInfo, c1.sAddress, c1.sFax, c1.sEmail, c1.sWebSite, c1.sLinkMan, c1.sTel, c1.sMobile });
        }

        [Fact]
        public void Rule014_collects_ca800_companies_of_both_page_layouts()
        {
            var lst = RuleRun.Collect("014_Rule", "abc");
            CompanyInfoEntity c1 = lst.Single(c => c.sCompanyName == "宁波华通自动化有限公司");
            Assert.Equal(new[] { "褚通", "宁波市江北区人民路14号", "315020", "0574-1401001", "13800014010", "0574-1401002", "http://www.huatong.example", "sales@huatong.example", "14011401" },
                new[] { c1.sLinkMan, c1.sAddress, c1.sZipCode, c1.sTel, c1.sMobile, c1.sFax, c1.sWebSite, c1.sEmail, c1.sQQ });
            CompanyInfoEntity c2 = lst.Single(c => c.sCompanyName == "上海东控电气有限公司");
            Assert.Equal(new[] { "021-14020001", "sales@dongkong.example", "021-14020002", "上海市闵行区莘庄路14号", "201100", "东控电气生产变频器。", "14021402" },
                new[] { c2.sTel, c2.sEmail, c2.sFax, c2.sAddress, c2.sZipCode, c2.sCompanyInfo, c2.sQQ });
        }

        [Fact]
        public void Rule015_pages_cnjxsb_search_from_page_1()
        {
            var lst = RuleRun.Collect("015_Rule", "abc");
            Assert.Equal(new[] { "台州三力机械有限公司", "金华精工机床有限公司" }, lst.Select(c => c.sCompanyName).OrderBy(s => s));
            CompanyInfoEntity c1 = lst.Single(c => c.sCompanyName == "台州三力机械有限公司");
            Assert.Equal(new[] { "台州市路桥区银安街15号", "0576-1501001", "13800015001", "蒋力", "0576-1501002", "http://www.sanli.example", "sales@sanli.example" },
                new[] { c1.sAddress, c1.sTel, c1.sMobile, c1.sLinkMan, c1.sFax, c1.sWebSite, c1.sEmail });
        }
    }
}
