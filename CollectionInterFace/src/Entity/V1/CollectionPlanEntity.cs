using System;
using System.Collections;
using System.Net;
using System.Threading;
using CollectionInterFace.Enum;
using CollectionInterFace.InterFace.V1;

namespace CollectionInterFace.Entity.V1
{
    /// <summary>
    /// 采集计划
    /// </summary>
    public class CollectionPlanEntity
    {
        /// <summary>
        /// 规则文件
        /// </summary>
        public RuleInterFace_V1 rule;

        /// <summary>
        /// 是否搜索完毕
        /// </summary>
        public bool isSearchOk = false;

        /// <summary>
        /// 是否执行完毕
        /// </summary>
        public bool isCompanyOk = false;

        /// <summary>
        /// 是否上报结果
        /// </summary>
        public bool isUploadOk = false;

        /// <summary>
        /// 企业详情列表 key-信息Id value-企业信息
        /// </summary>
        public Hashtable htCompany = new Hashtable();

        private DateTime dtCheckTime = System.DateTime.Now;

        /// <summary>
        /// 当前Ip
        /// </summary>
        public WebProxy currentWebProxy = null;

        /// <summary>
        /// 上次保存的采集数量
        /// </summary>
        public int iTimerCompanyCount = 0;
        /// <summary>
        /// 上次保存的采集数量2
        /// </summary>
        public int _iTimerCompanyCount = 0;

        /// <summary>
        /// 预计数据量最大值
        /// </summary>
        public int iEstimate_MaxDataCount = 0;

        /// <summary>
        /// 缓存信息
        /// </summary>
        public CacheCountEntity etCacheCount = new CacheCountEntity();

        public void PlanEntity_Init(RuleInterFace_V1 _rule)
        {
            this.rule = _rule;
            iPlanRunState = PlanRunState.Wait_Standard;
            iPlanId = DateTime.Now.Ticks;
            dtCreateTime = DateTime.Now;
        }

        /// <summary>
        /// 计划基础信息
        /// </summary>
        public PlanBaseEntity etPlanBase { get; set; }

        /// <summary>
        /// 计划状态
        /// </summary>
        public PlanRunState iPlanRunState { get; set; }

        /// <summary>
        /// 计划id
        /// </summary>
        public long iPlanId { get; set; }

        /// <summary>
        /// 计划名称
        /// </summary>
        public string sTaskName { get; set; }

        /// <summary>
        /// 任务线程
        /// </summary>
        public Thread thPlan { get; set; }

        /// <summary>
        /// 任务创建时间
        /// </summary>
        public DateTime dtCreateTime { get; set; }

        /// <summary>
        /// 开始时间
        /// </summary>
        public DateTime dtBeginTime { get; set; }

        /// <summary>
        /// 结束时间
        /// </summary>
        public DateTime dtEndTime { get; set; }

        /// <summary>
        /// 最近一次停止时间
        /// </summary>
        public DateTime dtStopTime { get; set; }


    }
}
