using System.Linq;
using CollectionInterFace.Entity.V1;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The rules 030–034 and 036–040 collect companies from their stand-in sites (stubs/StandInServer/sites/…),
    /// run through CollectionManager with a keyword; each test checks the fields its rule reads.
    /// Rule 035 is run the same way by EngineTests.
    /// </summary>
    public class Sites3Tests
    {
        private static string[] Names(System.Collections.Generic.List<CompanyInfoEntity> lst)
        {
            return lst.Select(c => c.sCompanyName).OrderBy(s => s).ToArray();
        }

        [Fact]
        public void Rule030_collects_lighting86_companies_through_their_script_redirect_pages()
        {
            var lst = RuleRun.Collect("030_Rule", "abc");
            Assert.Equal(new[] { "中山明辉照明有限公司", "江门华光灯饰有限公司" }, Names(lst));
            CompanyInfoEntity c = lst.Single(x => x.sCompanyName == "中山明辉照明有限公司");
            Assert.Equal(new[] { "明辉生产LED灯具。", "80人", "生产型", "黄明", "0760-88003001", "13900003001", "0760-88003002", "广东省中山市古镇镇东兴路1号", "http://www.zsmh.example", "528421", "2000万元", "2005", "3000平方米" },
                new[] { c.sCompanyInfo, c.sStaffNumber, c.sBusiness, c.sLinkMan, c.sTel, c.sMobile, c.sFax, c.sAddress, c.sWebSite, c.sZipCode, c.sAnnualTurnover, c.sCompanyCreateTime, c.sFactoryArea });
        }

        [Fact]
        public void Rule031_collects_menchuang_gb2312_companies_from_their_about_and_contact_pages()
        {
            var lst = RuleRun.Collect("031_Rule", "abc");
            Assert.Equal(new[] { "佛山金城铝业有限公司", "南海华盛门窗有限公司" }, Names(lst));
            CompanyInfoEntity c = lst.Single(x => x.sCompanyName == "南海华盛门窗有限公司");
            Assert.Equal(new[] { "有限责任公司", "生产型", "梁华", "60人", "2007", "800万元", "铝合金门窗", "梁盛", "广东省佛山市南海区桂城路3号", "528200", "0757-88003101", "13700003101", "0757-88003102", "http://www.nhhs.example" },
                new[] { c.sCompanyType, c.sBusiness, c.sLegal, c.sStaffNumber, c.sCompanyCreateTime, c.sAnnualTurnover, c.sProduct, c.sLinkMan, c.sAddress, c.sZipCode, c.sTel, c.sMobile, c.sFax, c.sWebSite });
        }

        [Fact]
        public void Rule032_collects_nowec_companies_from_their_card_tables()
        {
            var lst = RuleRun.Collect("032_Rule", "abc");
            Assert.Equal(new[] { "温州华泰锁业有限公司", "瑞安正大汽配有限公司" }, Names(lst));
            CompanyInfoEntity c = lst.Single(x => x.sCompanyName == "温州华泰锁业有限公司");
            Assert.Equal(new[] { "浙江温州", "浙江省温州市瓯海区娄桥路5号", "12343201", "0577-88003201", "0577-88003202", "林华", "13600003201", "http://www.wzht.example", "锁具", "生产型", "2002", "100人", "华泰生产门锁。" },
                new[] { c.sCity, c.sAddress, c.sQQ, c.sTel, c.sFax, c.sLinkMan, c.sMobile, c.sWebSite, c.sIndustry, c.sBusiness, c.sCompanyCreateTime, c.sStaffNumber, c.sCompanyInfo });
        }

        [Fact]
        public void Rule033_collects_sonhoo_gb2312_companies_from_every_result_page()
        {
            var lst = RuleRun.Collect("033_Rule", "abc");
            Assert.Equal(new[] { "宁海海通门窗有限公司", "象山远大船舶配件有限公司" }, Names(lst));
            CompanyInfoEntity c = lst.Single(x => x.sCompanyName == "宁海海通门窗有限公司");
            Assert.Equal(new[] { "胡海", "浙江省宁海县跃龙街道兴海路6号", "315600", "0574-88003301", "13500003301", "0574-88003302", "海通生产门窗。", "铝合金门窗", "门窗", "胡通", "生产型", "50人", "http://www.nhht.example", "浙江宁波", "2006" },
                new[] { c.sLinkMan, c.sAddress, c.sZipCode, c.sTel, c.sMobile, c.sFax, c.sCompanyInfo, c.sProduct, c.sIndustry, c.sLegal, c.sBusiness, c.sStaffNumber, c.sWebSite, c.sRegeditCity, c.sCompanyCreateTime });
        }

        [Fact]
        public void Rule034_collects_stone365_gb2312_companies_for_the_keyword_from_every_result_page()
        {
            var lst = RuleRun.Collect("034_Rule", "abc");
            Assert.Equal(new[] { "南安华鑫石材有限公司", "厦门鑫磊石业有限公司" }, Names(lst));
            CompanyInfoEntity c = lst.Single(x => x.sCompanyName == "南安华鑫石材有限公司");
            Assert.Equal(new[] { "陈华", "0595-88003401", "13500003401", "0595-88003402", "nahx@nahx.example", "http://www.nahx.example", "福建省南安市水头镇石材路1号", "花岗岩", "私营企业", "生产型", "2003", "200人" },
                new[] { c.sLinkMan, c.sTel, c.sMobile, c.sFax, c.sEmail, c.sWebSite, c.sAddress, c.sProduct, c.sCompanyType, c.sBusiness, c.sCompanyCreateTime, c.sStaffNumber });
        }

        [Fact]
        public void Rule036_collects_toocle_companies_with_mobile_and_fax_apart()
        {
            var lst = RuleRun.Collect("036_Rule", "abc");
            Assert.Equal(new[] { "无锡振华纺织有限公司", "苏州东方纺机有限公司" }, Names(lst));
            CompanyInfoEntity c = lst.Single(x => x.sCompanyName == "苏州东方纺机有限公司");
            Assert.Equal(new[] { "东方生产纺织机械。", "孙东", "0512-88003601", "13900003601", "0512-88003602", "szdf@szdf.example", "http://www.szdf.example", "江苏省苏州市吴江区盛泽镇东方路7号", "215228" },
                new[] { c.sCompanyInfo, c.sLinkMan, c.sTel, c.sMobile, c.sFax, c.sEmail, c.sWebSite, c.sAddress, c.sZipCode });
        }

        [Fact]
        public void Rule037_collects_tz1288_companies_splitting_the_address_from_the_zip_code()
        {
            var lst = RuleRun.Collect("037_Rule", "abc");
            Assert.Equal(new[] { "台州永达塑料有限公司", "温岭利民泵业有限公司" }, Names(lst));
            CompanyInfoEntity c = lst.Single(x => x.sCompanyName == "台州永达塑料有限公司");
            Assert.Equal(new[] { "塑料门窗", "塑料", "浙江", "生产型", "有限责任公司", "300万元", "2004", "吕永", "浙江台州", "永达生产塑料门窗。" },
                new[] { c.sProduct, c.sIndustry, c.sProvince, c.sBusiness, c.sCompanyType, c.sRegeditInfo, c.sCompanyCreateTime, c.sLegal, c.sRegeditCity, c.sCompanyInfo });
            Assert.Equal(new[] { "吕达", "12343701", "0576-88003701", "13800003701", "0576-88003702", "浙江省台州市黄岩区永达路8号", "318020" },
                new[] { c.sLinkMan, c.sQQ, c.sTel, c.sMobile, c.sFax, c.sAddress, c.sZipCode });
        }

        [Fact]
        public void Rule038_collects_100trade_companies_with_their_profile_and_vooec_contact_fields()
        {
            var lst = RuleRun.Collect("038_Rule", "abc");
            Assert.Equal(new[] { "武义振兴工具有限公司", "永康恒达五金有限公司" }, Names(lst));
            CompanyInfoEntity c = lst.Single(x => x.sCompanyName == "永康恒达五金有限公司");
            Assert.Equal(new[] { "防盗门锁", "防盗门锁<br>恒达生产防盗门锁。<br>五金<br>2001", "五金", "2001" },
                new[] { c.sProduct, c.sCompanyInfo, c.sBusiness, c.sCompanyCreateTime });
            Assert.Equal(new[] { "应恒", "0579-88003801", "0579-88003802", "13700003801", "321300", "浙江省永康市经济开发区恒达路9号", "浙江", "http://www.ykhd.example", "NM3801", "金牌会员" },
                new[] { c.sLinkMan, c.sTel, c.sFax, c.sMobile, c.sZipCode, c.sAddress, c.sProvince, c.sWebSite, c.sMemberCode, c.sMemberType });
        }

        [Fact]
        public void Rule039_collects_yellowurl_companies_from_its_own_pages_and_from_member_hosts()
        {
            var lst = RuleRun.Collect("039_Rule", "abc");
            Assert.Equal(new[] { "台州金鼎门业有限公司", "温岭华远机电有限公司" }, Names(lst));
            CompanyInfoEntity c = lst.Single(x => x.sCompanyName == "台州金鼎门业有限公司");
            Assert.Equal(new[] { "金鼎生产防盗门。", "金鼎生产防盗门。", "浙江台州", "门业", "金鼎", "0576-88003901" },
                new[] { c.sCompanyInfo, c.sProduct, c.sProvince, c.sIndustry, c.sLinkMan, c.sTel });
            c = lst.Single(x => x.sCompanyName == "温岭华远机电有限公司");
            Assert.Equal(new[] { "郑华", "0576-88003902", "13600003902", "0576-88003903", "浙江省温岭市城东街道华远路10号", "http://www.wlhy.example" },
                new[] { c.sLinkMan, c.sTel, c.sMobile, c.sFax, c.sAddress, c.sWebSite });
            Assert.Equal(new[] { "华远生产电机。", "私营企业", "2008", "浙江温岭", "机电", "电机" },
                new[] { c.sCompanyInfo, c.sCompanyType, c.sCompanyCreateTime, c.sRegeditCity, c.sIndustry, c.sProduct });
        }

        [Fact]
        public void Rule040_collects_youboy_companies_of_the_first_and_the_last_page_layout()
        {
            var lst = RuleRun.Collect("040_Rule", "abc");
            Assert.Equal(new[] { "余姚精工模塑有限公司", "宁波华宇模具有限公司" }, Names(lst));
            CompanyInfoEntity c = lst.Single(x => x.sCompanyName == "宁波华宇模具有限公司");
            Assert.Equal(new[] { "注塑模具,压铸模具,", "生产型", "2003年6月", "50人", "浙江省宁波市北仑区华宇路11号", "张宇", "13800004001", "0574-88004001", "0574-88004002", "12344001", "nbhy@nbhy.example" },
                new[] { c.sProduct, c.sCompanyType, c.sCompanyCreateTime, c.sStaffNumber, c.sAddress, c.sLinkMan, c.sMobile, c.sTel, c.sFax, c.sQQ, c.sEmail });
            c = lst.Single(x => x.sCompanyName == "余姚精工模塑有限公司");
            Assert.Equal(new[] { "吹塑模具,", "贸易型", "2010", "20人", "俞精", "13800004003", "0574-88004003", "0574-88004004", "12344003", "yyjg@yyjg.example" },
                new[] { c.sProduct, c.sCompanyType, c.sCompanyCreateTime, c.sStaffNumber, c.sLinkMan, c.sMobile, c.sTel, c.sFax, c.sQQ, c.sEmail });
        }
    }
}
