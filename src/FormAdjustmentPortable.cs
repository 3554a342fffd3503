/*
 * Drives a portable-controller test screen that sends test commands over the shared tcpClient and
 * uploads firmware files. On Load it asks for device info and starts m_Timer, which repeats that
 * request every 5 seconds while the send queue is empty. The RF buttons stay disabled until
 * OnTcpRecvAAInfoResp sees the update flag set. The RF, LCD and backlight buttons each send one
 * request, and most of them catch any exception and show a standard error box. The firmware
 * buttons copy a chosen file to the device over SCP, then send a firmware-update request naming
 * the remote path. On close or disconnect the form stops the timer and either returns to the main
 * menu or exits the application, depending on flags set beforehand.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Windows.Forms;
using System.IO;
using Renci.SshNet;
namespace MK9_System_Manager
{
#region 説明
/*********************************************/
//
// ポータブルコントローラ画面クラス
//
/*********************************************/
#endregion
    public partial class FormAdjustmentPortable : FormBase
    {
        #region フィールド
        /// <summary>エラー文字列</summary>
        public string Error_str = "";

        /// <summary>戻る操作が行われたか否か</summary>
        public bool backbutton;

        /// <summary>FormMenu共通クラスのインスタンス化</summary>
        private Common.FormMenu FM = new Common.FormMenu();

        // ボタンの排他クリックフラグ
        public bool buttonClickFlag;

        /// <summary>
        /// Folder the open-file dialog starts in. FTP_Up replaces this default with the
        /// FileDirectry app setting before each dialog and writes the chosen folder back
        /// afterwards.
        /// </summary>
        private string initialDirectry = "C:\\";

        // ユーザ操作によるForm再表示フラグ
        public bool isUserOperation;

        // Form表示中であることを示すフラグ
        private bool isShown;

        /// <summary>
        /// メインメニュー画面への参照
        /// </summary>
        private FormMainMenu mainMenu;
        #endregion

        #region コンストラクタ
        /*********************************************/
        // コンストラクタ
        /*********************************************/
        public FormAdjustmentPortable(FormMainMenu _mainMenu)
        {
            // The main-menu reference is stored before anything else, although navigation back
            // uses Common.AppCommon.MainMenu.
            this.mainMenu = _mainMenu;
            // This must run before setList, because the combo boxes it fills are created here.
            InitializeComponent();
            this.FormShowing += new FormShowingEventHandler(this.Form_Showing);
            this.FormClosed += new FormClosedEventHandler(this.FormAdjustmentPortable_FormClosed);
            // Data binding selects the first item of each list, so the channel, antenna and slot
            // start at 1ch, ANT A and slot 1.
            setList();
            labelPageTitle.Text = Properties.Resources.PortableTestMode;
            ToolStripMenuItemAdjustment.Enabled = false;
            // The RF test buttons start disabled. Only OnTcpRecvAAInfoResp turns them on, once
            // device info has arrived with the update flag set.
            btSendCont.Enabled = false;
            buttonSendBurst.Enabled = false;
            buttonReceiveBurst.Enabled = false;
            btRfSend1.Enabled = false;
            btRfSend2.Enabled = false;
            btRfSend3.Enabled = false;
        }

        private void Form_Showing(object sender, FormShowingEventArgs e)
        {
            // The working area excludes the taskbar. If the form is taller or wider than that
            // area, it is maximized so that all controls stay reachable.
            int mainScreenHeight = Screen.GetWorkingArea(this).Height;
            int mainScreenWidth = Screen.GetWorkingArea(this).Width;

            if (mainScreenHeight < this.Height || mainScreenWidth < this.Width)
            {
                WindowState = FormWindowState.Maximized;
            }

            // AddTcpEventHandler is paired with RemoveTcpEventHandler in FormClosed, so the TCP
            // callbacks only reach this form while it is shown.
            this.AddTcpEventHandler();

            // OnTcpDisconnected acts only while this flag is true.
            this.isShown = true;
        }

        private void FormAdjustmentPortable_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Unhooking the TCP events and stopping the timer here keeps a closed form from
            // receiving callbacks or sending periodic requests.
            this.RemoveTcpEventHandler();
            this.m_Timer.Stop();

            this.isShown = false;

            // A close that comes from the window's close box, rather than from the back path or a
            // disconnect (both of which set isUserOperation first), ends the whole application.
            if (this.isUserOperation == false && e.CloseReason == CloseReason.UserClosing)
            {
                System.Windows.Forms.Application.Exit();
            }
        }


        #endregion

        #region セット
        /*********************************************/
        //
        // チャンネル、アンテナ、スロットの設定
        //
        /*********************************************/
        private void setList()
        {
            // Each ItemSet pairs a numeric ItemValue with the text shown in the list.
            List<Common.ItemSet> channel = new List<Common.ItemSet>();
            List<Common.ItemSet> antenna = new List<Common.ItemSet>();
            List<Common.ItemSet> slot = new List<Common.ItemSet>();
            // The loop runs for i = 1 to 6, giving the entries "1ch" to "6ch".
            for (int i = 1; i < 7; i++)
            {
                channel.Add(new Common.ItemSet(i, i.ToString() + "ch"));
            }
            this.cbChannel.DataSource = channel;
            this.cbChannel.DisplayMember = "ItemDisp";
            this.cbChannel.ValueMember = "ItemValue";

            // The displayed order and the sent value differ: ANT A carries value 1 and ANT B
            // carries value 0.
            antenna.Add(new Common.ItemSet(1, "ANT A"));
            antenna.Add(new Common.ItemSet(0, "ANT B"));
            this.cbAntenna.DataSource = antenna;
            this.cbAntenna.DisplayMember = "ItemDisp";
            this.cbAntenna.ValueMember = "ItemValue";

            // Only two slot choices are offered, and the burst handler maps the selected index
            // straight onto these two values.
            slot.Add(new Common.ItemSet(1, "1"));
            slot.Add(new Common.ItemSet(12, "12"));
            this.cbSlot.DataSource = slot;
            this.cbSlot.DisplayMember = "ItemDisp";
            this.cbSlot.ValueMember = "ItemValue";

        }
        #endregion

        #region ロード
        /*********************************************/
        //
        // ポータブルコントローラ ロード
        //
        /*********************************************/
        private void FormAdjustmentPortable_Load(object sender, EventArgs e)
        {
            // The back and restart buttons are hidden on load, so the user leaves this screen
            // mainly through a disconnect or the window's close box.
            buttonBack.Visible = false;
            buttonBack.Enabled = false;
            buttonRestart.Visible = false;
            // This first info request is what can eventually enable the RF buttons. The timer then
            // repeats it.
            tcpClient.Send_AAInfoRequest();
            this.m_Timer.Start();
        }
        #endregion

        #region ボタンイベント
        /*********************************************/
        //
        // 戻る
        //
        /*********************************************/
        private void buttonBack_Click(object sender, EventArgs e)
        {
            // buttonClickFlag blocks a second pass through this handler, and isUserOperation and
            // backbutton stop both FormClosed handlers from exiting the application.
            if (this.buttonClickFlag == false)
            {
                this.m_Timer.Stop();
                this.isUserOperation = true;
                this.buttonClickFlag = true;
                this.backbutton = true;
                Common.AppCommon.MainMenu.Show();
                this.Close();
            }
        }

        /*********************************************/
        //
        // 連続送信
        //
        /*********************************************/
        private void buttontSendContinuity_Click(object sender, EventArgs e)
        {
        }

        /*********************************************/
        //
        // バースト送信
        //
        /*********************************************/
        private void buttonSendBurst_Click(object sender, EventArgs e)
        {
            try
            {

                // The channel byte is the list index, not the ItemValue, so "1ch" sends 0 and
                // "6ch" sends 5. With no selection, the index of -1 becomes 255 through the
                // unchecked cast.
                byte channel = (byte)cbChannel.SelectedIndex;
                // The antenna byte is read from the bound list's ItemValue (ANT A gives 1, ANT B
                // gives 0). An index of -1 throws, and the catch below turns that into the error
                // message.
                byte ant = (byte)((List<Common.ItemSet>)(cbAntenna.DataSource))[cbAntenna.SelectedIndex].ItemValue;

                byte slot;
                // This gives the same result as the slot ItemValue: index 0 gives 1, and any other
                // index gives 12.
                if (this.cbSlot.SelectedIndex == 0)
                {
                    slot = 1;
                }
                else
                {
                    slot = 12;
                }
                byte[] macAddress = new byte[6] { 0, 0, 0, 0, 0, 0 };
                // Any exception from the lookups above or from the send ends up in the same error
                // box.
                tcpClient.Send_RfBurstOutputReq(macAddress, channel, ant, slot);
            }
            catch
            {
                Error_str = Properties.Resources.FailedCommandSendMC;
                MessageBox.Show(Error_str, "MK9 System Manager", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /*********************************************/
        //
        // バースト受信
        //
        /*********************************************/
        private void buttonReceiveBurst_Click(object sender, EventArgs e)
        {
            try
            {
                byte channel = (byte)cbChannel.SelectedIndex;
                byte ant = (byte)((List<Common.ItemSet>)(cbAntenna.DataSource))[cbAntenna.SelectedIndex].ItemValue;
                byte[] macAddress = new byte[6] { 0, 0, 0, 0, 0, 0 };
                // A burst-receive request carries the channel and antenna only, with no slot.
                tcpClient.Send_RfBurstInputReq(macAddress, channel, ant);
            }
            catch
            {
                Error_str = Properties.Resources.FailedCommandSendMC;
                MessageBox.Show(Error_str, "MK9 System Manager", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /*********************************************/
        //
        // RSSI
        //
        /*********************************************/
        private void buttonRSSI_Click(object sender, EventArgs e)
        {
            
        }

        /*********************************************/
        //
        // LCD 点灯
        //
        /*********************************************/
        private void buttonOnLCD_Click(object sender, EventArgs e)
        {
            try
            {
               
                // The argument 1 means on and 0 means off, as the LCD-off handler shows.
                tcpClient.Send_LcdAllReq(1);
            }
            catch
            {
                Error_str = Properties.Resources.FailedCommandSendMC;
                MessageBox.Show(Error_str, "MK9 System Manager", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /*********************************************/
        //
        // LCD 消灯
        //
        /*********************************************/
        private void buttonOffLCD_Click(object sender, EventArgs e)
        {
            try
            {
               
                tcpClient.Send_LcdAllReq(0);
            }
            catch
            {
                Error_str = Properties.Resources.FailedCommandSendMC;
                MessageBox.Show(Error_str, "MK9 System Manager", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /*********************************************/
        //
        // バックライト定点灯
        //
        /*********************************************/
        private void buttonOnBackLight_Click(object sender, EventArgs e)
        {
            try
            {
              
                // The backlight request uses the same 1 for on and 0 for off as the LCD requests.
                tcpClient.Send_LcdBacklightReq(1);
            }
            catch
            {
                Error_str = Properties.Resources.FailedCommandSendMC;
                MessageBox.Show(Error_str, "MK9 System Manager", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /*********************************************/
        //
        // バックライト定消灯
        //
        /*********************************************/
        private void buttonOffBackLight_Click(object sender, EventArgs e)
        {
            try
            {
               
                tcpClient.Send_LcdBacklightReq(0);
            }
            catch
            {
                Error_str = Properties.Resources.FailedCommandSendMC;
                MessageBox.Show(Error_str, "MK9 System Manager", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /*********************************************/
        //
        // MCID書き込み
        //
        /*********************************************/
        private void buttonWrite_Click(object sender, EventArgs e)
        {

            // Only an empty box is rejected. Any other text, including spaces, is sent unchanged
            // after confirmation.
            if (this.textBoxMainControllerID.Text == "")
            {
                MessageBox.Show("MCIDデータが未入力です。", "MK9 System Manager", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (MessageBox.Show(Properties.Resources.StartWrite, "MK9 System Manager",
                MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                // Unlike the other send handlers, this call has no try/catch, so an exception from
                // it is not turned into an error box here.
                tcpClient.Send_WriteMCIDRequest(this.textBoxMainControllerID.Text);
            }

        }
        /*********************************************/
        //
        // バージョンアップ
        //
        /*********************************************/
        private void buttonVersionUpCPU_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(Properties.Resources.StartVersionUp, "MK9 System Manager",
                MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                // The kind value 0 selects the .dupdate filter in FTP_Up and is passed on
                // unchanged in the firmware-update request.
                FTP_Up(0);
            }
        }

        /*********************************************/
        //
        // バージョンアップ
        //
        /*********************************************/
        private void buttonVersionUpDECT_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(Properties.Resources.StartVersionUp, "MK9 System Manager",
                MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                // The kind value 2 selects the .tar.gz filter and is passed on unchanged in the
                // firmware-update request.
                FTP_Up(2);
            }
        }
        #endregion

        /// <summary>
        /// This handler is wired in the designer, and FormAdjustmentPortable_FormClosed is added in
        /// the constructor, so both run on every close. This one checks backbutton instead of
        /// isUserOperation.
        /// </summary>
        private void FormAdjustmentMCAA_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (this.backbutton == false && e.CloseReason == CloseReason.UserClosing)
            {
                System.Windows.Forms.Application.Exit();
            }
        }

        /*********************************************/
        //
        // バージョンアップ FTP転送
        //
        /*********************************************/
        public void FTP_Up(byte kind)
        {
            //OpenFileDialogクラスのインスタンスを作成
            OpenFileDialog ofd = new OpenFileDialog();

            //はじめのファイル名を指定する
            //はじめに「ファイル名」で表示される文字列を指定する
            ofd.FileName = "";

            // 前回フォルダの設定
            initialDirectry = ConfigurationManager.AppSettings["FileDirectry"];
            // If the FileDirectry key is missing, this assigns null, and the dialog then opens in
            // its own default folder.
            ofd.InitialDirectory = initialDirectry;

            // Only kinds 0 and 2 get a file filter. Any other kind opens the dialog with no
            // filter.
            if (kind == 0)
            {
                ofd.Filter = "DUPDATEファイル(*.dupdate)|*.dupdate|すべてのファイル(*.*)|*.*";
                ofd.FilterIndex = 1;
            }
            else if (kind == 2)
            {
                ofd.Filter = "DECTファイル(*.tar.gz)|*.tar.gz|すべてのファイル(*.*)|*.*";
                ofd.FilterIndex = 1;
            }

            //タイトルを設定する
            ofd.Title = Properties.Resources.OpenDestination;

            //ダイアログボックスを閉じる前に現在のディレクトリを復元するようにする
            ofd.RestoreDirectory = true;

            // ファイルパスを取得
            string serverFile = null;
            // If the dialog is cancelled, nothing is uploaded and no request is sent.
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    string filePath = ofd.FileName;

                    // ファイルダイアログにて前回フォルダの情報保存
                    if (ofd.FileName != null)
                    {
                        // Stores the chosen folder in the exe config so the next dialog opens
                        // there. A missing FileDirectry key or a config that cannot be written
                        // only loses the folder; the upload still goes ahead.
                        initialDirectry = Path.GetDirectoryName(ofd.FileName);
                        try
                        {
                            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                            // If the FileDirectry key is missing, the indexer returns null and
                            // .Value throws, which the catch just below absorbs.
                            config.AppSettings.Settings["FileDirectry"].Value = initialDirectry;
                            config.Save();
                        }
                        catch (Exception ex)
                        {
                            System.Console.WriteLine(ex);
                        }
                    }

                    // MC FTP転送
                    using ( ScpClient client = new ScpClient(ConfigurationManager.AppSettings["IPAddress"], 22, "root", "PASSWORD_PLACEHOLDER")) 
                    {
                        // ShellQuote quotes the remote path for the device's shell, so file names
                        // with spaces or special characters arrive intact.
                        client.RemotePathTransformation = RemotePathTransformation.ShellQuote; 
                        client.Connect(); 
                        FileInfo fi = new FileInfo(filePath); 
                        // The file keeps its local name under /home/root/ and overwrites any
                        // existing file of the same name there.
                        client.Upload(fi, "/home/root/" + fi.Name); 
                        // Set only after Upload has returned without throwing; the finally block
                        // uses a non-null serverFile as the signal that the file is on the device.
                        serverFile = "/home/root/" + fi.Name; 
                    }

                }
                catch (Exception ex)
                {
                    // Connection, authentication or transfer errors all end here. The dialog's
                    // file name and the exception message are shown, and because serverFile is
                    // still null the finally block sends nothing.
                    System.Console.WriteLine(ex);
                    Error_str = string.Format("ファイルのFTP転送に失敗しました。(ファイル名: {0} / 例外理由: {1})",
                                              ofd.FileName, ex.Message);
                    MessageBox.Show(Error_str, "MK9 System Manager", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    if (serverFile != null)
                    {
                        byte[] macAddress = new byte[6] { 0, 0, 0, 0, 0, 0 };
                        // The update request is sent only after a completed upload. It carries the
                        // same kind that chose the file filter, plus the remote path.
                        tcpClient.Send_FirmUpdateReq(kind, macAddress, serverFile);
                    }
                }
            }
        }

        /// <summary>
        /// This override opens the IP address dialog modally. The address it edits is the IPAddress
        /// setting that FTP_Up reads when connecting.
        /// </summary>
        public override void ToolStripMenuItemSettingIPAddress_Click(object sender, System.EventArgs e)
        {
            FormIPAddressSetting formIPAddress = new FormIPAddressSetting();
            formIPAddress.ShowDialog();
        }

        public override void ToolStripMenuItemVersion_Click(object sender, System.EventArgs e)
        {
            FormVersionDisplay formVersion = new FormVersionDisplay();
            formVersion.ShowDialog();
        }

        /// <summary>
        /// TCP events can arrive on a worker thread, so the handler calls itself again through
        /// Invoke to touch the controls on the UI thread.
        /// </summary>
        public override void OnTcpDisconnected(object sender, EventArgs e)
        {
            // Invokeが必要かどうかを調べます。
            if (this.InvokeRequired)
            {
                // Invokeが必要な場合はInvokeメソッドの引数に渡します。
                this.Invoke((MethodInvoker)delegate()
                {
                    this.OnTcpDisconnected(sender, e);
                });
                return;
            }

            if (this.isShown == true)
            {
                // Clearing isShown before any message box means a second disconnect event during
                // the box does nothing.
                this.isShown = false;
                // These flags mark the close as deliberate, so neither FormClosed handler calls
                // Application.Exit.
                this.isUserOperation = true;
                this.buttonClickFlag = true;
                this.backbutton = true;
                // The warning text depends on the device type. For any other type, no message is
                // shown, but the form still returns to the main menu.
                if (tcpClient.connected_machine_kind == Common.AppCommon.DeviceType.MainController)
                {
                    MessageBox.Show("メインコントローラとの接続が切断されました。\nメインメニュー画面に戻ります。", "メインコントローラ切断",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else if (tcpClient.connected_machine_kind == Common.AppCommon.DeviceType.PoratbleController)
                {
                    MessageBox.Show("ポータブルコントローラとの接続が切断されました。\nメインメニュー画面に戻ります。", "ポータブルコントローラ切断",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                this.m_Timer.Stop();
                Common.AppCommon.MainMenu.Show();
                this.Close();
            }
        }

        /// <summary>
        /// This runs every 5000 ms, as set in the designer.
        /// </summary>
        private void m_Timer_Tick(object sender, EventArgs e)
        {
            if (tcpClient.currentSendList != null)
            {
                // A new info request is queued only when the send list is empty, so the periodic
                // polls do not pile up behind slow commands.
                if ( tcpClient.currentSendList.Count == 0)
                {
                    tcpClient.Send_AAInfoRequest();
               }
            }
        }

        private void buttonRestart_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(Properties.Resources.StartReboot, "MK9 System Manager",
                MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                // The restart only sends a disconnect request. Leaving this screen is then left to
                // OnTcpDisconnected when the link drops.
                tcpClient.Send_DisconnectRequest();
             }
        }

        private void btSendCont_Click(object sender, EventArgs e)
        {

            // The confirmation text is taken from the StartNVSDefault resource.
            if (MessageBox.Show(Properties.Resources.StartNVSDefault, "MK9 System Manager",
              MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {

                try
                {
                    // The channel and antenna bytes are built the same way as in the burst
                    // handlers: the channel is the list index, and the antenna is the ItemValue.
                    byte channel = (byte)cbChannel.SelectedIndex;
                    byte ant = (byte)((List<Common.ItemSet>)(cbAntenna.DataSource))[cbAntenna.SelectedIndex].ItemValue;
                    byte[] macAddress = new byte[6] { 0, 0, 0, 0, 0, 0 };
                    tcpClient.Send_RfContOutputReq(macAddress, channel, ant);
                    // The button is disabled only after the send succeeds. It is enabled again by
                    // the next info response that has the update flag set.
                    btSendCont.Enabled = false;
                }
                catch
                {
                    Error_str = Properties.Resources.FailedCommandSendMC;
                    MessageBox.Show(Error_str, "MK9 System Manager", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        
        }

        private void buttonSendRf_Click(object sender, EventArgs e)
        {

            try
            {
                // The shared handler for the three level buttons works out the level from the last
                // character of the sender's name.
                string btname = ((Button)sender).Name;

                int buttonNumber;
                // For btRfSend1, btRfSend2 and btRfSend3, the digits 1, 2 and 3 become levels 0, 1
                // and 2. A name that does not end in a digit sends nothing.
                if (int.TryParse(btname.Substring(btname.Length - 1), out buttonNumber))
                {
                    byte level = (byte)(buttonNumber-1);
                    byte[] macAddress = new byte[6] { 0, 0, 0, 0, 0, 0 };
                    tcpClient.Send_RfLevelOutputReq(macAddress, level);
                }
            }
            catch
            {
                Error_str = Properties.Resources.FailedCommandSendMC;
                MessageBox.Show(Error_str, "MK9 System Manager", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void label4_Click(object sender, EventArgs e)
        {

        }

        private void label5_Click(object sender, EventArgs e)
        {

        }

        private void label6_Click(object sender, EventArgs e)
        { 
        }


        // AA情報受信時
        public override void OnTcpRecvAAInfoResp(object sender, TcpClient.RecvAAInfoEventArgs e)
        {
            // Invokeが必要かどうかを調べます。
            if (this.InvokeRequired)
            {
                // Invokeが必要な場合はInvokeメソッドの引数に渡します。
                this.Invoke((MethodInvoker)delegate()
                {
                    this.OnTcpRecvAAInfoResp(sender, e);
                });
                return;
            }
            // This flag is read from tcpClient, not from the event arguments. Responses without it
            // leave the button states as they are.
            if (tcpClient.m_bInfoAAlistUpdate)
            {
                // These are the same six buttons that the constructor disabled.
                btSendCont.Enabled = true;
                buttonSendBurst.Enabled = true;
                buttonReceiveBurst.Enabled = true;
                btRfSend1.Enabled = true;
                btRfSend2.Enabled = true;
                btRfSend3.Enabled = true;
            }
        }
    }

}
