/*
 * A modal dialog where the user builds an ordered list of export fields and a separator text,
 * which it then stores in Variable.ExportCfg and saves to a config file. The constructor fills the
 * picker from AppList.ExportField and the list from the current ExportFormat. The bool overload
 * rebuilds the picker with a fixed subset of fields when it is passed false. Buttons add, remove
 * and clear list items, and dragging with the left mouse button reorders them. Accept joins the
 * item keys with commas, stores the separator, writes the file and sets DialogResult to OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using quaravel.AppObject;
using quaravel.PublicLib;


namespace quaravel.AppMain.SubWindows
{
    public partial class EditExportFormatWindow : Form
    {
        public EditExportFormatWindow()
        {
            Icon = Variable.AppIcon;

            InitializeComponent();

            //字段列表
            AppList.AddRange(cmb_ExportField.Items, AppList.ExportField);
            // Index 0 requires the picker to hold at least one field.
            cmb_ExportField.SelectedIndex = 0;

            //字段列表
            List<TFieldItem> exportFieldList = AppList.CreateFieldList(Variable.ExportCfg.ExportFormat);
            AppList.AddRange(lst_ExportField.Items, exportFieldList);

            txt_SplitString.Text = Variable.ExportCfg.SplitString;
        }

        /// <param name="isAppLogon">false：采集方案的导出（NewUserDataCollect），只列它能导出的字段</param>
        public EditExportFormatWindow(bool isAppLogon) : this()
        {
            // With true, the full field list loaded by the parameterless constructor, which runs
            // first, is kept.
            if (isAppLogon) return;
            cmb_ExportField.Items.Clear();
            AppList.AddRange(cmb_ExportField.Items, AppList.CreateFieldList("CompanyName,Contact,Phone,Tel,Fax,Email,sQQ,Address,Zip,BusinessScope"));
            cmb_ExportField.SelectedIndex = 0;
        }

        private void btn_Add_Click(object sender, EventArgs e)
        {
            lst_ExportField.Items.Add(cmb_ExportField.SelectedItem);
        }

        private void btn_Remove_Click(object sender, EventArgs e)
        {
            if (lst_ExportField.SelectedIndices != null && lst_ExportField.SelectedIndices.Count > 0)
            {
                // Removes items from the highest selected index down, so earlier removals never
                // shift indices still to be removed; with 1 and 3 selected, 3 goes first, then 1.
                for (int i = lst_ExportField.SelectedIndices.Count - 1; i > -1; i--)
                {
                    lst_ExportField.Items.RemoveAt(lst_ExportField.SelectedIndices[i]);
                }
            }
        }

        private void btn_Empty_Click(object sender, EventArgs e)
        {
            lst_ExportField.Items.Clear();
        }

        private void lst_ExportField_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // A drag starts only with the left button held and exactly one item selected.
                if (e.Button == System.Windows.Forms.MouseButtons.Left && lst_ExportField.Items.Count > 0
                    && lst_ExportField.SelectedItems.Count < 2 && lst_ExportField.SelectedIndex > -1)
                {
                    TFieldItem fieldItem = (TFieldItem)lst_ExportField.SelectedItem;
                    int index = lst_ExportField.SelectedIndex;
                    // The item is removed before dragging so the drop handler can insert it
                    // without a duplicate; if the drop returns None, it goes back to its old
                    // index.
                    lst_ExportField.Items.RemoveAt(index);

                    if (this.DoDragDrop(fieldItem, DragDropEffects.Move) == DragDropEffects.None)
                        lst_ExportField.Items.Insert(index, fieldItem);
                }
            }
            catch { }
        }

        private void lst_ExportField_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(TFieldItem))) e.Effect = DragDropEffects.Move; else e.Effect = DragDropEffects.None;
        }

        private void lst_ExportField_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(TFieldItem)))
            {
                TFieldItem fieldItem = (TFieldItem)e.Data.GetData(typeof(TFieldItem));
                // e.X and e.Y are screen coordinates, so they are converted first; IndexFromPoint
                // returns -1 below the last item, and the item is then appended.
                int i = lst_ExportField.IndexFromPoint(lst_ExportField.PointToClient(new System.Drawing.Point(e.X, e.Y)));
                if (i > -1)
                    lst_ExportField.Items.Insert(i, fieldItem);
                else
                    lst_ExportField.Items.Add(fieldItem);
            }
        }

        /// <summary> ******* 确定 ******* 
        /// </summary>
        private void btn_Accept_Click(object sender, EventArgs e)
        {
            List<string> fieldArrary = new List<string>();
            foreach (object item in lst_ExportField.Items)
            {
                TFieldItem fieldItem = (TFieldItem)item;

                fieldArrary.Add(fieldItem.Key);
            }
            lst_ExportField.Dispose();

            // The keys are joined with commas in list order, so keys A, B, C give "A,B,C".
            Variable.ExportCfg.ExportFormat = Charvar.StringArrayJoin(fieldArrary.ToArray(), ",", false);
            Variable.ExportCfg.SplitString = txt_SplitString.Text;

            // The file goes to Data\Cfg\ExportConfig.cfg under the startup folder; setting
            // DialogResult afterwards closes the modal dialog with OK.
            Config.XmlSerialize(Application.StartupPath + @"\Data\Cfg\ExportConfig.cfg", Variable.ExportCfg);
            DialogResult = DialogResult.OK;
        }
    }
}
