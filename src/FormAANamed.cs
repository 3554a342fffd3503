/*
 * Shows the active antenna list in a grid and lets the user rename entries in the Name column.
 * Each row keeps the name last known on the device in a hidden OriginName cell, and comparing the
 * two drives bold styling and the Write button. Write queues each changed row in updateList, keyed
 * by MAC, and sends one request per entry. Each response removes its entry and syncs OriginName.
 * isSuccess collects failures until the list empties, and then one summary message is shown.
 * isUserOperation tells FormClosed whether closing should end the whole application.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MK9_System_Manager
{
    public partial class FormAANamed : FormBase
    {
        /// <summary>
        /// The values are grid column indexes in the order the columns are added to the grid: No,
        /// MacAddress, Name, OriginName.
        /// </summary>
        private enum Column : int
        {
            No = 0,
            MacAddress = 1,
            Name = 2,
            OriginName = 3
        }
        /// <summary>
        /// Set to true before any close started from code, so FormClosed does not treat that close
        /// as the user quitting.
        /// </summary>
        public bool isUserOperation;
        private FormMainMenu mainMenu;
        /// <summary>
        /// Maps a MAC string to the requested new name for each write that has been sent but not
        /// yet answered, and empties as responses arrive.
        /// </summary>
        private Dictionary<string, string> updateList = new Dictionary<string, string>();

        /// <summary>GUI上に表示しているAAの情報です。</summary>
        private List<TcpClient.AAInfo> AAList;

        /// <summary>
        /// Reset to true on each Write and cleared by any failed response. It is read only once
        /// updateList is empty.
        /// </summary>
        private bool isSuccess;

        public FormAANamed(List<TcpClient.AAInfo> list, FormMainMenu _mainMenu)
        {
            mainMenu = _mainMenu;
            this.InitializeComponent();
            this.AAList = list;

            // TCP handlers are attached when the form is about to show and removed again in
            // FormClosed.
            this.FormShowing += Form_Showing;

            this.labelPageTitle.Text = Properties.Resources.AANamed;

            this.ToolStripMenuItemAdjustment.Enabled = false;
            this.ToolStripMenuItemSettingIPAddress.Enabled = false;
        }

        private void Form_Showing(object sender, FormShowingEventArgs e)
        {
            this.AddTcpEventHandler();
        }

        private void FormAANamed_Shown(object sender, EventArgs e)
        {
            var desktopHeight = Screen.GetWorkingArea(this).Height;
            var desktopWidth = Screen.GetWorkingArea(this).Width;
            // The form is maximized when it is taller or wider than the desktop.
            if (desktopHeight < this.Height || desktopWidth < this.Width)
            {
                this.WindowState = FormWindowState.Maximized;
            }

            this.dataGridViewAANamed.CurrentCell = null;
        }

        private void FormAANamed_Load(object sender, EventArgs e)
        {
            //操作ボタンは一旦無効にしておく
            this.buttonWrite.Enabled = false;

            //データグリッドビューの初期化
            this.dataGridViewAANamed.Rows.Clear();

            //フォントサイズ設定
            dataGridViewAANamed.Font = new Font(dataGridViewAANamed.Font.Name, 14);

            //セルの文字色
            dataGridViewAANamed.DefaultCellStyle.ForeColor = Color.Black;

            //文字の配置
            this.dataGridViewAANamed.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewAANamed.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            //行の高さ調整
            this.dataGridViewAANamed.RowTemplate.Height = 32;

            //nullの場合に-1が挿入されてしまう(障害情報により)応急処理
            this.dataGridViewAANamed.Columns[(int)Column.MacAddress].DefaultCellStyle.NullValue = null;

            //AA情報
            for (int aa = 0; aa < this.AAList.Count; aa++)
            {
                // OriginName starts equal to Name, so every row begins unchanged and Write stays
                // disabled.
                this.dataGridViewAANamed.Rows.Add();
                this.dataGridViewAANamed.Rows[aa].Cells[(int)Column.MacAddress].Value = this.AAList[aa].MacAddress;
                this.dataGridViewAANamed.Rows[aa].Cells[(int)Column.Name].Value = this.AAList[aa].Name;
                this.dataGridViewAANamed.Rows[aa].Cells[(int)Column.OriginName].Value = this.AAList[aa].Name;
            }

            // 行数で表示サイズを切り替える。
            if (this.AAList.Count <= 16)
            {
                this.dataGridViewAANamed.Width = 883 + 20;
                this.dataGridViewAANamed.Height = 29 + (32 * this.AAList.Count);
            }
            else
            {
                this.dataGridViewAANamed.Width = 883 + 20 + 17;
                this.dataGridViewAANamed.Height = 541;
            }

            //AA MACアドレスで「昇順」ソート
            this.dataGridViewAANamed.Sort(this.dataGridViewAANamed.Columns[(int)Column.MacAddress], ListSortDirection.Ascending);

            //1列飛ばしで色づけ
            for (int aa = 0; aa < this.AAList.Count; aa++)
            {
                // The No column holds the 1-based position after sorting. Even indexes, which are
                // displayed rows 1, 3, 5 and so on, are shaded.
                this.dataGridViewAANamed.Rows[aa].Cells[(int)Column.No].Value = aa + 1;
                if ((aa % 2) == 0)
                {
                    this.dataGridViewAANamed.Rows[aa].DefaultCellStyle.BackColor = Color.LightGray;
                }
            }
        }

        /// <summary>
        /// Rebuilds the pending list from every row whose Name differs from OriginName.
        /// Dictionary.Add throws if two such rows share a MAC string.
        /// </summary>
        private void buttonWrite_Click(object sender, EventArgs e)
        {
            // 名前更新リスト
            updateList.Clear();

            //更新した名称のみ書き込み
            foreach (DataGridViewRow row in this.dataGridViewAANamed.Rows)
            {
                if (row.Cells[(int)Column.Name].Value.ToString() != row.Cells[(int)Column.OriginName].Value.ToString())
                {
                    //Key:MACアドレス,Value:新規に登録する名称
                    var MacAddress = row.Cells[(int)Column.MacAddress].Value.ToString();
                    var newName = row.Cells[(int)Column.Name].Value.ToString();
                    updateList.Add(MacAddress, newName);
                }
            }

            // Tcp送信エラーチェック
            isSuccess = true;

            // 名前の登録要求送信
            foreach (var item in updateList)
            {
                // Sends one request per changed row and converts the stored key with
                // Common.Utility.GetMacAddress. Results arrive asynchronously in
                // OnTcpRecvWriteAANameResp.
                tcpClient.Send_WriteAANameRequest(item.Value, Common.Utility.GetMacAddress(item.Key));
            }
        }

        /// <summary>
        /// Re-enters itself on the UI thread, warns the user according to the connected device
        /// type, and then returns to the main menu. Other device types get no message.
        /// </summary>
        public override void OnTcpDisconnected(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                Invoke((MethodInvoker)(() => this.OnTcpDisconnected(sender, e)));
                return;
            }

            if (tcpClient.connected_machine_kind == Common.AppCommon.DeviceType.MainController)
            {
                MessageBox.Show("メインコントローラとの接続が切断されました。\nメインメニュー画面に戻ります。", "メインコントローラ切断", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else if (tcpClient.connected_machine_kind == Common.AppCommon.DeviceType.PoratbleController)
            {
                MessageBox.Show("ポータブルコントローラとの接続が切断されました。\nメインメニュー画面に戻ります。", "ポータブルコントローラ切断", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            // The flag must be set before Close, because a Close called from code also reports
            // CloseReason.UserClosing.
            this.isUserOperation = true;
            Common.AppCommon.MainMenu.Show();
            this.Close();
        }

        /// <summary>
        /// AA名称登録処理応答受信処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void OnTcpRecvWriteAANameResp(object sender, TcpClient.RecvAAAckEventArgs e)
        {
            // The response may arrive on a non-UI thread, so the call is marshalled before the
            // grid or the shared fields are touched.
            if (InvokeRequired)
            {
                Invoke((MethodInvoker)(() => this.OnTcpRecvWriteAANameResp(sender, e)));
                return;
            }

            // A failure only clears isSuccess. The entry below is still removed and OriginName is
            // still updated.
            if (e.Success == false)
            {
                isSuccess = false;
            }

            // RecvAAAckEventArgsのインスタンス化時にはアンビグラム文字列に変えてしまっているので、
            // ここの再度MACアドレス文字列に変更する
            var macAddress = Common.Utility.GetMacAddress(e.MacAddress);
            // Only MACs still pending update the grid, so a repeated response for the same MAC
            // changes no row.
            if (updateList.ContainsKey(macAddress))
            {
                updateList.Remove(macAddress);
                // 更新リストにあるMACアドレスに合致するデータグリッドビューの行について
                foreach (DataGridViewRow row in this.dataGridViewAANamed.Rows)
                {
                    if (row.Cells[(int)Column.MacAddress].Value.ToString() == macAddress)
                    {
                        // 元の名称のセルの値を更新する
                        row.Cells[(int)Column.OriginName].Value = row.Cells[(int)Column.Name].Value.ToString();
                        // フォント設定も元に戻す
                        this.ValidateChangedName(row.Index);
                        // Only the first row whose MAC matches is updated.
                        break;
                    }
                }
            }
            // The summary appears when the last pending entry is answered. For example, with three
            // writes it appears after the third response.
            if (updateList.Count <= 0)
            {
                if (isSuccess)
                {
                    // 結果表示
                    MessageBox.Show("名称設定が完了しました。", "アクティブアンテナ名称設定", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    // 結果表示
                    MessageBox.Show("名称設定に失敗した項目があります。", "アクティブアンテナ名称設定", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        //戻るボタン
        private void buttonBack_Click(object sender, EventArgs e)
        {
            this.isUserOperation = true;
            // Returns to the settings screen and hands it the same main menu reference.
            FormMCAASetting mcaaSetting = new FormMCAASetting(this.mainMenu);
            mcaaSetting.Show();
            this.Close();
        }

        private void FormAANamed_FormClosed(object sender, FormClosedEventArgs e)
        {
            RemoveTcpEventHandler();

            // The application exits only when the user closes this window directly; closes started
            // by the back button or a disconnect set isUserOperation first.
            if ((this.isUserOperation == false) && (e.CloseReason == CloseReason.UserClosing))
            {
                Application.Exit();
            }
        }

        private void dataGridViewAANamed_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView grid = (DataGridView)sender;
            if (e.ColumnIndex == (int)Column.Name)
            {
                // Pressing F2 puts the Name cell into edit mode as soon as it is entered, so
                // typing edits the cell at once.
                SendKeys.Send("{F2}");
            }
        }

        private void dataGridViewAANamed_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control is DataGridViewTextBoxEditingControl)
            {
                DataGridView grid = (DataGridView)sender;

                // イベント多重登録を防止
                DataGridViewTextBoxEditingControl edit = (DataGridViewTextBoxEditingControl)e.Control;
                // The grid reuses its editing control across cells, so the handler is removed
                // first and re-added only for the Name column. This keeps it attached at most once
                // and off the other columns.
                edit.KeyPress -= new KeyPressEventHandler(this.dataGridViewAANamed_KeyPress);

                if (grid.CurrentCell.ColumnIndex == (int)Column.Name)
                {
                    edit.KeyPress += new KeyPressEventHandler(this.dataGridViewAANamed_KeyPress);
                }
            }
        }

        private void dataGridViewAANamed_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Marking the key handled discards any character above 0x7F, so names stay ASCII.
            if ((e.KeyChar < '\x000') || (e.KeyChar > '\x7f'))
                e.Handled = true;
        }

        private void dataGridViewAANamed_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == (int)Column.Name)
            {
                // Runs after each Name edit to update the bold styling and the Write button.
                this.ValidateChangedName(e.RowIndex);
            }
        }

        /// <summary>
        /// 入力内容の変更に合わせて表示を変更する
        /// </summary>
        /// <param name="rowIndex">変更のあった列のインデックス</param>
        private void ValidateChangedName(int rowIndex)
        {
            // Called after a Name edit and after a write response. It sets the bold style when
            // Name differs from OriginName and the regular style when they match.
            DataGridView grid = this.dataGridViewAANamed;
            DataGridViewCell current = grid.Rows[rowIndex].Cells[(int)Column.Name];
            DataGridViewCell origin = grid.Rows[rowIndex].Cells[(int)Column.OriginName];

            // 新しい名称と元の名称が異なる場合は、文字を太く表示する
            if (current.Value != null && origin.Value != null)
            {
                if (current.Value.ToString() != origin.Value.ToString())
                {
                    var style = new DataGridViewCellStyle();
                    style.Font = new Font(grid.Font, grid.Font.Style | FontStyle.Bold);
                    current.Style = style;
                }
                else
                {
                    var style = new DataGridViewCellStyle();
                    style.Font = new Font(grid.Font, grid.Font.Style | FontStyle.Regular);
                    current.Style = style;
                }
            }

            // 入力内容が変更されているかを確認し、「書込」ボタンを有効にするかどうかを決める
            var enableWriteButton = false;
            // Scans every row, so Write stays enabled while any row still differs. For example,
            // after two edits, reverting one keeps it enabled.
            foreach (DataGridViewRow row in grid.Rows)
            {
                if (row.Cells[(int)Column.Name].Value.ToString() != row.Cells[(int)Column.OriginName].Value.ToString())
                {
                    enableWriteButton = true;
                }
            }
            buttonWrite.Enabled = enableWriteButton;
        }
    }
}
