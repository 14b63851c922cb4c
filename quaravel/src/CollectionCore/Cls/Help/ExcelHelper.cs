using System;
using System.Data;
using System.IO;
using ExcelDataReader;

namespace CollectionCore.Cls.Help
{
    /// <summary>
    /// Excel读取 - 第一个工作表，第一行为列名
    /// </summary>
    public static class ExcelHelper
    {
        public static DataTable GetDataTable(Stream stExcel)
        {
            DataTable dt = new DataTable();
            using (IExcelDataReader reader = ExcelReaderFactory.CreateReader(stExcel))
            {
                bool isHead = true;
                while (reader.Read())
                {
                    if (isHead)
                    {
                        for (int i = 0; i < reader.FieldCount; i++)
                        {
                            string sName = Convert.ToString(reader.GetValue(i));
                            if (string.IsNullOrEmpty(sName) || dt.Columns.Contains(sName))
                                sName = "Column" + (i + 1);
                            dt.Columns.Add(sName, typeof(string));
                        }
                        isHead = false;
                        continue;
                    }
                    DataRow dr = dt.NewRow();
                    for (int i = 0; i < reader.FieldCount && i < dt.Columns.Count; i++)
                        dr[i] = Convert.ToString(reader.GetValue(i));
                    dt.Rows.Add(dr);
                }
            }
            return dt;
        }
    }
}
