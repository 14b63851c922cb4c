using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using quaravel.AppMain;
using quaravel.PublicLib;
using quaravel.PublicLib.quaravel;
using static quaravel.PublicLib.UserCenter;
using Xunit;

namespace Tests
{
    public class PublicLibTests
    {
        private static string NewDir()
        {
            string sDir = Path.Combine(Path.GetTempPath(), "publiclib_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(sDir);
            return sDir;
        }

        [Fact]
        public void Export_line_joins_with_the_separator_for_txt_and_quotes_each_field_for_csv()
        {
            string[] values = { "北京公司", "13800000000", "" };
            Assert.Equal("北京公司|13800000000|", Charvar.StringArrayJoin(values, "|", false));
            Assert.Equal("\"北京公司\",\"13800000000\",\"\"", Charvar.StringArrayJoin(values, ",", true));
        }

        [Fact]
        public void Export_line_of_a_row_with_no_fields_is_two_quotes_which_the_export_skips()
        {
            Assert.Equal("\"\"", Charvar.StringArrayJoin(new string[0], ",", true));
        }

        [Fact]
        public void Downloaded_zip_unpacks_into_the_folder_replacing_old_files()
        {
            string sDir = NewDir();
            Directory.CreateDirectory(Path.Combine(sDir, "Data"));
            File.WriteAllText(Path.Combine(sDir, "Data", "list.txt"), "old");
            MemoryStream stream = new MemoryStream();
            using (ZipOutputStream zip = new ZipOutputStream(stream))
            {
                zip.PutNextEntry(new ZipEntry("Data/list.txt"));
                byte[] data = Encoding.UTF8.GetBytes("企业名录");
                zip.Write(data, 0, data.Length);
                zip.CloseEntry();
            }

            UnZipClass.UnZip(stream.ToArray(), sDir);

            Assert.Equal("企业名录", File.ReadAllText(Path.Combine(sDir, "Data", "list.txt"), Encoding.UTF8));
        }

        [Fact]
        public void Table_written_to_xls_reads_back_with_header_and_rows()
        {
            string sPath = Path.Combine(NewDir(), "导出.xls");
            DataTable dt = new DataTable();
            dt.Columns.Add("网址");
            dt.Columns.Add("手机");
            dt.Rows.Add("http://www.example.com/", "13800000000");
            dt.Rows.Add("http://www.example.org/", "");

            Assert.True(ExelTool.OutputToExcel(dt, sPath));

            using (FileStream fs = File.OpenRead(sPath))
            {
                ISheet sheet = new HSSFWorkbook(fs).GetSheetAt(0);
                Assert.Equal("网址", sheet.GetRow(0).GetCell(0).StringCellValue);
                Assert.Equal("手机", sheet.GetRow(0).GetCell(1).StringCellValue);
                Assert.Equal("13800000000", sheet.GetRow(1).GetCell(1).StringCellValue);
                Assert.Equal("http://www.example.org/", sheet.GetRow(2).GetCell(0).StringCellValue);
                Assert.Equal(2, sheet.LastRowNum);
            }
        }

        [Fact]
        public void Table_too_long_for_one_sheet_fails_the_first_writer_and_the_second_splits_it()
        {
            string sPath = Path.Combine(NewDir(), "big.xls");
            DataTable dt = new DataTable();
            dt.Columns.Add("手机");
            for (int i = 0; i < 65536; i++) dt.Rows.Add(i.ToString());

            Assert.False(ExelTool.OutputToExcel(dt, sPath));
            Assert.True(ExelTool.OutputToExcel2(dt, sPath));

            using (FileStream fs = File.OpenRead(sPath))
            {
                HSSFWorkbook workbook = new HSSFWorkbook(fs);
                Assert.Equal(2, workbook.NumberOfSheets);
                Assert.Equal("手机", workbook.GetSheetAt(1).GetRow(0).GetCell(0).StringCellValue);
                Assert.Equal("65535", workbook.GetSheetAt(1).GetRow(1).GetCell(0).StringCellValue);
            }
        }

        [Fact]
        public void Filter_rules_file_round_trips_with_the_input_box_left_out()
        {
            string sPath = Path.Combine(NewDir(), "Data", "ExportConfig.txt");
            Directory.CreateDirectory(Path.GetDirectoryName(sPath));
            TFilterFieldItem etField = new TFilterFieldItem { Key = "Registered", Text = "注册年份", DataType = FilterDataTypeEnum.Int, InputControl = new NumericUpDown() };
            etField.BindLogic = new List<TFilterLogic> { new TFilterLogic { Name = "大于", Logic = FilterOperatorsEnum.Greater } };
            List<TFilterItem> lstItems = new List<TFilterItem>
            {
                new TFilterItem { Field = etField, Logic = etField.BindLogic[0], Value = 2010m, Include = true },
                new TFilterItem { Field = new TFilterFieldItem { Key = "CompanyName", Text = "公司名称", DataType = FilterDataTypeEnum.String, InputControl = new TextBox() },
                                  Logic = new TFilterLogic { Name = "包含", Logic = FilterOperatorsEnum.Include }, Value = "科技", Include = false },
            };

            Assert.True(Config.XmlSerialize<List<TFilterItem>>(sPath, lstItems));
            List<TFilterItem> lstRead = Config.XmlDeserialize<List<TFilterItem>>(sPath, Encoding.UTF8);

            Assert.Equal(2, lstRead.Count);
            Assert.Null(lstRead[0].Field.InputControl);
            Assert.Equal(FilterOperatorsEnum.Greater, lstRead[0].Field.BindLogic[0].Logic);
            for (int i = 0; i < 2; i++)
            {
                Assert.Equal(lstItems[i].Field.Key, lstRead[i].Field.Key);
                Assert.Equal(lstItems[i].Value, lstRead[i].Value);
                Assert.Equal(lstItems[i].ToString(), lstRead[i].ToString());
            }
        }

        [Fact]
        public void Site_script_hands_each_record_to_the_callback_and_returns_chinese_status()
        {
            string sKey = Path.Combine(NewDir(), "hc360");
            File.WriteAllText(sKey + ".lua", "function Collect(kw, page)\n  OutDataItem({CompanyName = kw .. '公司', Phone = '13800000000', isExport = true})\n  return '当前IP被封'\nend\n", new UTF8Encoding(false));
            List<TDataItem> lstItems = new List<TDataItem>();

            LuaManager lm = new LuaManager(sKey, new DOutDataItem(lstItems.Add));
            object[] results = lm.luaVM.GetFunction("Collect").Call("北京", 1);

            Assert.Equal("当前IP被封", results[0].ToString());
            Assert.Single(lstItems);
            Assert.Equal("北京公司", lstItems[0].CompanyName);
            Assert.Equal("13800000000", lstItems[0].Phone);
            Assert.True(lstItems[0].isExport);
        }

        [Fact]
        public void Auto_closing_info_box_closes_itself()
        {
            DialogResult result = DialogResult.None;
            Thread thread = new Thread(() => result = MsgBox.Show(MsgBox.MsgBoxType.AutoCloseInfo, null, "免费试用用户和普通用户暂不支持导出功能"));
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Assert.True(thread.Join(15000));
            Assert.Equal(DialogResult.OK, result);
        }
    }
}
