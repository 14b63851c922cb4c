using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using quaravel.AppMain.MainControl;
using Xunit;
using static Tests.FormHelper;

namespace Tests
{
    /// <summary>生成手机号 (UserRandPhoto), docked in a form as MainWindow docks it, driven through its own controls.</summary>
    public class PhonesTests
    {
        private readonly string sSegments = Path.Combine(Application.StartupPath, "Data", "MobileSegment.txt");

        /// <summary>The segment table ships in Data beside the program; under the test runner StartupPath is the runner's folder.</summary>
        public PhonesTests()
        {
            string sShipped = Path.Combine(Path.GetDirectoryName(typeof(PhonesTests).Assembly.Location), "Data", "MobileSegment.txt");
            if (Path.GetFullPath(sShipped) != Path.GetFullPath(sSegments))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(sSegments));
                File.Copy(sShipped, sSegments, true);
            }
        }

        [Fact]
        public void Numbers_for_one_city_and_carrier_are_distinct_within_its_segments_and_exported()
        {
            string[] arrSegments = File.ReadAllLines(sSegments)
                .Where(s => s.EndsWith(",广东,广州,联通")).Select(s => s.Split(',')[0]).ToArray();
            string sFile = Path.GetTempFileName();
            using (Form form = Host(out UserRandPhoto ctl))
            {
                Choose(ctl, "广东", "广州", "联通", 300);
                Assert.Null(ShownBox(() => Find<Button>(ctl, "btn_Create").PerformClick()));

                string[] arrNums = ctl.DataList.Select(m => m.Num).ToArray();
                Assert.Equal(300, arrNums.Distinct().Count());
                Assert.All(arrNums, s => Assert.Matches("^[0-9]{11}$", s));
                Assert.All(arrNums, s => Assert.Contains(s.Substring(0, 7), arrSegments));
                Assert.Equal(300, Find<ListView>(ctl, "lst_Main").Items.Count);

                Assert.Equal("导出完成!!!", ShownBox(() => ctl.OutPutTxt(sFile)));
                Assert.Equal(arrNums.Select(s => s + ",广东,广州,联通"), File.ReadAllLines(sFile));
            }
            File.Delete(sFile);
        }

        [Fact]
        public void Zero_numbers_gives_a_message_and_no_list()
        {
            using (Form form = Host(out UserRandPhoto ctl))
            {
                Choose(ctl, "北京", "北京", "移动", 0);
                Assert.Equal("请输入要生成的号码数量!!!", ShownBox(() => Find<Button>(ctl, "btn_Create").PerformClick()));
                Assert.Empty(ctl.DataList);
                Assert.Empty(Find<ListView>(ctl, "lst_Main").Items);
            }
        }

        [Fact]
        public void City_without_segments_of_the_carrier_gives_a_message_and_no_list()
        {
            using (Form form = Host(out UserRandPhoto ctl))
            {
                Choose(ctl, "广东", "深圳", "电信", 10);
                Assert.Equal("该城市没有此运营商的号段!!!", ShownBox(() => Find<Button>(ctl, "btn_Create").PerformClick()));
                Assert.Empty(ctl.DataList);
                Assert.Empty(Find<ListView>(ctl, "lst_Main").Items);
            }
        }

        private static Form Host(out UserRandPhoto ctl)
        {
            Form form = new Form();
            ctl = new UserRandPhoto { Dock = DockStyle.Fill };
            form.Controls.Add(ctl);
            form.Show();
            return form;
        }

        private static void Choose(UserRandPhoto ctl, string sProvince, string sCity, string sTelecom, int iCount)
        {
            Find<ComboBox>(ctl, "cmb_Province").SelectedItem = sProvince;
            Find<ComboBox>(ctl, "cmb_City").SelectedItem = sCity;
            Find<ComboBox>(ctl, "cmb_Telecom").SelectedItem = sTelecom;
            Find<NumericUpDown>(ctl, "num_Count").Value = iCount;
        }
    }
}
