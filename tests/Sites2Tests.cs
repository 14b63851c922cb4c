using System.Linq;
using CollectionInterFace.Entity.V1;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The rules 017 and 019–029 collect companies from their stand-in sites (stubs/StandInServer/sites/…),
    /// run through CollectionManager with a keyword; each test checks the fields its rule reads.
    /// </summary>
    public class Sites2Tests
    {
        private static string[] Names(System.Collections.Generic.List<CompanyInfoEntity> lst)
        {
            return lst.Select(c => c.sCompanyName).OrderBy(s => s).ToArray();
        }

        [Fact]
        public void Rule017_collects_mumen_gb2312_companies_from_both_result_pages()
        {
            var lst = RuleRun.Collect("017_Rule", "gb");
            Assert.Equal(new[] { "丽水门业有限公司", "金华木门制造有限公司" }, Names(lst));
            CompanyInfoEntity c = lst.Single(x => x.sCompanyName == "金华木门制造有限公司");
            Assert.Equal(new[] { "赵木", "13700001701", "0579-88001701", "0579-88001702", "12345017", "http://www.jhmm.example", "jhmm@jhmm.example", "浙江省金华市婺城区八一路1号", "321000", "套装门" },
                new[] { c.sLinkMan, c.sMobile, c.sTel, c.sFax, c.sQQ, c.sWebSite, c.sEmail, c.sAddress, c.sZipCode, c.sProduct });
        }

        [Fact]
        public void Rule019_collects_007swz_companies_from_a_single_result_page()
        {
            var lst = RuleRun.Collect("019_Rule", "abc");
            Assert.Equal(new[] { "台州宏远锁业有限公司", "绍兴金达门业有限公司" }, Names(lst));
            CompanyInfoEntity c = lst.Single(x => x.sCompanyName == "绍兴金达门业有限公司");
            // 工商注册信息 reads 确认 on its page (未确认 on 宏远's)
            Assert.Equal("无", lst.Single(x => x.sCompanyName == "台州宏远锁业有限公司").sAuthenticationSystem);
            Assert.Equal(new[] { "实木门", "木门", "有限责任公司", "生产型", "500万元", "浙江绍兴", "50人", "2003年", "金达", "工商注册信息", "3000平方米", "1000万元" },
                new[] { c.sProduct, c.sIndustry, c.sCompanyType, c.sBusiness, c.sRegeditInfo, c.sRegeditCity, c.sStaffNumber, c.sCompanyCreateTime, c.sLegal, c.sAuthenticationSystem, c.sFactoryArea, c.sAnnualTurnover });
            Assert.Equal(new[] { "浙江省绍兴市越城区解放路3号", "0575-88001901", "0575-88001902", "孙金", "13600001901", "312000", "http://www.007swz.com/Company/sxjd" },
                new[] { c.sAddress, c.sTel, c.sFax, c.sLinkMan, c.sMobile, c.sZipCode, c.sWebSite });
        }

        [Fact]
        public void Rule020_collects_1688_companies_through_the_csrf_archive_calls_on_every_result_page()
        {
            var lst = RuleRun.Collect("020_Rule", "abc");
            Assert.Equal(new[] { "东阳利达木业有限公司", "义乌新华门业有限公司", "永康安达锁业有限公司" }, Names(lst));
            CompanyInfoEntity c = lst.Single(x => x.sCompanyName == "永康安达锁业有限公司");
            Assert.Equal(new[] { "shop2003", "浙江省永康市东城街道7号", "生产型", "浙江永康", "60人", "门锁", "2010-01-02", "330784000003", "周达", "有限责任公司", "永康市工商局" },
                new[] { c.sWangWang, c.sAddress, c.sBusiness, c.sRegeditCity, c.sStaffNumber, c.sProduct, c.sCompanyCreateTime, c.sRegeditInfo, c.sLegal, c.sCompanyType, c.sAuthenticationSystem });
            Assert.Equal(new[] { "周安达", "321300", "0579-87002006", "http://shop2003.1688.com", "0579-87002005,13500002005" },
                new[] { c.sLinkMan, c.sZipCode, c.sFax, c.sWebSite, c.sTel });
        }

        [Fact]
        public void Rule021_collects_b2b168_companies_from_a_shop_contact_page_and_a_c168_page()
        {
            var lst = RuleRun.Collect("021_Rule", "abc");
            Assert.Equal(new[] { "嘉兴华美装饰有限公司", "杭州新达门窗有限公司" }, Names(lst));
            CompanyInfoEntity c = lst.Single(x => x.sCompanyName == "杭州新达门窗有限公司");
            Assert.Equal(new[] { "吴新", "0571-88002101", "0571-88002102", "13400002101", "310005", "浙江省杭州市拱墅区湖墅路8号", "12342101" },
                new[] { c.sLinkMan, c.sTel, c.sFax, c.sMobile, c.sZipCode, c.sAddress, c.sQQ });
            c = lst.Single(x => x.sCompanyName == "嘉兴华美装饰有限公司");
            Assert.Equal(new[] { "郑华", "0573-88002103", "0573-88002104", "13400002103", "浙江省嘉兴市南湖区中山路9号", "装饰门", "股份有限公司", "嘉兴华美装饰有限公司生产装饰门。", "http://www.jxhm.example", "" },
                new[] { c.sLinkMan, c.sTel, c.sFax, c.sMobile, c.sAddress, c.sProduct, c.sCompanyType, c.sCompanyInfo, c.sWebSite, c.sCompanyCreateTime });
        }

        [Fact]
        public void Rule022_collects_bestb2b_companies_from_both_result_pages()
        {
            var lst = RuleRun.Collect("022_Rule", "abc");
            Assert.Equal(new[] { "湖州顺发门业有限公司", "衢州长青木业有限公司" }, Names(lst));
            CompanyInfoEntity c = lst.Single(x => x.sCompanyName == "衢州长青木业有限公司");
            Assert.Equal(new[] { "蒋青", "0570-88002202", "12342202", "qzcq@qzcq.example", "浙江省衢州市柯城区新桥街11号", "13300002202", "http://www.qzcq.example" },
                new[] { c.sLinkMan, c.sTel, c.sQQ, c.sEmail, c.sAddress, c.sMobile, c.sWebSite });
        }

        [Fact]
        public void Rule023_collects_bmlink_companies_from_every_result_page()
        {
            var lst = RuleRun.Collect("023_Rule", "abc");
            Assert.Equal(new[] { "宁波恒信门窗有限公司", "温州佳怡建材有限公司" }, Names(lst));
            CompanyInfoEntity c = lst.Single(x => x.sCompanyName == "温州佳怡建材有限公司");
            Assert.Equal(new[] { "何佳", "0577-88002303", "13200002303", "0577-88002304", "浙江省温州市鹿城区五马街13号", "http://www.wzjy.example", "12342303", "佳怡经销建材。" },
                new[] { c.sLinkMan, c.sTel, c.sMobile, c.sFax, c.sAddress, c.sWebSite, c.sQQ, c.sCompanyInfo });
            Assert.Equal(new[] { "建材", "私营企业", "瓷砖", "贸易型", "2009", "浙江温州", "何怡", "15人", "500平方米", "200万元" },
                new[] { c.sIndustry, c.sCompanyType, c.sProduct, c.sBusiness, c.sCompanyCreateTime, c.sRegeditCity, c.sLegal, c.sStaffNumber, c.sFactoryArea, c.sAnnualTurnover });
        }

        [Fact]
        public void Rule024_collects_chinamendu_companies_splitting_the_contact_line_into_name_and_mobile()
        {
            var lst = RuleRun.Collect("024_Rule", "abc");
            Assert.Equal(new[] { "舟山远航木业有限公司", "金华鑫美门业有限公司" }, Names(lst));
            CompanyInfoEntity c = lst.Single(x => x.sCompanyName == "舟山远航木业有限公司");
            Assert.Equal(new[] { "复合门", "浙江省舟山市定海区环城路15号", "0580-88002403", "0580-88002404", "韩航", "13100002403", "http://www.chinamendu.com/company/zsyh" },
                new[] { c.sProduct, c.sAddress, c.sTel, c.sFax, c.sLinkMan, c.sMobile, c.sWebSite });
        }

        [Fact]
        public void Rule025_collects_co188_companies_from_every_result_page()
        {
            var lst = RuleRun.Collect("025_Rule", "abc");
            Assert.Equal(new[] { "宁波丰祥五金有限公司", "杭州建隆门业有限公司" }, Names(lst));
            CompanyInfoEntity c = lst.Single(x => x.sCompanyName == "宁波丰祥五金有限公司");
            Assert.Equal(new[] { "丰祥生产门锁。", "许丰", "0574-88002503", "13000002503", "nbfx@nbfx.example", "浙江省宁波市鄞州区中河路17号", "315100", "12342503", "http://www.nbfx.example", "0574-88002504" },
                new[] { c.sCompanyInfo, c.sLinkMan, c.sTel, c.sMobile, c.sEmail, c.sAddress, c.sZipCode, c.sQQ, c.sWebSite, c.sFax });
        }

        [Fact]
        public void Rule026_collects_ebdoor_companies_with_company_type_and_staff_number_apart()
        {
            var lst = RuleRun.Collect("026_Rule", "abc");
            Assert.Equal(new[] { "嘉兴欣盛木业有限公司", "湖州万隆门业有限公司" }, Names(lst));
            CompanyInfoEntity c = lst.Single(x => x.sCompanyName == "湖州万隆门业有限公司");
            Assert.Equal(new[] { "万隆生产防盗门。", "沈万", "0572-88002601", "15900002601", "0572-88002602", "313000", "浙江省湖州市南浔区南浔镇18号", "hzwl@hzwl.example", "http://www.hzwl.example" },
                new[] { c.sCompanyInfo, c.sLinkMan, c.sTel, c.sMobile, c.sFax, c.sZipCode, c.sAddress, c.sEmail, c.sWebSite });
            Assert.Equal(new[] { "门业", "有限责任公司", "生产型", "防盗门", "1000万元", "120人", "2004", "浙江湖州" },
                new[] { c.sIndustry, c.sCompanyType, c.sBusiness, c.sProduct, c.sAnnualTurnover, c.sStaffNumber, c.sCompanyCreateTime, c.sRegeditCity });
        }

        [Fact]
        public void Rule027_collects_gongchang_companies_from_their_about_pages()
        {
            var lst = RuleRun.Collect("027_Rule", "abc");
            Assert.Equal(new[] { "丽水金山木业有限公司", "衢州天宇门业有限公司" }, Names(lst));
            CompanyInfoEntity c = lst.Single(x => x.sCompanyName == "衢州天宇门业有限公司");
            Assert.Equal(new[] { "天宇生产防火门。", "防火门", "有限责任公司", "门业", "浙江衢州", "朱天", "18900002701", "0570-88002701", "0570-88002702", "浙江省衢州市衢江区天宇路20号", "324000", "12342701", "http://www.qzty.example" },
                new[] { c.sCompanyInfo, c.sProduct, c.sCompanyType, c.sIndustry, c.sRegeditCity, c.sLinkMan, c.sMobile, c.sTel, c.sFax, c.sAddress, c.sZipCode, c.sQQ, c.sWebSite });
            Assert.Equal(new[] { "浙江", "朱宇", "90人", "生产型", "2007", "4000平方米" },
                new[] { c.sProvince, c.sLegal, c.sStaffNumber, c.sBusiness, c.sCompanyCreateTime, c.sFactoryArea });
        }

        [Fact]
        public void Rule028_collects_gtobal_companies_of_each_of_the_seven_page_templates()
        {
            var lst = RuleRun.Collect("028_Rule", "abc");
            Assert.Equal(7, lst.Count);
            // Company k (1–7) has its own template: 皇家, template3, 5, 7, 14, generic, style0220.
            for (int k = 1; k <= 7; k++)
            {
                CompanyInfoEntity c = lst.Single(x => x.sCompanyUrl == "http://www.gtobal.com/c/t" + k);
                string n = (2800 + k).ToString();
                Assert.Equal(new[] { "有限责任公司", "生产型", "200" + k, "法人" + n, "浙江嘉兴", "浙江省嘉兴市" + n + "号", "门业", "产品" + n, "是", c.sCompanyUrl },
                    new[] { c.sCompanyType, c.sBusiness, c.sCompanyCreateTime, c.sLegal, c.sRegeditCity, c.sAddress, c.sIndustry, c.sProduct, c.sOEM, c.sWebSite });
                Assert.Equal(new[] { "姚" + "一二三四五六七"[k - 1], "0573-8800" + n, "1870000" + n, "1234" + n, k == 1 || k == 7 ? "0573-8900" + n : "" },
                    new[] { c.sLinkMan, c.sTel, c.sMobile, c.sQQ, c.sFax });
                Assert.Equal(k == 7 ? "" : "3142" + n.Substring(2), c.sZipCode);
                Assert.Equal(k == 1 || k == 7 ? "" : "经理", c.sPosition);
            }
            Assert.Equal("嘉善皇家木门有限公司", lst.Single(x => x.sCompanyUrl.EndsWith("t1")).sCompanyName);
            Assert.Equal("长兴新版装饰有限公司", lst.Single(x => x.sCompanyUrl.EndsWith("t7")).sCompanyName);
        }

        [Fact]
        public void Rule029_collects_hisupplier_companies_from_their_home_about_and_contact_pages()
        {
            var lst = RuleRun.Collect("029_Rule", "abc");
            Assert.Equal(new[] { "宁波大隆锁业有限公司", "杭州永昌门业有限公司" }, Names(lst));
            CompanyInfoEntity c = lst.Single(x => x.sCompanyName == "杭州永昌门业有限公司");
            Assert.Equal(new[] { "永昌生产钢质门。", "有限责任公司", "许永", "311100", "12342901", "0571-88002901", "18800002901", "0571-88002902", "浙江省杭州市余杭区临平路22号", "http://www.hzyc.example" },
                new[] { c.sCompanyInfo, c.sCompanyType, c.sLinkMan, c.sZipCode, c.sQQ, c.sTel, c.sMobile, c.sFax, c.sAddress, c.sWebSite });
        }
    }
}
