namespace CollectionInterFace.Entity.V1
{
    public class SearchVisibleEntity
    {
       
        public SearchVisibleEntity()
        {
            isRuleName = false;
            isPlanName = false;
            isKeyWord = true;
            isProvince = false;
            isCity = false;
            isBusiness = false;
            isIndustry = false;
        } 
        /// <summary>
        /// 是否显示 规则名称
        /// </summary>
        public bool isRuleName { get; set; }

        /// <summary>
        /// 是否显示 计划名称
        /// </summary>
        public bool isPlanName { get; set; }

        /// <summary>
        /// 是否显示关键词
        /// </summary>
        public bool isKeyWord { get; set; }

        /// <summary>
        /// 是否显示 省份
        /// </summary>
        public bool isProvince { get; set; }

        /// <summary>
        /// 是否显示 城市
        /// </summary>
        public bool isCity { get; set; }

        /// <summary>
        /// 是否显示 业务
        /// </summary>
        public bool isBusiness { get; set; }

        /// <summary>
        /// 是否显示 行业
        /// </summary>
        public bool isIndustry { get; set; }
    }
}
