/*
 * Shows and edits the stored settings of a portable controller, reached through the shared TCP
 * client, one memory bank at a time. Bank data appears in three dropdowns, a two-row wire-type
 * grid and an 8-row by 9-column sound-matrix grid, and edited values are written back to the
 * device. When the form is shown it requests machine info. That reply requests the Temp bank, and
 * every bank reply closes the wait dialog, marks the current bank, stores the data and refreshes
 * the controls through UpdateFormData. Matrix cell (row r, column c) maps to SoundMatrix[c − 3, r
 * − 3] on both read and write. Copy/Paste keep a snapshot in memory and Import/Export keep one in
 * an XML file. Every in-app navigation sets isUserOperation before closing, so that closing does
 * not end the application.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Text;
using MK9_System_Manager.Common;
using static MK9_System_Manager.Common.CommonLog;
using MK9_System_Manager.Properties;
using static MK9_System_Manager.TcpClient;
using MessageBox = System.Windows.Forms.MessageBox;

namespace MK9_System_Manager
{
    public partial class FormPortableSetting : FormBase
    {

        /// <summary>
        /// Rows of the wire-type grid. RowNum is not a row but the count (2), used as the loop
        /// bound and as the length of BankSettings.WireCopyVal.
        /// </summary>
        private enum WTypeRow
        {
            Line1,
            Line2,
            RowNum
        }
        /// <summary>
        /// Columns of the wire-type grid. HYB holds the "Line1"/"Line2" labels and WTYPE the
        /// wire-type combo, so ColumnNum (2) is the column count.
        /// </summary>
        private enum WTypeColumn
        {
            HYB,
            WTYPE,
            ColumnNum
        }
        /// <summary>
        /// One matrix cell captured by Copy: its grid row, grid column and displayed symbol, so
        /// Paste can write it back at the same position.
        /// </summary>
        private class SoundMatrixSetting
        {
            public int row { get; set; }
            public int col { get; set; }
            public string value { get; set; }

            public SoundMatrixSetting(int _row, int _col, string _val)
            {
                this.row = _row;
                this.col = _col;
                this.value = _val;
            }
        }

        /// <summary>
        /// In-memory clipboard filled by buttonCopy_Click and replayed by buttonPaste_Click. The
        /// three indices are dropdown SelectedIndex positions, not the values sent to the device.
        /// </summary>
        private class BankSettings
        {
            public int ComIndex { get; set; }
            public int RFpowIndex { get; set; }
            public int ContactSyncIndex { get; set; }
            public int[] WireCopyVal { get; set; }
            public List<SoundMatrixSetting> SoundMatrix { get; set; }

            public BankSettings()
            {
                // Index 0 is Line1 and index 1 is Line2, following WTypeRow.
                this.WireCopyVal = new int[(int)WTypeRow.RowNum];
                this.SoundMatrix = new List<SoundMatrixSetting>();
            }

            /// <summary>
            /// Called at the start of each Copy, so a new snapshot never mixes with an older one. A
            /// -1 left in WireCopyVal marks a line whose wire cell was empty when copied.
            /// </summary>
            public void Clear()
            {
                this.SoundMatrix.Clear();
                for (int i = 0; i < (int)WTypeRow.RowNum; i++)
                {
                    this.WireCopyVal[i] = -1;
                }
            }
        }
        /// <summary>
        /// Lives as long as the form. Paste stays disabled until the first Copy fills it.
        /// </summary>
        private BankSettings copySettings = new FormPortableSetting.BankSettings();

        // メインメニュー画面
        private FormMainMenu mainMenu;
        /// <summary>
        /// Set to true just before this form closes itself to move to another screen.
        /// FormPortableSetting_FormClosed ends the application only when this is still false and
        /// the close reason is UserClosing.
        /// </summary>
        public bool isUserOperation;
        // 保存XML
        public class SaveXML
        {
            /// <summary>
            /// XmlSerializer writes these public fields as child elements of a SaveXML root, the
            /// names buttonImport_Click reads back. ComIndex, RFpowIndex and ExternalSync hold
            /// dropdown indices, Line1/Line2 hold wire values 0–2, and SoundMatrixVal holds 30
            /// symbols, one per cell of rows 3–7 × columns 3–8 in row order.
            /// </summary>
            public string ComIndex;
            public string RFpowIndex;
            public string ExternalSync;
            public string Line1;
            public string Line2;
            public string SoundMatrixVal;
        }

        // 通信エラーメッセージ
        public void hangup(DialogResult msg)
        {
            // Used after an error message box. Only an OK result leaves the screen: it sets
            // isUserOperation so the close does not end the application, opens a new FormMainMenu
            // and closes this form.
            if (msg == System.Windows.Forms.DialogResult.OK)
            {
                this.isUserOperation = true;

                FormMainMenu mainmenu = new FormMainMenu();
                mainmenu.Show();
                this.Close();
            }
        }
        // エラーメッセージ
        public string error_str = "";
        
        /// <summary>
        /// Maps the keys Connect, Disconnect and Unconnectable to the symbols shown in matrix cells
        /// ("○", "-", "x"). Reading, writing and encoding of cell text compare against these
        /// values.
        /// </summary>
        private Dictionary<string, string> soundMatrixMap;

        /// <summary>
        /// Filled by OnTcpRecvMCInfoResp. UpdateFormData reads the version bytes, IP address and
        /// subnet mask from it.
        /// </summary>
        private MachineInfoMC machineInfo;

        // メモリ情報
        private MemoryInfoPortable memoryInfo;
        /// <summary>
        /// The last Temp bank reading, kept apart from memoryInfo because memoryInfo changes with
        /// each bank shown. Load and Initialize compare RF power and external sync against it to
        /// decide whether to warn about a controller reset. It stays null until the first Temp
        /// reply arrives.
        /// </summary>
        private MemoryInfoPortable tempMemoryInfo;

        // 更新データ受信待機用ダイアログ
        private PopUpMessage popUpWaitDataDialog;

        // 現在バンク
        private AppCommon.MemoryBankPortable currentBank;

        /// <summary>
        /// Rows 0–2 and columns 0–2 of the matrix grid are labels. The data block starts at index
        /// 3, so a device matrix index is always the grid index minus 3.
        /// </summary>
        private int soundMatrixRowHeaderHeight = 3;
        private int soundMatrixColumnHeaderWidth = 3;
        /// <summary>
        /// With 9 columns and 8 rows, the data block is 5 rows (3–7) by 6 columns (3–8), 30 cells
        /// in all.
        /// </summary>
        private int soundMatrixColumnNum = 9;
        private int soundMatrixRowNum = 8;

        /// <summary>
        /// The combo editing control currently subscribed to SelectedIndexChanged.
        /// EditingControlShowing sets it and CellEndEdit unsubscribes and clears it.
        /// </summary>
        private DataGridViewComboBoxEditingControl dataGridViewComboBox = null;

        /// <summary>
        /// Builds the grids and lists before the form appears. No device data is requested here;
        /// that starts in FormPortableSetting_Shown.
        /// </summary>
        public FormPortableSetting(FormMainMenu _mainMenu)
        {
            mainMenu = _mainMenu;

            this.labelPageTitle.Text = Resources.PortableSetting;

            InitializeComponent();

            popUpWaitDataDialog = new PopUpMessage("データ取得中");

            // TCP handlers are attached when the form is about to be shown and removed in
            // FormPortableSetting_FormClosed.
            this.FormShowing += new FormBase.FormShowingEventHandler(this.Form_Showing);
            this.FormClosed += new FormClosedEventHandler(this.FormPortableSetting_FormClosed);

            // There is nothing to paste until Copy has filled copySettings.
            buttonPaste.Enabled = false;

            ToolStripMenuItemAdjustment.Enabled = AppCommon.IsEnableAdjustMode;

            dgvMtxPortable.AllowUserToResizeColumns = false;
            dgvMtxPortable.AllowUserToResizeRows = false;
            dgvPortableWT.AllowUserToResizeColumns = false;
            dgvPortableWT.AllowUserToResizeRows = false;

            dgvMtxPortable.MultiSelect = false;

            // Must be filled before InitializeSoundMatrix, which writes "x" and the combo items
            // from this map.
            this.soundMatrixMap = new Dictionary<string, string>();
            this.soundMatrixMap["Connect"] = "○";
            this.soundMatrixMap["Disconnect"] = "-";
            this.soundMatrixMap["Unconnectable"] = "x";

            // The order matters: the matrix needs soundMatrixMap, and dgvPortableWT_Init builds
            // the wire combo cells that Copy, Load, Write and Export cast and read.
            InitializeSoundMatrix();
            InitializeDropDwonList();
            dgvPortableWT_Init();
        }

        // 画面表示処理
        private void Form_Showing(object sender, FormBase.FormShowingEventArgs e)
        {
            // TCPイベント登録
            AddTcpEventHandler();
        }
        #region Initialize方法

        /// <summary>
        /// 画面が表示されたときのイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormPortableSetting_Shown(object sender, EventArgs e)
        {
            int PCdispHeight = Screen.GetWorkingArea(this).Height; //タスクバーを除く
            int PCdispWidth = Screen.GetWorkingArea(this).Width; //タスクバーを除く

            // 解像度が1080より小さいモニタだと画面が見切れるため、サイズを最大化する(応急処置)
            if (PCdispHeight < this.Height || PCdispWidth < this.Width)
            {
                this.WindowState = FormWindowState.Maximized;
            }

            // Clearing the current cell in both grids leaves no cell selected when the screen
            // first appears.
            dgvMtxPortable.CurrentCell = null;

            dgvPortableWT.CurrentCell = null;

            // Starts the load chain. The machine-info reply requests the Temp bank, and that bank
            // reply fills the form.
            tcpClient.Send_MCInfoRequest();

            // Opens the modal wait dialog. CloseWaitDataDialog closes it when the bank reply
            // arrives or the connection drops.
            ShowWaitDataDialog();
        }

        private void FormPortableSetting_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Unhooks this form's TCP handlers so a closed form receives no further replies.
            RemoveTcpEventHandler();

            // Only a close through the window itself, with no navigation path having set
            // isUserOperation, ends the whole application.
            if (!this.isUserOperation && e.CloseReason == CloseReason.UserClosing)
            {
                Application.Exit();
            }
        }

        /// <summary>
        /// サウンドマトリックスを初期化
        /// </summary>
        private void InitializeSoundMatrix()
        {
            // Runs once from the constructor. It lays out labels, colours, read-only "x" cells and
            // the connect/disconnect choices; values come later from UpdateFormData.
            DataGridView dgv = this.dgvMtxPortable;
            dgv.AllowUserToResizeRows = false;
            dgv.AllowUserToResizeColumns = false;
            dgv.MultiSelect = false;

            // 中央寄せ
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                dgv.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }

            // 行の数だけ行を追加
            for (int i = 0; i < soundMatrixRowNum; i++)
            {
                // Each added row starts with the column types, so columns 3–8 start as combo cells
                // and some are replaced below.
                dgv.Rows.Add();

                // 先頭行のセルはすべて標準セルに
                if (i < soundMatrixRowHeaderHeight)
                {
                    // Header rows get text cells in all 9 columns, replacing the combo cells of
                    // columns 3–8 so that plain labels and numbers can be shown there.
                    for (int j = 0; j < soundMatrixColumnNum; j++)
                    {
                        dgv.Rows[i].Cells[j] = new DataGridViewTextBoxCell();
                    }
                }
                // 編集不可能なセルの場合
                if (i >= soundMatrixRowHeaderHeight)
                {
                    for (int j = 0; j < soundMatrixColumnNum; j++)
                    {
                        // Example: row 5, column 7 is one of the fixed unconnectable pairs, so it
                        // becomes a read-only text cell showing "x" instead of a combo.
                        if (IsDisableSoundMatrixCell(i, j))
                        {
                            dgv.Rows[i].Cells[j] = new DataGridViewTextBoxCell();
                            ((DataGridViewTextBoxCell)dgv.Rows[i].Cells[j]).Value = soundMatrixMap["Unconnectable"];
                            ((DataGridViewTextBoxCell)dgv.Rows[i].Cells[j]).ReadOnly = true;
                        }

                    }
                }
            }

            int OutChannel = 1;
            int InChannel = 1;
            for (int i = 0; i < soundMatrixRowNum; i++)
            {
                // Output labels 1,2,1,2 go in column 2 of rows 3-6; the last row gets none.
                if (i != soundMatrixRowNum - 1 && i >= soundMatrixRowHeaderHeight)
                {
                    dgv.Rows[i].Cells[soundMatrixColumnHeaderWidth - 1].Value = OutChannel++;
                    OutChannel = OutChannel > 2 ? 1 : OutChannel;
                }
                // Input labels 1,2,1,2 go in row 2, columns 3-6.
                if (i == 2)
                {
                    // j runs from 3 to 6 because soundMatrixColumnNum − 2 = 7 is excluded. Input
                    // columns 3–6 are numbered 1,2,1,2, while columns 7 and 8 get no number and
                    // are coloured Cyan below.
                    for (int j = 3; j < soundMatrixColumnNum - 2; j++)
                    {
                        dgv.Rows[i].Cells[j].Value = InChannel++;
                        InChannel = InChannel > 2 ? 1 : InChannel;
                    }
                }
            }

            // 背景色を設定
            foreach (DataGridViewRow r in dgv.Rows)
            {
                for (int i = 0; i < dgv.ColumnCount; i++)
                {
                    // Even rows start as WhiteSmoke. The branches below override the label cells,
                    // and the final check turns disabled cells White whatever their row.
                    if (r.Index % 2 == 0)
                    {
                        r.Cells[i].Style.BackColor = Color.WhiteSmoke;
                    }
                    if (r.Index == 0)
                    {
                        r.Cells[i].Style.BackColor = Color.DodgerBlue;
                    }
                    else if (r.Index == 1)
                    {
                        // Row 1: the label block (columns 0–2) is DodgerBlue and the input
                        // headings (columns 3–8) are Cyan.
                        if (i <= soundMatrixColumnHeaderWidth - 1)
                        {
                            r.Cells[i].Style.BackColor = Color.DodgerBlue;
                        }
                        else
                        {
                            r.Cells[i].Style.BackColor = Color.Cyan;
                        }
                    }
                    else if (r.Index == 2)
                    {
                        // Row 2: columns 3–6 hold the input numbers on the row's WhiteSmoke
                        // stripe, and only the last two columns are Cyan.
                        if (i <= soundMatrixColumnHeaderWidth - 1)
                        {
                            r.Cells[i].Style.BackColor = Color.DodgerBlue;
                        }
                        else if (i == dgv.ColumnCount - 1 || i == dgv.ColumnCount - 2)
                        {
                            r.Cells[i].Style.BackColor = Color.Cyan;
                        }
                    }
                    else if (r.Index == soundMatrixRowNum - 1)
                    {
                        // Row 7, the last row, has no output number: column 0 is DodgerBlue and
                        // columns 1–2 are Cyan.
                        if (i < 1)
                        {
                            r.Cells[i].Style.BackColor = Color.DodgerBlue;
                        }
                        else if (i < 3)
                        {
                            r.Cells[i].Style.BackColor = Color.Cyan;
                        }
                    }
                    else
                    {
                        // Rows 3–6 colour only columns 0 and 1. Column 2, holding the output
                        // number, keeps the row stripe.
                        if (i == 0)
                        {
                            r.Cells[i].Style.BackColor = Color.DodgerBlue;
                        }
                        else if (i == 1)
                        {
                            r.Cells[i].Style.BackColor = Color.Cyan;
                        }

                    }
                    // Applied last so it wins over every colour set above.
                    if (IsDisableSoundMatrixCell(r.Index, i))
                    {
                        r.Cells[i].Style.BackColor = Color.White;
                    }
                }
            }

            // 編集可能箇所のComboBoxカラムを設置
            foreach (DataGridViewRow r in dgv.Rows)
            {
                // Only cells that are still combos get items: rows 3–7, columns 3–8, minus the
                // disabled ones. The two symbols limit a choice to connect or disconnect, so "x"
                // can never be picked.
                if (r.Index >= soundMatrixRowHeaderHeight)
                {
                    for (int i = 0; i < dgv.ColumnCount; i++)
                    {
                        if (i >= soundMatrixColumnHeaderWidth && !IsDisableSoundMatrixCell(r.Index, i))
                        {
                            ((DataGridViewComboBoxCell)r.Cells[i]).Items.Add(this.soundMatrixMap["Connect"]);
                            ((DataGridViewComboBoxCell)r.Cells[i]).Items.Add(this.soundMatrixMap["Disconnect"]);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// ドロップダウンリストの内容を設定する
        /// </summary>
        private void InitializeDropDwonList()
        {
            // Each ItemSet pairs a value with display text, bound through DisplayMember and
            // ValueMember. SelectedValue therefore gives the number sent to the device, and
            // SelectedIndex gives the position stored by Copy and Export.
            List<ItemSet> CommSys = new List<ItemSet>();
            List<ItemSet> RF = new List<ItemSet>();
            List<ItemSet> Sync_type = new List<ItemSet>();

            // 通信系
            CommSys.Add(new ItemSet(0, "Duplex"));
            CommSys.Add(new ItemSet(1, "Broadcast"));

            this.cbPortableCommSys.DataSource = CommSys;
            this.cbPortableCommSys.DisplayMember = "ItemDisp";
            this.cbPortableCommSys.ValueMember = "ItemValue";
            // These defaults (Duplex, MID, DISABLE) apply only until UpdateFormData sets the
            // bank's values.
            this.cbPortableCommSys.SelectedIndex = 0;

            // RF出力
            RF.Add(new ItemSet(0, "HIGH"));
            RF.Add(new ItemSet(1, "MID"));
            RF.Add(new ItemSet(2, "LOW"));

            this.cbPortableRFPower.DataSource = RF;
            this.cbPortableRFPower.DisplayMember = "ItemDisp";
            this.cbPortableRFPower.ValueMember = "ItemValue";
            this.cbPortableRFPower.SelectedIndex = 1;

            // タイプ
            Sync_type.Add(new ItemSet(0, "ENABLE"));
            Sync_type.Add(new ItemSet(1, "DISABLE"));

            this.cbPortableExtSync.DataSource = Sync_type;
            this.cbPortableExtSync.DisplayMember = "ItemDisp";
            this.cbPortableExtSync.ValueMember = "ItemValue";
            this.cbPortableExtSync.SelectedIndex = 1;
        }

        /// <summary>
        /// Called from the constructor and again by Import, so it clears existing rows first. The
        /// wire cells stay empty (null) until UpdateFormData, Import or Paste sets a value.
        /// </summary>
        public void dgvPortableWT_Init()
        {
            // ２W/４W設定初期化
            dgvPortableWT.Rows.Clear();

            for (int i = 0; i < dgvPortableWT.Columns.Count; i++)
            {
                dgvPortableWT.Columns[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgvPortableWT.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }
            // 行の数だけ行を追加
            for (int i = 0; i < (int)WTypeRow.RowNum; i++)
            {
                dgvPortableWT.Rows.Add();
            }

            // Wire values 0–2 are the numbers Load and Write narrow to byte, Export writes as
            // text, and Import accepts.
            List<ItemSet> WirePortable = new List<ItemSet>();
            WirePortable.Add(new ItemSet(0, "2W(TERM OFF)"));
            WirePortable.Add(new ItemSet(1, "2W(TERM ON)"));
            WirePortable.Add(new ItemSet(2, "4W"));

            for (int i = 0; i < (int)WTypeColumn.ColumnNum; i++)
            {
                for (int j = 0; j < (int)WTypeRow.RowNum; j++)
                {
                    if (i == (int)WTypeColumn.HYB)
                    {
                        // For j = 0 and 1 this gives "Line1" and "Line2".
                        dgvPortableWT[i, j].Value = "Line" + (j + 1);
                    }
                    else if(i == (int)WTypeColumn.WTYPE)
                    {
                        // Both WTYPE cells bind to the same list, so cell values are the ItemValue
                        // numbers, not the display texts.
                        DataGridViewComboBoxCell cb = (DataGridViewComboBoxCell)dgvPortableWT[i, j];

                        cb.DataSource = WirePortable;
                        cb.DisplayMember = "ItemDisp";
                        cb.ValueMember = "ItemValue";
                    }
                }
            }
        }

        #endregion

        #region フォームイベント
        private void buttonBack_Click(object sender, EventArgs e)
        {
            // Set before Close so FormClosed does not end the application.
            isUserOperation = true;

            // Asks the device to return to Running mode before going back to the shared main menu.
            tcpClient.Send_ModeStartRequest(AppCommon.Mode.Running);
            AppCommon.MainMenu.Show();
            this.Close();
        }
        private void buttonCopy_Click(object sender, EventArgs e)
        {
            this.copySettings.Clear();

            this.copySettings.ComIndex = this.cbPortableCommSys.SelectedIndex;
            this.copySettings.RFpowIndex = this.cbPortableRFPower.SelectedIndex;
            this.copySettings.ContactSyncIndex = this.cbPortableExtSync.SelectedIndex;

            foreach (DataGridViewRow r in dgvMtxPortable.Rows)
            {
                if (r.Index >= soundMatrixRowHeaderHeight)
                {
                    for (int i = 0; i < soundMatrixColumnNum; i++)
                    {
                        // Only editable cells are captured: rows 3–7 and columns 3–8, minus the 12
                        // fixed "x" cells. That gives 30 − 12 = 18 entries per copy.
                        if(!IsDisableSoundMatrixCell(r.Index,i) && i >= soundMatrixColumnHeaderWidth)
                        {
                            // A cell that was never given a value is copied as disconnected.
                            if (r.Cells[i].Value == null)
                            {
                                this.copySettings.SoundMatrix.Add(new SoundMatrixSetting(r.Index, i, soundMatrixMap["Disconnect"]));
                            }
                            else
                            {
                                // The cell text is compared with the literal symbols, and any
                                // other text is stored as the unconnectable symbol.
                                string cellVal = r.Cells[i].Value.ToString();
                                if (cellVal == "○")
                                {
                                    this.copySettings.SoundMatrix.Add(new SoundMatrixSetting(r.Index, i, soundMatrixMap["Connect"]));
                                }
                                else if (cellVal == "-")
                                {
                                    this.copySettings.SoundMatrix.Add(new SoundMatrixSetting(r.Index, i, soundMatrixMap["Disconnect"]));
                                }
                                else
                                {
                                    this.copySettings.SoundMatrix.Add(new SoundMatrixSetting(r.Index, i, soundMatrixMap["Unconnectable"]));
                                }
                            }
                        }
                    }
                }
            }

            for (int i = 0; i < (int)WTypeRow.RowNum; i++)
            {
                // An empty wire cell keeps the -1 set by Clear for that line.
                if (dgvPortableWT[(int)WTypeColumn.WTYPE, i].Value != null)
                {
                    // The unboxing cast expects an int, the type UpdateFormData, Import and Paste
                    // store in these cells.
                    this.copySettings.WireCopyVal[i] = (int)dgvPortableWT[(int)WTypeColumn.WTYPE, i].Value;
                }
            }

            buttonPaste.Enabled = true;
        }

        /// <summary>
        /// Replays the snapshot onto whichever bank is shown. It changes only the controls; nothing
        /// reaches the device until Load or Write.
        /// </summary>
        private void buttonPaste_Click(object sender, EventArgs e)
        {
            try
            {
                // Restores dropdown positions, matching how Copy captured them.
                this.cbPortableCommSys.SelectedIndex = this.copySettings.ComIndex;
                this.cbPortableRFPower.SelectedIndex = this.copySettings.RFpowIndex;
                this.cbPortableExtSync.SelectedIndex = this.copySettings.ContactSyncIndex;

                foreach (SoundMatrixSetting settings in this.copySettings.SoundMatrix)
                {
                    // Disabled cells were never copied. This check also keeps their "x" text cells
                    // untouched.
                    if (!IsDisableSoundMatrixCell(settings.row, settings.col))
                    {
                        dgvMtxPortable.Rows[settings.row].Cells[settings.col].Value = settings.value;
                    }
                }

                for (int i = 0; i < (int)WTypeRow.RowNum; i++)
                {
                    // A line that was empty at Copy time receives -1 here.
                    dgvPortableWT[(int)WTypeColumn.WTYPE, i].Value = this.copySettings.WireCopyVal[i];
                }
            }
            catch (Exception ex)
            {
                // Any failure is only logged as a warning. Controls set before the failure keep
                // their pasted values.
                CLog.AddLog(enLogLevel.LWARN, string.Format("設定情報の貼り付けに失敗しました（{0}）", ex.Message));
            }
        }

        /// <summary>
        /// Draws the label area as merged blocks. Every cell in rows 0–1 or columns 0–1 is drawn
        /// with no borders, then chosen cells get a single right or bottom line at group
        /// boundaries. Each block repaints with the borders set so far and marks the event handled
        /// so the default painting is skipped.
        /// </summary>
        private void dataGridViewSoundMatrix_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex <= 1 || e.ColumnIndex <= 1)
            {
                e.AdvancedBorderStyle.All = DataGridViewAdvancedCellBorderStyle.None; // 全ての罫線を一旦消す
                e.Paint(e.ClipBounds, e.PaintParts); // セルを再描画
                e.Handled = true; // 処理済みにする
            }

            if (e.RowIndex == 1)
            {
                // Right lines after columns 4, 6, 7 and 8 in row 1 separate the input groups:
                // columns 3–4, 5–6, 7 and 8.
                if (e.ColumnIndex == 4 || e.ColumnIndex == 6 || e.ColumnIndex == 7 || e.ColumnIndex == 8)
                {
                    e.AdvancedBorderStyle.Right = DataGridViewAdvancedCellBorderStyle.Single;
                    e.Paint(e.ClipBounds, e.PaintParts);
                    e.Handled = true;
                }
            }
            if (e.ColumnIndex == 1)
            {
                // Bottom lines under rows 4, 6 and 7 in column 1 close the output groups: rows
                // 3–4, 5–6 and 7.
                if (e.RowIndex == 4 || e.RowIndex == 6 || e.RowIndex == 7)
                {
                    e.AdvancedBorderStyle.Bottom = DataGridViewAdvancedCellBorderStyle.Single;
                    e.Paint(e.ClipBounds, e.PaintParts);
                    e.Handled = true;
                }
            }
            // A line under the top label row, across the input columns.
            if(e.RowIndex == 0 && e.ColumnIndex >= 3)
            {
                e.AdvancedBorderStyle.Bottom = DataGridViewAdvancedCellBorderStyle.Single;
                e.Paint(e.ClipBounds, e.PaintParts);
                e.Handled = true;
            }
            // Bottom edge of the top-left label block.
            if(e.RowIndex == 2 && e.ColumnIndex <= 2)
            {
                e.AdvancedBorderStyle.Bottom = DataGridViewAdvancedCellBorderStyle.Single;
                e.Paint(e.ClipBounds, e.PaintParts);
                e.Handled = true;
            }
            // Right edge of the output label column, from row 3 down.
            if(e.ColumnIndex == 0 && e.RowIndex >= 3)
            {
                e.AdvancedBorderStyle.Right = DataGridViewAdvancedCellBorderStyle.Single;
                e.Paint(e.ClipBounds, e.PaintParts);
                e.Handled = true;
            }
            // Right edge of the top-left label block.
            if(e.ColumnIndex == 2 && e.RowIndex <= 2)
            {
                e.AdvancedBorderStyle.Right = DataGridViewAdvancedCellBorderStyle.Single;
                e.Paint(e.ClipBounds, e.PaintParts);
                e.Handled = true;
            }
        }
        private void buttonBankTemp_Click(object sender, EventArgs e)
        {
            // Only sends the request. The bank switch and the refresh happen when
            // OnTcpRecvPortableMemoryReadResp receives the reply.
            tcpClient.Send_PortableMemoryReadRequest(AppCommon.MemoryBankPortable.Temp);

            this.ShowWaitDataDialog();
        }

        private void buttonBank1_Click(object sender, EventArgs e)
        {
            tcpClient.Send_PortableMemoryReadRequest(AppCommon.MemoryBankPortable.Bank1);

            this.ShowWaitDataDialog();
        }

        private void buttonBank2_Click(object sender, EventArgs e)
        {

            tcpClient.Send_PortableMemoryReadRequest(AppCommon.MemoryBankPortable.Bank2);

            this.ShowWaitDataDialog();

        }

        private void buttonBank3_Click(object sender, EventArgs e)
        {

            tcpClient.Send_PortableMemoryReadRequest(AppCommon.MemoryBankPortable.Bank3);

            this.ShowWaitDataDialog();
        }

        /// <summary>
        /// Called from a TCP reply, so it re-enters itself on the UI thread. If the form is
        /// disposed meanwhile, Invoke throws ObjectDisposedException, which is only written to the
        /// console.
        /// </summary>
        private void SwitchMemoryBank(AppCommon.MemoryBankPortable bank)
        {
            if (this.InvokeRequired == true)
            {
                try
                {
                    this.Invoke((MethodInvoker)delegate ()
                    {
                        SwitchMemoryBank(bank);
                    });
                }
                catch (ObjectDisposedException e)
                {
                    Console.WriteLine(e);
                }
            }
            else
            {
                // currentBank is the target of Write and of the re-read that follows Initialize.
                this.currentBank = bank;

                bool nowBankIsTemp = (bank == AppCommon.MemoryBankPortable.Temp) ? true : false;
                EnableBankTemp(nowBankIsTemp);

                // 現在バンクは押下不可、それ以外は押下可
                this.buttonBankTemp.Enabled = (bank != AppCommon.MemoryBankPortable.Temp) ? true : false;
                this.buttonBank1.Enabled = (bank != AppCommon.MemoryBankPortable.Bank1) ? true : false;
                this.buttonBank2.Enabled = (bank != AppCommon.MemoryBankPortable.Bank2) ? true : false;
                this.buttonBank3.Enabled = (bank != AppCommon.MemoryBankPortable.Bank3) ? true : false;

                // 現在バンクは押下不可時の色、それ以外は押下可時の色
                this.buttonBankTemp.BackColor = (bank == AppCommon.MemoryBankPortable.Temp) ? Color.Cyan : Color.White;
                // The current bank is shown in Cyan and disabled, so it cannot be requested again
                // while it is shown.
                this.buttonBank1.BackColor = (bank == AppCommon.MemoryBankPortable.Bank1) ? Color.Cyan : Color.White;
                this.buttonBank2.BackColor = (bank == AppCommon.MemoryBankPortable.Bank2) ? Color.Cyan : Color.White;
                this.buttonBank3.BackColor = (bank == AppCommon.MemoryBankPortable.Bank3) ? Color.Cyan : Color.White;


            }
        }
        private void EnableBankTemp(bool value)
        {
        }

        /// <summary> 
        /// 設定情報をポータブルデバイスに書き込む
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonLoad_Click(object sender, EventArgs e)
        {
            // Always sends to the Temp bank, whatever bank is shown; Write sends to currentBank
            // instead.
            MemoryInfoPortable settings = new MemoryInfoPortable();
            // SelectedValue is a boxed int (the ItemValue), so it is unboxed to int before being
            // narrowed to byte.
            settings.CommunicateSystem = (byte)(int)cbPortableCommSys.SelectedValue;
            settings.PowerRF = (byte)(int)cbPortableRFPower.SelectedValue;
            settings.ExternalSync = (byte)(int)cbPortableExtSync.SelectedValue;
            // The wire cell must already hold an int. An empty cell makes this unboxing cast
            // throw, and nothing is sent.
            settings.Line1 = (byte)(int)this.dgvPortableWT.Rows[(int)WTypeRow.Line1].Cells[(int)WTypeColumn.WTYPE].Value;
            settings.Line2 = (byte)(int)this.dgvPortableWT.Rows[(int)WTypeRow.Line2].Cells[(int)WTypeColumn.WTYPE].Value;

            for (int r = 0; r < dgvMtxPortable.Rows.Count; r++)
            {
                for (int c = 0; c < dgvMtxPortable.Columns.Count; c++)
                {
                    if (r >= soundMatrixRowHeaderHeight && c >= soundMatrixColumnHeaderWidth)
                    {
                        // Every data cell must hold a value, as UpdateFormData or Import leave
                        // them. The "x" cells hold their fixed text.
                        string cellVal = dgvMtxPortable.Rows[r].Cells[c].Value.ToString();
                        // Encodes the symbols: "○" gives 1, "-" gives 0, and anything else,
                        // including "x", gives 2. For example, row 5, column 7 ("x") stores 2 at
                        // SoundMatrix[4, 2].
                        byte readVal = (byte)(cellVal == this.soundMatrixMap["Connect"] ? 1 : (cellVal == this.soundMatrixMap["Disconnect"] ? 0 : 2));
                        // Cells (row 3, column 3) and (row 4, column 4) are always sent as 1 even
                        // though they display "x". The other diagonal cells follow readVal and are
                        // sent as 2.
                        if (c - 3 == r - 3 && c - 3 <= 1 && r - 3 <= 1)
                        {
                            // The input (column) index comes first and the output (row) index
                            // second, the same order UpdateFormData reads.
                            settings.SoundMatrix[c - 3, r - 3] = 1;
                        }
                        else
                        {
                            settings.SoundMatrix[c - 3, r - 3] = readVal; 
                        }
                               
                    }
                }
            }

            // Asks for confirmation only when RF power or external sync differ from the last Temp
            // reading; other changes are written without a prompt.
            if (tempMemoryInfo.PowerRF != settings.PowerRF ||
                tempMemoryInfo.ExternalSync != settings.ExternalSync)
            {    
                // Cancelling sends nothing. After a confirmed write, the client disconnects at
                // once.
                if (System.Windows.Forms.MessageBox.Show("書き込みを行うとポータブルコントローラがリセットします。よろしいですか？", "MK9 System Manager", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    tcpClient.Send_PortableMemoryWriteRequest(AppCommon.MemoryBankPortable.Temp, settings);


                    tcpClient.Disconnect();
                }
            }
            else
            {
                tcpClient.Send_PortableMemoryWriteRequest(AppCommon.MemoryBankPortable.Temp, settings);
            }
        }
        /// <summary>
        /// Builds the same settings as buttonLoad_Click, with the same encoding, but writes them to
        /// currentBank.
        /// </summary>
        private void buttonWrite_Click(object sender, EventArgs e)
        {
            MemoryInfoPortable settings = new MemoryInfoPortable();
            settings.CommunicateSystem = (byte)(int)cbPortableCommSys.SelectedValue;
            settings.PowerRF = (byte)(int)cbPortableRFPower.SelectedValue;
            settings.ExternalSync = (byte)(int)cbPortableExtSync.SelectedValue;
            settings.Line1 = (byte)(int)dgvPortableWT.Rows[(int)WTypeRow.Line1].Cells[(int)WTypeColumn.WTYPE].Value;
            settings.Line2 = (byte)(int)dgvPortableWT.Rows[(int)WTypeRow.Line2].Cells[(int)WTypeColumn.WTYPE].Value;

            for (int r = 0; r < dgvMtxPortable.Rows.Count; r++)
            {
                for (int c = 0; c < dgvMtxPortable.Columns.Count; c++)
                {
                    if (r >= soundMatrixRowHeaderHeight && c >= soundMatrixColumnHeaderWidth)
                    {
                        string cellVal = dgvMtxPortable.Rows[r].Cells[c].Value.ToString();
                        byte readVal = (byte)(cellVal == this.soundMatrixMap["Connect"] ? 1 : (cellVal == this.soundMatrixMap["Disconnect"] ? 0 : 2));
                        if (c - 3 == r - 3 && c - 3 <= 1 && r - 3 <= 1)
                        {
                            settings.SoundMatrix[c - 3, r - 3] = 1;
                        }
                        else
                        {
                            settings.SoundMatrix[c - 3, r - 3] = readVal;
                        }
                    }
                }
            }

            // Only Temp bank writes can bring up the reset prompt. Here memoryInfo is the
            // baseline; while Temp is shown it is the same reading stored in tempMemoryInfo.
            if (currentBank == AppCommon.MemoryBankPortable.Temp)
            {
                if (this.memoryInfo.PowerRF != settings.PowerRF ||
                    this.memoryInfo.ExternalSync != settings.ExternalSync)
                {
                    if (System.Windows.Forms.MessageBox.Show("書き込みを行うとポータブルコントローラがリセットします。よろしいですか？", "MK9 System Manager", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                    {
                        tcpClient.Send_PortableMemoryWriteRequest(currentBank, settings);
                        tcpClient.Disconnect();
                    }

                }
                else
                {
                    tcpClient.Send_PortableMemoryWriteRequest(currentBank, settings);
                }

            }
            else
            {
                // Bank1–Bank3 are written without confirmation.
                tcpClient.Send_PortableMemoryWriteRequest(currentBank, settings);
            }
        }
        /// <summary>
        /// Reads a file in Export's format and checks each scalar before applying anything, then
        /// fills the matrix and the controls. Any failure shows error_str and goes through hangup.
        /// </summary>
        private void buttonImport_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();

            ofd.FileName = "TestPortableSet.xml";
            ofd.InitialDirectory = @"C:\";
            ofd.Filter = Resources.XMLFilter;
            ofd.Title = Resources.OpenDestination;      // ダイアログボックスの上部に表示される文字列
            ofd.RestoreDirectory = true;   // ダイアログボックスを閉じる前に現在のディレクトリを復元します。

            if (ofd.ShowDialog() != DialogResult.OK)
            { 
                return;
            }

            try
            {
                // The default message, for failures that set no message of their own: a missing
                // element, a number that cannot be parsed or a short matrix string.
                this.error_str = Resources.FailedRead;
                // The wire grid is rebuilt and both lines set to 0 ("2W(TERM OFF)") before
                // parsing, so they stay 0 if the file is rejected.
                dgvPortableWT_Init();
                ((DataGridViewComboBoxCell)dgvPortableWT.Rows[(int)WTypeRow.Line1].Cells[(int)WTypeColumn.WTYPE]).Value = 0;
                ((DataGridViewComboBoxCell)dgvPortableWT.Rows[(int)WTypeRow.Line2].Cells[(int)WTypeColumn.WTYPE]).Value = 0;

                XmlReaderSettings readerSettings = new XmlReaderSettings();
                // DTDs are refused and no resolver is set, so the parser fetches no external
                // entities.
                readerSettings.DtdProcessing = DtdProcessing.Prohibit;
                readerSettings.XmlResolver = null;
                XElement content;
                using (XmlReader reader = XmlReader.Create(ofd.FileName, readerSettings))
                {
                    // Element returns null when the root is not SaveXML, and the next access then
                    // throws into the generic catch, which shows FailedRead.
                    content = XDocument.Load(reader).Element("SaveXML");
                }

                string SaveComIndex = content.Element("ComIndex").Value;
                string SaveRFpowIndex = content.Element("RFpowIndex").Value;
                string SaveExtSync = content.Element("ExternalSync").Value;
                string SaveLine1 = content.Element("Line1").Value;
                string SaveLine2 = content.Element("Line2").Value;
                Console.WriteLine(SaveComIndex);
                // A literal string comparison, so text such as " 1" or "01" is rejected even
                // though int.Parse would accept it.
                if (SaveComIndex != "0" && SaveComIndex != "1")
                {
                    this.error_str = Resources.OverRangeComSystem;
                    throw new System.Exception();
                }
                int comIndex = int.Parse(SaveComIndex);
                // RF power is checked after parsing: "2" passes and "3" sets OverRangeRFPower. A
                // non-numeric value throws FormatException, which is reported with FailedRead.
                if (int.Parse(SaveRFpowIndex) < 0 || 2 < int.Parse(SaveRFpowIndex))
                {
                    this.error_str = Resources.OverRangeRFPower;
                    throw new System.Exception();
                }
                int rfIndex = int.Parse(SaveRFpowIndex);
                if (SaveExtSync != "0" && SaveExtSync != "1")
                {
                    this.error_str = "外部同期データエラー";
                    throw new System.Exception();
                }
                int extSync = int.Parse(SaveExtSync);
                if (SaveLine1 != "0" && SaveLine1 != "1" && SaveLine1 != "2")
                {
                    this.error_str = "LINE1情報データエラー";
                    throw new System.Exception();
                }
                int line1 = int.Parse(SaveLine1);
                if (SaveLine2 != "0" && SaveLine2 != "1" && SaveLine2 != "2")
                {
                    this.error_str = "LINE2情報データエラー";
                    throw new System.Exception();
                }
                int line2 = int.Parse(SaveLine2);
                // k walks the matrix string one character per data cell: rows 3–7, columns 3–8, in
                // row order, including "x" cells, 30 characters in all.
                int k = 0;
                string soundMtxVal = content.Element("SoundMatrixVal").Value;
                foreach (DataGridViewRow r in dgvMtxPortable.Rows)
                {
                    if (r.Index >= soundMatrixRowHeaderHeight)
                    {
                        for (int i = 0; i < soundMatrixColumnNum; i++)
                        {
                            if (i >= soundMatrixColumnHeaderWidth)
                            {
                                // Fewer than 30 characters makes ElementAt throw, and cells
                                // already filled keep their imported symbols. Characters after the
                                // 30th are ignored.
                                r.Cells[i].Value = soundMtxVal.ElementAt(k++).ToString();
                            }
                        }
                    }
                }

                // Dropdown and wire values are applied only after every check and the matrix pass
                // have succeeded.
                this.cbPortableCommSys.SelectedIndex = comIndex;
                this.cbPortableRFPower.SelectedIndex = rfIndex;
                this.cbPortableExtSync.SelectedIndex = extSync;
                ((DataGridViewComboBoxCell)this.dgvPortableWT.Rows[(int)WTypeRow.Line1].Cells[(int)WTypeColumn.WTYPE]).Value = line1;
                ((DataGridViewComboBoxCell)this.dgvPortableWT.Rows[(int)WTypeRow.Line2].Cells[(int)WTypeColumn.WTYPE]).Value = line2;
                return;

            }
            catch (System.TimeoutException te)
            {
                Console.WriteLine(te);
                // A timeout shows its own message. hangup then leaves for the main menu on OK.
                DialogResult result = System.Windows.Forms.MessageBox.Show(Resources.TimeOut, "MK9 System Manager", MessageBoxButtons.OK, MessageBoxIcon.Error);
                hangup(result);
            }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex);
                // Shows the message set by the step that failed, or FailedRead.
                DialogResult result = System.Windows.Forms.MessageBox.Show(this.error_str, "MK9 System Manager", MessageBoxButtons.OK, MessageBoxIcon.Error);
                hangup(result);
            }
            finally
            {
                // Cleared so a later failure cannot show a stale message.
                this.error_str = "";
            }

        }

        /// <summary>
        /// Writes the controls to a SaveXML file that buttonImport_Click can read back.
        /// </summary>
        private void buttonExport_Click(object sender, EventArgs e)
        {            
            SaveFileDialog sfd = new SaveFileDialog();
            bool Copyflag = false;

            sfd.FileName = "TestPortableSet.xml";
            sfd.InitialDirectory = @"C:\";
            sfd.Filter = @"XMLファイル(*.xml)|*.xml";
            sfd.Title = Resources.SaveDestination;      // ダイアログボックスの上部に表示される文字列
            sfd.RestoreDirectory = true;   // ダイアログボックスを閉じる前に現在のディレクトリを復元します。
            
            if (sfd.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            StreamWriter sw = null;

            try
            {
                string fileName = sfd.FileName;
                var content = new SaveXML();
                // Indices rather than device values. The dropdown order fixes their meaning, and
                // Import restores them with SelectedIndex.
                content.ComIndex = cbPortableCommSys.SelectedIndex.ToString();
                content.RFpowIndex = cbPortableRFPower.SelectedIndex.ToString();
                content.ExternalSync = cbPortableExtSync.SelectedIndex.ToString();
                // An empty wire cell makes Value.ToString throw, and the save is reported as
                // failed.
                content.Line1 = ((DataGridViewComboBoxCell)this.dgvPortableWT.Rows[(int)WTypeRow.Line1].Cells[(int)WTypeColumn.WTYPE]).Value.ToString();
                content.Line2 = ((DataGridViewComboBoxCell)this.dgvPortableWT.Rows[(int)WTypeRow.Line2].Cells[(int)WTypeColumn.WTYPE]).Value.ToString();
                content.SoundMatrixVal = "";
                foreach (DataGridViewRow r in dgvMtxPortable.Rows)
                {
                    if (r.Index >= soundMatrixRowHeaderHeight)
                    {
                        for (int i = 0; i < soundMatrixColumnNum; i++)
                        {
                            if (i >= soundMatrixColumnHeaderWidth)
                            {
                                // Each of the 30 data cells adds its symbol, "x" cells included,
                                // so every character keeps its position for Import.
                                content.SoundMatrixVal += r.Cells[i].Value.ToString();
                            }
                        }
                    }
                }

                XmlSerializer se = new XmlSerializer(typeof(SaveXML));
                // UTF-8 without a byte-order mark. An existing file is overwritten, not appended
                // to.
                sw = new StreamWriter(fileName, false, new UTF8Encoding(false));
                se.Serialize(sw, content);

                if (Copyflag)
                {
                    System.Windows.Forms.MessageBox.Show(Resources.NotCopied, "MK9 System Manager", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                System.Windows.Forms.MessageBox.Show(Resources.FileSaved, "MK9 System Manager", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (System.TimeoutException te)
            {
                Console.WriteLine(te);
                DialogResult result = System.Windows.Forms.MessageBox.Show(Resources.TimeOut, "MK9 System Manager", MessageBoxButtons.OK, MessageBoxIcon.Error);
                hangup(result);
            }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex);
                // Any write or read failure shows SaveFileFailed, then hangup leaves for the main
                // menu on OK.
                DialogResult result = System.Windows.Forms.MessageBox.Show(Resources.SaveFileFailed, "MK9 System Manager", MessageBoxButtons.OK, MessageBoxIcon.Error);
                hangup(result);
            }
            finally
            {
                // Closed in finally so the file is released even after a failure.
                if (sw != null)
                {
                    sw.Close();
                }
            }


        }
        /// <summary>
        /// The baseline 1 equals the item values of MID and DISABLE, the form's default choices. If
        /// the last Temp reading differs, initialisation is confirmed first and the connection is
        /// dropped right after.
        /// </summary>
        private void buttonInitialize_Click(object sender, EventArgs e)
        {
            if (tempMemoryInfo.PowerRF != 1 ||
                tempMemoryInfo.ExternalSync != 1)
            {
                if (System.Windows.Forms.MessageBox.Show("初期化を行うとポータブルコントローラがリセットします。よろしいですか？", "MK9 System Manager", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    tcpClient.Send_PortableMemoryInitRequest();
                    tcpClient.Disconnect();

                }
            }
            else
            {
                tcpClient.Send_PortableMemoryInitRequest();
            }
            // Sent in every case, even after Cancel or a disconnect, to reload the current bank.
            tcpClient.Send_PortableMemoryReadRequest(this.currentBank);
        }

        /// <summary>
        /// Runs on a TCP event, so it re-enters on the UI thread. It closes any wait dialog, since
        /// no reply can arrive after a disconnect, then tells which controller was lost and returns
        /// to the shared main menu.
        /// </summary>
        public override void OnTcpDisconnected(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate ()
                {
                    this.OnTcpDisconnected(sender, e);
                }));
                return;
            }
            // 応答待ちのダイアログは閉じる(切断後は応答が来ないため)
            CloseWaitDataDialog();

            // connected_machine_kind only selects the message. Any other kind shows none but still
            // returns to the menu.
            if (tcpClient.connected_machine_kind == AppCommon.DeviceType.MainController)
            {
                MessageBox.Show("メインコントローラとの接続が切断されました。\nメインメニュー画面に戻ります。", "メインコントローラ切断", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else if (tcpClient.connected_machine_kind == AppCommon.DeviceType.PoratbleController)
            {
                MessageBox.Show("ポータブルコントローラとの接続が切断されました。\nメインメニュー画面に戻ります。", "ポータブルコントローラ切断", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            // Set before Close so FormClosed does not end the application.
            this.isUserOperation = true;

            AppCommon.MainMenu.Show();
            this.Close();
        }
        /// <summary>
        /// Sending F4 opens the wire dropdown as soon as a Wire cell is entered, so one click is
        /// enough to pick a value.
        /// </summary>
        private void dataGridViewWType_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dataGrid = (DataGridView)sender;
            if (dataGrid.Columns[e.ColumnIndex].Name == "Wire")
            {
                if (dataGrid.Columns[e.ColumnIndex] is DataGridViewComboBoxColumn)
                {
                    SendKeys.Send("{F4}");
                }
            }
        }

        #endregion

        #region メニューイベント
        /// <summary>
        /// Switches the device to Adjust mode and opens the portable adjustment screen, passing it
        /// the same main menu this form received.
        /// </summary>
        public override void ToolStripMenuItemAdjustment_Click(object sender, EventArgs e)
        {
            this.isUserOperation = true;
            tcpClient.Send_ModeStartRequest(AppCommon.Mode.Adjust);
            FormAdjustmentPortable form = new FormAdjustmentPortable(mainMenu);
            form.Show();
            this.Close();
        }

        public override void ToolStripMenuItemSettingIPAddress_Click(object sender, EventArgs e)
        {
            // Set before Close so FormClosed does not end the application.
            this.isUserOperation = true;
            FormIPAddressSetting form = new FormIPAddressSetting();
            form.Show();
            // Records this page so the IP address screen knows where to return.
            AppCommon.PreviousPage = AppCommon.Page.PortableSetting;
            this.Close();
        }
        #endregion

        private void FormPortableSetting_SizeChanged(object sender, EventArgs e)
        {
            // The title panel follows the form width, and its height stays fixed at 25.
            panelPageTitle.Size = new Size(this.ClientSize.Width, 25);
        }

        private void comboBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // キー操作の入力を無視する
            e.Handled = true;
        }

        /// <summary>
        /// Clicking inside the top-left label block (rows 0–2 and columns 0–2) clears the current
        /// cell so no selection shows there. Other label cells remain selectable.
        /// </summary>
        private void dataGridViewSoundMatrix_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < soundMatrixRowHeaderHeight && e.ColumnIndex < soundMatrixColumnHeaderWidth)
            {
                dgvMtxPortable.CurrentCell = null;
            }
        }

        /// <summary>
        /// Any data error in the matrix grid, such as a value missing from a combo's items, is
        /// cancelled here and not reported.
        /// </summary>
        private void dataGridViewSoundMatrix_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            e.Cancel = true;
        }
        /// <summary>
        /// The grid reuses one editing control for later cells, so the handler is detached when
        /// editing ends. Otherwise every edit would add another subscription.
        /// </summary>
        private void dataGridViewSoundMatrix_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (this.dataGridViewComboBox != null)
            {
                this.dataGridViewComboBox.SelectedIndexChanged -= new EventHandler(this.dataGridViewComboBox_SelectedIndexChanged);
                this.dataGridViewComboBox = null;
            }
        }
        /// <summary>
        /// Tests the column type, not the cell, so F4 is also sent in label rows where combo
        /// columns hold text cells.
        /// </summary>
        private void dataGridViewSoundMatrix_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dataGrid = (DataGridView)sender;

            if (dataGrid.Columns[e.ColumnIndex] is DataGridViewComboBoxColumn)
            {
                SendKeys.Send("{F4}");
            }
        }
        /// <summary>
        /// Subscribes to the combo's selection changes for each edit, so a choice updates its
        /// mirrored cell while the dropdown is still open.
        /// </summary>
        private void dataGridViewSoundMatrix_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control is DataGridViewComboBoxEditingControl)
            {
                DataGridView dataGrid = (DataGridView)sender;
                int curRow = this.dgvMtxPortable.CurrentCell.RowIndex;
                int curCol = this.dgvMtxPortable.CurrentCell.ColumnIndex;

                this.dataGridViewComboBox = (DataGridViewComboBoxEditingControl)e.Control;
                this.dataGridViewComboBox.SelectedIndexChanged += new EventHandler(this.dataGridViewComboBox_SelectedIndexChanged);

            }
        }
        /// <summary>
        /// Any item other than "○" counts as disconnect. Exceptions, such as a null SelectedItem,
        /// are swallowed.
        /// </summary>
        private void dataGridViewComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                int row = this.dgvMtxPortable.CurrentCell.RowIndex;
                int col = this.dgvMtxPortable.CurrentCell.ColumnIndex;
                bool isConnect = (((DataGridViewComboBoxEditingControl)sender).SelectedItem.ToString() == this.soundMatrixMap["Connect"] ? true : false);

                matrixChangedSetting(row, col, isConnect);
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// Column 3 gives 0, up to column 8, which gives 5, cast to SoundSourcePortable.
        /// </summary>
        private AppCommon.SoundSourcePortable GetSoundInSource(int index)
        {
            return (AppCommon.SoundSourcePortable)(index - soundMatrixColumnHeaderWidth);
        }

        /// <summary>
        /// Called with a row index: rows 3–6 give 0–3, and row 7 (7 − 3 = 4) gives HS.
        /// </summary>
        private AppCommon.SoundSourcePortable GetSoundOutSource(int index)
        {
            if (index - soundMatrixColumnHeaderWidth <= 3)
            {
                return (AppCommon.SoundSourcePortable)(index - soundMatrixColumnHeaderWidth);
            }
            else
            {
                return AppCommon.SoundSourcePortable.HS;
            }
        }

        /// <summary>
        /// Mirrors an edit by writing the same symbol into the transposed cell. For example,
        /// choosing "○" at row 4, column 6 also sets row 6, column 4 to "○".
        /// </summary>
        private void matrixChangedSetting(int row, int column, bool isConnect)
        {
            try
            {
                if (row > this.dgvMtxPortable.Rows.Count)
                {
                    return;
                }
                if (column > this.dgvMtxPortable.Rows[row].Cells.Count)
                {
                    return;
                }

                // The same symbol text that the combo items use.
                string val = !isConnect ? this.soundMatrixMap["Disconnect"] : this.soundMatrixMap["Connect"];
                byte inSource = (byte)this.GetSoundInSource(column);
                byte outSource = (byte)this.GetSoundOutSource(row);

                // No mirroring takes place when the column maps to PGM. All three branches below
                // write the same transposed cell.
                if (inSource != (byte)AppCommon.SoundSourcePortable.PGM)
                {
                    if (inSource == (byte)AppCommon.SoundSourcePortable.HS)
                    {
                        ((DataGridViewComboBoxCell)this.dgvMtxPortable.Rows[column].Cells[row]).Value = val;
                    }
                    else if (outSource == (byte)AppCommon.SoundSourcePortable.HS)
                    {
                        ((DataGridViewComboBoxCell)this.dgvMtxPortable.Rows[column].Cells[row]).Value = val;
                    }
                    else
                    {
                        ((DataGridViewComboBoxCell)this.dgvMtxPortable.Rows[column].Cells[row]).Value = val;
                    }
                }
            }
            catch (ArgumentOutOfRangeException aoore)
            {
                // An index outside the grid is only written to the console, and the edited cell
                // itself keeps its new choice.
                Console.WriteLine(aoore);
            }
            catch (NullReferenceException nre)
            {
                Console.WriteLine(nre);
            }
        }
        /// <summary>
        /// Re-enters on the UI thread when called elsewhere. ShowDialog is modal, so the caller
        /// waits here until the dialog closes, while Invoke calls from TCP replies still run in its
        /// message loop and close it. IsShow keeps the dialog from opening twice.
        /// </summary>
        private void ShowWaitDataDialog()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate ()
                {
                    this.ShowWaitDataDialog();
                }));
                return;
            }

            if (!this.popUpWaitDataDialog.IsShow)
            {
                this.popUpWaitDataDialog.ShowDialog();
            }            
        }
        /// <summary>
        /// The counterpart of ShowWaitDataDialog. If the form is disposed before the Invoke,
        /// ObjectDisposedException is only written to the console.
        /// </summary>
        private void CloseWaitDataDialog()
        {
            if (this.InvokeRequired == true)
            {
                try
                {
                    this.Invoke((MethodInvoker)delegate ()
                    {
                        CloseWaitDataDialog();
                    });
                }
                catch (ObjectDisposedException e)
                {
                    Console.WriteLine(e);
                }
            }
            else
            {
                if (this.popUpWaitDataDialog.IsShow)
                {
                    this.popUpWaitDataDialog.CloseSafty();
                }
            }
        }
        /// <summary>
        /// The fixed unconnectable cells, as (row, column). Inside rows and columns 3–7 the list is
        /// symmetric, matching the transposed writes of matrixChangedSetting; for example (5,7) and
        /// (7,5) are both listed. Column 8 is disabled for rows 5–7.
        /// </summary>
        private bool IsDisableSoundMatrixCell(int row, int column)
        {
            if((column == 3 && row == 3) ||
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

        /// <summary>
        /// Copies machineInfo and memoryInfo into every control, so both must be set before it
        /// runs, as the two TCP reply handlers ensure.
        /// </summary>
        private void UpdateFormData()
        {
            // UIスレッドから呼ばれていなかったらUIスレッドから再帰呼び出し
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate ()
                {
                    this.UpdateFormData();
                }));
                return;
            }

            // バージョン
            string VERSION = "";
            // Each nibble is printed as a decimal number, and the first byte's high nibble is left
            // out when it is zero. For example {0x01, 0x23} gives "CV.123" and {0x12, 0x34} gives
            // "CV.1234".
            VERSION += "CV.";
            if ((machineInfo.Version[0] >> 4 & 0x0F) > 0)
            {
                VERSION += (machineInfo.Version[0] >> 4 & 0x0F).ToString();
            }
            VERSION += (machineInfo.Version[0] & 0x0F).ToString();
            VERSION += (machineInfo.Version[1] >> 4 & 0x0F).ToString();
            VERSION += (machineInfo.Version[1] & 0x0F).ToString();

            labelVersion.Text = VERSION;

            // IPアドレス
            this.lbIpAddrPortable.Text = machineInfo.IpAddress.ToString();

            // Subnet Mask
            this.labelSubnetMask.Text = machineInfo.SubNetMask.ToString();


            // 通信系選択初期値
            cbPortableCommSys.SelectedValue = (int)memoryInfo.CommunicateSystem;

            // RF出力初期値
            cbPortableRFPower.SelectedValue = (int)memoryInfo.PowerRF;

            // SoundMatrix初期値
            DataGridView dgv = this.dgvMtxPortable;
            // Columns outer, rows inner. Disabled cells are skipped, so they keep the "x" set by
            // InitializeSoundMatrix.
            for (int i = this.soundMatrixColumnHeaderWidth; i < dgv.Columns.Count; i++)
            {
                for (int j = this.soundMatrixRowHeaderHeight; j < dgv.Rows.Count; j++)
                {
                    if (!IsDisableSoundMatrixCell(j, i))
                    {
                        // Decodes 0 to "-", 1 to "○" and any other value to "x", the reverse of
                        // Load/Write, with the same [column − 3, row − 3] order.
                        string val = memoryInfo.SoundMatrix[i - this.soundMatrixColumnHeaderWidth, j - this.soundMatrixRowHeaderHeight] == 0 ? this.soundMatrixMap["Disconnect"] :
                                    (memoryInfo.SoundMatrix[i - this.soundMatrixColumnHeaderWidth, j - this.soundMatrixRowHeaderHeight] == 1 ? this.soundMatrixMap["Connect"] : this.soundMatrixMap["Unconnectable"]);

                        ((DataGridViewComboBoxCell)dgv.Rows[j].Cells[i]).Value = val;
                    }
                }
            }

            // WI組選択初期値
            ((DataGridViewComboBoxCell)dgvPortableWT.Rows[(int)WTypeRow.Line1].Cells[(int)WTypeColumn.WTYPE]).Value = (int)memoryInfo.Line1;
            ((DataGridViewComboBoxCell)dgvPortableWT.Rows[(int)WTypeRow.Line2].Cells[(int)WTypeColumn.WTYPE]).Value = (int)memoryInfo.Line2;

            // 外部クロック
            cbPortableExtSync.SelectedValue = (int)memoryInfo.ExternalSync;
        }

        #region TCPイベント通知処理

        /// <summary>
        /// The second step of loading. It requests Temp first, so the first bank shown is Temp and
        /// tempMemoryInfo gets its baseline.
        /// </summary>
        public override void OnTcpRecvMCInfoResp(object sender, RecvMachineInfoEventArgs e)
        {
            machineInfo = e.MachineInfo;
            tcpClient.Send_PortableMemoryReadRequest(AppCommon.MemoryBankPortable.Temp);
        }

        /// <summary>
        /// Handles every bank reply alike, whether it comes from startup, a bank button or
        /// Initialize.
        /// </summary>
        public override void OnTcpRecvPortableMemoryReadResp(object sender, RecvPortableMemoryInfoEventArgs e)
        {
            this.CloseWaitDataDialog();

            // 対象のバンクを切り替える
            this.SwitchMemoryBank(e.Bank);
            memoryInfo = e.MemoryInfo;
            if (e.Bank == AppCommon.MemoryBankPortable.Temp)
            {
                // Only Temp replies update the reset baseline used by Load and Initialize.
                this.tempMemoryInfo = memoryInfo;
            }
            UpdateFormData();
        }
        #endregion
    }
}
