using System;

namespace quaravel.Type
{
    /// <summary>
    /// 发送的Json对象，固定的结构
    /// </summary>
    public class TJsonObject_Send
    {
        /// <summary>
        /// 操作名称
        /// </summary>
        public string Action { get; set; }

        /// <summary>
        /// 操作ID
        /// </summary>
        public Guid Guid { get; set; }

        /// <summary>
        /// 参数
        /// </summary>
        public object Param { get; set; }

        public TJsonObject_Send()
        {
            Action = "";
            Guid = Guid.Empty;
            Param = null;
        }
    }
}
