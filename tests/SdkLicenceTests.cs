using System.Net;
using PrinoVio;
using PrinoVio.APISdk.EnumData;
using Xunit;

namespace Tests
{
    /// <summary>The PrinoVio SDK (RENSATRAComClass) against the licence API of the in-process stand-in (licence.json).</summary>
    public class SdkLicenceTests
    {
        private readonly RENSATRAComClass com = new RENSATRAComClass();

        public SdkLicenceTests()
        {
            StandIn.Start();
        }

        [Fact]
        public void Init_LoadsOemSettingsAnnouncementsAndAds()
        {
            com.Init(null, 13, "", "oem1", 600);
            try
            {
                Assert.Equal("企业名录综合采集", com.GetOEM("Title"));
                Assert.Equal("", com.GetOEM("NoSuchSetting"));
                Assert.Equal("新版本已发布，地图采集支持按区域筛选", Assert.Single(com.Announce_Pop).Context);
                Assert.Equal(2, com.Announces_NoPop.Count);
                Assert.Equal(new[] { "1", "2" }, com.AdInfoList.ConvertAll(a => a.AdLocation));
            }
            finally
            {
                com.End();
            }
        }

        [Fact]
        public void LoginAndOnlineCheck_AnyAccount_AreRefused()
        {
            Assert.Equal(Enum_ExcuteCode.Fail_Account_ValideAccountOrPwdFailure, com.Login("zhangsan", "abc123", 13));
            Assert.Equal("", com.UserName);
            Assert.Equal(Enum_ExcuteCode.Fail_Account_ValideAccountOrPwdFailure, com.Check("zhangsan", "abc123", 13, "uid"));
        }

        [Fact]
        public void Login_NoAnswer_GivesConnectionFailure()
        {
            IWebProxy proxy = WebRequest.DefaultWebProxy;
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:1/");
            try
            {
                Assert.Equal(Enum_ExcuteCode.Fail_Client_RequestAPIException, com.Login("zhangsan", "abc123", 13));
            }
            finally
            {
                WebRequest.DefaultWebProxy = proxy;
            }
        }
    }
}
