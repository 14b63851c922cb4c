using System;
using CollectionInterFace.Entity.V1;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// 筛选用的企业信息 - 由表格行的企业信息经Json复制而来，按属性名取值
    /// </summary>
    public class CompanyInfo : CompanyInfoEntity
    {
        public CompanyInfo()
            : base("")
        {
        }

        /// <summary>
        /// 按属性名取值 (筛选字段的Key，如sCompanyName)
        /// </summary>
        public T GetValue<T>(string Key)
        {
            return (T)Convert.ChangeType(GetType().GetProperty(Key).GetValue(this, null), typeof(T));
        }
    }
}
