using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using CollectionCore.Cls;
using CollectionCore.Cls.APP;
using CollectionCore.Cls.Help;
using CollectionCore.Cls.Work.V1;
using CollectionInterFace.Entity.V1;
using CollectionInterFace.Enum;
using CollectionInterFace.InterFace.V1;

namespace CollectionCore
{
    /// <summary>
    /// 采集管理 - 创建、恢复计划，按配置同时执行的计划数量排队执行，保存计划文件
    /// </summary>
    public class CollectionManager
    {
        private readonly CollectionConfiguration config;

        private readonly object lockManager = new object();

        /// <summary>
        /// 计划工作对象 key-计划Id
        /// </summary>
        private readonly Dictionary<long, MainWork_V1> htWork = new Dictionary<long, MainWork_V1>();

        /// <summary>
        /// 等待执行的计划
        /// </summary>
        private readonly List<long> lstWaitPlanId = new List<long>();

        /// <summary>
        /// GetPlanBaseByDB读出的计划文件，CreateRecoverPlan用
        /// </summary>
        private readonly Dictionary<long, PlanFileEntity> htPlanFile = new Dictionary<long, PlanFileEntity>();

        /// <summary>
        /// 上次关闭程序时正在执行的计划，AutoCacheStart时自动继续
        /// </summary>
        private readonly List<long> lstAutoPlanId = new List<long>();

        private Timer tmCache;

        private bool isClose = false;

        /// <summary>
        /// 计划文件保存间隔(毫秒)
        /// </summary>
        public const int iCacheInterval = 10000;

        public CollectionManager()
            : this(new CollectionConfiguration())
        {
        }

        public CollectionManager(CollectionConfiguration configuration)
        {
            config = configuration;
        }

        public CollectionConfiguration Configuration
        {
            get { return config; }
        }

        #region 计划

        /// <summary>
        /// 创建计划: 加载规则，Rule_Install，保存计划文件，返回计划Id
        /// </summary>
        public long CreatePlan(PlanBaseEntity etPlanBase)
        {
            MainWork_V1 work = NewWork(etPlanBase);
            lock (lockManager)
            {
                while (htWork.ContainsKey(work.etPlan.iPlanId))
                    work.etPlan.iPlanId++;
                htWork.Add(work.etPlan.iPlanId, work);
            }
            work.Save();
            if (config.callback != null)
                config.callback.InitOk(work.etPlan);
            return work.etPlan.iPlanId;
        }

        /// <summary>
        /// 恢复计划 (状态Wait_Recover): 从计划文件恢复搜索页和企业
        /// </summary>
        public void CreateRecoverPlan(long iPlanId, PlanBaseEntity etPlanBase)
        {
            MainWork_V1 work = NewWork(etPlanBase);
            work.etPlan.iPlanId = iPlanId;
            work.etPlan.iPlanRunState = PlanRunState.Wait_Recover;
            PlanFileEntity etFile;
            lock (lockManager)
            {
                htWork[iPlanId] = work;
                if (htPlanFile.TryGetValue(iPlanId, out etFile))
                    htPlanFile.Remove(iPlanId);
            }
            if (etFile == null)
                etFile = PlanHelper.readPlan(PlanHelper.getPlanFilePath(iPlanId));
            if (config.callback != null)
                config.callback.InitOk(work.etPlan);
            if (etFile != null)
            {
                work.Recover(etFile);
                if (etFile.iPlanRunState == PlanRunState.Run_Run)
                {
                    lock (lockManager)
                        lstAutoPlanId.Add(iPlanId);
                }
            }
        }

        private MainWork_V1 NewWork(PlanBaseEntity etPlanBase)
        {
            MainWork_V1 work = new MainWork_V1(this);
            CollectionPlanEntity etPlan = new CollectionPlanEntity();
            etPlan.etPlanBase = etPlanBase;
            etPlan.sTaskName = etPlanBase.etKeyWord.sKeyWord;
            work.etPlan = etPlan;
            RuleInterFace_V1 rule = RuleLoader.CreateRule(etPlanBase.etRuleFile, work);
            etPlan.PlanEntity_Init(rule);
            rule.Rule_Install(etPlanBase.etRuleFile.getInitEntity());
            return work;
        }

        public CollectionPlanEntity getCollectionPlanEntiyByPlanId(long iPlanId)
        {
            lock (lockManager)
            {
                MainWork_V1 work;
                return htWork.TryGetValue(iPlanId, out work) ? work.etPlan : null;
            }
        }

        /// <summary>
        /// 读取计划文件中的计划基础信息，读不出或规则不在时返回null
        /// </summary>
        public PlanBaseEntity GetPlanBaseByDB(long iPlanId, string filePath)
        {
            PlanFileEntity etFile = PlanHelper.readPlan(filePath);
            if (etFile == null || etFile.iPlanId != iPlanId)
                return null;
            PlanBaseEntity etPlanBase = new PlanBaseEntity();
            if (etFile.etKeyWord != null)
                etPlanBase.etKeyWord = etFile.etKeyWord;
            etPlanBase.etRuleFile.sRuleName = etFile.sRuleName;
            try
            {
                RuleLoader.LoadAssembly(etPlanBase.etRuleFile);
            }
            catch
            {
                return null;
            }
            lock (lockManager)
                htPlanFile[iPlanId] = etFile;
            return etPlanBase;
        }

        #endregion

        #region 开始 暂停 继续 终止

        /// <summary>
        /// 开始计划 - 排队，同时执行的计划不超过iAutoMaxPlanCount
        /// </summary>
        public void PlanStart(long iPlanId)
        {
            lock (lockManager)
            {
                MainWork_V1 work;
                if (!htWork.TryGetValue(iPlanId, out work))
                    return;
                switch (work.etPlan.iPlanRunState)
                {
                    case PlanRunState.Run_Run:
                    case PlanRunState.Over_Complete:
                    case PlanRunState.Over_Error:
                        return;
                }
                if (!lstWaitPlanId.Contains(iPlanId))
                    lstWaitPlanId.Add(iPlanId);
            }
            AutoRun();
        }

        /// <summary>
        /// 暂停计划
        /// </summary>
        public void PlanPause(long iPlanId)
        {
            MainWork_V1 work;
            lock (lockManager)
            {
                lstWaitPlanId.Remove(iPlanId);
                if (!htWork.TryGetValue(iPlanId, out work))
                    return;
            }
            work.Pause();
            AutoRun();
        }

        /// <summary>
        /// 继续暂停的计划
        /// </summary>
        public void PlanContinue(long iPlanId)
        {
            PlanStart(iPlanId);
        }

        /// <summary>
        /// 终止计划
        /// </summary>
        public void PlanClose(long iPlanId)
        {
            MainWork_V1 work;
            lock (lockManager)
            {
                lstWaitPlanId.Remove(iPlanId);
                if (!htWork.TryGetValue(iPlanId, out work))
                    return;
            }
            work.Stop(true);
            AutoRun();
        }

        /// <summary>
        /// 关闭全部计划 (程序关闭): 停止线程，保存计划文件，执行中的计划下次启动时继续
        /// </summary>
        public void AllPlanClose()
        {
            List<MainWork_V1> lstWork;
            lock (lockManager)
            {
                isClose = true;
                if (tmCache != null)
                {
                    tmCache.Dispose();
                    tmCache = null;
                }
                lstWaitPlanId.Clear();
                lstWork = htWork.Values.ToList();
            }
            foreach (MainWork_V1 work in lstWork)
                work.Stop(false);
        }

        /// <summary>
        /// 有空位时执行等待中的计划
        /// </summary>
        private void AutoRun()
        {
            List<MainWork_V1> lstStart = new List<MainWork_V1>();
            lock (lockManager)
            {
                if (isClose)
                    return;
                int iRunCount = htWork.Values.Count(w => w.etPlan.iPlanRunState == PlanRunState.Run_Run);
                while (lstWaitPlanId.Count > 0 && iRunCount < config.iAutoMaxPlanCount)
                {
                    long iPlanId = lstWaitPlanId[0];
                    lstWaitPlanId.RemoveAt(0);
                    MainWork_V1 work = htWork[iPlanId];
                    work.etPlan.iPlanRunState = PlanRunState.Run_Run;
                    lstStart.Add(work);
                    iRunCount++;
                }
            }
            foreach (MainWork_V1 work in lstStart)
                work.Start();
        }

        /// <summary>
        /// 计划线程结束 (完成、失败或停止)
        /// </summary>
        internal void PlanEnd(MainWork_V1 work)
        {
            AutoRun();
        }

        #endregion

        #region 缓存

        /// <summary>
        /// 继续上次关闭程序时正在执行的计划
        /// </summary>
        public void AutoCacheStart()
        {
            List<long> lstPlanId;
            lock (lockManager)
            {
                lstPlanId = lstAutoPlanId.ToList();
                lstAutoPlanId.Clear();
            }
            foreach (long iPlanId in lstPlanId)
                PlanStart(iPlanId);
        }

        /// <summary>
        /// 定时保存有变化的计划文件
        /// </summary>
        public void tmCacheStart()
        {
            lock (lockManager)
            {
                if (tmCache == null && !isClose)
                    tmCache = new Timer(CacheSave, null, iCacheInterval, iCacheInterval);
            }
        }

        private void CacheSave(object state)
        {
            List<MainWork_V1> lstWork;
            lock (lockManager)
                lstWork = htWork.Values.ToList();
            foreach (MainWork_V1 work in lstWork)
            {
                if (work.isChanged)
                    work.Save();
            }
        }

        #endregion
    }
}
