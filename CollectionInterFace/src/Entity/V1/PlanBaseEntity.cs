namespace CollectionInterFace.Entity.V1
{
    /// <summary>
    /// 采集计划基本信息实体类
    /// </summary>
    public class PlanBaseEntity
    {
        public PlanBaseEntity()
        {
            etKeyWord = new KeyWordEntity();
            etRuleFile = new RuleFileEntity();
        }

        /// <summary>
        /// 关键字
        /// </summary>
        public KeyWordEntity etKeyWord { get; set; }

        /// <summary>
        /// 规则文件
        /// </summary>
        public RuleFileEntity etRuleFile { get; set; }
    }
}
