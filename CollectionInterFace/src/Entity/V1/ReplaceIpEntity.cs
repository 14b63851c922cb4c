using System.Text;

namespace CollectionInterFace.Entity.V1
{
    public class ReplaceIpEntity
    {

        /// <summary>
        /// key
        /// </summary>
        public string sKey { get; set; }

        /// <summary>
        /// value
        /// </summary>
        public string sValue { get; set; }

        /// <summary>
        /// 编码
        /// </summary>
        public Encoding encoding { get; set; }
    }
}
