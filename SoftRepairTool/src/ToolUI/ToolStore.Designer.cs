namespace SoftRepairTool.ToolUI
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    using SoftRepairTool.BLL;
    using SoftRepairTool.Utils;
    using SoftRepairTool.Configs;


    partial class ToolStore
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
            // InitializeComponent never assigns components, so it stays null here and only the
            // base disposal runs.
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
            this.btnFailedToLoad = new System.Windows.Forms.Button();
            this.btnResetWinSock = new System.Windows.Forms.Button();
            this.btnUnableUpdate = new System.Windows.Forms.Button();
            this.btnGetWindowsAppError = new System.Windows.Forms.Button();
            this.btnUnableConnectToServer = new System.Windows.Forms.Button();
            this.btnCheckAdbConnect = new System.Windows.Forms.Button();
            this.tbxPort = new System.Windows.Forms.TextBox();
            this.btnIENetSetting = new System.Windows.Forms.Button();
            this.gbxNetSetting = new System.Windows.Forms.GroupBox();
            this.btnConnectTest = new System.Windows.Forms.Button();
            this.gbxPortSelect = new System.Windows.Forms.GroupBox();
            this.btnShowPCEnviroment = new System.Windows.Forms.Button();
            this.gbxRegister = new System.Windows.Forms.GroupBox();
            this.btnRegisterDLL = new System.Windows.Forms.Button();
            this.openFileDialog_RegisterDLLFile = new System.Windows.Forms.OpenFileDialog();
            this.btnDataGather = new System.Windows.Forms.Button();
            this.btnVerifyCodeError = new System.Windows.Forms.Button();
            this.gbx_Process = new System.Windows.Forms.GroupBox();
            this.tbxProcessName = new System.Windows.Forms.TextBox();
            this.btnEndAndDisableProcess = new System.Windows.Forms.Button();
            this.btnEndAdbProcessName = new System.Windows.Forms.Button();
            this.gbxNetSetting.SuspendLayout();
            this.gbxPortSelect.SuspendLayout();
            this.gbxRegister.SuspendLayout();
            this.gbx_Process.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnFailedToLoad
            // 
            this.btnFailedToLoad.Location = new System.Drawing.Point(31, 32);
            this.btnFailedToLoad.Name = "btnFailedToLoad";
            this.btnFailedToLoad.Size = new System.Drawing.Size(230, 23);
            this.btnFailedToLoad.TabIndex = 0;
            this.btnFailedToLoad.Text = "Failed to load control";
            this.btnFailedToLoad.UseVisualStyleBackColor = true;
            this.btnFailedToLoad.Click += new System.EventHandler(this.btnFailedToLoad_Click);
            // 
            // btnResetWinSock
            // 
            this.btnResetWinSock.Location = new System.Drawing.Point(293, 74);
            this.btnResetWinSock.Name = "btnResetWinSock";
            this.btnResetWinSock.Size = new System.Drawing.Size(204, 23);
            this.btnResetWinSock.TabIndex = 1;
            this.btnResetWinSock.Text = "有web代理而导致无法连接服务器的";
            this.btnResetWinSock.UseVisualStyleBackColor = true;
            this.btnResetWinSock.Click += new System.EventHandler(this.btnResetWinSock_Click);
            // 
            // btnUnableUpdate
            // 
            this.btnUnableUpdate.Location = new System.Drawing.Point(515, 74);
            this.btnUnableUpdate.Name = "btnUnableUpdate";
            this.btnUnableUpdate.Size = new System.Drawing.Size(93, 23);
            this.btnUnableUpdate.TabIndex = 2;
            this.btnUnableUpdate.Text = "刷新DNS";
            this.btnUnableUpdate.UseVisualStyleBackColor = true;
            this.btnUnableUpdate.Click += new System.EventHandler(this.btnUnableUpdate_Click);
            // 
            // btnGetWindowsAppError
            // 
            this.btnGetWindowsAppError.Location = new System.Drawing.Point(293, 32);
            this.btnGetWindowsAppError.Name = "btnGetWindowsAppError";
            this.btnGetWindowsAppError.Size = new System.Drawing.Size(204, 23);
            this.btnGetWindowsAppError.TabIndex = 3;
            this.btnGetWindowsAppError.Text = "显示windows上应用程序错误日志";
            this.btnGetWindowsAppError.UseVisualStyleBackColor = true;
            this.btnGetWindowsAppError.Click += new System.EventHandler(this.btnGetWindowsAppError_Click);
            // 
            // btnUnableConnectToServer
            // 
            this.btnUnableConnectToServer.Location = new System.Drawing.Point(31, 31);
            this.btnUnableConnectToServer.Name = "btnUnableConnectToServer";
            this.btnUnableConnectToServer.Size = new System.Drawing.Size(466, 23);
            this.btnUnableConnectToServer.TabIndex = 4;
            this.btnUnableConnectToServer.Text = "Fail_Client_RequestAPIException,获取版本信息失败,无法升级,无法登录";
            this.btnUnableConnectToServer.UseVisualStyleBackColor = true;
            this.btnUnableConnectToServer.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnCheckAdbConnect
            // 
            this.btnCheckAdbConnect.Location = new System.Drawing.Point(122, 34);
            this.btnCheckAdbConnect.Name = "btnCheckAdbConnect";
            this.btnCheckAdbConnect.Size = new System.Drawing.Size(139, 23);
            this.btnCheckAdbConnect.TabIndex = 5;
            this.btnCheckAdbConnect.Text = "检测占用该端口的进程";
            this.btnCheckAdbConnect.UseVisualStyleBackColor = true;
            this.btnCheckAdbConnect.Click += new System.EventHandler(this.btnCheckAdbConnect_Click);
            // 
            // tbxPort
            // 
            this.tbxPort.Location = new System.Drawing.Point(31, 34);
            this.tbxPort.Name = "tbxPort";
            this.tbxPort.Size = new System.Drawing.Size(85, 21);
            this.tbxPort.TabIndex = 6;
            // 
            // btnIENetSetting
            // 
            this.btnIENetSetting.Location = new System.Drawing.Point(31, 74);
            this.btnIENetSetting.Name = "btnIENetSetting";
            this.btnIENetSetting.Size = new System.Drawing.Size(230, 23);
            this.btnIENetSetting.TabIndex = 7;
            this.btnIENetSetting.Text = "无法登录,重置IE浏览器连接代理";
            this.btnIENetSetting.UseVisualStyleBackColor = true;
            this.btnIENetSetting.Click += new System.EventHandler(this.btnIENetSetting_Click);
            // 
            // gbxNetSetting
            // 
            this.gbxNetSetting.Controls.Add(this.btnDataGather);
            this.gbxNetSetting.Controls.Add(this.btnConnectTest);
            this.gbxNetSetting.Controls.Add(this.btnUnableConnectToServer);
            this.gbxNetSetting.Controls.Add(this.btnIENetSetting);
            this.gbxNetSetting.Controls.Add(this.btnUnableUpdate);
            this.gbxNetSetting.Controls.Add(this.btnResetWinSock);
            this.gbxNetSetting.Location = new System.Drawing.Point(48, 22);
            this.gbxNetSetting.Name = "gbxNetSetting";
            this.gbxNetSetting.Size = new System.Drawing.Size(823, 120);
            this.gbxNetSetting.TabIndex = 8;
            this.gbxNetSetting.TabStop = false;
            this.gbxNetSetting.Text = "网络问题";
            // 
            // btnConnectTest
            // 
            this.btnConnectTest.Location = new System.Drawing.Point(637, 73);
            this.btnConnectTest.Name = "btnConnectTest";
            this.btnConnectTest.Size = new System.Drawing.Size(75, 23);
            this.btnConnectTest.TabIndex = 8;
            this.btnConnectTest.Text = "测试一下";
            this.btnConnectTest.UseVisualStyleBackColor = true;
            this.btnConnectTest.Click += new System.EventHandler(this.btnConnectTest_Click);
            // 
            // gbxPortSelect
            // 
            this.gbxPortSelect.Controls.Add(this.btnShowPCEnviroment);
            this.gbxPortSelect.Controls.Add(this.btnGetWindowsAppError);
            this.gbxPortSelect.Controls.Add(this.tbxPort);
            this.gbxPortSelect.Controls.Add(this.btnCheckAdbConnect);
            this.gbxPortSelect.Location = new System.Drawing.Point(48, 349);
            this.gbxPortSelect.Name = "gbxPortSelect";
            this.gbxPortSelect.Size = new System.Drawing.Size(823, 89);
            this.gbxPortSelect.TabIndex = 10;
            this.gbxPortSelect.TabStop = false;
            this.gbxPortSelect.Text = "诊断工具";
            // 
            // btnShowPCEnviroment
            // 
            this.btnShowPCEnviroment.Location = new System.Drawing.Point(515, 32);
            this.btnShowPCEnviroment.Name = "btnShowPCEnviroment";
            this.btnShowPCEnviroment.Size = new System.Drawing.Size(103, 23);
            this.btnShowPCEnviroment.TabIndex = 7;
            this.btnShowPCEnviroment.Text = "当前电脑环境";
            this.btnShowPCEnviroment.UseVisualStyleBackColor = true;
            this.btnShowPCEnviroment.Click += new System.EventHandler(this.btnShowPCEnviroment_Click);
            // 
            // gbxRegister
            // 
            this.gbxRegister.Controls.Add(this.btnVerifyCodeError);
            this.gbxRegister.Controls.Add(this.btnRegisterDLL);
            this.gbxRegister.Controls.Add(this.btnFailedToLoad);
            this.gbxRegister.Location = new System.Drawing.Point(48, 158);
            this.gbxRegister.Name = "gbxRegister";
            this.gbxRegister.Size = new System.Drawing.Size(823, 91);
            this.gbxRegister.TabIndex = 12;
            this.gbxRegister.TabStop = false;
            this.gbxRegister.Text = "控件/组件问题";
            // 
            // btnRegisterDLL
            // 
            this.btnRegisterDLL.Location = new System.Drawing.Point(293, 32);
            this.btnRegisterDLL.Name = "btnRegisterDLL";
            this.btnRegisterDLL.Size = new System.Drawing.Size(204, 23);
            this.btnRegisterDLL.TabIndex = 7;
            this.btnRegisterDLL.Text = "注册选中的组件";
            this.btnRegisterDLL.UseVisualStyleBackColor = true;
            this.btnRegisterDLL.Click += new System.EventHandler(this.btnRegisterDLL_Click);
            // 
            // openFileDialog_RegisterDLLFile
            // 
            this.openFileDialog_RegisterDLLFile.FileName = "需要注册的控件或组件";
            this.openFileDialog_RegisterDLLFile.Filter = "控件或组件|*.dll;*.ocx;";
            // 
            // btnDataGather
            // 
            this.btnDataGather.Location = new System.Drawing.Point(515, 31);
            this.btnDataGather.Name = "btnDataGather";
            this.btnDataGather.Size = new System.Drawing.Size(197, 23);
            this.btnDataGather.TabIndex = 9;
            this.btnDataGather.Text = "大数据软件无法登录";
            this.btnDataGather.UseVisualStyleBackColor = true;
            this.btnDataGather.Click += new System.EventHandler(this.btnDataGather_Click);
            // 
            // btnVerifyCodeError
            // 
            this.btnVerifyCodeError.Location = new System.Drawing.Point(515, 32);
            this.btnVerifyCodeError.Name = "btnVerifyCodeError";
            this.btnVerifyCodeError.Size = new System.Drawing.Size(197, 23);
            this.btnVerifyCodeError.TabIndex = 0;
            this.btnVerifyCodeError.Text = "打码导致软件崩溃";
            this.btnVerifyCodeError.UseVisualStyleBackColor = true;
            this.btnVerifyCodeError.Click += new System.EventHandler(this.btnVerifyCodeError_Click);
            // 
            // gbx_Process
            // 
            this.gbx_Process.Controls.Add(this.btnEndAdbProcessName);
            this.gbx_Process.Controls.Add(this.btnEndAndDisableProcess);
            this.gbx_Process.Controls.Add(this.tbxProcessName);
            this.gbx_Process.Location = new System.Drawing.Point(48, 266);
            this.gbx_Process.Name = "gbx_Process";
            this.gbx_Process.Size = new System.Drawing.Size(823, 67);
            this.gbx_Process.TabIndex = 13;
            this.gbx_Process.TabStop = false;
            this.gbx_Process.Text = "进程冲突";
            // 
            // tbxProcessName
            // 
            this.tbxProcessName.Location = new System.Drawing.Point(31, 20);
            this.tbxProcessName.Name = "tbxProcessName";
            this.tbxProcessName.Size = new System.Drawing.Size(85, 21);
            this.tbxProcessName.TabIndex = 0;
            // 
            // btnEndAndDisableProcess
            // 
            this.btnEndAndDisableProcess.Location = new System.Drawing.Point(122, 20);
            this.btnEndAndDisableProcess.Name = "btnEndAndDisableProcess";
            this.btnEndAndDisableProcess.Size = new System.Drawing.Size(139, 23);
            this.btnEndAndDisableProcess.TabIndex = 1;
            this.btnEndAndDisableProcess.Text = "结束并禁止启动该进程";
            this.btnEndAndDisableProcess.UseVisualStyleBackColor = true;
            this.btnEndAndDisableProcess.Click += new System.EventHandler(this.btnEndAndDisableProcess_Click);
            // 
            // btnEndAdbProcessName
            // 
            this.btnEndAdbProcessName.Location = new System.Drawing.Point(293, 19);
            this.btnEndAdbProcessName.Name = "btnEndAdbProcessName";
            this.btnEndAdbProcessName.Size = new System.Drawing.Size(204, 23);
            this.btnEndAdbProcessName.TabIndex = 2;
            this.btnEndAdbProcessName.Text = "结束手机识别冲突的进程";
            this.btnEndAdbProcessName.UseVisualStyleBackColor = true;
            this.btnEndAdbProcessName.Click += new System.EventHandler(this.btnEndAdbProcessName_Click);
            // 
            // ToolStore
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(961, 460);
            this.Controls.Add(this.gbx_Process);
            this.Controls.Add(this.gbxRegister);
            this.Controls.Add(this.gbxPortSelect);
            this.Controls.Add(this.gbxNetSetting);
            this.Name = "ToolStore";
            this.Text = "客服售后工具-工具库(v1.5.8)";
            this.gbxNetSetting.ResumeLayout(false);
            this.gbxPortSelect.ResumeLayout(false);
            this.gbxPortSelect.PerformLayout();
            this.gbxRegister.ResumeLayout(false);
            this.gbx_Process.ResumeLayout(false);
            this.gbx_Process.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Button btnFailedToLoad;
        private Button btnResetWinSock;
        private Button btnUnableUpdate;
        private Button btnGetWindowsAppError;
        /// <summary>
        /// Its Click is wired to button1_Click rather than to a handler named after the button.
        /// </summary>
        private Button btnUnableConnectToServer;
        private Button btnCheckAdbConnect;
        private TextBox tbxPort;
        private Button btnIENetSetting;
        private GroupBox gbxNetSetting;
        private GroupBox gbxPortSelect;
        private Button btnConnectTest;
        private GroupBox gbxRegister;
        private Button btnRegisterDLL;
        /// <summary>
        /// ToolStore treats this initial FileName as "nothing chosen", so changing the text here
        /// means changing that check too.
        /// </summary>
        private OpenFileDialog openFileDialog_RegisterDLLFile;
        private Button btnShowPCEnviroment;
        private Button btnDataGather;
        private Button btnVerifyCodeError;
        private GroupBox gbx_Process;
        private Button btnEndAndDisableProcess;
        private TextBox tbxProcessName;
        private Button btnEndAdbProcessName;
    }
}
