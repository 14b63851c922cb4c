/*
 * Holds one company record being collected, adding tracking data to the shared base fields: the
 * owning search and plan ids, a unique record id, timestamps, the proxy used, a run state and an
 * optional address to open. The constructor sets every string field to empty so readers need not
 * check for null. SOpenUrl falls back to sCompanyUrl whenever no separate open address has been
 * set.
 */
using System;
using CollectionInterFace.Enum;

namespace CollectionInterFace.Entity.V1
{
    /// <summary>
    /// 公司信息实体类
    /// </summary>
    public class CompanyInfoEntity : CompanyInfoBase
    {
 

        /// <summary>
        /// The search info id is stored as given, while a new Guid string gives each instance its
        /// own iCompanyInfoId, even when two records share one search id.
        /// </summary>
        public CompanyInfoEntity(string _iSearchInfoId)
        {
            this.iSearchInfoId = _iSearchInfoId;
            iCompanyInfoId = Guid.NewGuid().ToString();
            dtCreateTime = DateTime.Now;
            // Begin and end times start at DateTime.MinValue rather than the creation time; only
            // dtCreateTime holds the moment of construction.
            dtBeginTime = DateTime.MinValue;
            dtEndTime = DateTime.MinValue;
            // Every string field, inherited ones included, starts as empty rather than null;
            // iPlanId is not set here and stays 0 until assigned.
            sProxyIp = "";
            sCompanyName = "";
            sCompanyInfo = "";
            sLinkMan = "";
            sLegal = "";
            sMobile = "";
            sPosition = "";
            sTel = "";
            sFax = "";
            sAddress = "";
            sQQ = "";
            sSkype = "";
            sWangWang = "";
            sEmail = "";
            sZipCode = "";
            sWebSite = "";
            sProvince = "";
            sCity = "";
            sIndustry = "";
            sBusiness = "";
            sProduct = "";
            sAnnualTurnover = "";
            sStaffNumber = "";
            sCompanyCreateTime = "";
            sRegeditCity = "";
            sCompanyType = "";
            sDevelopmentCount = "";
            sFactoryArea = "";
            sAuthenticationSystem = "";
            sRegeditInfo = "";
            sOEM = "";
            sMemberType = "";
            sMemberCode = "";
            sSearchResource = "";
            this.sCompanyUrl = "";
            this.sSearchUrl = "";
        }

        /// <summary>
        /// 用作打开连接的网址 非必填 如果属性为空则返回sCompanyUrl属性
        /// </summary>
        public string SOpenUrl { get {

            // Null and empty both count as unset, so assigning "" to SOpenUrl also falls back:
            // with sOpenUrl empty and sCompanyUrl set to U, the getter returns U.
            if (string.IsNullOrEmpty(sOpenUrl))
            {
                return sCompanyUrl;
            }else return sOpenUrl;
                              
        
        }
            set {

                sOpenUrl = value;
        
            }
        }
        /// <summary>
        /// Backing field for SOpenUrl; the constructor never sets it, so it starts null and the
        /// getter returns sCompanyUrl.
        /// </summary>
        private string sOpenUrl;

        /// <summary>
        /// 运行状态
        /// </summary>
        public CompanyPlanState CompanyState = CompanyPlanState.Init;

        /// <summary>
        /// 使用Ip
        /// </summary>
        public string sProxyIp{ get; set; }

        /// <summary>
        /// 计划Id
        /// </summary>
        public long iPlanId { get; set; }

        /// <summary>
        /// 搜索信息Id
        /// </summary>
        public string iSearchInfoId { get; set;}

        /// <summary>
        /// 公司信息Id
        /// </summary>
        public string iCompanyInfoId{ get; set;}

        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime dtCreateTime { get; set;}

        /// <summary>
        /// 开始时间
        /// </summary>
        public DateTime dtBeginTime { get; set;}

        /// <summary>
        /// 结束时间
        /// </summary>
        public DateTime dtEndTime { get; set; }

        /// <summary>
        /// Json 外网数据的 标识 作用于 同一页面 爬虫 多家企业信息的辨认
        /// </summary>
        public long iCrcJsonBaseNumber = -1;

    }
}
