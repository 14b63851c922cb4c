/*
 * Describes one search page: its URL, an id made from a Guid string at construction, and a list of
 * company URLs. The object is passed to Rule_GetTaskUrlArray. The constructor leaves the URL and
 * list empty, never null.
 */
using System;
using System.Collections.Generic;
using CollectionInterFace.Enum;

namespace CollectionInterFace.Entity.V1
{
    /// <summary>
    /// 搜索计划
    /// </summary>
    public class SearchPlanEntity
    {
        public SearchPlanEntity()
        {
            this.iSearchPageId = Guid.NewGuid().ToString();
            this.sSearchUrl = "";
            this.lstCompanyUrl = new List<string>();
        }

        /// <summary>
        /// 搜索地址
        /// </summary>
        public string sSearchUrl { get; set; }

        public string iSearchPageId { get; set; }

        /// <summary>
        /// 公司列表
        /// </summary>
        public List<string> lstCompanyUrl { get; set; }
    }
}
