/*
 * Runs the main menu window. It looks for a serial device by scanning COM ports on a background
 * thread, follows a TCP link to a controller, and enables each menu button from those two states.
 * Device-arrival messages in WndProc start a port scan, or flag a rerun if a scan is already
 * running, and device removals drop the serial link at once. The scan and WndProc share
 * is_testing_port and is_required_port_test under portTestLock. While the menu is shown, a
 * one-second timer sends connect requests; the reply records the controller kind, which gates the
 * controller buttons and is handed to the forms opened from here.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO.Ports;
using System.Management;
using System.Text.RegularExpressions;
using System.Threading;
using MK9_System_Manager.Common;

namespace MK9_System_Manager
{
    public class FormMainMenu : FormBase
    {
        /// <summary>
        /// True from the moment a scan is claimed until CheckComPort finishes its last pass. It is
        /// set on the UI thread before the thread starts and cleared by the scan thread.
        /// </summary>
        private bool is_testing_port;
        /// <summary>
        /// Set by WndProc when a device arrives during a scan. Each CheckComPort pass reads it and
        /// resets it at the end, then restarts the scan if it was set.
        /// </summary>
        private bool is_required_port_test;
        // Guards the two flags above between WndProc and the scan thread.
        private readonly object portTestLock = new object();
        // Windowsイベント:デバイス変更
        private enum WINDOW_MESSAGES
        {
            WM_DEVICECHANGE = 0x0219
        }
        /// <summary>
        /// Whether the last finished scan pass found a port that passed TestPort. A rerun and a
        /// device removal set it to false; it gates buttonBPSetting and buttonEasySetting.
        /// </summary>
        public bool BPconnect;
        /// <summary>
        /// Taken from the last successful connect response. It is static, so every instance of this
        /// form reads the same value, and it is copied to the monitor and camera-stop forms opened
        /// from here.
        /// </summary>
        static AppCommon.DeviceType connected_machine_kind;
        private PopUpMessage popUpWaitDataDialog;
        private delegate void WriteLogDelegate();
        // WM_DEVICECHANGE パラメータ
        private enum DBT
        {
            DBT_DEVICEARRIVAL = 0x8000,
            DBT_DEVICEREMOVECOMPLETE = 0x8004
        }

        /// <summary>
        /// デバイス変更
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            // デバイスの変更イベントか
            if (m.Msg == (int)WINDOW_MESSAGES.WM_DEVICECHANGE)
            {
                // パラメータを取得する
                DBT ev = (FormMainMenu.DBT)m.WParam.ToInt32();
                // Only the arrival and removal-complete events are handled. Any other WParam value
                // skips the switch and goes straight to base.WndProc.
                switch (ev)
                {
                    case DBT.DBT_DEVICEARRIVAL:
                    // The loop checks is_testing_port five times with no wait between checks. If a
                    // test is still running on the last check, a rerun is flagged instead of
                    // starting a second CheckComPort thread. The lock makes the check and the
                    // claim below one step against the scan's own end-of-pass check.
                    lock (portTestLock)
                    {
                        for (int i = 0; i <= 4; ++i)
                        {
                            if (!is_testing_port) break;
                            if (4 == i)
                            {
                                is_required_port_test = true;
                                base.WndProc(ref m);
                                return;
                            }
                        }
                        // Claimed before the thread starts, so a second arrival close behind
                        // flags a rerun instead of starting a second scan.
                        is_testing_port = true;
                    }
                    //デバイス追加処理
                    var threadConnect = new Thread(CheckComPort);
                    threadConnect.IsBackground = true;
                    threadConnect.Start();
                    break;
                    // デバイス削除
                case DBT.DBT_DEVICEREMOVECOMPLETE:
                    //デバイス削除処理
                    WriteLog(LogLevel.Info, "接続が解除されました");
                    m_strPortName = "";
                    BPconnect = false;
                    EnableControls();
                    break;
                }
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// Runs on a background thread. Each pass enumerates COM devices, tests them in order, and
        /// stops at the first one TestPort accepts. A pass that fails is retried once. A pass that
        /// ends with a rerun request starts over with two fresh passes.
        /// </summary>
        private void CheckComPort()
        {
            bool flag_testres_ok = false;
            // This must stay set for the whole scan, because WndProc reads it to decide between
            // starting a thread and flagging a rerun. It is cleared only when the loop ends, under
            // the lock together with the last look at the rerun flag.
            is_testing_port = true;

            // Worked trace with no arrivals during the scan: pass 0 finds nothing, so
            // is_testing_port stays true; pass 1 also finds nothing, and i == 1 clears the flag
            // and the loop ends. If pass 0 succeeds instead, the flag is cleared and the break
            // ends the loop.
            for (int i = 0; i < 2; ++i)
            {
                try
                {
                    // Each pass starts unfound, so a rerun that finds nothing does not keep the
                    // previous pass's result.
                    flag_testres_ok = false;
                    // A new USBSerial is created on each pass. The serial port object passed to
                    // TestPort is the form's own.
                    USBSerial usbserial = new USBSerial();
                    foreach (ManagementObject device in GetSerialDevices())
                    {
                        string strPortName = string.Empty;
                        GetComPortName(device, out strPortName);
                        if (!string.IsNullOrEmpty(strPortName))
                        {
                            // If several COM devices are listed, they are tried in enumeration
                            // order. Once one passes, the break leaves the rest untested.
                            flag_testres_ok = usbserial.TestPort(strPortName, m_serialPort);
                            if (flag_testres_ok == true)
                            {
                                m_strPortName = strPortName;
                                WriteLog(LogLevel.Info, m_strPortName + "を見つけました");
                                break;
                            }
                        }
                    }
                    // The result is published after every pass, success or not, so the buttons
                    // follow the latest pass. EnableControls hands the update to the UI thread.
                    BPconnect = flag_testres_ok;
                    EnableControls();
                }
                catch (Exception ex)
                {
                    // 　エラーダイアログを表示しない
                    WriteLog(LogLevel.Error, ex.Message);
                }

                bool rerun;
                lock (portTestLock)
                {
                    rerun = is_required_port_test;
                    is_required_port_test = false;
                    // Cleared with the flag read above, so an arrival in between is not lost.
                    if (!rerun && (flag_testres_ok || i == 1)) is_testing_port = false;
                }
                if (rerun)
                {
                    // Before rescanning, the link is shown as down, so buttons that need BPconnect
                    // are disabled until the new scan finds a port.
                    BPconnect = false;
                    EnableControls();
                    // The loop's ++i turns -1 into 0, so a rerun gets the full two passes.
                    i = -1;
                }
                else if (flag_testres_ok) break;
            }
        }

        /// <summary>
        /// Lists every Plug and Play entity whose Name contains a COM name from COM1 to COM999.
        /// Entities with no Name are skipped.
        /// </summary>
        private List<ManagementObject> GetSerialDevices()
        {
            List<ManagementObject> devices = new List<ManagementObject>();

            ManagementObjectCollection collection = new ManagementClass("Win32_PnPEntity").GetInstances();

            // The pattern is not anchored or tied to parentheses, so any name containing "COM" and
            // a digit from 1 to 9 matches, for example "Communications Port (COM1)".
            // GetComPortName then applies the stricter parenthesised pattern.
            var pattern = @"(COM[1-9][0-9]?[0-9]?)";
            Regex regex = new Regex(pattern);
            foreach (ManagementObject device in collection)
            {
                object nameObj = device.GetPropertyValue("Name");
                if (nameObj == null) continue;

                var instanceName = nameObj.ToString();
                if (regex.IsMatch(instanceName))
                {
                    devices.Add(device);
                }
            }

            return devices;
        }

        //// comポートデバイスだった場合comポート名が取れる
        private void GetComPortName(ManagementObject device, out string portName)
        {

            // The port name starts empty, so a device with no Name, or with no "(COMn)" in it,
            // leaves portName empty. CheckComPort then skips that device.
            portName = "";
            var pattern = @"(COM[1-9][0-9]?[0-9]?)";
            Regex regex = new Regex(pattern);

            object nameObj = device.GetPropertyValue("Name");
            if (nameObj == null) return;

            var instanceName = nameObj.ToString();
            if (regex.IsMatch(instanceName))
            {
                // This takes the COM name in parentheses. For "USB Serial Port (COM3)" it gives
                // "COM3", and other parenthesised text before it is passed over. If there is no
                // "(COMn)", portName stays empty.
                var pattern2 = @"(\()(?<portName>COM[1-9][0-9]?[0-9]?)(\))";
                portName = Regex.Match(instanceName, pattern2).Groups["portName"].Value;
                Console.WriteLine(portName);
            }
        }

        // 対象の機器であるとわかったらTrueを返す
        private bool IsBelbenixBP(ManagementObject device)
        {
            object nameObj = device.GetPropertyValue("Name");
            if (nameObj == null) return false;

            string deviceId = device.GetPropertyValue("DeviceID").ToString();
            if (!string.IsNullOrEmpty(deviceId))
            {
                var pattern = @"(VID_)(?<vid>.+?)(\+)";
                string strVid = Regex.Match(deviceId, pattern).Groups["vid"].Value;
                Console.WriteLine(strVid);

                if (strVid == "0403")
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Can be called from any thread. Off the UI thread, Invoke runs this same method on the UI
        /// thread and waits for it to finish.
        /// </summary>
        public void WriteLog(LogLevel level, string text)
        {
            //メインで動いてなけりゃ、メインスレッドに実行させる
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<LogLevel, string>(WriteLog), level, text);
                return;
            }
            // The prefix marks the level. A level outside the three cases is logged with no
            // prefix.
            switch (level)
            {
                case LogLevel.Debug://デバッグ情報
                    text = "D: " + text;
                    break;
                case LogLevel.Info://うんうん的な情報
                    text = "I: " + text;
                    break;
                case LogLevel.Error://エラーメッセージ
                    text = "E: " + text;
                    break;
            }
            // The text is appended even though FormMainMenu_Load hides and disables textBox1.
            textBox1.Text += text + "\r\n";	//画面上にログを表示する
        }

        public enum LogLevel
        {
            Debug,
            Info,
            Error
        }

		/// <summary>
		/// The COM name that last passed TestPort. An empty string means no port is known; it is
		/// cleared when a device removal completes.
		/// </summary>
		public string m_strPortName = "";

        public FormMainMenu() {
            InitializeComponent();

            // Registers this instance as the shared main menu in AppCommon.
            AppCommon.MainMenu = this;

            // FormShowing and FormHiding are events of FormBase. Showing refreshes the buttons and
            // restarts the poll; hiding stops the poll and the TCP handlers.
            FormShowing += new FormShowingEventHandler(Form_Showing);
            FormHiding += new FormHidingEventHandler(Form_Hiding);
            popUpWaitDataDialog = new PopUpMessage("データ取得中");

            labelPageTitle.Text = Properties.Resources.MainMenu;

            ToolStripMenuItemAdjustment.Enabled = false;

            buttonPortableSetting.Enabled = false;      //ホーム画面ボタンの無効化はここ

            ToolStripMenuItemSettingIPAddress.Enabled = true;
        }

        /// <summary>
        /// Hides and disables the adjustment, debug-back and log controls. It then claims and
        /// starts the first port scan and starts the one-second connect poll.
        /// </summary>
        private void FormMainMenu_Load(object sender, EventArgs e)
        {
            this.buttonDebugMMBack.Visible = false;
            this.buttonDebugMMBack.Enabled = false;
            this.buttonAdjustBP.Visible = false;
            this.buttonAdjustBP.Enabled = false;
            this.buttonAdjustMCAA.Visible = false;
            this.buttonAdjustMCAA.Enabled = false;
            this.textBox1.Visible = false;
            this.textBox1.Enabled = false;
            this.buttonAdjustPortable.Visible = false;
            this.buttonAdjustPortable.Enabled = false;

            // Ports are scanned once at load, because a device that was already plugged in raises
            // no arrival message. The scan is claimed here, on the UI thread as WndProc claims it.
            is_testing_port = true;
            var threadConnect = new Thread(CheckComPort);
            threadConnect.IsBackground = true;
            threadConnect.Start();

            timer1.Interval = 1000;
            timer1.Enabled = true;
        }

        public override void OnTcpRecvMCConnectResp(Object sender, TcpClient.RecvMCConnectEventArgs e) {
            if (e.Success) {
                // The controller kind is the high byte of the first 16-bit value in DeviceInfo.
                // BitConverter reads in machine byte order, so on a little-endian machine the
                // bytes {0x00, 0x02} give 0x0200, and 0x0200 >> 8 = 2.
                connected_machine_kind = (AppCommon.DeviceType)(BitConverter.ToInt16(e.DeviceInfo, 0) >> 8);
                FormBase.tcpClient.IsCommunicated = true;
                FormBase.tcpClient.connected_machine_kind = connected_machine_kind;
                this.EnableControls();
                timer1.Enabled = true;
            }
            else {
                // On a failed connect, the calling thread is blocked for three seconds, and then a
                // new connect request is sent.
                Thread.Sleep(3000);
                FormBase.tcpClient.Send_ConnectRequest();
            }
        }

        public override void OnTcpDisconnected(Object sender, EventArgs e) {
            this.EnableControls();
        }

        /// <summary>
        /// If the form does not fit the screen's working area in height or width, it is maximised.
        /// The socket is created here only the first time, while FormBase.tcpClient is still null.
        /// </summary>
        private void FormMainMenu_Shown(Object sender, EventArgs e) {            
            int winHeight = Screen.GetWorkingArea(this).Height;
            int winWidth = Screen.GetWorkingArea(this).Width;

            if ((winHeight < this.Height) || (winWidth < (this.Width)))
            {
                this.WindowState = FormWindowState.Maximized;
            }

            if (FormBase.tcpClient == null) {
                this.BaseSocketInitialize();
            }
        }

        private void Form_Showing(object sender, FormShowingEventArgs e) {
            this.EnableControls();
            if (FormBase.tcpClient != null) {
                this.AddTcpEventHandler();
            }
            // Disabling and then re-enabling the timer restarts its count, so the first poll after
            // showing comes one full interval later.
            this.timer1.Enabled = false;
            this.timer1.Interval = 1000;
            this.timer1.Enabled = true;
            this.EnableControls();
        }
        
        private void Form_Hiding(object sender, FormHidingEventArgs e) {
            // A hidden menu sends no connect requests and handles no TCP events until FormShowing
            // adds them back.
            this.timer1.Enabled = false;
            this.RemoveTcpEventHandler();
        }

        private void buttonSystemMonitor_Click(object sender, EventArgs e)
        {
            this.ShowSystemMonitor();
        }

        private void buttonEasySetting_Click(object sender, EventArgs e)
        {
            new FormEasySetting().Show();
            this.Hide();
        }

        private void buttonBPSetting_Click(object sender, EventArgs e)
        {
            new FormBPSetting(this).Show();
            this.Hide();
        }

        /// <summary>
        /// This button and buttonPortableSetting_Click do the same thing: both open PopUpInCamStop
        /// with the current controller kind. Only the button that EnableControls allows differs.
        /// </summary>
        private void buttonMC_AA_Setting_Click(object sender, EventArgs e)
        {
            PopUpInCamStop popUpInCamStop = new PopUpInCamStop(this);
            popUpInCamStop.deviceType = connected_machine_kind;
            popUpInCamStop.Show();
            this.Hide();            
        }

        private void buttonPortableSetting_Click(object sender, EventArgs e)
        {
            PopUpInCamStop popUpInCamStop = new PopUpInCamStop(this);
            popUpInCamStop.deviceType = connected_machine_kind;
            popUpInCamStop.Show();
            this.Hide();
        }

        private void buttonExit_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void buttonAdjustBP_Click(object sender, EventArgs e)
        {
            new FormAdjustmentBP(this).Show();
            this.Hide();
        }

        private void buttonAdjustMCAA_Click(object sender, EventArgs e)
        {
            new FormAdjustmentMCAA(this).Show();
            this.Hide();
        }

        private void buttonAdjustPortable_Click(object sender, EventArgs e)
        {
            new FormAdjustmentPortable(this).Show();
            this.Hide();
        }

        private void buttonDebugMMBack_Click(object sender, EventArgs e)
        {
            new PopUpIsCancel().Show();
            this.Hide();
        }

        public override void ToolStripMenuItemSettingIPAddress_Click(object sender, EventArgs e)
        {
            new FormIPAddressSetting().Show();
            // PreviousPage is set before hiding, so the IP-address form can tell that it was
            // opened from the main menu.
            AppCommon.PreviousPage = AppCommon.Page.Main;
            this.Hide();
        }

        private void FormMainMenu_SizeChanged(object sender, EventArgs e)
        {
            // The title panel follows the client width and keeps a fixed height of 25.
            panelPageTitle.Size = new System.Drawing.Size(this.ClientSize.Width, 25);
        }

        /// <summary>
        /// Callable from any thread. Rules: SystemMonitor needs TCP communication; EasySetting
        /// needs both BPconnect and TCP; BPSetting needs only BPconnect; MC_AA needs TCP with a
        /// MainController; Portable needs TCP with a PoratbleController. Each button's colour
        /// follows its Enabled state.
        /// </summary>
        private void EnableControls() {
            if (this.InvokeRequired) {
                this.Invoke((MethodInvoker)(() => {
                    this.EnableControls();
                }));
                return;
            }

            if (FormBase.tcpClient != null) {
                if (this.buttonSystemMonitor != null) {
                    this.buttonSystemMonitor.Enabled = (FormBase.tcpClient.IsCommunicated == true) ? true : false;
                }
                if (this.buttonEasySetting != null) {
                    this.buttonEasySetting.Enabled = ((this.BPconnect) && (FormBase.tcpClient.IsCommunicated == true)) ? true : false;
                }
                if (this.buttonBPSetting != null) {
                    this.buttonBPSetting.Enabled = (this.BPconnect == true) ? true : false;
                }
                if (this.buttonMC_AA_Setting != null) {
                    this.buttonMC_AA_Setting.Enabled = ((FormBase.tcpClient.IsCommunicated) && (connected_machine_kind == AppCommon.DeviceType.MainController)) ? true : false;
                }
                if (this.buttonPortableSetting != null) {
                    this.buttonPortableSetting.Enabled = ((FormBase.tcpClient.IsCommunicated) && (connected_machine_kind == AppCommon.DeviceType.PoratbleController)) ? true : false;
                }

                if (this.buttonSystemMonitor != null) {
                    this.buttonSystemMonitor.BackColor = this.buttonSystemMonitor.Enabled ? System.Drawing.Color.WhiteSmoke : System.Drawing.Color.DarkGray;
                }
                if (this.buttonEasySetting != null) {
                    this.buttonEasySetting.BackColor = this.buttonEasySetting.Enabled ? System.Drawing.Color.WhiteSmoke : System.Drawing.Color.DarkGray;
                }
                if (this.buttonBPSetting != null) {
                    this.buttonBPSetting.BackColor = this.buttonBPSetting.Enabled ? System.Drawing.Color.WhiteSmoke : System.Drawing.Color.DarkGray;
                }
                if (this.buttonMC_AA_Setting != null) {
                    this.buttonMC_AA_Setting.BackColor = this.buttonMC_AA_Setting.Enabled ? System.Drawing.Color.WhiteSmoke : System.Drawing.Color.DarkGray;
                }
                if (this.buttonPortableSetting != null) {
                    this.buttonPortableSetting.BackColor = this.buttonPortableSetting.Enabled ? System.Drawing.Color.WhiteSmoke : System.Drawing.Color.DarkGray;
                }
            }
            else {
                if (this.buttonSystemMonitor != null) {
                    this.buttonSystemMonitor.Enabled = false;
                }
                if (this.buttonEasySetting != null) {
                    this.buttonEasySetting.Enabled = false;
                }
                if (this.buttonBPSetting != null) {
                    this.buttonBPSetting.Enabled = (this.BPconnect == true) ? true : false;
                }
                if (this.buttonMC_AA_Setting != null) {
                    this.buttonMC_AA_Setting.Enabled = false;
                }
                if (this.buttonPortableSetting != null) {
                    this.buttonPortableSetting.Enabled = false;
                }

                if (this.buttonSystemMonitor != null) {
                    this.buttonSystemMonitor.BackColor = System.Drawing.Color.DarkGray;
                }
                if (this.buttonEasySetting != null) {
                    this.buttonEasySetting.BackColor = System.Drawing.Color.DarkGray;
                }
                if (this.buttonBPSetting != null) {
                    this.buttonBPSetting.BackColor = this.buttonBPSetting.Enabled ? System.Drawing.Color.WhiteSmoke : System.Drawing.Color.DarkGray;
                }
                if (this.buttonMC_AA_Setting != null) {
                    this.buttonMC_AA_Setting.BackColor = System.Drawing.Color.DarkGray;
                }
                if (this.buttonPortableSetting != null) {
                    this.buttonPortableSetting.BackColor = System.Drawing.Color.DarkGray;
                }
            }
        }

        /// <summary>
        /// Passes the controller kind to the monitor before showing it. Calls from other threads
        /// are sent to the UI thread.
        /// </summary>
        private void ShowSystemMonitor() {
            if (this.InvokeRequired) {
                this.Invoke((MethodInvoker)(() => {
                    this.ShowSystemMonitor();
                }));
                return;
            }

            FormSystemMonitor frm = new FormSystemMonitor();
            frm.connected_machine_kind = connected_machine_kind;
            // The menu hides first, stopping its connect poll: where Show raises Shown (and its
            // modal wait box) before returning, a poll that kept running could share every tick
            // with the monitor's and keep the monitor from ever sending its request.
            this.Hide();
            frm.Show();
        }

        /// <summary>
        /// A connect request is sent only when a client exists, is connected, and has nothing
        /// waiting in its send list. At the one-second interval this gives at most one request per
        /// second and none while earlier sends are pending.
        /// </summary>
        private void timer1_Tick_1(object sender, EventArgs e)
        {
            if ((FormBase.tcpClient != null) && (FormBase.tcpClient.currentSendList != null) && (FormBase.tcpClient.currentSendList.Count == 0)&& (FormBase.tcpClient.IsConnected()))
            {
                FormBase.tcpClient.Send_ConnectRequest();
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposing components also disposes timer1, because timer1 was created inside that
            // container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMainMenu));
            this.buttonSystemMonitor = new System.Windows.Forms.Button();
            this.buttonEasySetting = new System.Windows.Forms.Button();
            this.buttonBPSetting = new System.Windows.Forms.Button();
            this.buttonMC_AA_Setting = new System.Windows.Forms.Button();
            this.buttonPortableSetting = new System.Windows.Forms.Button();
            this.buttonExit = new System.Windows.Forms.Button();
            this.buttonAdjustBP = new System.Windows.Forms.Button();
            this.buttonAdjustMCAA = new System.Windows.Forms.Button();
            this.buttonDebugMMBack = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.buttonAdjustPortable = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panelPageTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelPageTitle
            // 
            resources.ApplyResources(this.panelPageTitle, "panelPageTitle");
            // 
            // buttonSystemMonitor
            // 
            this.buttonSystemMonitor.BackColor = System.Drawing.Color.WhiteSmoke;
            resources.ApplyResources(this.buttonSystemMonitor, "buttonSystemMonitor");
            this.buttonSystemMonitor.Name = "buttonSystemMonitor";
            this.buttonSystemMonitor.UseVisualStyleBackColor = false;
            this.buttonSystemMonitor.Click += new System.EventHandler(this.buttonSystemMonitor_Click);
            // 
            // buttonEasySetting
            // 
            this.buttonEasySetting.BackColor = System.Drawing.Color.WhiteSmoke;
            resources.ApplyResources(this.buttonEasySetting, "buttonEasySetting");
            this.buttonEasySetting.Name = "buttonEasySetting";
            this.buttonEasySetting.UseVisualStyleBackColor = false;
            this.buttonEasySetting.Click += new System.EventHandler(this.buttonEasySetting_Click);
            // 
            // buttonBPSetting
            // 
            this.buttonBPSetting.BackColor = System.Drawing.Color.WhiteSmoke;
            resources.ApplyResources(this.buttonBPSetting, "buttonBPSetting");
            this.buttonBPSetting.Name = "buttonBPSetting";
            this.buttonBPSetting.UseVisualStyleBackColor = false;
            this.buttonBPSetting.Click += new System.EventHandler(this.buttonBPSetting_Click);
            // 
            // buttonMC_AA_Setting
            // 
            this.buttonMC_AA_Setting.BackColor = System.Drawing.Color.WhiteSmoke;
            resources.ApplyResources(this.buttonMC_AA_Setting, "buttonMC_AA_Setting");
            this.buttonMC_AA_Setting.Name = "buttonMC_AA_Setting";
            this.buttonMC_AA_Setting.UseVisualStyleBackColor = false;
            this.buttonMC_AA_Setting.Click += new System.EventHandler(this.buttonMC_AA_Setting_Click);
            // 
            // buttonPortableSetting
            // 
            this.buttonPortableSetting.BackColor = System.Drawing.Color.WhiteSmoke;
            resources.ApplyResources(this.buttonPortableSetting, "buttonPortableSetting");
            this.buttonPortableSetting.Name = "buttonPortableSetting";
            this.buttonPortableSetting.UseVisualStyleBackColor = false;
            this.buttonPortableSetting.Click += new System.EventHandler(this.buttonPortableSetting_Click);
            // 
            // buttonExit
            // 
            resources.ApplyResources(this.buttonExit, "buttonExit");
            this.buttonExit.Name = "buttonExit";
            this.buttonExit.UseVisualStyleBackColor = true;
            this.buttonExit.Click += new System.EventHandler(this.buttonExit_Click);
            // 
            // buttonAdjustBP
            // 
            resources.ApplyResources(this.buttonAdjustBP, "buttonAdjustBP");
            this.buttonAdjustBP.Name = "buttonAdjustBP";
            this.buttonAdjustBP.UseVisualStyleBackColor = true;
            this.buttonAdjustBP.Click += new System.EventHandler(this.buttonAdjustBP_Click);
            // 
            // buttonAdjustMCAA
            // 
            resources.ApplyResources(this.buttonAdjustMCAA, "buttonAdjustMCAA");
            this.buttonAdjustMCAA.Name = "buttonAdjustMCAA";
            this.buttonAdjustMCAA.UseVisualStyleBackColor = true;
            this.buttonAdjustMCAA.Click += new System.EventHandler(this.buttonAdjustMCAA_Click);
            // 
            // buttonDebugMMBack
            // 
            resources.ApplyResources(this.buttonDebugMMBack, "buttonDebugMMBack");
            this.buttonDebugMMBack.Name = "buttonDebugMMBack";
            this.buttonDebugMMBack.UseVisualStyleBackColor = true;
            this.buttonDebugMMBack.Click += new System.EventHandler(this.buttonDebugMMBack_Click);
            // 
            // textBox1
            // 
            resources.ApplyResources(this.textBox1, "textBox1");
            this.textBox1.Name = "textBox1";
            // 
            // buttonAdjustPortable
            // 
            resources.ApplyResources(this.buttonAdjustPortable, "buttonAdjustPortable");
            this.buttonAdjustPortable.Name = "buttonAdjustPortable";
            this.buttonAdjustPortable.UseVisualStyleBackColor = true;
            this.buttonAdjustPortable.Click += new System.EventHandler(this.buttonAdjustPortable_Click);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick_1);
            // 
            // FormMainMenu
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.WindowFrame;
            this.Controls.Add(this.buttonAdjustPortable);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.buttonDebugMMBack);
            this.Controls.Add(this.buttonAdjustMCAA);
            this.Controls.Add(this.buttonAdjustBP);
            this.Controls.Add(this.buttonExit);
            this.Controls.Add(this.buttonPortableSetting);
            this.Controls.Add(this.buttonMC_AA_Setting);
            this.Controls.Add(this.buttonBPSetting);
            this.Controls.Add(this.buttonEasySetting);
            this.Controls.Add(this.buttonSystemMonitor);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FormMainMenu";
            this.Load += new System.EventHandler(this.FormMainMenu_Load);
            this.Shown += new System.EventHandler(this.FormMainMenu_Shown);
            this.SizeChanged += new System.EventHandler(this.FormMainMenu_SizeChanged);
            this.Controls.SetChildIndex(this.buttonSystemMonitor, 0);
            this.Controls.SetChildIndex(this.buttonEasySetting, 0);
            this.Controls.SetChildIndex(this.buttonBPSetting, 0);
            this.Controls.SetChildIndex(this.buttonMC_AA_Setting, 0);
            this.Controls.SetChildIndex(this.buttonPortableSetting, 0);
            this.Controls.SetChildIndex(this.buttonExit, 0);
            this.Controls.SetChildIndex(this.buttonAdjustBP, 0);
            this.Controls.SetChildIndex(this.buttonAdjustMCAA, 0);
            this.Controls.SetChildIndex(this.buttonDebugMMBack, 0);
            this.Controls.SetChildIndex(this.textBox1, 0);
            this.Controls.SetChildIndex(this.panelPageTitle, 0);
            this.Controls.SetChildIndex(this.buttonAdjustPortable, 0);
            this.panelPageTitle.ResumeLayout(false);
            this.panelPageTitle.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region Designer variables

        private System.Windows.Forms.Button buttonSystemMonitor;
        private System.Windows.Forms.Button buttonEasySetting;
        private System.Windows.Forms.Button buttonBPSetting;
        private System.Windows.Forms.Button buttonMC_AA_Setting;
        private System.Windows.Forms.Button buttonPortableSetting;
        private System.Windows.Forms.Button buttonExit;
        private System.Windows.Forms.Button buttonAdjustBP;
        private System.Windows.Forms.Button buttonAdjustMCAA;
        private System.Windows.Forms.Button buttonDebugMMBack;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button buttonAdjustPortable;
        /// <summary>
        /// Owns timer1, so Dispose frees the timer through it.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Drives the one-second connect poll. Load, Form_Showing and a successful connect response
        /// start it, and Form_Hiding stops it.
        /// </summary>
        private System.Windows.Forms.Timer timer1;

        #endregion
	}
}
