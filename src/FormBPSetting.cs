using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using MK9_System_Manager.Common;
using MK9_System_Manager.Properties;

namespace MK9_System_Manager
{
    /// <summary>
    /// BP設定クラス
    /// </summary>
    public partial class FormBPSetting : FormBase
    {
        /// <summary>
        /// D系BPログレベル
        /// </summary>
        public enum LogLevel
        {
            /// <summary>
            /// The values run from 0 to 2, the same range the file load accepts for the log level
            /// entry with ID 14.
            /// </summary>
            Debug = 0,
            Info = 1,
            Error = 2
        }

        /// <summary>
        /// デバイスが取り外されたイベントを受取るためのパラメータ
        /// </summary>
        private enum Windows_Message:int
        {
            /// <summary>
            /// システムハードウェアの追加/削除の IDから通知されるメッセージを示します
            /// </summary>
            WM_DEVICECHANGE = 0x0219
        }
        /// <summary>
        /// Identifier of a USB COM port
        /// </summary>
        private string portName;

        /// <summary>
        /// DBT
        /// </summary>
        private enum DBT : int
        {
            /// <summary>
            /// 存在しないデバイスによる構成が変更され、それは現在非アクティブです。
            /// </summary>
            DBT_DEVICEMOVECOMPLETE = 0x8004,
        }

        /// <summary>
        /// メッセージループから返されたウィンドウメッセージを処理するためのメソッド
        /// </summary>
        /// <param name="m">デバイス変更イベントを通知するメッセージ</param>
        protected override void WndProc(ref Message m)
        {
            // Only WM_DEVICECHANGE messages are inspected here; every other message goes straight
            // to base.WndProc at the end. WParam carries the device event code, which is compared
            // with the value named DBT_DEVICEMOVECOMPLETE. The code does not check which device
            // the event refers to, so every such event leads to the dialog, whether or not it
            // concerns the port this form uses.
            if ((m.Msg == (int)Windows_Message.WM_DEVICECHANGE))
            {
                //デバイス取り外し
                if ((int)m.WParam == (int)DBT.DBT_DEVICEMOVECOMPLETE)
                {
                    //COMポートが抜けたときの処理
                    DialogResult dr = MessageBox.Show(Resources.ConnectionCanceled,"MK9 System Manager",MessageBoxButtons.OK,MessageBoxIcon.Information);
                    // The dialog offers only an OK button, so this branch is the normal path after
                    // the user dismisses the message.
                    if (dr == DialogResult.OK)
                    {
                        // Clearing portName means any later USB_SerialOpen on this instance passes
                        // null to the helper. The form is closed straight after this, so that case
                        // should not normally arise.
                        portName = null;
                        // CloseFlag must be set before Close(), because FormBPSetting_FormClosed
                        // calls Application.Exit when the flag is false and the close reason is
                        // UserClosing.
                        CloseFlag = true;
                        mainMenu.Show();
                        Close();
                    }
                }
            }

            // Runs for every message, including the device-change message that has just closed the
            // form, so default window processing is never skipped.
            base.WndProc(ref m);
        }

        /// <summary>
        /// 0 selects talk group A and 1 selects group B. The radio-button handlers set it, and so
        /// do BPSetting_Read and the load of entry 10. buttonWrite_Click sends it with
        /// WriteGroupSel, and the save stores it under the name Tolk.
        /// </summary>
        public int side;                                        //Send選択変数
        /// <summary>
        /// When true, FormBPSetting_FormClosed does not end the application. Every close path
        /// inside this form that returns to the main menu sets it first.
        /// </summary>
        public bool CloseFlag;
        /// <summary>
        /// False until the Shown handler has finished its first read, or has given up because the
        /// port did not open. comboBoxCommunicateSystem_SelectedIndexChanged checks it so that the
        /// defaults and the first read do not trigger Change_GroupComboBox.
        /// </summary>
        public bool initialize;
        /// <summary>
        /// AGroup and BGroup hold the ToString of the A and B combos' SelectedValue, such as "1" or
        /// "0", or null when nothing is selected. The two group handlers compare them to refuse the
        /// same group on both channels.
        /// </summary>
        public string AGroup;
        public string BGroup;
        /// <summary>
        /// saveindexA and saveindexB hold the index last accepted in each group combo. A rejected
        /// choice is undone by setting SelectedIndex back to this index. Set_GroupComboBox resets
        /// them whenever the lists are rebuilt.
        /// </summary>
        public int saveindexA;
        public int saveindexB;
        /// <summary>
        /// Holds the message for the next failure. Handlers set it before a risky step, USBSerial
        /// calls receive it by reference, catch blocks show it, and finally blocks clear it.
        /// </summary>
        public string Error_str;
        /// <summary>
        /// The res_ fields are buffers passed by reference to USBSerial read calls. Res_init clears
        /// the ones from res_csw to res_mcsel before a read or write sequence.
        /// </summary>
        public string res_model;
        public string res_ver;
        public string res_csw;
        public string res_dsw;
        public string res_bpid;
        public string res_mcid;
        public string res_mcname;
        public string res_mcsel;
        /// <summary>
        /// 1 means the log is not running, so the next press of the log button starts it; 0 means
        /// it is running. BPSetting_Read derives it from ReadLogSt, and StartLog receives it by
        /// reference.
        /// </summary>
        public int logst = 1;
        /// <summary>
        /// The main menu form is shown again whenever this form closes itself. Its port name is
        /// copied into portName in the constructor.
        /// </summary>
        private FormMainMenu mainMenu;
        private USBSerial serial = new USBSerial();             //サブクラス(シリアル)
        private AsciiCheck ascii = new AsciiCheck();            //サブクラス(ascii判別)
        /// <summary>
        /// This is the memory-number combo editor of dataGridViewIDRegister while a cell edit is in
        /// progress. EditingControlShowing stores it and subscribes to it, and CellEndEdit
        /// unsubscribes and clears it, so at most one subscription is live.
        /// </summary>
        private DataGridViewComboBoxEditingControl dataGridViewComboBox;			//ComboBox

        /// <summary>
        /// 初期化クラス
        /// </summary>
        public FormBPSetting(FormMainMenu _mainMenu)
        {
            // The port name is copied once, when the form is built. If the main menu changes its
            // port later, this form keeps the old name.
            mainMenu = _mainMenu;
            portName = mainMenu.m_strPortName;

            // InitializeComponent creates the controls, so every later step in the constructor
            // depends on it running first.
            InitializeComponent();              //コンポーネント
            // Filling the communication group list runs Set_GroupComboBox through that combo's
            // handler, which fills the A and B group lists. The communication system handler does
            // nothing here, because initialize is still false.
            DropDown_init();                    //ドロップダウンリスト初期化

            labelPageTitle.Text = Resources.BPSetting;

            //調整モードの表示制御
            ToolStripMenuItemAdjustment.Enabled = AppCommon.IsEnableAdjustMode;
            
            //IDデーターグリッドビューの列位置をセンターにする
            dataGridViewIDDisplay.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewIDDisplay.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // The new font keeps the family of the grid's current font and changes only its size,
            // to 12.
            dataGridViewIDDisplay.Font = new Font(dataGridViewIDDisplay.Font.Name, 12);

            //IDデータグリッドビューに行を作る＋初期値
            for (int number = 1; number < 11; number++)
            {
                // One row is added for each memory number from 1 to 10, so memory n is always grid
                // row n - 1. Writing, saving, loading and BPInfo_Read all rely on this mapping.
                dataGridViewIDDisplay.Rows.Add();
                // Columns 0 to 2 are text columns. Column 3, the checkbox, is set at the bottom of
                // this loop instead of in the switch.
                for (int column = 0; column < 3; column++)
                {
                    // Column 0 holds the two-digit number and column 1 holds the "****"
                    // placeholder ID. Column 2 holds a default name: "Ast" for row 1, "Bst" for
                    // row 2, and "Memory" plus the number for the rest, so number 3 gives
                    // "Memory03".
                    switch (column)
                    {
                        case 0:
                            // The D2 format pads to two digits, so 1 becomes "01" and 10 stays
                            // "10".
                            dataGridViewIDDisplay[column, number - 1].Value = string.Format("{0:D2}", number);
                            break;

                        case 1:
                            // This placeholder stays until BPInfo_Read, a file load or
                            // buttonWriteID_Click replaces it.
                            dataGridViewIDDisplay[column, number - 1].Value = "****";
                            break;

                        case 2:
                            // Only rows 1 and 2 get the fixed names "Ast" and "Bst".
                            if (number < 3)
                            {
                                if (number == 1)
                                {
                                    dataGridViewIDDisplay[column, number - 1].Value = "Ast";
                                }
                                else
                                {
                                    dataGridViewIDDisplay[column, number - 1].Value = "Bst";
                                }

                            }
                            else
                            {
                                // For example, number 10 gives "Memory10".
                                dataGridViewIDDisplay[column, number - 1].Value = ("Memory" + string.Format("{0:D2}", number));
                            }
                            break;
                    }
                    // This line sits inside the column loop, so it runs three times per row, each
                    // time with false. The result is one unchecked box per row, which
                    // buttonWrite_Click later casts to bool.
                    dataGridViewIDDisplay[3, number - 1].Value = false;
                }
            }
            
            // ミュートのドロップダウンリスト
            List<ItemSet> ddlMuteSound = new List<ItemSet>()
            {
                new ItemSet(0, "OFF"),
                new ItemSet(1, "1"),
                new ItemSet(2, "2"),
                new ItemSet(3, "3"),
            };

            //データグリッドの消音設定に行を作る＋初期値
            dataGridViewNotifySound.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // The grid's centring and 12-point font are set before the rows are added.
            dataGridViewNotifySound.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewNotifySound.Font = new Font(dataGridViewNotifySound.Font.Name, 12);
            // Six rows are created, in the same order as the labels assigned below. Row indexes 0
            // to 5 are the ones passed to ReadTvol and WriteTvol, and the save stores them as IDs
            // 17 to 22.
            for (int row = 0; row < 6; row++)
            {
                //データグリッドに行追加
                dataGridViewNotifySound.Rows.Add();
                
                //ドロップダウンリスト
                DataGridViewComboBoxCell dgvComboBox = (DataGridViewComboBoxCell)dataGridViewNotifySound[1, row];
                //Dataソース登録
                dgvComboBox.DataSource = ddlMuteSound;
                //表示値(ItemSetのメンバ)
                dgvComboBox.DisplayMember = "ItemDisp";
                //内部値(ItemSetのメンバ)
                dgvComboBox.ValueMember = "ItemValue";
                //初期値
                dataGridViewNotifySound[1, row].Value = 2;
            }
            // The load check reuses these same resources, row by row in this order, to build its
            // out-of-range messages. Reordering the rows here means changing those messages too.
            dataGridViewNotifySound[0, 0].Value = Resources.ReduceVoltage;
            dataGridViewNotifySound[0, 1].Value = Resources.OutOfService;
            dataGridViewNotifySound[0, 2].Value = Resources.ReqContact;
            dataGridViewNotifySound[0, 3].Value = Resources.SettingNotificationPress;
            dataGridViewNotifySound[0, 4].Value = Resources.VolPress;
            dataGridViewNotifySound[0, 5].Value = Resources.GroupSwitch;
            
            ////*****************ID手動登録のコンボボックス内容設定*******************////
            List<ItemSet> ddlMemory = new List<ItemSet>();
            // The list holds values 1 to 10 shown as Memory01 to Memory10. In buttonWriteID_Click,
            // a value n is mapped to display row n - 1.
            for (int number = 1; number < 11; number++)
            {
                // The {0:00} format gives the same two-digit padding as D2, so 7 is shown as
                // "Memory07".
                ddlMemory.Add(new ItemSet(number, "Memory" + String.Format("{0:00}", number)));
            }

            /////*****************ID手動登録のデーターグリッド内容設定*******************////
            dataGridViewIDRegister.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewIDRegister.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewIDRegister.Font = new Font(dataGridViewIDRegister.Font.Name, 12);
            // The register grid has exactly one row. buttonWriteID_Click and the combo editor
            // handler always address row 0.
            dataGridViewIDRegister.Rows.Add();

            // The memory cell gets a data source but no value, so it starts empty.
            // buttonWriteID_Click does nothing until a memory number is chosen.
            DataGridViewComboBoxCell dgvMemoryComboBox = (DataGridViewComboBoxCell)dataGridViewIDRegister[0, 0];
            dgvMemoryComboBox.FlatStyle = FlatStyle.Flat;
            dgvMemoryComboBox.DataSource = ddlMemory;
            dgvMemoryComboBox.DisplayMember = "ItemDisp";
            dgvMemoryComboBox.ValueMember = "ItemValue";
            // There are eight asterisks, matching the eight-character limit of this column and the
            // eight-character limit the file load enforces on IDs.
            dataGridViewIDRegister[1, 0].Value = "********";
            dataGridViewIDRegister[2, 0].Value = "Ast";
        }

        /// <summary>
        /// 表示されたときに一度発生します
        /// </summary>
        private void FormBPSetting_Shown(object sender, EventArgs e)
        {
            //ディスプレイの解像度に比べてフォームサイズが大きい場合、
            //フォームサイズを最大化する
            int displayHeight = Screen.GetWorkingArea(this).Height;
            // The working area excludes the taskbar, so the check compares against the space
            // actually usable on the screen that holds the form.
            int displayWidth = Screen.GetWorkingArea(this).Width;

            // The form is maximised when it is taller or wider than that area, which lets a
            // fixed-size form fit on small displays.
            if (displayHeight < Height || displayWidth < Width)
            {
                WindowState = FormWindowState.Maximized;
            }

            //BPNoテキストボックスのカーソルを最後に置く。
            textBoxBPNo.Select(textBoxBPNo.Text.Length, 0);
            // The current cell is cleared in all three grids, so none of them starts with a cell
            // shown as selected.
            dataGridViewIDDisplay.CurrentCell = null;                   //データグリッドにカレントセル存在しない
            dataGridViewIDRegister.CurrentCell = null;                  //データグリッドにカレントセル存在しない
            dataGridViewNotifySound.CurrentCell = null;                 //データグリッドにカレントセル存在しない

            // Any exception in the opening read lands in the catch below, including a timeout.
            // Unlike the button handlers, there is no separate timeout message here.
            try
            {
                //ポートを開いて設定を読み込む
                USB_SerialOpen();
                // If the port cannot be opened, nothing is read; initialize is still set before
                // the return, so communication-system changes reset the group combos. The finally
                // still closes the port.
                if (!serialPort1.IsOpen)
                {
                    initialize = true;
                    return;
                }
                //ポートが閉じられているのでない場合：シリアル通信
                serial.ReadBPType(ref res_model, ref Error_str);
                // The model and version are read before the settings. If either call throws, the
                // catch shows whatever message Error_str holds at that point.
                serial.ReadCMVer(ref res_ver, ref Error_str);

                // BPSetting_Read sets its own Error_str after clearing the reply buffers.
                // BPInfo_Read then keeps that message for its own calls.
                BPSetting_Read();                                       //BP設定情報取得
                BPInfo_Read();                                          //BP管理情報取得
            }
            catch (Exception ex)
            {
                // The exception is written only to the console. The user sees Error_str.
                Console.WriteLine(ex);
                // No hangup is called, so the form stays open, with default values or partly read
                // ones.
                MessageBox.Show(Error_str, "MK9 System Manager", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // This runs on every exit from the try, including the early return when the port
                // did not open.
                Error_str = null;
                serialPort1.Close();
            }

            //初期表示完了
            initialize = true;                                      //初期表示が完了したことをフラグ
        }

        /// <summary>
        /// フォームが読み込まれた時
        /// </summary>
        private void FormBPSetting_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// バックボタンが押された時
        /// </summary>
        private void buttonBack_Click(object sender, EventArgs e)
        {
            // CloseFlag is set before Close(), so FormBPSetting_FormClosed does not end the
            // application.
            CloseFlag = true;                           //ポート切断フラグ
            // The main menu is shown before this form closes.
            mainMenu.Show();
            Close();
        }

        /// <summary>
        /// ドロップダウンリスト初期化
        /// </summary>
        private void DropDown_init()
        {
            ////*****************TXVOX*******************////
            var ddlTxVox = new List<ItemSet>()
            {   new ItemSet(0, "DISABLE"),
                new ItemSet(1, "ENABLE")
            };

            // Every dropdown follows the same pattern. The data source is a list of ItemSet
            // objects, ItemDisp is the text shown, ItemValue is the value read through
            // SelectedValue, and SelectedIndex picks the default.
            comboBoxTxVox.DataSource = ddlTxVox;
            comboBoxTxVox.DisplayMember = "ItemDisp";
            comboBoxTxVox.ValueMember = "ItemValue";
            // Index 1 selects ENABLE, so TX VOX defaults to value 1.
            comboBoxTxVox.SelectedIndex = 1;

            // The handler is called directly with null sender and args. Any code later added to a
            // handler called this way must allow for nulls.
            comboBoxTxVox_SelectedIndexChanged(null, null);

            ////*****************RXVOX*******************////
            var ddlRxVox = new List<ItemSet>()
            {   new ItemSet(0, "DISABLE"),
                new ItemSet(1, "ENABLE")
            };

            // The RX VOX list matches the TX VOX list: DISABLE is 0 and ENABLE is 1.
            comboBoxRxVox.DataSource = ddlRxVox;
            comboBoxRxVox.DisplayMember = "ItemDisp";
            comboBoxRxVox.ValueMember = "ItemValue";
            // The default is ENABLE, value 1.
            comboBoxRxVox.SelectedIndex = 1;

            comboBoxRxVox_SelectedIndexChanged(null, null);

            ////*****************SideTone*******************////
            var ddlSideTone = new List<ItemSet>()
            {   new ItemSet(0, "OFF"),
                new ItemSet(1, "1"),
                new ItemSet(2, "2"),
                new ItemSet(3, "3"),
                new ItemSet(4, "4"),
                new ItemSet(5, "5")
            };

            // Side tone values 0 to 5 sit at the same positions, so index and value are equal. The
            // load check accepts the same 0 to 5 range.
            comboBoxSideTone.DataSource = ddlSideTone;
            comboBoxSideTone.DisplayMember = "ItemDisp";
            comboBoxSideTone.ValueMember = "ItemValue";
            // Index 3 selects the item with value 3.
            comboBoxSideTone.SelectedIndex = 3;

            comboBoxSideTone_SelectedIndexChanged(null, null);

            ////*****************Battery*******************////
            var ddlBattery = new List<ItemSet>()
            {   new ItemSet(0, "ALKALINE"),
                new ItemSet(1, "Ni-MH")
            };

            // The battery list has two entries, ALKALINE as 0 and Ni-MH as 1.
            comboBoxBattery.DataSource = ddlBattery;
            comboBoxBattery.DisplayMember = "ItemDisp";
            comboBoxBattery.ValueMember = "ItemValue";
            // The default is ALKALINE, value 0.
            comboBoxBattery.SelectedIndex = 0;

            comboBoxBattery_SelectedIndexChanged(null, null);

            ////*****************MicGain*******************////
            var ddlMicGain = new List<ItemSet>()
            {   new ItemSet(0, "LOW"),
                new ItemSet(1, "STANDARD"),
            };

            // The mic gain list has LOW as 0 and STANDARD as 1.
            comboBoxMicGain.DataSource = ddlMicGain;
            comboBoxMicGain.DisplayMember = "ItemDisp";
            comboBoxMicGain.ValueMember = "ItemValue";
            // The default is STANDARD, value 1.
            comboBoxMicGain.SelectedIndex = 1;

            comboBoxMicGain_SelectedIndexChanged(null, null);

            ////*****************CommunicateSystem*******************////
            var ddlCommunicateSystem = new List<ItemSet>()
            {   new ItemSet(0, "DUPLEX"),
                new ItemSet(1, "LISTENONLY")
            };

            // The communication system list has DUPLEX as 0 and LISTENONLY as 1.
            comboBoxCommunicateSystem.DataSource = ddlCommunicateSystem;
            comboBoxCommunicateSystem.DisplayMember = "ItemDisp";
            comboBoxCommunicateSystem.ValueMember = "ItemValue";
            // While the form is being built, initialize is false, so this selection does not run
            // Change_GroupComboBox.
            comboBoxCommunicateSystem.SelectedIndex = 0;

            // For the same reason, this direct call has no effect during construction.
            comboBoxCommunicateSystem_SelectedIndexChanged(null, null);

            ////*****************CommunicateGroup*******************////
            var ddlCommunicateGroup = new List<ItemSet>()
            {   new ItemSet(0, "1G+PGM"),
                new ItemSet(1, "2G+PGM")
            };

            // The communication group decides the contents of the A and B lists: 0 means one group
            // plus PGM, 1 means two groups.
            comboBoxCommunicateGroup.DataSource = ddlCommunicateGroup;
            comboBoxCommunicateGroup.DisplayMember = "ItemDisp";
            comboBoxCommunicateGroup.ValueMember = "ItemValue";
            // Selecting index 0 means 1G+PGM: A offers G1 to G4, and B offers only PGM.
            comboBoxCommunicateGroup.SelectedIndex = 0;

            // This direct call runs Set_GroupComboBox again for index 0, leaving A at G1 and B at
            // PGM.
            comboBoxCommunicateGroup_SelectedIndexChanged(null, null);

            ////*****************comboBoxLoud*******************////
            var ddlLoud = new List<ItemSet>()
            {   new ItemSet(0, "DISABLE"),
                new ItemSet(1, "ENABLE"),
                new ItemSet(2, "FORCE")
            };

            // The loud setting has three values, 0 to 2, the range the file load accepts.
            comboBoxLoud.DataSource = ddlLoud;
            comboBoxLoud.DisplayMember = "ItemDisp";
            comboBoxLoud.ValueMember = "ItemValue";
            // The default is DISABLE, value 0.
            comboBoxLoud.SelectedIndex = 0;

            comboBoxLoud_SelectedIndexChanged(null, null);

            ////*****************UTL*******************////
            var ddlUtl = new List<ItemSet>()
            {   new ItemSet(0, "GROUP SEL"),
                new ItemSet(1, "TALK ACTIVE"),
                new ItemSet(2, "TALK ACTIVE+GROUP SEL")
            };

            // The UTL values run from 0 to 2. Change_GroupComboBox puts this combo back to 0,
            // GROUP SEL.
            comboBoxUtl.DataSource = ddlUtl;
            comboBoxUtl.DisplayMember = "ItemDisp";
            comboBoxUtl.ValueMember = "ItemValue";
            // The default is GROUP SEL, value 0.
            comboBoxUtl.SelectedIndex = 0;

            comboBoxUtl_SelectedIndexChanged(null, null);

            ////*****************HSUTL*******************////
            var ddlHsUtl = new List<ItemSet>()
            {   new ItemSet(0, "TALK ALL"),
                new ItemSet(1, "ISO"),
                new ItemSet(2, "TALK")
            };

            // The H/S UTL values run from 0 to 2.
            comboBoxHsUtl.DataSource = ddlHsUtl;
            comboBoxHsUtl.DisplayMember = "ItemDisp";
            comboBoxHsUtl.ValueMember = "ItemValue";
            // Index 2 selects TALK, value 2.
            comboBoxHsUtl.SelectedIndex = 2;

            comboBoxHsUtl_SelectedIndexChanged(null, null);

            /////*****************Loglevel*******************////
            var ddlLogLevel = new List<ItemSet>()
            {   new ItemSet(0, "SIMPLE"),
                new ItemSet(1, "STANDARD"),
                new ItemSet(2, "DETAILED")
            };

            // buttonWrite_Click sends this combo's SelectedIndex rather than its SelectedValue.
            // The two are equal only because each ItemValue here matches its position.
            comboBoxLogLevel.DataSource = ddlLogLevel;
            comboBoxLogLevel.DisplayMember = "ItemDisp";
            comboBoxLogLevel.ValueMember = "ItemValue";
            // The default is STANDARD, value 1.
            comboBoxLogLevel.SelectedIndex = 1;

            comboBoxLogLevel_SelectedIndexChanged(null, null);


            ////*****************ModeBT*******************////
            var ddlModeBT = new List<ItemSet>()
            {   new ItemSet(0, "MASTER"),
                new ItemSet(1, "SLAVE")
            };

            // The Bluetooth mode list has MASTER as 0 and SLAVE as 1.
            comboBoxModeBT.DataSource = ddlModeBT;
            comboBoxModeBT.DisplayMember = "ItemDisp";
            comboBoxModeBT.ValueMember = "ItemValue";
            // The default is MASTER, value 0.
            comboBoxModeBT.SelectedIndex = 0;

            comboBoxModeBT_SelectedIndexChanged(null, null);

            ////*****************EnableBT*******************////
            var ddlEnableBT = new List<ItemSet>()
            {   new ItemSet(0, "OFF"),
                new ItemSet(1, "ON-HSON"),
                new ItemSet(2, "ON-HSOFF")
            };

            // The Bluetooth enable list has OFF as 0, ON-HSON as 1 and ON-HSOFF as 2.
            comboBoxEnableBT.DataSource = ddlEnableBT;
            comboBoxEnableBT.DisplayMember = "ItemDisp";
            comboBoxEnableBT.ValueMember = "ItemValue";
            // The default is OFF, value 0.
            comboBoxEnableBT.SelectedIndex = 0;

            comboBoxEnableBT_SelectedIndexChanged(null, null);
        }

        #region IDデーターグリッドの操作イベント
        /// <summary>
        /// IDデーターグリッドでイベントが起きた時（今は使っていない）
        /// </summary>
        private void dataGridViewIDRegister_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// IDデータグリッドビューをクリックして発生
        /// </summary>
        private void dataGridViewIDDisplay_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        #endregion

        #region 通話設定群の操作イベント
        /// <summary>
        /// TXVOXを操作したことによって起こるイベント
        /// </summary>
        private void comboBoxTxVox_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// RXVOXを操作したことによって起こるイベント
        /// </summary>
        private void comboBoxRxVox_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// サイドトーンを操作した時に起きるイベント
        /// </summary>
        private void comboBoxSideTone_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// バッテリータイプを操作したときに起きるイベント
        /// </summary>
        private void comboBoxBattery_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// MICGAINを変更した時に起こるイベント
        /// </summary>
        private void comboBoxMicGain_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 通話系統を変更した時に起こるイベント
        /// </summary>
        private void comboBoxCommunicateSystem_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The group reset is skipped until the Shown handler has finished. After that, a user
            // change and the read in buttonRead_Click both reset groups A/B and UTL here, and the
            // reads that follow overwrite the reset.
            if (initialize == true)
            {
                //通話系統のコンボボックスが変更された
                Change_GroupComboBox();
            }
        }

        /// <summary>
        /// 通話グループを変更した時に起きるイベント
        /// </summary>
        private void comboBoxCommunicateGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Every group change rebuilds both group lists and selects their defaults. This is why
            // BPSetting_Read and the file load set the group before they set A and B.
            Set_GroupComboBox();
        }

        /// <summary>
        /// Aチャンネルで選択中のグループを変更したときに起きるイベント
        /// </summary>
        private void comboBoxSelectGroupA_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedValue is null while the combo has no selection, for example after
            // Set_GroupComboBox or Change_GroupComboBox sets SelectedIndex to -1.
            if(comboBoxSelectGroupA.SelectedValue != null)
            {
                // The value is compared as a string, so A = 2 and B = 2 both become "2" and match.
                AGroup =comboBoxSelectGroupA.SelectedValue.ToString();

                // Suppose A is G2 and B is G3, so BGroup is "3". If the user picks G3 for A,
                // AGroup becomes "3" and the choice is refused. In 1G+PGM mode, B only offers PGM
                // (value 0) and A only 1 to 4, so a clash cannot occur in that mode.
                if(AGroup == BGroup)
                {
                    MessageBox.Show(Resources.SelChangeError, "MK9 System Manager", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Restoring the saved index runs this handler again with the old item, which
                    // sets AGroup back to the accepted value.
                    comboBoxSelectGroupA.SelectedIndex = saveindexA;
                }
                else
                {
                    // The accepted index is stored so that the next refused choice can return to
                    // it.
                    saveindexA = comboBoxSelectGroupA.SelectedIndex;
                }
            }
            else
            {
                // A null AGroup matches nothing in the B handler, because that handler compares
                // only after it has set a non-null BGroup.
                AGroup = null;
            }
        }

        /// <summary>
        /// Bチャンネルで選択中のグループを変更したときに起きるイベント
        /// </summary>
        private void comboBoxSelectGroupB_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This is the mirror of the A handler: B is refused when it would equal AGroup.
            if (comboBoxSelectGroupB.SelectedValue != null)
            {
                // With two groups, B values run from 1 to 4. With one group, the only value is 0
                // (PGM).
                BGroup = comboBoxSelectGroupB.SelectedValue.ToString();

                // For example, with AGroup "1", choosing G1 for B is refused, and B returns to
                // saveindexB.
                if (AGroup == BGroup)
                {
                    MessageBox.Show(Resources.SelChangeError, "MK9 System Manager", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // The restore runs this handler again, so BGroup is set back to the earlier
                    // value.
                    comboBoxSelectGroupB.SelectedIndex = saveindexB;
                }
                else
                {
                    // The accepted position is kept as the target of the next revert.
                    saveindexB = comboBoxSelectGroupB.SelectedIndex;
                }
            }
            else
            {
                // Cleared while B has no selection, so A changes are not compared against a stale
                // value.
                BGroup = null;
            }

        }

        /// <summary>
        /// ラウド通話を操作したときに起きるイベント
        /// </summary>
        private void comboBoxLoud_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// UTLを変更した時に起きるイベント
        /// </summary>
        private void comboBoxUtl_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// H/S UTLを変更した時に起きるイベント
        /// </summary>
        private void comboBoxHsUtl_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        #endregion

        #region ログ関連の操作イベント
        /// <summary>
        /// ログレベルを操作したときに起きるイベント
        /// </summary>
        private void comboBoxLogLevel_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        #endregion

        #region 中継器関連のイベント
        /// <summary>
        /// BTモードを変更した時に起きるイベント
        /// </summary>
        private void comboBoxModeBT_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 有効状態を操作した時に起きるイベント
        /// </summary>
        private void comboBoxEnableBT_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        #endregion

        #region 下のボタン群の操作イベント
        #region ファイル入出力ボタン
        /// <summary>
        /// Readボタンを押したときに発生するイベント
        /// </summary>
        private void buttonRead_Click(object sender, EventArgs e)
        {
            //確認メッセージ
            DialogResult msg = MessageBox.Show(Resources.StartReading, "MK9 System Manager", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            // Cancel leaves everything unchanged and does not open the port.
            if (msg == DialogResult.OK)
            {
                //接続ポートがオープンされていない場合
                USB_SerialOpen();
                // If USB_SerialOpen could not open the port, the handler returns without a message
                // from this code.
                if (serialPort1.IsOpen == true)
                {
                    try
                    {
                        // BPSetting_Read clears the reply buffers and sets Error_str to
                        // BPReadError before its own reads.
                        BPSetting_Read();                                       //BP設定情報取得
                        // The management information is read second, so a timeout here keeps the
                        // settings already shown.
                        BPInfo_Read();                                          //BP管理情報取得
                        // The success message appears before the finally block closes the port.
                        MessageBox.Show(Resources.CompleteRead, "MK9 System Manager", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // Returning from inside the try still runs the finally block, so the port
                        // is closed on success as well.
                        return;
                    }
                    catch (TimeoutException ex)
                    {
                        // Timeouts are handled apart from other errors. They show the fixed
                        // TimeOut text instead of Error_str.
                        Console.WriteLine(ex);
                        DialogResult result = MessageBox.Show(Resources.TimeOut, "MK9 System Manager", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // On OK, hangup sets CloseFlag, shows the main menu and closes this form,
                        // so a failed read leaves the settings screen.
                        hangup(result);
                        return;
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex);
                        // Error_str holds the message of the step that was running when the
                        // exception was thrown.
                        DialogResult result1 = MessageBox.Show(Error_str, "MK9 System Manager", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        hangup(result1);
                        return;
                    }
                    finally
                    {
                        // The port is closed on every path out of the try. Error_str is cleared
                        // after it, so the next handler starts with no stale message.
                        serialPort1.Close();
                        Error_str = null;
                    }
                }
                else
                {
                    return;
                }
            }
        }

        /// <summary>
        /// Writeボタンを押したときに発生するイベント
        /// </summary>
        private void buttonWrite_Click(object sender, EventArgs e)
        {
            // One string is reused for every combo value sent below.
            string strValue;
            //確認メッセージ
            DialogResult msg = MessageBox.Show(Resources.StartWrite, "MK9 System Manager", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);

            // Only OK continues. Cancel neither opens the port nor sends anything.
            if (msg == DialogResult.OK)
            {
                //接続ポートがオープンされていない場合
                USB_SerialOpen();
                // If the port is not open, the handler returns silently.
                if (serialPort1.IsOpen == true)
                {
                    try
                    {
                        //前処理
                        Res_init();
                        // Set after Res_init, which clears Error_str, so any step below that fails
                        // without its own message reports FailedWrite.
                        Error_str = Resources.FailedWrite;

                        //BP番号
                        string text = textBoxBPNo.Text;
                        // Every character that is not a digit is removed, so "No.007" becomes
                        // "007".
                        Regex r = new Regex("[^0-9]");
                        string numbertext = r.Replace(text, "");

                        // The digit string is printed to the console.
                        Console.WriteLine("BPNo:" + numbertext);

                        // Text without digits leaves an empty string, which makes int.Parse throw
                        // a FormatException; too many digits make it overflow. Both end in the
                        // general catch with FailedWrite.
                        int value = int.Parse(numbertext); // textから数値部分を抜き出して、int型に変換します

                        //取りうる値によって、表示する（送信する）値を制御する
                        if (0 <= value && value <= 255)
                        {
                            // The digit string is sent, with its leading zeros, rather than the
                            // parsed number, so "007" goes out as typed. The write accepts 0 to
                            // 255, which is narrower than the 0 to 999 the file load accepts, so a
                            // loaded number such as 300 is refused here.
                            serial.WriteBPNo(ref Error_str, numbertext);
                        }
                        else
                        {
                            // This message replaces FailedWrite, and the plain Exception carries
                            // it to the general catch, which shows it and calls hangup.
                            Error_str = Resources.OverRangeBPNo;
                            throw new Exception();
                        }

                        //ID情報
                        for (int number = 1; number < 11; number++)
                        {
                            // Memory n is written from display row n - 1. Each cell must hold a
                            // value, because ToString on a null cell throws and ends the write
                            // with FailedWrite.
                            serial.WriteMCID(ref Error_str, dataGridViewIDDisplay[1, number - 1].Value.ToString(), number);

                            // The name goes out as a separate command for the same memory number.
                            serial.WriteMCName(ref Error_str, dataGridViewIDDisplay[2, number - 1].Value.ToString(), number);

                            // The cast requires a bool in the checkbox cell. The constructor,
                            // BPInfo_Read and the file load all store bools.
                            serial.WriteMCSel(ref Error_str, (bool)(dataGridViewIDDisplay[3, number - 1].Value), number);
                        }

                        //TXVOX.CSw0207(追加)
                        strValue = comboBoxTxVox.SelectedValue.ToString();
                        // SelectedValue is the ItemSet value, so "0" or "1" is sent.
                        serial.WriteTXVOX(ref Error_str, strValue);

                        //RXVOX.CSW0207(追加)
                        strValue = comboBoxRxVox.SelectedValue.ToString();
                        // The RX VOX value is sent as "0" or "1".
                        serial.WriteRXVOX(ref Error_str, strValue);

                        //消音設定
                        for (int row = 0; row < 6; row++)
                        {
                            // Rows 0 to 5 are sent with their row index, in the order set up in
                            // the constructor. Each value is the combo cell's value, 0 to 3.
                            serial.WriteTvol(ref Error_str, dataGridViewNotifySound[1, row].Value.ToString(), row);
                        }

                        //サイドトーン
                        strValue = comboBoxSideTone.SelectedValue.ToString();
                        // Side tone is sent as "0" to "5".
                        serial.WriteSideTone(ref Error_str, strValue);
                        //バッテリータイプ
                        strValue = comboBoxBattery.SelectedValue.ToString();
                        // Battery type is sent as "0" or "1".
                        serial.WriteBattery(ref Error_str, strValue);
                        //MICGAIN
                        strValue = comboBoxMicGain.SelectedValue.ToString();
                        // Mic gain is sent as "0" or "1".
                        serial.WriteMicGain(ref Error_str, strValue);

                        //通話系統
                        strValue = comboBoxCommunicateSystem.SelectedValue.ToString();
                        // The communication system is sent before the group and the A/B values.
                        serial.WriteComSystem(ref Error_str, strValue);

                        //通話グループ
                        strValue = comboBoxCommunicateGroup.SelectedValue.ToString();
                        // The communication group is sent before groups A and B, whose allowed
                        // values depend on it.
                        serial.WriteComGroup(ref Error_str, strValue);

                        //通話グループA
                        strValue = comboBoxSelectGroupA.SelectedValue.ToString();
                        // If group A has no selection, SelectedValue is null and ToString throws.
                        // The write stops with FailedWrite, and the items sent above stay written.
                        serial.WriteGroupA(ref Error_str, strValue);

                        //通話グループB
                        strValue = comboBoxSelectGroupB.SelectedValue.ToString();
                        // The same applies to B. In 1G+PGM mode its only value, and so the value
                        // sent, is "0".
                        serial.WriteGroupB(ref Error_str, strValue);

                        //送信（Tolk）グループ
                        serial.WriteGroupSel(ref Error_str, side.ToString());

                        //ラウド通話
                        strValue = comboBoxLoud.SelectedValue.ToString();
                        // The loud setting is sent as "0" to "2".
                        serial.WriteLOUD(ref Error_str, strValue);

                        //UTL
                        strValue = comboBoxUtl.SelectedValue.ToString();
                        // UTL is sent as "0" to "2".
                        serial.WriteUTL(ref Error_str, strValue);

                        //HS UTL
                        strValue = comboBoxHsUtl.SelectedValue.ToString();
                        // H/S UTL is sent as "0" to "2".
                        serial.WriteHSUTL(ref Error_str, strValue);

                        //Bluetoothモード
                        strValue = comboBoxModeBT.SelectedValue.ToString();
                        // Bluetooth mode is sent as "0" or "1".
                        serial.WriteBluetoothMode(ref Error_str, strValue);

                        //Bluetooth有効状態
                        strValue = comboBoxEnableBT.SelectedValue.ToString();
                        // Bluetooth enable is sent as "0" to "2".
                        serial.WriteBluetoothPower(ref Error_str, strValue);

                        //ログレベル
                        int logLevel = comboBoxLogLevel.SelectedIndex;
                        // The index is passed by reference. For this list the index equals the
                        // value, 0 to 2.
                        serial.WriteLogLv(ref Error_str, ref logLevel);

                        // The success message appears only after every command above has returned.
                        MessageBox.Show(Resources.CompleteWrite, "MK9 System Manager", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // Returning here still runs the finally block, which closes the port.
                        return;
                    }
                    catch (TimeoutException ex)
                    {
                        // A timeout in any write command lands here with the fixed TimeOut text.
                        Console.WriteLine(ex);
                        DialogResult result = MessageBox.Show(Resources.TimeOut, "MK9 System Manager", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // On OK, hangup closes the form and shows the main menu.
                        hangup(result);
                        return;
                    }
                    catch (Exception ex)
                    {
                        // Other failures, such as a parse error or a range error, show the message
                        // that Error_str holds.
                        Console.WriteLine(ex);
                        DialogResult result1 = MessageBox.Show(Error_str, "MK9 System Manager", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // This path also leaves the screen through hangup.
                        hangup(result1);
                        return;
                    }
                    finally
                    {
                        // Error_str is cleared before the port is closed, on every exit from the
                        // try.
                        Error_str = null;
                        // Closing here pairs with USB_SerialOpen above.
                        serialPort1.Close();
                    }
                }
                else
                {
                    return;
                }
            }
        }

        /// <summary>
        /// ファイル保存を押したときに発生するイベント
        /// </summary>
        private void buttonSave_Click(object sender, EventArgs e)
        {
            //保存フォームの表示
            SaveFileDialog save_f = new SaveFileDialog();

            //システムの日付設定を取得する
            DateTime dt = DateTime.Now;

            //ファイル名の設定
            save_f.FileName = dt.ToString("yyyy_MM_dd") + "TestBPset.xml";

            //ファイルの種類を指定する
            save_f.Filter = Resources.XMLFilter;

            //タイトルを設定する
            save_f.Title = Resources.SaveDestination;

            //ディレクトリ復元するように設定する
            save_f.RestoreDirectory = true;

            //ストリームの初期化
            StreamWriter wr = null;

            //フォームをを閲覧しOKボタンが押されたとき
            if (save_f.ShowDialog() == DialogResult.OK)
            {
                // Each entry's ID attribute is the index the load uses: 0 is the BP number, 1 to
                // 16 are single settings, 17 to 22 are the six notification rows, 23 to 32 are the
                // IDs, 33 to 42 are the names, and 43 to 52 are the check boxes. The loop runs to
                // 54, but indexes 53 and 54 match no branch and write nothing. The file is written
                // as UTF-8 without a byte-order mark.
                try
                {
                    //表示状態を保存
                    string save_file = save_f.FileName;

                    //***GridView読込***//
                    XmlTestObject Test = new XmlTestObject();

                    //for文
                    for (int i = 0; i < 55; i++)
                    {
                        //BP番号
                        if (i == 0)
                        {
                            // The text box content is stored as shown, including the "No." prefix.
                            // The load strips everything except digits.
                            Test.ListIn(new XmlList(i, "BPNo", textBoxBPNo.Text));
                        }

                        //TXVOX
                        else if (i == 1)
                        {
                            // Combo values are stored as their SelectedValue text, such as "1",
                            // and the load assigns them back through SelectedValue.
                            Test.ListIn(new XmlList(i, "TXVOX", comboBoxTxVox.SelectedValue.ToString()));
                        }

                        //RXVOX
                        else if (i == 2)
                        {
                            // RX VOX is stored as "0" or "1".
                            Test.ListIn(new XmlList(i, "RXVOX", comboBoxRxVox.SelectedValue.ToString()));
                        }

                        //サイドトーン
                        else if (i == 3)
                        {
                            // Side tone is stored as "0" to "5".
                            Test.ListIn(new XmlList(i, "SideTone", comboBoxSideTone.SelectedValue.ToString()));
                        }

                        //BatteryType
                        else if (i == 4)
                        {
                            // Battery type is stored as "0" or "1".
                            Test.ListIn(new XmlList(i, "Battery", comboBoxBattery.SelectedValue.ToString()));
                        }

                        //マイクゲイン
                        else if (i == 5)
                        {
                            // Mic gain is stored as "0" or "1".
                            Test.ListIn(new XmlList(i, "MicGain", comboBoxMicGain.SelectedValue.ToString()));
                        }

                        //通話系統
                        else if (i == 6)
                        {
                            // The communication system is stored at ID 6.
                            Test.ListIn(new XmlList(i, "CommunicateSystem", comboBoxCommunicateSystem.SelectedValue.ToString()));
                        }

                        //通話グループ
                        else if (i == 7)
                        {
                            // The group is stored at ID 7. The load reads it to decide which B
                            // values are valid.
                            Test.ListIn(new XmlList(i, "CommunicateGroup", comboBoxCommunicateGroup.SelectedValue.ToString()));
                        }

                        //通話グループA
                        else if (i == 8)
                        {
                            // If A has no selection, SelectedValue is null and ToString throws, so
                            // the save fails with SaveFileFailed.
                            Test.ListIn(new XmlList(i, "SelectGroupA", comboBoxSelectGroupA.SelectedValue.ToString()));
                        }

                        //通話グループB
                        else if (i == 9)
                        {
                            // B is stored at ID 9. In 1G+PGM mode its value is "0".
                            Test.ListIn(new XmlList(i, "SelectGroupB", comboBoxSelectGroupB.SelectedValue.ToString()));
                        }

                        //通話グループ（送信）
                        else if (i == 10)
                        {
                            // side is stored as "0" or "1" under the name Tolk.
                            Test.ListIn(new XmlList(i, "Tolk", side.ToString()));
                        }

                        //ラウド
                        else if (i == 11)
                        {
                            // The loud setting is stored as "0" to "2".
                            Test.ListIn(new XmlList(i, "LOUD", comboBoxLoud.SelectedValue.ToString()));
                        }

                        //Utl
                        else if (i == 12)
                        {
                            // UTL is stored as "0" to "2".
                            Test.ListIn(new XmlList(i, "UTL", comboBoxUtl.SelectedValue.ToString()));
                        }

                        //HSUtl
                        else if (i == 13)
                        {
                            // H/S UTL is stored as "0" to "2".
                            Test.ListIn(new XmlList(i, "HSUTL", comboBoxHsUtl.SelectedValue.ToString()));
                        }

                        //LogLevel
                        else if (i == 14)
                        {
                            // The log level is stored as its SelectedValue, 0 to 2.
                            Test.ListIn(new XmlList(i, "LogLevel", comboBoxLogLevel.SelectedValue.ToString()));
                        }

                        //Bluetooth_Mode
                        else if (i == 15)
                        {
                            // Bluetooth mode is stored as "0" or "1".
                            Test.ListIn(new XmlList(i, "ModeBT", comboBoxModeBT.SelectedValue.ToString()));
                        }

                        //Bluetooth_Power
                        else if (i == 16)
                        {
                            // Bluetooth enable is stored as "0" to "2".
                            Test.ListIn(new XmlList(i, "EnableBT", comboBoxEnableBT.SelectedValue.ToString()));
                        }

                        //消音設定
                        else if (17 <= i && i <= 22)
                        {
                            // i - 17 gives the grid row, so ID 19 stores row 2.
                            Test.ListIn(new XmlList(i, "NotifySound", dataGridViewNotifySound[1, i - 17].Value.ToString()));
                        }

                        //ID情報
                        else if (23 <= i && i <= 32)
                        {
                            // i - 22 gives the memory number and i - 23 the row, so ID 23 is
                            // stored as "MCID01" from row 0, and ID 32 as "MCID10" from row 9.
                            Test.ListIn(new XmlList(i, "MCID" + string.Format("{0:D2}", i - 22), dataGridViewIDDisplay[1, i - 23].Value.ToString()));
                        }

                        else if (33 <= i && i <= 42)
                        {
                            // ID 33 is stored as "MCName01" from row 0.
                            Test.ListIn(new XmlList(i, "MCName" + string.Format("{0:D2}", i - 32), dataGridViewIDDisplay[2, i - 33].Value.ToString()));
                        }

                        else if (43 <= i && i <= 52)
                        {
                            // bool.ToString writes "True" or "False", the only two strings the
                            // load accepts. ID 43 becomes "Check Select01".
                            Test.ListIn(new XmlList(i, "Check Select" + string.Format("{0:D2}", i - 42), dataGridViewIDDisplay[3, i - 43].Value.ToString()));
                        }

                    }

                    //シリアライズする
                    //シリアライズオブジェクトの作成
                    XmlSerializer serializer = new XmlSerializer(typeof(XmlTestObject));

                    //書き込むファイルを開く（UTF-8で書き込み）
                    wr = new StreamWriter(save_file, false, new UTF8Encoding(false));

                    //シリアル化し、XMLファイルに保存する
                    serializer.Serialize(wr, Test);

                    //ファイルを閉じる
                    wr.Close();

                    // The success message is shown after the writer has been closed.
                    MessageBox.Show(Resources.FileSaved, "MK9 System Manager", MessageBoxButtons.OK, MessageBoxIcon.Information);

                }
                catch (Exception ex)
                {
                    //ファイルを開いている場合
                    Console.WriteLine(ex);
                    // The message only has an OK button, so hangup then returns to the main menu,
                    // and a failed save closes this form.
                    DialogResult result = MessageBox.Show(Resources.SaveFileFailed, "MK9 System Manager", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    hangup(result);
                }
            }
        }

        /// <summary>
        /// Loadボタンを押したときに発生するイベント
        /// </summary>
        private void buttonLoad_Click(object sender, EventArgs e)
        {
            //読込フォームの表示
            OpenFileDialog open_f = new OpenFileDialog();

            //オープンした時に表示されるファイルを指定する
            DateTime dt = DateTime.Now;
            // The suggested file name follows the save pattern: today's date plus "TestBPset.xml".
            open_f.FileName = dt.ToString("yyyy_MM_dd") + "TestBPset.xml";

            //ファイルの種類を指定する
            open_f.Filter = Resources.XMLFilter;

            //タイトルを設定する
            open_f.Title = Resources.OpenDestination;

            //ディレクトリ復元するように設定する
            open_f.RestoreDirectory = true;

            // This is the default message for any failure that no range check replaces, such as a
            // missing entry or a value that is not a number. It is set before the dialog, so it
            // remains set if the user cancels.
            Error_str = Resources.FailedRead;

            //フォームをを閲覧しOKボタンが押されたとき
            if (open_f.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // Each file is parsed into a new XmlDocument.
                    XmlDocument xmlDoc = new XmlDocument();
                    // With no resolver, references to external resources in the file are not
                    // resolved.
                    xmlDoc.XmlResolver = null;
                    // A malformed file throws here and is reported with FailedRead.
                    xmlDoc.Load(open_f.FileName);
                    // The path follows the serialised shape of XmlTestObject: the XML-List root,
                    // the BPSetting array and its Setting items.
                    XmlNodeList NodeList = xmlDoc.SelectNodes("XML-List/BPSetting/Setting");

                    // Slots are indexed by the ID attribute. An ID outside 0 to 54 throws, a
                    // missing ID leaves a null that makes a later int.Parse throw, and for a
                    // repeated ID the last one wins. Controls are changed only in the second loop,
                    // after every entry has passed the checks.
                    string[] TestValue = new string[55];
                    //BPNo
                    string bpNoDigits = null;

                    // The ten check-box states are parsed during validation and applied in the
                    // second pass.
                    bool[] BoolArray = new bool[10];

                    // Entries are matched by their ID attribute, not by their order in the file.
                    foreach (XmlNode xn in NodeList)
                    {
                        // If an entry has no ID attribute, the indexer returns null and the read
                        // throws, which reports FailedRead.
                        int id = int.Parse(xn.Attributes["ID"].InnerText);
                        // Only the Value child is used. The Name element is ignored on load.
                        TestValue[id] = xn.SelectSingleNode("Value").InnerText;
                    }
                    //Value取り込んだ
                    //TestValue_set完了
                    for (int i = 0; i < 55; i++)
                    {
                        //BP番号
                        if (i == 0)
                        {
                            //***変数の取り込みのみ***//
                            Regex r = new Regex("[^0-9]");
                            // bpNoDigits keeps leading zeros, for example "007", and is shown as "No.007"
                            // after the load.
                            bpNoDigits = r.Replace(TestValue[i], "");

                            // For example, "No.007" becomes "007" and parses to 7, which passes. A
                            // value with no digits makes int.Parse throw, which reports
                            // FailedRead.
                            int value = int.Parse(bpNoDigits);

                            //ロード制限値チェック
                            if (0 <= value && value <= 999)
                            {
                                //予備
                            }
                            else
                            {
                                // A number above 999 is refused with OverRangeBPNo before any
                                // control changes.
                                Error_str = Resources.OverRangeBPNo;
                                throw new Exception();
                            }
                        }

                        //TXVOX
                        else if (i == 1)
                        {
                            //ロード制限値チェック
                            if (int.Parse(TestValue[i]) == 0 || int.Parse(TestValue[i]) == 1)
                            {
                                //予備
                            }
                            else
                            {
                                // A value that is not a number throws inside the check and reports
                                // FailedRead instead of this message.
                                Error_str = Resources.OverRangeTXVOX;
                                throw new Exception();
                            }
                        }

                        //RXVOX
                        else if (i == 2)
                        {
                            //ロード制限値チェック
                            if (int.Parse(TestValue[i]) == 0 || int.Parse(TestValue[i]) == 1)
                            {
                                //予備
                            }
                            else
                            {
                                // RX VOX must be 0 or 1.
                                Error_str = Resources.OverRangeRXVOX;
                                throw new Exception();
                            }
                        }

                        //サイドトーン
                        else if (i == 3)
                        {
                            //ロード制限値チェック
                            if (0 <= int.Parse(TestValue[i]) && int.Parse(TestValue[i]) <= 5)
                            {
                                //予備
                            }
                            else
                            {
                                // Side tone must be 0 to 5, the range of its dropdown.
                                Error_str = Resources.OverRangeSideTone;
                                throw new Exception();
                            }
                        }

                        //バッテリータイプ
                        else if (i == 4)
                        {
                            //ロード制限値チェック
                            if (int.Parse(TestValue[i]) == 0 || int.Parse(TestValue[i]) == 1)
                            {
                                //予備
                            }
                            else
                            {
                                // Battery type must be 0 or 1.
                                Error_str = Resources.OverRangeBattery;
                                throw new Exception();
                            }
                        }

                        //MICGAIN
                        else if (i == 5)
                        {
                            //ロード制限値チェック
                            if (int.Parse(TestValue[i]) == 0 || int.Parse(TestValue[i]) == 1)
                            {
                                //予備
                            }
                            else
                            {
                                // Mic gain must be 0 or 1.
                                Error_str = Resources.OverRangeMicGain;
                                throw new Exception();
                            }
                        }

                        //通話系統
                        else if (i == 6)
                        {
                            //ロード制限値チェック
                            if (int.Parse(TestValue[i]) == 0 || int.Parse(TestValue[i]) == 1)
                            {
                                //予備
                            }
                            else
                            {
                                // The communication system must be 0 or 1.
                                Error_str = Resources.OverRangeComSystem;
                                throw new Exception();
                            }
                        }

                        //通話グループ
                        else if (i == 7)
                        {

                            //ロード制限値チェック
                            if (int.Parse(TestValue[i]) == 0 || int.Parse(TestValue[i]) == 1)
                            {
                                //予備
                            }
                            else
                            {
                                // The group must be 0 or 1. Entry 9 depends on this result.
                                Error_str = Resources.OverRangeComGroup;
                                throw new Exception();
                            }
                        }

                        //通話グループA
                        else if (i == 8)
                        {
                            //ロード制限値チェック
                            if (1 <= int.Parse(TestValue[i]) && int.Parse(TestValue[i]) <= 4)
                            {
                                //予備
                            }
                            else
                            {
                                // Group A must be 1 to 4 in either group mode.
                                Error_str = Resources.OverRangeGroupA;
                                throw new Exception();
                            }
                        }

                        //通話グループB
                        else if (i == 9)
                        {
                            // i - 2 is entry 7, the communication group. With group 0, B must be
                            // exactly 0 (PGM); otherwise it must be 1 to 4. For example, group 1
                            // with B = 0 is refused. A and B are not compared with each other
                            // here.
                            if (int.Parse(TestValue[i - 2]) == 0) //make PGM
                            {
                                if (int.Parse(TestValue[i]) != 0)
                                {
                                    // Any nonzero B in 1G+PGM mode is refused.
                                    Error_str = Resources.OverRangeGroupB;
                                    throw new Exception();
                                }
                            }
                            else //make GROUP
                            {
                                //ロード制限値チェック
                                if (1 <= int.Parse(TestValue[i]) && int.Parse(TestValue[i]) <= 4)
                                {
                                    //予備
                                }
                                else
                                {
                                    // In 2G mode, B outside 1 to 4 is refused.
                                    Error_str = Resources.OverRangeGroupB;
                                    throw new Exception();
                                }
                            }
                        }

                        //通話グループ(送信)
                        else if (i == 10)
                        {
                            // side is assigned during validation, before the later entries are
                            // checked.
                            side = int.Parse(TestValue[i]);

                            //ロード制限値チェック
                            if (side == 0 || side == 1)
                            {
                                //予備
                            }
                            else
                            {
                                // The talk group must be 0 or 1.
                                Error_str = Resources.OverRangeTolkGroup;
                                throw new Exception();
                            }
                        }

                        //ラウド通話
                        else if (i == 11)
                        {
                            //ロード制限値チェック
                            if (int.Parse(TestValue[i]) == 0 || int.Parse(TestValue[i]) == 1 || int.Parse(TestValue[i]) == 2)
                            {
                                //予備
                            }
                            else
                            {
                                // Loud must be 0, 1 or 2.
                                Error_str = Resources.OverRangeLOUD;
                                throw new Exception();
                            }
                        }

                        //UTL
                        else if (i == 12)
                        {
                            //ロード制限値チェック
                            if (0 <= int.Parse(TestValue[i]) && int.Parse(TestValue[i]) <= 2)
                            {
                                //予備
                            }
                            else
                            {
                                // UTL must be 0 to 2.
                                Error_str = Resources.OverRangeUTL;
                                throw new Exception();
                            }
                        }

                        //HS UTL
                        else if (i == 13)
                        {
                            //ロード制限値チェック
                            if (0 <= int.Parse(TestValue[i]) && int.Parse(TestValue[i]) <= 2)
                            {
                                //予備
                            }
                            else
                            {
                                // H/S UTL must be 0 to 2.
                                Error_str = Resources.OverRangeHSUTL;
                                throw new Exception();
                            }
                        }

                        //ログレベル
                        else if (i == 14)
                        {
                            // The log level must be 0 to 2.
                            if (0 <= int.Parse(TestValue[i]) && int.Parse(TestValue[i]) <= 2)
                            {
                                //予備
                            }
                            else
                            {
                                // A log level outside 0 to 2 is refused with its own message.
                                Error_str = Resources.OverRangeLogLv;
                                throw new Exception();
                            }
                        }

                        //BTMode
                        else if (i == 15)
                        {
                            //ロード制限値チェック
                            if (int.Parse(TestValue[i]) == 0 || int.Parse(TestValue[i]) == 1)
                            {
                                //予備
                            }
                            else
                            {
                                // Bluetooth mode must be 0 or 1.
                                Error_str = Resources.OverRangeBtMode;
                                throw new Exception();
                            }
                        }

                        //BTEnable
                        else if (i == 16)
                        {
                            // Bluetooth enable must be 0 to 2.
                            if (0 <= int.Parse(TestValue[i]) && int.Parse(TestValue[i]) <= 2)
                            {
                                //予備
                            }
                            else
                            {
                                // A value outside 0 to 2 is refused with OverRangeBtEnable.
                                Error_str = Resources.OverRangeBtEnable;
                                throw new Exception();
                            }
                        }

                        //消音
                        else if (17 <= i && i <= 22)
                        {
                            // The range 0 to 3 matches the four entries of the mute dropdown built
                            // in the constructor.
                            if (0 <= int.Parse(TestValue[i]) && int.Parse(TestValue[i]) <= 3)
                            {
                                //予備
                            }
                            else
                            {
                                // The message starts with the label of the failing row, the same
                                // resource shown in column 0. For example, i = 19 is row 2 and
                                // uses ReqContact.
                                if (i == 17)
                                {
                                    Error_str = Resources.ReduceVoltage + Resources.OverRange;
                                }
                                else if (i == 18)
                                {
                                    Error_str = Resources.OutOfService + Resources.OverRange;
                                }
                                else if (i == 19)
                                {
                                    Error_str = Resources.ReqContact + Resources.OverRange;
                                }
                                else if (i == 20)
                                {
                                    Error_str = Resources.SettingNotificationPress + Resources.OverRange;
                                }
                                else if (i == 21)
                                {
                                    Error_str = Resources.VolPress + Resources.OverRange;
                                }
                                else if (i == 22)
                                {
                                    Error_str = Resources.GroupSwitch + Resources.OverRange;
                                }
                                else
                                {
                                    Error_str = Resources.OverRangeTvol;
                                }
                                // The plain Exception carries the chosen message to the catch.
                                throw new Exception();
                            }
                        }

                        //ID情報
                        else if (23 <= i && i <= 32)
                        {
                            //ロード制限値チェック
                            if (8 < TestValue[i].Length) //数値とAsciiを合わせて、八文字以下であれば、予備値を入れておく
                            {
                                // IDs may have at most eight characters, the limit of the register
                                // column. The grid position shows the memory number: i - 22 gives
                                // 1 to 10.
                                Error_str = Resources.Grid + "[2, " + (i - 22).ToString() + "] " + Resources.MCIDTooLarge;
                                throw new Exception();
                            }
                            //ロード制限ASCII値チェック
                            for (int j = 0; j < TestValue[i].Length; j++)       //入力されている数だけ回す
                            {
                                // A character for which WordCheck returns true makes the file
                                // invalid. dataGridViewIDRegister_KeyPress applies the same test
                                // to typed keys, so a loaded ID follows the same rule as a typed
                                // one.
                                if (ascii.WordCheck(TestValue[i][j]))       //ascii内容（0x00 ～ 0x1F 以外）: OK
                                {
                                    // The first refused character stops validation and names the
                                    // memory position.
                                    Error_str = Resources.Grid + "[2, " + (i - 22).ToString() + "] " + Resources.OverRange;
                                    throw new Exception();
                                }
                            }
                        }

                        //ID情報
                        else if (33 <= i && i <= 42)
                        {
                            //ロード制限値チェック
                            if (10 < TestValue[i].Length)   //10文字以下で、予備値を入れておく
                            {
                                // Names may have at most ten characters, the limit of the name
                                // columns. Their characters are not checked.
                                Error_str = Resources.Grid + "[3, " + (i - 32).ToString() + "] " + Resources.MCIDNameTooLong;
                                throw new Exception();
                            }
                        }

                        //ID情報
                        else if (43 <= i && i <= 52)
                        {

                            // The value is compared as text, in the exact form bool.ToString
                            // produced on save.
                            string mcSelText = TestValue[i];      //文字列で取っている
                            //ロード制限値チェック
                            if (String.Equals(mcSelText, "True") || String.Equals(mcSelText, "False"))
                            {
                                //予備
                                BoolArray[i - 43] = Convert.ToBoolean(mcSelText);
                                //Bool型に変換できるので、位置を置く（実施
                            }
                            else
                            {
                                // Anything other than exactly "True" or "False", including "true",
                                // is refused.
                                Error_str = Resources.Grid + "[4, " + (i - 42).ToString() + "]:" + Resources.IneligibleValue;
                                throw new Exception();
                            }
                        }
                    }

                    //Form_View 完了（but　ReadをすればForm_ViewBoxの映像は消えるので、ここでのFormWrite）
                    //だからここでFromBPSetting系の関数を呼ぶ必要はない
                    for (int i = 0; i < 55; i++)
                    {
                        //BP番号
                        if (i == 0)
                        {
                            ////***GridView書込***///
                            textBoxBPNo.Text = "No." + bpNoDigits;
                        }

                        //TXVOX
                        else if (i == 1)
                        {
                            //表示形式を決める
                            comboBoxTxVox.SelectedValue = int.Parse(TestValue[i]);
                        }

                        //RXVOX
                        else if (i == 2)
                        {
                            //表示形式を決める
                            comboBoxRxVox.SelectedValue = int.Parse(TestValue[i]);
                        }

                        //サイドトーン
                        else if (i == 3)
                        {
                            //表示形式を決める
                            comboBoxSideTone.SelectedValue = int.Parse(TestValue[i]);
                        }

                        //BatteryType
                        else if (i == 4)
                        {
                            //表示形式を決める
                            comboBoxBattery.SelectedValue = int.Parse(TestValue[i]);
                        }

                        //MICGAIN
                        else if (i == 5)
                        {
                            //表示形式を決める
                            comboBoxMicGain.SelectedValue = int.Parse(TestValue[i]);
                        }

                        //ALCは presetも loadもできない
                        //通話系統
                        else if (i == 6)
                        {
                            //表示形式を決める
                            comboBoxCommunicateSystem.SelectedValue = int.Parse(TestValue[i]);
                        }

                        //通話グループ
                        else if (i == 7)
                        {
                            //表示形式を決める
                            comboBoxCommunicateGroup.SelectedValue = int.Parse(TestValue[i]);
                        }

                        //通話グループA
                        else if (i == 8)
                        {
                            //表示形式を決める
                            BGroup = null;  // as in BPSetting_Read: A is checked against the file's B
                            // Entry 7 has already rebuilt the A and B lists for the loaded group,
                            // so values such as 4 exist when A is set. Setting the value a combo
                            // already has raises no event.
                            comboBoxSelectGroupA.SelectedValue = int.Parse(TestValue[i]);
                        }

                        //通話グループB
                        else if (i == 9)
                        {
                            //表示形式を決める
                            comboBoxSelectGroupB.SelectedValue = int.Parse(TestValue[i]);
                            // A B equal to the one shown raises no event: BGroup is taken again.
                            BGroup = comboBoxSelectGroupB.SelectedValue?.ToString();
                        }

                        //通話グループ（送信）
                        else if (i == 10)
                        {
                            //表示形式を決める
                            if (side == 0)
                            {
                                // side already holds the loaded value from validation. Checking
                                // the radio button keeps the screen in step with it.
                                radioButtonSelectTalkA.Checked = true;
                            }
                            else
                            {
                                // Any side other than 0 checks B; validation has already limited
                                // side to 1 here.
                                radioButtonSelectTalkB.Checked = true;
                            }
                        }

                        ////***GridView書込***///
                        //ラウド通話
                        else if (i == 11)
                        {
                            //表示形式を決める
                            comboBoxLoud.SelectedValue = int.Parse(TestValue[i]);
                        }

                        //UTL
                        else if (i == 12)
                        {
                            //表示形式を決める
                            comboBoxUtl.SelectedValue = int.Parse(TestValue[i]);
                        }

                        //HS UTL
                        else if (i == 13)
                        {
                            //表示形式を決める
                            comboBoxHsUtl.SelectedValue = int.Parse(TestValue[i]);
                        }

                        //LogLevel
                        else if (i == 14)
                        {
                            //表示形式を決める
                            comboBoxLogLevel.SelectedValue = int.Parse(TestValue[i]);
                        }

                        //Bluetooth_Mode
                        else if (i == 15)
                        {
                            //表示形式を決める
                            comboBoxModeBT.SelectedValue = int.Parse(TestValue[i]);
                        }

                        //Bluetooth_Power
                        else if (i == 16)
                        {
                            //表示形式を決める
                            comboBoxEnableBT.SelectedValue = int.Parse(TestValue[i]);
                        }

                        //消音設定
                        else if (17 <= i && i <= 22)
                        {
                            //表示形式を決める
                            dataGridViewNotifySound[1, i - 17].Value = int.Parse(TestValue[i]);
                        }

                        //ID Display
                        else if (23 <= i && i <= 32)
                        {
                            //表示形式を決める
                            dataGridViewIDDisplay[1, i - 23].Value = TestValue[i];
                        }

                        else if (33 <= i && i <= 42)
                        {
                            //表示形式を決める
                            dataGridViewIDDisplay[2, i - 33].Value = TestValue[i];
                        }

                        else if (43 <= i && i <= 52)
                        {
                            //表示形式を決める
                            dataGridViewIDDisplay[3, i - 43].Value = BoolArray[i - 43];
                        }
                    }
                    // Shown only after both passes have finished. Nothing is sent to the BP until
                    // Write is pressed.
                    MessageBox.Show(Resources.FileRead, "MK9 System Manager", MessageBoxButtons.OK, MessageBoxIcon.Information);

                }
                catch (Exception ex)
                {
                    //ファイルを開いている場合
                    Console.WriteLine(ex);
                    // Shows the message of the check that failed, or FailedRead for parse and file
                    // errors.
                    DialogResult result = MessageBox.Show(Error_str, "MK9 System Manager", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // On OK, a failed load returns to the main menu and closes this form.
                    hangup(result);
                }
                finally
                {
                    // Cleared only when a file was chosen. A cancelled dialog leaves FailedRead in
                    // Error_str.
                    Error_str = null;
                }
            }
        }
        #endregion

        #region ログ関係ボタン
        /// <summary>
        /// ログ記録開始ボタン
        /// </summary>
        private void buttonStartLog_Click(object sender, EventArgs e)
        {
            //USB接続オープン
            USB_SerialOpen();

            //接続ポートがオープンされている場合
            if (serialPort1.IsOpen == true)
            {
                //ログが取得されていない場合：0x22
                if (logst == 1)
                {
                    // Every path in this branch returns, so the code after the if block runs only
                    // when logst is not 1.
                    try
                    {
                        // Set before the call, so a failure inside StartLog shows SendError unless
                        // the helper changes it.
                        Error_str = Resources.SendError;
                        // logst goes in by reference. Both branches make the same call, so which
                        // action the BP takes depends on the value passed in and on the helper.
                        serial.StartLog(ref Error_str, ref logst);
                        // The label changes only after StartLog returns without an exception.
                        buttonStartLog.Text = Resources.LogStop;

                        return;
                    }
                    catch (TimeoutException ex)
                    {
                        // A timeout shows the fixed TimeOut text instead of Error_str.
                        Console.WriteLine(ex);

                        DialogResult result = MessageBox.Show(Resources.TimeOut, "MK9 System Manager", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // On OK, hangup leaves the screen.
                        hangup(result);

                        return;
                    }
                    catch (Exception ex)
                    {
                        // Other failures show Error_str, normally SendError.
                        Console.WriteLine(ex);
                        DialogResult result1 = MessageBox.Show(Error_str, "MK9 System Manager", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // This failure also leads to hangup.
                        hangup(result1);

                        return;
                    }
                    finally
                    {
                        // The port opened at the top of the handler is closed on every exit from
                        // this branch.
                        Error_str = null;
                        serialPort1.Close();
                    }
                }

                //ログ取得中の場合
                try
                {
                    // This branch runs when the log is marked as running (logst 0). The same call
                    // is made, and only the label text differs.
                    Error_str = Resources.SendError;
                    serial.StartLog(ref Error_str, ref logst);
                    // The label goes back to LogStart after the call returns.
                    buttonStartLog.Text = Resources.LogStart;

                    return;
                }
                catch (TimeoutException ex)
                {
                    // The timeout handling is the same as in the first branch.
                    Console.WriteLine(ex);

                    DialogResult result = MessageBox.Show(Resources.TimeOut, "MK9 System Manager", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // On OK, hangup closes the form.
                    hangup(result);

                    return;
                }
                catch (Exception ex)
                {
                    // Other failures show Error_str.
                    Console.WriteLine(ex);
                    DialogResult result1 = MessageBox.Show(Error_str, "MK9 System Manager", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // This failure also leads to hangup.
                    hangup(result1);

                    return;
                }
                finally
                {
                    // The port is closed and the message cleared on every exit.
                    Error_str = null;
                    serialPort1.Close();
                }
            }
            else
            {
                //無し
                return;
            }
        }

        /// <summary>
        /// ログファイル取得ボタン
        /// </summary>
        private void buttonGetLog_Click(object sender, EventArgs e)
        {
            // The port is opened before the file dialog and stays open while the dialog is shown.
            USB_SerialOpen();

            // Without an open port, nothing happens and no dialog appears.
            if (serialPort1.IsOpen == true)
            {
                //保存フォームの表示
                SaveFileDialog save_f = new SaveFileDialog();
                //システムの日付設定を取得する
                DateTime dt = DateTime.Now;

                //ファイルの名前を設定する
                save_f.FileName = dt.ToString("yyyy_MM_dd");

                //ファイルの種類を指示する
                save_f.Filter = Resources.LogFile + "|*.log";

                //タイトルを設定する
                save_f.Title = Resources.SaveDestination;

                //ディレクトリを復元するように設定する
                save_f.RestoreDirectory = true;

                // UTF-8用のEncodingオブジェクトを作っておく
                System.Text.Encoding enc = System.Text.Encoding.GetEncoding("UTF-8");

                //フォームを閲覧としOKボタンが押されたとき
                if (save_f.ShowDialog() == DialogResult.OK)
                {
                    // The transfer runs only after the user has chosen a file.
                    try
                    {
                        // This message is shown if GetLog throws anything other than a timeout.
                        Error_str = Resources.LogGetFailed;
                        // The dialog itself is passed in, so the helper takes the target file from
                        // it and writes the log with the UTF-8 encoding created above.
                        serial.GetLog(ref Error_str, enc, save_f);        //write
                        // The success message is written to the console.
                        Console.WriteLine("File write complete.");
                        // Shown only after GetLog has returned.
                        MessageBox.Show(Resources.LogGet, "MK9 System Manager", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    catch (TimeoutException ex)
                    {
                        // A timeout during the transfer shows the fixed TimeOut text.
                        Console.WriteLine(ex);

                        DialogResult result = MessageBox.Show(Resources.TimeOut, "MK9 System Manager", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // On OK, hangup returns to the main menu.
                        hangup(result);

                        return;
                    }
                    catch (Exception ex)
                    {
                        // Other failures show LogGetFailed, unless the helper has changed
                        // Error_str.
                        Console.WriteLine(ex);
                        DialogResult result1 = MessageBox.Show(Error_str, "MK9 System Manager", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // This failure also leads to hangup.
                        hangup(result1);

                        return;
                    }
                    finally
                    {
                        // The port is closed on every exit, including the returns in the catch
                        // blocks.
                        serialPort1.Close();
                        Error_str = null;
                    }
                }
                else
                {
                    // Cancelled: the port opened for the transfer is closed again.
                    serialPort1.Close();
                }
            }
            else
            {
                // Nothing is done when the port could not be opened.
                return;
            }
        }

        /// <summary>
        /// ログエリア削除ボタンを押したときに発生するイベント
        /// </summary>
        private void buttonClearLog_Click(object sender, EventArgs e)
        {
            // The port is opened just for the single clear command.
            USB_SerialOpen();

            // When the port is not open, the handler returns without a message.
            if (serialPort1.IsOpen == true)
            {
                // A successful clear shows no message.
                try
                {
                    // SendError is the message shown if the clear command fails.
                    Error_str = Resources.SendError;
                    serial.LogClear(ref Error_str);             //ログ削除
                    // The return still runs the finally block, which closes the port.
                    return;
                }
                catch (TimeoutException ex)
                {
                    // A timeout is reported with the fixed text.
                    Console.WriteLine(ex);

                    DialogResult result = MessageBox.Show(Resources.TimeOut, "MK9 System Manager", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // On OK, hangup closes the form.
                    hangup(result);

                    return;
                }
                catch (Exception ex)
                {
                    // Other failures show Error_str.
                    Console.WriteLine(ex);
                    DialogResult result1 = MessageBox.Show(Error_str, "MK9 System Manager", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // This failure also leads to hangup.
                    hangup(result1);

                    return;
                }
                finally
                {
                    // The message is cleared and the port closed on every exit.
                    Error_str = null;
                    serialPort1.Close();
                }
            }
            else
            {
                return;
            }
        }
        #endregion
        /// <summary>
        /// 通話群Aがデフォルトの選択通話隊
        /// </summary>
        private void radioButtonSelectTalkA_CheckedChanged(object sender, EventArgs e)
        {
            // 0 stands for talk group A. WriteGroupSel sends it, and the save stores it as Tolk.
            side = 0x0000;
        }
        /// <summary>
        /// 通話群Bがデフォルトの選択通話隊
        /// </summary>
        private void radioButtonSelectTalkB_CheckedChanged(object sender, EventArgs e)
        {
            // 1 stands for talk group B.
            side = 0x0001;
        }

        #region 復帰ボタン
        /// <summary>
        /// 初期化ボタンが押された時
        /// </summary>
        private void buttonInitialize_Click(object sender, EventArgs e)
        {
            //確認メッセージ
            DialogResult msg = MessageBox.Show(Resources.StartInitialize, "MK9 System Manager", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);

            // Cancel leaves the BP untouched.
            if (msg == DialogResult.OK)
            {
                //接続ポートがオープンされている場合
                USB_SerialOpen();

                // Without an open port, nothing is sent.
                if (serialPort1.IsOpen == true)
                {
                    try
                    {
                        // SendError is the message if the initialize command or the read after it
                        // fails, until BPSetting_Read sets its own message.
                        Error_str = Resources.SendError;
                        // The BP is told to initialise its settings before they are read back.
                        serial.Initialize(ref Error_str);
                        // Reading right after the reset shows the values the BP now holds.
                        // BPInfo_Read is not run again, so versions and IDs keep their earlier
                        // display.
                        BPSetting_Read();
                        // Shown only after the read-back has finished.
                        MessageBox.Show(Resources.InitializeComp, "MK9 System Manager", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // The return still runs the finally block, which closes the port.
                        return;
                    }
                    catch (TimeoutException ex)
                    {
                        // A timeout during the reset or the read shows the fixed TimeOut text.
                        Console.WriteLine(ex);
                        DialogResult result = MessageBox.Show(Resources.TimeOut, "MK9 System Manager", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // On OK, hangup returns to the main menu.
                        hangup(result);
                        return;
                    }
                    catch (Exception ex)
                    {
                        // Other failures show whatever Error_str holds at that point.
                        Console.WriteLine(ex);
                        DialogResult result1 = MessageBox.Show(Error_str, "MK9 System Manager", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // This failure also leads to hangup.
                        hangup(result1);
                        return;
                    }
                    finally
                    {
                        // The message is cleared and the port closed on every exit.
                        Error_str = null;
                        serialPort1.Close();
                    }
                }
                else
                {
                    return;
                }
            }
            else
            {

            }
        }
        #endregion
        #endregion

        /// <summary>
        /// IDをデータグリッドで操作しているときに発生する。
        /// </summary>
        private void dataGridViewIDRegister_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Entering the memory-number cell sends F4 through SendKeys, which opens its dropdown
            // without a second click.
            DataGridView dgv = (DataGridView)sender;

            //メモリ番号列
            if (dgv.Columns[e.ColumnIndex].Name == "Column1")
            {
                //Column1は、ComboBoxColumnのとき。
                if (dgv.Columns[e.ColumnIndex] is DataGridViewComboBoxColumn)
                {
                    //ドロップダウンを開く
                    SendKeys.Send("{F4}");
                }
            }

            if (dgv.Columns[e.ColumnIndex].Name == "Column3")
            {
                if (dgv.Columns[e.ColumnIndex] is DataGridViewComboBoxColumn)
                {
                    //編集を開始する
                    SendKeys.Send("{F2}");
                }
            }

            if (dgv.Columns[e.ColumnIndex].Name == "Column2")
            {
                if (dgv.Columns[e.ColumnIndex] is DataGridViewComboBoxColumn)
                {
                    //編集を開始する
                    SendKeys.Send("{F2}");
                }
            }
        }

        /// <summary>
        /// フォームが閉じられたとき
        /// </summary>
        private void FormBPSetting_FormClosed(object sender, FormClosedEventArgs e)
        {
            //D2XX(USB)接続の解除
            if (serialPort1.IsOpen == true)
            {
                // The port is closed if a handler left it open when the form closed.
                serialPort1.Close();
            }

            //フォームにて×ボタンを押下しての終了であること
            if (CloseFlag == false && e.CloseReason == CloseReason.UserClosing)
            {
                // The application exits only when the user closed the window directly. Paths that
                // return to the main menu set CloseFlag first, so they keep the application
                // running.
                Application.Exit();
            }
        }

        /// <summary>
        /// 調整メニュークリック
        /// </summary>
        public override void ToolStripMenuItemAdjustment_Click(object sender, EventArgs e)
        {
            //フォーム制御フラグをたてる。
            CloseFlag = true;

            // CloseFlag is set first, so closing this form does not end the application. The
            // adjustment form receives the same main menu reference.
            FormAdjustmentBP formAdjustmentBP = new FormAdjustmentBP(mainMenu);
            formAdjustmentBP.Show();
            // This form closes after the adjustment form is shown.
            Close();
        }

        /// <summary>
        /// IPアドレス設定メニュークリック
        /// </summary>
        public override void ToolStripMenuItemSettingIPAddress_Click(object sender, EventArgs e)
        {
            // The IP address form opens as a modal dialog over this form.
            FormIPAddressSetting formIPAddressSetting = new FormIPAddressSetting();
            formIPAddressSetting.ShowDialog();
        }

        /// <summary>
        /// バージョン表示メニュークリック
        /// </summary>
        public override void ToolStripMenuItemVersion_Click(object sender, EventArgs e)
        {
            // The version form opens as a modal dialog, and this form stays open behind it.
            FormVersionDisplay formVersion = new FormVersionDisplay();
            formVersion.ShowDialog();
        }

        #region IDのManual書込
        /// <summary>
        /// IDの書込ボタンを押したときに発生するイベント
        /// </summary>
        private void buttonWriteID_Click(object sender, EventArgs e)
        {
            // Any failure shows FailedWrite without calling hangup, so the form stays open.
            try
            {
                //前処理
                Error_str = Resources.FailedWrite;

                //番号と複合表記
                if (dataGridViewIDRegister[0, 0].Value != null)
                {    
                    // The cell holds ItemValue 1 to 10 (Mono's combo cell keeps the shown text,
                    // "Memory03"; its digits are the same number), so memoryNo - 1 is the display row.
                    // For example, Memory03 gives 3 and row index 2.
                    int memoryNo = int.Parse(Regex.Replace(dataGridViewIDRegister[0, 0].Value.ToString(), "[^0-9]", ""));

                    // The ID to copy into the display row.
                    string mcId;
                    // An empty ID cell becomes eight zeros, the same length as the limit for IDs.
                    if (dataGridViewIDRegister[1, 0].Value != null)
                    {
                        mcId = dataGridViewIDRegister[1, 0].Value.ToString();
                    }
                    else
                    {
                        // The fallback ID is eight zeros.
                        mcId = "00000000";
                    }

                    //CD表示
                    string mcName;
                    // An empty name cell becomes an empty string.
                    if (dataGridViewIDRegister[2, 0].Value != null)
                    {
                        mcName = dataGridViewIDRegister[2, 0].Value.ToString();
                    }
                    else
                    {
                        // The fallback name is an empty string.
                        mcName = "";
                    }

                    //表示だけ！（ちゃんとSend operation必要）
                    dataGridViewIDDisplay[1, memoryNo - 1].Value = mcId;
                    // Only the display grid changes. The values reach the BP when
                    // buttonWrite_Click sends all ten rows.
                    dataGridViewIDDisplay[2, memoryNo - 1].Value = mcName;

                }
                else
                {
                    //なにもしない
                }
            }
            catch (Exception ex)
            {
                // The exception is written to the console only.
                Console.WriteLine(ex);
                // The message is FailedWrite, set at the top of the try.
                MessageBox.Show(Error_str, "MK9 System Manager", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // No hangup is called, so the form stays open after this error.
                return;
            }
            finally
            {
                // The message is cleared whether or not the copy succeeded.
                Error_str = null;
            }
        }
        #endregion
        /// <summary>
        /// フォームのリサイズイベント
        /// </summary>
        private void FormBPSetting_SizeChanged(object sender, EventArgs e)
        {
            //ページタイトルパネルサイズを調整する
            panelPageTitle.Size = new Size(ClientSize.Width, 25);
        }

        #region メッセージループで行うメソッド
        /// <summary>
        /// 外部ドライブをマウントし接続のオープンをする
        /// </summary>
        public void USB_SerialOpen()
        {
            // The helper receives the stored port name and this form's SerialPort. Every handler
            // checks serialPort1.IsOpen afterwards, because the open may fail.
            serial.USB_SerialOpen(portName, this.serialPort1);
        }

        /// <summary>
        /// ドロップダウンリストが開いた状態でキーを押した時
        /// </summary>
        private void comboBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Marking every key press as handled means typed characters never reach the setting
            // combo boxes.
            e.Handled = true;
        }

        /// <summary>
        /// D2XX(USB)からSerialPortにデータを受信した時
        /// </summary>
        private void serialPort1_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
        }

        /// <summary>
        /// セルエディット終了
        /// </summary>
        private void dataGridViewIDRegister_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            //イベント削除
            if (dataGridViewComboBox != null)
            {
                // Unsubscribing when the edit ends keeps one subscription at most on the editing
                // control, which the grid reuses for later edits.
                dataGridViewComboBox.SelectedIndexChanged -= new EventHandler(dataGridViewComboBox_SelectedIndexChanged);
                // Clearing the field keeps this block from running again before the next edit
                // begins.
                dataGridViewComboBox = null;
            }
        }

        /// <summary>
        /// エディットコントロール表示状態の変化
        /// </summary>
        private void dataGridViewIDRegister_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // DataGridViewのセルが編集中(描画済み）の場合のみ、イベントを挿入する
            if (e.Control is DataGridViewTextBoxEditingControl)
            {
                
                // Used only to find the column of the cell being edited.
                DataGridView dgv = (DataGridView)sender;

                //特定のセルをコントロールキーをかけるためにイベントを挿入する
                // 別のイベントが登録中の場合、一度削除してから挿入する
                DataGridViewTextBoxEditingControl tb = (DataGridViewTextBoxEditingControl)e.Control;
                // The grid reuses the same text editor, so the key filter is removed before it is
                // added. Without this, each edit would add one more subscription.
                tb.KeyPress -= new KeyPressEventHandler(dataGridViewIDRegister_KeyPress);//誤操作（２回目）防止対策

                //個別に文法チェックを行う位置
                if (dgv.CurrentCell.OwningColumn.Name == "Column3")
                {
                    //KeyPress 処理を追加
                    tb.KeyPress += new KeyPressEventHandler(dataGridViewIDRegister_KeyPress);
                }
                else if (dgv.CurrentCell.OwningColumn.Name == "Column2")
                {
                    //KeyPress 処理を追加
                    tb.KeyPress += new KeyPressEventHandler(dataGridViewIDRegister_KeyPress);
                }
                else
                {
                }
            }

            // This block handles the combo editor, which appears only for the memory-number
            // column.
            if (e.Control is DataGridViewComboBoxEditingControl)
            {
                // The editor is stored so that CellEndEdit can unsubscribe from it.
                dataGridViewComboBox = (DataGridViewComboBoxEditingControl)e.Control;

                //全てのセルにイベント挿入
                dataGridViewComboBox.SelectedIndexChanged += new EventHandler(dataGridViewComboBox_SelectedIndexChanged);
            }
        }

        /// <summary>
        /// ComboBoxのセレクトが変更されたときの処理
        /// </summary>
        private void dataGridViewComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The list order is Memory01 to Memory10, so the selected index equals the display
                // row. For example, choosing Memory03 gives index 2, and the ID and name of row 2
                // are copied. An index of -1 throws and is only logged.
                int rowIndex = ((DataGridViewComboBoxEditingControl)sender).SelectedIndex;

                // The chosen memory's current ID is copied into the register row, so the user
                // edits from its present value.
                dataGridViewIDRegister[1, 0].Value = dataGridViewIDDisplay[1, rowIndex].Value;
                // The name is copied in the same way.
                dataGridViewIDRegister[2, 0].Value = dataGridViewIDDisplay[2, rowIndex].Value;

            }
            catch (Exception ex)
            {
                // The exception is written to the console only; the register row is left as it
                // was.
                Console.WriteLine(ex);
            }
        }

        /// <summary>
        /// IDのKeyPressイベント
        /// </summary>
        private void dataGridViewIDRegister_KeyPress(object sender, KeyPressEventArgs e)
        {
            //テキストボックスに入力された文字をチェック
            if (ascii.WordCheck(e.KeyChar) && (e.KeyChar != (char)8))
            {
               // A character for which WordCheck returns true is discarded. Backspace (8) is
               // always let through, so the user can still delete text.
               e.Handled = true;
            }
        }

        /// <summary>
        /// ID手動登録描画
        /// </summary>
        private void dataGridViewIDDisplay_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (dataGridViewIDDisplay.CurrentCellAddress.X == 0 && dataGridViewIDDisplay.IsCurrentCellDirty)
            {
                dataGridViewIDDisplay.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        /// <summary>
        /// データグリッドID文字列書き込み
        /// </summary>
        private void dataGridViewIDDisplay_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            int index = e.ColumnIndex;
        }
        #endregion

        #region Serial
        #region BP設定
        /// <summary>
        /// BP設定読込
        /// </summary>
        public void BPSetting_Read()
        {
            //前処理
            Res_init();                                 //返送値初期化処理
            // This is set after Res_init, which clears Error_str, and stays as the message for
            // every read in this method.
            Error_str = Resources.BPReadError;
            //各コマンド通信を行う

            //BPNo(BLUETOOTHID)
            int valuenum = serial.ReadBPNo(ref Error_str);

            //テキストボックスに反映
            textBoxBPNo.Text = "No." + string.Format("{0:D3}", valuenum);

            //TXVOX
            comboBoxTxVox.SelectedValue = serial.ReadTXVOX(ref Error_str);

            //RXVOX
            comboBoxRxVox.SelectedValue = serial.ReadRXVOX(ref Error_str);

            //消音設定
            for (int Index = 0; Index < 6; Index++)
            {
                // Rows 0 to 5 are read with their own index, matching the order used when writing.
                dataGridViewNotifySound[1, Index].Value = serial.ReadTvol(ref Error_str, Index);
            }

            //SideTone
            comboBoxSideTone.SelectedValue = serial.ReadSideTone(ref Error_str);

            //BatteryType
            comboBoxBattery.SelectedValue = serial.ReadBattery(ref Error_str);

            //MicGain
            comboBoxMicGain.SelectedValue = serial.ReadMicGain(ref Error_str);

            //通話系統
            // The communication system is set before the group and UTL reads. Once initialize is
            // true its handler resets groups A/B and UTL, and the reads below overwrite that
            // reset.
            comboBoxCommunicateSystem.SelectedValue = serial.ReadComSystem(ref Error_str);

            //通話グループ
            // Setting the group rebuilds the A/B lists. This must happen before A and B are set,
            // and ReadGroupB is passed this same value.
            comboBoxCommunicateGroup.SelectedValue = serial.ReadComGroup(ref Error_str);

            //通話グループA
            int groupA = serial.ReadGroupA(ref Error_str);
            // A is checked against the B read below, not against the B still on the screen.
            BGroup = null;
            comboBoxSelectGroupA.SelectedValue = groupA;

            //通話グループB
            comboBoxSelectGroupB.SelectedValue = serial.ReadGroupB(ref Error_str, (int)comboBoxCommunicateGroup.SelectedValue);
            // A B equal to the one shown raises no event, so BGroup, cleared above, is taken
            // again from the combo for the check of later changes.
            BGroup = comboBoxSelectGroupB.SelectedValue?.ToString();

            //通話グループ（送信）
            side = serial.ReadTolkGroup(ref Error_str);
            // A read value of 0 checks A; any other value checks B, while side keeps the value
            // that was read.
            if (side == 0)
            {
                radioButtonSelectTalkA.Checked = true;
            }
            else
            {
                radioButtonSelectTalkB.Checked = true;
            }

            //ラウド通話
            comboBoxLoud.SelectedValue = serial.ReadLOUD(ref Error_str);

            //Utl
            comboBoxUtl.SelectedValue = serial.ReadUTL(ref Error_str);

            //HS Utl
            comboBoxHsUtl.SelectedValue = serial.ReadHSUTL(ref Error_str);

            //ログ状態
            if (serial.ReadLogSt(ref Error_str) == 0)
            {
                // A log state of 0 sets the button to LogStart and logst to 1, so the next press
                // starts logging.
                buttonStartLog.Text = Resources.LogStart;
                logst = 1;
            }
            else
            {
                // Any other state sets the button to LogStop and logst to 0.
                buttonStartLog.Text = Resources.LogStop;
                logst = 0;
            }

            //ログレベル
            comboBoxLogLevel.SelectedValue = serial.ReadLogLv(ref Error_str);


            //Bluetoothモード
            comboBoxModeBT.SelectedValue = serial.ReadBluetoothMode(ref Error_str);

            //Bluetooth有効状態
            comboBoxEnableBT.SelectedValue = serial.ReadBluetoothPower(ref Error_str);
        }

        /// <summary>
        /// BP管理情報
        /// </summary>
        public void BPInfo_Read()
        {
            //CPUバージョン
            serial.ReadCPUVer(ref res_csw, ref Error_str);
            // The CPU version is shown as read, after a "CV." prefix.
            labelVersionCPU.Text = "CV." + res_csw;

            //DECTバージョン
            serial.ReadDECTVer(ref res_dsw, ref Error_str);
            // Stays empty if the reply cannot be parsed, which leaves the label as "DV." alone.
            string dectVerText = "";
            // The reply is parsed as a decimal number, and then each of its four 4-bit groups,
            // from high to low, is printed as a decimal number. For example, "4660" is 0x1234 and
            // becomes "1234". A group of 10 or more prints two digits.
            try
            {
                // int.Parse throws on a null or non-numeric reply, and the empty catch below
                // swallows it.
                int dectVer = int.Parse(res_dsw);
                // j runs from 4 to 1, so the shifts are 12, 8, 4 and 0 bits.
                for (int j = 4; j > 0; j--)
                {
                    // Each shift is followed by the 0x0F mask, which keeps one 4-bit group per
                    // step.
                    dectVerText += (((dectVer >> (4 * (j - 1))) & 0x0F).ToString());
                }
            }
            catch
            {

            }
            // The DECT version is shown with a "DV." prefix.
            labelVersionDECT.Text = "DV." + dectVerText;

            //BPID
            serial.ReadBPID(ref res_bpid, ref Error_str);
            // The BP ID is shown with an "ID:" prefix.
            labelID.Text = "ID:" + res_bpid;

            //ID情報（ASCII文字）
            for (int number = 1; number < 11; number++)
            {
                // Memory n is read into display row n - 1, as in the write.
                serial.ReadMCID(ref res_mcid, ref Error_str, number);
                // The ID reply is placed in column 1.
                dataGridViewIDDisplay[1, number - 1].Value = res_mcid;

                // The name is read for the same memory number.
                serial.ReadMCName(ref res_mcname, ref Error_str, number);
                // The name reply is placed in column 2.
                dataGridViewIDDisplay[2, number - 1].Value = res_mcname;

                // The selection state comes back as text.
                serial.ReadMCSel(ref res_mcsel, ref Error_str, number);
                // "0" clears the check box and "1" sets it. Any other reply leaves the cell as it
                // was.
                if (res_mcsel == "0")
                {
                    // "0" clears the check box.
                    dataGridViewIDDisplay[3, number - 1].Value = false;
                }
                else if (res_mcsel == "1")
                {
                    // "1" sets the check box.
                    dataGridViewIDDisplay[3, number - 1].Value = true;
                }
            }
        }

        /// <summary>
        /// ハングアップ時
        /// </summary>
        /// <param name="msg">ダイアログリザルトメッセージ</param>
        public void hangup(DialogResult msg)
        {
            //OKが押されたときだけ。
            if (msg == DialogResult.OK)
            {
                //フォーム制御のために
                CloseFlag = true;
                // Reached only when the user pressed OK. CloseFlag, set just above, keeps
                // FormClosed from ending the application.
                mainMenu.Show();
                // Every caller returns straight after hangup, so nothing runs on the closed form.
                Close();
            }
        }

        /// <summary>
        /// 返送値初期化処理
        /// </summary>
        public void Res_init()
        {
            // Error_str is cleared here. Callers that want a default message must set it after
            // calling Res_init.
            Error_str = null;

            //returnで返した値
            res_csw = null;
            // The reply buffers are cleared so that a failed read cannot show an earlier reply.
            res_dsw = null;
            res_bpid = null;
            res_mcid = null;
            res_mcname = null;
            res_mcsel = null;
        }

        /// <summary>
        /// アイテムが選択されているとき
        /// </summary>
        public void Set_GroupComboBox()
        {  
            //まずは選択状態を初期化する
            comboBoxSelectGroupA.SelectedIndex = -1;
            // Clearing both selections first runs the A and B handlers with no selection, which
            // sets AGroup and BGroup to null. The new defaults below then cannot clash with old
            // values.
            comboBoxSelectGroupB.SelectedIndex = -1;

            // New lists are built on every call and replace the old data sources.
            List<ItemSet> ddlGroupA = new List<ItemSet>();
            List<ItemSet> ddlGroupB = new List<ItemSet>();

            // The index is used; it equals the value in the group list.
            int comvalue = comboBoxCommunicateGroup.SelectedIndex;

            // With no selection (-1), neither case matches, and the lists stay as they were.
            switch (comvalue)
            {
                case 0:
                    // A offers G1 to G4, with values 1 to 4.
                    ddlGroupA.Add(new ItemSet(1, "G1"));
                    ddlGroupA.Add(new ItemSet(2, "G2"));
                    ddlGroupA.Add(new ItemSet(3, "G3"));
                    ddlGroupA.Add(new ItemSet(4, "G4"));

                    // Binding a new list selects its first item, which runs the A handler.
                    comboBoxSelectGroupA.DataSource = ddlGroupA;
                    comboBoxSelectGroupA.DisplayMember = "ItemDisp";
                    comboBoxSelectGroupA.ValueMember = "ItemValue";
                    // Reset so that a refused A choice returns to the first item.
                    saveindexA = 0;
                    // The direct call stores AGroup for the newly bound list.
                    comboBoxSelectGroupA_SelectedIndexChanged(null, null);

                    // In 1G+PGM mode, B offers only PGM, value 0, which can never equal an A
                    // value.
                    ddlGroupB.Add(new ItemSet(0, "PGM"));
                    // Binding the single-item list selects PGM.
                    comboBoxSelectGroupB.DataSource = ddlGroupB;
                    comboBoxSelectGroupB.DisplayMember = "ItemDisp";
                    comboBoxSelectGroupB.ValueMember = "ItemValue";
                    // The only revert target is PGM, at index 0.
                    saveindexB = 0;
                    // The direct call stores BGroup as "0".
                    comboBoxSelectGroupB_SelectedIndexChanged(null, null);

                    // The defaults are A = G1 and B = PGM.
                    comboBoxSelectGroupA.SelectedValue = 1;
                    // B's only value is 0 (PGM).
                    comboBoxSelectGroupB.SelectedValue = 0;
                    break;

                case 1:

                    // In 2G mode, A again offers G1 to G4.
                    ddlGroupA.Add(new ItemSet(1, "G1"));
                    ddlGroupA.Add(new ItemSet(2, "G2"));
                    ddlGroupA.Add(new ItemSet(3, "G3"));
                    ddlGroupA.Add(new ItemSet(4, "G4"));
                    // Binding the new list selects its first item.
                    comboBoxSelectGroupA.DataSource = ddlGroupA;
                    comboBoxSelectGroupA.DisplayMember = "ItemDisp";
                    comboBoxSelectGroupA.ValueMember = "ItemValue";
                    // The selection is cleared after binding, which leaves AGroup null until the
                    // defaults below are set.
                    comboBoxSelectGroupA.SelectedIndex = -1;
                    // The revert target for A is G1.
                    saveindexA = 0;
                    // With nothing selected, this call leaves AGroup null.
                    comboBoxSelectGroupA_SelectedIndexChanged(null, null);

                    // In 2G mode, B offers G1 to G4, so A and B can clash, and the group handlers
                    // check for that.
                    ddlGroupB.Add(new ItemSet(1, "G1"));
                    ddlGroupB.Add(new ItemSet(2, "G2"));
                    ddlGroupB.Add(new ItemSet(3, "G3"));
                    ddlGroupB.Add(new ItemSet(4, "G4"));
                    // Binding the B list selects its first item.
                    comboBoxSelectGroupB.DataSource = ddlGroupB;
                    comboBoxSelectGroupB.DisplayMember = "ItemDisp";
                    comboBoxSelectGroupB.ValueMember = "ItemValue";
                    // Clearing B sets BGroup to null, so the A default below cannot be refused.
                    comboBoxSelectGroupB.SelectedIndex = -1;
                    // Index 2 is G3, the same item as the default B value 3 set below.
                    saveindexB = 2;
                    // With nothing selected, BGroup stays null.
                    comboBoxSelectGroupB_SelectedIndexChanged(null, null);

                    // A is set to G1 while BGroup is null, so it is accepted and AGroup becomes
                    // "1".
                    comboBoxSelectGroupA.SelectedValue = 1;
                    // B is set to G3. "3" differs from AGroup "1", so it is accepted and
                    // saveindexB becomes 2.
                    comboBoxSelectGroupB.SelectedValue = 3;
                    break;
            }
        }


        /// <summary>
        /// 値変化時
        /// </summary>
        public void Change_GroupComboBox()
        {
            //まずは選択状態を初期化する
            comboBoxSelectGroupA.SelectedIndex = -1;
            // Both selections are cleared first, which nulls AGroup and BGroup, so the defaults
            // cannot clash. The lists are not rebuilt here.
            comboBoxSelectGroupB.SelectedIndex = -1;
            // The current group index selects which defaults apply.
            int comvalue = comboBoxCommunicateGroup.SelectedIndex;

            // With no group selected (-1), A and B stay empty.
            switch (comvalue)
            {
                // 1G+PGM mode: A returns to G1 and B to PGM.
                case 0:
                    // A is set to G1.
                    comboBoxSelectGroupA.SelectedValue = 1;
                    // B is set to PGM, value 0.
                    comboBoxSelectGroupB.SelectedValue = 0;
                    break;

                // 2G mode: A returns to G1 and B to G3.
                case 1:
                    // A is set to G1.
                    comboBoxSelectGroupA.SelectedValue = 1;
                    // B is set to G3, value 3.
                    comboBoxSelectGroupB.SelectedValue = 3;
                    break;
            }

            // Every communication-system change also returns UTL to GROUP SEL, value 0.
            comboBoxUtl.SelectedValue = 0;
        }
        #endregion
        #endregion

        /// <summary>
        /// 消音設定を入力する時に発生
        /// </summary>
        private void dataGridViewNotifySound_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // The grid is taken from sender.
            DataGridView dgv = (DataGridView)sender;

            // Entering a volume cell sends F4, which opens its dropdown at once.
            if (dgv.Columns[e.ColumnIndex].Name == "Volume")
            {
                //Volumeは、ComboBoxColumnのとき。
                if (dgv.Columns[e.ColumnIndex] is DataGridViewComboBoxColumn)
                {
                    //ドロップダウンを開く
                    SendKeys.Send("{F4}");
                }
            }
        }
    }
}
