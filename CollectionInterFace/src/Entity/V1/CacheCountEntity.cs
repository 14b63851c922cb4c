namespace CollectionInterFace.Entity.V1
{
    /// <summary>
    /// 计划缓存计数实体类
    /// </summary>
    public class CacheCountEntity
    {
        /// <summary>
        /// 搜索页数量
        /// </summary>
        public int iSearchCount { get; set; }

        /// <summary>
        /// 已取得企业列表的搜索页数量
        /// </summary>
        public int iSearchOkCount { get; set; }

        /// <summary>
        /// 企业数量
        /// </summary>
        public int iCompanyCount { get; set; }

        /// <summary>
        /// 采集完成的企业数量
        /// </summary>
        public int iCompanyOkCount { get; set; }

        /// <summary>
        /// 采集失败的企业数量
        /// </summary>
        public int iCompanyErrorCount { get; set; }
    }
}
