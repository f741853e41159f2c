namespace Beldevel.Lanteno.WifiConfig
{
    partial class WifiConfigForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WifiConfigForm));
            this.lblUnitSetting = new System.Windows.Forms.Label();
            this.pnlLanguage = new System.Windows.Forms.Panel();
            this.rdbEnglish = new System.Windows.Forms.RadioButton();
            this.rdbCN = new System.Windows.Forms.RadioButton();
            this.lblToolName = new System.Windows.Forms.Label();
            this.cmbParity = new System.Windows.Forms.ComboBox();
            this.cmbBaudRate = new System.Windows.Forms.ComboBox();
            this.cmbComNo = new System.Windows.Forms.ComboBox();
            this.lblParity = new System.Windows.Forms.Label();
            this.lblBaudRate = new System.Windows.Forms.Label();
            this.lblComNO = new System.Windows.Forms.Label();
            this.numModuleAddress = new System.Windows.Forms.NumericUpDown();
            this.rmkBaudRate = new System.Windows.Forms.Label();
            this.rmkParity = new System.Windows.Forms.Label();
            this.rmkRFRate = new System.Windows.Forms.Label();
            this.ddlBaudRate = new System.Windows.Forms.ComboBox();
            this.rmkModuleAddress = new System.Windows.Forms.Label();
            this.ddlParity = new System.Windows.Forms.ComboBox();
            this.rmkChannel = new System.Windows.Forms.Label();
            this.mblBaudRate = new System.Windows.Forms.Label();
            this.rmkRFPower = new System.Windows.Forms.Label();
            this.ddlRFRate = new System.Windows.Forms.ComboBox();
            this.rmkSleepTime = new System.Windows.Forms.Label();
            this.ddlChannel = new System.Windows.Forms.ComboBox();
            this.ddlRFPower = new System.Windows.Forms.ComboBox();
            this.ddlSleepTime = new System.Windows.Forms.ComboBox();
            this.mblTransmitSetting = new System.Windows.Forms.Label();
            this.mblSleepTime = new System.Windows.Forms.Label();
            this.mblRFPower = new System.Windows.Forms.Label();
            this.mblParity = new System.Windows.Forms.Label();
            this.mblChannel = new System.Windows.Forms.Label();
            this.mblRFRate = new System.Windows.Forms.Label();
            this.mblModuleAddress = new System.Windows.Forms.Label();
            this.ddlTransmitSetting = new System.Windows.Forms.ComboBox();
            this.lblSoftInfo = new System.Windows.Forms.Label();
            this.lblHardInfo = new System.Windows.Forms.Label();
            this.msgSysInfo = new System.Windows.Forms.Label();
            this.logSystem = new System.Windows.Forms.RichTextBox();
            this.logModule = new System.Windows.Forms.RichTextBox();
            this.msgModuleInfo = new System.Windows.Forms.Label();
            this.btnSetParam = new Beldevel.Lanteno.WifiConfig.Controls.ButtonPannel();
            this.btnResetAll = new Beldevel.Lanteno.WifiConfig.Controls.ButtonPannel();
            this.btnReboot = new Beldevel.Lanteno.WifiConfig.Controls.ButtonPannel();
            this.btnGetParam = new Beldevel.Lanteno.WifiConfig.Controls.ButtonPannel();
            this.btnOpenCOM = new Beldevel.Lanteno.WifiConfig.Controls.ButtonPannel();
            this.lblParameter = new System.Windows.Forms.Label();
            this.pnlLanguage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numModuleAddress)).BeginInit();
            this.SuspendLayout();
            // 
            // lblUnitSetting
            // 
            resources.ApplyResources(this.lblUnitSetting, "lblUnitSetting");
            this.lblUnitSetting.BackColor = System.Drawing.Color.Transparent;
            this.lblUnitSetting.ForeColor = System.Drawing.Color.White;
            this.lblUnitSetting.Name = "lblUnitSetting";
            // 
            // pnlLanguage
            // 
            this.pnlLanguage.BackColor = System.Drawing.Color.Transparent;
            this.pnlLanguage.Controls.Add(this.rdbEnglish);
            this.pnlLanguage.Controls.Add(this.rdbCN);
            resources.ApplyResources(this.pnlLanguage, "pnlLanguage");
            this.pnlLanguage.Name = "pnlLanguage";
            // 
            // rdbEnglish
            // 
            resources.ApplyResources(this.rdbEnglish, "rdbEnglish");
            this.rdbEnglish.BackColor = System.Drawing.Color.Transparent;
            this.rdbEnglish.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.rdbEnglish.Name = "rdbEnglish";
            this.rdbEnglish.UseVisualStyleBackColor = false;
            // 
            // rdbCN
            // 
            resources.ApplyResources(this.rdbCN, "rdbCN");
            this.rdbCN.BackColor = System.Drawing.Color.Transparent;
            this.rdbCN.Checked = true;
            this.rdbCN.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.rdbCN.Name = "rdbCN";
            this.rdbCN.TabStop = true;
            this.rdbCN.UseVisualStyleBackColor = false;
            this.rdbCN.CheckedChanged += new System.EventHandler(this.rdbCN_CheckedChanged);
            // 
            // lblToolName
            // 
            resources.ApplyResources(this.lblToolName, "lblToolName");
            this.lblToolName.BackColor = System.Drawing.Color.Transparent;
            this.lblToolName.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblToolName.Name = "lblToolName";
            // 
            // cmbParity
            // 
            this.cmbParity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbParity, "cmbParity");
            this.cmbParity.ForeColor = System.Drawing.Color.FromArgb(138, 142, 155);
            this.cmbParity.FormattingEnabled = true;
            this.cmbParity.Items.AddRange(new object[] {
            resources.GetString("cmbParity.Items"),
            resources.GetString("cmbParity.Items1"),
            resources.GetString("cmbParity.Items2")});
            this.cmbParity.Name = "cmbParity";
            // 
            // cmbBaudRate
            // 
            this.cmbBaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbBaudRate, "cmbBaudRate");
            this.cmbBaudRate.ForeColor = System.Drawing.Color.FromArgb(138, 142, 155);
            this.cmbBaudRate.FormattingEnabled = true;
            this.cmbBaudRate.Name = "cmbBaudRate";
            // 
            // cmbComNo
            // 
            this.cmbComNo.BackColor = System.Drawing.Color.White;
            this.cmbComNo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbComNo, "cmbComNo");
            this.cmbComNo.ForeColor = System.Drawing.Color.FromArgb(138, 142, 155);
            this.cmbComNo.FormattingEnabled = true;
            this.cmbComNo.Name = "cmbComNo";
            // 
            // lblParity
            // 
            this.lblParity.BackColor = System.Drawing.Color.Transparent;
            this.lblParity.ForeColor = System.Drawing.Color.FromArgb(138, 142, 155);
            resources.ApplyResources(this.lblParity, "lblParity");
            this.lblParity.Name = "lblParity";
            // 
            // lblBaudRate
            // 
            this.lblBaudRate.BackColor = System.Drawing.Color.Transparent;
            this.lblBaudRate.ForeColor = System.Drawing.Color.FromArgb(138, 142, 155);
            resources.ApplyResources(this.lblBaudRate, "lblBaudRate");
            this.lblBaudRate.Name = "lblBaudRate";
            // 
            // lblComNO
            // 
            this.lblComNO.BackColor = System.Drawing.Color.Transparent;
            this.lblComNO.ForeColor = System.Drawing.Color.FromArgb(138, 142, 155);
            resources.ApplyResources(this.lblComNO, "lblComNO");
            this.lblComNO.Name = "lblComNO";
            // 
            // numModuleAddress
            // 
            resources.ApplyResources(this.numModuleAddress, "numModuleAddress");
            this.numModuleAddress.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numModuleAddress.Name = "numModuleAddress";
            // 
            // rmkBaudRate
            // 
            this.rmkBaudRate.BackColor = System.Drawing.Color.Transparent;
            this.rmkBaudRate.ForeColor = System.Drawing.Color.FromArgb(138, 142, 155);
            resources.ApplyResources(this.rmkBaudRate, "rmkBaudRate");
            this.rmkBaudRate.Name = "rmkBaudRate";
            // 
            // rmkParity
            // 
            this.rmkParity.BackColor = System.Drawing.Color.Transparent;
            this.rmkParity.ForeColor = System.Drawing.Color.FromArgb(138, 142, 155);
            resources.ApplyResources(this.rmkParity, "rmkParity");
            this.rmkParity.Name = "rmkParity";
            // 
            // rmkRFRate
            // 
            this.rmkRFRate.BackColor = System.Drawing.Color.Transparent;
            this.rmkRFRate.ForeColor = System.Drawing.Color.FromArgb(138, 142, 155);
            resources.ApplyResources(this.rmkRFRate, "rmkRFRate");
            this.rmkRFRate.Name = "rmkRFRate";
            // 
            // ddlBaudRate
            // 
            this.ddlBaudRate.DisplayMember = "Text";
            this.ddlBaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.ddlBaudRate, "ddlBaudRate");
            this.ddlBaudRate.Name = "ddlBaudRate";
            this.ddlBaudRate.ValueMember = "Value";
            // 
            // rmkModuleAddress
            // 
            this.rmkModuleAddress.BackColor = System.Drawing.Color.Transparent;
            this.rmkModuleAddress.ForeColor = System.Drawing.Color.FromArgb(138, 142, 155);
            resources.ApplyResources(this.rmkModuleAddress, "rmkModuleAddress");
            this.rmkModuleAddress.Name = "rmkModuleAddress";
            // 
            // ddlParity
            // 
            this.ddlParity.DisplayMember = "Text";
            this.ddlParity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.ddlParity, "ddlParity");
            this.ddlParity.Name = "ddlParity";
            this.ddlParity.ValueMember = "Value";
            // 
            // rmkChannel
            // 
            this.rmkChannel.BackColor = System.Drawing.Color.Transparent;
            this.rmkChannel.ForeColor = System.Drawing.Color.FromArgb(138, 142, 155);
            resources.ApplyResources(this.rmkChannel, "rmkChannel");
            this.rmkChannel.Name = "rmkChannel";
            // 
            // mblBaudRate
            // 
            this.mblBaudRate.BackColor = System.Drawing.Color.Transparent;
            this.mblBaudRate.ForeColor = System.Drawing.Color.FromArgb(138, 142, 155);
            resources.ApplyResources(this.mblBaudRate, "mblBaudRate");
            this.mblBaudRate.Name = "mblBaudRate";
            // 
            // rmkRFPower
            // 
            this.rmkRFPower.BackColor = System.Drawing.Color.Transparent;
            this.rmkRFPower.ForeColor = System.Drawing.Color.FromArgb(138, 142, 155);
            resources.ApplyResources(this.rmkRFPower, "rmkRFPower");
            this.rmkRFPower.Name = "rmkRFPower";
            // 
            // ddlRFRate
            // 
            this.ddlRFRate.DisplayMember = "Text";
            this.ddlRFRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.ddlRFRate, "ddlRFRate");
            this.ddlRFRate.Name = "ddlRFRate";
            this.ddlRFRate.ValueMember = "Value";
            // 
            // rmkSleepTime
            // 
            this.rmkSleepTime.BackColor = System.Drawing.Color.Transparent;
            this.rmkSleepTime.ForeColor = System.Drawing.Color.FromArgb(138, 142, 155);
            resources.ApplyResources(this.rmkSleepTime, "rmkSleepTime");
            this.rmkSleepTime.Name = "rmkSleepTime";
            // 
            // ddlChannel
            // 
            this.ddlChannel.DisplayMember = "Text";
            this.ddlChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.ddlChannel, "ddlChannel");
            this.ddlChannel.Name = "ddlChannel";
            this.ddlChannel.ValueMember = "Value";
            // 
            // ddlRFPower
            // 
            this.ddlRFPower.DisplayMember = "Text";
            this.ddlRFPower.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.ddlRFPower, "ddlRFPower");
            this.ddlRFPower.Name = "ddlRFPower";
            this.ddlRFPower.ValueMember = "Value";
            // 
            // ddlSleepTime
            // 
            this.ddlSleepTime.DisplayMember = "Text";
            this.ddlSleepTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.ddlSleepTime, "ddlSleepTime");
            this.ddlSleepTime.Name = "ddlSleepTime";
            this.ddlSleepTime.ValueMember = "Value";
            // 
            // mblTransmitSetting
            // 
            this.mblTransmitSetting.BackColor = System.Drawing.Color.Transparent;
            this.mblTransmitSetting.ForeColor = System.Drawing.Color.FromArgb(138, 142, 155);
            resources.ApplyResources(this.mblTransmitSetting, "mblTransmitSetting");
            this.mblTransmitSetting.Name = "mblTransmitSetting";
            // 
            // mblSleepTime
            // 
            this.mblSleepTime.BackColor = System.Drawing.Color.Transparent;
            this.mblSleepTime.ForeColor = System.Drawing.Color.FromArgb(138, 142, 155);
            resources.ApplyResources(this.mblSleepTime, "mblSleepTime");
            this.mblSleepTime.Name = "mblSleepTime";
            // 
            // mblRFPower
            // 
            this.mblRFPower.BackColor = System.Drawing.Color.Transparent;
            this.mblRFPower.ForeColor = System.Drawing.Color.FromArgb(138, 142, 155);
            resources.ApplyResources(this.mblRFPower, "mblRFPower");
            this.mblRFPower.Name = "mblRFPower";
            // 
            // mblParity
            // 
            this.mblParity.BackColor = System.Drawing.Color.Transparent;
            this.mblParity.ForeColor = System.Drawing.Color.FromArgb(138, 142, 155);
            resources.ApplyResources(this.mblParity, "mblParity");
            this.mblParity.Name = "mblParity";
            // 
            // mblChannel
            // 
            this.mblChannel.BackColor = System.Drawing.Color.Transparent;
            this.mblChannel.ForeColor = System.Drawing.Color.FromArgb(138, 142, 155);
            resources.ApplyResources(this.mblChannel, "mblChannel");
            this.mblChannel.Name = "mblChannel";
            // 
            // mblRFRate
            // 
            this.mblRFRate.BackColor = System.Drawing.Color.Transparent;
            this.mblRFRate.ForeColor = System.Drawing.Color.FromArgb(138, 142, 155);
            resources.ApplyResources(this.mblRFRate, "mblRFRate");
            this.mblRFRate.Name = "mblRFRate";
            // 
            // mblModuleAddress
            // 
            this.mblModuleAddress.BackColor = System.Drawing.Color.Transparent;
            this.mblModuleAddress.ForeColor = System.Drawing.Color.FromArgb(138, 142, 155);
            resources.ApplyResources(this.mblModuleAddress, "mblModuleAddress");
            this.mblModuleAddress.Name = "mblModuleAddress";
            // 
            // ddlTransmitSetting
            // 
            this.ddlTransmitSetting.DisplayMember = "Text";
            this.ddlTransmitSetting.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.ddlTransmitSetting, "ddlTransmitSetting");
            this.ddlTransmitSetting.Name = "ddlTransmitSetting";
            this.ddlTransmitSetting.ValueMember = "Value";
            // 
            // lblSoftInfo
            // 
            resources.ApplyResources(this.lblSoftInfo, "lblSoftInfo");
            this.lblSoftInfo.BackColor = System.Drawing.Color.Transparent;
            this.lblSoftInfo.ForeColor = System.Drawing.Color.FromArgb(115, 186, 227);
            this.lblSoftInfo.Name = "lblSoftInfo";
            // 
            // lblHardInfo
            // 
            resources.ApplyResources(this.lblHardInfo, "lblHardInfo");
            this.lblHardInfo.BackColor = System.Drawing.Color.Transparent;
            this.lblHardInfo.ForeColor = System.Drawing.Color.FromArgb(115, 186, 227);
            this.lblHardInfo.Name = "lblHardInfo";
            // 
            // msgSysInfo
            // 
            resources.ApplyResources(this.msgSysInfo, "msgSysInfo");
            this.msgSysInfo.BackColor = System.Drawing.Color.Transparent;
            this.msgSysInfo.ForeColor = System.Drawing.Color.FromArgb(0, 228, 255);
            this.msgSysInfo.Name = "msgSysInfo";
            // 
            // logSystem
            // 
            this.logSystem.BackColor = System.Drawing.Color.FromArgb(15, 38, 79);
            this.logSystem.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.logSystem.DetectUrls = false;
            this.logSystem.ForeColor = System.Drawing.Color.FromArgb(115, 186, 227);
            resources.ApplyResources(this.logSystem, "logSystem");
            this.logSystem.Name = "logSystem";
            this.logSystem.ReadOnly = true;
            // 
            // logModule
            // 
            this.logModule.BackColor = System.Drawing.Color.FromArgb(15, 38, 79);
            this.logModule.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.logModule.DetectUrls = false;
            this.logModule.ForeColor = System.Drawing.Color.FromArgb(115, 186, 227);
            resources.ApplyResources(this.logModule, "logModule");
            this.logModule.Name = "logModule";
            this.logModule.ReadOnly = true;
            // 
            // msgModuleInfo
            // 
            resources.ApplyResources(this.msgModuleInfo, "msgModuleInfo");
            this.msgModuleInfo.BackColor = System.Drawing.Color.Transparent;
            this.msgModuleInfo.ForeColor = System.Drawing.Color.FromArgb(0, 228, 255);
            this.msgModuleInfo.Name = "msgModuleInfo";
            // 
            // btnSetParam
            // 
            this.btnSetParam.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnSetParam, "btnSetParam");
            this.btnSetParam.Name = "btnSetParam";
            this.btnSetParam.OpenClick += new System.EventHandler(this.btnSetParam_Click);
            // 
            // btnResetAll
            // 
            this.btnResetAll.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnResetAll, "btnResetAll");
            this.btnResetAll.Name = "btnResetAll";
            this.btnResetAll.OpenClick += new System.EventHandler(this.btnResetAll_Click);
            // 
            // btnReboot
            // 
            this.btnReboot.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnReboot, "btnReboot");
            this.btnReboot.Name = "btnReboot";
            this.btnReboot.OpenClick += new System.EventHandler(this.btnReboot_Click);
            // 
            // btnGetParam
            // 
            this.btnGetParam.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnGetParam, "btnGetParam");
            this.btnGetParam.Name = "btnGetParam";
            this.btnGetParam.OpenClick += new System.EventHandler(this.btnGetParam_Click);
            // 
            // btnOpenCOM
            // 
            this.btnOpenCOM.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnOpenCOM, "btnOpenCOM");
            this.btnOpenCOM.Name = "btnOpenCOM";
            this.btnOpenCOM.OpenClick += new System.EventHandler(this.btnOpenCOM_Click);
            // 
            // lblParameter
            // 
            resources.ApplyResources(this.lblParameter, "lblParameter");
            this.lblParameter.BackColor = System.Drawing.Color.Transparent;
            this.lblParameter.ForeColor = System.Drawing.Color.FromArgb(115, 186, 227);
            this.lblParameter.Name = "lblParameter";
            // 
            // WifiConfigForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = Beldevel.Lanteno.WifiConfig.Properties.Resources.formbg;
            this.Controls.Add(this.lblParameter);
            this.Controls.Add(this.logModule);
            this.Controls.Add(this.logSystem);
            this.Controls.Add(this.msgModuleInfo);
            this.Controls.Add(this.msgSysInfo);
            this.Controls.Add(this.numModuleAddress);
            this.Controls.Add(this.rmkBaudRate);
            this.Controls.Add(this.rmkParity);
            this.Controls.Add(this.rmkRFRate);
            this.Controls.Add(this.ddlBaudRate);
            this.Controls.Add(this.rmkModuleAddress);
            this.Controls.Add(this.ddlParity);
            this.Controls.Add(this.rmkChannel);
            this.Controls.Add(this.mblBaudRate);
            this.Controls.Add(this.rmkRFPower);
            this.Controls.Add(this.ddlRFRate);
            this.Controls.Add(this.rmkSleepTime);
            this.Controls.Add(this.ddlChannel);
            this.Controls.Add(this.ddlRFPower);
            this.Controls.Add(this.ddlSleepTime);
            this.Controls.Add(this.mblTransmitSetting);
            this.Controls.Add(this.mblSleepTime);
            this.Controls.Add(this.mblRFPower);
            this.Controls.Add(this.mblParity);
            this.Controls.Add(this.mblChannel);
            this.Controls.Add(this.mblRFRate);
            this.Controls.Add(this.mblModuleAddress);
            this.Controls.Add(this.ddlTransmitSetting);
            this.Controls.Add(this.lblSoftInfo);
            this.Controls.Add(this.lblHardInfo);
            this.Controls.Add(this.btnSetParam);
            this.Controls.Add(this.btnResetAll);
            this.Controls.Add(this.btnReboot);
            this.Controls.Add(this.btnGetParam);
            this.Controls.Add(this.btnOpenCOM);
            this.Controls.Add(this.cmbParity);
            this.Controls.Add(this.cmbBaudRate);
            this.Controls.Add(this.cmbComNo);
            this.Controls.Add(this.lblParity);
            this.Controls.Add(this.lblBaudRate);
            this.Controls.Add(this.lblComNO);
            this.Controls.Add(this.lblUnitSetting);
            this.Controls.Add(this.pnlLanguage);
            this.Controls.Add(this.lblToolName);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "WifiConfigForm";
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.pnlLanguage.ResumeLayout(false);
            this.pnlLanguage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numModuleAddress)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lblUnitSetting;
        private System.Windows.Forms.Panel pnlLanguage;
        private System.Windows.Forms.RadioButton rdbEnglish;
        private System.Windows.Forms.RadioButton rdbCN;
        private System.Windows.Forms.Label lblToolName;
        private Beldevel.Lanteno.WifiConfig.Controls.ButtonPannel btnOpenCOM;
        private System.Windows.Forms.ComboBox cmbParity;
        private System.Windows.Forms.ComboBox cmbBaudRate;
        private System.Windows.Forms.ComboBox cmbComNo;
        private System.Windows.Forms.Label lblParity;
        private System.Windows.Forms.Label lblBaudRate;
        private System.Windows.Forms.Label lblComNO;
        private Beldevel.Lanteno.WifiConfig.Controls.ButtonPannel btnSetParam;
        private Beldevel.Lanteno.WifiConfig.Controls.ButtonPannel btnResetAll;
        private Beldevel.Lanteno.WifiConfig.Controls.ButtonPannel btnReboot;
        private Beldevel.Lanteno.WifiConfig.Controls.ButtonPannel btnGetParam;
        private System.Windows.Forms.NumericUpDown numModuleAddress;
        private System.Windows.Forms.Label rmkBaudRate;
        private System.Windows.Forms.Label rmkParity;
        private System.Windows.Forms.Label rmkRFRate;
        private System.Windows.Forms.ComboBox ddlBaudRate;
        private System.Windows.Forms.Label rmkModuleAddress;
        private System.Windows.Forms.ComboBox ddlParity;
        private System.Windows.Forms.Label rmkChannel;
        private System.Windows.Forms.Label mblBaudRate;
        private System.Windows.Forms.Label rmkRFPower;
        private System.Windows.Forms.ComboBox ddlRFRate;
        private System.Windows.Forms.Label rmkSleepTime;
        private System.Windows.Forms.ComboBox ddlChannel;
        private System.Windows.Forms.ComboBox ddlRFPower;
        private System.Windows.Forms.ComboBox ddlSleepTime;
        private System.Windows.Forms.Label mblTransmitSetting;
        private System.Windows.Forms.Label mblSleepTime;
        private System.Windows.Forms.Label mblRFPower;
        private System.Windows.Forms.Label mblParity;
        private System.Windows.Forms.Label mblChannel;
        private System.Windows.Forms.Label mblRFRate;
        private System.Windows.Forms.Label mblModuleAddress;
        private System.Windows.Forms.ComboBox ddlTransmitSetting;
        private System.Windows.Forms.Label lblSoftInfo;
        private System.Windows.Forms.Label lblHardInfo;
        private System.Windows.Forms.Label msgSysInfo;
        private System.Windows.Forms.RichTextBox logSystem;
        private System.Windows.Forms.RichTextBox logModule;
        private System.Windows.Forms.Label msgModuleInfo;
        private System.Windows.Forms.Label lblParameter;
    }
}
