namespace CollectionInterFace.Entity.V1
{
    /// <summary>
    /// 规则安装实体类 (Rule_Install 时传给规则的设置)
    /// </summary>
    public class InitEntity
    {
        /// <summary>
        /// 高级设置
        /// </summary>
        public RuleAdvancedEntity etRuleAdvancedEntity { get; set; }

        /// <summary>
        /// 页面信息
        /// </summary>
        public SearchVisibleEntity etSearchVisible { get; set; }

        /// <summary>
        /// 规则简介
        /// </summary>
        public RuleOtherInfo etRuleOtherInfo { get; set; }
    }
}
