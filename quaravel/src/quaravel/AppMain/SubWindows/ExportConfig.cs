/*
 * Edits, saves and applies the list of export filter conditions for one of four data views. The
 * constructor fills the field combo, and its selection handler then loads the matching
 * comparisons, places that field's value input and records the input's starting value. The saved
 * list is read next from Data\ExportConfig.txt under the startup folder. Add, remove and clear
 * edit the list box, and closing the form or pressing start writes the list back to that file, or
 * deletes the file when the list is empty. Start raises the handler matching IsPlen only if the
 * file exists afterwards, and the views report progress through four handlers that share one
 * progress bar.
 */
using quaravel.AppMain.MainControl;
using quaravel.AppObject;
using quaravel.PublicLib;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Text;
using System.Windows.Forms;
using WindowsFormsApplication1;
using WindowsFormsApplication1.UserControls;

namespace quaravel.AppMain.SubWindows
{
    public class ExportConfig : Form
    {
        /// <summary>
        /// The four parameterless delegates type the static events below; start raises the one
        /// picked by IsPlen.
        /// </summary>
        public delegate void DelegateBaseSetting();

        public delegate void DelegateCollectSetting();

        public delegate void DelegateMapSetting();

        public delegate void DelegateUcGridSetting();

        /// <summary>
        /// Value of the current field's input control, captured when the field is selected; Add
        /// writes it back after each insert and casts it to DateTime, decimal or string according
        /// to the field's DataType.
        /// </summary>
        private object OldValue;

        /// <summary>
        /// Set by the constructor; true loads AppList.FilterField into the field combo, false loads
        /// AppList.FilterCollect.
        /// </summary>
        private bool IsFilter;

        /// <summary>
        /// Static, so it outlives one dialog; "1", "2" and "3" choose the base, collect and grid
        /// views in start and stop, and any other value, null included, chooses the map view.
        /// </summary>
        public static string IsPlen;

        private IContainer components;

        private GroupBox grp_FilterSetting;

        private LinkLabel lnk_FilterSetting_Help;

        private Button btn_FilterSetting_Empty;

        private Button btn_FilterSetting_Remove;

        private Button btn_FilterSetting_Add;

        private ListBox lst_FilterSetting;

        private ComboBox cmb_FilterSetting_Logic;

        private ComboBox cmb_FilterSetting_Field;

        private Label lbl_FilterSetting_Action;

        private Label lbl_FilterSetting_Limited;

        private Label lbl_FilterSetting_Logic;

        private Label lbl_FilterSetting_Field;

        private RadioButton rdo_FilterSetting_Action_Excluding;

        private RadioButton rdo_FilterSetting_Action_Include;

        /// <summary>
        /// Disabled placeholder shown in the value input's spot, beside the value label, when the
        /// selected field has no InputControl, so the slot is never empty.
        /// </summary>
        private ComboBox NoInputComboBox = new ComboBox
        {
            Location = new Point(65, 75),
            Size = new Size(150, 21),
            Enabled = false,
            DropDownStyle = ComboBoxStyle.DropDownList
        };

        private Button btn_FilterSetting;

        private Button btn_FilterSettingStop;

        private ProgressBar ProgBar;

        public static event DelegateBaseSetting EventBaseSetting;

        public static event DelegateCollectSetting EventCollectSetting;

        public static event DelegateUcGridSetting EventUcGridSetting;

        public static event DelegateMapSetting EventMapSetting;

        /// <summary>
        /// Order matters here: the controls must exist before the field combo is filled, and
        /// setting its index fires the selection handler that loads comparisons and the value
        /// input. The saved list loads last. The four progress subscriptions are on static events.
        /// </summary>
        public ExportConfig(bool IsTrue, string Plen)
        {
            InitializeComponent();
            IsFilter = IsTrue;
            IsPlen = Plen;
            LoadData_FilterSetting();
            UserDataBase.ExportProgressBar += BaseProgressBar;
            NewUserDataCollect.ExportProgressBar += CollectProgressBar;
            ucGridPlan.ExportProgressBar += ucGridProgressBar;
            UserDataMap.ExportProgressBar += MapProgressBar;
            GetConfig();
        }

        /// <summary>
        /// Called from the base view's export work, possibly off the UI thread, so it re-enters
        /// itself through Invoke and touches the bar only on the UI thread. Value is capped at Max,
        /// so Max 100 and Value 120 shows 100, and any exception is swallowed so progress never
        /// interrupts the caller.
        /// </summary>
        public void BaseProgressBar(int Max, int Value)
        {
            try
            {
                if (base.InvokeRequired)
                {
                    Invoke(new UserDataBase.DExportProgressBar(BaseProgressBar), Max, Value);
                }
                else
                {
                    ProgBar.Minimum = 0;
                    ProgBar.Maximum = Max;
                    ProgBar.Value = ((Value > Max) ? Max : Value);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same marshalling and cap as BaseProgressBar, for the collect view's progress.
        /// </summary>
        public void CollectProgressBar(int Max, int Value)
        {
            try
            {
                if (base.InvokeRequired)
                {
                    Invoke(new NewUserDataCollect.DExportProgressBar(CollectProgressBar), Max, Value);
                }
                else
                {
                    ProgBar.Minimum = 0;
                    ProgBar.Maximum = Max;
                    ProgBar.Value = ((Value > Max) ? Max : Value);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same marshalling and cap as BaseProgressBar, for the grid view's progress.
        /// </summary>
        public void ucGridProgressBar(int Max, int Value)
        {
            try
            {
                if (base.InvokeRequired)
                {
                    Invoke(new ucGridPlan.DExportProgressBar(ucGridProgressBar), Max, Value);
                }
                else
                {
                    ProgBar.Minimum = 0;
                    ProgBar.Maximum = Max;
                    ProgBar.Value = ((Value > Max) ? Max : Value);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same marshalling and cap as BaseProgressBar, for the map view's progress.
        /// </summary>
        public void MapProgressBar(int Max, int Value)
        {
            try
            {
                if (base.InvokeRequired)
                {
                    Invoke(new UserDataMap.DExportProgressBar(MapProgressBar), Max, Value);
                }
                else
                {
                    ProgBar.Minimum = 0;
                    ProgBar.Maximum = Max;
                    ProgBar.Value = ((Value > Max) ? Max : Value);
                }
            }
            catch
            {
            }
        }

        private void LoadData_FilterSetting()
        {
            if (IsFilter)
            {
                AppList.AddRange(cmb_FilterSetting_Field.Items, AppList.FilterField);
            }
            else
            {
                AppList.AddRange(cmb_FilterSetting_Field.Items, AppList.FilterCollect);
            }
            // Needs at least one field in the chosen list; setting the index fires
            // cmb_FilterSetting_Field_SelectedIndexChanged.
            cmb_FilterSetting_Field.SelectedIndex = 0;
        }

        public void GetConfig()
        {
            string path = Application.StartupPath + "\\Data\\ExportConfig.txt";
            if (File.Exists(path))
            {
                List<TFilterItem> list = Config.XmlDeserialize<List<TFilterItem>>(path, Encoding.UTF8);
                foreach (TFilterItem item in list)
                {
                    // Each item goes to the top, so the list shows the file in reverse: a file
                    // holding A, B, C shows C, B, A, and saving from that list stores C, B, A.
                    lst_FilterSetting.Items.Insert(0, item);
                    rdo_FilterSetting_Action_Include.Checked = item.Include;
                    rdo_FilterSetting_Action_Excluding.Checked = !item.Include;
                }
            }
        }

        private void btn_FilterSetting_Add_Click(object sender, EventArgs e)
        {
            TFilterItem tFilterItem = new TFilterItem();
            // Field and Logic come from the combos' current selections; Value depends on the
            // field's DataType, and any other type leaves Value null.
            tFilterItem.Field = (cmb_FilterSetting_Field.SelectedItem as TFilterFieldItem);
            tFilterItem.Logic = (cmb_FilterSetting_Logic.SelectedItem as TFilterLogic);
            tFilterItem.Value = null;
            tFilterItem.Include = rdo_FilterSetting_Action_Include.Checked;
            switch (tFilterItem.Field.DataType)
            {
                case FilterDataTypeEnum.DateTime:
                    tFilterItem.Value = (tFilterItem.Field.InputControl as DateTimePicker).Value;
                    break;
                case FilterDataTypeEnum.Int:
                    tFilterItem.Value = (tFilterItem.Field.InputControl as NumericUpDown).Value;
                    break;
                case FilterDataTypeEnum.String:
                    tFilterItem.Value = (tFilterItem.Field.InputControl as TextBox).Text;
                    break;
            }
            // Duplicates are found by their text (TFilterItem is a class, so Equals would compare
            // references); on a match nothing is inserted and focus returns to the value input.
            foreach (object existing in lst_FilterSetting.Items)
            {
                if (existing.ToString() == tFilterItem.ToString())
                {
                    MsgBox.Show(MsgBox.MsgBoxType.XPWarning, this, "已有相同项目");
                    if (tFilterItem.Field.InputControl != null)
                    {
                        tFilterItem.Field.InputControl.Focus();
                    }
                    return;
                }
            }
            // Keep items go to the top, and a drop item goes just before the first existing drop
            // item, or to the top if there is none; with [keep, drop, drop], for example, a new
            // drop lands at index 1.
            int index = 0;
            if (!tFilterItem.Include)
            {
                for (int i = 0; i < lst_FilterSetting.Items.Count; i++)
                {
                    TFilterItem tFilterItem2 = lst_FilterSetting.Items[i] as TFilterItem;
                    if (!tFilterItem2.Include)
                    {
                        index = i;
                        break;
                    }
                }
            }
            lst_FilterSetting.Items.Insert(index, tFilterItem);
            // Restores the value input to the value recorded when this field was selected, ready
            // for the next condition.
            switch (tFilterItem.Field.DataType)
            {
                case FilterDataTypeEnum.DateTime:
                    (tFilterItem.Field.InputControl as DateTimePicker).Value = (DateTime)OldValue;
                    break;
                case FilterDataTypeEnum.Int:
                    (tFilterItem.Field.InputControl as NumericUpDown).Value = (decimal)OldValue;
                    break;
                case FilterDataTypeEnum.String:
                    (tFilterItem.Field.InputControl as TextBox).Text = (string)OldValue;
                    break;
            }
            if (tFilterItem.Field.InputControl != null)
            {
                tFilterItem.Field.InputControl.Focus();
            }
        }

        private void btn_FilterSetting_Remove_Click(object sender, EventArgs e)
        {
            if (lst_FilterSetting.SelectedIndices != null && lst_FilterSetting.SelectedIndices.Count > 0)
            {
                // Removes from the highest selected index down, so removing one row doesn't shift
                // the indices still waiting to be removed.
                for (int i = lst_FilterSetting.SelectedIndices.Count - 1; i > -1; i--)
                {
                    lst_FilterSetting.Items.RemoveAt(lst_FilterSetting.SelectedIndices[i]);
                }
            }
            // With the list empty, the action resets to drop, the form's starting choice.
            if (lst_FilterSetting.Items.Count <= 0)
            {
                rdo_FilterSetting_Action_Excluding.Checked = true;
                rdo_FilterSetting_Action_Include.Checked = false;
            }
        }

        private void btn_FilterSetting_Empty_Click(object sender, EventArgs e)
        {
            // Clears both the list and the saved file, so the next dialog opens empty.
            rdo_FilterSetting_Action_Excluding.Checked = true;
            rdo_FilterSetting_Action_Include.Checked = false;
            string path = Application.StartupPath + "\\Data\\ExportConfig.txt";
            lst_FilterSetting.Items.Clear();
            File.Delete(path);
        }

        private void cmb_FilterSetting_Field_SelectedIndexChanged(object sender, EventArgs e)
        {
            TFilterFieldItem tFilterFieldItem = (TFilterFieldItem)cmb_FilterSetting_Field.SelectedItem;
            cmb_FilterSetting_Logic.Items.Clear();
            AppList.AddRange(cmb_FilterSetting_Logic.Items, tFilterFieldItem.BindLogic);
            if (cmb_FilterSetting_Logic.Items.Count > 0)
            {
                cmb_FilterSetting_Logic.SelectedIndex = 0;
            }
            // Every field's input control and the placeholder share one spot, so all of them are
            // removed first; then only the selected field's control, or the placeholder, is added.
            for (int i = 0; i < cmb_FilterSetting_Field.Items.Count; i++)
            {
                grp_FilterSetting.Controls.Remove((cmb_FilterSetting_Field.Items[i] as TFilterFieldItem).InputControl);
            }
            grp_FilterSetting.Controls.Remove(NoInputComboBox);
            if (tFilterFieldItem.InputControl == null)
            {
                grp_FilterSetting.Controls.Add(NoInputComboBox);
            }
            else
            {
                grp_FilterSetting.Controls.Add(tFilterFieldItem.InputControl);
            }
            // Records the control's current value as OldValue for Add to restore.
            switch (tFilterFieldItem.DataType)
            {
                case FilterDataTypeEnum.DateTime:
                    OldValue = (tFilterFieldItem.InputControl as DateTimePicker).Value;
                    break;
                case FilterDataTypeEnum.Int:
                    OldValue = (tFilterFieldItem.InputControl as NumericUpDown).Value;
                    break;
                case FilterDataTypeEnum.String:
                    OldValue = (tFilterFieldItem.InputControl as TextBox).Text;
                    break;
            }
        }

        private void lnk_FilterSetting_Help_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string path = Application.StartupPath + "\\高级过滤使用帮助文档.doc";
            if (File.Exists(path))
            {
                // Opens the document with the program Windows associates with its file type.
                System.Diagnostics.Process.Start(path);
            }
            else
            {
                MsgBox.Show(MsgBox.MsgBoxType.XPInfomation, this, "没有找到“高级过滤使用帮助文档.doc”文件\n请联系客服索取");
            }
        }

        /// <summary>
        /// Saves on every close, whether or not filtering ran.
        /// </summary>
        private void ExportConfig_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (lst_FilterSetting.Items.Count > 0)
            {
                List<TFilterItem> list = new List<TFilterItem>();
                // Every item's Include is overwritten with the current radio choice before saving,
                // so the saved list always carries one action for all items, whatever each was
                // added with.
                foreach (TFilterItem tFilterItem in lst_FilterSetting.Items)
                {
                    tFilterItem.Include = rdo_FilterSetting_Action_Include.Checked;
                    list.Add(tFilterItem);
                }
                Config.XmlSerialize<List<TFilterItem>>(Application.StartupPath + "\\Data\\ExportConfig.txt", list);
            }
            else
            {
                File.Delete(Application.StartupPath + "\\Data\\ExportConfig.txt");
            }
        }

        private void rdo_FilterSetting_Action_Include_Click(object sender, EventArgs e)
        {
        }

        private void btn_FilterSetting_Click(object sender, EventArgs e)
        {
            if (lst_FilterSetting.Items.Count > 0)
            {
                List<TFilterItem> list = new List<TFilterItem>();
                foreach (TFilterItem tFilterItem in lst_FilterSetting.Items)
                {
                    tFilterItem.Include = rdo_FilterSetting_Action_Include.Checked;
                    list.Add(tFilterItem);
                }
                Config.XmlSerialize<List<TFilterItem>>(Application.StartupPath + "\\Data\\ExportConfig.txt", list);
            }
            else
            {
                File.Delete(Application.StartupPath + "\\Data\\ExportConfig.txt");
            }
            // The file exists only when the list just saved was non-empty, so this check decides
            // between running the filter and asking for conditions.
            if (File.Exists(Application.StartupPath + "\\Data\\ExportConfig.txt"))
            {
                if (IsPlen == "1")
                {
                    ExportConfig.EventBaseSetting();
                }
                else if (IsPlen == "2")
                {
                    ExportConfig.EventCollectSetting();
                }
                else if (IsPlen == "3")
                {
                    // The grid view is reached through the GlobalCache.htGrid entry for the
                    // current GlobalCache.iPlanId rather than through an event.
                    GlobalCache.htGrid[GlobalCache.iPlanId].FilterSetting();
                }
                else
                {
                    ExportConfig.EventMapSetting();
                }
            }
            else
            {
                MsgBox.ShowInfoBox("没有筛选条件,添加筛选条件!!!");
            }
        }

        /// <summary>
        /// Sets the static IsFilter flag on the view class chosen by IsPlen, using the same mapping
        /// as the start button; the value set is true in every branch.
        /// </summary>
        private void btn_FilterSettingStop_Click(object sender, EventArgs e)
        {
            if (IsPlen == "1")
            {
                UserDataBase.IsFilter = true;
            }
            else if (IsPlen == "2")
            {
                NewUserDataCollect.IsFilter = true;
            }
            else if (IsPlen == "3")
            {
                ucGridPlan.IsFilter = true;
            }
            else
            {
                UserDataMap.IsFilter = true;
            }
        }

        private void ExportConfig_Load(object sender, EventArgs e)
        {
            // For two specific Constant.OEM2 values only, the form icon is replaced by the theme
            // icon file when that file exists; otherwise the resource icon set in
            // InitializeComponent stays.
            if (Constant.OEM2 == "b12b3c6b9b63ebe72262f7c931c2e413" || Constant.OEM2 == "c6c820af017a26be2b5e1ad1de5b8b4e")
            {
                string path = Application.StartupPath + "\\Data\\Theme\\Default\\AppIcon.ico";
                if (File.Exists(path))
                {
                    base.Icon = new Icon(path);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                UserDataBase.ExportProgressBar -= BaseProgressBar;
                NewUserDataCollect.ExportProgressBar -= CollectProgressBar;
                ucGridPlan.ExportProgressBar -= ucGridProgressBar;
                UserDataMap.ExportProgressBar -= MapProgressBar;
            }
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the fixed layout: the filter group with its inputs, list and progress bar, and
        /// the start and stop buttons below it. It also wires every handler used above and starts
        /// with the drop radio checked.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(ExportConfig));
            grp_FilterSetting = new GroupBox();
            ProgBar = new ProgressBar();
            lnk_FilterSetting_Help = new LinkLabel();
            btn_FilterSetting_Empty = new Button();
            btn_FilterSetting_Remove = new Button();
            btn_FilterSetting_Add = new Button();
            lst_FilterSetting = new ListBox();
            cmb_FilterSetting_Logic = new ComboBox();
            cmb_FilterSetting_Field = new ComboBox();
            lbl_FilterSetting_Action = new Label();
            lbl_FilterSetting_Limited = new Label();
            lbl_FilterSetting_Logic = new Label();
            lbl_FilterSetting_Field = new Label();
            rdo_FilterSetting_Action_Excluding = new RadioButton();
            rdo_FilterSetting_Action_Include = new RadioButton();
            btn_FilterSetting = new Button();
            btn_FilterSettingStop = new Button();
            grp_FilterSetting.SuspendLayout();
            SuspendLayout();
            grp_FilterSetting.Controls.Add(ProgBar);
            grp_FilterSetting.Controls.Add(lnk_FilterSetting_Help);
            grp_FilterSetting.Controls.Add(btn_FilterSetting_Empty);
            grp_FilterSetting.Controls.Add(btn_FilterSetting_Remove);
            grp_FilterSetting.Controls.Add(btn_FilterSetting_Add);

            grp_FilterSetting.Controls.Add(lst_FilterSetting);
            grp_FilterSetting.Controls.Add(cmb_FilterSetting_Logic);
            grp_FilterSetting.Controls.Add(cmb_FilterSetting_Field);
            grp_FilterSetting.Controls.Add(lbl_FilterSetting_Action);
            grp_FilterSetting.Controls.Add(lbl_FilterSetting_Limited);
            grp_FilterSetting.Controls.Add(lbl_FilterSetting_Logic);
            grp_FilterSetting.Controls.Add(lbl_FilterSetting_Field);
            grp_FilterSetting.Controls.Add(rdo_FilterSetting_Action_Excluding);
            grp_FilterSetting.Controls.Add(rdo_FilterSetting_Action_Include);
            grp_FilterSetting.Location = new Point(12, 13);
            grp_FilterSetting.Name = "grp_FilterSetting";
            grp_FilterSetting.Size = new Size(220, 287);
            grp_FilterSetting.TabIndex = 2;
            grp_FilterSetting.TabStop = false;
            grp_FilterSetting.Text = "导出数据时过滤设置";

            ProgBar.Location = new Point(5, 271);
            ProgBar.Name = "ProgBar";
            ProgBar.Size = new Size(210, 10);
            ProgBar.TabIndex = 10;

            lnk_FilterSetting_Help.AutoSize = true;
            lnk_FilterSetting_Help.Location = new Point(113, 128);
            lnk_FilterSetting_Help.Name = "lnk_FilterSetting_Help";
            lnk_FilterSetting_Help.Size = new Size(101, 12);
            lnk_FilterSetting_Help.TabIndex = 9;
            lnk_FilterSetting_Help.TabStop = true;
            lnk_FilterSetting_Help.Text = "高级过滤使用帮助";
            lnk_FilterSetting_Help.LinkClicked += lnk_FilterSetting_Help_LinkClicked;

            btn_FilterSetting_Empty.Location = new Point(149, 152);
            btn_FilterSetting_Empty.Name = "btn_FilterSetting_Empty";
            btn_FilterSetting_Empty.Size = new Size(65, 23);
            btn_FilterSetting_Empty.TabIndex = 7;
            btn_FilterSetting_Empty.Text = "清空条件";
            btn_FilterSetting_Empty.UseVisualStyleBackColor = true;
            btn_FilterSetting_Empty.Click += btn_FilterSetting_Empty_Click;

            btn_FilterSetting_Remove.Location = new Point(78, 152);
            btn_FilterSetting_Remove.Name = "btn_FilterSetting_Remove";
            btn_FilterSetting_Remove.Size = new Size(65, 23);
            btn_FilterSetting_Remove.TabIndex = 6;
            btn_FilterSetting_Remove.Text = "删除条件";
            btn_FilterSetting_Remove.UseVisualStyleBackColor = true;
            btn_FilterSetting_Remove.Click += btn_FilterSetting_Remove_Click;

            btn_FilterSetting_Add.Location = new Point(7, 152);
            btn_FilterSetting_Add.Name = "btn_FilterSetting_Add";
            btn_FilterSetting_Add.Size = new Size(65, 23);
            btn_FilterSetting_Add.TabIndex = 5;
            btn_FilterSetting_Add.Text = "添加条件";
            btn_FilterSetting_Add.UseVisualStyleBackColor = true;
            btn_FilterSetting_Add.Click += btn_FilterSetting_Add_Click;

            lst_FilterSetting.FormattingEnabled = true;
            lst_FilterSetting.ItemHeight = 12;
            lst_FilterSetting.Location = new Point(5, 179);
            lst_FilterSetting.Name = "lst_FilterSetting";
            lst_FilterSetting.SelectionMode = SelectionMode.MultiExtended;
            lst_FilterSetting.Size = new Size(210, 88);
            lst_FilterSetting.TabIndex = 8;

            cmb_FilterSetting_Logic.DropDownStyle = ComboBoxStyle.DropDownList;
            cmb_FilterSetting_Logic.FormattingEnabled = true;
            cmb_FilterSetting_Logic.Location = new Point(65, 45);
            cmb_FilterSetting_Logic.Name = "cmb_FilterSetting_Logic";
            cmb_FilterSetting_Logic.Size = new Size(150, 20);
            cmb_FilterSetting_Logic.TabIndex = 1;

            cmb_FilterSetting_Field.DropDownStyle = ComboBoxStyle.DropDownList;
            cmb_FilterSetting_Field.FormattingEnabled = true;
            cmb_FilterSetting_Field.Location = new Point(65, 15);
            cmb_FilterSetting_Field.Name = "cmb_FilterSetting_Field";
            cmb_FilterSetting_Field.Size = new Size(150, 20);
            cmb_FilterSetting_Field.TabIndex = 0;
            cmb_FilterSetting_Field.SelectedIndexChanged += cmb_FilterSetting_Field_SelectedIndexChanged;

            lbl_FilterSetting_Action.Location = new Point(5, 105);
            lbl_FilterSetting_Action.Name = "lbl_FilterSetting_Action";
            lbl_FilterSetting_Action.Size = new Size(55, 20);
            lbl_FilterSetting_Action.TabIndex = 5;
            lbl_FilterSetting_Action.Text = "操　　作";
            lbl_FilterSetting_Action.TextAlign = ContentAlignment.MiddleRight;

            lbl_FilterSetting_Limited.Location = new Point(5, 75);
            lbl_FilterSetting_Limited.Name = "lbl_FilterSetting_Limited";
            lbl_FilterSetting_Limited.Size = new Size(55, 20);
            lbl_FilterSetting_Limited.TabIndex = 4;
            lbl_FilterSetting_Limited.Text = "条 件 值";
            lbl_FilterSetting_Limited.TextAlign = ContentAlignment.MiddleRight;

            lbl_FilterSetting_Logic.Location = new Point(5, 45);
            lbl_FilterSetting_Logic.Name = "lbl_FilterSetting_Logic";
            lbl_FilterSetting_Logic.Size = new Size(55, 20);
            lbl_FilterSetting_Logic.TabIndex = 3;
            lbl_FilterSetting_Logic.Text = "条　　件";
            lbl_FilterSetting_Logic.TextAlign = ContentAlignment.MiddleRight;

            lbl_FilterSetting_Field.Location = new Point(5, 15);
            lbl_FilterSetting_Field.Name = "lbl_FilterSetting_Field";
            lbl_FilterSetting_Field.Size = new Size(55, 20);
            lbl_FilterSetting_Field.TabIndex = 2;
            lbl_FilterSetting_Field.Text = "字　　段";
            lbl_FilterSetting_Field.TextAlign = ContentAlignment.MiddleRight;

            rdo_FilterSetting_Action_Excluding.Checked = true;
            rdo_FilterSetting_Action_Excluding.Location = new Point(75, 105);
            rdo_FilterSetting_Action_Excluding.Name = "rdo_FilterSetting_Action_Excluding";
            rdo_FilterSetting_Action_Excluding.Size = new Size(60, 20);
            rdo_FilterSetting_Action_Excluding.TabIndex = 3;
            rdo_FilterSetting_Action_Excluding.TabStop = true;
            rdo_FilterSetting_Action_Excluding.Text = "过滤掉";
            rdo_FilterSetting_Action_Excluding.UseVisualStyleBackColor = true;

            rdo_FilterSetting_Action_Include.Location = new Point(145, 105);
            rdo_FilterSetting_Action_Include.Name = "rdo_FilterSetting_Action_Include";
            rdo_FilterSetting_Action_Include.Size = new Size(60, 20);
            rdo_FilterSetting_Action_Include.TabIndex = 4;
            rdo_FilterSetting_Action_Include.Text = "做保留";
            rdo_FilterSetting_Action_Include.UseVisualStyleBackColor = true;
            rdo_FilterSetting_Action_Include.Click += rdo_FilterSetting_Action_Include_Click;

            btn_FilterSetting.Location = new Point(12, 306);
            btn_FilterSetting.Name = "btn_FilterSetting";
            btn_FilterSetting.Size = new Size(108, 23);
            btn_FilterSetting.TabIndex = 10;
            btn_FilterSetting.Text = "开始过滤";
            btn_FilterSetting.UseVisualStyleBackColor = true;
            btn_FilterSetting.Click += btn_FilterSetting_Click;

            btn_FilterSettingStop.Location = new Point(124, 306);
            btn_FilterSettingStop.Name = "btn_FilterSettingStop";
            btn_FilterSettingStop.Size = new Size(108, 23);
            btn_FilterSettingStop.TabIndex = 11;
            btn_FilterSettingStop.Text = "停止过滤";
            btn_FilterSettingStop.UseVisualStyleBackColor = true;
            btn_FilterSettingStop.Click += btn_FilterSettingStop_Click;

            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(242, 331);
            base.Controls.Add(btn_FilterSettingStop);
            base.Controls.Add(btn_FilterSetting);
            base.Controls.Add(grp_FilterSetting);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "ExportConfig";
            base.StartPosition = FormStartPosition.CenterScreen;
            Text = "导出设置";
            base.FormClosing += ExportConfig_FormClosing;
            base.Load += ExportConfig_Load;
            grp_FilterSetting.ResumeLayout(false);
            grp_FilterSetting.PerformLayout();
            ResumeLayout(false);
        }
    }
}
