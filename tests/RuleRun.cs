using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using CollectionCore;
using CollectionCore.Cls;
using CollectionCore.Cls.Help;
using CollectionInterFace.Entity.V1;
using CollectionInterFace.Enum;
using CollectionInterFace.InterFace.V1;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Runs a rule plug-in (Rule\NNN_Rule.dll beside the tests) the way the plan screen does: one
    /// CollectionManager in 单线程 mode, CreatePlan with a keyword, PlanStart, wait for CollectionComplete;
    /// the pages come from the stand-in server. Returns the companies handed to AddCompanyInfo.
    /// </summary>
    public static class RuleRun
    {
        private class CallBack : CollectionCallBackInterFace_V1
        {
            public readonly List<CompanyInfoEntity> lstCompany = new List<CompanyInfoEntity>();
            public readonly ManualResetEvent evComplete = new ManualResetEvent(false);

            public void AddCompanyInfo(CompanyInfoEntity etCompanyInfo) { lock (lstCompany) lstCompany.Add(etCompanyInfo); }
            public void CollectionComplete(CollectionPlanEntity etCollectionPlan) { evComplete.Set(); }
            public void ConsoleLog(MessageEntity etMessage) { }
            public void SearchOk(CollectionPlanEntity etCollectionPlan) { }
            public void AddSearchInfo(long iPlanId) { }
            public void AddCompanyInfo(List<CompanyInfoEntity> lstCompanyInfo, long iPlanId) { }
            public void CallBackCompanyCount(int iCount, long iPlanId) { }
            public void InitOk(CollectionPlanEntity etCollectionPlan) { }
            public void ReplaceIp(CollectionPlanEntity etCollectionPlan) { }
            public void InputProxy(CollectionPlanEntity etCollectionPlan) { }
            public void ErrorProxy(CollectionPlanEntity etCollectionPlan) { }
        }

        public static List<CompanyInfoEntity> Collect(string sRuleName, string sKeyWord)
        {
            StandIn.Start();
            CallBack callback = new CallBack();
            CollectionConfiguration config = new CollectionConfiguration();
            config.callback = callback;
            config.dataWorkMode = DataWorkMode.单线程;
            config.iCollectionMaxCount = -1;
            CollectionManager cm = new CollectionManager(config);

            PlanBaseEntity etPlanBase = new PlanBaseEntity();
            etPlanBase.etKeyWord.sKeyWord = sKeyWord;
            etPlanBase.etRuleFile.sRuleName = sRuleName;
            long iPlanId = cm.CreatePlan(etPlanBase);
            cm.PlanStart(iPlanId);
            try
            {
                Assert.True(callback.evComplete.WaitOne(120000), sRuleName + " did not complete");
                Assert.Equal(PlanRunState.Over_Complete, cm.getCollectionPlanEntiyByPlanId(iPlanId).iPlanRunState);
                return callback.lstCompany;
            }
            finally
            {
                // the plan file would be restored by the plan screen's next start
                cm.AllPlanClose();
                File.Delete(PlanHelper.getPlanFilePath(iPlanId));
            }
        }
    }
}
