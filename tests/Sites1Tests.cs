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
    }
}
