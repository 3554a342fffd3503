/*
 * Runs the system monitor screen for a connected main controller or portable controller. It polls
 * the device over tcpClient every three seconds, shows each reply in one of four panels (MC, AA,
 * BP, portable), and lets the user edit a sound routing matrix, toggle logging, change the log
 * level, set the device clock and blink AA LEDs. Tab buttons and the timer send requests; the
 * OnTcpRecv overrides move onto the UI thread, close the modal wait popup, copy data into the
 * grids and call SwitchPanel. A pending setting request sets the shared isDataSetting flag so poll
 * replies can't overwrite the change, and its ack clears the flag. The clock shows the last device
 * time plus a Stopwatch's elapsed time, and alarms are rebuilt into labels and blinking lamps on
 * each tick.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using MK9_System_Manager.Common;
using static MK9_System_Manager.Common.CommonLog;
using MK9_System_Manager.Properties;
using System.Drawing;
using System.Diagnostics;
using System.Linq;

namespace MK9_System_Manager
{
    public partial class FormSystemMonitor : FormBase
    {
        private FormMenu FM = new FormMenu(); // メニュー画面クラス

        /// <summary>
        /// Column indexes of dataGridViewAA, in the order the designer adds its six columns: No,
        /// Name, MacAddress, the StateBP image column, AlarmNo and the Led button column.
        /// </summary>
        private enum ColumnAA
        {
            No,
            Name,
            MacAddress,
            StateBP,
            AlarmNo,
            Led
        }

        /// <summary>
        /// Modal popup shown while a monitor request is outstanding. Each OnTcpRecvMonitor handler
        /// closes it, and so does OnTcpDisconnected.
        /// </summary>
        private PopUpMessage popUpWaitDataDialog;
        /// <summary>
        /// Modal popup shown while a setting request (logging start or stop, log level, sound
        /// routing) is outstanding. The matching ack handler closes it.
        /// </summary>
        private PopUpMessage popUpSettingDataDialog;

        /// <summary>
        /// Last MC snapshot taken while isDataSetting was false. buttonStartLog_Click reads its
        /// Logging flag to choose start or stop, and SetLabelAlarm reads its AlarmList.
        /// </summary>
        private TcpClient.MonitorInfoMC monitorInfoMC = new TcpClient.MonitorInfoMC();

        /// <summary>
        /// Last AA list taken from a monitor reply. SetLabelAlarm reads each entry's alarms from
        /// it, and only looks at the grid's alarm rows when this list has entries.
        /// </summary>
        private List<TcpClient.MonitorInfoAA> aaMonitorInfoList = new List<TcpClient.MonitorInfoAA>();
        /// <summary>
        /// Set before every in-app Close, so that FormSystemMonitor_FormClosed does not end the
        /// application.
        /// </summary>
        public bool isUserOperation;
        /// <summary>
        /// Background of the Led button cell. ON and OFF both use this color, so only the cell text
        /// shows the LED state.
        /// </summary>
        private Color defaultButtonBackColor = Color.Chartreuse;
        /// <summary>
        /// Lamp images. Blue is the starting look and marks power state 0 or no sync; green marks
        /// any other power state or sync.
        /// </summary>
        private Image imgBlueCircle = Resources.BlueCircle;
        private Image imgGreenCircle = Resources.GreenCircle;
        private Image imgYellowCircle = Resources.YellowCircle;
        private Image imgRedCircle = Resources.RedCircle;
        public int logst = 0;
        public int Second = 0;
        public int RedFlag = 0;
        public int imagesel = 0;
        /// <summary>
        /// True while code itself changes the log-level combo, so comboBoxLogLevel_TextChanged
        /// sends nothing. It starts true so the SelectedIndex change made in the constructor is
        /// ignored.
        /// </summary>
        bool isStartup = true;
        /// <summary>
        /// Counts timer ticks that had alarms. Even counts paint the lamps red and odd counts gray,
        /// so with the 3000 ms timer the lamps change on every tick and one full blink spans two
        /// ticks. It drops back to 0 as soon as a tick finds no alarm.
        /// </summary>
        public int alarmBlink = 0;
        /// <summary>
        /// Maps routing states to the glyphs shown in matrix cells. Connect and Disconnect are also
        /// the only items in each combo; the Unconnectable glyph fills disabled cells and is never
        /// offered as a choice.
        /// </summary>
        private Dictionary<string, string> soundMatrixMap;
        /// <summary>
        /// Last portable snapshot taken while isDataSetting was false. SetLabelAlarm reads its
        /// AlarmList when a portable controller is connected.
        /// </summary>
        private TcpClient.MonitorInfoPortable monitorInfoPortable = new TcpClient.MonitorInfoPortable();
        /// <summary>
        /// The combo editing control currently hooked during a matrix edit. Both grids share this
        /// field; EditingControlShowing sets it and CellEndEdit unhooks and clears it.
        /// </summary>
        System.Windows.Forms.DataGridViewComboBoxEditingControl dataGridViewComboBox;
        /// <summary>
        /// Both matrices have three header rows and three header columns. Subtracting these values
        /// turns a grid cell position into SoundMatrix indexes and sound source numbers.
        /// </summary>
        private int soundMatrixRowHeaderHeight = 3;
        private int soundMatrixColumnHeaderWidth = 3;

        /// <summary>
        /// Device time from the last time reply, or local time from Load until such a reply
        /// arrives. The displayed clock is this value plus stopWatch's elapsed time.
        /// </summary>
        private DateTime mcTime;
        private Stopwatch stopWatch;
        /// <summary>
        /// Values for nowShowTab. timer1_Tick compares against them to choose which request to
        /// send, and each reply handler compares against them to decide whether to switch panels.
        /// </summary>
        private const int SHOW_MC_TAB = 0;
        private const int SHOW_AA_TAB = 1;
        private const int SHOW_BP_TAB = 2;
        private const int SHOW_PORTABLE_TAB = 3;
        /// <summary>
        /// Selects which panel the timer polls and which reply may call SwitchPanel. Because it is
        /// static, the value outlives the form and is shared by every instance.
        /// </summary>
        private static int nowShowTab;
        /// <summary>
        /// True from sending a setting request until its ack arrives. While it is true, MC,
        /// portable and AA monitor replies still close the wait popup, but their data is dropped so
        /// a poll can't undo the user's edit. BP replies ignore the flag.
        /// </summary>
        private bool isDataSetting;
        /// <summary>
        /// Number of AA rows AADataGrid_init creates, and number of entries it adds to aaledBlink.
        /// </summary>
        private const int AA_MAX = 16;
        /// <summary>
        /// First visible row of dataGridViewBP before the last rebuild. UpdatePanelDataBP restores
        /// it when the row count is unchanged.
        /// </summary>
        private int bp_row_scroll_index;
        /// <summary>
        /// Row count of dataGridViewBP before the last rebuild. It is compared with the new count
        /// to decide whether the saved scroll row still applies.
        /// </summary>
        private int bp_connect_count;
        /// <summary>
        /// Kind of controller this screen talks to. It must be set before Load, which uses it to
        /// pick the first tab, the visible panel and the enabled buttons; SwitchPanel and
        /// SetLabelAlarm also branch on it.
        /// </summary>
        public AppCommon.DeviceType connected_machine_kind;
        /// <summary>
        /// LED blink state for each displayed AA row, indexed by row position after sorting. The
        /// Led click reads it to choose between a blink request and an off request.
        /// </summary>
        private List<bool> aaledBlink = new List<bool>();
        /// <summary>
        /// Size of the portable matrix: nine columns (three header, six routing) by eight rows
        /// (three header, five routing). The MC matrix is 13 by 12, set locally in
        /// InitializeSoundMatrix.
        /// </summary>
        private int soundMatrixColumnNum = 9;
        private int soundMatrixRowNum = 8;
        /// <summary>
        /// Cell text when a matrix edit began. The SelectedIndexChanged handlers send nothing while
        /// the selection still equals this value.
        /// </summary>
        private string previousSoundRootingStateMC = "";
        private string previousSoundRootingStatePortable = "";

        /// <summary>
        /// Builds the controls, the popups and both matrices. The TCP reply handlers are added only
        /// when FormShowing fires, after construction has finished.
        /// </summary>
        public FormSystemMonitor()
        {
            InitializeComponent();

            //メッセージ
            this.popUpWaitDataDialog = new PopUpMessage("データ取得中");
            this.popUpSettingDataDialog = new PopUpMessage("データ設定中");
            //TCPサーバーから表示データを受信後にコントロールのイベント登録を行う
            this.FormShowing += new FormBase.FormShowingEventHandler(this.Form_Showing);
            //FormClosedイベント登録
            this.FormClosed += new FormClosedEventHandler(this.FormSystemMonitor_FormClosed);
           
            //画面初期化
            Utility.EnableDoubleBuffering(this.panelActiveAntena);
            // Double buffering on the panels and grids cuts flicker when the three-second poll
            // clears and rebuilds rows.
            Utility.EnableDoubleBuffering(this.panelBP);
            Utility.EnableDoubleBuffering(this.panelMainController);
            Utility.EnableDoubleBuffering(this.panelPortable);
            Utility.EnableDoubleBuffering(this.panelStateMC);
            Utility.EnableDoubleBuffering(this.dataGridViewAA);
            Utility.EnableDoubleBuffering(this.dataGridViewBP);
            Utility.EnableDoubleBuffering(this.dataGridViewMC);
            Utility.EnableDoubleBuffering(this.dataGridViewPortable);
            this.soundMatrixMap = new Dictionary<string, string> { { "Connect", "○" }, { "Disconnect", "-" }, { "Unconnectable", "x" } };

            // Item values 1, 2 and 4 are what UpdatePanelDataMC selects for device log levels 0, 1
            // and anything else. The TextChanged handler maps by display text instead, not by
            // these values.
            var datasource = new List<ItemSet>();
            datasource.Add(new ItemSet(1, "Simple"));
            datasource.Add(new ItemSet(2, "Standard"));
            datasource.Add(new ItemSet(4, "Detailed"));
            comboBoxLogLevel.DataSource = datasource;
            comboBoxLogLevel.DisplayMember = "ItemDisp";
            comboBoxLogLevel.ValueMember = "ItemValue";
            // Index 2 selects Detailed. The TextChanged event this raises is ignored because
            // isStartup is still true.
            comboBoxLogLevel.SelectedIndex = 2;
            // 表示文言定義
            this.labelPageTitle.Text = Resources.SystemMonitor;

            ToolStripMenuItemAdjustment.Enabled = false;

            // Both matrices are built while isStartup is still true; it is cleared only after they
            // are done.
            InitializeSoundMatrix();
            InitializeSoundMatrixPortable();
            isStartup = false;
           
            // Emptied here so the 16 entries AADataGrid_init appends line up with the 16 rows it
            // adds.
            this.aaledBlink = new List<bool>();                    
        }

        /// <summary>
        /// Draws the MC matrix grid lines by hand. Any cell in rows 0–1 or columns 0–1 first loses
        /// all borders, then single right or bottom borders are turned on for chosen cells. The
        /// style changes add up and each match repaints the cell, so the last paint shows all of
        /// them. Example: row 1, column 10 loses its borders, then gets a right border, leaving
        /// only that line.
        /// </summary>
        private void dataGridViewMC_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex <= 1 || e.ColumnIndex <= 1)
            {
                e.AdvancedBorderStyle.All = DataGridViewAdvancedCellBorderStyle.None;
                e.Paint(e.ClipBounds, e.PaintParts);
                e.Handled = true;
            }
            //「6」と「10～12」
            if (e.RowIndex == 1)
            {
                // Right borders in row 1 after columns 6, 10, 11 and 12 split the ten input
                // columns into two groups of four plus the last two columns.
                if (e.ColumnIndex == 6 || e.ColumnIndex == 10
                    || e.ColumnIndex == 11 || e.ColumnIndex == 12)
                {
                    e.AdvancedBorderStyle.Right = DataGridViewAdvancedCellBorderStyle.Single;
                    e.Paint(e.ClipBounds, e.PaintParts);
                    e.Handled = true;
                }
            }
            if (e.ColumnIndex == 1)
            {
                // Bottom borders in column 1 after rows 6, 10 and 11 split the output rows the
                // same way: 3–6, 7–10 and 11.
                if (e.RowIndex == 6 || e.RowIndex == 10
                    || e.RowIndex == 11)
                {
                    e.AdvancedBorderStyle.Bottom = DataGridViewAdvancedCellBorderStyle.Single;
                    e.Paint(e.ClipBounds, e.PaintParts);
                    e.Handled = true;
                }
            }
            // Line under the top header row, across the input columns.
            if (e.RowIndex == 0 && e.ColumnIndex >= 3)
            {
                e.AdvancedBorderStyle.Bottom = DataGridViewAdvancedCellBorderStyle.Single;
                e.Paint(e.ClipBounds, e.PaintParts);
                e.Handled = true;
            }
            // This check and the next two draw the frame of the header block: under row 2 and
            // right of column 2 in the top-left corner, and right of column 0 down the output
            // rows.
            if (e.RowIndex == 2 && e.ColumnIndex <= 2)
            {
                e.AdvancedBorderStyle.Bottom = DataGridViewAdvancedCellBorderStyle.Single;
                e.Paint(e.ClipBounds, e.PaintParts);
                e.Handled = true;
            }
            if (e.ColumnIndex == 0 && e.RowIndex >= 3)
            {
                e.AdvancedBorderStyle.Right = DataGridViewAdvancedCellBorderStyle.Single;
                e.Paint(e.ClipBounds, e.PaintParts);
                e.Handled = true;
            }
            if (e.ColumnIndex == 2 && e.RowIndex <= 2)
            {
                e.AdvancedBorderStyle.Right = DataGridViewAdvancedCellBorderStyle.Single;
                e.Paint(e.ClipBounds, e.PaintParts);
                e.Handled = true;
            }
        }
        /// <summary>
        /// Same scheme as dataGridViewMC_CellPainting, applied to the 9 by 8 portable matrix:
        /// borders are cleared in rows and columns 0–1, then single lines are added back.
        /// </summary>
        private void dataGridViewSoundMatrix_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex <= 1 || e.ColumnIndex <= 1)
            {
                e.AdvancedBorderStyle.All = DataGridViewAdvancedCellBorderStyle.None;
                e.Paint(e.ClipBounds, e.PaintParts);
                e.Handled = true;
            }
            if (e.RowIndex == 1)
            {
                // Right borders after columns 4, 6, 7 and 8 group the input columns as 3–4, 5–6, 7
                // and 8.
                if (e.ColumnIndex == 4 || e.ColumnIndex == 6 
                    || e.ColumnIndex == 7 || e.ColumnIndex == 8)
                {
                    e.AdvancedBorderStyle.Right = DataGridViewAdvancedCellBorderStyle.Single;
                    e.Paint(e.ClipBounds, e.PaintParts);
                    e.Handled = true;
                }
            }
            if (e.ColumnIndex == 1)
            {
                // Bottom borders after rows 4, 6 and 7 group the output rows as 3–4, 5–6 and 7.
                if (e.RowIndex == 4 || e.RowIndex == 6
                    || e.RowIndex == 7)
                {
                    e.AdvancedBorderStyle.Bottom = DataGridViewAdvancedCellBorderStyle.Single;
                    e.Paint(e.ClipBounds, e.PaintParts);
                    e.Handled = true;
                }
            }
            if (e.RowIndex == 0 && e.ColumnIndex >= 3)
            {
                e.AdvancedBorderStyle.Bottom = DataGridViewAdvancedCellBorderStyle.Single;
                e.Paint(e.ClipBounds, e.PaintParts);
                e.Handled = true;
            }
            if (e.RowIndex == 2 && e.ColumnIndex <= 2)
            {
                e.AdvancedBorderStyle.Bottom = DataGridViewAdvancedCellBorderStyle.Single;
                e.Paint(e.ClipBounds, e.PaintParts);
                e.Handled = true;
            }
            if (e.ColumnIndex == 0 && e.RowIndex >= 3)
            {
                e.AdvancedBorderStyle.Right = DataGridViewAdvancedCellBorderStyle.Single;
                e.Paint(e.ClipBounds, e.PaintParts);
                e.Handled = true;
            }
            if (e.ColumnIndex == 2 && e.RowIndex <= 2)
            {
                e.AdvancedBorderStyle.Right = DataGridViewAdvancedCellBorderStyle.Single;
                e.Paint(e.ClipBounds, e.PaintParts);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Runs after Load, which has already ticked the timer once. The wait popup is modal, so
        /// this handler stays blocked until a monitor reply or a disconnect closes it; the timer
        /// keeps ticking under the popup's message loop.
        /// </summary>
        private void FormSystemMonitor_Shown(object sender, EventArgs e)
        {
            //解像度チェック
            if (Screen.GetWorkingArea(this).Height < this.Height ||
                Screen.GetWorkingArea(this).Width < this.Width)
            {//解像度（稼働画面サイズが画面サイズ以下だったら）の場合は 最大化にして表示する
                // The form has a fixed border. If it is larger than the working area in either
                // dimension, maximizing keeps it on screen.
                this.WindowState = FormWindowState.Maximized;
            }
            // No grid starts with a current cell, so no cell shows as selected when the popup
            // closes.
            this.dataGridViewMC.CurrentCell = null;
            this.dataGridViewBP.CurrentCell = null;
            this.dataGridViewAA.CurrentCell = null; 
            this.dataGridViewPortable.CurrentCell = null;

            // システム監視情報を要求
            CLog.AddLog(enLogLevel.LINFO, "popUpWaitDataDialog表示");
            ShowPopUpDialog(this.popUpWaitDataDialog);

        }

        /// <summary>
        /// FormLoad
        /// </summary>
        private void FormSystemMonitor_Load(object sender, EventArgs e)
        {
            // Start on the panel of the connected controller kind. Any other kind leaves
            // nowShowTab at the static value it already had.
            if (connected_machine_kind == AppCommon.DeviceType.MainController)
            {
                nowShowTab = SHOW_MC_TAB;
            }
            else if (connected_machine_kind == AppCommon.DeviceType.PoratbleController)
            {
                nowShowTab = SHOW_PORTABLE_TAB;
            }

            // All lamps start blue until the first MC or portable reply sets them.
            pictureBoxRunState.Image = imgBlueCircle;
            pictureBoxPowerSupply.Image = imgBlueCircle;
            pictureBoxSync.Image = imgBlueCircle;
            pictureBoxSyncMode.Image = imgBlueCircle;

            // The timer is stopped while its interval is set to 3000 ms and the stopwatch is
            // reset. ResetStopWatch does not start the stopwatch, so until a time reply arrives
            // Elapsed stays 0 and the clock stays at mcTime.
            this.timer1.Enabled = false;
            this.timer1.Interval = 3000;
            ResetStopWatch();
            this.timer1.Enabled = true;

            // MC時刻問い合わせ
            tcpClient.Send_GetTimeInfoRequest();

            if (connected_machine_kind == AppCommon.DeviceType.MainController)
            {
                // For an MC, the MC panel shows first with its button disabled and gray, while AA
                // and BP are enabled and white; the portable button stays disabled.
                panelMainController.Visible = true;
                panelActiveAntena.Visible = false;
                panelBP.Visible = false;
                panelPortable.Visible = false;
                buttonMainController.Enabled = false;
                buttonMainController.BackColor = Color.Gray;
                buttonActiveAntena.Enabled = true;
                buttonActiveAntena.BackColor = Color.White;
                buttonBP.Enabled = true;
                buttonBP.BackColor = Color.White;
                buttonPortable.Enabled = false;
                buttonPortable.BackColor = Color.Gray;
                labelTime4.Visible = true;
            }
            else if (connected_machine_kind == AppCommon.DeviceType.PoratbleController)
            {
                // For a portable controller only the BP button is enabled. The portable panel also
                // hides its set-time button, date label and time caption.
                panelMainController.Visible = false;
                panelActiveAntena.Visible = false;
                panelBP.Visible = false;
                panelPortable.Visible = true;
                buttonMainController.Enabled = false;
                buttonMainController.BackColor = Color.Gray;
                buttonActiveAntena.Enabled = false;
                buttonActiveAntena.BackColor = Color.Gray;
                buttonBP.Enabled = true;
                buttonBP.BackColor = Color.White;
                buttonPortable.Enabled = false;
                buttonPortable.BackColor = Color.Gray;
                buttonSetTimeForPortable.Visible = false;
                labelDateTimePortable.Visible = false;
                labelTime4.Visible = false;
            }
            // The BP panel never shows its time caption or its date.
            labelTime3.Visible = false;
            labelDateTimeBP.Visible = false;
            
            // Local time shows until the device's time reply replaces mcTime.
            mcTime = DateTime.Now;
            SetDateTimeLabel(mcTime);

            //AA grid init
            this.AADataGrid_init();

            //BP grid init
            this.BPDataGrid_init();

            // Ticking once now sends the first poll and builds the alarm display without waiting
            // three seconds.
            timer1_Tick(null, null);
        }

        private void buttonMainController_Click(object sender, EventArgs e)
        {
            // The tab buttons only record the tab and request data; the panel switches when the
            // reply arrives. Clearing isDataSetting lets that reply's data apply even if an
            // earlier setting ack never came. ShowPopUpDialog then blocks here until a reply
            // closes the popup.
            nowShowTab = SHOW_MC_TAB;
            this.isDataSetting = false;
            // システム監視情報を要求
            tcpClient.Send_SystemMonitorMCRequest();
            CLog.AddLog(enLogLevel.LINFO, "popUpWaitDataDialog表示");
            ShowPopUpDialog(this.popUpWaitDataDialog);
        }

        private void buttonActiveAntena_Click(object sender, EventArgs e)
        {
            // Same flow as buttonMainController_Click, for the AA panel.
            nowShowTab = SHOW_AA_TAB;
            this.isDataSetting = false;
            // システム監視情報を要求
            tcpClient.Send_SystemMonitorAARequest();
            CLog.AddLog(enLogLevel.LINFO, "popUpWaitDataDialog表示");
            ShowPopUpDialog(this.popUpWaitDataDialog);
        }

        private void buttonBP_Click(object sender, EventArgs e)
        {
            // Same flow as buttonMainController_Click, for the BP panel.
            nowShowTab = SHOW_BP_TAB;
            this.isDataSetting = false;
            // システム監視情報を要求
            tcpClient.Send_SystemMonitorBPRequest();
            CLog.AddLog(enLogLevel.LINFO, "popUpWaitDataDialog表示");
            ShowPopUpDialog(this.popUpWaitDataDialog);
        }

        private void buttonPortable_Click(object sender, EventArgs e)
        {
            // Same flow as buttonMainController_Click, for the portable panel.
            nowShowTab = SHOW_PORTABLE_TAB;
            this.isDataSetting = false;
            // システム監視情報を要求
            tcpClient.Send_SystemMonitorPortableRequest();
            CLog.AddLog(enLogLevel.LINFO, "popUpWaitDataDialog表示");
            ShowPopUpDialog(this.popUpWaitDataDialog);
        }

        private void buttonStartLog_Click(object sender, EventArgs e)
        {
            // Toggles logging from the last known state: Logging true sends a stop, false sends a
            // start. isDataSetting holds off poll data until OnTcpRecvLogStartResp or
            // OnTcpRecvLogStopResp clears it. Those handlers change Logging and the button text
            // only on success.
            bool isStart = !monitorInfoMC.Logging;
            this.isDataSetting = true;
            tcpClient.Send_StartLoggingRequest(isStart);

            CLog.AddLog(enLogLevel.LINFO, "popUpWaitDataDialog表示");
            ShowPopUpDialog(this.popUpSettingDataDialog);
        }

        private void comboBoxLogLevel_TextChanged(object sender, EventArgs e)
        {
            // Skipped while isStartup is set. That covers the constructor and UpdatePanelDataMC's
            // own SelectedValue change, so a poll never sends a set request back to the device.
            if (this.isStartup)
                return;

            this.isDataSetting = true;
            // Any text other than Simple or Standard maps to Detailed.
            AppCommon.LogLevelMC logLevel = comboBoxLogLevel.Text == "Simple" ? AppCommon.LogLevelMC.Simple : comboBoxLogLevel.Text == "Standard" ? AppCommon.LogLevelMC.Standard : AppCommon.LogLevelMC.Detailed;
            tcpClient.Send_SetLogLevelRequest(logLevel);

            CLog.AddLog(enLogLevel.LINFO, "popUpSettingDataDialog表示");
            ShowPopUpDialog(this.popUpSettingDataDialog);
        }

        private void comboBoxLogLevel_DropDown(object sender, EventArgs e)
        {
            // While the list is open, isDataSetting keeps MC poll replies from resetting the
            // selection under the user.
            this.isDataSetting = true;
        }

        private void comboBoxLogLevel_DropDownClosed(object sender, EventArgs e)
        {
            // Cleared when the list closes, so poll data applies again.
            this.isDataSetting = false;
        }

        private void buttonBack_Click(object sender, EventArgs e)
        {
            // isUserOperation stops FormSystemMonitor_FormClosed from exiting the application. The
            // timer is stopped before Close so no poll goes out during closing.
            this.isUserOperation = true;
            this.isDataSetting = false;
            this.timer1.Enabled = false;
            // メニュー画面表示
            AppCommon.MainMenu.Show();
            // 現在の画面を閉じる
            this.Close();
        }

        /// <summary>
        /// The result only produces a message in OnTcpRecvSetTimeInfoResp. The displayed clock
        /// changes only when a time reply updates mcTime.
        /// </summary>
        private void buttonSetTime_Click(object sender, EventArgs e)
        {
            // 現在時刻で時刻設置を行う
            tcpClient.Send_SetTimeInfoRequest(DateTime.Now);
        }

        /// <summary>
        /// Same request as buttonSetTime_Click, sent from the portable panel.
        /// </summary>
        private void buttonSetTimeForPortable_Click(object sender, EventArgs e)
        {
            // 現在時刻で時刻設置を行う
            tcpClient.Send_SetTimeInfoRequest(DateTime.Now);
        }

        /// <summary>
        /// active antena grid view 初期表示
        /// </summary>
        public void AADataGrid_init()
        {
            //Before initialize data
            this.dataGridViewAA.Rows.Clear();

            //Set column hearder name, column alignments Etc.
            this.dataGridViewAA.Font = new Font(this.dataGridViewAA.Font.Name, 12f);
            this.dataGridViewAA.DefaultCellStyle.ForeColor = Color.Black;
            this.dataGridViewAA.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewAA.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewAA.RowTemplate.Height = 32;
            this.dataGridViewAA.Columns[1].DefaultCellStyle.NullValue = null;

            // Adds AA_MAX rows with LED OFF and appends one false aaledBlink entry for each. Only
            // Load calls this, and a second call would append 16 more entries to aaledBlink.
            for (int i = 0; i < AA_MAX; i++)
            {
                this.dataGridViewAA.Rows.Add();

                this.dataGridViewAA.Rows[i].Cells[(int)ColumnAA.Led].Style.BackColor = defaultButtonBackColor;
                this.dataGridViewAA.Rows[i].Cells[(int)ColumnAA.Led].Value = "OFF";

                this.aaledBlink.Add(false);
            }
            // Fills the rows just added, then sorts and numbers them.
            this.AADataSet();

            // Height fits the header plus the rows: 26 + 32 × 16 = 538.
            this.dataGridViewAA.Height = 26 + (32 * this.dataGridViewAA.Rows.Count);
        }

        public void AADataSet()
        {
            // Fills every row with a fixed name and address whose last character is the row index
            // as one hex digit (row 10 gives A). Row 8 is marked NG in red on pink.
            for (int i = 0; i < this.dataGridViewAA.Rows.Count; i++)
            {
                //ソートする為 左から詰めて設定
                this.dataGridViewAA.Rows[i].Cells[(int)ColumnAA.Name].Value = "Hall 4 left corner " + i.ToString("X1");
                this.dataGridViewAA.Rows[i].Cells[(int)ColumnAA.MacAddress].Value = "D4-BE-D9-8D-42-D" + i.ToString("X1");
                if (i == 8)
                {//条件を満たしたら
                    this.dataGridViewAA.Rows[i].DefaultCellStyle.ForeColor = Color.Red;
                    this.dataGridViewAA.Rows[i].Cells[(int)ColumnAA.StateBP].Value = Resources.NG;
                    this.dataGridViewAA.Rows[i].Cells[(int)ColumnAA.AlarmNo].Value = "";
                    this.dataGridViewAA.Rows[i].DefaultCellStyle.BackColor = Color.LightPink;
                }
                else
                {
                    this.dataGridViewAA.Rows[i].DefaultCellStyle.ForeColor = Color.Black;
                    this.dataGridViewAA.Rows[i].Cells[(int)ColumnAA.StateBP].Value = Resources.OK;
                    this.dataGridViewAA.Rows[i].Cells[(int)ColumnAA.AlarmNo].Value = "";
                    this.dataGridViewAA.Rows[i].DefaultCellStyle.BackColor = Color.WhiteSmoke;
                }
            }

            //DataGridView Sort:ColumnName
            this.dataGridViewAA.Sort(this.dataGridViewAA.Columns[(int)ColumnAA.Name], System.ComponentModel.ListSortDirection.Ascending);

            // Sorting by name keeps this order, since digits sort before capital letters. No is
            // then renumbered from 1, and even rows turn LightGray; this also replaces row 8's
            // pink background, while its red text stays.
            for (int i = 0; i < dataGridViewAA.Rows.Count; i++)
            {
                //No再設定
                this.dataGridViewAA.Rows[i].Cells[(int)ColumnAA.No].Value = i + 1;
                //2行おきに背景色を設定する
                if ((i % 2) == 0)
                {
                    this.dataGridViewAA.Rows[i].DefaultCellStyle.BackColor = Color.LightGray;
                }
            }
        }

        /// <summary>
        /// BP grid view 初期表示
        /// </summary>
        public void BPDataGrid_init()
        {
            //Before initialize data
            this.dataGridViewBP.Rows.Clear();

            //Set column hearder name, column alignments Etc.
            this.dataGridViewBP.Font = new Font(this.dataGridViewBP.Font.Name, 12f);
            this.dataGridViewBP.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewBP.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewBP.RowTemplate.Height = 42;
            this.dataGridViewBP.Columns[1].DefaultCellStyle.NullValue = null;

            //BP回線番号
            for (int i = 0; i < 60; i++)
            {
                // Starts with 60 rows, so the grid opens at its scrolling size.
                this.dataGridViewBP.Rows.Add();
            }
            //テーブル高さ調整(12行未満は既定値)
            if (this.dataGridViewBP.Rows.Count <= 12)
            {
                // Up to 12 rows the grid fits them exactly; for example, 5 rows give 29 + 42 × 5 =
                // 239. With more rows the grid is fixed at 530 high and 750 wide and scrolls.
                this.dataGridViewBP.Height = 29 + (42 * this.dataGridViewBP.Rows.Count);
                this.dataGridViewBP.Width = 733;
            }
            else
            {
                this.dataGridViewBP.Height = 530;
                this.dataGridViewBP.Width = 750;
            }
            this.BPDataSet();
        }

        public void BPDataSet()
        {
            // Fills each row with the elc image, 'No.' plus a three-digit index, a group that
            // alternates between G3/G4 (row 0) and G1/G2, and a masked ID.
            for (int i = 0; i < this.dataGridViewBP.Rows.Count; i++)
            {
                this.dataGridViewBP.Rows[i].Cells[1].Value = Resources.elc;
                this.dataGridViewBP.Rows[i].Cells[2].Value = "No." + string.Format("{0:000}", i);
                if ((i % 2) == 0)
                {
                    this.dataGridViewBP.Rows[i].Cells[3].Value = "G3/G4";
                }
                else
                {
                    this.dataGridViewBP.Rows[i].Cells[3].Value = "G1/G2";
                }
                this.dataGridViewBP.Rows[i].Cells[4].Value = "ID:**********";
            }

            //DataGridView Sort:TermID
            this.dataGridViewBP.Sort(this.dataGridViewBP.Columns[2], System.ComponentModel.ListSortDirection.Ascending);

            // The zero-padded labels keep their order through the sort; No is then renumbered and
            // even rows are striped.
            for (int i = 0; i < dataGridViewBP.Rows.Count; i++)
            {
                //No再設定
                this.dataGridViewBP.Rows[i].Cells[0].Value = i + 1;

                //2行おきに背景色を設定する
                if ((i % 2) == 0)
                {
                    this.dataGridViewBP.Rows[i].DefaultCellStyle.BackColor = Color.LightGray;
                }
            }
        }

        private void dataGridViewAA_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only the Led button column acts. The row's MAC text is turned into bytes, and
            // aaledBlink chooses the request: blink when the LED is off, off when it is blinking.
            // The cell text changes only when the ack arrives in OnTcpRecvAALedBlinkResp or
            // OnTcpRecvAALedOffResp.
            DataGridView dataGrid = (DataGridView)sender;
            // A click on the column header text comes with row -1.
            if (e.RowIndex < 0)
            {
                return;
            }
            DataGridViewCell dataGridCell = dataGrid.Rows[e.RowIndex].Cells[e.ColumnIndex];
            if (e.ColumnIndex == (int)ColumnAA.Led)
            {
                // Deselecting keeps the button cell from showing the selection color.
                dataGridCell.Selected = false;
                byte[] MacAddr = Utility.GetMacAddress(dataGrid.Rows[e.RowIndex].Cells[(int)ColumnAA.MacAddress].Value.ToString());

                if (this.aaledBlink[e.RowIndex] == false)
                {
                    // Holds off AA poll data until the ack arrives, so a poll can't rewrite the
                    // row first.
                    this.isDataSetting = true;
                    tcpClient.Send_AALedBlinkRequest(MacAddr);
                }
                else
                {
                    this.isDataSetting = true;
                    tcpClient.Send_AALedOffRequest(MacAddr);
                }
            }
        }

        private void SetDateTimeLabel(DateTime dateTime)
        {
            // Callable from any thread: it re-enters itself on the UI thread through Invoke. The
            // same formatted time goes to all four date labels. Errors, such as a bad format
            // string in Resources.DateTime, are only written to the console.
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(() => SetDateTimeLabel(dateTime)));
                    return;
                }

                string t = dateTime.ToString(Resources.DateTime);
                labelTime1.Text = Resources.TIME;
                labelTime2.Text = Resources.TIME;
                labelTime3.Text = Resources.TIME;

                labelDateTimeMC.Text = t;
                labelDateTimeAA.Text = t;
                labelDateTimeBP.Text = t;
                labelDateTimePortable.Text = t;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }

        /// <summary>
        /// This builds the alarm list from the controller and the antennas, writes it to the
        /// labels, and drives the blinking lamps.
        /// </summary>
        private void SetLabelAlarm()
        {
            // strAlarm grows by Array.Resize as each source is appended, and nAlarm tracks its
            // length. Example: MC alarms '3' and '12', one AA alarm '7', and that AA's grid row
            // with No 5 give '3', '12', '7', '5'.
            int nAlarm = 0;
            string[] strAlarm = new string[] { };

            // Only the alarms of the connected controller kind are collected; another kind adds
            // none here.
            if (connected_machine_kind == AppCommon.DeviceType.MainController)
            {
                // アラーム　MC
                if (this.monitorInfoMC.AlarmList.Count > 0)
                {
                    // Resize keeps the existing entries and adds room for this source; the loop
                    // copies the new entries after the old end.
                    Array.Resize(ref strAlarm, nAlarm + this.monitorInfoMC.AlarmList.Count);
                    for (int j = 0; j < this.monitorInfoMC.AlarmList.Count; j++)
                        strAlarm[nAlarm + j] = this.monitorInfoMC.AlarmList[j];

                    nAlarm += this.monitorInfoMC.AlarmList.Count;
                }
            }
            else if (connected_machine_kind == AppCommon.DeviceType.PoratbleController)
            {
                // Portable
                if (this.monitorInfoPortable.AlarmList.Count > 0)
                {
                    Array.Resize(ref strAlarm, nAlarm + this.monitorInfoPortable.AlarmList.Count);
                    for (int j = 0; j < this.monitorInfoPortable.AlarmList.Count; j++)
                        strAlarm[nAlarm + j] = this.monitorInfoPortable.AlarmList[j];

                    nAlarm += this.monitorInfoPortable.AlarmList.Count;
                }
            }

            // AA alarm codes, and then the No of each grid row whose AlarmNo cell is not empty,
            // are added only when the last AA reply had entries. Each AA with alarms therefore
            // adds both its codes and its row number.
            if (this.aaMonitorInfoList.Count > 0)
            {
                //アラーム　AA/BP
                for (int i = 0; i < this.aaMonitorInfoList.Count; i++)
                {
                    if (this.aaMonitorInfoList[i].AlarmList.Count > 0)
                    {
                        Array.Resize(ref strAlarm, nAlarm + this.aaMonitorInfoList[i].AlarmList.Count);
                        for (int j = 0; j < this.aaMonitorInfoList[i].AlarmList.Count; j++)
                            strAlarm[nAlarm + j] = this.aaMonitorInfoList[i].AlarmList[j];

                        nAlarm += this.aaMonitorInfoList[i].AlarmList.Count;
                    }
                }
                for (int j = 0; j < dataGridViewAA.Rows.Count; j++)
                {
                    if ((dataGridViewAA[(int)ColumnAA.AlarmNo, j].Value != null) && (dataGridViewAA[(int)ColumnAA.AlarmNo, j].Value.ToString() != ""))
                    {
                        nAlarm++;
                        Array.Resize(ref strAlarm, nAlarm);
                        strAlarm[nAlarm - 1] = dataGridViewAA[(int)ColumnAA.No, j].Value.ToString();
                    }
                }
            }

            if (connected_machine_kind == AppCommon.DeviceType.MainController)
            {
                // Labels hide when nothing was collected. The loop below shows them again as soon
                // as there is one entry.
                if (nAlarm == 0)
                {
                    this.labelAlarmDisplay.Visible = false;
                    this.labelAlarmNo.Visible = false;
                }
                // The list is rebuilt on every tick. A line break is inserted before every fourth
                // code. One-character codes are padded with two spaces and two-character codes
                // with one space. Longer codes are not appended.
                this.labelAlarmNo.Text = "";
                // Traced with the example above, the text becomes a line break, then '  3', ' 12',
                // '  7', '  5'. A fifth entry would start with another line break; an entry such
                // as '123' adds nothing, though the line break for its position is still added.
                for (int i = 0; i < nAlarm; i++)
                {
                    this.labelAlarmDisplay.Visible = true;
                    this.labelAlarmNo.Visible = true;
                    if ((i % 4) == 0)
                        this.labelAlarmNo.Text += "\r\n";
                    if (strAlarm[i] != null)
                    {
                        if (strAlarm[i].Length == 1)
                        {
                            this.labelAlarmNo.Text += "  " + strAlarm[i];
                        }
                        else if (strAlarm[i].Length == 2)
                        {
                            this.labelAlarmNo.Text += " " + strAlarm[i];
                        }
                    }
                }
            }
            else if (connected_machine_kind == AppCommon.DeviceType.PoratbleController)
            {
                // Same layout and rules for the portable alarm labels.
                if (nAlarm == 0)
                {
                    this.labelAlarmDisplayPortable.Visible = false;
                    this.labelAlarmNoPortable.Visible = false;
                }
                this.labelAlarmNoPortable.Text = "";
                for (int i = 0; i < nAlarm; i++)
                {
                    this.labelAlarmDisplayPortable.Visible = true;
                    this.labelAlarmNoPortable.Visible = true;
                    if ((i % 4) == 0)
                        this.labelAlarmNoPortable.Text += "\r\n";
                    if (strAlarm[i] != null)
                    {
                        if (strAlarm[i].Length == 1)
                        {
                            this.labelAlarmNoPortable.Text += "  " + strAlarm[i];
                        }
                        else if (strAlarm[i].Length == 2)
                        {
                            this.labelAlarmNoPortable.Text += " " + strAlarm[i];
                        }
                    }
                }
            }

            // All four lamp labels blink together, whichever panel is shown.
            if (nAlarm > 0 && this.alarmBlink % 2 == 0)
            {
                this.labelAlarm1.BackColor = Color.Red;
                this.labelAlarm1.ForeColor = Color.Black;
                this.labelAlarm2.BackColor = Color.Red;
                this.labelAlarm2.ForeColor = Color.Black;
                this.labelAlarm3.BackColor = Color.Red;
                this.labelAlarm3.ForeColor = Color.Black;
                this.labelAlarm4.BackColor = Color.Red;
                this.labelAlarm4.ForeColor = Color.Black;
            }
            else
            {
                this.labelAlarm1.BackColor = Color.Gray;
                this.labelAlarm1.ForeColor = Color.White;
                this.labelAlarm2.BackColor = Color.Gray;
                this.labelAlarm2.ForeColor = Color.White;
                this.labelAlarm3.BackColor = Color.Gray;
                this.labelAlarm3.ForeColor = Color.White;
                this.labelAlarm4.BackColor = Color.Gray;
                this.labelAlarm4.ForeColor = Color.White;
            }
            if (nAlarm > 0)
            {
                this.alarmBlink++;
            }
            else
            {
                this.alarmBlink = 0;
            }
        }

        private void FormSystemMonitor_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Unhooks the TCP handlers added in Form_Showing and stops polling. Navigation paths
            // set isUserOperation first, so only other closes with reason UserClosing, such as the
            // window's close box, end the application.
            this.RemoveTcpEventHandler();
            this.timer1.Enabled = false;

            // メニュー画面以外で操作された場合、アプリケーションを終了する
            if ((!this.isUserOperation) && (e.CloseReason == CloseReason.UserClosing))
            {
                Application.Exit();
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // The clock is mcTime plus elapsed time: mcTime 10:00:00 with 7.5 s elapsed displays
            // 10:00:07.5 in the Resources.DateTime format. A poll for the current tab goes out
            // only when tcpClient's send list exists and is empty; otherwise that tick sends
            // nothing. Alarms are redrawn on every tick either way.
            SetDateTimeLabel(mcTime.AddSeconds(stopWatch.Elapsed.TotalSeconds));
            if ((tcpClient.currentSendList != null) && (tcpClient.currentSendList.Count == 0))
            {
                if (nowShowTab == SHOW_MC_TAB)
                {
                    tcpClient.Send_SystemMonitorMCRequest();
                }
                else if (nowShowTab == SHOW_AA_TAB)
                {
                    tcpClient.Send_SystemMonitorAARequest();
                }
                else if (nowShowTab == SHOW_BP_TAB)
                {
                    tcpClient.Send_SystemMonitorBPRequest();
                }
                else if (nowShowTab == SHOW_PORTABLE_TAB)
                {
                    tcpClient.Send_SystemMonitorPortableRequest();
                }
            }
            SetLabelAlarm();
        }

        /// <summary>
        /// IPアドレス設定ボタン押下処理
        /// </summary>
        public override void ToolStripMenuItemSettingIPAddress_Click(object sender, EventArgs e)
        {
            // Opens the IP address form and records this page in AppCommon.PreviousPage.
            // isUserOperation keeps the close from exiting the application.
            this.isUserOperation = true;
            new FormIPAddressSetting().Show();
            AppCommon.PreviousPage = AppCommon.Page.Monitor;
            this.Close();
        }

        /// <summary>
        /// 画面が表示された際に各コントロールのイベント登録を行う
        /// </summary>
        private void Form_Showing(object sender, FormBase.FormShowingEventArgs e)
        {
            // TCP handlers are added only once the form is showing; FormSystemMonitor_FormClosed
            // removes them.
            this.AddTcpEventHandler();
        }

        private void FormSystemMonitor_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the title panel across the full client width, 25 pixels high.
            panelPageTitle.Size = new Size(this.ClientSize.Width, 25);
        }

        public override void OnTcpDisconnected(object sender, EventArgs e)
        {
            // Re-enters on the UI thread through Invoke. A warning names the MC for the MC and AA
            // tabs and the portable controller for the portable tab; the BP tab goes back to the
            // menu without a message.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => OnTcpDisconnected(sender, e)));
                return;
            }
            // 応答待ちのダイアログは閉じる(切断後は応答が来ないため)
            ClosePopUpDialog(this.popUpWaitDataDialog);

            if(nowShowTab == SHOW_MC_TAB || nowShowTab == SHOW_AA_TAB)
            {
                MessageBox.Show("メインコントローラとの接続が切断されました。\nメインメニュー画面に戻ります。", "メインコントローラ切断", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else if(nowShowTab == SHOW_PORTABLE_TAB)
            {
                MessageBox.Show("ポータブルコントローラとの接続が切断されました。\nメインメニュー画面に戻ります。", "ポータブルコントローラ切断", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            
            // Marked as in-app navigation so FormClosed does not exit the application.
            this.isUserOperation = true;
            this.timer1.Enabled = false;

            // メニュー画面表示
            AppCommon.MainMenu.Show();
            // 現在の画面を閉じる
            this.Close();
        }

        public override void OnTcpRecvGetTimeInfoResp(object sender, TcpClient.RecvTimeEventArgs e)
        {
            // Takes the device time and restarts timing from zero, so the next tick shows e.Time
            // plus the seconds since this reply arrived.
            this.mcTime = e.Time;
            ResetStopWatch();
            this.stopWatch.Start();
        }

        public override void OnTcpRecvSetTimeInfoResp(object sender, TcpClient.RecvAckEventArgs e)
        {
            // BeginInvoke returns at once, so the calling thread is not held while the message box
            // stays open.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(() => OnTcpRecvSetTimeInfoResp(sender, e)));
                return;
            }
            if (e.Success)
            {
                MessageBox.Show(Resources.TimeSet, "MK9 System Manager", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show(Resources.FailedTimeSet, "MK9 System Manager", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public override void OnTcpRecvMonitorMCResp(object sender, TcpClient.RecvMCMonitorEventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => OnTcpRecvMonitorMCResp(sender, e)));
                return;
            }
            // 取得情報から画面表示情報を作成する

            // 該当画面に遷移
            CLog.AddLog(enLogLevel.LINFO, "popUpWaitDataDialog終了");
            // The wait popup closes for every reply. The data is stored and shown only when no
            // setting request is pending. The panel switches only if the MC tab is still selected,
            // so a late reply for a tab the user has left doesn't pull the view back.
            ClosePopUpDialog(this.popUpWaitDataDialog);
            if (!this.isDataSetting)
            {
                this.monitorInfoMC = e.MonitorInfo;
                UpdatePanelDataMC(e.MonitorInfo);
            }
            if (nowShowTab == SHOW_MC_TAB)
            {
                SwitchPanel(AppCommon.DeviceType.MainController);
            }
        }

        public override void OnTcpRecvMonitorPortableResp(object sender, TcpClient.RecvPortableMonitorEventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => OnTcpRecvMonitorPortableResp(sender, e)));
                return;
            }
            // 取得情報から画面表示情報を作成する

            // 該当画面に遷移
            CLog.AddLog(enLogLevel.LINFO, "popUpWaitDataDialog終了");
            // Same rules as OnTcpRecvMonitorMCResp, applied to the portable panel.
            ClosePopUpDialog(this.popUpWaitDataDialog);
            if (!this.isDataSetting)
            {
                this.monitorInfoPortable = e.MonitorInfo;
                UpdatePanelDataPortable(e.MonitorInfo);
            }
            if (nowShowTab == SHOW_PORTABLE_TAB)
            {
                SwitchPanel(AppCommon.DeviceType.PoratbleController);
            }
        }

        public override void OnTcpRecvMonitorAAResp(object sender, TcpClient.RecvAAMonitorEventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => OnTcpRecvMonitorAAResp(sender, e)));
                return;
            }

            // 取得情報から画面表示情報を作成する

            // 該当画面に遷移
            CLog.AddLog(enLogLevel.LINFO, "popUpWaitDataDialog終了");
            // Same rules for the AA panel; the list kept for SetLabelAlarm is replaced together
            // with the grid.
            ClosePopUpDialog(this.popUpWaitDataDialog);
            if (!this.isDataSetting)
            {
                UpdatePanelDataAA(e.MonitorInfoList);
                this.aaMonitorInfoList = e.MonitorInfoList;
            }
            if (nowShowTab == SHOW_AA_TAB)
            {
                SwitchPanel(AppCommon.DeviceType.ActiveAntenna);
            }
        }

        public override void OnTcpRecvMonitorBPResp(object sender, TcpClient.RecvBPMonitorEventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => OnTcpRecvMonitorBPResp(sender, e)));
                return;
            }

            // 取得情報から画面表示情報を作成する

            // 該当画面に遷移
            CLog.AddLog(enLogLevel.LINFO, "popUpWaitDataDialog終了");
            // BP data has no setting request to protect, so it is applied whatever isDataSetting
            // says.
            ClosePopUpDialog(this.popUpWaitDataDialog);
            UpdatePanelDataBP(e.MonitorInfoList);

            if (nowShowTab == SHOW_BP_TAB)
            {
                SwitchPanel(AppCommon.DeviceType.BeltPack);
            }
        }

        public override void OnTcpRecvSoundRootingResp(object sender, TcpClient.RecvAckEventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => OnTcpRecvSoundRootingResp(sender, e)));
                return;
            }
            // Acks for a routing change clear isDataSetting and close the setting popup, whether
            // they report success or not.
            this.isDataSetting = false;
            CLog.AddLog(enLogLevel.LINFO, "popUpSettingDataDialog終了");
            ClosePopUpDialog(this.popUpSettingDataDialog);
        }

        public override void OnTcpRecvLogLevelResp(object sender, TcpClient.RecvAckEventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => OnTcpRecvLogLevelResp(sender, e)));
                return;
            }
            // Same ack handling for a log level request. The combo keeps the user's choice, and
            // the next MC poll sets it from the device.
            this.isDataSetting = false;
            CLog.AddLog(enLogLevel.LINFO, "popUpSettingDataDialog終了");
            ClosePopUpDialog(this.popUpSettingDataDialog);
        }

        public override void OnTcpRecvLogStartResp(object sender, TcpClient.RecvAckEventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => OnTcpRecvLogStartResp(sender, e)));
                return;
            }
            // On success the cached Logging flag and the button text flip, so the next click sends
            // a stop.
            this.isDataSetting = false;
            CLog.AddLog(enLogLevel.LINFO, "popUpSettingDataDialog終了");
            ClosePopUpDialog(this.popUpSettingDataDialog);

            if (e.Success)
            {
                monitorInfoMC.Logging = true;
                this.buttonStartLog.Text = Resources.LogStop;
            }
        }

        public override void OnTcpRecvLogStopResp(object sender, TcpClient.RecvAckEventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => OnTcpRecvLogStopResp(sender, e)));
                return;
            }
            // Mirror of OnTcpRecvLogStartResp: success clears Logging, so the next click sends a
            // start.
            this.isDataSetting = false;
            CLog.AddLog(enLogLevel.LINFO, "popUpSettingDataDialog終了");
            ClosePopUpDialog(this.popUpSettingDataDialog);

            if (e.Success)
            {
                monitorInfoMC.Logging = false;
                this.buttonStartLog.Text = Resources.LogStart;
            }
        }

        /// <summary>
        /// AA LED点滅ON応答
        /// </summary>
        public override void OnTcpRecvAALedBlinkResp(object sender, TcpClient.RecvAAAckEventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => OnTcpRecvAALedBlinkResp(sender, e)));
                return;
            }

            // Any ack ends the pending state. If it fails, the LED state is left as it was.
            this.isDataSetting = false;
            if (e.Success == true)
            {
                // The reply's MAC bytes are turned back into the grid's text form to find the row.
                // A MAC that is not in the grid changes nothing, and only the first matching row
                // is updated.
                string mac = Utility.GetMacAddress(e.MacAddress);

                foreach (DataGridViewRow row in this.dataGridViewAA.Rows)
                {
                    if (row.Cells[(int)ColumnAA.MacAddress].Value.ToString() == mac)
                    {
                        this.aaledBlink[row.Index] = true;
                        row.Cells[(int)ColumnAA.Led].Style.BackColor = defaultButtonBackColor;
                        row.Cells[(int)ColumnAA.Led].Value = "ON";
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// AA LED点滅OFF応答
        /// </summary>
        public override void OnTcpRecvAALedOffResp(object sender, TcpClient.RecvAAAckEventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => OnTcpRecvAALedOffResp(sender, e)));
                return;
            }

            this.isDataSetting = false;
            if (e.Success == true)
            {
                // Same lookup as the blink ack; on success the row's state and text become OFF.
                string mac = Utility.GetMacAddress(e.MacAddress);

                foreach (DataGridViewRow row in this.dataGridViewAA.Rows)
                {
                    if (row.Cells[(int)ColumnAA.MacAddress].Value.ToString() == mac)
                    {
                        this.aaledBlink[row.Index] = false;
                        row.Cells[(int)ColumnAA.Led].Style.BackColor = defaultButtonBackColor;
                        row.Cells[(int)ColumnAA.Led].Value = "OFF";
                        break;
                    }
                }
            }
        }

        private void UpdatePanelDataMC(TcpClient.MonitorInfoMC info)
        {
            // Refreshes the MC panel from a snapshot. labelAlarmNo gets the first alarm here, but
            // SetLabelAlarm rewrites that label on every tick.
            IDLabel.Text = "ID: " + info.Mcid;
            // パワーサプライ
            if (info.PowerState == 0)
            {
                // A power state of 0 shows imgBlueCircle and any other value shows imgGreenCircle.
                pictureBoxPowerSupply.Image = imgBlueCircle;// バッテリー駆動
            }
            else
            {
                pictureBoxPowerSupply.Image = imgGreenCircle;// AC電源
            }

            // 同期モード
            if (info.SyncState != 0)
            {
                // Any non-zero SyncState counts as synchronized.
                pictureBoxSync.Image = imgGreenCircle;// 同期
                // 同期モード
                this.labelSyncMode.Text = "同期中";
            }
            else
            {
                pictureBoxSync.Image = imgBlueCircle;// 非同期
                // 同期モード
                this.labelSyncMode.Text = "非同期";
            }

            // アラーム
            this.labelAlarmNo.Text = info.AlarmList.Count > 0 ? info.AlarmList[0] : "";
            //ログ開始/停止ボタン
            this.buttonStartLog.Text = info.Logging ? Resources.LogStop : Resources.LogStart;
            // isStartup wraps the combo change so it doesn't send a set request back. Device level
            // 0 selects value 1 (Simple), 1 selects 2 (Standard), and anything else selects 4
            // (Detailed).
            this.isStartup = true;
            this.comboBoxLogLevel.SelectedValue = info.LogLevel == 0 ? 1 : info.LogLevel == 1 ? 2 : 4;
            this.isStartup = false;

            // Walks grid columns 3–12 and rows 3–11, skipping disabled cells; SoundMatrix is
            // indexed [input, output]. Example: row 4, column 3 reads SoundMatrix[0, 1], where 0
            // gives '-', 1 gives '○' and any other value gives 'x'. 'x' is not a combo item, and
            // dataGridViewMC_DataError absorbs the error that causes.
            for (int j = this.soundMatrixColumnHeaderWidth; j < dataGridViewMC.Columns.Count; j++)
            {
                for (int k = this.soundMatrixRowHeaderHeight; k < dataGridViewMC.Rows.Count; k++)
                {
                    if (IsDisableSoundMatrixMCCell(k, j) == false)
                    {
                        string soundMatrixValue = (info.SoundMatrix[j-this.soundMatrixColumnHeaderWidth, k- this.soundMatrixRowHeaderHeight] == 0) ?
                               this.soundMatrixMap["Disconnect"] : (info.SoundMatrix[j - this.soundMatrixColumnHeaderWidth, k - this.soundMatrixRowHeaderHeight] == 1) ?
                               this.soundMatrixMap["Connect"] : this.soundMatrixMap["Unconnectable"];
                        ((DataGridViewComboBoxCell)this.dataGridViewMC.Rows[k].Cells[j]).Value = soundMatrixValue;
                    }
                }
            }
        }

        private void UpdatePanelDataPortable(TcpClient.MonitorInfoPortable info)
        {
            // Portable counterpart of UpdatePanelDataMC, without power state or logging. The
            // matrix loop covers columns 3–8 and rows 3–7.
            labelIDforPortable.Text = "ID: " + info.Mcid;
            // 同期モード
            if (info.SyncState != 0)
            {
                pictureBoxSyncMode.Image = imgGreenCircle;// 同期
                // 同期モード
                this.labelSyncModePortable.Text = "同期中";
            }
            else
            {
                pictureBoxSyncMode.Image = imgBlueCircle;// 非同期
                // 同期モード
                this.labelSyncModePortable.Text = "非同期";
            }

            // アラーム
            this.labelAlarmNoPortable.Text = info.AlarmList.Count > 0 ? info.AlarmList[0] : "";

            for (int j = this.soundMatrixColumnHeaderWidth; j < dataGridViewPortable.Columns.Count; j++)
            {
                for (int k = this.soundMatrixRowHeaderHeight; k < dataGridViewPortable.Rows.Count; k++)
                {
                    if (IsDisableSoundMatrixPortableCell(k, j) == false)
                    {
                        string soundMatrixValue = (info.SoundMatrix[j - this.soundMatrixColumnHeaderWidth, k - this.soundMatrixRowHeaderHeight] == 0) ?
                               this.soundMatrixMap["Disconnect"] : (info.SoundMatrix[j - this.soundMatrixColumnHeaderWidth, k - this.soundMatrixRowHeaderHeight] == 1) ?
                               this.soundMatrixMap["Connect"] : this.soundMatrixMap["Unconnectable"];
                        ((DataGridViewComboBoxCell)this.dataGridViewPortable.Rows[k].Cells[j]).Value = soundMatrixValue;
                    }
                }
            }
        }

        private void UpdatePanelDataPortable()
        {
            // Marks every enabled portable routing cell as connected without asking the device.
            for (int j = this.soundMatrixColumnHeaderWidth; j < dataGridViewPortable.Columns.Count; j++)
            {
                for (int k = this.soundMatrixRowHeaderHeight; k < dataGridViewPortable.Rows.Count; k++)
                {
                    if (IsDisableSoundMatrixPortableCell(k, j) == false)
                    {
                        ((DataGridViewComboBoxCell)this.dataGridViewPortable.Rows[k].Cells[j]).Value = this.soundMatrixMap["Connect"];
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds dataGridViewAA from an AA reply, one row per entry. An entry with alarms gets
        /// red text on pink with its first alarm; the LED state comes from BLINK.
        /// </summary>
        private void UpdatePanelDataAA(List<TcpClient.MonitorInfoAA> list)
        {
            //Before initialize data
            this.dataGridViewAA.Rows.Clear();

            //Set column hearder name, column alignments Etc.
            // The font is made once, not on every response.
            if (this.dataGridViewAA.Font.Size != 12f)
            {
                this.dataGridViewAA.Font = new Font(dataGridViewAA.Font.Name, 12f);
            }
            this.dataGridViewAA.DefaultCellStyle.ForeColor = Color.Black;
            this.dataGridViewAA.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewAA.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewAA.RowTemplate.Height = 32;
            if (this.dataGridViewAA.Columns.Count > 0)
            {
                this.dataGridViewAA.Columns[1].DefaultCellStyle.NullValue = null;
            }

            // IDの並び順は指定されていない
            for (int i = 0; i < list.Count; i++)
            {
                // Rows are added in reply order, so row i here matches list[i] until the sort
                // below.
                this.dataGridViewAA.Rows.Add();
                this.dataGridViewAA.Rows[i].Cells[(int)ColumnAA.Name].Value = list[i].Name;
                this.dataGridViewAA.Rows[i].Cells[(int)ColumnAA.MacAddress].Value = list[i].MacAddress;
                this.dataGridViewAA.Rows[i].Cells[(int)ColumnAA.StateBP].Value = list[i].IsConnectBP ? Resources.OK : Resources.NG;

                if (list[i].AlarmList.Count > 0)
                {
                    this.dataGridViewAA.Rows[i].DefaultCellStyle.ForeColor = Color.Red;
                    this.dataGridViewAA.Rows[i].DefaultCellStyle.BackColor = Color.LightPink;
                    // Only the first alarm code goes in the cell; SetLabelAlarm lists them all.
                    this.dataGridViewAA.Rows[i].Cells[(int)ColumnAA.AlarmNo].Value = list[i].AlarmList[0];
                }
                else
                {
                    this.dataGridViewAA.Rows[i].DefaultCellStyle.ForeColor = Color.Black;
                    this.dataGridViewAA.Rows[i].DefaultCellStyle.BackColor = Color.WhiteSmoke;
                }

                // AAのLEDは制御応答で変更する
                if (list[i].BLINK == 0)
                {
                    // Its 16 entries come from AADataGrid_init; a list longer than 16 throws
                    // here. After the sort below, aaledBlink follows the displayed rows.
                    this.aaledBlink[i] = false;
                }
                else
                {
                    this.aaledBlink[i] = true;
                }
            
                if (this.aaledBlink[i])
                {
                    this.dataGridViewAA.Rows[i].Cells[(int)ColumnAA.Led].Style.BackColor = defaultButtonBackColor;
                    this.dataGridViewAA.Rows[i].Cells[(int)ColumnAA.Led].Value = "ON";
                }
                else//OFFBlack、白色使用禁止
                {
                    this.dataGridViewAA.Rows[i].Cells[(int)ColumnAA.Led].Style.BackColor = defaultButtonBackColor;
                    this.dataGridViewAA.Rows[i].Cells[(int)ColumnAA.Led].Value = "OFF";
                }
            }

            //DataGridView Sort:ColumnName
            this.dataGridViewAA.Sort(this.dataGridViewAA.Columns[(int)ColumnAA.Name], System.ComponentModel.ListSortDirection.Ascending);

            // Sorting by Name moves rows, so aaledBlink is rebuilt from each row's LED text.
            // Example: entry 'B' blinking and entry 'A' off end up as row 0 'A' false and row 1
            // 'B' true.
            for (int i = 0; i < dataGridViewAA.Rows.Count; i++)
            {
                //No再設定
                this.dataGridViewAA.Rows[i].Cells[(int)ColumnAA.No].Value = i + 1;
                this.aaledBlink[i] = (string)this.dataGridViewAA.Rows[i].Cells[(int)ColumnAA.Led].Value == "ON";
                //2行おきに背景色を設定する
                if ((i % 2) == 0)
                {
                    this.dataGridViewAA.Rows[i].DefaultCellStyle.BackColor = Color.LightGray;
                }
            }

            // Height is 26 + 32 per row, so 3 rows give 122.
            this.dataGridViewAA.Height = 26 + (32 * this.dataGridViewAA.Rows.Count);
        }

        /// <summary>
        /// Rebuilds dataGridViewBP from a BP reply and keeps the scroll position across polls when
        /// the row count stays the same.
        /// </summary>
        private void UpdatePanelDataBP(List<TcpClient.MonitorInfoBP> list)
        {
            //Store scroll data
            this.bp_row_scroll_index = this.dataGridViewBP.FirstDisplayedScrollingRowIndex;
            //Store connection count
            this.bp_connect_count = this.dataGridViewBP.Rows.Count;

            //Before initialize data
            this.dataGridViewBP.Rows.Clear();

            //Set column hearder name, column alignments Etc.
            // The font is made once, not on every response.
            if (this.dataGridViewBP.Font.Size != 12f)
            {
                this.dataGridViewBP.Font = new Font(dataGridViewBP.Font.Name, 12f);
            }
            this.dataGridViewBP.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewBP.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewBP.RowTemplate.Height = 42;
            if (this.dataGridViewBP.Columns.Count > 0)
            {
                this.dataGridViewBP.Columns[1].DefaultCellStyle.NullValue = null;
            }

            for (int i = 0; i < list.Count; i++)
            {
                // For the image below, strength 1–4 picks elc1–elc4; 0 or any other value shows
                // elc0.
                this.dataGridViewBP.Rows.Add();
                // レベルメーター
                if (list[i].ReceiveStrength == 4)
                    this.dataGridViewBP.Rows[i].Cells[1].Value = Resources.elc4;
                else if (list[i].ReceiveStrength == 3)
                    this.dataGridViewBP.Rows[i].Cells[1].Value = Resources.elc3;
                else if (list[i].ReceiveStrength == 2)
                    this.dataGridViewBP.Rows[i].Cells[1].Value = Resources.elc2;
                else if (list[i].ReceiveStrength == 1)
                    this.dataGridViewBP.Rows[i].Cells[1].Value = Resources.elc1;
                else
                    this.dataGridViewBP.Rows[i].Cells[1].Value = Resources.elc0;

                // 端末ID
                this.dataGridViewBP.Rows[i].Cells[2].Value = string.Format("{0:000}", list[i].TermID);
                // 通話グループ（1 or 2）
                this.dataGridViewBP.Rows[i].Cells[3].Value = list[i].TalkGroupA.ToString() + "/" + list[i].TalkGroupB.ToString();
                // ID
                this.dataGridViewBP.Rows[i].Cells[4].Value = "ID:" + list[i].ID;
            }

            //DataGridViewSort:TermID
            this.dataGridViewBP.Sort(this.dataGridViewBP.Columns[2], System.ComponentModel.ListSortDirection.Ascending);

            // TermID is zero-padded to three digits (7 becomes '007'), so the text sort follows
            // numeric order. A value of 1000 or more has four digits and sorts as text, so '1000'
            // comes before '999'.
            for (int i = 0; i < dataGridViewBP.Rows.Count; i++)
            {
                //No再設定
                this.dataGridViewBP.Rows[i].Cells[0].Value = i + 1;

                //2行おきに背景色を設定する
                if ((i % 2) == 0)
                {
                    this.dataGridViewBP.Rows[i].DefaultCellStyle.BackColor = Color.LightGray;
                }
            }

            //テーブル高さ調整(12行未満は既定値)
            if (this.dataGridViewBP.Rows.Count <= 12)
            {
                // Up to 12 rows the grid fits them exactly; above that it is fixed at 530 by 750
                // and scrolls.
                this.dataGridViewBP.Height = 29 + (42 * this.dataGridViewBP.Rows.Count);
                this.dataGridViewBP.Width = 733;
            }
            else
            {
                this.dataGridViewBP.Height = 530;
                this.dataGridViewBP.Width = 750;
                // The saved scroll row is restored only when the count matches the previous
                // rebuild. Example: 20 rows scrolled to row 8 stay at 8 if 20 rows come back; with
                // 21 rows the saved position is not applied.
                if (this.bp_connect_count == this.dataGridViewBP.Rows.Count)
                {
                    this.dataGridViewBP.FirstDisplayedScrollingRowIndex = this.bp_row_scroll_index;
                }
            }
        }

        private void SwitchPanel(AppCommon.DeviceType type)
        {
            // Shows the panel for type and sets the tab buttons. On an MC, the button for the
            // shown device is disabled and white and the other two are enabled and gray, while the
            // portable button stays off. On a portable controller, MC and AA stay off and only BP
            // and portable change.
            if (connected_machine_kind == AppCommon.DeviceType.MainController)
            {
                panelMainController.Visible = (type == AppCommon.DeviceType.MainController);
                panelActiveAntena.Visible = (type == AppCommon.DeviceType.ActiveAntenna);
                panelBP.Visible = (type == AppCommon.DeviceType.BeltPack);
                panelPortable.Visible = false;
                buttonMainController.Enabled = (type != AppCommon.DeviceType.MainController);
                buttonActiveAntena.Enabled = (type != AppCommon.DeviceType.ActiveAntenna);
                buttonBP.Enabled = (type != AppCommon.DeviceType.BeltPack);
                buttonPortable.Enabled = false;
                buttonMainController.BackColor = (type == AppCommon.DeviceType.MainController) ? System.Drawing.Color.White : Color.Gray;
                buttonActiveAntena.BackColor = (type == AppCommon.DeviceType.ActiveAntenna) ? System.Drawing.Color.White : Color.Gray;
                buttonBP.BackColor = (type == AppCommon.DeviceType.BeltPack) ? System.Drawing.Color.White : Color.Gray;
                buttonPortable.BackColor = Color.Gray;
            }else if(connected_machine_kind == AppCommon.DeviceType.PoratbleController)
            {
                panelMainController.Visible = false;
                panelActiveAntena.Visible = false;
                panelBP.Visible = (type == AppCommon.DeviceType.BeltPack);
                panelPortable.Visible = (type == AppCommon.DeviceType.PoratbleController);
                buttonMainController.Enabled = false;
                buttonActiveAntena.Enabled = false;
                buttonBP.Enabled = (type != AppCommon.DeviceType.BeltPack);
                buttonPortable.Enabled = (type != AppCommon.DeviceType.PoratbleController);
                buttonMainController.BackColor = Color.Gray;
                buttonActiveAntena.BackColor = Color.Gray;
                buttonBP.BackColor = (type == AppCommon.DeviceType.BeltPack) ? Color.White : Color.Gray;
                buttonPortable.BackColor = (type == AppCommon.DeviceType.PoratbleController) ? Color.White : Color.Gray;
            }
        }

        private void ShowPopUpDialog(PopUpMessage messageDialog)
        {
            // Shows the popup modally on the UI thread unless it is already up. ShowDialog blocks
            // the caller until CloseSafty closes the popup, but it runs its own message loop, so
            // timer ticks and Invoke calls from reply handlers still run in the meantime.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => ShowPopUpDialog(messageDialog)));
                return;
            }

            if (messageDialog.IsShow == false)
            {
                messageDialog.ShowDialog();
            }
        }

        private void ClosePopUpDialog(PopUpMessage messageDialog)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => ClosePopUpDialog(messageDialog)));
                return;
            }

            // Closes only a popup that is showing, so a reply that arrives with no pending wait
            // does nothing here.
            if (messageDialog.IsShow == true)
            {
                messageDialog.CloseSafty();
            }
        }

        private void dataGridViewMC_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A click in the top-left 3 by 3 header block clears the current cell so it doesn't
            // stay highlighted.
            if(e.RowIndex < this.soundMatrixRowHeaderHeight && e.ColumnIndex < this.soundMatrixColumnHeaderWidth)
            {
                this.dataGridViewMC.CurrentCell = null;
            }
        }

        private void dataGridViewSoundMatrix_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < this.soundMatrixRowHeaderHeight && e.ColumnIndex < this.soundMatrixColumnHeaderWidth)
            {
                this.dataGridViewPortable.CurrentCell = null;
            }
        }

        private void dataGridViewMC_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Handling DataError stops the grid from showing its own error dialog, for example for
            // an 'x' value that is not among a combo cell's items. Cancel marks the failed
            // operation as cancelled.
            e.Cancel = true;
        }

        private void dataGridViewSoundMatrix_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Same handling for the portable grid.
            e.Cancel = true;
        }

        /**
         * 音声マトリクスを初期化する
         */
        private void InitializeSoundMatrix()
        {
            // Builds the MC matrix: 13 columns (three header, ten routing) by 12 rows (three
            // header, nine routing).
            var dataGridView = this.dataGridViewMC;

            dataGridView.AllowUserToResizeRows = false;
            dataGridView.AllowUserToResizeColumns = false;
            dataGridView.MultiSelect = false;
            for (int i = 0; i < dataGridView.Columns.Count; i++)
            {
                dataGridView.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }
            var columnNum = 13;
            var rowNum = 12;
            for (int i = 0; i < rowNum; i++)
            {
                dataGridView.Rows.Add();
                // Header rows get text cells everywhere, so no combo appears in them.
                if(i < this.soundMatrixRowHeaderHeight)
                {
                    for (int j = 0; j < columnNum; j++)
                    {
                        dataGridView.Rows[i].Cells[j] = new DataGridViewTextBoxCell();
                    }
                }
                if(i >= this.soundMatrixRowHeaderHeight)
                {
                    for (int j = 0; j < columnNum; j++)
                    {
                        // In routing rows, disabled cells become read-only text cells showing 'x';
                        // the other cells keep the combo cells of their column.
                        if (IsDisableSoundMatrixMCCell(i, j))
                        {
                            dataGridView.Rows[i].Cells[j] = new DataGridViewTextBoxCell();
                            ((DataGridViewTextBoxCell)dataGridView.Rows[i].Cells[j]).Value = this.soundMatrixMap["Unconnectable"];
                            ((DataGridViewTextBoxCell)dataGridView.Rows[i].Cells[j]).ReadOnly = true;
                        }
                    }
                }
            }
            // Column 2 of rows 3–10 counts 1–4 twice, and row 11 gets no number. Row 2 numbers
            // columns 3–10 the same way, leaving columns 11 and 12 blank.
            int connectorCount = 1;
            int speakerCount = 1;
            for (int i = 0; i < rowNum; i++)
            {
                if(i != rowNum - 1 && i>= this.soundMatrixRowHeaderHeight)
                {
                    dataGridView.Rows[i].Cells[2].Value = connectorCount++;
                    connectorCount = (connectorCount > 4) ? 1 : connectorCount;
                }
                if (i == 2)
                {
                    for (int j = 3; j < (columnNum - 2); j++)
                    {
                        dataGridView.Rows[i].Cells[j].Value = speakerCount++;
                        speakerCount = (speakerCount > 4)? 1: speakerCount;
                    }
                }
            }
            // Even rows start WhiteSmoke, then header rows and columns get DarkGray or LightGray.
            // Row 2 keeps WhiteSmoke over columns 3–10 because it is even. Disabled cells are set
            // White last, so that color overrides the others.
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                for (int i = 0; i < dataGridView.ColumnCount; i++)
                {
                    if (row.Index % 2 == 0)
                    {
                        row.Cells[i].Style.BackColor = Color.WhiteSmoke;
                    }
                    if (row.Index == 0)
                    {
                        row.Cells[i].Style.BackColor = Color.DarkGray;
                    }
                    else if (row.Index == 1)
                    {
                        if (i <= 2)
                        {
                            row.Cells[i].Style.BackColor = Color.DarkGray;
                        }
                        else
                        {
                            row.Cells[i].Style.BackColor = Color.LightGray;
                        }
                    }
                    else if (row.Index == 2)
                    {
                        if (i <= 2)
                        {
                            row.Cells[i].Style.BackColor = Color.DarkGray;
                        }
                        else if(i == dataGridView.ColumnCount - 1 || i == dataGridView.ColumnCount - 2)
                        {
                            row.Cells[i].Style.BackColor = Color.LightGray;
                        }
                    }
                    else if(row.Index == rowNum - 1)
                    {
                        if(i < 1)
                        {
                            row.Cells[i].Style.BackColor = Color.DarkGray;
                        }
                        else if(i < 3)
                        {
                            row.Cells[i].Style.BackColor = Color.LightGray;
                        }
                    }
                    else
                    {
                        if (i == 0)
                        {
                            row.Cells[i].Style.BackColor = Color.DarkGray;
                        }
                        else if (i == 1)
                        {
                            row.Cells[i].Style.BackColor = Color.LightGray;
                        }
                    }
                    // 空白のセルを白くする
                    if (IsDisableSoundMatrixMCCell(row.Index, i))
                    {
                        row.Cells[i].Style.BackColor = Color.White;
                    }
                }
            }
            // Only enabled routing cells get the two choices, Connect and Disconnect; 'x' is shown
            // in disabled cells but never offered.
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                // 接続ボタンを追加する
                if (row.Index >= this.soundMatrixRowHeaderHeight)
                {
                    for (int j = 0; j < dataGridView.ColumnCount; j++)
                    {
                        if (j >= this.soundMatrixColumnHeaderWidth && IsDisableSoundMatrixMCCell(row.Index, j) == false)
                        {
                            ((DataGridViewComboBoxCell)row.Cells[j]).Items.Add(this.soundMatrixMap["Connect"]);
                            ((DataGridViewComboBoxCell)row.Cells[j]).Items.Add(this.soundMatrixMap["Disconnect"]);
                        }
                    }
                }
            }
        }

        /**
         * 音声マトリクスを初期化する
         */
        private void InitializeSoundMatrixPortable()
        {
            // Same build as InitializeSoundMatrix for the 9 by 8 portable grid, with blue tones
            // and a counter that runs 1–2.
            var dataGridView = this.dataGridViewPortable;

            dataGridView.AllowUserToResizeRows = false;
            dataGridView.AllowUserToResizeColumns = false;
            dataGridView.MultiSelect = false;
            for (int i = 0; i < dataGridView.Columns.Count; i++)
            {
                dataGridView.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }
            for (int i = 0; i < this.soundMatrixRowNum; i++)
            {
                dataGridView.Rows.Add();
                if (i < this.soundMatrixRowHeaderHeight)
                {
                    for (int j = 0; j < this.soundMatrixColumnNum; j++)
                    {
                        dataGridView.Rows[i].Cells[j] = new DataGridViewTextBoxCell();
                    }
                }
                if (i >= this.soundMatrixRowHeaderHeight)
                {
                    for (int j = 0; j < this.soundMatrixColumnNum; j++)
                    {
                        if (IsDisableSoundMatrixPortableCell(i, j))
                        {
                            dataGridView.Rows[i].Cells[j] = new DataGridViewTextBoxCell();
                            ((DataGridViewTextBoxCell)dataGridView.Rows[i].Cells[j]).Value = this.soundMatrixMap["Unconnectable"];
                            ((DataGridViewTextBoxCell)dataGridView.Rows[i].Cells[j]).ReadOnly = true;
                        }
                    }
                }
            }
            // Column 2 of rows 3–6 reads 1, 2, 1, 2, and row 7 stays blank. Row 2 numbers columns
            // 3–6 the same way, leaving columns 7 and 8 blank.
            int connectorCount = 1;
            int speakerCount = 1;
            for (int i = 0; i < this.soundMatrixRowNum; i++)
            {
                if (i != this.soundMatrixRowNum - 1 && i >= this.soundMatrixRowHeaderHeight)
                {
                    dataGridView.Rows[i].Cells[2].Value = connectorCount++;
                    connectorCount = (connectorCount > 2) ? 1 : connectorCount;
                }
                if (i == 2)
                {
                    for (int j = 3; j < (this.soundMatrixColumnNum - 2); j++)
                    {
                        dataGridView.Rows[i].Cells[j].Value = speakerCount++;
                        speakerCount = (speakerCount > 2) ? 1 : speakerCount;
                    }
                }
            }
            // Same coloring rules as the MC grid, with DodgerBlue and Cyan in place of DarkGray
            // and LightGray; disabled cells are again set White last.
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                for (int i = 0; i < dataGridView.ColumnCount; i++)
                {
                    if (row.Index % 2 == 0)
                    {
                        row.Cells[i].Style.BackColor = Color.WhiteSmoke;
                    }
                    if (row.Index == 0)
                    {
                        row.Cells[i].Style.BackColor = Color.DodgerBlue;
                    }
                    else if (row.Index == 1)
                    {
                        if (i <= 2)
                        {
                            row.Cells[i].Style.BackColor = Color.DodgerBlue;
                        }
                        else
                        {
                            row.Cells[i].Style.BackColor = Color.Cyan;
                        }
                    }
                    else if (row.Index == 2)
                    {
                        if (i <= 2)
                        {
                            row.Cells[i].Style.BackColor = Color.DodgerBlue;
                        }
                        else if (i == dataGridView.ColumnCount - 1 || i == dataGridView.ColumnCount - 2)
                        {
                            row.Cells[i].Style.BackColor = Color.Cyan;
                        }
                    }
                    else if (row.Index == this.soundMatrixRowNum - 1)
                    {
                        if (i < 1)
                        {
                            row.Cells[i].Style.BackColor = Color.DodgerBlue;
                        }
                        else if (i < 3)
                        {
                            row.Cells[i].Style.BackColor = Color.Cyan;
                        }
                    }
                    else
                    {
                        if (i == 0)
                        {
                            row.Cells[i].Style.BackColor = Color.DodgerBlue;
                        }
                        else if (i == 1)
                        {
                            row.Cells[i].Style.BackColor = Color.Cyan;
                        }
                    }
                    // 空白のセルを白くする
                    if (IsDisableSoundMatrixPortableCell(row.Index, i))
                    {
                        row.Cells[i].Style.BackColor = Color.White;
                    }
                }
            }
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                // 接続ボタンを追加する
                if (row.Index >= this.soundMatrixRowHeaderHeight)
                {
                    for (int j = 0; j < dataGridView.ColumnCount; j++)
                    {
                        if (j >= this.soundMatrixColumnHeaderWidth && IsDisableSoundMatrixPortableCell(row.Index, j) == false)
                        {
                            ((DataGridViewComboBoxCell)row.Cells[j]).Items.Add(this.soundMatrixMap["Connect"]);
                            ((DataGridViewComboBoxCell)row.Cells[j]).Items.Add(this.soundMatrixMap["Disconnect"]);
                        }
                    }
                }
            }
        }

        private void dataGridViewMC_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // コンボ ボックスが表示を開始するように、テーブルを設定する
            if (dataGridViewMC.Columns[e.ColumnIndex] is DataGridViewComboBoxColumn)
            {
                // Entering a cell of a combo column sends F4, which opens the drop-down, so one
                // click shows the choices. The check is on the column type, so text cells in the
                // header rows of those columns get F4 too.
                SendKeys.Send("{F4}");
            }
        }

        private void dataGridViewSoundMatrix_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // コンボ ボックスが表示を開始するように、テーブルを設定する
            if (dataGridViewPortable.Columns[e.ColumnIndex] is DataGridViewComboBoxColumn)
            {
                SendKeys.Send("{F4}");
            }
        }

        private void dataGridViewMC_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control is DataGridViewComboBoxEditingControl)
            {
                // Records the value at edit start and hooks SelectedIndexChanged on the editing
                // control. The grid can reuse the control across edits, so CellEndEdit unhooks it;
                // otherwise each earlier edit would leave its handler attached and one selection
                // would send several times.
                int rowIndex = dataGridViewMC.CurrentCell.RowIndex;
                int columnIndex = dataGridViewMC.CurrentCell.ColumnIndex;
                previousSoundRootingStateMC = dataGridViewMC.Rows[rowIndex].Cells[columnIndex].Value.ToString();
                // キャストを行い、ハンドラを追加
                dataGridViewComboBox = (DataGridViewComboBoxEditingControl)e.Control;
                dataGridViewComboBox.SelectedIndexChanged += new EventHandler(this.dataGridViewMCComboBox_SelectedIndexChanged);
            }
        }

        private void dataGridViewSoundMatrix_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control is DataGridViewComboBoxEditingControl)
            {
                // Portable counterpart. The shared dataGridViewComboBox field holds the control of
                // whichever grid is editing.
                int rowIndex = dataGridViewPortable.CurrentCell.RowIndex;
                int columnIndex = dataGridViewPortable.CurrentCell.ColumnIndex;
                previousSoundRootingStatePortable = dataGridViewPortable.Rows[rowIndex].Cells[columnIndex].Value.ToString();
                // キャストを行い、ハンドラを追加
                dataGridViewComboBox = (DataGridViewComboBoxEditingControl)e.Control;
                dataGridViewComboBox.SelectedIndexChanged += new EventHandler(this.dataGridViewPortableComboBox_SelectedIndexChanged);
            }
        }

        private void dataGridViewMC_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // 後始末を行い、ハンドラを削除する
            if (dataGridViewComboBox != null)
            {
                // Removes the handler added in dataGridViewMC_EditingControlShowing and drops the
                // reference to the control.
                dataGridViewComboBox.SelectedIndexChanged -= 
                    new EventHandler(this.dataGridViewMCComboBox_SelectedIndexChanged);
                dataGridViewComboBox = null;
            }
        }

        private void dataGridViewSoundMatrix_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // 後始末を行い、ハンドラを削除する
            if (dataGridViewComboBox != null)
            {
                // Removes the portable handler and drops the reference to the control.
                dataGridViewComboBox.SelectedIndexChanged -=
                    new EventHandler(this.dataGridViewPortableComboBox_SelectedIndexChanged);
                dataGridViewComboBox = null;
            }
        }

        private void dataGridViewMCComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Sends the route for the edited cell: the column gives the input and the row
                // gives the output. previousSoundRootingStateMC is cleared after the first change,
                // so later changes in the same edit are also sent.
                int rowIndex = dataGridViewMC.CurrentCell.RowIndex;
                int columnIndex = dataGridViewMC.CurrentCell.ColumnIndex;
                DataGridViewComboBoxEditingControl selectedCell =
                    (DataGridViewComboBoxEditingControl)sender;
                if (selectedCell.SelectedItem.ToString() != previousSoundRootingStateMC)
                {
                    this.isDataSetting = true;
                    previousSoundRootingStateMC = "";
                    var isConnected = selectedCell.SelectedItem.ToString() == this.soundMatrixMap["Connect"];
                    var soundIn = (byte)this.GetSoundInSource(columnIndex);
                    var soundOut = (byte)this.GetSoundOutSource(rowIndex);

                    // An output equal to PGM is sent as one lower.
                    if(soundOut == (byte)AppCommon.SoundSourceMC.PGM)
                    {
                        soundOut--;
                    }

                    tcpClient.Send_SetSoundRooting(soundIn, soundOut, isConnected);

                    // The transposed cell, with row and column indexes swapped, holds the same
                    // pair in reverse because rows and columns both subtract 3. Example: an edit
                    // at row 4, column 6 (input 3, output 1) also sets row 6, column 4. A PGM
                    // input or an HS output shifts that cell by one, and an HS input updates
                    // nothing.
                    string connectionStatus = isConnected ? this.soundMatrixMap["Connect"] : this.soundMatrixMap["Disconnect"];
                    if (soundIn != (byte)AppCommon.SoundSourceMC.HS)
                    {
                        if (soundIn == (byte)AppCommon.SoundSourceMC.PGM)
                        {
                            ((DataGridViewComboBoxCell)this.dataGridViewMC.Rows[columnIndex - 1].Cells[rowIndex]).Value = connectionStatus;
                        }
                        else if (soundOut == (byte)AppCommon.SoundSourceMC.HS)
                        {
                            ((DataGridViewComboBoxCell)this.dataGridViewMC.Rows[columnIndex].Cells[rowIndex + 1]).Value = connectionStatus;
                        }
                        else
                        {
                            ((DataGridViewComboBoxCell)this.dataGridViewMC.Rows[columnIndex].Cells[rowIndex]).Value = connectionStatus;
                        }
                    }
                    // When both ends are CON or SP, in any mix, the reverse route is sent as a
                    // second request.
                    if ((soundIn >= (byte)AppCommon.SoundSourceMC.CON1 && soundIn <= (byte)AppCommon.SoundSourceMC.CON4 &&
                        soundOut >= (byte)AppCommon.SoundSourceMC.SP1 && soundOut <= (byte)AppCommon.SoundSourceMC.SP4) ||
                       (soundOut >= (byte)AppCommon.SoundSourceMC.CON1 && soundOut <= (byte)AppCommon.SoundSourceMC.CON4 &&
                        soundIn >= (byte)AppCommon.SoundSourceMC.SP1 && soundIn <= (byte)AppCommon.SoundSourceMC.SP4) ||
                       (soundOut >= (byte)AppCommon.SoundSourceMC.CON1 && soundOut <= (byte)AppCommon.SoundSourceMC.CON4 &&
                        soundIn >= (byte)AppCommon.SoundSourceMC.CON1 && soundIn <= (byte)AppCommon.SoundSourceMC.CON4) ||
                       (soundOut >= (byte)AppCommon.SoundSourceMC.SP1 && soundOut <= (byte)AppCommon.SoundSourceMC.SP4 &&
                        soundIn >= (byte)AppCommon.SoundSourceMC.SP1 && soundIn <= (byte)AppCommon.SoundSourceMC.SP4))
                    {
                        byte buff = soundIn;
                        soundIn = soundOut;
                        soundOut = buff;
                        tcpClient.Send_SetSoundRooting(soundIn, soundOut, isConnected);
                    }
                    else if(soundIn >=  (byte)AppCommon.SoundSourceMC.CON1 && soundIn <= (byte)AppCommon.SoundSourceMC.CON4 && 
                        soundOut == (byte)AppCommon.SoundSourceMC.HS)
                    {
                        //対象Cellに直接接続する
                        byte buff = soundIn;
                        // CON to HS is mirrored with HS + 1 as the input and the CON as the
                        // output.
                        soundIn = (byte)(soundOut + 1);
                        soundOut = buff; 
                        tcpClient.Send_SetSoundRooting(soundIn, soundOut, isConnected);
                    }
                    else if(soundOut >=(byte)AppCommon.SoundSourceMC.CON1 && soundOut <= (byte)AppCommon.SoundSourceMC.CON4 && 
                        soundIn == (byte)AppCommon.SoundSourceMC.PGM)
                    {
                        //対象Cellに直接接続する
                        byte buff = (byte)(soundIn - 1);
                        // PGM to a CON output is mirrored with that CON as the input and PGM − 1
                        // as the output.
                        soundIn = soundOut;
                        soundOut = buff;
                        tcpClient.Send_SetSoundRooting(soundIn, soundOut, isConnected);
                    }
                    // The setting popup stays up until OnTcpRecvSoundRootingResp closes it.
                    ShowPopUpDialog(this.popUpSettingDataDialog);
                }
            }
            catch (Exception ex)
            {
                // Any failure, such as no current cell or no selected item, is logged as a warning
                // and the rest of the handler is skipped.
                CLog.AddLog(enLogLevel.LWARN, string.Format("音声マトリクスDataGridViewの値が不正です。({0})", ex.Message));
            }
        }

        private void dataGridViewPortableComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Portable counterpart. It uses the same cell-to-source helpers as the MC grid and
                // compares the results, as bytes, with SoundSourcePortable values.
                int rowIndex = dataGridViewPortable.CurrentCell.RowIndex;
                int columnIndex = dataGridViewPortable.CurrentCell.ColumnIndex;
                DataGridViewComboBoxEditingControl selectedCell =
                    (DataGridViewComboBoxEditingControl)sender;
                if (selectedCell.SelectedItem.ToString() != previousSoundRootingStatePortable)
                {
                    this.isDataSetting = true;
                    previousSoundRootingStatePortable = "";
                    var isConnected = selectedCell.SelectedItem.ToString() == this.soundMatrixMap["Connect"];
                    var soundIn = (byte)this.GetSoundInSource(columnIndex);
                    var soundOut = (byte)this.GetSoundOutSource(rowIndex);

                    tcpClient.Send_SetSoundRooting(soundIn, soundOut, isConnected);

                    string connectionStatus = isConnected ? this.soundMatrixMap["Connect"] : this.soundMatrixMap["Disconnect"];
                    // The portable grid mirrors the cell unless the input is PGM. Unlike the MC
                    // path, it has no PGM or HS offset.
                    if (soundIn != (byte)AppCommon.SoundSourcePortable.PGM)
                    {
                        ((DataGridViewComboBoxCell)this.dataGridViewPortable.Rows[columnIndex].Cells[rowIndex]).Value = connectionStatus;
                    }
                    // The portable grid sends the reverse route for GPL and HYB pairs in any
                    // combination, and for GPL paired with HS in either direction.
                    if ((soundIn >= (byte)AppCommon.SoundSourcePortable.GPL1 && soundIn <= (byte)AppCommon.SoundSourcePortable.GPL2 &&
                        soundOut >= (byte)AppCommon.SoundSourcePortable.HYB1 && soundOut <= (byte)AppCommon.SoundSourcePortable.HYB2) ||
                       (soundOut >= (byte)AppCommon.SoundSourcePortable.GPL1 && soundOut <= (byte)AppCommon.SoundSourcePortable.GPL2 &&
                        soundIn >= (byte)AppCommon.SoundSourcePortable.HYB1 && soundIn <= (byte)AppCommon.SoundSourcePortable.HYB2) ||
                       (soundOut >= (byte)AppCommon.SoundSourcePortable.GPL1 && soundOut <= (byte)AppCommon.SoundSourcePortable.GPL2 &&
                        soundIn >= (byte)AppCommon.SoundSourcePortable.GPL1 && soundIn <= (byte)AppCommon.SoundSourcePortable.GPL2) ||
                       (soundOut >= (byte)AppCommon.SoundSourcePortable.HYB1 && soundOut <= (byte)AppCommon.SoundSourcePortable.HYB2 &&
                        soundIn >= (byte)AppCommon.SoundSourcePortable.HYB1 && soundIn <= (byte)AppCommon.SoundSourcePortable.HYB2) ||
                       (soundIn >= (byte)AppCommon.SoundSourcePortable.GPL1 && soundIn <= (byte)AppCommon.SoundSourcePortable.GPL2 && 
                       soundOut == (byte)AppCommon.SoundSourcePortable.HS) ||
                       (soundOut >= (byte)AppCommon.SoundSourcePortable.GPL1 && soundOut <= (byte)AppCommon.SoundSourcePortable.GPL2 &&
                        soundIn == (byte)AppCommon.SoundSourcePortable.HS))
                    {
                        byte buff = soundIn;
                        soundIn = soundOut;
                        soundOut = buff;
                        tcpClient.Send_SetSoundRooting(soundIn, soundOut, isConnected);
                    }
                    // The setting popup stays up until the routing ack closes it.
                    ShowPopUpDialog(this.popUpSettingDataDialog);
                }
            }
            catch (Exception ex)
            {
                CLog.AddLog(enLogLevel.LWARN, string.Format("音声マトリクスDataGridViewの値が不正です。({0})", ex.Message));
            }
        }
        private AppCommon.SoundSourceMC GetSoundInSource(int index)
        {
            // Column 3 is input 0, column 4 is input 1, and so on; the same helper serves the
            // portable grid.
            return (AppCommon.SoundSourceMC)(index-this.soundMatrixColumnHeaderWidth);
        }
        private AppCommon.SoundSourceMC GetSoundOutSource(int index)
        {
            // Row 3 is output 0, and so on up to SP4; every row past SP4 maps to HS.
            return ((index - this.soundMatrixRowHeaderHeight) <= (int)AppCommon.SoundSourceMC.SP4) ?
                (AppCommon.SoundSourceMC)(index - this.soundMatrixRowHeaderHeight) :
                AppCommon.SoundSourceMC.HS;
        }
        // 音声マトリクスのセルを盲目にするパターンを判定する
        private bool IsDisableSoundMatrixMCCell(int row, int column)
        {
            // Disabled MC cells are the diagonal where row equals column for 3–10, rows 7–11 of
            // columns 11 and 12, and columns 7–10 of row 11. Example: row 5, column 5 is disabled;
            // row 11, column 3 is not.
            if((column == 3 && row == 3) ||
                (column == 4 && row == 4) ||
                (column == 5 && row == 5) ||
                (column == 6 && row == 6) ||
                (column == 7 && row == 7) ||
                (column == 8 && row == 8) ||
                (column == 9 && row == 9) ||
                (column == 10 && row == 10) ||
                (column == 11 && row == 7) ||
                (column == 11 && row == 8) ||
                (column == 11 && row == 9) ||
                (column == 11 && row == 10) ||
                (column == 11 && row == 11) ||
                (column == 12 && row == 7) ||
                (column == 12 && row == 8) ||
                (column == 12 && row == 9) ||
                (column == 12 && row == 10) ||
                (column == 12 && row == 11) ||
                (column == 7 && row == 11) ||
                (column == 8 && row == 11) ||
                (column == 9 && row == 11) ||
                (column == 10 && row == 11))
            {
                return true;
            }
            return false;
        }
        // 音声マトリクスのセルを盲目にするパターンを判定する
        private bool IsDisableSoundMatrixPortableCell(int row, int column)
        {
            // Disabled portable cells are the diagonal for 3–7, rows 5–7 of columns 7 and 8, and
            // row 7 of columns 5 and 6. Example: row 7, column 5 is disabled; row 7, column 3 is
            // not.
            if ((column == 3 && row == 3) ||
                (column == 4 && row == 4) ||
                (column == 5 && row == 5) ||
                (column == 5 && row == 7) ||
                (column == 6 && row == 6) ||
                (column == 6 && row == 7) ||
                (column == 7 && row == 5) ||
                (column == 7 && row == 6) ||
                (column == 7 && row == 7) ||
                (column == 8 && row == 5) ||
                (column == 8 && row == 6) ||
                (column == 8 && row == 7))
            {
                return true;
            }
            return false;
        }

        private void FormSystemMonitor_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void ResetStopWatch()
        {
            // Creates the stopwatch on first use, otherwise stops it and sets it to zero. Callers
            // start it themselves, as OnTcpRecvGetTimeInfoResp does.
            if (this.stopWatch == null)
            {
                this.stopWatch = new Stopwatch();
            }
            else
            {
                this.stopWatch.Stop();
                this.stopWatch.Reset();
            }
        }
    }
}
