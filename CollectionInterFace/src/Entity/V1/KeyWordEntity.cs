namespace CollectionInterFace.Entity.V1
{
    public class KeyWordEntity
    {
        public KeyWordEntity()
        {
            sKeyWord = "";
            sProvince = "";
            sCity = "";
            sBusiness = "";
            sIndustry = "";
        }
        /// <summary>
        /// 关键词
        /// </summary>
        public string sKeyWord { get; set; }

        /// <summary>
        /// 省份
        /// </summary>
        public string sProvince { get; set; }

        /// <summary>
        /// 城市
        /// </summary>
        public string sCity { get; set; }

        /// <summary>
        /// 主营行业
        /// </summary>
        public string sBusiness { get; set; }

        /// <summary>
        /// 简单行业
        /// </summary>
        public string sIndustry { get; set; }
    }
}
