namespace quaravel.PublicLib
{
    /// <summary>
    /// 网页采集结果（一个网页一行）
    /// </summary>
    public class Model
    {
        /// <summary>
        /// 网址
        /// </summary>
        public string Url { get; set; } = "";
        /// <summary>
        /// 手机
        /// </summary>
        public string Phone { get; set; } = "";
        /// <summary>
        /// 座机
        /// </summary>
        public string TEL { get; set; } = "";
        /// <summary>
        /// 400/800电话
        /// </summary>
        public string TEL2 { get; set; } = "";
        /// <summary>
        /// 邮箱
        /// </summary>
        public string Email { get; set; } = "";
        /// <summary>
        /// QQ号码
        /// </summary>
        public string QQ { get; set; } = "";
        /// <summary>
        /// 自定义采集
        /// </summary>
        public string Creat { get; set; } = "";
        /// <summary>
        /// 节点编号
        /// </summary>
        public int NodeID { get; set; }
        /// <summary>
        /// 上级节点编号，-1为起始网址
        /// </summary>
        public int ParentId { get; set; }
    }

    /// <summary>
    /// 待采集的网址
    /// </summary>
    public class MsgUrl
    {
        /// <summary>
        /// 网址
        /// </summary>
        public string URL { get; set; } = "";
        /// <summary>
        /// 匹配的关键词
        /// </summary>
        public string KeyWord { get; set; } = "";
        /// <summary>
        /// 节点编号
        /// </summary>
        public int NodeID { get; set; }
    }
}
