using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json;
using quaravel.AppMain;
using quaravel.AppMain.MainControl;

namespace WindowsFormsApplication1.UserControls
{
    /// <summary>
    /// 本表格的规则筛选 (Data\ExportConfig.txt)，判断用NewUserDataCollect.CanExport；
    /// 与ExportConfig、NewUserDataCollect一同编译
    /// </summary>
    public partial class ucGridPlan
    {
        public void FilterSetting()
        {
            try
            {
                IsFilter = false;
                List<CompanyInfo> listCompanyInfo = new List<CompanyInfo>();
                foreach (ListViewItem ListViewItemItem in dgvList.Items)
                {
                    listCompanyInfo.Add((CompanyInfo)JsonConvert.DeserializeObject(JsonConvert.SerializeObject(ListViewItemItem.Tag), typeof(CompanyInfo)));
                }
                List<TFilterItem> FilterList = quaravel.PublicLib.Config.XmlDeserialize<List<TFilterItem>>(Application.StartupPath + @"\Data\ExportConfig.txt", Encoding.UTF8);
                List<CompanyInfo> listRemoveCompanyInfo = new List<CompanyInfo>();
                int index = 0;
                ExportProgressBar?.Invoke(listCompanyInfo.Count, index);
                foreach (CompanyInfo FilterCompanyInfo in listCompanyInfo)
                {
                    if (!NewUserDataCollect.CanExport(m_LoginUser, FilterCompanyInfo, FilterList))
                    {
                        listRemoveCompanyInfo.Add(FilterCompanyInfo);
                    }
                    if (IsFilter)
                    {
                        break;
                    }
                    index++;
                    ExportProgressBar?.Invoke(listCompanyInfo.Count, index);
                }
                ExportProgressBar?.Invoke(listCompanyInfo.Count, listCompanyInfo.Count);
                dgvList.Items.Clear();
                foreach (CompanyInfo ci in listCompanyInfo.Except(listRemoveCompanyInfo))
                {
                    AddInfo(ci);
                }
                quaravel.PublicLib.MsgBox.ShowInfoBox("筛选完成!!!");
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                MessageBox.Show("筛选失败!!!");
            }
        }
    }
}
