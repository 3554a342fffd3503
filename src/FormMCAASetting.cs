/*
 * Edits the settings of a connected main controller through the shared TCP client: four drop-down
 * settings, a four-line wire/type/termination grid, and a 12-by-13 sound-matrix grid whose 9-by-10
 * body holds one connection state per cell. Loading is event-driven. Shown sends an info request
 * and opens the wait dialog, OnTcpRecvMCInfoResp asks for the Temp bank, and
 * OnTcpRecvMemoryReadResp closes the dialog, marks the bank buttons, keeps memoryInfo and calls
 * UpdateFormData. Load and Write rebuild a MemoryInfoMC from the controls and send it.
 * Export/Import and Copy/Paste carry the same control values through the SaveXML file or
 * copySettings. TCP handlers are attached in Form_Showing and removed on close.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using System.Text;
using System.Drawing;
using System.Collections.Generic;
using System.Configuration;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using System.IO;

using MK9_System_Manager.Common;
using static MK9_System_Manager.Common.AppCommon;
using static MK9_System_Manager.Common.CommonLog;
using Renci.SshNet;

namespace MK9_System_Manager {
    public partial class FormMCAASetting : FormBase {

        /// <summary>
        /// XmlSerializer writes each public field as a child element named after the field, under a
        /// root element named after the class, "SaveXML". buttonImport_Click reads the file back by
        /// exactly those element names. The nested type is public because XmlSerializer only
        /// handles public types, and every value is kept as a string.
        /// </summary>
        public class SaveXML
        {
            /// <summary>
            /// The four drop-down fields hold the combo box SelectedIndex, not SelectedValue.
            /// Because DropDwonList_init gives each item a value equal to its position, the two are
            /// the same number, for example RF power "MID" is stored as "1".
            /// </summary>
            public string ComIndex;
            public string RFpowIndex;
            public string ContactOutIndex;
            public string AALedIndex;
            /// <summary>
            /// The wire value of each line row, written as "-1" when the Wire cell is empty;
            /// buttonImport_Click accepts only -1, 0 and 1 here.
            /// </summary>
            public string WireLineValI;
            public string WireLineValII;
            public string WireLineValIII;
            public string WireLineValIV;
            /// <summary>
            /// Type and termination are only filled in for a row whose wire value is 1.
            /// XmlSerializer leaves null string fields out of the file, so for other rows these
            /// elements are normally absent, and the import only looks for them when the wire value
            /// is 1.
            /// </summary>
            public string WTypeValI;
            public string WTypeValII;
            public string WTypeValIII;
            public string WTypeValIV;
            public string WTerminationValI;
            public string WTerminationValII;
            public string WTerminationValIII;
            public string WTerminationValIV;
            /// <summary>
            /// One character per sound-matrix body cell, rows 3 to 11 and columns 3 to 12 in
            /// row-major order, so 9 x 10 = 90 characters of "○", "-" or "x". buttonImport_Click
            /// hands them back out in the same order.
            /// </summary>
            public string SoundMatrixVal;
        }
        /// <summary>
        /// One sound-matrix cell captured by buttonCopy_Click: its grid row and column and its
        /// display symbol, replayed unchanged by buttonPaste_Click.
        /// </summary>
        private class SoundMatrixSetting {
            public int row { get; set; }
            public int col { get; set; }
            public string value { get; set; }
            public SoundMatrixSetting(int _row, int _col, string _val) {
                row = _row;
                col = _col;
                value = _val;
            }
        }
        private class BankSettings {
            public int ComIndex { get; set; }
            public int RFpowIndex { get; set; }
            public int ContactOutIndex { get; set; }
            public int AALedIndex { get; set; }
            public int[,] WireCopyVal { get; set; }
            public List<SoundMatrixSetting> SoundMatrix { get; set; }
            /// <summary>
            /// A new array is zero-filled; buttonCopy_Click calls Clear before filling it, and
            /// Paste stays disabled until a copy has been made.
            /// </summary>
            public BankSettings() {
                WireCopyVal = new int[3, 4];
                SoundMatrix = new List<SoundMatrixSetting>();
            }
            /// <summary>
            /// -1 marks "nothing copied" for a wire-grid cell; buttonPaste_Click writes back only
            /// entries that are 0 or 1, so -1 cells stay empty after the paste.
            /// </summary>
            public void Clear() {
                SoundMatrix.Clear();
                for( int i=0; i<3; ++i) {
                    for( int j=0; j<4; ++j) {
                        WireCopyVal[i, j] = -1;
                    }
                }
            }
        }
        /// <summary>
        /// A single instance that each copy overwrites; only the latest copy can be pasted.
        /// </summary>
        private BankSettings copySettings = new BankSettings();

        /// <summary>
        /// buttonImport_Click sets this before each risky step, so that its catch block shows the
        /// message for the step that failed; its finally block resets it to "". FTP_Del also shows
        /// it on failure.
        /// </summary>
        public string  error_str = "";

        /// <summary>
        /// Grid geometry shared by every sound-matrix loop. The first 3 rows and first 3 columns
        /// are labels, and the grid has 13 columns and 12 rows, which leaves a 9-row by 10-column
        /// body starting at [3, 3].
        /// </summary>
        private int soundMatrixRowHeaderHeight = 3;
        private int soundMatrixColumnHeaderWidth = 3;
        private int soundMatrixColumnNum = 13;
        private int soundMatrixRowNum = 12;

        /// <summary>
        /// Passed on to FormAANamed and FormAdjustmentMCAA when this form hands over to them.
        /// </summary>
        private FormMainMenu mainMenu;
        /// <summary>
        /// Set to true before every close that this code starts itself. FormMCAASetting_FormClosed
        /// exits the whole application only when it is false.
        /// </summary>
        public bool isUserOperation;
        /// <summary>
        /// Set in FormMCAASetting_Shown. Until then dataGridViewWType_CellValueChanged ignores
        /// changes, so the grids can be filled during construction without running data_set.
        /// </summary>
        public bool initialize;
        /// <summary>
        /// Marks that an AA info response was asked for from this form; OnTcpRecvAAInfoResp ignores
        /// responses while it is false.
        /// </summary>
        private bool isAaNamedRequest;

        /// <summary>
        /// Wire-grid values parsed by buttonImport_Click, one per line and column. OutWTypeValClear
        /// resets all of them to -1 ("not in file") at the start of each import, and only values
        /// other than -1 are written to the grid.
        /// </summary>
        private int OutWireLineValI;
        private int OutWireLineValII;
        private int OutWireLineValIII;
        private int OutWireLineValIV;
        private int OutWTypeValI;
        private int OutWTypeValII;
        private int OutWTypeValIII;
        private int OutWTypeValIV;
        private int OutWTerminationValI;
        private int OutWTerminationValII;
        private int OutWTerminationValIII;
        private int OutWTerminationValIV;

        /// <summary>
        /// Maps a connection state to the symbol shown in a sound-matrix cell. Load, Write, Copy
        /// and UpdateFormData convert between these symbols and the bytes 0, 1 and 2 by comparing
        /// cell text with these entries.
        /// </summary>
        private Dictionary<string, string> soundMatrixMap;

        /// <summary>
        /// Filled by OnTcpRecvMCInfoResp; UpdateFormData shows its version, IP address and subnet
        /// mask.
        /// </summary>
        private TcpClient.MachineInfoMC machineInfo;
        /// <summary>
        /// The bank most recently read. buttonLoad_Click and buttonWrite_Click also write the
        /// line-grid values back into its PowerState, so a memory read must have arrived before
        /// either button is used.
        /// </summary>
        private TcpClient.MemoryInfoMC memoryInfo;
        /// <summary>
        /// The Temp-bank settings as last read. Load and Write compare the new RF power and
        /// communication system with it to decide whether to show the reset prompt.
        /// </summary>
        private TcpClient.MemoryInfoMC tempMemoryInfo;

        /// <summary>
        /// Created once in the constructor and reused by every request. Guarded by IsShow in
        /// ShowWaitDataDialog and CloseWaitDataDialog.
        /// </summary>
        private PopUpMessage popUpWaitDataDialog;

        /// <summary>
        /// The bank of the last memory read response, set by SwitchMemoryBank. buttonWrite_Click
        /// sends to this bank.
        /// </summary>
        private MemoryBankMC currentBank;

        /// <summary>
        /// The combo editing control that currently has dataGridViewComboBox_SelectedIndexChanged
        /// attached. It is kept so dataGridViewSoundMatrix_CellEndEdit can detach the handler:
        /// DataGridView reuses its editing control, and without the detach the handler would be
        /// added again on every edit.
        /// </summary>
        private DataGridViewComboBoxEditingControl dataGridViewComboBox;

        /// <summary>
        /// InitializeComponent must run before any control is touched. The grids are built here,
        /// while the data that fills them arrives only after FormMCAASetting_Shown sends its
        /// request.
        /// </summary>
        public FormMCAASetting(FormMainMenu _mainMenu) {
            mainMenu = _mainMenu;
            InitializeComponent();
            popUpWaitDataDialog = new PopUpMessage("データ取得中");
            FormShowing += Form_Showing;
            FormClosed += FormMCAASetting_FormClosed;
            // Paste has nothing to apply until buttonCopy_Click has filled copySettings; that
            // method enables it.
            buttonPaste.Enabled = false;

            labelPageTitle.Text = Properties.Resources.MainControlerSetting;
            // The adjustment menu entry follows the application-wide IsEnableAdjustMode flag.
            ToolStripMenuItemAdjustment.Enabled = AppCommon.IsEnableAdjustMode;

            dataGridViewSoundMatrix.AllowUserToResizeColumns = false;
            dataGridViewSoundMatrix.AllowUserToResizeRows = false;

            dataGridViewWType.AllowUserToResizeColumns = false;
            dataGridViewWType.AllowUserToResizeRows = false;

            dataGridViewSoundMatrix.MultiSelect = false;

            soundMatrixMap = new Dictionary<string, string>();
            soundMatrixMap["Connect"] = "○";
            soundMatrixMap["Disconnect"] = "-";
            soundMatrixMap["Unconnectable"] = "x";

            // All three initializers only build items and cells. The values from the controller
            // are put in later by UpdateFormData.
            InitializeSoundMatrix();
            DropDwonList_init();
            dataGridViewWType_init();
        }
        /// <summary>
        /// Moves the four drop-down caption labels to fixed positions on one row at y = 536,
        /// overriding the positions applied from resources.
        /// </summary>
        private void FormMCAASetting_Load(object sender, EventArgs e) {
            label3.Location = new Point(12, 536);
            label4.Location = new Point(391, 536);
            label5.Location = new Point(681, 536);
            label6.Location = new Point(1054, 536);
        }
        /// <summary>
        /// Maximizes the form when it does not fit the screen's working area, for example a taller
        /// form on a smaller display.
        /// </summary>
        private void FormMCAASetting_Shown(object sender, EventArgs e) {
            int screenHeight = Screen.GetWorkingArea(this).Height;
            int screenWidth = Screen.GetWorkingArea(this).Width;
            if (screenHeight < Height || screenWidth < Width) {
                WindowState = FormWindowState.Maximized;
            }
            // Clears the current cell in both grids so that neither starts with a selected cell.
            dataGridViewSoundMatrix.CurrentCell = null;
            dataGridViewWType.CurrentCell = null;

            // Set before the request goes out, so that wire values written by UpdateFormData in
            // response already run data_set.
            initialize = true;
            tcpClient.Send_MCInfoRequest();
            // The wait dialog is shown after the send; the response chain ends in
            // OnTcpRecvMemoryReadResp, which closes it.
            ShowWaitDataDialog();
        }

        /// <summary>
        /// The designer makes most columns combo columns, so every cell starts as a combo cell.
        /// Here the three label rows become text cells, and body cells at disabled positions become
        /// read-only text cells showing "x".
        /// </summary>
        private void InitializeSoundMatrix() {
            DataGridView dataGridView = dataGridViewSoundMatrix;

            dataGridView.AllowUserToResizeRows = false;
            dataGridView.AllowUserToResizeColumns = false;
            dataGridView.MultiSelect = false;

            for ( int i=0; i<dataGridView.Columns.Count; ++i) {
                dataGridView.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }

            for ( int i=0; i<soundMatrixRowNum; ++i) {
                dataGridView.Rows.Add();
                // Rows 0 to 2 are label rows, so every one of their cells, including those in
                // combo columns, is replaced with a text cell that can hold a number or stay
                // blank.
                if (i < soundMatrixRowHeaderHeight) {
                    for (int k=0; k<soundMatrixColumnNum; ++k) {
                        dataGridView.Rows[i].Cells[k] = new DataGridViewTextBoxCell();
                    }
                }
                if (i >= soundMatrixRowHeaderHeight) {
                    for ( int j=0; j<soundMatrixColumnNum; ++j) {
                        if (IsDisableSoundMatrixCell(i, j)) {
                            dataGridView.Rows[i].Cells[j] = new DataGridViewTextBoxCell();

                            ((DataGridViewTextBoxCell)dataGridView.Rows[i].Cells[j]).Value = soundMatrixMap["Unconnectable"];
                            ((DataGridViewTextBoxCell)dataGridView.Rows[i].Cells[j]).ReadOnly = true;
                        }
                    }
                }
            }

            // Numbers the channels in the label cells. Column 2 of rows 3 to 10 gets outputs 1, 2,
            // 3, 4, 1, 2, 3, 4; row 11 is left out. Row 2 columns 3 to 10 get inputs 1, 2, 3, 4,
            // 1, 2, 3, 4, leaving the last two columns unnumbered.
            int outChannel = 1;
            int inChannel = 1;
            for (int i=0; i<soundMatrixRowNum; ++i) {
                if (i != soundMatrixRowNum - 1 && i >= soundMatrixRowHeaderHeight) {
                    dataGridView.Rows[i].Cells[2].Value = outChannel++;
                    // Wraps after 4, so the fifth numbered row shows 1 again.
                    outChannel = outChannel > 4 ? 1 : outChannel;
                }
                if ( i == 2) {
                    for (int j=3; j<soundMatrixColumnNum-2; ++j) {
                        dataGridView.Rows[i].Cells[j].Value = inChannel++;
                        inChannel = inChannel > 4 ? 1 : inChannel;
                    }
                }
            }

            //Set Back Color
            foreach (DataGridViewRow dataGridViewRow in dataGridView.Rows) {
                // Colours in layers. Even rows first get WhiteSmoke. The label area is then
                // painted by row: row 0 all DodgerBlue, rows 1 and 2 with DodgerBlue in columns 0
                // to 2 and Cyan in the groups beyond, the last row DodgerBlue then Cyan in columns
                // 0 to 2, and other rows DodgerBlue in column 0 and Cyan in column 1. Disabled
                // cells are set to White last, which overrides everything before.
                for (int i = 0; i < dataGridView.ColumnCount; ++i) {
                    if (dataGridViewRow.Index%2 == 0) {
                        dataGridViewRow.Cells[i].Style.BackColor = Color.WhiteSmoke;
                    }

                    if (dataGridViewRow.Index == 0) {
                        dataGridViewRow.Cells[i].Style.BackColor = Color.DodgerBlue;
                    } else if (dataGridViewRow.Index == 1) {
                        if (i <= 2) {
                            dataGridViewRow.Cells[i].Style.BackColor = Color.DodgerBlue;
                        } else {
                            dataGridViewRow.Cells[i].Style.BackColor = Color.Cyan;
                        }
                    } else if (dataGridViewRow.Index == 2) {
                        if (i <= 2) {
                            dataGridViewRow.Cells[i].Style.BackColor = Color.DodgerBlue;
                        } else if (i == dataGridView.ColumnCount - 1 || i == dataGridView.ColumnCount - 2) {
                            dataGridViewRow.Cells[i].Style.BackColor = Color.Cyan;
                        }
                    } else if (dataGridViewRow.Index == soundMatrixRowNum-1) {
                        if (i < 1) {
                            dataGridViewRow.Cells[i].Style.BackColor = Color.DodgerBlue;
                        } else if (i < 3) {
                            dataGridViewRow.Cells[i].Style.BackColor = Color.Cyan;
                        }
                    } else {
                        if (i == 0) {
                            dataGridViewRow.Cells[i].Style.BackColor = Color.DodgerBlue;
                        } else if (i == 1) {
                            dataGridViewRow.Cells[i].Style.BackColor = Color.Cyan;
                        }
                    }
                    if (IsDisableSoundMatrixCell(dataGridViewRow.Index, i)) {
                        dataGridViewRow.Cells[i].Style.BackColor = Color.White;
                    }
                }
            }

            //Set ComboBox
            foreach (DataGridViewRow dataGridViewRow in dataGridView.Rows) {
                // Only enabled body cells are still combo cells, and each gets the two items "○"
                // and "-". "x" is not an item, and a combo cell given any other value raises
                // DataError, which dataGridViewSoundMatrix_DataError cancels.
                if (dataGridViewRow.Index >= soundMatrixRowHeaderHeight) {
                    for (int i=0; i<dataGridView.ColumnCount; ++i) {
                        if (i >= soundMatrixColumnHeaderWidth && !IsDisableSoundMatrixCell(dataGridViewRow.Index, i)) {
                            ((DataGridViewComboBoxCell)dataGridViewRow.Cells[i]).Items.Add(soundMatrixMap["Connect"]);
                            ((DataGridViewComboBoxCell)dataGridViewRow.Cells[i]).Items.Add(soundMatrixMap["Disconnect"]);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Pairs with RemoveTcpEventHandler in FormMCAASetting_FormClosed, so the form receives TCP
        /// events only while it is open.
        /// </summary>
        private void Form_Showing(object sender, FormShowingEventArgs e) {
            //マスコン起動時画面遷移の際はイベント追加は最後に処理しないと
            //追加したイベント先で表示中の画面を閉じてしまう場合がある
            AddTcpEventHandler();
        }

        //サウンドマトリクス画面データ更新
        void UpdateFormData() {
            // Called from the TCP response handler, so it re-runs itself on the UI thread before
            // touching any control.
            if( InvokeRequired) {
                Invoke(new MethodInvoker(() => {
                    UpdateFormData();
                }));
                return;
            }

            //ソフトウェアバージョン
            string version = "";
            // Each byte holds two decimal digits, one per nibble, and a leading zero in the first
            // byte is dropped. For example, bytes 0x01, 0x23 give "1.23", bytes 0x12, 0x05 give
            // "12.05", and 0x00, 0x50 gives "0.50".
            if (((machineInfo.Version[0] >> 4) & 0x0f) > 0) {
                version += ((machineInfo.Version[0] >> 4) & 0x0f).ToString();
            }
            version += (machineInfo.Version[0] & 0x0f).ToString();
            version += ".";
            version += ((machineInfo.Version[1] >> 4) & 0x0f).ToString();
            version += (machineInfo.Version[1] & 0x0f).ToString();
            labelVersion.Text = version;
            //IPアドレス
            labelIPAddress.Text = machineInfo.IpAddress.ToString();
            //サブネットマスク
            labelSubnetMask.Text = machineInfo.SubNetMask.ToString();

            //コミュニケーションシステム
            comboBoxCommunicateSystem.SelectedValue = (int)memoryInfo.CommunicateSystem;
            //ＲＦパワー
            comboBoxRFPower.SelectedValue = (int)memoryInfo.PowerRF;
            //EX出力
            comboBoxContactOutput.SelectedValue = (int)memoryInfo.ExternalContact;
            //AA LED
            comboBoxSetAALED.SelectedValue = (int)memoryInfo.LedEnabled;
            //音声ＧＰＬ
            if (dataGridViewWType.Rows.Count > 0) {
                // Writes wire, type and termination for each of the 4 lines. Each write to column
                // i + 1 happens only when column i is not null. Column 0 always holds "LINE n", so
                // the wire value is always written, and its CellValueChanged runs data_set before
                // the type and termination checks.
                for (int index = 0; index < 4; index++) {
                    for (int i = 0; i < 3; ++i) {
                        if (dataGridViewWType[i, index].Value != null) {
                            switch (i) {
                            case 0:
                                dataGridViewWType[i + 1, index].Value = (int)memoryInfo.PowerState[index].Select;
                                break;
                            case 1:
                                dataGridViewWType[i + 1, index].Value = (int)memoryInfo.PowerState[index].Type;
                                break;
                            case 2:
                                dataGridViewWType[i + 1, index].Value = (int)memoryInfo.PowerState[index].Termination;
                                break;
                            default:
                                break;
                            }
                        }
                    }
                }
            }
            //サウンドマトリクス
            DataGridView dataGridView = dataGridViewSoundMatrix;
            // Walks the body by column then row. The device array is indexed [column - 3, row -
            // 3], so the cell at row 4, column 6 shows SoundMatrix[3, 1].
            for ( int i=soundMatrixColumnHeaderWidth; i<dataGridView.Columns.Count; ++i) {
                for ( int j=soundMatrixRowHeaderHeight; j<dataGridView.Rows.Count; ++j) {
                    if (!IsDisableSoundMatrixCell(j, i)) {
                        // Byte 0 becomes "-", byte 1 becomes "○", and any other byte becomes "x".
                        // "x" is not an item of the combo cell, so showing it goes through the
                        // cancelled DataError.
                        string inputType = memoryInfo.SoundMatrix[i - 3, j - 3] == 0x00 ? soundMatrixMap["Disconnect"] : memoryInfo.SoundMatrix[i - 3, j - 3] == 0x01 ? soundMatrixMap["Connect"] : soundMatrixMap["Unconnectable"];
                        ((DataGridViewComboBoxCell)dataGridView.Rows[j].Cells[i]).Value = inputType;
                    }
                }
            }
        }

        //サウンドマトリクス画面 再描画処理
        private void dataGridViewSoundMatrix_CellPainting(object sender, DataGridViewCellPaintingEventArgs e) {
            //セルの境界線を非表示
            if (e.RowIndex <= 1 || e.ColumnIndex <= 1) {
                // Cells in rows 0 to 1 or columns 0 to 1 lose all borders so the label area reads
                // as one block. The later branches can add back single edges on the same cell. For
                // example, the cell at row 1, column 6 is painted first with no borders and then
                // again with only its right border.
                e.AdvancedBorderStyle.All = DataGridViewAdvancedCellBorderStyle.None;
                e.Paint(e.ClipBounds, e.PaintParts);
                e.Handled = true;
            }
            // Draws vertical separators in the input label row at the right edge of columns 6, 10,
            // 11 and 12, splitting the inputs into groups.
            if (e.RowIndex == 1 && ( e.ColumnIndex == 6 || e.ColumnIndex == 10 || e.ColumnIndex == 11 || e.ColumnIndex == 12 ) ) {
                e.AdvancedBorderStyle.Right = DataGridViewAdvancedCellBorderStyle.Single;
                e.Paint(e.ClipBounds, e.PaintParts);
                e.Handled = true;
            }
            // Draws horizontal separators in the output label column below rows 6, 10 and 11,
            // matching the column groups above.
            if (e.ColumnIndex == 1 && ( e.RowIndex == 6 || e.RowIndex == 10 || e.RowIndex == 11) ) {
                e.AdvancedBorderStyle.Bottom = DataGridViewAdvancedCellBorderStyle.Single;
                e.Paint(e.ClipBounds, e.PaintParts);
                e.Handled = true;
            }
            // The lines below separate the label rows and label columns from the body: under row 0
            // from column 3 on, under row 2 in columns 0 to 2, right of column 0 from row 3 down,
            // and right of column 2 in rows 0 to 2.
            if (e.RowIndex == 0 && e.ColumnIndex >= 3) {
                e.AdvancedBorderStyle.Bottom = DataGridViewAdvancedCellBorderStyle.Single;
                e.Paint(e.ClipBounds, e.PaintParts);
                e.Handled = true;
            }
            if (e.RowIndex == 2 && e.ColumnIndex <= 2) {
                e.AdvancedBorderStyle.Bottom = DataGridViewAdvancedCellBorderStyle.Single;
                e.Paint(e.ClipBounds, e.PaintParts);
                e.Handled = true;
            }
            if (e.ColumnIndex == 0 && e.RowIndex >= 3) {
                e.AdvancedBorderStyle.Right = DataGridViewAdvancedCellBorderStyle.Single;
                e.Paint(e.ClipBounds, e.PaintParts);
                e.Handled = true;
            }
            if (e.ColumnIndex == 2 && e.RowIndex <= 2) {
                e.AdvancedBorderStyle.Right = DataGridViewAdvancedCellBorderStyle.Single;
                e.Paint(e.ClipBounds, e.PaintParts);
                e.Handled = true;
            }
        }

        //音声GPL 初期化
        public void dataGridViewWType_init() {
            // Rebuilds the line grid from scratch, which drops every wire, type and termination
            // value. Import and Paste rely on this clearing before they write their own values.
            dataGridViewWType.Rows.Clear();

            dataGridViewWType.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewWType.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            //初期化用行追加
            for (int i = 0; i < 4; ++i) {
                dataGridViewWType.Rows.Add();
            }

            // Each list backs one combo column, and its ItemValue is what the Load, Write, Export
            // and Copy code casts to int. Wire uses 0 = "4W", 1 = "2W"; type and termination each
            // use 0 and 1.
            List<ItemSet> itemSet1 = new List<ItemSet>();
            List<ItemSet> itemSet2 = new List<ItemSet>();
            List<ItemSet> itemSet3 = new List<ItemSet>();

            itemSet1.Add(new ItemSet(0, "4W"));
            itemSet1.Add(new ItemSet(1, "2W"));

            itemSet2.Add(new ItemSet(0, "2-1"));
            itemSet2.Add(new ItemSet(1, "3-1"));

            itemSet3.Add(new ItemSet(0, "OFF"));
            itemSet3.Add(new ItemSet(1, "ON"));

            // i is the column and k - 1 the row. Column 0 gets labels "LINE1" to "LINE4", and the
            // four cells of each combo column share one item list.
            for (int i = 0; i < 4; ++i) {
                for ( int k=1; k<5; ++k) {
                    switch (i) {
                        case 0:
                            dataGridViewWType[i, k - 1].Value = "LINE" + k.ToString();
                            break;
                        case 1:
                            //コンボボックスを設置
                            DataGridViewComboBoxCell wireCell = (DataGridViewComboBoxCell)dataGridViewWType[i, k - 1];
                            wireCell.DataSource = itemSet1;
                            wireCell.DisplayMember = "ItemDisp";
                            wireCell.ValueMember = "ItemValue";
                            break;
                        case 2:
                            DataGridViewComboBoxCell typeCell = (DataGridViewComboBoxCell)dataGridViewWType[i, k - 1];
                            typeCell.DataSource = itemSet2;
                            typeCell.DisplayMember = "ItemDisp";
                            typeCell.ValueMember = "ItemValue";

                            // Type and termination start read-only; data_set unlocks them only
                            // when the wire cell of the same row is set to 1 (2W).
                            dataGridViewWType[i, k - 1].ReadOnly = true;
                            break;
                        case 3:
                            DataGridViewComboBoxCell terminationCell = (DataGridViewComboBoxCell)dataGridViewWType[i, k - 1];
                            terminationCell.DataSource = itemSet3;
                            terminationCell.DisplayMember = "ItemDisp";
                            terminationCell.ValueMember = "ItemValue";

                            dataGridViewWType[i, k - 1].ReadOnly = true;
                            break;
                    }
                }
            }

            dataGridViewWType.CurrentCell = null;
        }

        //DropDownList データ取得
        private void DropDwonList_init() {
            // Each item value equals its list position, so SelectedIndex and SelectedValue agree,
            // which Export and Import depend on. The defaults selected are Duplex, MID, ENABLE and
            // ON.
            List<ItemSet> commsysitemSet = new List<ItemSet>();
            List<ItemSet> powitemSet = new List<ItemSet>();
            List<ItemSet> excontitemSet = new List<ItemSet>();
            List<ItemSet> ledenaitemSet = new List<ItemSet>();

            commsysitemSet.Add(new ItemSet(0, "Duplex"));
            commsysitemSet.Add(new ItemSet(1, "Brodcast"));

            //コンボボックスにアイテムを設置
            comboBoxCommunicateSystem.DataSource = commsysitemSet;
            comboBoxCommunicateSystem.DisplayMember = "ItemDisp";
            comboBoxCommunicateSystem.ValueMember = "ItemValue";
            comboBoxCommunicateSystem.SelectedIndex = 0;
            comboBoxCommunicateSystem_SelectedIndexChanged(null, null);

            powitemSet.Add(new ItemSet(0, "HIGH"));
            powitemSet.Add(new ItemSet(1, "MID"));
            powitemSet.Add(new ItemSet(2, "LOW"));

            //コンボボックスにアイテムを設置
            comboBoxRFPower.DataSource = powitemSet;
            comboBoxRFPower.DisplayMember = "ItemDisp";
            comboBoxRFPower.ValueMember = "ItemValue";
            comboBoxRFPower.SelectedIndex = 1;
            comboBoxRFPower_SelectedIndexChanged(null, null);

            excontitemSet.Add(new ItemSet(0, "DISABLE"));
            excontitemSet.Add(new ItemSet(1, "ENABLE"));

            //コンボボックスにアイテムを設置
            comboBoxContactOutput.DataSource = excontitemSet;
            comboBoxContactOutput.DisplayMember = "ItemDisp";
            comboBoxContactOutput.ValueMember = "ItemValue";
            comboBoxContactOutput.SelectedIndex = 1;
            comboBoxContactOutput_SelectedIndexChanged(null, null);

            ledenaitemSet.Add(new ItemSet(0, "OFF"));
            ledenaitemSet.Add(new ItemSet(1, "ON"));

            //コンボボックスにアイテムを設置
            comboBoxSetAALED.DataSource = ledenaitemSet;
            comboBoxSetAALED.DisplayMember = "ItemDisp";
            comboBoxSetAALED.ValueMember = "ItemValue";
            comboBoxSetAALED.SelectedIndex = 1;
            comboBoxSetAALED_SelectedIndexChanged(null, null);
        }

        //コンボボックス選択肢設定
        public void comboBoxSelected() {
            //初期設定
            comboBoxCommunicateSystem.SelectedValue = 0; //コミュニケーションシステム
            // Sets the same defaults as DropDwonList_init, but by value instead of by index.
            comboBoxRFPower.SelectedValue = 1; //ＲＦパワー
            comboBoxContactOutput.SelectedValue = 1; //EX出力
            comboBoxSetAALED.SelectedValue = 1;
        }

        //仮設定　読み出しボタン
        private void buttonBankTemp_Click(object sender, EventArgs e) {
            //ロード
            tcpClient.Send_MemoryReadRequest(MemoryBankMC.Temp);
            // Each bank button only sends a read request. The button states and highlight change
            // when the response reaches SwitchMemoryBank.
            ShowWaitDataDialog();
        }

        //バンク１　読み出しボタン
        private void buttonBank1_Click(object sender, EventArgs e) {
            //ロード
            tcpClient.Send_MemoryReadRequest(MemoryBankMC.Bank1);
            ShowWaitDataDialog();
        }

        //バンク2　読み出しボタン
        private void buttonBank2_Click(object sender, EventArgs e) {
            //ロード
            tcpClient.Send_MemoryReadRequest(MemoryBankMC.Bank2);
            ShowWaitDataDialog();
        }

        //バンク3　読み出しボタン
        private void buttonBank3_Click(object sender, EventArgs e) {
            //ロード
            tcpClient.Send_MemoryReadRequest(MemoryBankMC.Bank3);
            ShowWaitDataDialog();
        }

        //メモリバンク変更
        private void SwitchMemoryBank(MemoryBankMC bank) {
            // Runs on the UI thread. An ObjectDisposedException from Invoke, raised when the form
            // is already disposed as a response arrives, is logged and dropped.
            if (InvokeRequired) {
                try {
                    Invoke(new MethodInvoker(() => {
                        SwitchMemoryBank(bank);
                    }));
                } catch(ObjectDisposedException e) {
                    Console.WriteLine(e);
                }
                return;
            }
            
            // The bank read last becomes the Write target. Its button is disabled and turned Cyan,
            // and the other three are enabled and White.
            currentBank = bank;
            // Only the Temp bank shows the log and AA name buttons, through EnableBackTemp.
            bool emergencyFlg = bank == MemoryBankMC.Temp ? true : false;
            EnableBackTemp(emergencyFlg);

            //現在お読み込み中のバンクセットを変更出来ないようにする
            buttonBankTemp.Enabled = bank == MemoryBankMC.Temp ? false : true;
            buttonBank1.Enabled = bank == MemoryBankMC.Bank1 ? false : true;
            buttonBank2.Enabled = bank == MemoryBankMC.Bank2 ? false : true;
            buttonBank3.Enabled = bank == MemoryBankMC.Bank3 ? false : true;

            buttonBankTemp.BackColor = bank == MemoryBankMC.Temp ? Color.Cyan : Color.White;
            buttonBank1.BackColor = bank == MemoryBankMC.Bank1 ? Color.Cyan : Color.White;
            buttonBank2.BackColor = bank == MemoryBankMC.Bank2 ? Color.Cyan : Color.White;
            buttonBank3.BackColor = bank == MemoryBankMC.Bank3 ? Color.Cyan : Color.White;
        }

        /// <summary>
        /// 緊急設定用のボタンのイネーブル
        /// </summary>
        /// <param name="value"></param>
        private void EnableBackTemp(bool value) {
                // Shows or hides, rather than enables or disables, the log get, log delete and AA
                // name buttons together.
                buttonGetLog.Visible = value;
                buttonDeleteLog.Visible = value;
                buttonAANamed.Visible = value;
        }

        //仮設定　設定読み込みボタン　クリック時
        private void buttonLoad_Click(object sender, EventArgs e) {
            // Builds a complete settings block from the controls and sends it to the Temp bank
            // whatever bank is shown. The casts assume each combo box has a selected item.
            TcpClient.MemoryInfoMC settings = new TcpClient.MemoryInfoMC();
            //コミュニケーションシステム
            settings.CommunicateSystem = (byte)(int)comboBoxCommunicateSystem.SelectedValue;
            //ＲＦパワー
            settings.PowerRF = (byte)(int)comboBoxRFPower.SelectedValue;
            //コミュニケーション
            settings.ExternalContact = (byte)(int)comboBoxContactOutput.SelectedValue;
            //AA LED
            settings.LedEnabled = (byte)(int)comboBoxSetAALED.SelectedValue;
            //音声ＲＰＬ
            for (int i = 0; i < 4; ++i) {
                // Column 0 always holds "LINE n", so case 0 runs for every row and reads the wire
                // value into both memoryInfo and settings. Case 1 is gated by the wire cell being
                // non-null and case 2 by the type cell being non-null. For 4W rows (Select 0),
                // type and termination stay at whatever a new MemoryInfoMC holds.
                for (int k = 0; k < 3; ++k) {
                    if (dataGridViewWType[k, i].Value != null) {
                        switch (k) {
                            case 0:
                                // A wire cell that an import left empty is skipped like the
                                // type and termination cells.
                                if (dataGridViewWType[k + 1, i].Value == null) {
                                    break;
                                }
                                memoryInfo.PowerState[i].Select = (byte)(int)dataGridViewWType[k + 1, i].Value;
                                settings.PowerState[i].Select = memoryInfo.PowerState[i].Select;
                                break;
                            case 1:
                                if (memoryInfo.PowerState[i].Select == 0x00 || dataGridViewWType[k + 1, i].Value == null) {
                                    break;
                                } else {
                                    settings.PowerState[i].Type = (byte)(int)dataGridViewWType[k + 1, i].Value;
                                    memoryInfo.PowerState[i].Type = settings.PowerState[i].Type;
                                }
                                break;
                            case 2:
                                if (memoryInfo.PowerState[i].Select == 0x00 || dataGridViewWType[k + 1, i].Value == null) {
                                    break;
                                } else {
                                    settings.PowerState[i].Termination = (byte)(int)dataGridViewWType[k + 1, i].Value;
                                    memoryInfo.PowerState[i].Termination = settings.PowerState[i].Termination;
                                }
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
            //サウンドマトリクス
            for (int i = 0; i < dataGridViewSoundMatrix.Rows.Count; ++i) {
                for (int k = 0; k < dataGridViewSoundMatrix.Columns.Count; ++k) {
                    if (i >= soundMatrixRowHeaderHeight && k >= soundMatrixColumnHeaderWidth) {
                        // Every body cell must hold a value here, since ToString is called on it;
                        // InitializeSoundMatrix and UpdateFormData fill them all.
                        string mode = dataGridViewSoundMatrix.Rows[i].Cells[k].Value.ToString();
                        // Reverses the display mapping: "○" gives 1, "-" gives 0, and anything
                        // else, including "x", gives 2.
                        byte modeVal = (byte)(mode == soundMatrixMap["Connect"] ? 0x01 : mode == soundMatrixMap["Disconnect"] ? 0x00 : 0x02);

                        // The first four diagonal cells, (3,3) to (6,6), are disabled "x" cells
                        // but are sent as 1 instead of 2. The other disabled cells keep 2. The
                        // result is stored as [column - 3, row - 3], the layout UpdateFormData
                        // reads, so "○" at row 5, column 8 sets SoundMatrix[5, 2] = 1.
                        if ((k - 3) == (i - 3) && (k - 3) <= 3 && (i - 3) <= 3) {
                            settings.SoundMatrix[(k - 3), (i - 3)] = 0x01;
                        } else {
                            settings.SoundMatrix[(k - 3), (i - 3)] = modeVal;
                        }
                    }
                }
            }

            // tempMemoryInfo must already hold a Temp read. When RF power or communication system
            // differ from it, the user must confirm; OK sends the write and then disconnects, and
            // Cancel sends nothing.
            if ( (tempMemoryInfo.PowerRF != settings.PowerRF)
                || (tempMemoryInfo.CommunicateSystem != settings.CommunicateSystem) ) {
                //保存するとメインコントローラ再起動あるので注意を表示する
                DialogResult  msg = MessageBox.Show("書き込みを行うとメインコントローラがリセットします。よろしいですか？", "MK9 System Manager",
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if ( msg == DialogResult.OK ) {
                    tcpClient.Send_MemoryWriteRequest(MemoryBankMC.Temp, settings);
                    tcpClient.Disconnect();
                }
            } else {
                tcpClient.Send_MemoryWriteRequest(MemoryBankMC.Temp, settings);
            }
        }

        //書き込みボタンクリック時
        private void buttonWrite_Click(object sender, EventArgs e) {
            // Builds the settings block the same way as buttonLoad_Click, including writing the
            // wire values back into memoryInfo and forcing the first four diagonal cells to 1.
            TcpClient.MemoryInfoMC settings = new TcpClient.MemoryInfoMC();
            //コミュニケーションシステム
            settings.CommunicateSystem = (byte)(int)comboBoxCommunicateSystem.SelectedValue;
            //ＲＦパワー
            settings.PowerRF = (byte)(int)comboBoxRFPower.SelectedValue;
            //EXコンタクト出力信
            settings.ExternalContact = (byte)(int)comboBoxContactOutput.SelectedValue;
            //AA LED
            settings.LedEnabled = (byte)(int)comboBoxSetAALED.SelectedValue;

            //音声ＧＰＬ
            for (int i = 0; i < 4; ++i) {
                for (int k = 0; k < 3; ++k) {
                    if (dataGridViewWType[k, i].Value != null) {
                        switch (k) {
                            case 0:
                                // A wire cell that an import left empty is skipped like the
                                // type and termination cells.
                                if (dataGridViewWType[k + 1, i].Value == null) {
                                    break;
                                }
                                memoryInfo.PowerState[i].Select = (byte)(int)dataGridViewWType[k + 1, i].Value;
                                settings.PowerState[i].Select = memoryInfo.PowerState[i].Select;
                                break;
                            case 1:
                                if (memoryInfo.PowerState[i].Select == 0x00 || dataGridViewWType[k + 1, i].Value == null) {
                                    break;
                                } else {
                                    settings.PowerState[i].Type = (byte)(int)dataGridViewWType[k + 1, i].Value;
                                    memoryInfo.PowerState[i].Type = settings.PowerState[i].Type;
                                }
                                break;
                            case 2:
                                if (memoryInfo.PowerState[i].Select == 0x00 || dataGridViewWType[k + 1, i].Value == null) {
                                    break;
                                } else {
                                    settings.PowerState[i].Termination = (byte)(int)dataGridViewWType[k + 1, i].Value;
                                    memoryInfo.PowerState[i].Termination = settings.PowerState[i].Termination;
                                }
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
            //サウンドマトリクス
            for (int i = 0; i < dataGridViewSoundMatrix.Rows.Count; ++i) {
                for (int k = 0; k < dataGridViewSoundMatrix.Columns.Count; ++k) {
                    if (i >= soundMatrixRowHeaderHeight && k >= soundMatrixColumnHeaderWidth) {
                        string mode = dataGridViewSoundMatrix.Rows[i].Cells[k].Value.ToString();
                        byte modeVal = (byte)(mode == soundMatrixMap["Connect"] ? 0x01 : mode == soundMatrixMap["Disconnect"] ? 0x00 : 0x02);

                        if ((k - 3) == (i - 3) && (k - 3) <= 3 && (i - 3) <= 3) {
                            settings.SoundMatrix[(k - 3), (i - 3)] = 0x01;
                        } else {
                            settings.SoundMatrix[(k - 3), (i - 3)] = modeVal;
                        }
                    }
                }
            }

            //仮設定を選択時
            if (currentBank == MemoryBankMC.Temp) {
                // The reset prompt and disconnect apply only to the Temp bank; a write to Bank1 to
                // Bank3 is sent without asking.
                if ((tempMemoryInfo.PowerRF != settings.PowerRF)
                    || (tempMemoryInfo.CommunicateSystem != settings.CommunicateSystem))
                {
                    //保存するとメインコントローラ再起動あるので注意を表示する
                    DialogResult  msg = MessageBox.Show("書き込みを行うとメインコントローラがリセットします。よろしいですか？", "MK9 System Manager",
                        MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                    if ( msg == DialogResult.OK ) {
                        tcpClient.Send_MemoryWriteRequest(currentBank, settings);
                        tcpClient.Disconnect();
                    }
                } else {
                    tcpClient.Send_MemoryWriteRequest(currentBank, settings);
                }
            } else {
                //書き込み
                tcpClient.Send_MemoryWriteRequest(currentBank, settings);
            }
        }

        //エクスポートボタンクリック時
        private void buttonExport_Click(object sender, EventArgs e) {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            // Set when a 4W row still has a type or termination value; those values are not saved,
            // and the user is warned after the file is written.
            bool isNotCopied = false;

            //初期ファイル名を指定する
            saveFileDialog.FileName = "TestMCAAset.xml";
            //初期ディレクトリを指定する
            saveFileDialog.InitialDirectory = @"C:\";
            //xmlファイルのみ表示したい場合
            saveFileDialog.Filter = "XMLファイル(*.xml)|*.xml";
            //ダイアログのタイトルを指定
            saveFileDialog.Title = Properties.Resources.SaveDestination;
            //ダイアログを閉じる前に現在のディレクトリを復元するようにします
            saveFileDialog.RestoreDirectory = true;
            //OKボタンがクリックされたとき
            if (saveFileDialog.ShowDialog() == DialogResult.OK) {
                StreamWriter xmldata = null;
                try {

                    //サウンドマトリクス
                    DataGridView dataGridView = dataGridViewSoundMatrix;

                    //選択されたファイルのパスを取得
                    string filePath = saveFileDialog.FileName;

                    // The combo boxes are saved by index; see SaveXML for the matching file
                    // layout.
                    SaveXML save = new SaveXML();
                    save.ComIndex = comboBoxCommunicateSystem.SelectedIndex.ToString();
                    save.RFpowIndex = comboBoxRFPower.SelectedIndex.ToString();
                    save.ContactOutIndex = comboBoxContactOutput.SelectedIndex.ToString();
                    save.AALedIndex = comboBoxSetAALED.SelectedIndex.ToString();
                    save.SoundMatrixVal = "";
                    // Appends the 90 body symbols in row-major order. Disabled cells contribute
                    // their "x" too, so the string length stays fixed at 90.
                    foreach (DataGridViewRow dataGridViewRow in dataGridView.Rows) {
                        if (dataGridViewRow.Index >= soundMatrixRowHeaderHeight) {
                            for (int i = 0; i < soundMatrixColumnNum; i++) {
                                if (i >= soundMatrixColumnHeaderWidth) {
                                    save.SoundMatrixVal += dataGridViewRow.Cells[i].Value.ToString();
                                }
                            }
                        }
                    }
                    // Per line row: an empty wire cell is saved as "-1"; for 2W (1), both type and
                    // termination must be set or the export stops with an error; for 4W (0), only
                    // the wire value is saved. The same pattern repeats for rows 1 to 3.
                    if (dataGridViewWType[1, 0].Value != null) {
                        save.WireLineValI = dataGridViewWType[1, 0].Value.ToString();
                        if ((int)dataGridViewWType[1, 0].Value == 1) {
                            try {
                                save.WTypeValI = dataGridViewWType[2, 0].Value.ToString();
                                save.WTerminationValI = dataGridViewWType[3, 0].Value.ToString();
                            }
                            catch (Exception Xe) {
                                Console.WriteLine(Xe);
                                MessageBox.Show(Properties.Resources.SelectTiming, "MK9 System Manager", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                xmldata.Close();
                                throw new Exception();
                            }
                        }else {
                            if (dataGridViewWType[2, 0].Value != null || dataGridViewWType[3, 0].Value != null) {
                                isNotCopied = true;
                            }
                        } 
                    } else {
                        save.WireLineValI = "-1";
                    }

                    if (dataGridViewWType[1, 1].Value != null) {
                        save.WireLineValII = dataGridViewWType[1, 1].Value.ToString();
                        if ((int)dataGridViewWType[1, 1].Value == 1) {
                            try {
                                save.WTypeValII = dataGridViewWType[2, 1].Value.ToString();
                                save.WTerminationValII = dataGridViewWType[3, 1].Value.ToString();
                            }
                            catch (Exception Xe) {
                                Console.WriteLine(Xe);
                                MessageBox.Show(Properties.Resources.SelectTiming, "MK9 System Manager", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                xmldata.Close();
                                throw new Exception();
                            }
                        } else {
                            if (dataGridViewWType[2, 1].Value != null || dataGridViewWType[3, 1].Value != null) {
                                isNotCopied = true;
                            }
                        }
                    } else {
                        save.WireLineValII = "-1";
                    }

                    if (dataGridViewWType[1, 2].Value != null) {
                        save.WireLineValIII = dataGridViewWType[1, 2].Value.ToString();
                        if ((int)dataGridViewWType[1, 2].Value == 1) {
                            try {
                                save.WTypeValIII = dataGridViewWType[2, 2].Value.ToString();
                                save.WTerminationValIII = dataGridViewWType[3, 2].Value.ToString();
                            }
                            catch (Exception Xe) {
                                Console.WriteLine(Xe);
                                MessageBox.Show(Properties.Resources.SelectTiming, "MK9 System Manager", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                xmldata.Close();
                                throw new Exception();
                            }
                        } else {
                            if (dataGridViewWType[2, 2].Value != null || dataGridViewWType[3, 2].Value != null) {
                                isNotCopied = true;
                            }
                        }
                    } else {
                        save.WireLineValIII = "-1";
                    }

                    if (dataGridViewWType[1, 3].Value != null) {
                        save.WireLineValIV = dataGridViewWType[1, 3].Value.ToString();
                        if ((int)dataGridViewWType[1, 3].Value == 1) {
                            try {
                                save.WTypeValIV = dataGridViewWType[2, 3].Value.ToString();
                                save.WTerminationValIV = dataGridViewWType[3, 3].Value.ToString();
                            }
                            catch (Exception Xe) {
                                Console.WriteLine(Xe);
                                MessageBox.Show(Properties.Resources.SelectTiming, "MK9 System Manager", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                xmldata.Close();
                                throw new Exception();
                            }
                        } else {
                            if (dataGridViewWType[2, 3].Value != null || dataGridViewWType[3, 3].Value != null) {
                                isNotCopied = true;
                            }
                        }
                    } else {
                        save.WireLineValIV = "-1";
                    }
                    //XmlWriterSettings属性からBOM付きUTF-8を取り除く。
                    XmlSerializer serializer = new XmlSerializer(typeof(SaveXML));
                    // The file is created only after every check has passed, so a failed check
                    // leaves any existing file untouched.
                    xmldata = new StreamWriter(filePath, false, new UTF8Encoding(false));
                    serializer.Serialize(xmldata, save);
                    if (isNotCopied) {
                        MessageBox.Show(Properties.Resources.NotCopied, "MK9 System Manager", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    MessageBox.Show(Properties.Resources.FileSaved, "MK9 System Manager", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch (TimeoutException te) {
                    Console.WriteLine(te);
                    DialogResult dialogResult = MessageBox.Show(Properties.Resources.TimeOut,
                            "MK9 System Manager", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // The OK-only message box returns OK, so hangup always opens a new main menu
                    // and closes this form after a failed export.
                    hangup(dialogResult);
                }
                catch(Exception ex) {
                    Console.WriteLine(ex);
                    DialogResult dialogResult = MessageBox.Show(Properties.Resources.SaveFileFailed, "MK9 System Manager", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    hangup(dialogResult);
                } finally {
                    // xmldata is still null when a check fails before the file is created, so the
                    // writer is closed only when one was opened.
                    if (xmldata != null) {
                        xmldata.Close();
                    }
                }
            }
        }

        //インポートボタンクリック時
        private void buttonImport_Click(object sender, EventArgs e) {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            //初期ファイル名を指定する
            openFileDialog.FileName = "TestMCAAset.xml";
            //初期ディレクトリを指定する
            openFileDialog.InitialDirectory = @"C:\";
            //xmlファイルのみ表示したい場合
            openFileDialog.Filter = Properties.Resources.XMLFilter;
            //ダイアログのタイトルを指定
            openFileDialog.Title = Properties.Resources.OpenDestination;
            //ダイアログを閉じる前に現在のディレクトリを復元するようにします
            openFileDialog.RestoreDirectory = true;
            //OKボタンがクリックされたとき
            if (openFileDialog.ShowDialog() == DialogResult.OK) {
                try {
                    // The message shown for any failure before a more specific error_str is set,
                    // such as a missing element, which makes Value throw, or text that int.Parse
                    // rejects.
                    error_str = Properties.Resources.FailedRead;

                    // The line grid and the parsed wire fields are reset before anything is read,
                    // so values from an earlier import cannot leak into this one.
                    dataGridViewWType_init();

                    //初期化
                    OutWTypeValClear();

                    //XMLをロードする
                    XmlReaderSettings readerSettings = new XmlReaderSettings();
                    // With DTD processing prohibited, XmlReader throws on a file that contains a
                    // DTD, and with a null resolver it does not fetch external resources.
                    readerSettings.DtdProcessing = DtdProcessing.Prohibit;
                    readerSettings.XmlResolver = null;
                    XElement xml;
                    using (XmlReader reader = XmlReader.Create(openFileDialog.FileName, readerSettings)) {
                        xml = XDocument.Load(reader)
                            .Element("SaveXML");
                    }

                    //各要素の値を取り出す
                    string ComIndex = xml.Element("ComIndex").Value;
                    string RFpowIndex = xml.Element("RFpowIndex").Value;
                    string ContactOutIndex = xml.Element("ContactOutIndex").Value;
                    string AALedIndex = xml.Element("AALedIndex").Value;

                    Console.WriteLine(ComIndex);
                    // The communication system, contact output and LED indexes must be exactly "0"
                    // or "1" as text. RF power is parsed and allowed from 0 to 2, so " 2" also
                    // passes because int.Parse accepts surrounding spaces.
                    if(ComIndex != "0" && ComIndex != "1") {
                        error_str = Properties.Resources.OverRangeComSystem;
                        throw new Exception();
                    }
                    int comindex = int.Parse(ComIndex);

                    if(int.Parse(RFpowIndex) < 0 || 2 < int.Parse(RFpowIndex)) {
                        error_str = Properties.Resources.OverRangeRFPower;
                        throw new Exception();
                    }
                    int rfpowindex = int.Parse(RFpowIndex);

                    if(ContactOutIndex != "0" && ContactOutIndex != "1") {
                        error_str = Properties.Resources.OverRangeEXContactOut;
                        throw new Exception();
                    }
                    int contactindex = int.Parse(ContactOutIndex);

                    if(AALedIndex != "0" && AALedIndex != "1") {
                        error_str = Properties.Resources.OverRangeAALED;
                        throw new Exception();
                    }
                    int aaledindex = int.Parse(AALedIndex);

                    int soundMatrixCount = 0;

                    //サウンドマトリクス
                    DataGridView dataGridView = dataGridViewSoundMatrix;

                    // Cells are filled here, before the wire elements are checked, so a failure
                    // further on leaves the imported matrix in the grid while the drop-downs keep
                    // their old values. Symbols are not checked. A string shorter than 90
                    // characters makes ElementAt throw ArgumentOutOfRangeException, and extra
                    // characters are ignored.
                    string SoundMatrixVal = xml.Element("SoundMatrixVal").Value;
                    foreach (DataGridViewRow dataGridViewRow in dataGridView.Rows) {
                        if (dataGridViewRow.Index >= soundMatrixRowHeaderHeight) {
                            for (int i = 0; i < soundMatrixColumnNum; i++) {
                                if (i >= soundMatrixColumnHeaderWidth) {
                                    dataGridViewRow.Cells[i].Value = SoundMatrixVal.ElementAt(soundMatrixCount++).ToString();
                                }
                            }
                        }
                    }

                    XElement WireLineValI = xml.Element("WireLineValI");
                    // error_str names the grid cell being parsed before each int.Parse, so a
                    // failure reports that cell. The wire value must be -1, 0 or 1; only 1 (2W)
                    // makes the type and termination elements required, and each of those must be
                    // 0 or 1. Rows 1 to 3 repeat this.
                    error_str = Properties.Resources.Grid + "[1, 0]:" + Properties.Resources.OverRange;
                    OutWireLineValI = int.Parse(WireLineValI.Value);
                    if (-1 <= OutWireLineValI && OutWireLineValI <= 1) {
                        if (OutWireLineValI == 1) {
                            XElement WTypeValI = xml.Element("WTypeValI");
                            XElement WTerminationValI = xml.Element("WTerminationValI");

                            error_str = Properties.Resources.Grid + "[2, 0]:" + Properties.Resources.OverRange;
                            OutWTypeValI = int.Parse(WTypeValI.Value);

                            error_str = Properties.Resources.Grid + "[3, 0]:" + Properties.Resources.OverRange;
                            OutWTerminationValI = int.Parse(WTerminationValI.Value);

                            if (OutWTypeValI != 0x00 && OutWTypeValI != 0x01) {
                                throw new Exception();
                            }
                            if (OutWTerminationValI != 0x00 && OutWTerminationValI != 0x01) {
                                throw new Exception();
                            }
                        }
                    } else {
                        throw new Exception();
                    }

                    XElement WireLineValII = xml.Element("WireLineValII");
                    error_str = Properties.Resources.Grid + "[1, 1]:" + Properties.Resources.OverRange;
                    OutWireLineValII = int.Parse(WireLineValII.Value);
                    if (-1 <= OutWireLineValII && OutWireLineValII <= 1) {
                        if (OutWireLineValII == 1) {
                            XElement WTypeValII = xml.Element("WTypeValII");
                            XElement WTerminationValII = xml.Element("WTerminationValII");

                            error_str = Properties.Resources.Grid + "[2, 1]:" + Properties.Resources.OverRange;
                            OutWTypeValII = int.Parse(WTypeValII.Value);

                            error_str = Properties.Resources.Grid + "[3, 1]:" + Properties.Resources.OverRange;
                            OutWTerminationValII = int.Parse(WTerminationValII.Value);

                            if (OutWTypeValII != 0x00 && OutWTypeValII != 0x01) {
                                throw new Exception();
                            }
                            if (OutWTerminationValII != 0x00 && OutWTerminationValII != 0x01) {
                                throw new Exception();
                            }
                        }
                    } else {
                        throw new Exception();
                    }

                    XElement WireLineValIII = xml.Element("WireLineValIII");
                    error_str = Properties.Resources.Grid + "[1, 2]:" + Properties.Resources.OverRange;
                    OutWireLineValIII = int.Parse(WireLineValIII.Value);
                    if (-1 <= OutWireLineValIII && OutWireLineValIII <= 1) {
                        if (OutWireLineValIII == 1) {
                            XElement WTypeValIII = xml.Element("WTypeValIII");
                            XElement WTerminationValIII = xml.Element("WTerminationValIII");

                            error_str = Properties.Resources.Grid + "[2, 2]:" + Properties.Resources.OverRange;
                            OutWTypeValIII = int.Parse(WTypeValIII.Value);

                            error_str = Properties.Resources.Grid + "[3, 2]:" + Properties.Resources.OverRange;
                            OutWTerminationValIII = int.Parse(WTerminationValIII.Value);

                            if (OutWTypeValIII != 0x00 && OutWTypeValIII != 0x01) {
                                throw new Exception();
                            }
                            if (OutWTerminationValIII != 0x00 && OutWTerminationValIII != 0x01) {
                                throw new Exception();
                            }
                        }
                    } else {
                        throw new Exception();
                    }

                    XElement WireLineValIV = xml.Element("WireLineValIV");
                    error_str = Properties.Resources.Grid + "[1, 3]:" + Properties.Resources.OverRange;
                    OutWireLineValIV = int.Parse(WireLineValIV.Value);
                    if (-1 <= OutWireLineValIV && OutWireLineValIV <= 1) {
                        if (OutWireLineValIV == 1) {
                            XElement WTypeValIV = xml.Element("WTypeValIV");
                            XElement WTerminationValIV = xml.Element("WTerminationValIV");

                            error_str = Properties.Resources.Grid + "[2, 3]:" + Properties.Resources.OverRange;
                            OutWTypeValIV = int.Parse(WTypeValIV.Value);

                            error_str = Properties.Resources.Grid + "[3, 3]:" + Properties.Resources.OverRange;
                            OutWTerminationValIV = int.Parse(WTerminationValIV.Value);

                            if (OutWTypeValIV != 0x00 && OutWTypeValIV != 0x01) {
                                throw new Exception();
                            }
                            if (OutWTerminationValIV != 0x00 && OutWTerminationValIV != 0x01) {
                                throw new Exception();
                            }
                        }
                    } else {
                        throw new Exception();
                    }

                    //コントロールに値を渡す
                    comboBoxCommunicateSystem.SelectedIndex = comindex;
                    comboBoxRFPower.SelectedIndex = rfpowindex;
                    comboBoxContactOutput.SelectedIndex = contactindex;
                    comboBoxSetAALED.SelectedIndex = aaledindex;

                    // Writing the wire cell raises CellValueChanged, which runs data_set because
                    // initialize is true by now. For 1 it unlocks type and termination before they
                    // are written. For a 4W row, the type and termination fields are still -1 from
                    // OutWTypeValClear, so the inner block is skipped.
                    if (OutWireLineValI != -1) {
                        dataGridViewWType[1, 0].Value = OutWireLineValI;
                        if (OutWTypeValI != -1 || OutWTerminationValI != -1) {
                            dataGridViewWType[2, 0].Value = OutWTypeValI;
                            dataGridViewWType[3, 0].Value = OutWTerminationValI;
                        }
                    }

                    if (OutWireLineValII != -1) {
                        dataGridViewWType[1, 1].Value = OutWireLineValII;
                        if (OutWTypeValII != -1 || OutWTerminationValII != -1) {
                            dataGridViewWType[2, 1].Value = OutWTypeValII;
                            dataGridViewWType[3, 1].Value = OutWTerminationValII;
                        }
                    }

                    if (OutWireLineValIII != -1) {
                        dataGridViewWType[1, 2].Value = OutWireLineValIII;
                        if (OutWTypeValIII != -1 || OutWTerminationValIII != -1) {
                            dataGridViewWType[2, 2].Value = OutWTypeValIII;
                            dataGridViewWType[3, 2].Value = OutWTerminationValIII;
                        }
                    }

                    if (OutWireLineValIV != -1) {
                        dataGridViewWType[1, 3].Value = OutWireLineValIV;
                        if (OutWTypeValIV != -1 || OutWTerminationValIV != -1) {
                            dataGridViewWType[2, 3].Value = OutWTypeValIV;
                            dataGridViewWType[3, 3].Value = OutWTerminationValIV;
                        }
                    }
                    MessageBox.Show(Properties.Resources.FileRead, "MK9 System Manager", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch (TimeoutException te) {
                    Console.WriteLine(te);
                    DialogResult dialogResult = MessageBox.Show(Properties.Resources.TimeOut,
                            "MK9 System Manager", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    hangup(dialogResult);
                }
                catch(Exception ex) {
                    Console.WriteLine(ex);
                    // Shows the error_str that was current when the exception was thrown, then
                    // hangup returns to a new main menu.
                    DialogResult dialogResult = MessageBox.Show(error_str, "MK9 System Manager", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    hangup(dialogResult);
                } finally {
                    // Clears the message so a later FTP_Del or import does not show a stale error.
                    error_str = "";
                }
            }
        }
        //ログGETボタンクリック時
        private void buttonGetLog_Click(object sender, EventArgs e) {
            // FTP_Down rethrows download failures, so this catch shows the failure message instead
            // of the success message.
            if (MessageBox.Show(Properties.Resources.StartGetToLog, "MK9 System Manager",
                                MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK) {
                try {
                    FTP_Down();

                    //完了通知
                    MessageBox.Show(Properties.Resources.LogGet,
                        "MK9 System Manager", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }catch {
                    MessageBox.Show(Properties.Resources.LogGetFailed,
                                   "MK9 System Manager", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        //ログDELETEボタンクリック時
        private void buttonDeleteLog_Click(object sender, EventArgs e) {
            if (MessageBox.Show(Properties.Resources.DeleteLog, "MK9 System Manager",
                                MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK) {
                try {
                    // Log deletion goes through the TCP client instead of FTP_Del. The success
                    // message only means the send returned without throwing.
                    tcpClient.Send_LogGetReq(1);
                    //完了通知
                    MessageBox.Show(Properties.Resources.LogClear,
                        "MK9 System Manager", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }catch {
                    MessageBox.Show(Properties.Resources.LogClearFailed,
                                "MK9 System Manager", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        

        //戻るボタンクリック時
        private void buttonBack_Click(object sender, EventArgs e) {
            // Set before Close so FormMCAASetting_FormClosed does not exit the application. The
            // controller is switched back to Running mode before the shared main menu is shown
            // again.
            isUserOperation = true;
            tcpClient.Send_ModeStartRequest(Mode.Running);
            AppCommon.MainMenu.Show();
            this.Close();
        }

        private void AANamed_Button_Click(object sender, EventArgs e) {
            // Set before sending, so that the AA info response is taken up by OnTcpRecvAAInfoResp.
            isAaNamedRequest = true;
            tcpClient.Send_AAInfoRequest();
        }

        public override void OnTcpDisconnected(object sender, EventArgs e) {
            // Runs on the UI thread because the event comes from the TCP client.
            if (InvokeRequired) {
                Invoke(new MethodInvoker(() => {
                    OnTcpDisconnected(sender, e);
                }));
                return;
            }
            // 応答待ちのダイアログは閉じる(切断後は応答が来ないため)
            CloseWaitDataDialog();
            if (tcpClient.connected_machine_kind == DeviceType.MainController ) {
                MessageBox.Show("メインコントローラとの接続が切断されました。\nメインメニュー画面に戻ります。", "メインコントローラ切断", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            } else if( tcpClient.connected_machine_kind == DeviceType.PoratbleController ) {
                MessageBox.Show("ポータブルコントローラとの接続が切断されました。\nメインメニュー画面に戻ります。", "ポータブルコントローラ切断", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            // Returns to the shared main menu whatever device kind was connected. A kind other
            // than the two checked gets no message but still goes back.
            isUserOperation = true;
            AppCommon.MainMenu.Show();
            this.Close();
        }

        public override void OnTcpRecvAAInfoResp(object sender, TcpClient.RecvAAInfoEventArgs e) {
            // The flag is checked before marshalling, so responses this form did not ask for are
            // dropped without an Invoke. It is cleared before the new form opens, so a second
            // response does not open another one.
            if (isAaNamedRequest) {
                if (InvokeRequired) {
                    Invoke(new MethodInvoker(() => {
                        OnTcpRecvAAInfoResp(sender, e);
                    }));
                    return;
                }

                isAaNamedRequest = false;
                isUserOperation = true;
                FormAANamed formAANamed = new FormAANamed(e.InfoList, mainMenu);
                formAANamed.Show();
                this.Close();
            }
        }

        /// <summary>
        /// Snapshots the drop-downs, the 90 body cells and the line grid into copySettings,
        /// replacing any earlier copy.
        /// </summary>
        private void buttonCopy_Click(object sender, EventArgs e) {
            bool isNotCopied = false;
            copySettings.Clear();
            //コミュニケーションシステム
            copySettings.ComIndex = comboBoxCommunicateSystem.SelectedIndex;
            //ＲＦパワー
            copySettings.RFpowIndex = comboBoxRFPower.SelectedIndex;
            //コミュニケーション
            copySettings.ContactOutIndex = comboBoxContactOutput.SelectedIndex;
            copySettings.AALedIndex = comboBoxSetAALED.SelectedIndex;

            //サウンドマトリクス
            for (int i = 0; i < dataGridViewSoundMatrix.Rows.Count; ++i) {
                // Each body cell is stored with its grid coordinates. Any symbol other than "○" or
                // "-" is stored as "x", so the list always holds 90 entries.
                if (i >= soundMatrixRowHeaderHeight && i < soundMatrixRowNum) {
                    for (int k = 0; k < dataGridViewSoundMatrix.Columns.Count; ++k) {
                        if (k >= soundMatrixColumnHeaderWidth && k < soundMatrixColumnNum) {
                            string mode = dataGridViewSoundMatrix.Rows[i].Cells[k].Value.ToString();
                            if (mode == "○") {
                                copySettings.SoundMatrix.Add(new SoundMatrixSetting(i, k, soundMatrixMap["Connect"]));
                            } else if (mode == "-") {
                                copySettings.SoundMatrix.Add(new SoundMatrixSetting(i, k, soundMatrixMap["Disconnect"]));
                            } else {
                                copySettings.SoundMatrix.Add(new SoundMatrixSetting(i, k, soundMatrixMap["Unconnectable"]));
                            }
                        }
                    }
                }
            }

            //音声ＲＰＬ
            for (int i = 0; i < 4; ++i) {
                // For a 2W row, the wire, type and termination values are copied into
                // WireCopyVal[0..2, row]. For a 4W row, only the wire value is copied, and any
                // type or termination left in the row is reported as not copied. For example, row
                // 2 with 2W, type 1 and termination 0 gives [0,2] = 1, [1,2] = 1, [2,2] = 0.
                for (int k = 0; k < 3; ++k) {
                    if (dataGridViewWType[1, i].Value != null) {
                        if ((int)dataGridViewWType[1, i].Value == 0x01) {
                            if (dataGridViewWType[k + 1, i].Value != null) {
                                copySettings.WireCopyVal[k, i] = (int)dataGridViewWType[k + 1, i].Value;
                            }
                        } else if ((int)dataGridViewWType[1, i].Value == 0x00) {
                            copySettings.WireCopyVal[0, i] = (int)dataGridViewWType[1, i].Value;
                            if (dataGridViewWType[2, i].Value != null || dataGridViewWType[3, i].Value != null) {
                                isNotCopied = true;
                            }
                        }
                    } else if (dataGridViewWType[2, i].Value != null || dataGridViewWType[3, i].Value != null) {
                        isNotCopied = true;
                    }
                }
            }
            if (isNotCopied) {
                MessageBox.Show(Properties.Resources.NotCopied, "MK9 System Manager", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            } else {
                MessageBox.Show(Properties.Resources.CompleteCopy, "MK9 System Manager", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

    // Paste is enabled even when some values were not copied; the warning only reports what was
    // left out.
    buttonPaste.Enabled = true;
    }

    private void buttonPaste_Click(object sender, EventArgs e) {
            // Restores the drop-downs by index and each matrix cell by its saved coordinates. Any
            // exception is written to the log as a warning instead of being shown.
            try {
                //コミュニケーションシステム
                comboBoxCommunicateSystem.SelectedIndex = copySettings.ComIndex;
                //ＲＦパワー
                comboBoxRFPower.SelectedIndex = copySettings.RFpowIndex;
                //コミュニケーション
                comboBoxContactOutput.SelectedIndex = copySettings.ContactOutIndex;

                comboBoxSetAALED.SelectedIndex = copySettings.AALedIndex;

                //サウンドマトリクス
                foreach (SoundMatrixSetting sms in copySettings.SoundMatrix) {
                    dataGridViewSoundMatrix.Rows[sms.row].Cells[sms.col].Value = sms.value;
                }

                // The line grid is rebuilt, then refilled column by column. The wire column of all
                // four rows comes first, so data_set has unlocked the 2W rows before their type
                // and termination are written; -1 entries are skipped.
                dataGridViewWType_init();
                //音声ＲＰＬ
                for (int i = 0; i < 3; ++i) {
                    for (int k = 0; k < 4; ++k) {
                        if (copySettings.WireCopyVal[i, k] == 0x00 || copySettings.WireCopyVal[i, k] == 0x01) {
                            dataGridViewWType[i + 1, k].Value = copySettings.WireCopyVal[i, k];
                        }
                    }
                }
            }catch(Exception ex) {

                CLog.AddLog(enLogLevel.LWARN, string.Format(@"設定情報の貼り付けに失敗しました（{0}）", ex.Message));
            }
        }

        private void comboBoxCommunicateSystem_SelectedIndexChanged(object sender, EventArgs e) {
        }

        private void comboBoxRFPower_SelectedIndexChanged(object sender, EventArgs e) {

        }

        private void comboBoxContactOutput_SelectedIndexChanged(object sender, EventArgs e) {

        }

        private void comboBoxSetAALED_SelectedIndexChanged(object sender, EventArgs e) {

        }

        /// <summary>
        /// Sends F4 when a Wire, Type or Termination cell is entered, so its drop-down list opens
        /// without a second click.
        /// </summary>
        private void dataGridViewWType_CellEnter(object sender, DataGridViewCellEventArgs e) {

            DataGridView dataGridView = (DataGridView)sender;
            if (dataGridView.Columns[e.ColumnIndex].Name == "Wire" && dataGridView.Columns[e.ColumnIndex] is DataGridViewComboBoxColumn) {
                SendKeys.Send("{F4}");
            }
            if (dataGridView.Columns[e.ColumnIndex].Name == "Type" && dataGridView.Columns[e.ColumnIndex] is DataGridViewComboBoxColumn) {
                SendKeys.Send("{F4}");
            }
            if (dataGridView.Columns[e.ColumnIndex].Name == "Termination" && dataGridView.Columns[e.ColumnIndex] is DataGridViewComboBoxColumn) {
                SendKeys.Send("{F4}");
            }
        }

        private void FormMCAASetting_FormClosed(object sender, FormClosedEventArgs e) {
            // Detaches the handlers added in Form_Showing, so a closed form no longer reacts to
            // TCP events.
            RemoveTcpEventHandler();

            // Form.Close also reports CloseReason.UserClosing, so isUserOperation is what tells a
            // user closing the window, which ends the application, apart from a switch to another
            // screen.
            if (!this.isUserOperation && e.CloseReason == CloseReason.UserClosing) {
                Application.Exit();
            }
        }

        /// <summary>
        /// Copies the controller's log file to a local file chosen by the user, over SCP on port
        /// 22, with the host taken from the "IPAddress" app setting. Cancelling the save dialog
        /// returns without contacting the device.
        /// </summary>
        public void FTP_Down() {
            //保存ダイアログを出力
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.FileName = "";
            //初期ディレクトリを指定する
            saveFileDialog.InitialDirectory = @"C:\";
            //ダイアログのタイトルを指定
            saveFileDialog.Title = Properties.Resources.SaveDestination;
            //ダイアログを閉じる前に現在のディレクトリを復元するようにします
            saveFileDialog.RestoreDirectory = true;
            //OKボタンがクリックされたとき
            if (saveFileDialog.ShowDialog() == DialogResult.OK) {
                try {
                    string filePath = saveFileDialog.FileName;

                    // 接続情報を作成
                    using (var scp = new ScpClient(ConfigurationManager.AppSettings["IPAddress"], 22, "root", "<password>")) {
                        // Shell-quotes the remote path before passing it to the remote scp
                        // command.
                        scp.RemotePathTransformation = Renci.SshNet.RemotePathTransformation.ShellQuote;
                        // サーバーに接続
                        scp.Connect();

                        string Remote = "/etc/maincontroller/mc_log.log";
                        FileInfo Local = new FileInfo(filePath);
                        // Removes any existing file at the chosen path before the download writes
                        // it; FileInfo.Delete does nothing when the file does not exist.
                        Local.Delete();

                        scp.Download(Remote, Local);

                        // ログアウト
                        scp.Disconnect();
                    }
                }
                catch (Exception e) {
                    Console.WriteLine(e);
                    // buttonGetLog_Click shows the failure instead of its success message.
                    throw;
                }
            }
        }

        /// <summary>
        /// Asks for confirmation, then deletes two remote log files over SFTP. If the first delete
        /// throws, the second is not attempted, and the catch shows error_str.
        /// </summary>
        public void FTP_Del() {
            if (MessageBox.Show(Properties.Resources.DeleteLog, "MK9 System Manager",
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK) {
                try {
                    // ユーザー認証情報
                    var authMethod = new PasswordAuthenticationMethod("root", "<password>");
                    // 接続情報
                    var connInfo = new Renci.SshNet.ConnectionInfo(ConfigurationManager.AppSettings["IPAddress"], 22, "root", authMethod);

                    string Remote = "/etc/maincontroller/mc_log.log";
                    string Remote2 = "/tmp/mc_log.log";
                    // 接続確立
                    using (var sftp = new SftpClient(connInfo)) {
                        sftp.Connect();
                        // ファイル削除
                        sftp.Delete(Remote);
                        //ファイル削除
                        sftp.Delete(Remote2);
                        // 切断
                        sftp.Disconnect();
                    }
                }
                catch (Exception e) {
                    Console.WriteLine(e);
                    MessageBox.Show(error_str,
                                "MK9 System Manager", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// -1 means "not in file": buttonImport_Click writes only values other than -1 into the
        /// line grid.
        /// </summary>
        public void OutWTypeValClear() {
            OutWireLineValI = -1;
            OutWireLineValII = -1;
            OutWireLineValIII = -1;
            OutWireLineValIV = -1;
            OutWTypeValI = -1;
            OutWTypeValII = -1;
            OutWTypeValIII = -1;
            OutWTypeValIV = -1;
            OutWTerminationValI = -1;
            OutWTerminationValII = -1;
            OutWTerminationValIII = -1;
            OutWTerminationValIV = -1;
        }

        public override void ToolStripMenuItemAdjustment_Click(object sender, EventArgs e) {
            // Set before Close so the switch to the adjustment form does not exit the application.
            // The controller is put into Adjust mode before that form opens.
            isUserOperation = true;

            tcpClient.Send_ModeStartRequest(Mode.Adjust);

            FormAdjustmentMCAA formAdjustmentMCAA = new FormAdjustmentMCAA(mainMenu);
            formAdjustmentMCAA.Show();
            Close();
        }

        public override void ToolStripMenuItemSettingIPAddress_Click(object sender, EventArgs e) {
            // Records this page in AppCommon.PreviousPage before closing, so it is available to
            // the IP address form.
            isUserOperation = true;

            FormIPAddressSetting formIPAddressSetting = new FormIPAddressSetting();
            formIPAddressSetting.Show();
            AppCommon.PreviousPage = Page.MCAASetting;
            Close();
        }

        void FormMCAASetting_SizeChanged(object sender, EventArgs e) {
            // Keeps the title panel as wide as the client area at a fixed height of 25.
            panelPageTitle.Size = new Size(this.ClientSize.Width, 25);
        }

        private void comboBox_KeyPress(object sender, KeyPressEventArgs e) {
            // Discards every typed character, so the drop-down selections can only change by
            // choosing from the list.
            e.Handled = true;
        }

        /// <summary>
        /// Only OK leads on; it opens a new FormMainMenu, not the shared AppCommon.MainMenu, and
        /// closes this form.
        /// </summary>
        public void hangup(DialogResult msg) {
            if (msg == DialogResult.OK) {
                //窓を閉じ、トップ画面に戻る
                isUserOperation = true;
                FormMainMenu formMainMenu = new FormMainMenu();
                formMainMenu.Show();
                Close();
            }
        }

        private void dataGridViewWType_CellValueChanged(object sender, DataGridViewCellEventArgs e) {
            // Only changes in the wire column (index 1) matter, and only after the form is shown.
            // Changes data_set makes to the type and termination columns come back here and are
            // ignored.
            if(this.initialize == true && e.ColumnIndex == 1) {
                data_set(e.ColumnIndex, e.RowIndex);
            }
        }
        /// <summary>
        /// x is the wire column of row y; x + 1 and x + 2 are its type and termination cells. The
        /// wire value must not be null, since ToString is called on it.
        /// </summary>
        public  void data_set(int x ,int y) {
            // 2W unlocks type and termination for editing and gives them the flat look.
            if ( dataGridViewWType[x, y].Value.ToString() == "1") {            //2W
                dataGridViewWType[x+1, y].ReadOnly = false;
                dataGridViewWType[x+2, y].ReadOnly = false;
                DataGridViewComboBoxCell cell_type2w = (DataGridViewComboBoxCell)dataGridViewWType[x+1, y];
                DataGridViewComboBoxCell cell_termi2w = (DataGridViewComboBoxCell)dataGridViewWType[x+2, y];
                cell_type2w.FlatStyle = FlatStyle.Flat;
                cell_termi2w.FlatStyle = FlatStyle.Flat;

            } else if( dataGridViewWType[x, y].Value.ToString() == "0") {      //4W
                // 4W locks type and termination and empties them, so a later Load, Write, Export
                // or Copy treats the row as wire-only.
                dataGridViewWType[x+1, y].ReadOnly = true;
                dataGridViewWType[x+2, y].ReadOnly = true;
                dataGridViewWType[x+1, y].Value = null;
                dataGridViewWType[x+2, y].Value = null;
                DataGridViewComboBoxCell cell_type4w = (DataGridViewComboBoxCell)dataGridViewWType[x+1, y];
                DataGridViewComboBoxCell cell_termi4w = (DataGridViewComboBoxCell)dataGridViewWType[x+2, y];
                cell_type4w.FlatStyle = FlatStyle.Standard;
                cell_termi4w.FlatStyle = FlatStyle.Standard;
            }
        }

        /// <summary>
        /// Second step of the load chain: the Temp bank is requested right after the machine info,
        /// and the wait dialog stays open until that read is answered.
        /// </summary>
        public override void OnTcpRecvMCInfoResp(object sender, TcpClient.RecvMachineInfoEventArgs e) {
            machineInfo = e.MachineInfo;
            tcpClient.Send_MemoryReadRequest(MemoryBankMC.Temp);
        }

        public override void OnTcpRecvMemoryReadResp(object sender, TcpClient.RecvMemoryInfoEventArgs e) {
            // The order matters. The dialog is closed and the bank buttons updated first, and
            // memoryInfo is stored before UpdateFormData reads it. Only a Temp read replaces
            // tempMemoryInfo, which Load and Write compare against.
            CloseWaitDataDialog();
            SwitchMemoryBank(e.Bank);
            memoryInfo = e.MemoryInfo;
            if (e.Bank == MemoryBankMC.Temp) {
                tempMemoryInfo = memoryInfo;
            }
            UpdateFormData();
        }

        void ShowWaitDataDialog() {
            // Re-runs on the UI thread; the IsShow check keeps a second request from opening the
            // dialog again while it is already up.
            if (InvokeRequired) {
                Invoke(new MethodInvoker(() => {
                    ShowWaitDataDialog();
                }));
                return;
            }

            if (!popUpWaitDataDialog.IsShow) {
                popUpWaitDataDialog.ShowDialog();
            }
        }

        void CloseWaitDataDialog() {
            // Re-runs on the UI thread. An ObjectDisposedException from Invoke, raised when the
            // form is already disposed, is logged and dropped.
            if (InvokeRequired) {
                try {
                    Invoke(new MethodInvoker(() => {
                        CloseWaitDataDialog();
                    }));
                } catch(ObjectDisposedException e) {
                    Console.WriteLine(e);
                }
                return;
            }

            if (popUpWaitDataDialog.IsShow) {
                popUpWaitDataDialog.CloseSafty();
            }
        }

        private void dataGridViewSoundMatrix_CellClick(object sender, DataGridViewCellEventArgs e) {
            // Clicking the top-left 3 x 3 label corner clears the selection, so no cell there
            // stays current.
            if (e.RowIndex < soundMatrixRowHeaderHeight && e.ColumnIndex < soundMatrixColumnHeaderWidth) {
                dataGridViewSoundMatrix.CurrentCell = null;
            }
        }

        private void dataGridViewSoundMatrix_DataError(object sender, DataGridViewDataErrorEventArgs e) {
            // Cancels the error a combo cell raises when its value, such as "x" or an imported
            // symbol, is not one of its items. Without this the grid would report the error
            // instead of just showing the value.
            e.Cancel = true;
        }

        private void dataGridViewSoundMatrix_CellEndEdit(object sender, DataGridViewCellEventArgs e) {
            // Detaches the handler that dataGridViewSoundMatrix_EditingControlShowing attached for
            // this edit, so it fires only once per edit.
            if( dataGridViewComboBox != null) {
                dataGridViewComboBox.SelectedIndexChanged -= new System.EventHandler(dataGridViewComboBox_SelectedIndexChanged);
                dataGridViewComboBox = null;
            }
        }

        private void dataGridViewSoundMatrix_CellEnter(object sender, DataGridViewCellEventArgs e) {
            DataGridView dataGridView = (DataGridView)sender;
            // Any cell in a combo column, which covers columns 3 to 12, gets F4 on entry, so a
            // matrix cell's list opens at once.
            if (dataGridView.Columns[e.ColumnIndex] is DataGridViewComboBoxColumn) {
                SendKeys.Send("{F4}");
            }
        }

        private void dataGridViewSoundMatrix_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e) {
            // Subscribes to the editing control's own selection change, so that a new choice is
            // mirrored to the paired cell as soon as it is picked, not when the edit ends.
            if (e.Control is DataGridViewComboBoxEditingControl) {
                DataGridView dataGridView = (DataGridView)sender;
                int row = dataGridViewSoundMatrix.CurrentCell.RowIndex;
                int col = dataGridViewSoundMatrix.CurrentCell.ColumnIndex;
                dataGridViewComboBox = (DataGridViewComboBoxEditingControl)e.Control;
                dataGridViewComboBox.SelectedIndexChanged += new System.EventHandler(dataGridViewComboBox_SelectedIndexChanged);
            }
        }

        /// <summary>
        /// Reads the current cell's coordinates and whether "○" was picked. Any exception,
        /// including one from the mirroring, is swallowed, so a failed mirror never interrupts the
        /// edit.
        /// </summary>
        private void dataGridViewComboBox_SelectedIndexChanged(object sender, EventArgs e) {
            try {
                int row = dataGridViewSoundMatrix.CurrentCell.RowIndex;
                int col = dataGridViewSoundMatrix.CurrentCell.ColumnIndex;

                bool isConnect = (((DataGridViewComboBoxEditingControl)sender).SelectedItem.ToString() == soundMatrixMap["Connect"]) ? true : false;

                matrixChangedSetting(row, col, isConnect);
            } catch {

            }
        }

        /// <summary>
        /// Maps a grid column to an input source by subtracting the 3 label columns, so column 3
        /// gives 0 and column 12 gives 9.
        /// </summary>
        private SoundSourceMC GetSoundInSource(int index) {
            return (SoundSourceMC)(index - 3);
        }

        /// <summary>
        /// Maps a grid row to an output source. Rows 3 to 10 give 0 to 7, and any later row, which
        /// in this grid is row 11, gives HS.
        /// </summary>
        private SoundSourceMC GetSoundOutSource(int index) {
            if ((index - 3) <= 7) {
                return (SoundSourceMC)(index - 3);
            } else {
                return SoundSourceMC.HS;
            }
        }

        /// <summary>
        /// Copies a change to its mirror cell. In the general case that is the cell with row and
        /// column swapped, so row 4, column 6 goes to row 6, column 4. A change whose input is PGM
        /// is not mirrored.
        /// </summary>
        private void matrixChangedSetting(int row, int column, bool isConnect) {
            try {
                if (row > dataGridViewSoundMatrix.Rows.Count) {
                    return;
                }

                if (column > dataGridViewSoundMatrix.Rows[row].Cells.Count) {
                    return;
                }

                string connectText = isConnect == false ? soundMatrixMap["Disconnect"] : soundMatrixMap["Connect"];

                byte indexIn = (byte)GetSoundInSource(column);
                byte indexOut = (byte)GetSoundOutSource(row);

                if (indexIn == (byte)SoundSourceMC.PGM) {
                    return;
                }

                // HS pairs are offset by one. When column 12 maps to HS, a change at row 5, column
                // 12 goes to row 11, column 5. The HS-output branch below does the inverse: row
                // 11, column 5 goes to row 5, column 12.
                if (indexIn == (byte)SoundSourceMC.HS) {
                    ((DataGridViewComboBoxCell)dataGridViewSoundMatrix.Rows[column - 1].Cells[row]).Value = connectText;
                    return;
                }

                if (indexOut == (byte)SoundSourceMC.HS) {
                    ((DataGridViewComboBoxCell)dataGridViewSoundMatrix.Rows[column].Cells[row + 1]).Value = connectText;
                    return;
                }

                ((DataGridViewComboBoxCell)dataGridViewSoundMatrix.Rows[column].Cells[row]).Value = connectText;
            } catch(ArgumentOutOfRangeException e) {
                // A mirror target outside the grid, or a missing cell or row, is logged and
                // ignored.
                Console.WriteLine(e);
            }
            catch(NullReferenceException e) {
                Console.WriteLine(e);
            }

        }

        /// <summary>
        /// 22 fixed body positions cannot be connected: the diagonal from (3,3) to (10,10), columns
        /// 11 and 12 for rows 7 to 11, and row 11 for columns 7 to 10. InitializeSoundMatrix,
        /// UpdateFormData and the colouring all use this to skip or mark those cells.
        /// </summary>
        private bool IsDisableSoundMatrixCell(int row, int column) {
            if ((column == 3 && row == 3) ||
                (column == 4 && row == 4) || (column == 5 && row == 5) || (column == 6 && row == 6) ||
                (column == 7 && row == 7) ||
                (column == 8 && row == 8) || (column == 9 && row == 9) || (column == 10 && row == 10) ||
                (column == 11 && row == 7) || (column == 11 && row == 8) || (column == 11 && row == 9) || (column == 11 && row == 10) || (column == 11 && row == 11) ||
                (column == 12 && row == 7) || (column == 12 && row == 8) || (column == 12 && row == 9) || (column == 12 && row == 10) || (column == 12 && row == 11) ||
                (column == 7 && row == 11) || (column == 8 && row == 11) || (column == 9 && row == 11) || (column == 10 && row == 11)) {
                return true;
            }
            return false;
        }
    }
}
