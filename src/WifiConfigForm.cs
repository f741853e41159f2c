/*
 * Configures a module over a serial port through one form. The constructor binds the parameter
 * drop-downs to WifiToolConst lists and registers controls with LanguageUtils. Load creates the
 * BeldevelSerialPort, fixes the layout and fills the port settings. Opening a port reads a
 * hardware line, a software line and a six-byte parameter block that DeviceInfo decodes into the
 * controls; setting parameters reverses this, from the controls through currentDevice to six bytes
 * written out. Status text goes through MsgDisplayProcess, which marshals onto the UI thread, and
 * refreshPanelStatus re-syncs enabled states and colours with serialPort.IsOpening after each
 * open, close or port rescan.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Beldevel.Lanteno.WifiConfig.Controls;
using System.IO.Ports;
using Beldevel.Lanteno.WifiConfig.Data;
namespace Beldevel.Lanteno.WifiConfig
{
    public partial class WifiConfigForm : Form
    {

        /// <summary>
        /// Created in FormMain_Load, not the constructor, so the event handlers, refreshPanelStatus
        /// and FormMain_FormClosing depend on Load having run first; before that the field is null.
        /// </summary>
        protected BeldevelSerialPort serialPort;
        /// <summary>
        /// Compared with m.Msg in WndProc; only for this message is WParam read and checked against
        /// the two event codes below.
        /// </summary>
        public const int WM_DEVICECHANGE = 537;
        public const int DBT_DEVICEARRIVAL = 32768; // Device attached 
        public const int DBT_DEVICEREMOVECOMPLETE = 32772; // Device detached 
        /// <summary>
        /// Holds the last decoded parameter block: btnGetParam_Click overwrites it from six
        /// received bytes, and btnSetParam_Click edits it from the controls before encoding, so a
        /// field whose drop-down has no selection is sent back with the value last read.
        /// </summary>
        private DeviceInfo currentDevice = new DeviceInfo();
        private List<Control> languageList = new List<Control>();

        public WifiConfigForm()
        {
            // Must come first, since every control field used below is null until the designer
            // code has created it.
            InitializeComponent();
            // The Tag moves between "OPEN" and "CLOSE" on open and close, but the open/close logic
            // branches on serialPort.IsOpening, not on this Tag.
            this.btnOpenCOM.Tag = "OPEN";
            // LanguageUtils.languageList is static, so these registrations live on the type rather
            // than on this form instance; a control that is not added here is not in that shared
            // list.
            LanguageUtils.languageList.Add(lblBaudRate);
            LanguageUtils.languageList.Add(lblComNO);
            LanguageUtils.languageList.Add(lblComNO);
            LanguageUtils.languageList.Add(lblParity);
            LanguageUtils.languageList.Add(lblToolName);
            LanguageUtils.languageList.Add(lblUnitSetting);
            LanguageUtils.languageList.Add(mblBaudRate);
            LanguageUtils.languageList.Add(mblChannel);
            LanguageUtils.languageList.Add(mblModuleAddress);
            LanguageUtils.languageList.Add(mblParity);
            LanguageUtils.languageList.Add(mblRFPower);
            LanguageUtils.languageList.Add(mblRFRate);
            LanguageUtils.languageList.Add(mblSleepTime);
            LanguageUtils.languageList.Add(mblTransmitSetting);
            LanguageUtils.languageList.Add(rmkBaudRate);
            LanguageUtils.languageList.Add(rmkChannel);
            LanguageUtils.languageList.Add(rmkModuleAddress);
            LanguageUtils.languageList.Add(rmkParity);
            LanguageUtils.languageList.Add(rmkRFPower);
            LanguageUtils.languageList.Add(rmkRFRate);
            LanguageUtils.languageList.Add(rmkSleepTime);
            LanguageUtils.languageList.Add(btnSetParam);
            LanguageUtils.languageList.Add(btnOpenCOM);
            LanguageUtils.languageList.Add(btnReboot);
            LanguageUtils.languageList.Add(btnResetAll);
            LanguageUtils.languageList.Add(btnGetParam);
            LanguageUtils.languageList.Add(msgModuleInfo);
            LanguageUtils.languageList.Add(msgSysInfo);
            LanguageUtils.languageList.Add(lblHardInfo);
            LanguageUtils.languageList.Add(lblSoftInfo);
            LanguageUtils.languageList.Add(lblParameter);
            // Debug mode shows the module traffic log and hides the version and parameter labels,
            // and vice versa; LoadLayout puts logModule at (582,514) and the three labels at
            // (584,524), (584,550) and (584,576), in the same area, so only one of the two is
            // meant to show.
            logModule.Visible = LanguageUtils.Debug;
            lblHardInfo.Visible = !LanguageUtils.Debug;
            lblParameter.Visible = !LanguageUtils.Debug;
            lblSoftInfo.Visible = !LanguageUtils.Debug;
            // rdbCN is checked in the designer, so Language starts as true; rdbCN_CheckedChanged
            // keeps it in step with the radio buttons afterwards.
            LanguageUtils.Language = rdbCN.Checked;
            this.rdbCN.ForeColor = Color.White;
            this.rdbEnglish.ForeColor = Color.White;
            this.lblToolName.ForeColor = Color.White;
            // Adds a 15-pixel left inset inside the address box, with 2 pixels on the other sides.
            this.numModuleAddress.Padding = new Padding(15, 2, 2, 2);
            this.btnGetParam.SetIcon(Properties.Resources.m1);
            this.btnResetAll.SetIcon(Properties.Resources.m2);
            this.btnReboot.SetIcon(Properties.Resources.m3);
            this.btnSetParam.SetIcon(Properties.Resources.m4);
            // Each ConfigItem gives a list bound as DataSource, using the designer's DisplayMember
            // "Text" and ValueMember "Value", plus a DefaultValue selected right after binding.
            // btnGetParam_Click later assigns int.ToString() strings to SelectedValue, so matching
            // there depends on the Value members equalling those strings.
            ConfigItem airSpeed = WifiToolConst.GetAirSpeed();
            ddlRFRate.DataSource = airSpeed.List;
            ddlRFRate.SelectedValue = airSpeed.DefaultValue;
            ConfigItem bauds = WifiToolConst.GetBaudRates();
            ddlBaudRate.DataSource = bauds.List;
            ddlBaudRate.SelectedValue = bauds.DefaultValue;
            ConfigItem channels = WifiToolConst.GetCHAN();
            ddlChannel.DataSource = channels.List;
            ddlChannel.SelectedValue = channels.DefaultValue;
            ConfigItem sendPowers = WifiToolConst.GetSendPower();
            ddlRFPower.DataSource = sendPowers.List;
            ddlRFPower.SelectedValue = sendPowers.DefaultValue;
            ConfigItem wakeTimes = WifiToolConst.GetWakeTime();
            ddlSleepTime.DataSource = wakeTimes.List;
            ddlSleepTime.SelectedValue = wakeTimes.DefaultValue;
            ConfigItem uartCs = WifiToolConst.GetUART_CS();
            ddlParity.DataSource = uartCs.List;
            ddlParity.SelectedValue = uartCs.DefaultValue;
            ConfigItem fixTransmit = WifiToolConst.GetFixedTransmitType();
            ddlTransmitSetting.DataSource = fixTransmit.List;
            ddlTransmitSetting.SelectedValue = fixTransmit.DefaultValue;
        }

        /// <summary>
        /// Fixes every listed control to one pixel size and then puts controls at absolute
        /// coordinates. It runs from FormMain_Load, after the designer's ApplyResources, so these
        /// sizes and positions replace the ones read from the resource file.
        /// </summary>
        private void LoadLayout()
        {
            List<Control> sizeCtrl = new List<Control>();
            // Through the loop below the form's minimum and size also become 910×718; with
            // FixedDialog borders and no maximize box from the designer, the window keeps this
            // size.
            this.MaximumSize = new Size(910, 718);
            sizeCtrl.Add(this); 
            this.lblToolName.MaximumSize = new Size(338, 26);
            sizeCtrl.Add(lblToolName);
            this.lblUnitSetting.MaximumSize = new Size(223, 23);
            sizeCtrl.Add(lblUnitSetting);
            this.btnGetParam.MaximumSize = new Size(232, 65);
            sizeCtrl.Add(btnGetParam);
            this.btnOpenCOM.MaximumSize = new Size(232, 65);
            sizeCtrl.Add(btnOpenCOM);
            this.btnReboot.MaximumSize = new Size(232, 65);
            sizeCtrl.Add(btnReboot);
            this.btnResetAll.MaximumSize = new Size(232, 65);
            sizeCtrl.Add(btnResetAll);
            this.btnSetParam.MaximumSize = new Size(232, 65);
            sizeCtrl.Add(btnSetParam);
            this.lblBaudRate.MaximumSize = new Size(90, 23);
            sizeCtrl.Add(lblBaudRate);
            this.lblComNO.MaximumSize = new Size(90, 23);
            sizeCtrl.Add(lblComNO);
            this.lblParity.MaximumSize = new Size(90, 23);
            sizeCtrl.Add(lblParity);
            this.cmbBaudRate.MaximumSize = new Size(158, 20);
            sizeCtrl.Add(cmbBaudRate);
            this.cmbComNo.MaximumSize = new Size(158, 20);
            sizeCtrl.Add(cmbComNo);
            this.cmbParity.MaximumSize = new Size(158, 20);
            sizeCtrl.Add(cmbParity);
            this.msgSysInfo.MaximumSize = new Size(169, 23);
            sizeCtrl.Add(msgSysInfo);
            this.logSystem.MaximumSize = new Size(296, 139);
            sizeCtrl.Add(logSystem);
            this.msgModuleInfo.MaximumSize = new Size(169, 23);
            sizeCtrl.Add(msgModuleInfo);
            this.logModule.MaximumSize = new Size(296, 139);
            sizeCtrl.Add(logModule);
            this.mblBaudRate.MaximumSize = new Size(90, 23);
            sizeCtrl.Add(mblBaudRate);
            this.mblChannel.MaximumSize = new Size(90, 23);
            sizeCtrl.Add(mblChannel);
            this.mblModuleAddress.MaximumSize = new Size(90, 23);
            sizeCtrl.Add(mblModuleAddress);
            this.mblParity.MaximumSize = new Size(90, 23);
            sizeCtrl.Add(mblParity);
            this.mblRFPower.MaximumSize = new Size(90, 23);
            sizeCtrl.Add(mblRFPower);
            this.mblRFRate.MaximumSize = new Size(90, 23);
            sizeCtrl.Add(mblRFRate);
            this.mblSleepTime.MaximumSize = new Size(90, 23);
            sizeCtrl.Add(mblSleepTime);
            this.mblTransmitSetting.MaximumSize = new Size(90, 23);
            sizeCtrl.Add(mblTransmitSetting);
            this.ddlBaudRate.MaximumSize = new Size(120, 20);
            sizeCtrl.Add(ddlBaudRate);
            this.ddlChannel.MaximumSize = new Size(120, 20);
            sizeCtrl.Add(ddlChannel);
            this.numModuleAddress.MaximumSize = new Size(120, 20);
            sizeCtrl.Add(numModuleAddress);
            this.ddlParity.MaximumSize = new Size(120, 20);
            sizeCtrl.Add(ddlParity);
            this.ddlRFPower.MaximumSize = new Size(120, 20);
            sizeCtrl.Add(ddlRFPower);
            this.ddlRFRate.MaximumSize = new Size(120, 20);
            sizeCtrl.Add(ddlRFRate);
            this.ddlSleepTime.MaximumSize = new Size(120, 20);
            sizeCtrl.Add(ddlSleepTime);
            this.ddlTransmitSetting.MaximumSize = new Size(120, 20);
            sizeCtrl.Add(ddlTransmitSetting);
            this.rmkBaudRate.MaximumSize = new Size(210, 46);
            sizeCtrl.Add(rmkBaudRate);
            this.rmkChannel.MaximumSize = new Size(210, 46);
            sizeCtrl.Add(rmkChannel);
            this.rmkModuleAddress.MaximumSize = new Size(210, 46);
            sizeCtrl.Add(rmkModuleAddress);
            this.rmkParity.MaximumSize = new Size(210, 46);
            sizeCtrl.Add(rmkParity);
            this.rmkRFPower.MaximumSize = new Size(210, 46);
            sizeCtrl.Add(rmkRFPower);
            this.rmkRFRate.MaximumSize = new Size(210, 46);
            sizeCtrl.Add(rmkRFRate);
            this.rmkSleepTime.MaximumSize = new Size(210, 46);
            sizeCtrl.Add(rmkSleepTime);
            // Setting MinimumSize to the same value as MaximumSize leaves one allowed size, and
            // Size is then set to it. For example, every mbl label ends up exactly 90×23 and every
            // ddl box 120×20, whatever size the resources gave them.
            foreach (Control c in sizeCtrl)
            {
                c.MinimumSize = c.MaximumSize;
                c.Size = c.MaximumSize;
            }

            // The right-hand column, x from about 582 to 783, holds the language panel, the port
            // settings, the open button and the two log areas with their headings.
            lblToolName.Location = new Point(12, 9);
            pnlLanguage.Location = new Point(783, 0);
            lblUnitSetting.Location = new Point(588, 53);
            lblComNO.Location = new Point(588, 96);
            cmbComNo.Location = new Point(686, 96);
            lblBaudRate.Location = new Point(588, 128);
            cmbBaudRate.Location = new Point(686, 128);
            lblParity.Location = new Point(588, 165);
            cmbParity.Location = new Point(686, 165);
            btnOpenCOM.Location = new Point(629, 196);
            msgSysInfo.Location = new Point(590, 287);
            logSystem.Location = new Point(582, 325);
            msgModuleInfo.Location = new Point(587, 478);
            logModule.Location = new Point(582, 514);

            // The left column has the four command buttons in a 2×2 grid, then eight rows 54
            // pixels apart (y 238, 292, …, 616). Each row has a name label at x 39, an input at x
            // 137 and a remark at x 269; the transmit-setting row has no remark label.
            btnGetParam.Location = new Point(62,71);
            btnReboot.Location = new Point(294,71);
            btnResetAll.Location = new Point(64,128);
            btnSetParam.Location = new Point(294,128);
            // These three labels sit inside logModule's area (296×139 at 582,514), which the
            // constructor's Debug switch toggles against them.
            lblHardInfo.Location = new Point(584,524);
            lblSoftInfo.Location = new Point(584,550);
            lblParameter.Location = new Point(584,576);
            mblBaudRate.Location = new Point(39,238);
            mblParity.Location = new Point(39,292);
            mblRFRate.Location = new Point(39,346);
            mblModuleAddress.Location = new Point(39,400);
            mblChannel.Location = new Point(39,454);
            mblRFPower.Location = new Point(39,508);
            mblSleepTime.Location = new Point(39,562);
            mblTransmitSetting.Location = new Point(39,616);
            ddlBaudRate.Location = new Point(137, 239);
            ddlParity.Location = new Point(137, 293);
            ddlRFRate.Location = new Point(137, 347);
            numModuleAddress.Location = new Point(137, 401);
            ddlChannel.Location = new Point(137, 455);
            ddlRFPower.Location = new Point(137, 509);
            ddlSleepTime.Location = new Point(137, 563);
            ddlTransmitSetting.Location = new Point(137, 617);
            rmkBaudRate.Location = new Point(269, 236);
            rmkParity.Location = new Point(269, 290);
            rmkRFRate.Location = new Point(269, 344);
            rmkModuleAddress.Location = new Point(269, 398);
            rmkChannel.Location = new Point(269, 452);
            rmkRFPower.Location = new Point(269, 506);
            rmkSleepTime.Location = new Point(269, 560);
        }

        /// <summary>
        /// 加载表单时的初始化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormMain_Load(object sender, EventArgs e)
        {
            // Wires the port's MsgReport to the form log and its Closed event to
            // serialPort_Closed, before anything below can report through MsgDisplayProcess, which
            // dereferences serialPort.
            serialPort = new BeldevelSerialPort(null); 
            serialPort.MsgReport += new ProcessMsgEventHandler(MsgDisplayProcess);
            serialPort.Closed += new EventHandler(serialPort_Closed);
            logModule.ResetText();
            logSystem.ResetText();
            // Runs after the designer layout and the two log resets, and before the port list is
            // built.
            LoadLayout();
            
            try
            {
                //加载波特率
                cmbBaudRate.Items.Clear();
                // The list is fixed in code; btnOpenCOM_Click passes cmbBaudRate.Text through
                // Int32.Parse, so every entry must stay a plain integer string.
                String bauds = "1200,2400,4800,9600,19200,38400,57600,115200";
                String[] baudList = bauds.Split(',');
                foreach (String baud in baudList)
                {
                    cmbBaudRate.Items.Add(baud);
                }
                //默认为9600
                if (cmbBaudRate.Items.Count > 0)
                    cmbBaudRate.SelectedIndex = 0;
                // The items were added as strings, so Contains finds "9600" and it replaces the
                // index-0 fallback of 1200; with a list lacking it, 1200 would stay selected.
                if (cmbBaudRate.Items.Contains("9600"))
                {
                    cmbBaudRate.SelectedItem = "9600";
                }

                //设置校验位
                //默认为None
                this.cmbParity.SelectedIndex = 0;
                //检查端口是否变化
                CheckComNoChanged();
            }
            catch (Exception ex)
            {
                // Any exception from the setup above, including one from the port scan, is logged
                // under msgNoFoundPort with the port name and the exception text as its two
                // parameters.
                MsgData msg = new MsgData();
                msg.MsgID = "msgNoFoundPort";
                msg.MsgContext = ex.Message;
                msg.Level = MsgLevel.Error;
                msg.Paras = new String[] {serialPort.getPortName(), ex.Message};
                MsgDisplayProcess(this, msg);
            }
        }

        /// <summary>
        /// 创建消息，并调用消息处理方法
        /// </summary>
        /// <param name="msgid"></param>
        /// <param name="level"></param>
        /// <param name="args"></param>
        protected void DisplayMsg(String msgid, MsgLevel level, params String[] args)
        {
            // Builds a MsgData from a message key and level and hands it to MsgDisplayProcess.
            // MsgContext stays unset, so the shown text comes from the key through LanguageUtils.
            MsgData msg = new MsgData();
            msg.MsgID = msgid;
            msg.Level = level;
            msg.Paras = args;
            if (msg.Paras == null || msg.Paras.Length < 1)
            {
                // With a params array, a call without extra arguments gives an empty array rather
                // than null, so the Length check is what fires; the template then receives the
                // port name and an empty string.
                msg.Paras = new String[] { serialPort.getPortName(), "" };
            }
            MsgDisplayProcess(this, msg);
        }

        /// <summary>
        /// 实现将消息显示到表单日志
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MsgDisplayProcess(object sender, MsgData e)
        {
            // 调用代理机制，更新界面元素(invoke 优先于begininvoke)
            this.Invoke(new EventHandler(delegate
            {
                // The body runs through Invoke, which waits until the UI thread has finished it,
                // so callers on any thread can log. Any exception inside is caught and its text is
                // appended unformatted to logSystem.
                try
                {
                    // A null message is dropped without output.
                    if (e == null)
                    {
                        return;
                    }
                    bool isModuleLog = false;
                    string msg = ""; //处理文本
                    // Fills missing parameters with the port name and the raw context, like
                    // DisplayMsg but with MsgContext second; this changes the caller's MsgData
                    // object itself.
                    if(e.Paras == null || e.Paras.Length <1){
                        e.Paras = new String[] { serialPort.getPortName(), e.MsgContext };
                    }
                    // Received and sent data go to logModule as "HH:mm:ss RCV:" or "SND:" plus the
                    // raw context. Info, Warning and Error go to logSystem, translated through
                    // GetMsg when MsgID is set and shown raw otherwise; for example, a reboot
                    // error logged with MsgID "" reads "12:03:44  " plus the exception text. Any
                    // other level leaves msg empty.
                    switch (e.Level)
                    {
                        case MsgLevel.RcvData:
                            msg = DateTime.Now.ToString("HH:mm:ss") + " RCV:" + e.MsgContext;
                            isModuleLog = true;
                            break;
                        case MsgLevel.SndData:
                            msg = DateTime.Now.ToString("HH:mm:ss") + " SND:" + e.MsgContext;
                            isModuleLog = true;
                            break;
                        case MsgLevel.Info:
                            msg = DateTime.Now.ToString("HH:mm:ss") + "  " + (String.IsNullOrEmpty(e.MsgID) ? e.MsgContext : LanguageUtils.Instance.GetMsg(e.MsgID, e.Paras));
                            break;
                        case MsgLevel.Warning:
                            msg = DateTime.Now.ToString("HH:mm:ss") + "  " + (String.IsNullOrEmpty(e.MsgID) ? e.MsgContext : LanguageUtils.Instance.GetMsg(e.MsgID, e.Paras));
                            break;
                        case MsgLevel.Error:
                            msg = DateTime.Now.ToString("HH:mm:ss") + "  " + (String.IsNullOrEmpty(e.MsgID) ? e.MsgContext : LanguageUtils.Instance.GetMsg(e.MsgID, e.Paras));
                            break;
                    }
                    RichTextBox log = isModuleLog ? logModule : logSystem;
                    // A line break is added only when the log already has text that doesn't end in
                    // "\n" and there is something to add, so an empty message leaves no blank
                    // line.
                    if (log.Text.Length > 0 && !log.Text.EndsWith("\n") && msg.Length > 0)
                        log.AppendText("\n");
                    // The colour is chosen just before the append: red for Error, yellow for
                    // Warning and cyan (0,228,255) for everything else, data lines included.
                    switch (e.Level)
                    {
                        case MsgLevel.Error:
                            log.SelectionColor = Color.Red;
                            break;
                        case MsgLevel.Warning:
                            log.SelectionColor = Color.Yellow;
                            break;
                        default:
                            log.SelectionColor =Color.FromArgb(0, 228,255);
                            break;
                    }
                    log.AppendText(msg);
                    //把光标移动到文本末尾
                    log.SelectionStart = log.Text.Length;
                    //把滚动条移动到能够观察到光标点
                    log.ScrollToCaret();
                    // Runs after each append: the vertical bar appears once the log has more than
                    // six lines; with six or fewer it is hidden.
                    if (log.Lines.Length > 6)
                    {
                        log.ScrollBars = RichTextBoxScrollBars.Vertical;
                    }
                    else
                    {
                        log.ScrollBars = RichTextBoxScrollBars.None;
                    }
                }
                catch (Exception ex)
                {
                    this.logSystem.AppendText(ex.Message);
                }
            }));
        }

        /// <summary>
        /// 根据当前端口与工具的状态，更新UI
        /// </summary>
        protected  void refreshPanelStatus()
        {
            // Brings the panel in line with the port state. While open, the four command buttons
            // are enabled and the parameter labels turn white; while closed, the buttons are
            // disabled and the labels gray. The port-setting combos are the reverse, since port
            // settings can only change while closed.
            bool opening = serialPort.IsOpening;
            btnSetParam.SetEnable(opening);
            btnReboot.SetEnable(opening);
            btnResetAll.SetEnable(opening);
            btnGetParam.SetEnable(opening);
            if (opening)
            {
                mblBaudRate.ForeColor = Color.White;
                rmkBaudRate.ForeColor = Color.White;
                mblChannel.ForeColor = Color.White;
                rmkChannel.ForeColor = Color.White;
                mblModuleAddress.ForeColor = Color.White;
                rmkModuleAddress.ForeColor = Color.White;
                mblParity.ForeColor = Color.White;
                rmkParity.ForeColor = Color.White;
                mblRFPower.ForeColor = Color.White;
                rmkRFPower.ForeColor = Color.White;
                mblRFRate.ForeColor = Color.White;
                rmkRFRate.ForeColor = Color.White;
                mblSleepTime.ForeColor = Color.White;
                rmkSleepTime.ForeColor = Color.White;
                mblTransmitSetting.ForeColor = Color.White;
            }
            else
            {
                mblBaudRate.ForeColor = Color.Gray;
                rmkBaudRate.ForeColor = Color.Gray;
                mblChannel.ForeColor = Color.Gray;
                rmkChannel.ForeColor = Color.Gray;
                mblModuleAddress.ForeColor = Color.Gray;
                rmkModuleAddress.ForeColor = Color.Gray;
                mblParity.ForeColor = Color.Gray;
                rmkParity.ForeColor = Color.Gray;
                mblRFPower.ForeColor = Color.Gray;
                rmkRFPower.ForeColor = Color.Gray;
                mblRFRate.ForeColor = Color.Gray;
                rmkRFRate.ForeColor = Color.Gray;
                mblSleepTime.ForeColor = Color.Gray;
                rmkSleepTime.ForeColor = Color.Gray;
                mblTransmitSetting.ForeColor = Color.Gray;
            }
            cmbComNo.Enabled = !opening;
            cmbBaudRate.Enabled = !opening;
            cmbParity.Enabled = !opening;
            // The open button depends only on having at least one listed port, open or not.
            btnOpenCOM.SetEnable(cmbComNo.Items.Count > 0);
            // After CheckComNoChanged clears and refills the list nothing is selected, so this
            // reselects. If the port name is still listed it is chosen again: COM4 at index 2
            // gives SelectedIndex 2. Otherwise, and when the name is empty, the first port is
            // selected.
            if (cmbComNo.Items.Count > 0 && cmbComNo.SelectedIndex < 0 )
            {
                String workCom = serialPort.getPortName();
                if (!String.IsNullOrEmpty(workCom) && cmbComNo.Items.Contains(workCom))
                {
                    int index = cmbComNo.Items.IndexOf(workCom);
                    if (index > -1)
                    {
                        cmbComNo.SelectedIndex = index;
                    }
                }
                else
                {
                    cmbComNo.SelectedIndex = 0;
                }


            }
            // The port-setting labels gray out while open, and the open button text switches
            // between the btnOpenCOM_CLOSE and btnOpenCOM_OPEN strings.
            if (opening)
            {
                this.lblBaudRate.ForeColor = Color.Gray;
                this.lblComNO.ForeColor = Color.Gray;
                this.lblParity.ForeColor = Color.Gray;
                btnOpenCOM.Text = LanguageUtils.Instance.GetMsg("btnOpenCOM_CLOSE");
            }
            else
            {
                this.lblBaudRate.ForeColor = Color.White;
                this.lblComNO.ForeColor = Color.White;
                this.lblParity.ForeColor = Color.White;
                btnOpenCOM.Text = LanguageUtils.Instance.GetMsg("btnOpenCOM_OPEN");
            }
        }

        /// <summary>
        /// 表单关闭时释放资源
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closes the port as the form closes; serialPort is set in FormMain_Load, which has
            // run by then.
            serialPort.ClosePort();
        }

        /// <summary>
        /// 获取当前可用端口
        /// </summary>
        protected void CheckComNoChanged(List<string> removedList = null)
        {
            // The open port's name is captured before the list is rebuilt. If that name is in
            // removedList, btnOpenCOM_Click is called to close it; for example, with COM5 open and
            // unplugged, removedList holds "COM5" and the close branch runs while IsOpening is
            // still true. That call returns at once if btnOpenCOM.Enabled is false, so the close
            // depends on the button's state from the previous refresh.
            try
            {
                String workCom = "";
                if (serialPort.IsOpening)
                {
                    workCom = serialPort.getPortName();
                }
                this.Invoke(new EventHandler(delegate
                {
                    // Clearing Items also clears the selection; refreshPanelStatus at the end
                    // picks a port again.
                    List<string> ePorts = serialPort.GetPorts(true);
                    cmbComNo.Items.Clear();
                    for (int i = 0; i < ePorts.Count; i++)
                    {
                        cmbComNo.Items.Add(ePorts[i]);
                    }
                    if (removedList != null && !String.IsNullOrEmpty(workCom) && removedList.Contains(workCom))
                    {
                        btnOpenCOM_Click(null, null);
                    }
                    refreshPanelStatus();
                }));
            }
            catch (Exception ex)
            {
                // MsgID is empty, so MsgDisplayProcess shows the fixed prefix and exception text
                // as they are, without translation.
                MsgData msg = new MsgData();
                msg.MsgID = "";
                msg.MsgContext = "COM端口变化造成的错误" + ex.Message;
                msg.Level = MsgLevel.Error;
                msg.Paras = new String[] { serialPort.getPortName(), ex.Message };
                MsgDisplayProcess(this, msg);
            }
        }

        /// <summary>
        /// 监控USB设备插拔的动作
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            // iWParam stays 0 for every other message, so the checks after base.WndProc only act
            // on device-change messages.
            int iWParam = 0;
            if (m.Msg == WM_DEVICECHANGE)
            {
                // message WM_DEVICECHANGE can signify a change in the number 
                // of devices attached. Probably safest to check this message 
                //and see if it is saying something about a device being attached 
                //or removed - if you're only handling files, etc. you can just look 
                //for devices that identify as volumes (sort of below) 
                iWParam = m.WParam.ToInt32();
            }
            // Receives messages not handled by the form.
            // This must be called for any messages you don't handle yourself.
            base.WndProc(ref m);

            // Runs after base.WndProc has handled the message, so errors here are logged instead
            // of affecting the default processing.
            try
            {
                if (DBT_DEVICEARRIVAL == iWParam)
                {
                    DisplayMsg("msgUsbIn", MsgLevel.Warning);
                    CheckComNoChanged();
                }
                else if (DBT_DEVICEREMOVECOMPLETE == iWParam)
                {
                    // Removed ports are fetched before the rescan rebuilds the list, and the
                    // result is passed on so CheckComNoChanged can close the open port if its name
                    // is among them.
                    List<string> removedList = serialPort.getRemovedPorts();
                    DisplayMsg("msgUsbOut", MsgLevel.Warning);
                    CheckComNoChanged(removedList);

                }
            }
            catch (Exception ex)
            {
                MsgData msg = new MsgData();
                msg.MsgID = "";
                msg.MsgContext = "USB插拔响应错误" + ex.Message;
                msg.Level = MsgLevel.Error;
                msg.Paras = new String[] { serialPort.getPortName(), ex.Message };
                MsgDisplayProcess(this, msg);
            }

        }

        /// <summary>
        /// 关闭端口后的响应事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void serialPort_Closed(object sender, EventArgs e)
        {
            // Clears the version and parameter text that readHardAndSoft and btnGetParam_Click
            // wrote, then resets the button Tag and the panel.
            lblHardInfo.Text = "";
            lblSoftInfo.Text = "";
            lblParameter.Text = "";
            btnOpenCOM.Tag = "OPEN";
            this.refreshPanelStatus();
        }

        /// <summary>
        /// 打开/关闭端口的点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOpenCOM_Click(object sender, EventArgs e)
        {
            // Also stops calls made from CheckComNoChanged, which pass null sender and args, when
            // the button is disabled.
            if (!btnOpenCOM.Enabled)
            {
                return;
            }
            // The toggle follows the port's own state, not the button Tag or text.
            if (serialPort.IsOpening)
            {
                try
                {
                    serialPort.ClosePort();
                }
                catch (Exception ex)
                {
                    MsgData msg = new MsgData();
                    msg.MsgID = "msgCloseFail";
                    msg.MsgContext = ex.Message;
                    msg.Level = MsgLevel.Error;
                    msg.Paras = new String[] { serialPort.getPortName(), ex.Message };
                    MsgDisplayProcess(sender, msg);
                }
            }
            else
            {
                // With no port selected, the click does nothing and logs nothing.
                if (String.IsNullOrEmpty(cmbComNo.Text))
                {
                    return;
                }
                //设置必要参数
                try
                {
                    String portName = cmbComNo.Text;
                    String baud = cmbBaudRate.Text;
                    String parity = this.cmbParity.Text;
                    // Uses the selected baud ("9600" becomes 9600) and the parity text parsed as a
                    // System.IO.Ports.Parity name, with no handshake, 8 data bits and one stop
                    // bit. Parity text that isn't an enum name makes Enum.Parse throw, which lands
                    // in the msgOpenPortFail branch.
                    serialPort.OpenPort(portName, Int32.Parse(baud),(Parity)System.Enum.Parse(typeof(Parity), parity), Handshake.None, 8, StopBits.One, 32);
                    // After a successful open: clear the module log, read both version lines, mark
                    // the Tag, refresh the panel, then read the parameter block. btnGetParam_Click
                    // handles its own timeouts, so only a timeout from readHardAndSoft reaches the
                    // catch below, which closes the port again without logging.
                    logModule.ResetText();
                    this.readHardAndSoft();
                    btnOpenCOM.Tag = "CLOSE";
                    refreshPanelStatus();
                    this.btnGetParam_Click(null, null);
                }
                catch (TimeoutException)
                {
                    serialPort.ClosePort();
                }
                catch (Exception ex)
                {
                    // Other open or read failures are logged under msgOpenPortFail with the port
                    // name and exception text.
                    MsgData msg = new MsgData();
                    msg.MsgID = "msgOpenPortFail";
                    msg.MsgContext = ex.Message;
                    msg.Level = MsgLevel.Error;
                    msg.Paras = new String[] { serialPort.getPortName(), ex.Message };
                    MsgDisplayProcess(sender, msg);
                }
            }
        }

        /// <summary>
        /// 读取版本信息
        /// </summary>
        private void readHardAndSoft()
        {
            {//读硬件
                // Each query writes a fixed command and reads one reply line, which is appended
                // after the translated label prefix. The hardware read must finish before the
                // software command is sent. There is no try here, so exceptions go to
                // btnOpenCOM_Click's handlers.
                DisplayMsg("msgReadHard", MsgLevel.Info);
                serialPort.Write(WifiToolConst.READ_HARD_VERSION, 0, WifiToolConst.READ_HARD_VERSION.Length);
                lblHardInfo.Text = LanguageUtils.Instance.GetMsg("lblHardInfo") + serialPort.ReadBuffer(BeldevelSerialPort.ReadMode.ReadLine);
                DisplayMsg("msgReadHardSuccess", MsgLevel.Info);
            }
            {//读软件
                DisplayMsg("msgReadSoft", MsgLevel.Info);
                serialPort.Write(WifiToolConst.READ_SOFT_VERSION, 0, WifiToolConst.READ_SOFT_VERSION.Length);
                lblSoftInfo.Text = LanguageUtils.Instance.GetMsg("lblSoftInfo") + serialPort.ReadBuffer(BeldevelSerialPort.ReadMode.ReadLine);
                DisplayMsg("msgReadSoftSuccess", MsgLevel.Info);
            }
        }

        /// <summary>
        /// 重启
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReboot_Click(object sender, EventArgs e)
        {
            try
            {
                // The success line is logged only after one reply line has been read; a timeout
                // leaves the log with only the start message, and other errors are logged raw.
                DisplayMsg("msgReboot", MsgLevel.Info);//重启
                serialPort.Write(WifiToolConst.REBOOT, 0, WifiToolConst.REBOOT.Length);
                serialPort.ReadBuffer(BeldevelSerialPort.ReadMode.ReadLine);
                DisplayMsg("msgRebootSuccess", MsgLevel.Info);//重启完成
            }
            catch (TimeoutException)
            { }
            catch (Exception ex)
            {
                MsgData msg = new MsgData();
                msg.MsgID = "";
                msg.MsgContext = ex.Message;
                msg.Level = MsgLevel.Error;
                msg.Paras = new String[] { serialPort.getPortName(), ex.Message };
                MsgDisplayProcess(sender, msg);
            }
        }

        /// <summary>
        /// 读取模块参数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnGetParam_Click(object sender, EventArgs e)
        {
            try
            {
                // Sends the read command, then passes a six-byte buffer to ReadBuffer in Byte
                // mode. The returned text goes to lblParameter and the buffer is decoded by
                // currentDevice.setValue.
                DisplayMsg("msgGetParam", MsgLevel.Info);//读取参数
                serialPort.Write(WifiToolConst.READ_DEVICE_PARAMETER, 0, WifiToolConst.READ_DEVICE_PARAMETER.Length);
                Byte[] rcv = new Byte[6];
                System.Buffer.SetByte(rcv, 0, 0);

                lblParameter.Text = LanguageUtils.Instance.GetMsg("lblParameter") + serialPort.ReadBuffer(BeldevelSerialPort.ReadMode.Byte, rcv);
                currentDevice.setValue(rcv);
                // Decoded fields are pushed to the drop-downs as strings through SelectedValue, in
                // the same form btnSetParam_Click parses back with Int32.Parse.
                this.ddlBaudRate.SelectedValue = currentDevice.UartBaud.ToString();
                this.ddlRFRate.SelectedValue = currentDevice.AirSpeed.ToString();
                this.ddlChannel.SelectedValue = currentDevice.CHAN.ToString();
                this.ddlTransmitSetting.SelectedValue = currentDevice.FixedTransmitEN.ToString();
                this.ddlRFPower.SelectedValue = currentDevice.SendPower.ToString();
                this.ddlParity.SelectedValue = currentDevice.UartCs.ToString();
                this.ddlSleepTime.SelectedValue = currentDevice.WakeTime.ToString();
                // numModuleAddress accepts 0 to 65535 (designer Maximum, default Minimum), so a
                // decoded address outside that range throws ArgumentOutOfRangeException; the
                // general catch logs it and the success message is skipped.
                this.numModuleAddress.Value = currentDevice.ModuleAddress;
                DisplayMsg("msgGetParamSuccess", MsgLevel.Info);//数据解析完成
            }
            catch (TimeoutException)
            { }
            catch (Exception ex)
            {
                MsgData msg = new MsgData();
                msg.MsgID = "";
                msg.MsgContext = ex.Message;
                msg.Level = MsgLevel.Error;
                msg.Paras = new String[] { serialPort.getPortName(), ex.Message };
                MsgDisplayProcess(sender, msg);
            }
        }

        /// <summary>
        /// 设置模块参数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSetParam_Click(object sender, EventArgs e)
        {
            try
            {
                DisplayMsg("msgSetParam", MsgLevel.Info);//设置参数
                // Each drop-down value is parsed back to an int only when something is selected
                // with non-empty text; otherwise currentDevice keeps the value from the last read.
                currentDevice.ModuleAddress = (int)numModuleAddress.Value;
                if (this.ddlRFRate.SelectedValue != null
                    && this.ddlRFRate.SelectedValue.ToString().Length > 0)
                {
                    currentDevice.AirSpeed = Int32.Parse(this.ddlRFRate.SelectedValue.ToString());
                }
                if (this.ddlBaudRate.SelectedValue != null
                    && this.ddlBaudRate.SelectedValue.ToString().Length > 0)
                {
                    currentDevice.UartBaud = Int32.Parse(this.ddlBaudRate.SelectedValue.ToString());
                }
                if (this.ddlChannel.SelectedValue != null
                    && this.ddlChannel.SelectedValue.ToString().Length > 0)
                {
                    currentDevice.CHAN = Int32.Parse(this.ddlChannel.SelectedValue.ToString());
                }
                if (this.ddlTransmitSetting.SelectedValue != null
                    && this.ddlTransmitSetting.SelectedValue.ToString().Length > 0)
                {
                    currentDevice.FixedTransmitEN = Int32.Parse(this.ddlTransmitSetting.SelectedValue.ToString());
                }
                if (this.ddlRFPower.SelectedValue != null
                    && this.ddlRFPower.SelectedValue.ToString().Length > 0)
                {
                    currentDevice.SendPower = Int32.Parse(this.ddlRFPower.SelectedValue.ToString());
                }
                if (this.ddlParity.SelectedValue != null
                    && this.ddlParity.SelectedValue.ToString().Length > 0)
                {
                    currentDevice.UartCs = Int32.Parse(this.ddlParity.SelectedValue.ToString());
                }
                if (this.ddlSleepTime.SelectedValue != null
                    && this.ddlSleepTime.SelectedValue.ToString().Length > 0)
                {
                    currentDevice.WakeTime = Int32.Parse(this.ddlSleepTime.SelectedValue.ToString());
                }

                // The first six bytes of getSndValue are copied into the outgoing frame; a shorter
                // result makes BlockCopy throw, and the general catch logs it.
                Byte[] data = new Byte[6];
                System.Buffer.BlockCopy(currentDevice.getSndValue(), 0, data, 0, 6);

                serialPort.Write(data, 0, data.Length);
                // Waits for one reply line, then re-reads the parameters so the controls show what
                // the module reports after the change, not what was sent.
                serialPort.ReadBuffer(BeldevelSerialPort.ReadMode.ReadLine);
                DisplayMsg("msgSetParamSuccess", MsgLevel.Info);//设置成功
                this.btnGetParam_Click(sender, e);
            }
            catch (TimeoutException)
            { }
            catch (Exception ex)
            {
                // No Paras are set; MsgDisplayProcess fills them with the port name and this
                // context before formatting.
                MsgData msg = new MsgData();
                msg.MsgID = "";
                msg.MsgContext = ex.Message;
                msg.Level = MsgLevel.Error;
                MsgDisplayProcess(sender, msg);
            }
        }

        /// <summary>
        /// 恢复出厂设置的响应事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnResetAll_Click(object sender, EventArgs e)
        {
            // Created before the try and filled only on the error path.
            MsgData msg = new MsgData();
            try
            {
                DisplayMsg("msgResetAll", MsgLevel.Info);//恢复出厂设置
                // Sends the reset command, waits for one reply line, then re-reads the parameters
                // so the drop-downs show the values the module now reports.
                serialPort.Write(WifiToolConst.RESET_DEFAULT, 0, WifiToolConst.RESET_DEFAULT.Length);
                serialPort.ReadBuffer(BeldevelSerialPort.ReadMode.ReadLine);
                DisplayMsg("msgResetAllSuccess", MsgLevel.Info);//设置成功
                this.btnGetParam_Click(sender, e);
            }
            catch (TimeoutException)
            { }
            catch (Exception ex)
            {
                msg.MsgID = "";
                msg.MsgContext = ex.Message;
                msg.Level = MsgLevel.Error;
                MsgDisplayProcess(sender, msg);
            }
        }

        /// <summary>
        /// 语言切换事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdbCN_CheckedChanged(object sender, EventArgs e)
        {
            // Also fires when rdbCN is unchecked, which happens when rdbEnglish is chosen because
            // both share pnlLanguage, so Language is true for Chinese and false for English.
            LanguageUtils.Language = rdbCN.Checked;
            // Only the transmit-mode list is rebound on a language switch; the other lists keep
            // the texts they were bound with. The selected mode is kept across the rebinding.
            object transmit = ddlTransmitSetting.SelectedValue;
            ddlTransmitSetting.DataSource = WifiToolConst.GetFixedTransmitType().List;
            ddlTransmitSetting.SelectedValue = transmit;
        }

    }
}
