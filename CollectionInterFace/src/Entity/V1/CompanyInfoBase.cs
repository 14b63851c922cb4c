namespace CollectionInterFace.Entity.V1
{
    public class CompanyInfoBase
    {
        //省市行业等字段在粗采时最好加上 ，这样在数据处理会带来方便，不用再去找省市行业字段,同时优化前端提供更详细的信息，因为有些网站搜索的是电子元件的供应商(行业)但是确出现商金属的也有

        /// <summary>
        /// 搜索url
        /// </summary>
        public string sSearchUrl { get; set; }
   

        /// <summary>
        /// 数据来源
        /// </summary>
        public string sSearchResource { get; set; }

        /// <summary>
        /// 企业url
        /// </summary>
        public string sCompanyUrl { get; set; }

        /// <summary>
        /// 企业名称
        /// </summary>
        public string sCompanyName { get; set; }

        /// <summary>
        /// 联系人
        /// </summary>
        public string sLinkMan { get; set; }

        /// <summary>
        /// 法人
        /// </summary>
        public string sLegal { get; set; }

        /// <summary>
        /// 手机
        /// </summary>
        public string sMobile { get; set; }

        /// <summary>
        /// 职务
        /// </summary>
        public string sPosition { get; set; }

        /// <summary>
        /// 固定电话
        /// </summary>
        public string sTel { get; set; }

        /// <summary>
        /// 传真
        /// </summary>
        public string sFax { get; set; }

        /// <summary>
        /// 公司地址
        /// </summary>
        public string sAddress { get; set; }

        /// <summary>
        /// qq
        /// </summary>
        public string sQQ { get; set; }

        /// <summary>
        /// skype
        /// </summary>
        public string sSkype { get; set; }

        /// <summary>
        /// 旺旺
        /// </summary>
        public string sWangWang { get; set; }


        /// <summary>
        /// 邮箱
        /// </summary>
        public string sEmail { get; set; }


        /// <summary>
        /// 邮政编码
        /// </summary>
        public string sZipCode { get; set; }


        /// <summary>
        /// 公司网址
        /// </summary>
        public string sWebSite { get; set; }


        /// <summary>
        /// 省份
        /// </summary>
        public string sProvince { get; set; }


        /// <summary>
        /// 城市
        /// </summary>
        public string sCity { get; set; }


        /// <summary>
        /// 行业
        /// </summary>
        public string sIndustry { get; set; }


        /// <summary>
        /// 其他
        /// </summary>
        public string sBusiness { get; set; }


        /// <summary>
        /// 主要产品
        /// </summary>
        public string sProduct { get; set; }


        /// <summary>
        /// 年营业额
        /// </summary>
        public string sAnnualTurnover { get; set; }


        /// <summary>
        /// 员工人数
        /// </summary>
        public string sStaffNumber { get; set; }


        /// <summary>
        /// 注册时间
        /// </summary>
        public string sCompanyCreateTime { get; set; }


        /// <summary>
        /// 注册地
        /// </summary>
        public string sRegeditCity { get; set; }


        /// <summary>
        /// 公司性质
        /// </summary>
        public string sCompanyType { get; set; }


        /// <summary>
        /// 店铺装修
        /// </summary>
        public string sDevelopmentCount { get; set; }


        /// <summary>
        /// 经营模式
        /// </summary>
        public string sFactoryArea { get; set; }


        /// <summary>
        /// 认证体系
        /// </summary>
        public string sAuthenticationSystem { get; set; }


        /// <summary>
        /// 注册信息
        /// </summary>
        public string sRegeditInfo { get; set; }


        /// <summary>
        /// 商城版 oem
        /// </summary>
        public string sOEM { get; set; }


        /// <summary>
        /// 会员类型
        /// </summary>
        public string sMemberType { get; set; }


        /// <summary>
        /// 会员识别码
        /// </summary>
        public string sMemberCode { get; set; }

        /// <summary>
        /// 公司信息
        /// </summary>
        public string sCompanyInfo { get; set; }
    }
}
