using System;
using System.Data;
using System.IO;
using System.Text;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace quaravel.PublicLib
{
    /// <summary>
    /// DataTable导出到Excel
    /// </summary>
    public static class ExelTool
    {
        /// <summary>
        /// 每个工作表最多的数据行数（xls格式65536行，含表头）
        /// </summary>
        private const int MaxSheetRows = 65535;

        /// <summary>
        /// 导出到一个工作表的xls文件，第一行为列名；超出一个工作表的行数时返回false
        /// </summary>
        public static bool OutputToExcel(DataTable dt, string path)
        {
            if (dt == null || dt.Rows.Count > MaxSheetRows) return false;
            return WriteWorkbook(dt, path);
        }

        /// <summary>
        /// 导出到xls文件，行数多时分到多个工作表，每个表都带列名
        /// </summary>
        public static bool OutputToExcel2(DataTable dt, string path)
        {
            if (dt == null) return false;
            return WriteWorkbook(dt, path);
        }

        /// <summary>
        /// 导出为制表符分隔的GB2312文本（Excel可打开），第一行为列名
        /// </summary>
        public static bool OutputExportToExcel(DataTable dt, string path)
        {
            if (dt == null) return false;
            try
            {
                StringBuilder builder = new StringBuilder();
                foreach (DataColumn column in dt.Columns)
                    builder.Append(column.ColumnName + "\t");
                builder.Append(Environment.NewLine);
                foreach (DataRow dr in dt.Rows)
                {
                    for (int j = 0; j < dt.Columns.Count; j++)
                        builder.Append(dr[j].ToString() + "\t");
                    builder.Append(Environment.NewLine);
                }
                File.WriteAllText(path, builder.ToString(), Encoding.GetEncoding("gb2312"));
                return true;
            }
            catch
            {
                return false;
            }
        }

        private static bool WriteWorkbook(DataTable dt, string path)
        {
            try
            {
                HSSFWorkbook workbook = new HSSFWorkbook();
                ISheet sheet = null;
                int iRow = 0;
                for (int i = 0; i < dt.Rows.Count || sheet == null; i++)
                {
                    if (sheet == null || iRow > MaxSheetRows)
                    {
                        sheet = workbook.CreateSheet("Sheet" + (workbook.NumberOfSheets + 1));
                        IRow header = sheet.CreateRow(0);
                        for (int j = 0; j < dt.Columns.Count; j++)
                            header.CreateCell(j).SetCellValue(dt.Columns[j].ColumnName);
                        iRow = 1;
                    }
                    if (i >= dt.Rows.Count) break;
                    IRow row = sheet.CreateRow(iRow++);
                    for (int j = 0; j < dt.Columns.Count; j++)
                        row.CreateCell(j).SetCellValue(dt.Rows[i][j].ToString());
                }
                using (FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write))
                {
                    workbook.Write(fs);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
