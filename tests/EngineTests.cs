using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using CollectionCore;
using CollectionCore.Cls;
using CollectionCore.Cls.APP;
using CollectionCore.Cls.Help;
using CollectionInterFace.Entity.V1;
using CollectionInterFace.Enum;
using CollectionInterFace.InterFace.V1;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The collection engine (CollectionManager) running plans of rule 035 (www.taojindi.com) against
    /// the stand-in site: keyword "abc" lists five companies on two pages, "bad" lists one company
    /// whose pages are missing beside one that has them.
    /// </summary>
    public class EngineTests : IDisposable
    {
        private const string sRuleName = "035_Rule";

        /// <summary>Plans made here; their plan files are removed afterwards, so no later start restores them.</summary>
        private readonly List<long> lstPlanId = new List<long>();

        public void Dispose()
        {
            foreach (long iPlanId in lstPlanId)
                File.Delete(PlanHelper.getPlanFilePath(iPlanId));
        }

        public EngineTests()
        {
            StandIn.Start();
            // The rules folder beside the program; under the runner the program's folder is the tests' bin.
            string sRule = Path.Combine(AppPath.sRulePath, sRuleName + ".dll");
            if (!File.Exists(sRule))
            {
                Directory.CreateDirectory(AppPath.sRulePath);
                string dir = AppDomain.CurrentDomain.BaseDirectory;
                while (!Directory.Exists(Path.Combine(dir, "quaravel")))
                    dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
                File.Copy(Path.Combine(dir, "quaravel", "bin", "Debug", "Rule", sRuleName + ".dll"), sRule, true);
            }
        }

        /// <summary>The callback interface as NewUserDataCollect receives it.</summary>
        private class CallBack : CollectionCallBackInterFace_V1
        {
            public readonly List<CompanyInfoEntity> lstCompany = new List<CompanyInfoEntity>();
            public readonly List<MessageEntity> lstMessage = new List<MessageEntity>();
            public readonly ManualResetEvent evComplete = new ManualResetEvent(false);
            public Action<CompanyInfoEntity> onCompany;
            public Action<CollectionPlanEntity> onSearchOk;

            public void AddCompanyInfo(CompanyInfoEntity etCompanyInfo)
            {
                lock (lstCompany) lstCompany.Add(etCompanyInfo);
                onCompany?.Invoke(etCompanyInfo);
            }
            public void ConsoleLog(MessageEntity etMessage) { lock (lstMessage) lstMessage.Add(etMessage); }
            public void CollectionComplete(CollectionPlanEntity etCollectionPlan) { evComplete.Set(); }
            public void SearchOk(CollectionPlanEntity etCollectionPlan) { onSearchOk?.Invoke(etCollectionPlan); }
            public void AddSearchInfo(long iPlanId) { }
            public void AddCompanyInfo(List<CompanyInfoEntity> lstCompanyInfo, long iPlanId) { }
            public void CallBackCompanyCount(int iCount, long iPlanId) { }
            public void InitOk(CollectionPlanEntity etCollectionPlan) { }
            public void ReplaceIp(CollectionPlanEntity etCollectionPlan) { }
            public void InputProxy(CollectionPlanEntity etCollectionPlan) { }
            public void ErrorProxy(CollectionPlanEntity etCollectionPlan) { }

            public string[] Names()
            {
                lock (lstCompany) return lstCompany.Select(c => c.sCompanyName).OrderBy(s => s).ToArray();
            }
        }

        private static CollectionManager Manager(CallBack callback, DataWorkMode mode = DataWorkMode.单线程)
        {
            CollectionConfiguration config = new CollectionConfiguration();
            config.callback = callback;
            config.dataWorkMode = mode;
            config.iAutoMaxPlanCount = 5;
            return new CollectionManager(config);
        }

        private long CreatePlan(CollectionManager cm, string sKeyWord)
        {
            PlanBaseEntity etPlanBase = new PlanBaseEntity();
            etPlanBase.etKeyWord.sKeyWord = sKeyWord;
            etPlanBase.etRuleFile.sRuleName = sRuleName;
            long iPlanId = cm.CreatePlan(etPlanBase);
            lstPlanId.Add(iPlanId);
            return iPlanId;
        }

        private static readonly string[] arrAbc = new[] { "嘉兴百顺装饰材料有限公司", "宁波安家门窗有限公司", "杭州明德木业有限公司", "温州恒远五金厂", "湖州永安门业有限公司" }.OrderBy(s => s).ToArray();

        [Fact]
        public void A_plan_for_a_keyword_collects_the_companies_of_the_site_with_their_fields()
        {
            CallBack callback = new CallBack();
            CollectionManager cm = Manager(callback, DataWorkMode.Disk);
            long iPlanId = CreatePlan(cm, "abc");
            cm.PlanStart(iPlanId);

            Assert.True(callback.evComplete.WaitOne(60000));
            Assert.Equal(arrAbc, callback.Names());
            CompanyInfoEntity etCompany = callback.lstCompany.Single(c => c.sCompanyName == "杭州明德木业有限公司");
            Assert.Equal(new[] { "王明", "0571-88880001", "13800000001", "12345601", "0571-88880002", "浙江省杭州市西湖区文三路1号", "310012", "实木门", "木门", "有限责任公司", "王德明", "500万元", "浙江杭州", "http://www.mingde.example" },
                new[] { etCompany.sLinkMan, etCompany.sTel, etCompany.sMobile, etCompany.sQQ, etCompany.sFax, etCompany.sAddress, etCompany.sZipCode, etCompany.sProduct, etCompany.sIndustry, etCompany.sCompanyType, etCompany.sLegal, etCompany.sRegeditInfo, etCompany.sProvince, etCompany.sWebSite });
            Assert.Equal("http://www.taojindi.com/company/c1002", callback.lstCompany.Single(c => c.sCompanyName == "宁波安家门窗有限公司").sWebSite);
            Assert.All(callback.lstCompany, c => Assert.Equal(iPlanId, c.iPlanId));

            CollectionPlanEntity etPlan = cm.getCollectionPlanEntiyByPlanId(iPlanId);
            Assert.Equal(PlanRunState.Over_Complete, etPlan.iPlanRunState);
            Assert.Equal(2, etPlan.etCacheCount.iSearchCount);
            Assert.Equal(40, etPlan.iEstimate_MaxDataCount);
        }

        [Fact]
        public void A_paused_plan_fetches_nothing_until_it_is_continued()
        {
            CallBack callback = new CallBack();
            CollectionManager cm = Manager(callback, DataWorkMode.Disk);
            long iPlanId = CreatePlan(cm, "abc");
            callback.onSearchOk = p => cm.PlanPause(p.iPlanId);
            cm.PlanStart(iPlanId);

            Assert.False(callback.evComplete.WaitOne(5000));
            Assert.Empty(callback.lstCompany);
            Assert.Equal(PlanRunState.Over_Pause, cm.getCollectionPlanEntiyByPlanId(iPlanId).iPlanRunState);

            cm.PlanContinue(iPlanId);
            Assert.True(callback.evComplete.WaitOne(60000));
            Assert.Equal(arrAbc, callback.Names());
        }

        [Fact]
        public void A_plan_stopped_by_closing_the_program_is_restored_from_its_file_and_finishes()
        {
            CallBack callback1 = new CallBack();
            CollectionManager cm1 = Manager(callback1);
            long iPlanId = CreatePlan(cm1, "abc");
            callback1.onCompany = c => { if (callback1.lstCompany.Count == 2) cm1.AllPlanClose(); };
            cm1.PlanStart(iPlanId);
            Assert.True(cm1.getCollectionPlanEntiyByPlanId(iPlanId).thPlan.Join(60000));
            Assert.Equal(2, callback1.lstCompany.Count);

            // The next start: the saved plan comes back with its two companies and carries on.
            CallBack callback2 = new CallBack();
            CollectionManager cm2 = Manager(callback2);
            string sFile = PlanHelper.readPlanConfig()[iPlanId];
            PlanBaseEntity etPlanBase = cm2.GetPlanBaseByDB(iPlanId, sFile);
            Assert.Equal("abc", etPlanBase.etKeyWord.sKeyWord);
            cm2.CreateRecoverPlan(iPlanId, etPlanBase);
            Assert.Equal(callback1.Names(), callback2.Names());
            Assert.Equal(PlanRunState.Wait_Recover, cm2.getCollectionPlanEntiyByPlanId(iPlanId).iPlanRunState);

            cm2.AutoCacheStart();
            Assert.True(callback2.evComplete.WaitOne(60000));
            Assert.Equal(arrAbc, callback2.Names());
            Assert.Equal(PlanRunState.Over_Complete, PlanHelper.readPlan(sFile).iPlanRunState);
        }

        [Fact]
        public void Plans_beyond_iAutoMaxPlanCount_wait_until_a_running_one_ends()
        {
            CallBack callback = new CallBack();
            CollectionManager cm = Manager(callback, DataWorkMode.Disk);
            cm.Configuration.iAutoMaxPlanCount = 1;
            long iPlan1 = CreatePlan(cm, "bad");
            long iPlan2 = CreatePlan(cm, "bad");
            cm.PlanStart(iPlan1);
            cm.PlanStart(iPlan2);
            Assert.Equal(PlanRunState.Wait_Standard, cm.getCollectionPlanEntiyByPlanId(iPlan2).iPlanRunState);

            Assert.True(callback.evComplete.WaitOne(60000));
            callback.evComplete.Reset();
            Thread.Sleep(500);
            Assert.Equal(PlanRunState.Over_Complete, cm.getCollectionPlanEntiyByPlanId(iPlan1).iPlanRunState);
            Assert.Equal(PlanRunState.Run_Run, cm.getCollectionPlanEntiyByPlanId(iPlan2).iPlanRunState);
            Assert.True(callback.evComplete.WaitOne(60000));
            Assert.Equal(2, callback.lstCompany.Count);
        }

        [Fact]
        public void A_company_whose_pages_fail_to_load_is_an_error_and_the_plan_still_completes()
        {
            CallBack callback = new CallBack();
            CollectionManager cm = Manager(callback, DataWorkMode.Disk);
            long iPlanId = CreatePlan(cm, "bad");
            cm.PlanStart(iPlanId);

            Assert.True(callback.evComplete.WaitOne(60000));
            Assert.Equal(new[] { "杭州明德木业有限公司" }, callback.Names());
            CollectionPlanEntity etPlan = cm.getCollectionPlanEntiyByPlanId(iPlanId);
            CompanyInfoEntity etFailed = etPlan.htCompany.Values.Cast<CompanyInfoEntity>().Single(c => c.sCompanyUrl.EndsWith("c1099"));
            Assert.Equal(CompanyPlanState.Error, etFailed.CompanyState);
            Assert.Equal(PlanRunState.Over_Complete, etPlan.iPlanRunState);
            Assert.Contains(callback.lstMessage, m => m.messageLevel == MessageLevel.Error && m.sMessage.Contains("c1099"));
        }
    }
}
