/*
 * Drives a device test and adjustment screen over a USB serial port. Each button handler opens
 * serialPort1 through USB_SerialOpen, using the name held in portName. It then sends a command,
 * either through the USBSerial helper or by writing a newline-ended text line and reading one
 * reply line, shows the outcome in a message box, and closes the port in finally. Error_str is set
 * before each step so the generic catch can show which step failed. portName comes from the main
 * menu on Shown, from a device scan started by WM_DEVICECHANGE arrival messages, and is cleared by
 * removal messages. Toggle tests keep their state in "1"/"0" string fields and button colours, and
 * disable the buttons that conflict with them while they run.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.IO.Ports;
using System.Management;
using System.Threading;
using System.Windows.Forms;
using System.Globalization;
using System.Diagnostics;
using MK9_System_Manager.Common;


namespace MK9_System_Manager
{
    public partial class FormAdjustmentBP : FormBase
    {
        //変数
        public volatile bool backbutton = false;
        /// <summary>
        /// Toggle state for the LED test. "1" means the next press starts the test and "0" means it
        /// ends it. The current value is passed to serial.LEDTest before it is flipped, so the
        /// start press sends "1" and the end press sends "0".
        /// </summary>
        public volatile string LEDTest = "1";
        /// <summary>
        /// Toggle state read and flipped only by buttonAllOnLCD_Click. It starts at "1", so the
        /// first press starts the test.
        /// </summary>
        public string LCDON = "1";
        /// <summary>
        /// Toggle state for the all-off LCD test, read and flipped only by buttonAllOffLCD_Click.
        /// It uses the same "1" then "0" scheme as LCDON.
        /// </summary>
        public string LCDOFF = "1";
        /// <summary>
        /// True only while the LED test runs. While it is set, FormClosing cancels every close and
        /// buttonSendContinuity_Click sends nothing.
        /// </summary>
        public bool buttonClickFlag = false;
        /// <summary>
        /// Stays false until FormAdjustmentBP_Shown has sent the first adjustment command.
        /// comboBoxChannel_SelectedIndexChanged ignores changes before then, so the selection made
        /// in ComboBoxSet leaves CH at 1.
        /// </summary>
        public bool initialize = false;
        /// <summary>
        /// Channel value 1 to 6 taken from the combo item's ItemValue. The command strings use
        /// SelectedIndex (0 to 5) instead: for example, "3ch" sets CH to 3, but the command text
        /// carries "2".
        /// </summary>
        public int CH = 1;
        /// <summary>
        /// COM name handed to USB_SerialOpen on every button press. It is taken from the main menu
        /// on Shown, replaced by the first answering port in CheckComPort, and set to null on a
        /// device removal message.
        /// </summary>
        public string portName;
        /// <summary>
        /// Text that the generic catch blocks show. Each handler sets it before the step that may
        /// fail, and the USBSerial calls receive it by ref so they can change it. Every finally
        /// block resets it to null.
        /// </summary>
        public string Error_str = null;
        public bool RF_flg;
        public bool Display_flg;
        public bool loopback_flg;
        /// <summary>
        /// Last readings from the volume, thermistor and voltage buttons. Each is also copied into
        /// its text box, and those boxes swallow typed keys.
        /// </summary>
        public string res_volA;
        public string res_volB;
        public string res_temp;
        public string res_pwrvol;
        public string res_LedTest;
        /// <summary>
        /// Model read by ReadBPType in Adjustment_Command. CheckComPort sets it to null before
        /// trying each port and stops at the first port that leaves it non-null. A removal message
        /// clears it.
        /// </summary>
        public string res_model;
        /// <summary>
        /// Version read by ReadCMVer in Adjustment_Command. A device removal message clears it
        /// together with res_model and portName.
        /// </summary>
        public string res_ver;
        /// <summary>
        /// The form that opened this one. Its m_strPortName seeds portName on Shown, and it is
        /// shown again when Back is pressed.
        /// </summary>
        private FormMainMenu mainMenu;

        /// <summary>
        /// UI culture captured when the form is built. The device scan thread gets it as its
        /// CurrentUICulture so that resource texts come out in the same language.
        /// </summary>
        public string culture = CultureInfo.CurrentUICulture.ToString();

        //io
        AsciiCheck ascii = new AsciiCheck();
        /// <summary>
        /// Helper that opens serialPort1 for a port name and runs the adjustment, LED, LCD and
        /// reading commands. Those commands report failures through the Error_str passed by ref.
        /// </summary>
        USBSerial serial = new USBSerial();

        private delegate void WriteLogDelegate();

        //シリアルポート
        enum Windows_Message
        {
            WM_DEVICECHANGE = 0x0219, // 接続中のハードウェアに構成変更があった
        }
        enum DBT
        {
            DBT_DEVICEARRIVAL = 0x8000,         // 新デバイス接続時
            DBT_DEVICEMOVECOMPLETE = 0x8004,    // デバイス切断時
        };
        /// <summary>
        /// Chooses the prefix WriteLog puts before each line: "D: ", "I: " or "E: ".
        /// </summary>
        public enum LogLevel   // ログ出力時に使用するタグ
        {
            Debug = 0,
            Info = 1,
            Error = 2,
        }
        /// <summary>
        /// Only WM_DEVICECHANGE is examined, keyed on its WParam. Every message, including this
        /// one, still goes on to base.WndProc, so the form's normal message handling is unchanged.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == (int)Windows_Message.WM_DEVICECHANGE)
            {
                switch (m.WParam.ToInt32())
                {
                    case (int)DBT.DBT_DEVICEARRIVAL:
                        // AppプロセスからCheckComPort()メソッドを開始する。
                        Thread thread = new Thread(new ThreadStart(CheckComPort));
                        // As a background thread, a pending scan does not keep the process alive
                        // when the application exits.
                        thread.IsBackground = true;
                        thread.CurrentUICulture = new CultureInfo(culture);
                        thread.Start();
                        break;
                    // The message is not matched against portName, so any device removal clears
                    // the port name, model and version. Until a device arrives again, button
                    // presses pass null to USB_SerialOpen.
                    case (int)DBT.DBT_DEVICEMOVECOMPLETE:
                        // デバイス切断時の処理
                        WriteLog(LogLevel.Info, "接続が解除されました");
                        res_ver = null;
                        res_model = null;
                        portName = null;
                        break;
                    default:
                        break;
                }
            }
            base.WndProc(ref m);
        }

        //CheckComPortメソッド
        private void CheckComPort()
        {
            // The arrival thread hands the scan to the UI thread, where the button handlers use
            // serialPort1 and Error_str too, so the two never run at the same time.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(CheckComPort));
                return;
            }
            // Failures from the WMI query or the name parsing are only written to tbLog as errors,
            // with no message box. tbLog is hidden from Load on. Failures inside
            // Adjustment_Command do not reach this catch, because that method shows its own
            // message box.
            try
            {
                // ComPort情報を取得
                List<ManagementObject> devices = GetSerialDevices();
                // ComPortの名前を取得(ex. COM3)
                foreach (var device in devices)
                {
                    string name;
                    GetComPortName(device, out name);
                    // 何かしらポートが繋がったら通信処理試行
                    if (!string.IsNullOrEmpty(name) && name != "COM1")
                    {
                        portName = name;
                        WriteLog(LogLevel.Info, portName + "を見つけました");
                        // The first port that answers with its model is kept in portName; later
                        // devices are not tried.
                        res_model = null;
                        // Opens the port, enters adjustment mode and reads the model. If the port
                        // does not open, or the model read throws, res_model stays null and the
                        // loop goes on to the next device.
                        Adjustment_Command();
                        if (res_model != null) break;
                    }
                }
            }
            catch (Exception e)
            {
                WriteLog(LogLevel.Error, e.Message);
            }
        }
        /// <summary>
        /// Queries every Win32_PnPEntity instance through WMI and keeps those whose Name contains
        /// "COM" followed by one to three digits, the first of them non-zero. For example, "USB
        /// Serial Device (COM12)" is kept. The pattern is not anchored, so it can match anywhere in
        /// the name.
        /// </summary>
        private List<ManagementObject> GetSerialDevices() // デバイス取得
        {
            List<ManagementObject> devices = new List<ManagementObject>();

            var ComPortDevices = new ManagementClass("Win32_PnPEntity");
            var serialDevices = ComPortDevices.GetInstances();
            // "COM0" does not match because the first digit must be 1 to 9. "COM1234" still
            // matches, because the first three digits satisfy the pattern.
            var portNameRegex = new Regex(@"(COM[1-9][0-9]?[0-9]?)");
            foreach (ManagementObject device in serialDevices)
            {
                var name = device.GetPropertyValue("Name");
                if (name != null && portNameRegex.IsMatch(name.ToString()))
                {
                    devices.Add(device);
                }
            }
            return devices;
        }
        /// <summary>
        /// Sets portName to the COM name in brackets in Name. For example, "USB Serial Device
        /// (COM12)" gives "COM12"; other bracketed text before it is passed over. If Name matches
        /// the COM pattern but has no "(COMn)", the result is an empty string, which CheckComPort
        /// skips.
        /// </summary>
        private void GetComPortName(ManagementObject device, out String portName)
        {
            portName = null;
            var portNameRegex = new Regex(@"(COM[1-9][0-9]?[0-9]?)");
            var name = device.GetPropertyValue("Name");
            if (name == null) return;
            string deviceName = name.ToString();
            if (portNameRegex.IsMatch(deviceName))
            {
                var pattern = @"(\()(?<portName>COM[1-9][0-9]?[0-9]?)(\))";
                portName = Regex.Match(deviceName, pattern).Groups["portName"].Value;
                Console.WriteLine(portName);
            }
        }
        
        /// <summary>
        /// Returns true only when the DeviceID text between "VID_" and the next "+" equals a fixed
        /// literal. For example, "VID_ABCD+X" yields "ABCD". It returns false when Name is null or
        /// DeviceID is empty.
        /// </summary>
        private bool IsBelbenixBP(ManagementObject device)
        {
            var name = device.GetPropertyValue("Name");
            if (name == null)
            {
                return false;
            }
            var deviceID = device.GetPropertyValue("DeviceID").ToString();
            if (!string.IsNullOrEmpty(deviceID))
            {
                var pattern = @"(VID_)(?<vid>.+?)(\+)";
                // The lazy ".+?" stops at the first "+" after "VID_". If there is no match, Value
                // is an empty string, which cannot equal the literal.
                var vid = Regex.Match(deviceID, pattern).Groups["vid"].Value;
                Console.WriteLine(vid);
                if (vid == "TBD")
                {
                    return true;
                }
            }
            return false;
        }

        //WriteLog
       public void WriteLog(LogLevel level, string text)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<LogLevel, string>(WriteLog), new object[] { level, text });
                return;
            }
            // There is no default branch, so a LogLevel value outside the three listed is appended
            // without a prefix.
            switch (level)
            {
                case LogLevel.Debug:
                    text = "D: " + text;
                    break;
                case LogLevel.Info:
                    text = "I: " + text;
                    break;
                case LogLevel.Error:
                    text = "E: " + text;
                    break;
            }
            // Each entry ends with CRLF so that the multiline box shows one entry per line.
            tbLog.Text += text + "\r\n";
        }
        //Form
        private void FormAdjustmentBP_Load(object sender, EventArgs e)
        {
            buttonBack.Visible = false;
            buttonBack.Enabled = false;
            tbLog.Visible = false;
            tbLog.Enabled = false;
        }

        /// <summary>
        /// Runs once, when the form first appears. Only then does the form take the main menu's
        /// port and talk to the device, so the first command goes out after the layout has been
        /// shown.
        /// </summary>
        private void FormAdjustmentBP_Shown(object sender, EventArgs e)
        {
            //Display Resolution Setting 
            int height = Screen.GetWorkingArea(this).Height;
            int width = System.Windows.Forms.Screen.GetWorkingArea(this).Width;
            // If the form is larger than the screen's working area in either direction, it is
            // maximized so that no control falls off-screen.
            if (height < this.Height || width < this.Width)
            {
                this.WindowState = FormWindowState.Maximized;
            }

            // Places the caret at the end of the channel text without selecting any of it.
            this.comboBoxChannel.Select(this.comboBoxChannel.Text.Length, 0);
            // The port chosen on the main menu is used until a device arrival scan or a removal
            // message replaces it.
            portName = mainMenu.m_strPortName;
            Adjustment_Command();
            // Set only after the first adjustment command, so that channel changes from here on
            // update CH.
            this.initialize = true;
        }

        /// <summary>
        /// mainMenu is stored before InitializeComponent. ComboBoxSet must run after it because it
        /// fills the combo boxes created there.
        /// </summary>
        public FormAdjustmentBP(FormMainMenu _mainMenu)
        {
            mainMenu = _mainMenu;

            InitializeComponent();

            ComboBoxSet();

			labelPageTitle.Text = Properties.Resources.TestMode;
            ToolStripMenuItemAdjustment.Enabled = false;
        }

        #region ComboBox Initialize
        /// <summary>
        /// Builds six channel items, values 1 to 6 shown as "1ch" to "6ch", and two antenna items,
        /// values 0 and 1 shown as "ANT A" and "ANT B". Index 0 is selected in both. The command
        /// strings later use SelectedIndex, so "ANT B" is sent as 1.
        /// </summary>
        private void ComboBoxSet()
        {
            List<MK9_System_Manager.Common.ItemSet> cb_ch = new List<MK9_System_Manager.Common.ItemSet>();
            List<MK9_System_Manager.Common.ItemSet> cb_ant = new List<MK9_System_Manager.Common.ItemSet>();
            // The bound i < 7 gives exactly the values 1 through 6.
            for (int i = 1; i < 7; i++)
            {
                cb_ch.Add(new MK9_System_Manager.Common.ItemSet(i, i.ToString() + "ch"));
            }

            this.comboBoxChannel.DataSource = cb_ch;
            comboBoxChannel.DisplayMember = "ItemDisp";
            comboBoxChannel.ValueMember = "ItemValue";
            comboBoxChannel.SelectedIndex = 0;
            // Called while initialize is still false, so the call leaves CH unchanged at 1.
            comboBoxChannel_SelectedIndexChanged(null, null);

            cb_ant.Add(new MK9_System_Manager.Common.ItemSet(0, "ANT A"));
            cb_ant.Add(new MK9_System_Manager.Common.ItemSet(1, "ANT B"));

            this.comboBoxANT.DataSource = cb_ant;
            comboBoxANT.DisplayMember = "ItemDisp";
            comboBoxANT.ValueMember = "ItemValue";
            comboBoxANT.SelectedIndex = 0;
            comboBoxANT_SelectedIndexChanged(null, null);
        }
        #endregion

        /// <summary>
        /// backbutton is set before Close so that FormClosed sees a deliberate return and does not
        /// exit the application. The main menu is shown first, so it is already visible when this
        /// form closes.
        /// </summary>
        private void buttonBack_Click(object sender, EventArgs e)
        {
            backbutton = true;
            mainMenu.Show();
            this.Close();
        }
        #region comboBoxIndexChanged
        /// <summary>
        /// The cast expects SelectedValue to be the int ItemValue of the bound ItemSet. Before
        /// initialize is true, the change is ignored.
        /// </summary>
        private void comboBoxChannel_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.initialize == true)
            {
                CH = (int)comboBoxChannel.SelectedValue;
            }
        }

        /// <summary>
        /// Nothing is stored here, because every command reads the antenna straight from
        /// comboBoxANT.SelectedIndex when the string is built.
        /// </summary>
        private void comboBoxANT_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
        #endregion comboBoxIndexChanged

        private void buttonEachOnLED_Click(object sender, EventArgs e)
        {
            // If the port does not open, the handler ends with no message. The same holds for
            // every serial handler below.
            USB_SerialOpen();
            if (serialPort1.IsOpen == true)
            {
                try
                {
                    Error_str = MK9_System_Manager.Properties.Resources.SendError;
                    // The current LEDTest value is sent before the flip below. If the call throws,
                    // the flip is skipped, and the test state and buttons stay as they were.
                    serial.LEDTest(ref Error_str, LEDTest);

                    if (LEDTest == "1")
                    {
                        LEDTest = "0";
                        // Marks the LED test as running, which blocks closing the form and
                        // continuous send until the second press ends it.
                        this.buttonClickFlag = true;
                        this.buttonEachOnLED.BackColor = System.Drawing.SystemColors.Info;
                        // The two LCD tests are disabled while the LED test runs and are enabled
                        // again on the ending press.
                        this.buttonAllOnLCD.Enabled = false;
                        this.buttonAllOffLCD.Enabled = false;
                        MessageBox.Show(MK9_System_Manager.Properties.Resources.StartLEDTest, "MK9 System Manager",
                         MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        LEDTest = "1";
                        this.buttonClickFlag = false;
                        this.backbutton = false;
                        this.buttonEachOnLED.BackColor = System.Drawing.SystemColors.ControlLight;
                        this.buttonAllOnLCD.Enabled = true;
                        this.buttonAllOffLCD.Enabled = true;
                        MessageBox.Show(MK9_System_Manager.Properties.Resources.FinishLEDTest, "MK9 System Manager",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                catch (TimeoutException ex)
                {
                    Console.WriteLine(ex);
                    MessageBox.Show(MK9_System_Manager.Properties.Resources.TimeOut, "MK9 System Manager",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex);
                    MessageBox.Show(Error_str, "MK9 System Manager",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    // Runs on success and on failure alike, so the port never stays open between
                    // presses.
                    Error_str = null;
                    this.serialPort1.Close();
                }
            }
        }

        /// <summary>
        /// Toggles the all-on LCD test the same way LCDON does, with "1" to start and "0" to end.
        /// Closing the window while it runs exits the application, as any close not through Back
        /// does. The other display tests are disabled until it ends.
        /// </summary>
        private void buttonAllOnLCD_Click(object sender, EventArgs e)
        {
            USB_SerialOpen();
            if (serialPort1.IsOpen == true)
            {
                try
                {
                    Error_str = MK9_System_Manager.Properties.Resources.SendError;
                    // As with the LED test, the value goes to the device before it is flipped, so
                    // a failed send leaves LCDON and the buttons unchanged.
                    serial.LCDON(ref Error_str, LCDON);
                        if (LCDON == "1")
                    {
                        LCDON = "0";
                        this.buttonAllOnLCD.BackColor = System.Drawing.SystemColors.Info;
                        this.buttonAllOffLCD.Enabled = false;
                        this.buttonEachOnLED.Enabled = false;
                        MessageBox.Show(MK9_System_Manager.Properties.Resources.StartAllOnLCD, "MK9 System Manager",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        LCDON = "1";
                        this.backbutton = false;
                        this.buttonAllOnLCD.BackColor = System.Drawing.SystemColors.ControlLight;
                        this.buttonAllOffLCD.Enabled = true;
                        this.buttonEachOnLED.Enabled = true;
                        MessageBox.Show(MK9_System_Manager.Properties.Resources.FinishAllOnLCD, "MK9 System Manger",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                catch (TimeoutException ex)
                {
                    Console.WriteLine(ex);
                    MessageBox.Show(MK9_System_Manager.Properties.Resources.TimeOut, "MK9 System Manager",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex);
                    MessageBox.Show(Error_str, "MK9 System Manager",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    Error_str = null;
                    this.serialPort1.Close();
                }
            }
        }

        /// <summary>
        /// Mirrors the all-on test using LCDOFF. While it runs, the all-on and LED buttons are
        /// disabled, and the ending press enables them again.
        /// </summary>
        private void buttonAllOffLCD_Click(object sender, EventArgs e)
        {
            USB_SerialOpen();
            if (serialPort1.IsOpen == true)
            {
                try
                {
                    Error_str = MK9_System_Manager.Properties.Resources.SendError;
                    // The call comes before the flip, so a throw here leaves LCDOFF at its old
                    // value and the next press retries the same step.
                    serial.LCDOFF(ref Error_str, LCDOFF);
                    if (LCDOFF == "1")
                    {
                        LCDOFF = "0";
                        this.buttonAllOffLCD.BackColor = System.Drawing.SystemColors.Info;
                        this.buttonAllOnLCD.Enabled = false;
                        this.buttonEachOnLED.Enabled = false;
                        MessageBox.Show(MK9_System_Manager.Properties.Resources.StartAllOffLCD, "MK9 System Manager",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        LCDOFF = "1";
                        this.backbutton = false;
                        this.buttonAllOffLCD.BackColor = System.Drawing.SystemColors.ControlLight;
                        this.buttonAllOnLCD.Enabled = true;
                        this.buttonEachOnLED.Enabled = true;
                        MessageBox.Show(MK9_System_Manager.Properties.Resources.FinishAllOffLCD, "MK9 System Manager",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                catch (TimeoutException ex)
                {
                    Console.WriteLine(ex);
                    MessageBox.Show(MK9_System_Manager.Properties.Resources.TimeOut, "MK9 System Manager",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex);
                    MessageBox.Show(Error_str, "MK9 System Manager",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    Error_str = null;
                    this.serialPort1.Close();
                }
            }
        }

        /// <summary>
        /// Reads volume A through the helper, stores it in res_volA and shows it in its read-only
        /// box. A confirmation box appears only after the value has been set.
        /// </summary>
        private void buttonVolumeA_Click(object sender, EventArgs e)
        {
            USB_SerialOpen();
            if (serialPort1.IsOpen == true)
            {
                try
                {
                    Error_str = MK9_System_Manager.Properties.Resources.SendError;
                    // If the read throws, res_volA and the text box keep their previous values.
                    res_volA = serial.ReadVolumeA(ref Error_str);
                    textBoxVolumeA.Text = res_volA;
                    MessageBox.Show(MK9_System_Manager.Properties.Resources.GetVolA, "MK9 System Manager",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                catch (TimeoutException ex)
                {
                    Console.WriteLine(ex);
                    MessageBox.Show(MK9_System_Manager.Properties.Resources.TimeOut, "MK9 System Manager",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex);
                    MessageBox.Show(Error_str, "MK9 System Manager",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    Error_str = null;
                    this.serialPort1.Close();
                }
            }
        }

        /// <summary>
        /// Same sequence as volume A, using ReadVolumeB and res_volB.
        /// </summary>
        private void buttonVolumeB_Click(object sender, EventArgs e)
        {
            USB_SerialOpen();
            if (serialPort1.IsOpen == true)
            {
                try
                {
                    Error_str = MK9_System_Manager.Properties.Resources.SendError;
                    res_volB = serial.ReadVolumeB(ref Error_str);
                    textBoxVolumeB.Text = res_volB;
                    MessageBox.Show(MK9_System_Manager.Properties.Resources.GetVolB, "MK9 System Manager",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                catch (TimeoutException ex)
                {
                    Console.WriteLine(ex);
                    MessageBox.Show(MK9_System_Manager.Properties.Resources.TimeOut, "MK9 System Manager",
                     MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex);
                    MessageBox.Show(Error_str, "MK9 System Manager",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    Error_str = null;
                    this.serialPort1.Close();
                }
            }
        }

        /// <summary>
        /// Same sequence as the volume readings, using ReadThermistor, with the result kept in
        /// res_temp.
        /// </summary>
        private void buttonThermistor_Click(object sender, EventArgs e)
        {
            USB_SerialOpen();
            if (serialPort1.IsOpen == true)
            {
                try
                {
                    Error_str = MK9_System_Manager.Properties.Resources.SendError;
                    res_temp = serial.ReadThermistor(ref Error_str);
                    textBoxThermistor.Text = res_temp;
                    MessageBox.Show(MK9_System_Manager.Properties.Resources.GetThermistor, "MK9 System Manager",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                catch (TimeoutException ex)
                {
                    Console.WriteLine(ex);
                    MessageBox.Show(MK9_System_Manager.Properties.Resources.TimeOut, "MK9 System Manager",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex);
                    MessageBox.Show(Error_str, "MK9 System Manager",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    Error_str = null;
                    this.serialPort1.Close();
                }
            }
        }

        /// <summary>
        /// Same sequence as the other readings, using ReadVoltage, with the result kept in
        /// res_pwrvol.
        /// </summary>
        private void buttonVoltage_Click(object sender, EventArgs e)
        {
            USB_SerialOpen();
            if (serialPort1.IsOpen == true)
            {
                try
                {
                    Error_str = MK9_System_Manager.Properties.Resources.SendError;
                    res_pwrvol = serial.ReadVoltage(ref Error_str);
                    textBoxVoltage.Text = res_pwrvol;
                    MessageBox.Show(MK9_System_Manager.Properties.Resources.GetVoltage, "MK9 System Manager",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                catch (TimeoutException ex)
                {
                    Console.WriteLine(ex);
                    MessageBox.Show(MK9_System_Manager.Properties.Resources.TimeOut, "MK9 System Manager",
                     MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex);
                    MessageBox.Show(Error_str, "MK9 System Manager",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    Error_str = null;
                    this.serialPort1.Close();
                }
            }
        }

        /// <summary>
        /// Runs only after the user confirms with OK. It sends "verup" and waits for one reply
        /// line. "0" is success; "invalid" and any other reply set Error_str and throw, so that the
        /// generic catch shows that text.
        /// </summary>
        private void buttonVersionUpCPU_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(MK9_System_Manager.Properties.Resources.StartVersionUp, "MK9 System Manager",
        MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.OK)
            {
                USB_SerialOpen();
                if (serialPort1.IsOpen == true)
                {
                    try
                    {
                        Error_str = MK9_System_Manager.Properties.Resources.SendError;
                        // This is the same command text the DECT handler sends. Only the "CPU "
                        // prefix on the invalid-reply message differs.
                        this.serialPort1.Write("verup" + "\n");
                        // ReadLine waits for a newline or the port's read timeout and returns the
                        // text without the newline. A timeout reaches the TimeoutException catch
                        // instead of the generic one.
                        String recv = serialPort1.ReadLine();
                        Console.WriteLine("CPU VersionUp:" + recv);
                        if (recv == "0")
                        {
                            MessageBox.Show(MK9_System_Manager.Properties.Resources.VersionUp, "MK9 System Manager",
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else if(recv == "invalid")
                        {
                            Error_str = "CPU " + MK9_System_Manager.Properties.Resources.UndefinedVersionUp;
                            throw new Exception();
                        }
                        else
                        {
                            Error_str = MK9_System_Manager.Properties.Resources.FailedVersionUp;
                            throw new Exception();
                        }
                    }
                    catch (TimeoutException ex)
                    {
                        Console.WriteLine(ex);
                        MessageBox.Show(MK9_System_Manager.Properties.Resources.TimeOut, "MK9 System Manager",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex);
                        MessageBox.Show(Error_str, "MK9 System Manager",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    finally
                    {
                        Error_str = null;
                        this.serialPort1.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Identical flow to the CPU version-up handler, except that the log line and the
        /// invalid-reply message carry "DECT".
        /// </summary>
        private void buttonVersionUpDECT_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(MK9_System_Manager.Properties.Resources.StartVersionUp, "MK9 System Manager",
            MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.OK)
            {
                USB_SerialOpen();
                if (serialPort1.IsOpen == true)
                {
                    try
                    {
                        Error_str = MK9_System_Manager.Properties.Resources.SendError;
                        this.serialPort1.Write("verup" + "\n");
                        String recv = serialPort1.ReadLine();
                        Console.WriteLine("DECT VersionUp:" + recv);
                        if (recv == "0")
                        {
                            MessageBox.Show(MK9_System_Manager.Properties.Resources.VersionUp, "MK9 System Manager",
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else if (recv == "invalid")
                        {
                            Error_str = "DECT " + MK9_System_Manager.Properties.Resources.UndefinedVersionUp;
                            throw new Exception();
                        }
                        else
                        {
                            Error_str = MK9_System_Manager.Properties.Resources.FailedVersionUp;
                            throw new Exception();
                        }
                    }
                    catch (TimeoutException ex)
                    {
                        Console.WriteLine(ex);
                        MessageBox.Show(MK9_System_Manager.Properties.Resources.TimeOut, "MK9 System Manager",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex);
                        MessageBox.Show(Error_str, "MK9 System Manager",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    finally
                    {
                        Error_str = null;
                        this.serialPort1.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Sends nothing while the LED test flag is set. The command has the form "rftxcont
        /// &lt;channel index&gt; &lt;antenna index&gt;": for example, "3ch" with "ANT B" gives
        /// "rftxcont 2 1".
        /// </summary>
        private void buttonSendContinuity_Click(object sender, EventArgs e)
        {
            USB_SerialOpen();
            if (serialPort1.IsOpen == true && this.buttonClickFlag == false)
            {
                try
                {
                    //Combobox Item
                    String serialString = "rftxcont " + comboBoxChannel.SelectedIndex.ToString() + " " + comboBoxANT.SelectedIndex.ToString() + "\n";
                    Error_str = MK9_System_Manager.Properties.Resources.SendError;
                    serialPort1.Write(serialString);

                    // Error_str is switched after the write so that a read failure, timeouts
                    // included, since there is only one catch, shows the receive error instead of
                    // the send error.
                    Error_str = MK9_System_Manager.Properties.Resources.RecvError;
                    String ack = serialPort1.ReadLine();
                    if (ack == "0")
                    {
                        MessageBox.Show(MK9_System_Manager.Properties.Resources.StartContinuousSend, "MK9 System Manager",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else if(ack == "invalid")
                    {
                        Error_str = MK9_System_Manager.Properties.Resources.UndefinedContinuousSend;
                        throw new Exception();
                    }
                    else
                    {
                        Error_str = MK9_System_Manager.Properties.Resources.FailedContinuousSend;
                        throw new Exception();
                    }
                }
                catch (Exception ex)
                {
                    //Burstボタン解除
                    if (this.buttonSendBurst1.BackColor == System.Drawing.SystemColors.ControlLight)
                    {
                        Button_Enable();
                    }
                    else
                    {
                        this.buttonSendBurst1.Enabled = true;
                    }
                    Console.WriteLine(ex);
                    MessageBox.Show(Error_str, "MK9 System Manager",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    Error_str = null;
                    this.serialPort1.Close();
                }
            }
        }

        /// <summary>
        /// Sends the same "rftxcont" command text as continuous send, built from the same combo
        /// indexes. Only the success and error messages differ.
        /// </summary>
        private void buttonSendBurst_Click(object sender, EventArgs e)
        {
            USB_SerialOpen();
            if (serialPort1.IsOpen == true)
            {
                try
                {
                    String Burst = "rftxcont " + comboBoxChannel.SelectedIndex.ToString() + " " + comboBoxANT.SelectedIndex.ToString() + "\n";
                    Error_str = MK9_System_Manager.Properties.Resources.SendError;
                    serialPort1.Write(Burst);
                    Error_str = MK9_System_Manager.Properties.Resources.RecvError;
                    String ack = serialPort1.ReadLine();
                    if (ack == "0")
                    {
                        MessageBox.Show(MK9_System_Manager.Properties.Resources.StartBurstSend, "MK9 System Manager",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else if(ack == "invalid")
                    {
                        Error_str = MK9_System_Manager.Properties.Resources.UndefinedBurstSend;
                        throw new Exception();
                    }
                    else
                    {
                        Error_str = MK9_System_Manager.Properties.Resources.FailedBurstSend;
                        throw new Exception();
                    }
                }
                catch (Exception ex)
                {
                    // Same recovery rule as in continuous send: all buttons are enabled again when
                    // the burst button has its default colour, and otherwise just that button.
                    if (this.buttonSendBurst1.BackColor == System.Drawing.SystemColors.ControlLight)
                    {
                        Button_Enable();
                    }
                    else
                    {
                        this.buttonSendBurst1.Enabled = true;
                    }
                    Console.WriteLine(ex);
                    MessageBox.Show(Error_str, "MK9 System Manager",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    Error_str = null;
                    this.serialPort1.Close();
                }
            }
        }

        /// <summary>
        /// Sends "rfrxburst &lt;channel index&gt; &lt;antenna index&gt;". For example, "1ch" with
        /// "ANT A" gives "rfrxburst 0 0".
        /// </summary>
        private void buttonRecieveBurst_Click(object sender, EventArgs e)
        {
            USB_SerialOpen();
            if (serialPort1.IsOpen == true)
            {
                try
                {
                    String Burst = "rfrxburst " + comboBoxChannel.SelectedIndex.ToString() + " " + comboBoxANT.SelectedIndex.ToString() + "\n";
                    Error_str = MK9_System_Manager.Properties.Resources.SendError;
                    serialPort1.Write(Burst);
                    Error_str = MK9_System_Manager.Properties.Resources.RecvError;
                    String ack = serialPort1.ReadLine();
                    if (ack == "0")
                    {
                        MessageBox.Show(MK9_System_Manager.Properties.Resources.StartBurstReceive, "MK9 System Manager",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else if(ack == "invalid")
                    {
                        Error_str = MK9_System_Manager.Properties.Resources.UndefinedBurstReceive;
                        throw new Exception();
                    }
                    else
                    {
                        Error_str = MK9_System_Manager.Properties.Resources.FailedBurstReceive;
                        throw new Exception();
                    }
                }
                catch (Exception ex)
                {
                    // Recovery depends on the send-burst button's colour, not this button's, using
                    // the same rule as the two send handlers.
                    if (this.buttonSendBurst1.BackColor == System.Drawing.SystemColors.ControlLight)
                    {
                        Button_Enable();
                    }
                    else
                    {
                        this.buttonSendBurst1.Enabled = true;
                    }
                    Console.WriteLine(ex);
                    MessageBox.Show(Error_str, "MK9 System Manager",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    Error_str = null;
                    this.serialPort1.Close();
                }
            }
        }

        /// <summary>
        /// Toggles a loopback test, with the button colour as its state. ControlLight means idle
        /// and Info means running. Every test button is disabled before the command goes out.
        /// </summary>
        private void buttonSoundLoopBack_Click(object sender, EventArgs e)
        {
            USB_SerialOpen();
            if (serialPort1.IsOpen == true)
            {
                try
                {
                    Error_str = MK9_System_Manager.Properties.Resources.SendError;
                    // Disables all 21 test buttons, this one included. The branches below decide
                    // which buttons come back.
                    Button_Disable();
                    serialPort1.Write("TBD\n");
                    String ack = serialPort1.ReadLine();
                   if (ack == "0")
                    {
                        // Starting the test brings back only this button, marked Info, so it is
                        // the only way to stop the test. Stopping it enables everything again and
                        // restores the idle colour.
                        if (this.buttonSoundLoopBack.BackColor == System.Drawing.SystemColors.ControlLight)
                        {
                            this.buttonSoundLoopBack.Enabled = true;
                            this.buttonSoundLoopBack.BackColor = System.Drawing.SystemColors.Info;
                        }
                        else
                        {
                            Button_Enable();
                            this.buttonSoundLoopBack.BackColor = System.Drawing.SystemColors.ControlLight;
                        }
                    }
                    else if(ack == "invalid")
                    {
                        Error_str = MK9_System_Manager.Properties.Resources.UndefinedLoopBack;
                        throw new Exception();
                    }
                    else
                    {
                        Error_str = MK9_System_Manager.Properties.Resources.FailedLoopBack;
                        throw new Exception();
                    }
                }
                catch (Exception ex)
                {
                    // On failure while idle, all buttons are enabled again. While running, only
                    // this button comes back, so the test can still be stopped.
                    if (this.buttonSoundLoopBack.BackColor == System.Drawing.SystemColors.ControlLight)
                    {
                        Button_Enable();
                    }
                    else
                    {
                        this.buttonSoundLoopBack.Enabled = true;
                    }
                    Console.WriteLine(ex);
                    MessageBox.Show(Error_str, "MK9 System Manager",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    Error_str = null;
                    this.serialPort1.Close();
                }
            }
        }

        /// <summary>
        /// The port is closed if it is still open. A user close that did not come through Back
        /// exits the whole application, since the main menu stays hidden.
        /// </summary>
        private void FormAdjustmentBP_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (serialPort1.IsOpen == true)
            {
                this.serialPort1.Close();
            }

            if (!this.backbutton && e.CloseReason == CloseReason.UserClosing)
            {
                Application.Exit();
            }
        }

        /// <summary>
        /// Asks for a local file and uploads its bytes by FTP in ASCII, active mode to a fixed
        /// remote path. The remote path does not depend on the file chosen.
        /// </summary>
        public void FTP_up()
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.FileName = "";
            openFileDialog1.InitialDirectory = @"C:\";
            openFileDialog1.Title = MK9_System_Manager.Properties.Resources.OpenDestination;
            openFileDialog1.RestoreDirectory = true;

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                FtpWebResponse response = null;
                Stream requestStream = null;
                FileStream fileStream = null;
                try
                {
                    string filePath = openFileDialog1.FileName;
                    FtpWebRequest request = (FtpWebRequest)WebRequest.Create(new Uri(
                        "ftp://localhost/test.txt"));
                    request.Credentials = new NetworkCredential("username", "password");
                    request.Method = WebRequestMethods.Ftp.UploadFile;
                    request.KeepAlive = false;
                    request.UseBinary = false;
                    request.UsePassive = false;

                    // アップロードするファイルを開く
                    requestStream = request.GetRequestStream();
                    fileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read);

                    // アップロードするファイルを転送する
                    byte[] bytes = new byte[1024];
                    // Copies in 1024-byte blocks until Read returns 0. For example, a 2500-byte
                    // file goes as 1024, 1024 and 452 bytes.
                    while (true)
                    {
                        int n = fileStream.Read(bytes, 0, bytes.Length);
                        if (n == 0)
                        {
                            break;
                        }
                        requestStream.Write(bytes, 0, n);
                    }

                    // The request stream is closed first, which completes the upload.
                    requestStream.Close();
                    // アップロードした結果を受け取る
                    response = (FtpWebResponse)request.GetResponse();
                    Console.WriteLine("{0}: {1}", response.StatusCode,
                        response.StatusDescription);
                }
                catch
                {
                    MessageBox.Show(MK9_System_Manager.Properties.Resources.UnableFileOpen, "MK9 System Manager",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    // Each stream is closed only if it was created, so a failure part way through
                    // still releases what was opened.
                    if (fileStream != null) fileStream.Close();
                    if (requestStream != null) requestStream.Close();
                    if (response != null) response.Close();
                }
            }
        }
        /// <summary>
        /// Opens the IP address settings as a modal dialog over this form.
        /// </summary>
        public override void ToolStripMenuItemSettingIPAddress_Click(object sender, EventArgs e)
        {
            FormIPAddressSetting dialog = new FormIPAddressSetting();
            dialog.ShowDialog();
        }

        /// <summary>
        /// Opens the version display as a modal dialog over this form.
        /// </summary>
        public override void ToolStripMenuItemVersion_Click(object sender, EventArgs e)
        {
            FormVersionDisplay dialog = new FormVersionDisplay();
            dialog.ShowDialog();
        }

        /// <summary>
        /// Hands portName and serialPort1 to the helper. Callers check serialPort1.IsOpen
        /// afterwards and skip their work if the port is still closed.
        /// </summary>
        public void USB_SerialOpen()
        {
            serial.USB_SerialOpen(portName, serialPort1);
        }

        /// <summary>
        /// Swallows every typed character, so the selection can only change through the list. The
        /// antenna combo box shares this handler.
        /// </summary>
        private void comboBoxChannel_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Replies are read synchronously with ReadLine inside each button handler, so this event
        /// needs no handling.
        /// </summary>
        private void serialPort1_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
        }

        /// <summary>
        /// Disables the 21 test buttons, leaving Back and the combo boxes alone. Button_Enable
        /// reverses exactly the same set.
        /// </summary>
        public void Button_Disable()
        {
            this.buttonON1.Enabled = false;
            this.buttonON2.Enabled = false;
            this.buttonON3.Enabled = false;
            this.buttonON4.Enabled = false;
            this.buttonON5.Enabled = false;
            this.buttonRead.Enabled = false;
            this.buttonRSSI.Enabled = false;
            this.buttonSendContinuity1.Enabled = false;
            this.buttonSendBurst1.Enabled = false;
            this.buttonRecieveBurst.Enabled = false;
            this.buttonEachOnLED.Enabled = false;
            this.buttonAllOnLCD.Enabled = false;
            this.buttonAllOffLCD.Enabled = false;
            this.buttonSoundLoopBack.Enabled = false;
            this.buttonVolumeA.Enabled = false;
            this.buttonVolumeB.Enabled = false;
            this.buttonThermistor.Enabled = false;
            this.buttonVoltage.Enabled = false;
            this.buttonVersionUpCPU.Enabled = false;
            this.buttonVersionUpDECT.Enabled = false;
            this.buttonWrite.Enabled = false;
        }

        /// <summary>
        /// Also enables buttons that a running LED or LCD test had disabled, because it does not
        /// look at the toggle states.
        /// </summary>
        public void Button_Enable()
        {
            this.buttonON1.Enabled = true;
            this.buttonON2.Enabled = true;
            this.buttonON3.Enabled = true;
            this.buttonON4.Enabled = true;
            this.buttonON5.Enabled = true;
            this.buttonRead.Enabled = true;
            this.buttonRSSI.Enabled = true;
            this.buttonSendContinuity1.Enabled = true;
            this.buttonSendBurst1.Enabled = true;
            this.buttonRecieveBurst.Enabled = true;
            this.buttonEachOnLED.Enabled = true;
            this.buttonAllOnLCD.Enabled = true;
            this.buttonAllOffLCD.Enabled = true;
            this.buttonSoundLoopBack.Enabled = true;
            this.buttonVolumeA.Enabled = true;
            this.buttonVolumeB.Enabled = true;
            this.buttonThermistor.Enabled = true;
            this.buttonVoltage.Enabled = true;
            this.buttonVersionUpCPU.Enabled = true;
            this.buttonVersionUpDECT.Enabled = true;
            this.buttonWrite.Enabled = true;
        }

        /// <summary>
        /// Cancels any close while the LED test flag is set, whatever the close reason, including
        /// the close from Back.
        /// </summary>
        private void FormAdjustmentBP_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.buttonClickFlag == true)
            {
                e.Cancel = true;
                MessageBox.Show(MK9_System_Manager.Properties.Resources.CannotCloseBPTest, "MK9 System Manager",
                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Enters adjustment mode first, then reads model and version into res_model and res_ver.
        /// Called on the UI thread, on Shown and from the device-arrival scan.
        /// </summary>
        public void Adjustment_Command()
        {
            USB_SerialOpen();
            if (serialPort1.IsOpen == true)
            {
                try
                {
                    Error_str = MK9_System_Manager.Properties.Resources.SendError;
                    // Adjustment mode is entered before the reads. If it throws, res_model and
                    // res_ver keep their prior values, which CheckComPort relies on by nulling
                    // res_model beforehand.
                    serial.Adjustment(ref Error_str);

                    serial.ReadBPType(ref res_model, ref Error_str);
                    serial.ReadCMVer(ref res_ver, ref Error_str);
                }
                catch (TimeoutException ex)
                {
                    Console.WriteLine(ex);
                    MessageBox.Show(MK9_System_Manager.Properties.Resources.TimeOut, "MK9 System Manager",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex);
                    MessageBox.Show(Error_str, "MK9 System Manager",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    Error_str = null;
                    this.serialPort1.Close();
                }
            }
        }

        /// <summary>
        /// Swallows every key, so the reading boxes can only be filled by the handlers.
        /// </summary>
        private void textBoxValueBack_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// A key is dropped when ascii.WordCheck returns true for it. Otherwise the character is
        /// typed normally.
        /// </summary>
        private void textBoxTxAdjust_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (ascii.WordCheck(e.KeyChar))
            { e.Handled = true; }
        }

        private void textBoxMainControllerID_KeyPress(object sender, KeyPressEventArgs e)
        {
           // Allows 0x21 to 0x7F plus backspace. For example, 'A' (0x41) passes, while space
           // (0x20) and non-ASCII characters are dropped.
           if (e.KeyChar < 0x21 || 0x7F < e.KeyChar)
           {
                //バックスペースだけは入力を許可  
                if (e.KeyChar != '\b')
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Sends "rfpoweradj" with no argument and puts the reply line into tbTxAdjust1 only. With
        /// one catch, a timeout also shows the receive error.
        /// </summary>
        private void buttonRead_Click(object sender, EventArgs e)
        {
            USB_SerialOpen();
            if (serialPort1.IsOpen == true)
            {
                try
                {
                    String serialString = "rfpoweradj" + "\n";
                    Error_str = MK9_System_Manager.Properties.Resources.SendError;
                    serialPort1.Write(serialString);
                    Error_str = MK9_System_Manager.Properties.Resources.RecvError;
                    String recv = serialPort1.ReadLine();
                    this.tbTxAdjust1.Text = recv;
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex);
                    MessageBox.Show(Error_str, "MK9 System Manager",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    Error_str = null;
                    this.serialPort1.Close();
                }
            }
        }

        /// <summary>
        /// After confirmation, sends "rfpoweradj " followed by the tbTxAdjust1 text: for example,
        /// "25" gives "rfpoweradj 25". Only a "0" reply shows the completion message; any other
        /// reply ends without one.
        /// </summary>
        private void buttonWrite_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(MK9_System_Manager.Properties.Resources.StartWrite, "MK9 System Manager",
                MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.OK)
            {
                USB_SerialOpen();
                if (serialPort1.IsOpen == true)
                {
                    try
                    {
                        String serialString = "rfpoweradj " + this.tbTxAdjust1.Text + "\n";
                        Error_str = MK9_System_Manager.Properties.Resources.SendError;
                        serialPort1.Write(serialString);
                        Error_str = MK9_System_Manager.Properties.Resources.RecvError;
                        String recv = serialPort1.ReadLine();
                        if (recv == "0")
                        {
                            MessageBox.Show(MK9_System_Manager.Properties.Resources.CompleteWrite, "MK9 System Manager",
                                 MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                    catch (TimeoutException ex)
                    {
                        Console.WriteLine(ex);
                        MessageBox.Show(MK9_System_Manager.Properties.Resources.TimeOut, "MK9 System Manager",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex);
                        MessageBox.Show(Error_str, "MK9 System Manager",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    finally
                    {
                        Error_str = null;
                        this.serialPort1.Close();
                    }
                }
            }
        }

        /// <summary>
        /// All five ON buttons share this handler, and the sender is not read. Each one sends the
        /// same "rftx &lt;channel index&gt; &lt;antenna index&gt;" line, and only a "0" reply shows
        /// the completion message.
        /// </summary>
        private void buttonON_Click(object sender, EventArgs e)
        {
            USB_SerialOpen();
            if (serialPort1.IsOpen == true)
            {
                try
                {
                    String ONsend = "rftx " + this.comboBoxChannel.SelectedIndex.ToString() + " " + this.comboBoxANT.SelectedIndex.ToString() + "\n";
                    Error_str = MK9_System_Manager.Properties.Resources.SendError;
                    serialPort1.Write(ONsend);
                    Error_str = MK9_System_Manager.Properties.Resources.RecvError;
                    String recv = serialPort1.ReadLine();
                    if (recv == "0")
                    {
                        MessageBox.Show(MK9_System_Manager.Properties.Resources.CompleteOutput, "MK9 System Manager",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                catch (TimeoutException ex)
                {
                    Console.WriteLine(ex);
                    MessageBox.Show(MK9_System_Manager.Properties.Resources.TimeOut, "MK9 System Manager",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex);
                    MessageBox.Show(Error_str, "MK9 System Manager",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    Error_str = null;
                    this.serialPort1.Close();
                }
            }
        }

        /// <summary>
        /// The reply line goes into textBoxRSSI as it is. Error_str stays at the send error during
        /// the read, so a failed read shows that text.
        /// </summary>
        private void buttonRSSI_Click(object sender, EventArgs e)
        {
            USB_SerialOpen();
            if (serialPort1.IsOpen == true)
            {
                try
                {
                    Error_str = MK9_System_Manager.Properties.Resources.SendError;
                    serialPort1.Write("TBD\n");
                    String recv = serialPort1.ReadLine();
                    this.textBoxRSSI.Text = recv;
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex);
                    MessageBox.Show(Error_str, "MK9_System_Manager",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    Error_str = null;
                    this.serialPort1.Close();
                }
            }
        }

        /// <summary>
        /// Swallows every key, so the RSSI box shows only what the device returned.
        /// </summary>
        private void textBoxRSSI_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }
    }
}
