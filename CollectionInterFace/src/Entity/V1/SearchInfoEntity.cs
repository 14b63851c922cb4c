/*
 * Carries the plan's base settings, a default encoding and a URL list that starts empty; this is
 * the object passed to RuleInterFace_V1.Rule_GetSearchUrlArray.
 */
using System.Collections.Generic;
using System.Text;

namespace CollectionInterFace.Entity.V1
{
    /// <summary>
    /// 搜索信息实体类
    /// </summary>
    public class SearchInfoEntity
    {
     

        public Encoding DefaultEncoding { get; set; }

        /// <summary>
        /// 子网址列表
        /// </summary>
        public List<string> lstSearchUrl = new List<string>();

        public PlanBaseEntity etPlanBase;
    }
}
