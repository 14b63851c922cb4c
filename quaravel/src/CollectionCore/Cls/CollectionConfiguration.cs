using CollectionInterFace.Enum;
using CollectionInterFace.InterFace.V1;

namespace CollectionCore.Cls
{
    /// <summary>
    /// 采集管理配置 - CollectionManager创建时读取，修改后须重新创建管理对象
    /// </summary>
    public class CollectionConfiguration
    {
        public CollectionConfiguration()
        {
            dataWorkMode = DataWorkMode.Disk;
            iCollectionMaxCount = -1;
            isDebug = false;
            iAutoMaxPlanCount = 5;
            isUpdateData = false;
            isForceTimeSpanStop = false;
        }

        /// <summary>
        /// 采集回调接口
        /// </summary>
        public CollectionCallBackInterFace_V1 callback { get; set; }

        /// <summary>
        /// 数据工作模式 Disk-保存计划文件 Memory-只在内存 单线程-一个线程执行并保存计划文件
        /// </summary>
        public DataWorkMode dataWorkMode { get; set; }

        /// <summary>
        /// 每个计划最多采集企业数量 -1不限
        /// </summary>
        public int iCollectionMaxCount { get; set; }

        /// <summary>
        /// 调试模式 - 日志同时写到控制台
        /// </summary>
        public bool isDebug { get; set; }

        /// <summary>
        /// 同时自动执行的计划数量
        /// </summary>
        public int iAutoMaxPlanCount { get; set; }

        /// <summary>
        /// 是否上报数据
        /// </summary>
        public bool isUpdateData { get; set; }

        /// <summary>
        /// 是否按规则的强制运行时长(iForceRunTimeSpan)停止计划
        /// </summary>
        public bool isForceTimeSpanStop { get; set; }
    }
}
