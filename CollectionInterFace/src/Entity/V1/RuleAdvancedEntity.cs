/*
 * Holds per-rule advanced settings: flags for script and namespace removal, character replacement
 * and standardized output, thread maxima, speed level, sleep times and a list of IP replacement
 * entries. The constructor sets defaults, with -1 for both thread maxima and 5 for the speed
 * level, while isDeleteNameSpace and iFrequency keep the language defaults false and 0.
 * AddReplaceIp appends to lstReplaceIp, which the constructor creates, so that list must not be
 * set to null before it is called.
 */
using System.Collections.Generic;
using System.Text;

namespace CollectionInterFace.Entity.V1
{
    /// <summary>
    /// Rule文件高级定义类
    /// </summary>
    public class RuleAdvancedEntity
    {

        /// <summary>
        /// isUseContiuneFunction and iReplaceCount are not set here and keep false and 0.
        /// </summary>
        public RuleAdvancedEntity()
        {
            isDeleteScript = true;
            isReplaceOx00to0x20 = false;
            isOutputXml = true;
            iMaxSearchWorkThreadCount = -1;
            iMaxCollectionWorkThreadCount = -1;
            iSpeedLevel = 5;
            lstReplaceIp = new List<ReplaceIpEntity>();
            iForceRunTimeSpan = 0;
            isRecoverCallBackAddCompanyInfo = true;
        }

        /// <summary>
        /// 抓取时是否上报数据
        /// </summary>
        public bool isUploadData = true;
        
        /// <summary>
        /// Auto-property with no initializer, so it starts at 0.
        /// </summary>
        public int iReplaceCount { get; set; } 

        /// <summary>
        /// 规则线程休眠时间
        /// </summary>
        public int iSearchThreadSleepTime = -1;

        /// <summary>
        /// 规则工作子线程休眠时间
        /// </summary>
        public int iCollectionThreadSleepTime =-1;

        /// <summary>
        /// 是否启用断点续爬功能
        /// </summary>
        public bool isUseContiuneFunction { get; set; }

        /// <summary>
        /// 恢复计划任务爬虫时是否回调爬虫企业信息
        /// </summary>
        public bool isRecoverCallBackAddCompanyInfo { get; set; }

        /// <summary>
        /// Ip替换列表
        /// </summary>
        public List<ReplaceIpEntity> lstReplaceIp { get; set; }

        /// <summary>
        /// 强制运行时长分钟 - 默认为0 不启用
        /// </summary>
        public int iForceRunTimeSpan { get; set; }

        /// <summary>
        /// Adds one entry per call with no duplicate check, so the same key added twice gives two
        /// entries in insertion order; the encoding is stored as passed, null included.
        /// </summary>
        public void AddReplaceIp(string strKey,string strValue,Encoding encoding)
        {
            lstReplaceIp.Add(new ReplaceIpEntity
            {
                sKey=strKey,
                sValue=strValue,
                encoding=encoding
            });
        }


        
        #region 删除脚本引用

        /// <summary>
        /// Set to true by the constructor.
        /// </summary>
        private bool isDeleteScript;
        
        public bool IsDeleteScript
        {
            set { isDeleteScript = value; }
            get { return isDeleteScript; }
        }

        #endregion

        #region 去除名称空间
        /// <summary>
        /// The constructor does not touch it, so namespace removal starts off.
        /// </summary>
        private bool isDeleteNameSpace;

        public bool IsDeleteNameSpace
        {
            set { isDeleteNameSpace = value; }
            get { return isDeleteNameSpace; }
        }
        #endregion

        #region 是否替换空格
        private bool isReplaceOx00to0x20;

        /// <summary>
        /// 是否替换空格
        /// </summary>
        public bool IsReplaceOx00to0x20
        {
            set { isReplaceOx00to0x20 = value; }
            get { return isReplaceOx00to0x20; }
        }

        #endregion

        #region 标准化输出结果
        private bool isOutputXml;

        /// <summary>
        /// 是否标准化输出结果
        /// </summary>
        public bool IsOutputXml
        {
            set { isOutputXml = value; }
            get { return isOutputXml; }
        }
        #endregion
        
        /// <summary>
        /// Starts at -1 from the constructor; the property passes values through with no range
        /// check.
        /// </summary>
        private int iMaxCollectionWorkThreadCount;
        /// <summary>
        /// 采集工作线程最大值
        /// </summary>
        public int IMaxCollectionWorkThreadCount
        {
            set { iMaxCollectionWorkThreadCount = value; }
            get { return iMaxCollectionWorkThreadCount; }
        }
        
        
        private int iMaxSearchWorkThreadCount;
        /// <summary>
        /// 搜索工作线程最大值
        /// </summary>
        public int IMaxSearchWorkThreadCount
        {
            set { iMaxSearchWorkThreadCount = value; }
            get { return iMaxSearchWorkThreadCount; }
        }

        #region 线程数量
        private int iSpeedLevel;

        /// <summary>
        /// 速度等级
        /// </summary>
        public int ISpeedLevel
        {
            set { iSpeedLevel = value; }
            get { return iSpeedLevel; }
        }
        #endregion

        #region 规则工作频率

        /// <summary>
        /// No constructor default, so the frequency starts at 0.
        /// </summary>
        private int iFrequency; 
        public int IFrequency
        {
            set { iFrequency = value; }
            get { return iFrequency; }
        }
        #endregion
    }
}
