/*
 * Holds one string key/value pair. The dKey and dValue properties read and write their backing
 * fields directly.
 */
namespace PrinoVio.APISdk.Model.UCenterOutput.ChildNode
{
    /// <summary>
    /// 属性组
    /// </summary>
    public class SoftBaseAttribute
    {
        //属性名
        private string _dKey;
        //属性
        private string _dValue;

        /// <summary>
        /// There is no validation, so null or empty keys are stored and returned unchanged.
        /// </summary>
        public string dKey
        {
            get
            {
                return _dKey;
            }
            set
            {
                _dKey = value;
            }
        }
        
        public string dValue
        {
            get
            {
                return _dValue;
            }
            set
            {
                _dValue = value;
            }
        }
    }
}
