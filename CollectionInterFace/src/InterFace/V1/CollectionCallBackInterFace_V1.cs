using CollectionInterFace.Entity.V1;

namespace CollectionInterFace.InterFace.V1
{
    /// <summary>
    /// 抓取回调接口
    /// </summary>
    public interface CollectionCallBackInterFace_V1
    {

        /// <summary>
        /// Ocx回调
        /// </summary>
        /// <param name="etMessage"></param>
        void ConsoleLog(MessageEntity etMessage);

        /// <summary>
        /// 搜索结果回调
        /// </summary>
        /// <param name="iPlanId"></param>
        void AddSearchInfo(long iPlanId);

        /// <summary>
        /// 计划值回调
        /// </summary>
        /// <param name="etCompanyInfo"></param>
        void AddCompanyInfo(CompanyInfoEntity etCompanyInfo);

        /// <summary>
        /// 计划值回调
        /// </summary>
        /// <param name="lstCompanyInfo"></param>
        /// <param name="iPlanId"></param>
        void AddCompanyInfo(System.Collections.Generic.List<CompanyInfoEntity> lstCompanyInfo, long iPlanId);

        /// <summary>
        /// 企业列表返回值回调
        /// </summary>
        /// <param name="iCount"></param>
        /// <param name="iPlanId"></param>
        void CallBackCompanyCount(int iCount, long iPlanId);
        
        /// <summary>
        /// 抓取计划执行完毕
        /// </summary>
        /// <param name="etCollectionPlan"></param>
        void CollectionComplete(CollectionPlanEntity etCollectionPlan);

        /// <summary>
        /// 初始化完毕
        /// </summary>
        /// <param name="etCollectionPlan"></param>
        void InitOk(CollectionPlanEntity etCollectionPlan);

        /// <summary>
        /// 搜索计划初始化完毕
        /// </summary>
        /// <param name="etCollectionPlan"></param>
        void SearchOk(CollectionPlanEntity etCollectionPlan);
        /// <summary>
        /// Ip替换
        /// </summary>
        /// <param name="etCollectionPlan"></param>
        void ReplaceIp(CollectionPlanEntity etCollectionPlan);

        /// <summary>
        /// 代理输入
        /// </summary>
        /// <param name="etCollectionPlan"></param>
        void InputProxy(CollectionPlanEntity etCollectionPlan);

        /// <summary>
        /// 代理异常
        /// </summary>
        /// <param name="etCollectionPlan"></param>
        void ErrorProxy(CollectionPlanEntity etCollectionPlan);
    }
}
