/*
 * Lets the user edit a comma-separated export line format built from the placeholders {G}, {N},
 * {Q}, {M}, {I} and {P}, shows a sample preview, and saves the format to an XML settings file. On
 * construction the saved list of placeholders is read and joined back into the format box with a
 * trailing comma after each one. Every edit to that box refreshes the preview through TextChanged.
 * On OK the box is split on commas and the list is written back to the same file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace QQGroup.AppMain.SubForm
{
    /// <summary>
    /// Its state is the text in Text_txt_FormatText and the settings file at filePath, and the only
    /// settings it touches are the ordered placeholder list.
    /// </summary>
    public class TOutputEdit_Coll : Form
    {
        private TabControl tab_Main;
        private TabPage tbp_Text;
        /// <summary>
        /// Holds placeholders in "token," form: the insert buttons write here, every change redraws
        /// Text_txt_Preview, and on OK RefExcelView saves this text.
        /// </summary>
        private TextBox Text_txt_FormatText;
        private Label Text_lbl_InsertVar;
        private Label Text_lbl_FormatText;
        private Label Text_lbl_Preview;
        private Button Text_btn_InsertVar_Nick;
        /// <summary>
        /// Read-only; Text_txt_FormatText_TextChanged rebuilds it from the format text on each
        /// edit.
        /// </summary>
        private TextBox Text_txt_Preview;
        private Label Text_lbl_Tip;
        private Button Text_btn_InsertVar_QQ;
        private Button Text_btn_InsertVar_Group;
        /// <summary>
        /// Built along with its grid and check boxes, but the constructor removes this page from
        /// the tab control, so none of these controls are shown.
        /// </summary>
        private TabPage tbp_Excel;
        private Label Excel_lbl_Preview;
        private Label Excel_lbl_Include;
        private CheckBox Excel_chk_Include_Auth;
        private CheckBox Excel_chk_Include_Group;
        private CheckBox Excel_chk_Include_Nick;
        private CheckBox Excel_chk_Include_QQ;
        private CheckBox Excel_chk_AddHeader;
        private DataGridView Excel_dgv;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn Column5;
        private DataGridViewTextBoxColumn Column6;
        private Button btn_Cancel;
        private Button btn_OK;
        private CheckBox checkBox1;
        private Button Text_btn_InsertVar_Pid;
        private Button Text_btn_InsertVar_QQNick;
        private Button Text_btn_InsertVar_Info;
        /// <summary>
        /// Holds designer components for Dispose; nothing is added to it here, so it stays null.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// GetXml runs only here, so an instance that is hidden and shown again keeps whatever is
        /// in the format box and does not reread the file.
        /// </summary>
        public TOutputEdit_Coll()
        {
            this.InitializeComponent();
            // Assigned after InitializeComponent, which gives Text_lbl_Tip a size and position but
            // no text.
            Text_lbl_Tip.Text = "提示说明　"
               + "请在格式文本中输入您要导出数据的文本格式，当导出数据时将按照您格式文本中" + "\n"
                + "　　　　　的格式导出。您可以在格式文本中使用如下变量（注意区分大小写）：" + "\n" + "\n"
                + "{G}:代表群号　{N}:代表群名称　{Q}:代表成员QQ　{M}:代表成员昵称 {I}:代表群简介　{P}:代表成员身份" + "\n" + "\n"
                + "　　　　　举个例子说明，比如您的列表中有如下两条群数据：" + "\n"
                + "          群号　  群名称  　成员QQ  　成员昵称  群简介　成员身份" + "\n"
                + "        100001　中国移动　123456    移动客服　  移动客服群  群主" + "\n"
                + "        100002　中国联通　654321    联通客服　  联通客服群  成员" + "\n" + "\n"
                + "　　　　　若您在格式文本中输入“{G},{N}”，则导出后的文本格式如下：" + "\n"
                + "　　　　　100001,中国移动" + "\n"
                + "　　　　　100002,中国联通" + "\n" + "\n"
                + "　　　　　两条导出数据之间将用回车换行符分隔开，写入到您定义的文本文件中！";
            // Runs after InitializeComponent because it needs the tab pages to exist; index 1 is
            // tbp_Excel, leaving only the text-format page.
            this.tab_Main.TabPages.RemoveAt(1);
            // Uses filePath, which is already set because field initializers run before the
            // constructor body.
            this.GetXml();

        }

        /// <summary>
        /// Shared by GetXml and RefExcelView, so the format is loaded from and saved to the same
        /// file under the application's startup folder.
        /// </summary>
        string filePath = Application.StartupPath + @"\Data\Settings.xml";
       

        private void btn_OK_Click(object sender, EventArgs e)
        {
            // Saves before hiding; the form is only hidden, not closed, so the same instance can
            // be shown again.
            this.RefExcelView();                                        // 保存格式设置
            // A caller that opened the form with ShowDialog gets OK back, and this is set only
            // after RefExcelView has saved.
            this.DialogResult = DialogResult.OK;
            this.Hide();                                                // 隐藏窗口
        }

        private void Text_btn_InsertVar_Group_Click(object sender, EventArgs e)
        {
            // Replaces any selection, or inserts at the caret, with the button's Tag plus a comma,
            // giving the "token," shape that RefExcelView splits on.
            Text_txt_FormatText.SelectedText = ((Button)sender).Tag.ToString()+",";
        }

        /// <summary>
        /// Wired to Text_btn_InsertVar_Nick, whose Tag is "{N}", so it inserts "{N},".
        /// </summary>
        private void Text_btn_InsertVar_Nick_Click(object sender, EventArgs e)
        {
            Text_txt_FormatText.SelectedText = ((Button)sender).Tag.ToString() + ",";
        }

        /// <summary>
        /// Wired to Text_btn_InsertVar_QQ, so it inserts "{Q},".
        /// </summary>
        private void Text_btn_InsertVar_Age_Click(object sender, EventArgs e)
        {
            Text_txt_FormatText.SelectedText = ((Button)sender).Tag.ToString() + ",";
        }

        /// <summary>
        /// Wired to Text_btn_InsertVar_Pid, whose Tag is "{P}", so it inserts "{P},".
        /// </summary>
        private void Text_btn_InsertVar_Pid_Click(object sender, EventArgs e)
        {
            Text_txt_FormatText.SelectedText = ((Button)sender).Tag.ToString() + ",";
        }
        /// <summary>
        /// Wired to Text_btn_InsertVar_Info, whose Tag is "{I}", so it inserts "{I},".
        /// </summary>
        private void Text_btn_InsertVar_Info_Click(object sender, EventArgs e)
        {
            Text_txt_FormatText.SelectedText = ((Button)sender).Tag.ToString()+ ",";
        }

        /// <summary>
        /// Wired to Text_btn_InsertVar_QQNick, whose Tag is "{M}", so it inserts "{M},".
        /// </summary>
        private void Text_btn_InsertVar_QQNick_Click(object sender, EventArgs e)
        {
            Text_txt_FormatText.SelectedText = ((Button)sender).Tag.ToString() + ",";
        }

        /// <summary>
        /// 获取配置文件
        /// </summary>
        private void GetXml()
        {
            
            UserInfoXml xml = new UserInfoXml();
            List<string> OutPut = new List<string>();
            // A null result becomes an empty list, so the loop adds nothing and both boxes end up
            // empty instead of failing on Count.
            OutPut = xml.DeSerialize<List<string>>(this.filePath) ?? new List<string>();
            string textOutPut = "";
            string textSpanOut = "";
            
            // Only exact matches for the six placeholders are kept and any other saved entry is
            // skipped. For example, ["{G}","{N}"] gives the format "{G},{N}," and the preview
            // "100001,中国移动,".
            for (int i = 0; i < OutPut.Count;++i)
            {
                if (OutPut[i] == "{G}")
                {
                    // The entry is exactly "{G}", so the Replace yields the sample value with its
                    // trailing comma, the same text TextChanged will later produce for "{G},".
                    textOutPut += OutPut[i].Replace("{G}", "100001,");
                    textSpanOut += "{G},";
                    
                }
                else if  (OutPut[i] == "{N}")
                {
                    textOutPut += OutPut[i].Replace("{N}", "中国移动,");
                    textSpanOut += "{N},";
                }
                else if (OutPut[i] == "{Q}")
                {
                    textOutPut += OutPut[i].Replace("{Q}", "123456,");
                    textSpanOut += "{Q},";
                }
                else if (OutPut[i] == "{M}")
                {
                    textOutPut += OutPut[i].Replace("{M}", "移动客服,");
                    textSpanOut += "{M},";
                }
                else if (OutPut[i] == "{I}")
                {
                    textOutPut += OutPut[i].Replace("{I}", "群介绍,");
                    textSpanOut += "{I},";
                }
                else if (OutPut[i] == "{P}")
                {
                    textOutPut += OutPut[i].Replace("{P}", "群主,");
                    textSpanOut += "{P},";
                }
                
            }
            this.Text_txt_Preview.Text = textOutPut;
            // Setting the text raises TextChanged, which rebuilds the preview from the format text
            // and gives the same sample string.
            this.Text_txt_FormatText.Text = textSpanOut;
            // Focus followed by a zero SelectionLength leaves no text selected, so the first
            // insert-button click adds its placeholder at the caret instead of replacing the
            // loaded format.
            this.Text_txt_FormatText.Focus();
            this.Text_txt_FormatText.SelectionLength = 0;
        }

        /// <summary>
        /// 保存格式设置
        /// </summary>
        private void RefExcelView()
        {
            // Whatever is in the format box at OK time is saved, with no check against the six
            // known placeholders.
            UserInfoXml xml = new UserInfoXml();
            List<string> outPut = new List<string>();
            // Empty entries are dropped: "{G},{N}," and "{G},{N}" both save the list {G},{N}, and
            // an empty box saves an empty list. Entries are not checked, so unknown text is saved
            // but skipped by GetXml on reload.
            string[] arrText = Text_txt_FormatText.Text.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            for (int i =0;i < arrText.Length;++i)
            {
                // Order is kept, and repeats such as "{G},{G}," are saved as two entries that
                // GetXml restores as two.
                outPut.Add(arrText[i]);
            }
            // Writes to the same filePath GetXml reads, so the next new instance of this form
            // starts from this list.
            xml.Serialize<List<string>>(outPut, this.filePath);
            
        }

        private void Text_txt_FormatText_TextChanged(object sender, EventArgs e)
        {
            // Runs on every edit, including typing, button inserts and the assignment in GetXml.
            string text = this.Text_txt_FormatText.Text;                    // 获取格式化文本
            // 替换文本进行显示
            text = text.Replace("{G}", "100001");
            text = text.Replace("{N}", "中国移动");
            text = text.Replace("{Q}", "123456");
            text = text.Replace("{M}", "移动客服");
            text = text.Replace("{I}", "群介绍");
            text = text.Replace("{P}", "群主");
            this.Text_txt_Preview.Text = text;
           
            // Keeps focus in the format box after each change and clears any selection, so the
            // next button insert goes at the caret.
            this.Text_txt_FormatText.Focus();
            this.Text_txt_FormatText.SelectionLength = 0;
        }

        protected override void Dispose(bool disposing)
        {
            // components is never assigned in this class, so only base.Dispose releases the
            // controls, which belong to the form's Controls collection.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Button Tag values carry the placeholder each insert handler writes. btn_Cancel's
        /// DialogResult closes a modal dialog without calling RefExcelView.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(TOutputEdit_Coll));
            this.tab_Main = new TabControl();
            this.tbp_Text = new TabPage();
            this.Text_btn_InsertVar_Pid = new Button();
            this.Text_btn_InsertVar_QQNick = new Button();
            this.Text_txt_FormatText = new TextBox();
            this.Text_lbl_InsertVar = new Label();
            this.Text_lbl_FormatText = new Label();
            this.Text_lbl_Preview = new Label();
            this.Text_btn_InsertVar_Nick = new Button();
            this.Text_txt_Preview = new TextBox();
            this.Text_lbl_Tip = new Label();
            this.Text_btn_InsertVar_QQ = new Button();
            this.Text_btn_InsertVar_Group = new Button();
            this.tbp_Excel = new TabPage();
            this.checkBox1 = new CheckBox();
            this.Excel_lbl_Preview = new Label();
            this.Excel_lbl_Include = new Label();
            this.Excel_chk_Include_Auth = new CheckBox();
            this.Excel_chk_Include_Group = new CheckBox();
            this.Excel_chk_Include_Nick = new CheckBox();
            this.Excel_chk_Include_QQ = new CheckBox();
            this.Excel_chk_AddHeader = new CheckBox();
            this.Excel_dgv = new DataGridView();
            this.Column1 = new DataGridViewTextBoxColumn();
            this.Column2 = new DataGridViewTextBoxColumn();
            this.Column3 = new DataGridViewTextBoxColumn();
            this.Column4 = new DataGridViewTextBoxColumn();
            this.Column5 = new DataGridViewTextBoxColumn();
            this.Column6 = new DataGridViewTextBoxColumn();
            this.btn_Cancel = new Button();
            this.btn_OK = new Button();
            this.Text_btn_InsertVar_Info = new Button();
            this.tab_Main.SuspendLayout();
            this.tbp_Text.SuspendLayout();
            this.tbp_Excel.SuspendLayout();
            ((ISupportInitialize)(this.Excel_dgv)).BeginInit();
            this.SuspendLayout();
            // 
            // tab_Main
            // 
            this.tab_Main.Controls.Add(this.tbp_Text);
            this.tab_Main.Controls.Add(this.tbp_Excel);
            this.tab_Main.ItemSize = new Size(84, 25);
            this.tab_Main.Location = new Point(12, 12);
            this.tab_Main.Name = "tab_Main";
            this.tab_Main.SelectedIndex = 0;
            this.tab_Main.Size = new Size(520, 322);
            this.tab_Main.TabIndex = 1;
            // 
            // tbp_Text
            // 
            this.tbp_Text.Controls.Add(this.Text_btn_InsertVar_Info);
            this.tbp_Text.Controls.Add(this.Text_btn_InsertVar_Pid);
            this.tbp_Text.Controls.Add(this.Text_btn_InsertVar_QQNick);
            this.tbp_Text.Controls.Add(this.Text_txt_FormatText);
            this.tbp_Text.Controls.Add(this.Text_lbl_InsertVar);
            this.tbp_Text.Controls.Add(this.Text_lbl_FormatText);
            this.tbp_Text.Controls.Add(this.Text_lbl_Preview);
            this.tbp_Text.Controls.Add(this.Text_btn_InsertVar_Nick);
            this.tbp_Text.Controls.Add(this.Text_txt_Preview);
            this.tbp_Text.Controls.Add(this.Text_lbl_Tip);
            this.tbp_Text.Controls.Add(this.Text_btn_InsertVar_QQ);
            this.tbp_Text.Controls.Add(this.Text_btn_InsertVar_Group);
            this.tbp_Text.Location = new Point(4, 29);
            this.tbp_Text.Name = "tbp_Text";
            this.tbp_Text.Padding = new Padding(3);
            this.tbp_Text.Size = new Size(512, 289);
            this.tbp_Text.TabIndex = 0;
            this.tbp_Text.Text = "文本导出格式";
            this.tbp_Text.UseVisualStyleBackColor = true;
            // 
            // Text_btn_InsertVar_Pid
            // 
            this.Text_btn_InsertVar_Pid.Location = new Point(325, 30);
            this.Text_btn_InsertVar_Pid.Name = "Text_btn_InsertVar_Pid";
            this.Text_btn_InsertVar_Pid.Size = new Size(45, 20);
            this.Text_btn_InsertVar_Pid.TabIndex = 14;
            this.Text_btn_InsertVar_Pid.Tag = "{P}";
            this.Text_btn_InsertVar_Pid.Text = "身份";
            this.Text_btn_InsertVar_Pid.UseVisualStyleBackColor = true;
            this.Text_btn_InsertVar_Pid.Click += new EventHandler(this.Text_btn_InsertVar_Pid_Click);
            // 
            // Text_btn_InsertVar_QQNick
            // 
            this.Text_btn_InsertVar_QQNick.Location = new Point(65, 30);
            this.Text_btn_InsertVar_QQNick.Name = "Text_btn_InsertVar_QQNick";
            this.Text_btn_InsertVar_QQNick.Size = new Size(45, 20);
            this.Text_btn_InsertVar_QQNick.TabIndex = 13;
            this.Text_btn_InsertVar_QQNick.Tag = "{M}";
            this.Text_btn_InsertVar_QQNick.Text = "昵称";
            this.Text_btn_InsertVar_QQNick.UseVisualStyleBackColor = true;
            this.Text_btn_InsertVar_QQNick.Click += new EventHandler(this.Text_btn_InsertVar_QQNick_Click);
            // 
            // Text_txt_FormatText
            // 
            this.Text_txt_FormatText.Location = new Point(65, 3);
            this.Text_txt_FormatText.Name = "Text_txt_FormatText";
            this.Text_txt_FormatText.Size = new Size(441, 21);
            this.Text_txt_FormatText.TabIndex = 0;
            this.Text_txt_FormatText.TextChanged += new EventHandler(this.Text_txt_FormatText_TextChanged);
            // 
            // Text_lbl_InsertVar
            // 
            this.Text_lbl_InsertVar.Location = new Point(6, 30);
            this.Text_lbl_InsertVar.Name = "Text_lbl_InsertVar";
            this.Text_lbl_InsertVar.Size = new Size(53, 20);
            this.Text_lbl_InsertVar.TabIndex = 12;
            this.Text_lbl_InsertVar.Text = "插入变量";
            this.Text_lbl_InsertVar.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // Text_lbl_FormatText
            // 
            this.Text_lbl_FormatText.Location = new Point(6, 3);
            this.Text_lbl_FormatText.Name = "Text_lbl_FormatText";
            this.Text_lbl_FormatText.Size = new Size(53, 21);
            this.Text_lbl_FormatText.TabIndex = 3;
            this.Text_lbl_FormatText.Text = "格式文本";
            this.Text_lbl_FormatText.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // Text_lbl_Preview
            // 
            this.Text_lbl_Preview.Location = new Point(6, 56);
            this.Text_lbl_Preview.Name = "Text_lbl_Preview";
            this.Text_lbl_Preview.Size = new Size(53, 21);
            this.Text_lbl_Preview.TabIndex = 4;
            this.Text_lbl_Preview.Text = "格式预览";
            this.Text_lbl_Preview.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // Text_btn_InsertVar_Nick
            // 
            this.Text_btn_InsertVar_Nick.Location = new Point(167, 30);
            this.Text_btn_InsertVar_Nick.Name = "Text_btn_InsertVar_Nick";
            this.Text_btn_InsertVar_Nick.Size = new Size(45, 20);
            this.Text_btn_InsertVar_Nick.TabIndex = 2;
            this.Text_btn_InsertVar_Nick.Tag = "{N}";
            this.Text_btn_InsertVar_Nick.Text = "群名";
            this.Text_btn_InsertVar_Nick.UseVisualStyleBackColor = true;
            this.Text_btn_InsertVar_Nick.Click += new EventHandler(this.Text_btn_InsertVar_Nick_Click);
            // 
            // Text_txt_Preview
            // 
            this.Text_txt_Preview.Location = new Point(65, 56);
            this.Text_txt_Preview.Name = "Text_txt_Preview";
            this.Text_txt_Preview.ReadOnly = true;
            this.Text_txt_Preview.Size = new Size(441, 21);
            this.Text_txt_Preview.TabIndex = 7;
            // 
            // Text_lbl_Tip
            // 
            this.Text_lbl_Tip.Location = new Point(6, 83);
            this.Text_lbl_Tip.Name = "Text_lbl_Tip";
            this.Text_lbl_Tip.Size = new Size(500, 200);
            this.Text_lbl_Tip.TabIndex = 6;
            // 
            // Text_btn_InsertVar_QQ
            // 
            this.Text_btn_InsertVar_QQ.Location = new Point(116, 30);
            this.Text_btn_InsertVar_QQ.Name = "Text_btn_InsertVar_QQ";
            this.Text_btn_InsertVar_QQ.Size = new Size(45, 20);
            this.Text_btn_InsertVar_QQ.TabIndex = 4;
            this.Text_btn_InsertVar_QQ.Tag = "{Q}";
            this.Text_btn_InsertVar_QQ.Text = "QQ号";
            this.Text_btn_InsertVar_QQ.UseVisualStyleBackColor = true;
            this.Text_btn_InsertVar_QQ.Click += new EventHandler(this.Text_btn_InsertVar_Age_Click);
            // 
            // Text_btn_InsertVar_Group
            // 
            this.Text_btn_InsertVar_Group.Location = new Point(218, 30);
            this.Text_btn_InsertVar_Group.Name = "Text_btn_InsertVar_Group";
            this.Text_btn_InsertVar_Group.Size = new Size(45, 20);
            this.Text_btn_InsertVar_Group.TabIndex = 5;
            this.Text_btn_InsertVar_Group.Tag = "{G}";
            this.Text_btn_InsertVar_Group.Text = "群号";
            this.Text_btn_InsertVar_Group.UseVisualStyleBackColor = true;
            this.Text_btn_InsertVar_Group.Click += new EventHandler(this.Text_btn_InsertVar_Group_Click);
            // 
            // tbp_Excel
            // 
            this.tbp_Excel.Controls.Add(this.checkBox1);
            this.tbp_Excel.Controls.Add(this.Excel_lbl_Preview);
            this.tbp_Excel.Controls.Add(this.Excel_lbl_Include);
            this.tbp_Excel.Controls.Add(this.Excel_chk_Include_Auth);
            this.tbp_Excel.Controls.Add(this.Excel_chk_Include_Group);
            this.tbp_Excel.Controls.Add(this.Excel_chk_Include_Nick);
            this.tbp_Excel.Controls.Add(this.Excel_chk_Include_QQ);
            this.tbp_Excel.Controls.Add(this.Excel_chk_AddHeader);
            this.tbp_Excel.Controls.Add(this.Excel_dgv);
            this.tbp_Excel.Location = new Point(4, 29);
            this.tbp_Excel.Name = "tbp_Excel";
            this.tbp_Excel.Padding = new Padding(3);
            this.tbp_Excel.Size = new Size(512, 289);
            this.tbp_Excel.TabIndex = 1;
            this.tbp_Excel.Text = "Excel导出格式";
            this.tbp_Excel.UseVisualStyleBackColor = true;
            // 
            // checkBox1
            // 
            this.checkBox1.Checked = true;
            this.checkBox1.CheckState = CheckState.Checked;
            this.checkBox1.Location = new Point(238, 7);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new Size(48, 16);
            this.checkBox1.TabIndex = 10;
            this.checkBox1.Text = "群名";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // Excel_lbl_Preview
            // 
            this.Excel_lbl_Preview.AutoSize = true;
            this.Excel_lbl_Preview.Location = new Point(6, 32);
            this.Excel_lbl_Preview.Name = "Excel_lbl_Preview";
            this.Excel_lbl_Preview.Size = new Size(53, 12);
            this.Excel_lbl_Preview.TabIndex = 9;
            this.Excel_lbl_Preview.Text = "导出预览";
            // 
            // Excel_lbl_Include
            // 
            this.Excel_lbl_Include.Location = new Point(6, 6);
            this.Excel_lbl_Include.Name = "Excel_lbl_Include";
            this.Excel_lbl_Include.Size = new Size(65, 16);
            this.Excel_lbl_Include.TabIndex = 8;
            this.Excel_lbl_Include.Text = "包含数据列";
            this.Excel_lbl_Include.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // Excel_chk_Include_Auth
            // 
            this.Excel_chk_Include_Auth.Checked = true;
            this.Excel_chk_Include_Auth.CheckState = CheckState.Checked;
            this.Excel_chk_Include_Auth.Location = new Point(292, 6);
            this.Excel_chk_Include_Auth.Name = "Excel_chk_Include_Auth";
            this.Excel_chk_Include_Auth.Size = new Size(48, 16);
            this.Excel_chk_Include_Auth.TabIndex = 5;
            this.Excel_chk_Include_Auth.Text = "身份";
            this.Excel_chk_Include_Auth.UseVisualStyleBackColor = true;
            // 
            // Excel_chk_Include_Group
            // 
            this.Excel_chk_Include_Group.Checked = true;
            this.Excel_chk_Include_Group.CheckState = CheckState.Checked;
            this.Excel_chk_Include_Group.Location = new Point(185, 6);
            this.Excel_chk_Include_Group.Name = "Excel_chk_Include_Group";
            this.Excel_chk_Include_Group.Size = new Size(48, 16);
            this.Excel_chk_Include_Group.TabIndex = 4;
            this.Excel_chk_Include_Group.Text = "群号";
            this.Excel_chk_Include_Group.UseVisualStyleBackColor = true;
            // 
            // Excel_chk_Include_Nick
            // 
            this.Excel_chk_Include_Nick.Checked = true;
            this.Excel_chk_Include_Nick.CheckState = CheckState.Checked;
            this.Excel_chk_Include_Nick.Location = new Point(131, 6);
            this.Excel_chk_Include_Nick.Name = "Excel_chk_Include_Nick";
            this.Excel_chk_Include_Nick.Size = new Size(48, 16);
            this.Excel_chk_Include_Nick.TabIndex = 1;
            this.Excel_chk_Include_Nick.Text = "昵称";
            this.Excel_chk_Include_Nick.UseVisualStyleBackColor = true;
            // 
            // Excel_chk_Include_QQ
            // 
            this.Excel_chk_Include_QQ.Checked = true;
            this.Excel_chk_Include_QQ.CheckState = CheckState.Checked;
            this.Excel_chk_Include_QQ.Location = new Point(77, 6);
            this.Excel_chk_Include_QQ.Name = "Excel_chk_Include_QQ";
            this.Excel_chk_Include_QQ.Size = new Size(48, 16);
            this.Excel_chk_Include_QQ.TabIndex = 0;
            this.Excel_chk_Include_QQ.Text = "QQ号";
            this.Excel_chk_Include_QQ.UseVisualStyleBackColor = true;
            // 
            // Excel_chk_AddHeader
            // 
            this.Excel_chk_AddHeader.AutoSize = true;
            this.Excel_chk_AddHeader.Checked = true;
            this.Excel_chk_AddHeader.CheckState = CheckState.Checked;
            this.Excel_chk_AddHeader.Location = new Point(346, 7);
            this.Excel_chk_AddHeader.Name = "Excel_chk_AddHeader";
            this.Excel_chk_AddHeader.Size = new Size(72, 16);
            this.Excel_chk_AddHeader.TabIndex = 6;
            this.Excel_chk_AddHeader.Text = "添加表头";
            this.Excel_chk_AddHeader.UseVisualStyleBackColor = true;
            // 
            // Excel_dgv
            // 
            this.Excel_dgv.AllowUserToAddRows = false;
            this.Excel_dgv.AllowUserToDeleteRows = false;
            this.Excel_dgv.AllowUserToOrderColumns = true;
            this.Excel_dgv.AllowUserToResizeColumns = false;
            this.Excel_dgv.AllowUserToResizeRows = false;
            this.Excel_dgv.BackgroundColor = Color.White;
            this.Excel_dgv.ClipboardCopyMode = DataGridViewClipboardCopyMode.Disable;
            this.Excel_dgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.Excel_dgv.Columns.AddRange(new DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5,
            this.Column6});
            this.Excel_dgv.Location = new Point(6, 47);
            this.Excel_dgv.Name = "Excel_dgv";
            this.Excel_dgv.ReadOnly = true;
            this.Excel_dgv.RowHeadersWidth = 40;
            this.Excel_dgv.RowTemplate.Height = 18;
            this.Excel_dgv.Size = new Size(500, 239);
            this.Excel_dgv.StandardTab = true;
            this.Excel_dgv.TabIndex = 7;
            this.Excel_dgv.TabStop = false;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "A";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Resizable = DataGridViewTriState.False;
            this.Column1.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Column1.Width = 75;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "B";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Resizable = DataGridViewTriState.False;
            this.Column2.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Column2.Width = 75;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "C";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Resizable = DataGridViewTriState.False;
            this.Column3.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Column3.Width = 75;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "D";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.Resizable = DataGridViewTriState.False;
            this.Column4.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Column4.Width = 75;
            // 
            // Column5
            // 
            this.Column5.HeaderText = "E";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            this.Column5.Resizable = DataGridViewTriState.False;
            this.Column5.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Column5.Width = 75;
            // 
            // Column6
            // 
            this.Column6.HeaderText = "F";
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            this.Column6.Resizable = DataGridViewTriState.False;
            this.Column6.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Column6.Width = 75;
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.DialogResult = DialogResult.Cancel;
            this.btn_Cancel.Location = new Point(452, 340);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new Size(75, 25);
            this.btn_Cancel.TabIndex = 4;
            this.btn_Cancel.Text = "取消";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            // 
            // btn_OK
            // 
            this.btn_OK.Location = new Point(371, 340);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new Size(75, 25);
            this.btn_OK.TabIndex = 3;
            this.btn_OK.Text = "确定";
            this.btn_OK.UseVisualStyleBackColor = true;
            this.btn_OK.Click += new EventHandler(this.btn_OK_Click);
            // 
            // Text_btn_InsertVar_Info
            // 
            this.Text_btn_InsertVar_Info.Location = new Point(269, 30);
            this.Text_btn_InsertVar_Info.Name = "Text_btn_InsertVar_Info";
            this.Text_btn_InsertVar_Info.Size = new Size(50, 20);
            this.Text_btn_InsertVar_Info.TabIndex = 15;
            this.Text_btn_InsertVar_Info.Tag = "{I}";
            this.Text_btn_InsertVar_Info.Text = "群介绍";
            this.Text_btn_InsertVar_Info.UseVisualStyleBackColor = true;
            this.Text_btn_InsertVar_Info.Click += new EventHandler(this.Text_btn_InsertVar_Info_Click);
            // 
            // TOutputEdit_Coll
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(544, 377);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.tab_Main);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "TOutputEdit_Coll";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "TOutputEdit_Coll";
            this.tab_Main.ResumeLayout(false);
            this.tbp_Text.ResumeLayout(false);
            this.tbp_Text.PerformLayout();
            this.tbp_Excel.ResumeLayout(false);
            this.tbp_Excel.PerformLayout();
            ((ISupportInitialize)(this.Excel_dgv)).EndInit();
            this.ResumeLayout(false);
        }
        
    }
}
