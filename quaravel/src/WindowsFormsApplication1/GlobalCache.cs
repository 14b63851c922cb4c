using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using CollectionCore;
using WindowsFormsApplication1.UserControls;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// 采集界面共用对象 - 计划的表格与计划行按计划Id登记，采集管理对象
    /// </summary>
    public static class GlobalCache
    {
        /// <summary>
        /// 计划表格所在的选项卡
        /// </summary>
        public static DevComponents.DotNetBar.TabControl tcPlan;

        /// <summary>
        /// 计划表格 key-计划Id
        /// </summary>
        public static Dictionary<long, ucGridPlan> htGrid = new Dictionary<long, ucGridPlan>();

        /// <summary>
        /// 计划行 key-计划Id
        /// </summary>
        public static Dictionary<long, ucPlan> htPlan = new Dictionary<long, ucPlan>();

        /// <summary>
        /// 采集管理
        /// </summary>
        public static CollectionManager cm;

        /// <summary>
        /// 规则管理
        /// </summary>
        public static CollectionManager cmguize;

        /// <summary>
        /// 最近添加的计划Id
        /// </summary>
        public static long iPlanId;

        /// <summary>
        /// 列表转DataTable - 每个公共属性一列，列名为属性名
        /// </summary>
        public static DataTable ToDataTable<T>(List<T> lstItems)
        {
            DataTable dtTable = new DataTable(typeof(T).Name);
            PropertyInfo[] lstProperty = typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance);
            foreach (PropertyInfo property in lstProperty)
            {
                dtTable.Columns.Add(property.Name, Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType);
            }
            foreach (T item in lstItems)
            {
                DataRow dr = dtTable.NewRow();
                foreach (PropertyInfo property in lstProperty)
                {
                    dr[property.Name] = property.GetValue(item, null) ?? DBNull.Value;
                }
                dtTable.Rows.Add(dr);
            }
            return dtTable;
        }
    }
}
