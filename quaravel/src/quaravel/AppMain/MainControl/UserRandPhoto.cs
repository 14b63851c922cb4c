/*
 * 生成手机号: makes the asked number of distinct mobile numbers for one province, city and carrier.
 * The segment table Data\MobileSegment.txt ships with the program, one "号段,省份,城市,运营商" line
 * each; a segment is the first 7 digits of a number, and the last 4 digits are drawn at random.
 * The numbers are listed and exported as a text file, one "Num,Province,City,Telecom" line each.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using quaravel.PublicLib;

namespace quaravel.AppMain.MainControl
{
    /// <summary>
    /// 生成手机号
    /// </summary>
    public partial class UserRandPhoto : UserControl
    {
        /// <summary>
        /// 号段表 (Num 为号段)
        /// </summary>
        private List<Mobile> lstSegments = new List<Mobile>();

        /// <summary>
        /// 生成的号码
        /// </summary>
        public List<Mobile> DataList = new List<Mobile>();

        private Random rand = new Random();

        /// <summary>
        /// 构造函数
        /// </summary>
        public UserRandPhoto()
        {
            InitializeComponent();
            foreach (string sLine in File.ReadAllLines(Application.StartupPath + "\\Data\\MobileSegment.txt", Encoding.UTF8))
            {
                string[] arrFields = sLine.Split(',');
                if (arrFields.Length == 4)
                {
                    lstSegments.Add(new Mobile { Num = arrFields[0], Province = arrFields[1], City = arrFields[2], Telecom = arrFields[3] });
                }
            }
            cmb_Province.Items.AddRange(lstSegments.Select(m => m.Province).Distinct().ToArray());
            cmb_Telecom.Items.AddRange(new object[] { "移动", "联通", "电信" });
            cmb_Province.SelectedIndex = 0;
            cmb_Telecom.SelectedIndex = 0;
        }

        /// <summary>
        /// 省份改变时加载城市
        /// </summary>
        private void cmb_Province_SelectedIndexChanged(object sender, EventArgs e)
        {
            cmb_City.Items.Clear();
            cmb_City.Items.AddRange(lstSegments.Where(m => m.Province == (string)cmb_Province.SelectedItem).Select(m => m.City).Distinct().ToArray());
            cmb_City.SelectedIndex = 0;
        }

        /// <summary>
        /// 生成号码
        /// </summary>
        private void btn_Create_Click(object sender, EventArgs e)
        {
            int iCount = (int)num_Count.Value;
            if (iCount == 0)
            {
                MsgBox.ShowInfoBox("请输入要生成的号码数量!!!");
                return;
            }
            string sProvince = (string)cmb_Province.SelectedItem;
            string sCity = (string)cmb_City.SelectedItem;
            string sTelecom = (string)cmb_Telecom.SelectedItem;
            List<string> lstItems = lstSegments.Where(m => m.Province == sProvince && m.City == sCity && m.Telecom == sTelecom).Select(m => m.Num).ToList();
            if (lstItems.Count == 0)
            {
                MsgBox.ShowInfoBox("该城市没有此运营商的号段!!!");
                return;
            }
            // num_Count stops at 10000, what one segment holds, so the loop always ends.
            HashSet<string> htNums = new HashSet<string>();
            DataList = new List<Mobile>();
            while (DataList.Count < iCount)
            {
                string sNum = lstItems[rand.Next(lstItems.Count)] + rand.Next(10000).ToString("0000");
                if (htNums.Add(sNum))
                {
                    DataList.Add(new Mobile { Num = sNum, Province = sProvince, City = sCity, Telecom = sTelecom });
                }
            }
            lst_Main.BeginUpdate();
            lst_Main.Items.Clear();
            foreach (Mobile etEntity in DataList)
            {
                lst_Main.Items.Add(new ListViewItem(new string[] { etEntity.Num, etEntity.Province, etEntity.City, etEntity.Telecom }));
            }
            lst_Main.EndUpdate();
            lbl_DataCount.Text = "共" + DataList.Count + "个号码";
        }

        /// <summary>
        /// 导出号码
        /// </summary>
        private void btn_Export_Click(object sender, EventArgs e)
        {
            if (DataList.Count == 0)
            {
                MsgBox.ShowInfoBox("您还没有生成号码!!!");
                return;
            }
            saveUserName.FileName = "手机号" + DateTime.Now.ToString("yyyy年MM月dd日");
            if (saveUserName.ShowDialog() == DialogResult.OK)
            {
                OutPutTxt(saveUserName.FileName);
            }
        }

        /// <summary>
        /// 生成txt
        /// </summary>
        public void OutPutTxt(string sFileName)
        {
            File.WriteAllLines(sFileName, DataList.Select(m => m.Num + "," + m.Province + "," + m.City + "," + m.Telecom), Encoding.UTF8);
            MsgBox.ShowInfoBox("导出完成!!!");
        }
    }
}
