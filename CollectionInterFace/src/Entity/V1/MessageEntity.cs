using CollectionInterFace.Enum;

namespace CollectionInterFace.Entity.V1
{
    /// <summary>
    /// 采集日记实体类
    /// </summary>
    public class MessageEntity
    {
        public MessageEntity()
        {
            sMessage = "";
            messageLevel = MessageLevel.Standard;
        }

        /// <summary>
        /// 计划ID
        /// </summary>
        public long iPlanId { get; set; }

        /// <summary>
        /// 日记内容
        /// </summary>
        public string sMessage { get; set; }

        /// <summary>
        /// 日记级别
        /// </summary>
        public MessageLevel messageLevel { get; set; }
    }
}
