using System.Collections.Generic;
using System.Linq;
using quaravel.PublicLib;
using Xunit;
using static quaravel.PublicLib.UserCenter;

namespace Tests
{
    /// <summary>UserCenter against the data API of the in-process stand-in (sample companies.json).</summary>
    public class UserCenterTests
    {
        public UserCenterTests()
        {
            StandIn.Start();
        }

        [Fact]
        public void LoginAndCheck_AreRefused()
        {
            TUserInfo user = null;
            Assert.DoesNotContain("Success", UserCenter.Login("user", "pwd", "", ref user));
            Assert.Null(user);
            Assert.Equal("Password Error", UserCenter.Check(1, "pwd"));
        }

        [Fact]
        public void SearchByCompanyNameInOneRegion_GivesCountIdsAndPages()
        {
            int iCount = 0;
            string sIds = "";
            Assert.Equal("Success", UserCenter.Search(1, "CompanyName", "机械", "1", ref iCount, ref sIds));
            Assert.Equal(2, iCount);
            Assert.Equal("1,9", sIds);

            List<TDataItem> lstData = null, lstMutil = null;
            Assert.Equal("Success", UserCenter.GetPage(1, "1", sIds, ref lstData, ref lstMutil));
            Assert.Equal(new[] { "广州市鑫源机械设备有限公司", "东莞市联创机械设备有限公司" }, lstData.Select(d => d.CompanyName));
            Assert.Equal(new[] { "9", "9" }, lstMutil.Select(d => d.CompId));
        }

        [Fact]
        public void Regions_ComeBackAsATree()
        {
            List<TLocal> lstLocals = UserCenter.GetLocal();
            TLocal etGuangdong = lstLocals.Single(l => l.Superiors == -1 && l.Name == "广东");
            Assert.Equal(new[] { "广州", "深圳", "东莞" }, lstLocals.Where(l => l.Superiors == etGuangdong.ID).Select(l => l.Name));
        }

        [Fact]
        public void MapDataForAnArea_HoldsOnlyTheCompaniesInside()
        {
            List<MapData> lstMap = null;
            string sProvinces = null;
            Assert.Equal("Success", UserCenter.GetMapData(1, "有限公司", "113.1,23.0;113.4,23.3", ref lstMap, ref sProvinces));
            Assert.Equal(new[] { "1", "2", "3", "4" }, lstMap.Select(m => m.CompId));
            Assert.Equal("1", sProvinces);
        }

        [Fact]
        public void UnreachableService_GivesEmptyResult()
        {
            // MainWindow.CheckOnline takes "" as a lost connection and logs in again
            string sUrl = UserCenter.sServiceUrl;
            UserCenter.sServiceUrl = "http://127.0.0.1:1/usercenter/";
            try
            {
                Assert.Equal("", UserCenter.Check(1, "pwd"));
            }
            finally
            {
                UserCenter.sServiceUrl = sUrl;
            }
        }
    }
}
