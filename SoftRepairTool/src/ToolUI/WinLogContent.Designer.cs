namespace SoftRepairTool.ToolUI
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    using SoftRepairTool.BLL;
    using SoftRepairTool.Utils;
    using SoftRepairTool.Configs;

    partial class WinLogContent
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null and only the base
            // disposal does any work.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.rtbxWinLog = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // rtbxWinLog
            // 
            this.rtbxWinLog.Location = new System.Drawing.Point(31, 12);
            this.rtbxWinLog.Name = "rtbxWinLog";
            this.rtbxWinLog.Size = new System.Drawing.Size(954, 603);
            this.rtbxWinLog.TabIndex = 0;
            this.rtbxWinLog.Text = "";
            // 
            // WinLogContent
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1028, 645);
            this.Controls.Add(this.rtbxWinLog);
            this.Name = "WinLogContent";
            this.Text = "windows日志(请将我发给产品的客服)";
            this.Load += new System.EventHandler(this.WinLogContent_Load);
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Filled once by the constructor that takes the log text. Nothing else writes to it.
        /// </summary>
        private RichTextBox rtbxWinLog;
    }
}
