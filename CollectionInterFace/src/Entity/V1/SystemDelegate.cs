using CollectionInterFace.InterFace.V1;

namespace CollectionInterFace.Entity.V1
{
    public class SystemDelegate
    {

        public SystemDelegate()
        {
            
        }

        /// <summary>
        /// 添加搜索信息列表委托
        /// </summary>
        /// <param name="iPlanId"></param>
        public delegate void AddSearchInfoEntity(long iPlanId);
        
        /// <summary>
        /// Ocx控件修改委托
        /// </summary>
        /// <param name="etMessage"></param>
        public delegate void PrintLog(MessageEntity etMessage); 

        /// <summary>
        /// 添加企业信息
        /// </summary>
        /// <param name="etCompanyInfo"></param>
        public delegate void AddCompanyInfoEntity(CompanyInfoEntity etCompanyInfo);

        /// <summary>
        /// 添加企业信息
        /// </summary>
        /// <param name="lstCompanyInfo"></param>
        public delegate void AddCompanyInfoEntityList(System.Collections.Generic.List<CompanyInfoEntity> lstCompanyInfo);
        
        /// <summary>
        /// 抓取计划执行完毕
        /// </summary>
        /// <param name="etCollectionPlan"></param>
        public delegate void CollectionCompete(CollectionPlanEntity etCollectionPlan);
         
        
        
    }
}
