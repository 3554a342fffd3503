/*
 * Runs a test and adjustment screen that sends commands through the shared tcpClient to a main
 * controller and to the units listed in cbSelectAA. Load sends the first unit-info request and
 * starts m_Timer, which the designer sets to 5000 ms. Each tick copies newly arrived unit lists,
 * RF levels and VR readings from tcpClient into the controls and clears their update flags, so
 * replies reach the screen only through polling. Most commands address one unit by the six-byte
 * address that GetSelectMacAddrData parses from cbSelectAA. The backbutton, isUserOperation and
 * buttonClickFlag flags decide whether closing the form returns to the main menu or exits the
 * application.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MK9_System_Manager.Common;



namespace MK9_System_Manager
{
    public partial class FormAdjustmentMCAA : FormBase
    {
        /// <summary>
        /// Stored by the constructor.
        /// </summary>
        private FormMainMenu mainMenu;
       
        /// <summary>
        /// Set by the back button and by a disconnect; FormAdjustmentMCAA_FormClosed exits the
        /// application only while this is still false.
        /// </summary>
        public bool backbutton = false;
        /// <summary>
        /// Stops a second back-button click from running the close sequence again.
        /// </summary>
        public bool buttonClickFlag = false;
        /// <summary>
        /// Read by FormMCAAAdjustment_FormClosed, which exits the application only while this is
        /// false and the close reason is UserClosing.
        /// </summary>
        public bool isUserOperation;//ユーザ操作起因でウィンドウを閉じたか

        private Common.FormMenu FM = new Common.FormMenu();

        /// <summary>
        /// True from Form_Showing until close or disconnect; OnTcpDisconnected uses it so a
        /// disconnect is handled only once per showing.
        /// </summary>
        private bool isShown;

        /// <summary>
        /// Holds the last error text shown in a message box.
        /// </summary>
        public string Error_str = "";

        /// <summary>
        /// Replaced in FTP_Up by the "FileDirectry" setting, and after a pick by the chosen file's
        /// folder.
        /// </summary>
        private string initialDirectry = @"C:\";

        public FormAdjustmentMCAA(FormMainMenu _mainMenu)
        {
            mainMenu = _mainMenu;
            
            // Must run before setList, which binds data sources to combo boxes that
            // InitializeComponent creates.
            InitializeComponent();
            FormShowing += new FormBase.FormShowingEventHandler(Form_Showing);
            // The designer also wires FormAdjustmentMCAA_FormClosed, so two close handlers run;
            // each decides on its own flag whether to call Application.Exit.
            FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMCAAAdjustment_FormClosed);
            setList();

            labelPageTitle.Text = Properties.Resources.TestMode;

            //トップメニューリストの変更不可にする
            ToolStripMenuItemAdjustment.Enabled = false;
        }

        /// <summary>
        /// Maximizes the window when it is taller or wider than the screen's working area, then
        /// registers for disconnect notices.
        /// </summary>
        private void Form_Showing(object sender, FormShowingEventArgs e)
        {

            int maxHeight =
            Screen.GetWorkingArea(this).Height;

            int maxwidth =
            Screen.GetWorkingArea(this).Width;

            if (maxHeight < this.Height || maxwidth < this.Width)
            {
                this.WindowState = FormWindowState.Maximized;
            }

            // TCP切断通知
            AddTcpEventHandler();
            // Set last, so OnTcpDisconnected ignores disconnects until the handler is added and
            // the form is ready.
            isShown = true;
        }

        private void FormMCAAAdjustment_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            // TCP切断通知
            RemoveTcpEventHandler();

            // Stopped first so no tick touches controls or tcpClient flags after closing starts.
            m_Timer.Stop();
            isShown = false;
            // False when the close did not come from the back button or a disconnect, which both
            // set it first.
            if (isUserOperation == false)
            {
                //ユーザ操作起因且つCloseReasonがUserClosingの場合のみAppExit
                if (e.CloseReason == CloseReason.UserClosing)
                {
                    Application.Exit();
                }
            }
        }

        /// <summary>
        /// Binds each combo box to a list of ItemSet, shown through ItemDisp with the value in
        /// ItemValue; several handlers send SelectedIndex rather than ItemValue, so the order of
        /// these lists matters.
        /// </summary>
        private void setList()
        {

            List<ItemSet> ItemList_channel = new List<ItemSet>();

            List<ItemSet> ItemList_ANTENNA = new List<ItemSet>();

            List<ItemSet> ItemList_SLOT = new List<ItemSet>();

            List<ItemSet> ItemList_SelectA = new List<ItemSet>();

            List<ItemSet> ItemList_SelectB = new List<ItemSet>();

            List<ItemSet> ItemList_System = new List<ItemSet>();

            // Fills "1ch" to "6ch"; the handlers send SelectedIndex, so "1ch" goes out as 0 and
            // "6ch" as 5.
            for (int i = 1; i < 7; i++)
            {
                ItemList_channel.Add(new ItemSet(i, i.ToString() + "ch"));
            }

            cbChannel.DataSource = ItemList_channel;
            cbChannel.DisplayMember = "ItemDisp";
            cbChannel.ValueMember = "ItemValue";

            // Values 0 and 1 equal the indexes, so sending ItemValue and sending SelectedIndex
            // give the same byte.
            ItemList_ANTENNA.Add(new ItemSet(0, "ANT A"));
            ItemList_ANTENNA.Add(new ItemSet(1, "ANT B"));
            cbAntenna.DataSource = ItemList_ANTENNA;
            cbAntenna.DisplayMember = "ItemDisp";
            cbAntenna.ValueMember = "ItemValue";

            // Only slots 1 and 12; the burst handlers map index 0 to 1 and any other index to 12,
            // matching these values.
            ItemList_SLOT.Add(new ItemSet(1, "1"));
            ItemList_SLOT.Add(new ItemSet(12, "12"));
            cbSlot.DataSource = ItemList_SLOT;
            cbSlot.DisplayMember = "ItemDisp";
            cbSlot.ValueMember = "ItemValue";

            for (int i = 1; i <= 4; i++)
            {
                // G1 to G4 sit at indexes 0 to 3 and HS at index 4, the index buttonCheckVR_Click
                // and cbSelectA_TextChanged test for.
                ItemList_SelectA.Add(new ItemSet(i, "G" + i.ToString()));
            }
            ItemList_SelectA.Add(new ItemSet(0, "HS"));
            cbSelectA.DataSource = ItemList_SelectA;
            cbSelectA.DisplayMember = "ItemDisp";
            cbSelectA.ValueMember = "ItemValue";

            // All four share the value 0; buttonCheckVR_Click sends the index, so "4W IN" goes as
            // 0 and "PGM" as 3.
            ItemList_SelectB.Add(new ItemSet(0, "4W IN"));
            ItemList_SelectB.Add(new ItemSet(0, "4W OUT"));
            ItemList_SelectB.Add(new ItemSet(0, "TB"));
            ItemList_SelectB.Add(new ItemSet(0, "PGM"));
            cbSelectB.DataSource = ItemList_SelectB;
            cbSelectB.DisplayMember = "ItemDisp";
            cbSelectB.ValueMember = "ItemValue";

            for (int i = 1; i <= 4; i++)
            {
                ItemList_System.Add(new ItemSet(i, Properties.Resources.System + i.ToString()));
            }
            // "All at once" sits at index 4; cbRelaySet_CheckedChanged sends the index, so it goes
            // out as 4, not as its ItemValue of 0.
            ItemList_System.Add(new ItemSet(0, Properties.Resources.ALLatOnce));
            cbSystem.DataSource = ItemList_System;
            cbSystem.DisplayMember = "ItemDisp";
            cbSystem.ValueMember = "ItemValue";

        }

        /// <summary>
        /// Unit-specific controls start disabled; cbSelectAA_SelectedIndexChanged turns them on
        /// once a unit is selected.
        /// </summary>
        private void FormAdjustmentMCAA_Load(object sender, EventArgs e)
        {
            buttonBack.Visible = false;
            this.buttonBack.Enabled = false;
            this.cbBurstSend.Enabled = false;
            this.cbBurstRecieve.Enabled = false;
            
            buttonVersionUpCPU.Enabled = false;
            buttonVersionUpDECT.Enabled = false;

            this.btRfSend1.Enabled = false;
            this.btRfSend2.Enabled = false;
            this.btRfSend3.Enabled = false;

            this.btSendCont.Enabled = false;

            this.buttonRestart.Visible = false;

            // The first request; replies show up on the ticks of the timer started next.
            tcpClient.Send_AAInfoRequest();

            m_Timer.Start();
           
        }
        private void buttonBack_Click(object sender, EventArgs e)
        {
            // The flag lets only the first click close the form.
            if (buttonClickFlag == false)
            {
                m_Timer.Stop();
                // Setting these before Close keeps both FormClosed handlers from exiting the
                // application.
                isUserOperation = true;
                buttonClickFlag = true;
                backbutton = true;
                AppCommon.MainMenu.Show();
                this.Close();
            }
        }

        private void buttonAdjustRead_Click(object sender, EventArgs e)
        {
            try
            {
                // GetSelectMacAddrData throws when no unit is selected, which lands in the catch
                // and shows the send-failure message.
                tcpClient.Send_RfLevelGetReq(GetSelectMacAddrData());
            }
            catch
            {
                Error_str = Properties.Resources.FailedCommandSendMC;
                System.Windows.Forms.MessageBox.Show(Error_str, "MK9 System Manager", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }
        //サマリシート参照
        private void buttonAdjustWrite_Click(object sender, EventArgs e)
        {
            try
            {
                // Each box holds hex text without a prefix, so "00FF" becomes 255; empty or
                // non-hex text throws and skips the send.
                int high = int.Parse(tbTxAdjustHigh.Text, System.Globalization.NumberStyles.HexNumber);
                int mid = int.Parse(tbTxAdjustMid.Text, System.Globalization.NumberStyles.HexNumber);
                int low = int.Parse(tbTxAdjustLow.Text, System.Globalization.NumberStyles.HexNumber);

                tcpClient.Send_RfLevelSetReq(GetSelectMacAddrData(), high, mid, low);
            }
            catch
            {
                Error_str = Properties.Resources.FailedCommandSendMC;
                MessageBox.Show(Error_str, "MK9 System Manager", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Left empty; RF levels read back on this form reach the text boxes through m_Timer_Tick
        /// and tcpClient.m_bRfLevelUpdate.
        /// </summary>
        public override void OnTcpRecvRfLevelResp(object sender, TcpClient.RecvAckEventArgs e)
        {
        }

        /// <summary>
        /// Shared by the five RF level buttons; the level comes from the last character of the
        /// button's Name.
        /// </summary>
        private void buttonSendRf_Click(object sender, EventArgs e)
        {
            try
            {
                string senderName = ((Button)sender).Name;
                int buttonNumber = 0;
                
                // For btRfSend1 the digit is 1, giving level 0; for buttonSendBurst5 it is 5,
                // giving level 4. A name not ending in a digit sends nothing.
                if (int.TryParse(senderName.Substring(senderName.Length - 1), out buttonNumber) == true)
                {
                    byte level = (byte)(buttonNumber - 1);
                    tcpClient.Send_RfLevelOutputReq(GetSelectMacAddrData(), level);
                }
            }
            catch
            {
                Error_str = Properties.Resources.FailedCommandSendMC;
                MessageBox.Show(Error_str, "MK9 System Manager", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void buttonSendContinuity_Click(object sender, EventArgs e)
        {
            // Sends only after the user confirms with OK; Cancel leaves everything unchanged.
            DialogResult warnResult = System.Windows.Forms.MessageBox.Show(Properties.Resources.StartNVSDefault,
                "MK9 System Manager", System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Question);

            if (warnResult == System.Windows.Forms.DialogResult.OK)
            {
                try
                {
                    // "1ch" is sent as 0; with nothing selected the index -1 casts to 255.
                    byte ch = (byte)cbChannel.SelectedIndex;
                    // Reads ItemValue from the bound list, which for the two antennas equals the
                    // index; with no selection the index -1 throws and the catch reports it.
                    byte antenna = (byte)((List<ItemSet>)cbAntenna.DataSource)[cbAntenna.SelectedIndex].ItemValue;

                    tcpClient.Send_RfContOutputReq(GetSelectMacAddrData(), ch, antenna);
                    // 送信実行を無効にしておく
                    this.btSendCont.Enabled = false;
                }
                catch
                {
                    Error_str = Properties.Resources.FailedCommandSendMC;
                    MessageBox.Show(Error_str, "MK9 System Manager", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void buttonBurstSend_Click(object sender, EventArgs e)
        {
            try
            {
                // Same encoding as cbBurstSend_CheckedChanged, so the button and the check box
                // send the same request.
                byte ch = (byte)cbChannel.SelectedIndex;
                byte antenna = (byte)cbAntenna.SelectedIndex;
                byte slot;

                // Index 0 ("1") sends slot 1; index 1 ("12"), or no selection, sends 12.
                if (cbSlot.SelectedIndex == 0)
                {
                    slot = 1;
                }
                else
                {
                    slot = 12;
                }

                tcpClient.Send_RfBurstOutputReq(GetSelectMacAddrData(), ch, antenna,slot);
            }
            catch
            {
                Error_str = Properties.Resources.FailedCommandSendMC;
                MessageBox.Show(Error_str, "MK9 System Manager", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void buttonReceiveBurst_Click(object sender, EventArgs e)
        {
            try
            {
                // Channel and antenna are sent as indexes; unlike the burst output, no slot is
                // sent.
                byte ch = (byte)cbChannel.SelectedIndex;
                byte antenna = (byte)cbAntenna.SelectedIndex;

                tcpClient.Send_RfBurstInputReq(GetSelectMacAddrData(), ch, antenna);
            }
            catch
            {
                Error_str = Properties.Resources.FailedCommandSendMC;
                MessageBox.Show(Error_str, "MK9 System Manager", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void buttonCalibrateLCD_Click(object sender, EventArgs e)
        {
            try
            {
                // Needs no unit address; the request goes to the connected controller.
                tcpClient.Send_LcdCalOnReq();
            }
            catch
            {
                Error_str = Properties.Resources.FailedCommandSendMC;
                System.Windows.Forms.MessageBox.Show(Error_str, "MK9 System Manager", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        private void btLcdCalOff_Click(object sender, EventArgs e)
        {
            try
            {
                tcpClient.Send_LcdCalOffReq();
            }
            catch
            {
                Error_str = Properties.Resources.FailedCommandSendMC;
                System.Windows.Forms.MessageBox.Show(Error_str, "MK9 System Manager", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        private void buttonOnLCD_Click(object sender, EventArgs e)
        {
            try
            {
                // 1 asks for all LCDs on; buttonOffLCD_Click sends 0 for off.
                tcpClient.Send_LcdAllReq(1);
            }
            catch
            {
                Error_str = Properties.Resources.FailedCommandSendMC;
                System.Windows.Forms.MessageBox.Show(Error_str, "MK9 System Manager", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        private void buttonOffLCD_Click(object sender, EventArgs e)
        {
            try
            {
                tcpClient.Send_LcdAllReq(0);
            }
            catch
            {
                Error_str = Properties.Resources.FailedCommandSendMC;
                System.Windows.Forms.MessageBox.Show(Error_str, "MK9 System Manager", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Sends the A and B indexes; HS on A replaces them with 0 and 4, so G2 with "TB" sends (1,
        /// 2) while HS sends (0, 4) whatever B shows.
        /// </summary>
        private void buttonCheckVR_Click(object sender, EventArgs e)
        {
            try
            {
                byte kindofA = (byte)cbSelectA.SelectedIndex;
                byte kindofB = (byte)cbSelectB.SelectedIndex;
                // Index 4 is "HS"; cbSelectA_TextChanged also disables cbSelectB for that choice.
                if (cbSelectA.SelectedIndex == 4)
                {
                    kindofA = 0;
                    kindofB = (byte)cbSelectA.SelectedIndex;
                }
                tcpClient.Send_VolumeGetReq(kindofA, kindofB);
            }
            catch
            {
                Error_str = Properties.Resources.FailedCommandSendMC;
                System.Windows.Forms.MessageBox.Show(Error_str, "MK9 System Manager", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs on every check change, so checking and unchecking each send a request; cbSystem is
        /// locked while the relay is on so the system cannot change under it.
        /// </summary>
        private void cbRelaySet_CheckedChanged(object sender, EventArgs e)
        {
            byte onOff;
            if (cbRelaySet.Checked == true)
            {
                cbSystem.Enabled = false;
                onOff = 1;
            }
            else
            {
                cbSystem.Enabled = true;
                onOff = 0;
            }
            try
            {
                // "System1" is sent as 0 and "All at once" as 4.
                byte kindof = (byte)cbSystem.SelectedIndex;
                tcpClient.Send_RelaySetReq(kindof, onOff);
            }
            catch
            {
                Error_str = Properties.Resources.FailedCommandSendMC;
                System.Windows.Forms.MessageBox.Show(Error_str, "MK9 System Manager", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        private void buttonSoundMatrix_Click(object sender, EventArgs e)
        {
            try
            {
                tcpClient.Send_VoiceInitReq();
            }
            catch
            {
                Error_str = Properties.Resources.FailedCommandSendMC;
                System.Windows.Forms.MessageBox.Show(Error_str, "MK9 System Manager", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Polls tcpClient every timer interval; each flag is cleared only after its data has been
        /// copied, so an update arriving between ticks is kept until the next tick.
        /// </summary>
        private void m_Timer_Tick(object sender, EventArgs e)
        {
            if (tcpClient.m_bInfoAAlistUpdate == true)
            {
                // Kept so a refresh does not move the user to another unit.
                int selectIndex = cbSelectAA.SelectedIndex;
                // Clearing fires cbSelectAA_SelectedIndexChanged with no selection, which disables
                // the unit controls until an index is set again below.
                cbSelectAA.Items.Clear();
                // When the new list is empty, nothing is selected and the unit controls stay
                // disabled.
                if (tcpClient.m_InfoAAList.Count > 0)
                {
                    for (int i = 0; i < tcpClient.m_InfoAAList.Count; i++)
                    {
                        cbSelectAA.Items.Add(tcpClient.m_InfoAAList[i].MacAddress);
                    }
                    // Previous index 3 with a new list of two sends 0; a previous index of -1
                    // passes this test and keeps nothing selected.
                    if (selectIndex < cbSelectAA.Items.Count)
                    {
                        cbSelectAA.SelectedIndex = selectIndex;
                    }
                    else
                    {
                        cbSelectAA.SelectedIndex = 0;
                    }
                }
                tcpClient.m_bInfoAAlistUpdate = false;
            }

            if (tcpClient.m_bRfLevelUpdate == true)
            {
                // Shown as four hex digits, so 255 appears as "00FF", the form
                // buttonAdjustWrite_Click parses back.
                tbTxAdjustHigh.Text = tcpClient.m_RfLevelHigh.ToString("X4");
                tbTxAdjustMid.Text = tcpClient.m_RfLevelMid.ToString("X4");
                tbTxAdjustLow.Text = tcpClient.m_RfLevelLow.ToString("X4");
                tcpClient.m_bRfLevelUpdate = false;
            }

            if (tcpClient.m_bVrUpdate == true)
            {
                tbVR.Text = tcpClient.m_nVR.ToString("X4");
                tcpClient.m_bVrUpdate = false;
            }

            // Sends a new unit-info request only when tcpClient's send list is empty, so requests
            // do not pile up while others wait.
            if (tcpClient.currentSendList != null && tcpClient.currentSendList.Count == 0)
            {
                tcpClient.Send_AAInfoRequest();
            }
        }

        /// <summary>
        /// Reads two hex digits at every third character, so "00:1A:2B:3C:4D:5E" gives 0x00, 0x1A,
        /// ... 0x5E; the separator character is never checked.
        /// </summary>
        private byte[] GetSelectMacAddrData()
        {
            // Throws when nothing is selected; the callers shown catch this except the call in
            // FTP_Up's finally block.
            string selectAAMac = cbSelectAA.SelectedItem.ToString();
            byte[] macAddress = new byte[6];

            for (int i = 0; i < 6; i++)
            {
                macAddress[i] = (byte)int.Parse(selectAAMac.Substring(i * 3, 2), System.Globalization.NumberStyles.HexNumber);
            }

            return macAddress;
        }

        private void buttonWrite_Click(object sender, EventArgs e)
        {
            // Only empty text is rejected here; any other text is sent unchanged after
            // confirmation.
            if(textBoxMainControllerID.Text == "")
            {
                MessageBox.Show("MCIDデータが未入力です。", "MK9 System Manager", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (System.Windows.Forms.MessageBox.Show(Properties.Resources.StartWrite, "MK9 System Manager", System.Windows.Forms.MessageBoxButtons.OKCancel,
                System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.OK)
            {
                tcpClient.Send_WriteMCIDRequest(textBoxMainControllerID.Text);
            }
        }

        private void buttonVersionUpMC_Click(object sender, EventArgs e)
        {
            if (System.Windows.Forms.MessageBox.Show(Properties.Resources.StartVersionUp, "MK9 System Manager", System.Windows.Forms.MessageBoxButtons.OKCancel,
    System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.OK)
            {
                // Kind 0 is the main controller; buttonVersionUpCPU_Click passes 1 and
                // buttonVersionUpDECT_Click passes 2.
                FTP_Up(0);

            }
        }

        private void buttonVersionUpCPU_Click(object sender, EventArgs e)
        {
            if (System.Windows.Forms.MessageBox.Show(Properties.Resources.StartVersionUp, "MK9 System Manager", System.Windows.Forms.MessageBoxButtons.OKCancel,
    System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.OK)
            {
                FTP_Up(1);
            }
        }

        private void buttonVersionUpDECT_Click(object sender, EventArgs e)
        {
            if (System.Windows.Forms.MessageBox.Show(Properties.Resources.StartVersionUp, "MK9 System Manager", System.Windows.Forms.MessageBoxButtons.OKCancel,
System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.OK)
            {
                FTP_Up(2);

            }
        }

        /// <summary>
        /// Wired by the designer; exits the application on a user close unless the back button or a
        /// disconnect set backbutton first.
        /// </summary>
        private void FormAdjustmentMCAA_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (backbutton == false)
            {
                //ユーザ操作起因且つCloseReasonがUserClosingの場合のみAppExit
                if (e.CloseReason == CloseReason.UserClosing)
                {
                    Application.Exit();
                }
            }
        }

        /// <summary>
        /// Picks a file, copies it to the device over SCP, and then sends a firmware update request
        /// naming the copied file. The request is sent only when the upload finished.
        /// </summary>
        public void FTP_Up(byte kind)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.FileName = "";
            // Reads the last used folder from the application settings each time.
            initialDirectry = System.Configuration.ConfigurationManager.AppSettings["FileDirectry"];
            ofd.InitialDirectory = initialDirectry;
            // Kinds 0 and 1 filter for .dupdate files and kind 2 for .tar.gz; other kinds get no
            // filter.
            if (kind == 0||kind == 1)
            {
                ofd.Filter = "DUPDATEファイル(*.dupdate)|*.dupdate|すべてのファイル(*.*)|*.*";
                ofd.FilterIndex = 1;
            }
            else if(kind == 2)
            {
                ofd.Filter = "DECTファイル(*.tar.gz)|*.tar.gz|すべてのファイル(*.*)|*.*";
                ofd.FilterIndex = 1;
            }

            ofd.Title = Properties.Resources.OpenDestination;

            ofd.RestoreDirectory = true;

            string serverFile = null;

            if (ofd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                try
                {
                    String path = ofd.FileName;
                    if (ofd.FileName != null)
                    {
                        // Remembered as the next starting folder for this run even if saving it
                        // below fails.
                        initialDirectry = System.IO.Path.GetDirectoryName(@ofd.FileName);
                        // A missing "FileDirectry" key or a config that cannot be written only
                        // loses the folder; the upload still goes ahead.
                        try
                        {
                            System.Configuration.Configuration config = System.Configuration.ConfigurationManager.OpenExeConfiguration(System.Configuration.ConfigurationUserLevel.None);
                            // The indexer gives null when the key is absent, so Value throws and
                            // the inner catch only logs it.
                            config.AppSettings.Settings["FileDirectry"].Value = initialDirectry;
                            config.Save();
                        }
                        catch (Exception ex)
                        {
                            Console.WriteLine(ex);
                        }
                    }
                    // Connects on port 22 to the address in the "IPAddress" setting; the using
                    // block closes the connection after the upload.
                    using (Renci.SshNet.ScpClient client = new Renci.SshNet.ScpClient(System.Configuration.ConfigurationManager.AppSettings["IPAddress"], 22, "root", "<ssh-password>"))
                    {
                        // Quotes the remote path for the shell, so file names with spaces upload
                        // under their own name.
                        client.RemotePathTransformation = Renci.SshNet.RemotePathTransformation.ShellQuote;
                        client.Connect();
                        System.IO.FileInfo fileInfo = new System.IO.FileInfo(path);
                        client.Upload(fileInfo, "/home/root/" + fileInfo.Name);
                        // Set only after Upload returns, so a failed connect or upload leaves it
                        // null and the finally block sends nothing.
                        serverFile = "/home/root/" + fileInfo.Name;
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex);
                    Error_str = string.Format("ファイルのFTP転送に失敗しました。(ファイル名: {0} / 例外理由: {1})", ofd.FileName, ex.Message);

                    MessageBox.Show(Error_str, "MK9 System Manager", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    // Runs after both success and the error message; serverFile tells which of
                    // them happened.
                    if (serverFile != null)
                    {
                        // The main controller update uses a fixed address of six zero bytes, so it
                        // works with no unit selected.
                        if (kind == 0)
                        {
                            byte[] MAC = new byte[6];
                            for (int i = 0; i < 6; i++)
                            {
                                MAC[i] = 0x00;
                            }
                            tcpClient.Send_FirmUpdateReq(kind, MAC, serverFile);
                        }
                        else
                        {
                            // Kinds 1 and 2 address the selected unit; their buttons are enabled
                            // only while a unit is selected.
                            tcpClient.Send_FirmUpdateReq(kind, GetSelectMacAddrData(), serverFile);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Opens the settings dialog modally; this form waits until it closes.
        /// </summary>
        public override void ToolStripMenuItemSettingIPAddress_Click(object sender, EventArgs e)
        {
            FormIPAddressSetting dlg = new FormIPAddressSetting();
            dlg.ShowDialog();
        }

        public override void ToolStripMenuItemVersion_Click(object sender, EventArgs e)
        {
            FormVersionDisplay dlg = new FormVersionDisplay();
            dlg.ShowDialog();
        }

        private void FormAdjustmentMCAA_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        // メインコントローラが切断されたことをここで通知
        public override void OnTcpDisconnected(object sender, EventArgs e)
        {
            // The notice can arrive on a non-UI thread, so the handler re-runs itself on the
            // form's thread before touching controls.
            if (InvokeRequired)
            {
                Invoke((MethodInvoker)delegate () { OnTcpDisconnected(sender, e); });
                return;
            }

            // Ignores notices before the form is shown and any after the first.
            if (isShown == false)
            {
                return;
            }
            isShown = false;

            // Set before Close so neither FormClosed handler exits the application; the user
            // returns to the main menu instead.
            isUserOperation = true;
            buttonClickFlag = true;
            backbutton = true;

            // Only the two shown device kinds produce a message; for any other kind the form still
            // returns to the main menu silently.
            if (tcpClient.connected_machine_kind == AppCommon.DeviceType.MainController)
            {
                MessageBox.Show("メインコントローラとの接続が切断されました。\nメインメニュー画面に戻ります。", "メインコントローラ切断", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else if (tcpClient.connected_machine_kind == AppCommon.DeviceType.PoratbleController)
            {
                MessageBox.Show("ポータブルコントローラとの接続が切断されました。\nメインメニュー画面に戻ります。", "ポータブルコントローラ切断", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            m_Timer.Stop();
            AppCommon.MainMenu.Show();
            this.Close();
        }

        private void buttonRestart_Click(object sender, EventArgs e)
        {
            if (System.Windows.Forms.MessageBox.Show(Properties.Resources.StartReboot, "MK9 System Manager", System.Windows.Forms.MessageBoxButtons.OKCancel,
                System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.OK)
            {
                // Sends the disconnect request only after the user confirms.
                tcpClient.Send_DisconnectRequest();
            }
        }

        private void cbSelectA_TextChanged(object sender, EventArgs e)
        {
            // HS at index 4 has no B choice, matching buttonCheckVR_Click, which ignores cbSelectB
            // for it.
            if (cbSelectA.SelectedIndex == 4)
            {
                cbSelectB.Enabled = false;
            }
            else
            {
                if(cbSelectB.Enabled == false)
                {
                    cbSelectB.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Only checking sends; unchecking sends nothing. Setting cbBurstRecieve to false fires its
        /// handler, which returns without sending because the box is unchecked.
        /// </summary>
        private void cbBurstSend_CheckedChanged(object sender, EventArgs e)
        {
            if (cbBurstSend.Checked == true)
            {
                try
                {
                    cbBurstRecieve.Checked = false;
                    byte ch = (byte)cbChannel.SelectedIndex;
                    byte antenna = (byte)cbAntenna.SelectedIndex;
                    byte slot;

                    // Same slot mapping as buttonBurstSend_Click: index 0 gives 1 and any other
                    // gives 12.
                    if (cbSlot.SelectedIndex == 0)
                    {
                        slot = 1;
                    }
                    else
                    {
                        slot = 12;
                    }

                    tcpClient.Send_RfBurstOutputReq(GetSelectMacAddrData(), ch, antenna, slot);
                }
                catch
                {
                    Error_str = Properties.Resources.FailedCommandSendMC;
                    MessageBox.Show(Error_str, "MK9 System Manager", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void cbBurstRecieve_CheckedChanged(object sender, EventArgs e)
        {
            // Mirrors cbBurstSend_CheckedChanged: checking clears the other box and sends a burst
            // input request without a slot.
            if (cbBurstRecieve.Checked == true)
            {
                try
                {
                    cbBurstSend.Checked = false;
                    byte ch = (byte)cbChannel.SelectedIndex;
                    byte antenna = (byte)cbAntenna.SelectedIndex;

                    tcpClient.Send_RfBurstInputReq(GetSelectMacAddrData(), ch, antenna);
                }
                catch
                {
                    Error_str = Properties.Resources.FailedCommandSendMC;
                    MessageBox.Show(Error_str, "MK9 System Manager", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Enables the unit controls only while a unit is selected; the timer's list refresh passes
        /// through the disabled state each time it clears the items.
        /// </summary>
        private void cbSelectAA_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbSelectAA.SelectedItem == null)
            {
                this.cbBurstSend.Enabled = false;
                this.cbBurstRecieve.Enabled = false;

                buttonVersionUpCPU.Enabled = false;
                buttonVersionUpDECT.Enabled = false;

                this.btRfSend1.Enabled = false;
                this.btRfSend2.Enabled = false;
                this.btRfSend3.Enabled = false;

                this.btSendCont.Enabled = false;
            }
            else
            {
                this.cbBurstSend.Enabled = true;
                this.cbBurstRecieve.Enabled = true;

                buttonVersionUpCPU.Enabled = true;
                buttonVersionUpDECT.Enabled = true;

                this.btRfSend1.Enabled = true;
                this.btRfSend2.Enabled = true;
                this.btRfSend3.Enabled = true;

                this.btSendCont.Enabled = true;
            }
        }
    }
}
