namespace CollectionInterFace.InterFace.V1
{
    /// <summary>
    /// 抓取数据规则接口
    /// </summary>
   public interface RuleInterFace_V1
    {
        /// <summary>
        /// 获取搜索URL地址
        /// </summary>
        /// <param name="etSearchInfo"></param>
        void Rule_GetSearchUrlArray(Entity.V1.SearchInfoEntity etSearchInfo);

        void Rule_GetTaskUrlArray(Entity.V1.SearchPlanEntity etSearchInfo);

        /// <summary>
        /// 抓取企业的一些信息
        /// </summary>
        /// <param name="etCompanyInfo"></param>
        void Rule_GetCompanyInfoEntity(Entity.V1.CompanyInfoEntity etCompanyInfo);

        /// <summary>
        /// 规则安装  - 执行规则之前自动执行  - 起到一个初始化规则的作用
        /// </summary>
        /// <param name="etInit">参数：规则文件中的高级设置属性</param>
        void Rule_Install(Entity.V1.InitEntity etInit);

        /// <summary>
        /// 抓取测试函数
        /// </summary>
        void Rule_Test();

        /// <summary>
        /// 执行规则之前执行的方法 非必选
        /// </summary>
        void Rule_Init();

        void Rule_Contiune();

        bool Rule_OnRecoverAddCompany(Entity.V1.CompanyInfoEntity etCompanyInfo);
    }
}
