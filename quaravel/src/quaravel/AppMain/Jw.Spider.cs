using System;

namespace quaravel.AppMain
{
    /// <summary>
    /// 筛选框左边的类别，
    /// </summary>
    public enum FilterDataTypeEnum
    {
        /// <summary>
        /// bool类型
        /// </summary>
        Bool = 0,
        /// <summary>
        /// 日期
        /// </summary>
        DateTime = 1,
        /// <summary>
        /// 整形
        /// </summary>
        Int = 2,
        /// <summary>
        /// 字符串
        /// </summary>
        String = 3,
    }

    public enum FilterOperatorsEnum
    {
        /// <summary>
        /// 大于
        /// </summary>
        Greater = 0,
        /// <summary>
        /// 小于
        /// </summary>
        Less = 1,
        /// <summary>
        /// 大于或等于
        /// </summary>
        GreaterOrEqual = 2,
        /// <summary>
        /// 小于或等于
        /// </summary>
        LessOrEqual = 3,
        /// <summary>
        /// 等于
        /// </summary>
        Equal = 4,
        /// <summary>
        /// 不等于
        /// </summary>
        NotEqual = 5,
        /// <summary>
        /// 开始于
        /// </summary>
        StartWith = 6,
        /// <summary>
        /// 结束于
        /// </summary>
        EndWith = 7,
        /// <summary>
        /// 包含
        /// </summary>
        Include = 8,
        /// <summary>
        /// 不包含
        /// </summary>
        NotInclude = 9,
        /// <summary>
        /// 为真
        /// </summary>
        True = 10,
        /// <summary>
        /// 为假
        /// </summary>
        False = 11
    }
}
