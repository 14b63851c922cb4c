namespace CollectionInterFace.Entity.V1
{
    public class ReplaceIpResult
    {
        public ReplaceIpResult() { }

        /// <summary>
        /// 返回码  - 1正常
        /// </summary>
        public int Code { get; set; } 

        /// <summary>
        /// 返回商户ip管理信息
        /// </summary>
        public object Data { get; set; }

        /// <summary>
        /// 消息
        /// </summary>
        public string Msg { get; set; }

        /// <summary>
        /// 可用IP数量
        /// </summary>
        public int Count { get; set; }


    }
}
