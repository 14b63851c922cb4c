namespace CollectionInterFace.Enum
{
    /// <summary>
    /// 计划状态
    /// </summary> 
    public enum PlanRunState
    {
        /// <summary>
        /// 等待执行 - 标准操作
        /// </summary>
        Wait_Standard = 0,

        /// <summary>
        ///  等待执行 - 恢复操作
        /// </summary>
        Wait_Recover,


        /// <summary>
        /// 执行中
        /// </summary>
        Run_Run = 3,

        /// <summary>
        /// 暂停
        /// </summary>
        Over_Pause,
      
        /// <summary>
        /// 执行完毕
        /// </summary>
        Over_Complete,

        /// <summary>
        /// 执行失败
        /// </summary>
        Over_Error,

        /// <summary>
        /// 终止
        /// </summary>
        Over_Close,

        /// <summary>
        /// 上报结果集中
        /// </summary>
        Over_UpWeb
    }
}
