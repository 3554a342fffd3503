using System.ComponentModel;

namespace MK9_System_Manager
{
    partial class FormAdjustmentMCAA
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAdjustmentMCAA));
            this.label2 = new System.Windows.Forms.Label();
            this.cbSelectAA = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cbChannel = new System.Windows.Forms.ComboBox();
            this.buttonSyncAA = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.buttonAdjustWrite = new System.Windows.Forms.Button();
            this.btRfRead = new System.Windows.Forms.Button();
            this.buttonSendBurst5 = new System.Windows.Forms.Button();
            this.textBoxTxAdjust5 = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.buttonSendBurst4 = new System.Windows.Forms.Button();
            this.textBoxTxAdjust4 = new System.Windows.Forms.TextBox();
            this.btRfSend3 = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.btRfSend2 = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.btRfSend1 = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.tbTxAdjustLow = new System.Windows.Forms.TextBox();
            this.tbTxAdjustMid = new System.Windows.Forms.TextBox();
            this.tbTxAdjustHigh = new System.Windows.Forms.TextBox();
            this.buttonSendContinuity5 = new System.Windows.Forms.Button();
            this.buttonSendContinuity4 = new System.Windows.Forms.Button();
            this.buttonSendContinuity3 = new System.Windows.Forms.Button();
            this.buttonSendContinuity2 = new System.Windows.Forms.Button();
            this.buttonSendContinuity1 = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cbBurstRecieve = new System.Windows.Forms.CheckBox();
            this.cbBurstSend = new System.Windows.Forms.CheckBox();
            this.btBurstSend = new System.Windows.Forms.Button();
            this.buttonReceiveBurst = new System.Windows.Forms.Button();
            this.btSendCont = new System.Windows.Forms.Button();
            this.textBoxRSSI = new System.Windows.Forms.TextBox();
            this.buttonRSSI = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonCarrierSense = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.buttonOffLCD = new System.Windows.Forms.Button();
            this.buttonOnLCD = new System.Windows.Forms.Button();
            this.btLcdCalOff = new System.Windows.Forms.Button();
            this.btLcdCalOn = new System.Windows.Forms.Button();
            this.buttonCheckVR = new System.Windows.Forms.Button();
            this.buttonRelaySetting = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.textBoxMainControllerID = new System.Windows.Forms.TextBox();
            this.buttonVersionUpMC = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.buttonVersionUpCPU = new System.Windows.Forms.Button();
            this.buttonVersionUpDECT = new System.Windows.Forms.Button();
            this.buttonWrite = new System.Windows.Forms.Button();
            this.buttonBack = new System.Windows.Forms.Button();
            this.buttonSoundMatrix = new System.Windows.Forms.Button();
            this.cbSelectA = new System.Windows.Forms.ComboBox();
            this.cbSelectB = new System.Windows.Forms.ComboBox();
            this.cbSystem = new System.Windows.Forms.ComboBox();
            this.tbVR = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.cbAntenna = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.cbSlot = new System.Windows.Forms.ComboBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.cbRelaySet = new System.Windows.Forms.CheckBox();
            this.m_Timer = new System.Windows.Forms.Timer(this.components);
            this.buttonRestart = new System.Windows.Forms.Button();
            this.panelPageTitle.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelPageTitle
            // 
            resources.ApplyResources(this.panelPageTitle, "panelPageTitle");
            // 
            // labelPageTitle
            // 
            resources.ApplyResources(this.labelPageTitle, "labelPageTitle");
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // cbSelectAA
            // 
            this.cbSelectAA.FormattingEnabled = true;
            resources.ApplyResources(this.cbSelectAA, "cbSelectAA");
            this.cbSelectAA.Name = "cbSelectAA";
            this.cbSelectAA.SelectedIndexChanged += new System.EventHandler(this.cbSelectAA_SelectedIndexChanged);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // cbChannel
            // 
            this.cbChannel.FormattingEnabled = true;
            resources.ApplyResources(this.cbChannel, "cbChannel");
            this.cbChannel.Name = "cbChannel";
            // 
            // buttonSyncAA
            // 
            resources.ApplyResources(this.buttonSyncAA, "buttonSyncAA");
            this.buttonSyncAA.Name = "buttonSyncAA";
            this.buttonSyncAA.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.buttonAdjustWrite);
            this.groupBox1.Controls.Add(this.btRfRead);
            this.groupBox1.Controls.Add(this.buttonSendBurst5);
            this.groupBox1.Controls.Add(this.textBoxTxAdjust5);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.buttonSendBurst4);
            this.groupBox1.Controls.Add(this.textBoxTxAdjust4);
            this.groupBox1.Controls.Add(this.btRfSend3);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.btRfSend2);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.btRfSend1);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // buttonAdjustWrite
            // 
            resources.ApplyResources(this.buttonAdjustWrite, "buttonAdjustWrite");
            this.buttonAdjustWrite.Name = "buttonAdjustWrite";
            this.buttonAdjustWrite.UseVisualStyleBackColor = true;
            this.buttonAdjustWrite.Click += new System.EventHandler(this.buttonAdjustWrite_Click);
            // 
            // btRfRead
            // 
            resources.ApplyResources(this.btRfRead, "btRfRead");
            this.btRfRead.Name = "btRfRead";
            this.btRfRead.UseVisualStyleBackColor = true;
            this.btRfRead.Click += new System.EventHandler(this.buttonAdjustRead_Click);
            // 
            // buttonSendBurst5
            // 
            resources.ApplyResources(this.buttonSendBurst5, "buttonSendBurst5");
            this.buttonSendBurst5.Name = "buttonSendBurst5";
            this.buttonSendBurst5.UseVisualStyleBackColor = true;
            this.buttonSendBurst5.Click += new System.EventHandler(this.buttonSendRf_Click);
            // 
            // textBoxTxAdjust5
            // 
            resources.ApplyResources(this.textBoxTxAdjust5, "textBoxTxAdjust5");
            this.textBoxTxAdjust5.Name = "textBoxTxAdjust5";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // buttonSendBurst4
            // 
            resources.ApplyResources(this.buttonSendBurst4, "buttonSendBurst4");
            this.buttonSendBurst4.Name = "buttonSendBurst4";
            this.buttonSendBurst4.UseVisualStyleBackColor = true;
            this.buttonSendBurst4.Click += new System.EventHandler(this.buttonSendRf_Click);
            // 
            // textBoxTxAdjust4
            // 
            resources.ApplyResources(this.textBoxTxAdjust4, "textBoxTxAdjust4");
            this.textBoxTxAdjust4.Name = "textBoxTxAdjust4";
            // 
            // btRfSend3
            // 
            resources.ApplyResources(this.btRfSend3, "btRfSend3");
            this.btRfSend3.Name = "btRfSend3";
            this.btRfSend3.UseVisualStyleBackColor = true;
            this.btRfSend3.Click += new System.EventHandler(this.buttonSendRf_Click);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // btRfSend2
            // 
            resources.ApplyResources(this.btRfSend2, "btRfSend2");
            this.btRfSend2.Name = "btRfSend2";
            this.btRfSend2.UseVisualStyleBackColor = true;
            this.btRfSend2.Click += new System.EventHandler(this.buttonSendRf_Click);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // btRfSend1
            // 
            resources.ApplyResources(this.btRfSend1, "btRfSend1");
            this.btRfSend1.Name = "btRfSend1";
            this.btRfSend1.UseVisualStyleBackColor = true;
            this.btRfSend1.Click += new System.EventHandler(this.buttonSendRf_Click);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // tbTxAdjustLow
            // 
            resources.ApplyResources(this.tbTxAdjustLow, "tbTxAdjustLow");
            this.tbTxAdjustLow.Name = "tbTxAdjustLow";
            // 
            // tbTxAdjustMid
            // 
            resources.ApplyResources(this.tbTxAdjustMid, "tbTxAdjustMid");
            this.tbTxAdjustMid.Name = "tbTxAdjustMid";
            // 
            // tbTxAdjustHigh
            // 
            resources.ApplyResources(this.tbTxAdjustHigh, "tbTxAdjustHigh");
            this.tbTxAdjustHigh.Name = "tbTxAdjustHigh";
            // 
            // buttonSendContinuity5
            // 
            resources.ApplyResources(this.buttonSendContinuity5, "buttonSendContinuity5");
            this.buttonSendContinuity5.Name = "buttonSendContinuity5";
            this.buttonSendContinuity5.UseVisualStyleBackColor = true;
            // 
            // buttonSendContinuity4
            // 
            resources.ApplyResources(this.buttonSendContinuity4, "buttonSendContinuity4");
            this.buttonSendContinuity4.Name = "buttonSendContinuity4";
            this.buttonSendContinuity4.UseVisualStyleBackColor = true;
            // 
            // buttonSendContinuity3
            // 
            resources.ApplyResources(this.buttonSendContinuity3, "buttonSendContinuity3");
            this.buttonSendContinuity3.Name = "buttonSendContinuity3";
            this.buttonSendContinuity3.UseVisualStyleBackColor = true;
            // 
            // buttonSendContinuity2
            // 
            resources.ApplyResources(this.buttonSendContinuity2, "buttonSendContinuity2");
            this.buttonSendContinuity2.Name = "buttonSendContinuity2";
            this.buttonSendContinuity2.UseVisualStyleBackColor = true;
            // 
            // buttonSendContinuity1
            // 
            resources.ApplyResources(this.buttonSendContinuity1, "buttonSendContinuity1");
            this.buttonSendContinuity1.Name = "buttonSendContinuity1";
            this.buttonSendContinuity1.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.cbBurstRecieve);
            this.groupBox2.Controls.Add(this.cbBurstSend);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // cbBurstRecieve
            // 
            resources.ApplyResources(this.cbBurstRecieve, "cbBurstRecieve");
            this.cbBurstRecieve.Name = "cbBurstRecieve";
            this.cbBurstRecieve.UseVisualStyleBackColor = true;
            this.cbBurstRecieve.CheckedChanged += new System.EventHandler(this.cbBurstRecieve_CheckedChanged);
            // 
            // cbBurstSend
            // 
            resources.ApplyResources(this.cbBurstSend, "cbBurstSend");
            this.cbBurstSend.Name = "cbBurstSend";
            this.cbBurstSend.UseVisualStyleBackColor = true;
            this.cbBurstSend.CheckedChanged += new System.EventHandler(this.cbBurstSend_CheckedChanged);
            // 
            // btBurstSend
            // 
            resources.ApplyResources(this.btBurstSend, "btBurstSend");
            this.btBurstSend.Name = "btBurstSend";
            this.btBurstSend.UseVisualStyleBackColor = true;
            this.btBurstSend.Click += new System.EventHandler(this.buttonBurstSend_Click);
            // 
            // buttonReceiveBurst
            // 
            resources.ApplyResources(this.buttonReceiveBurst, "buttonReceiveBurst");
            this.buttonReceiveBurst.Name = "buttonReceiveBurst";
            this.buttonReceiveBurst.UseVisualStyleBackColor = true;
            this.buttonReceiveBurst.Click += new System.EventHandler(this.buttonReceiveBurst_Click);
            // 
            // btSendCont
            // 
            resources.ApplyResources(this.btSendCont, "btSendCont");
            this.btSendCont.Name = "btSendCont";
            this.btSendCont.UseVisualStyleBackColor = true;
            this.btSendCont.Click += new System.EventHandler(this.buttonSendContinuity_Click);
            // 
            // textBoxRSSI
            // 
            resources.ApplyResources(this.textBoxRSSI, "textBoxRSSI");
            this.textBoxRSSI.Name = "textBoxRSSI";
            // 
            // buttonRSSI
            // 
            resources.ApplyResources(this.buttonRSSI, "buttonRSSI");
            this.buttonRSSI.Name = "buttonRSSI";
            this.buttonRSSI.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // buttonCarrierSense
            // 
            resources.ApplyResources(this.buttonCarrierSense, "buttonCarrierSense");
            this.buttonCarrierSense.Name = "buttonCarrierSense";
            this.buttonCarrierSense.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Controls.Add(this.buttonOffLCD);
            this.groupBox3.Controls.Add(this.buttonOnLCD);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // buttonOffLCD
            // 
            resources.ApplyResources(this.buttonOffLCD, "buttonOffLCD");
            this.buttonOffLCD.Name = "buttonOffLCD";
            this.buttonOffLCD.UseVisualStyleBackColor = true;
            this.buttonOffLCD.Click += new System.EventHandler(this.buttonOffLCD_Click);
            // 
            // buttonOnLCD
            // 
            resources.ApplyResources(this.buttonOnLCD, "buttonOnLCD");
            this.buttonOnLCD.Name = "buttonOnLCD";
            this.buttonOnLCD.UseVisualStyleBackColor = true;
            this.buttonOnLCD.Click += new System.EventHandler(this.buttonOnLCD_Click);
            // 
            // btLcdCalOff
            // 
            resources.ApplyResources(this.btLcdCalOff, "btLcdCalOff");
            this.btLcdCalOff.Name = "btLcdCalOff";
            this.btLcdCalOff.UseVisualStyleBackColor = true;
            this.btLcdCalOff.Click += new System.EventHandler(this.btLcdCalOff_Click);
            // 
            // btLcdCalOn
            // 
            resources.ApplyResources(this.btLcdCalOn, "btLcdCalOn");
            this.btLcdCalOn.Name = "btLcdCalOn";
            this.btLcdCalOn.UseVisualStyleBackColor = true;
            this.btLcdCalOn.Click += new System.EventHandler(this.buttonCalibrateLCD_Click);
            // 
            // buttonCheckVR
            // 
            resources.ApplyResources(this.buttonCheckVR, "buttonCheckVR");
            this.buttonCheckVR.Name = "buttonCheckVR";
            this.buttonCheckVR.UseVisualStyleBackColor = true;
            this.buttonCheckVR.Click += new System.EventHandler(this.buttonCheckVR_Click);
            // 
            // buttonRelaySetting
            // 
            resources.ApplyResources(this.buttonRelaySetting, "buttonRelaySetting");
            this.buttonRelaySetting.Name = "buttonRelaySetting";
            this.buttonRelaySetting.UseVisualStyleBackColor = true;
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // textBoxMainControllerID
            // 
            resources.ApplyResources(this.textBoxMainControllerID, "textBoxMainControllerID");
            this.textBoxMainControllerID.Name = "textBoxMainControllerID";
            // 
            // buttonVersionUpMC
            // 
            resources.ApplyResources(this.buttonVersionUpMC, "buttonVersionUpMC");
            this.buttonVersionUpMC.Name = "buttonVersionUpMC";
            this.buttonVersionUpMC.UseVisualStyleBackColor = true;
            this.buttonVersionUpMC.Click += new System.EventHandler(this.buttonVersionUpMC_Click);
            // 
            // groupBox4
            // 
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Controls.Add(this.buttonVersionUpCPU);
            this.groupBox4.Controls.Add(this.buttonVersionUpMC);
            this.groupBox4.Controls.Add(this.buttonVersionUpDECT);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // buttonVersionUpCPU
            // 
            resources.ApplyResources(this.buttonVersionUpCPU, "buttonVersionUpCPU");
            this.buttonVersionUpCPU.Name = "buttonVersionUpCPU";
            this.buttonVersionUpCPU.UseVisualStyleBackColor = true;
            this.buttonVersionUpCPU.Click += new System.EventHandler(this.buttonVersionUpCPU_Click);
            // 
            // buttonVersionUpDECT
            // 
            resources.ApplyResources(this.buttonVersionUpDECT, "buttonVersionUpDECT");
            this.buttonVersionUpDECT.Name = "buttonVersionUpDECT";
            this.buttonVersionUpDECT.UseVisualStyleBackColor = true;
            this.buttonVersionUpDECT.Click += new System.EventHandler(this.buttonVersionUpDECT_Click);
            // 
            // buttonWrite
            // 
            resources.ApplyResources(this.buttonWrite, "buttonWrite");
            this.buttonWrite.Name = "buttonWrite";
            this.buttonWrite.UseVisualStyleBackColor = true;
            this.buttonWrite.Click += new System.EventHandler(this.buttonWrite_Click);
            // 
            // buttonBack
            // 
            resources.ApplyResources(this.buttonBack, "buttonBack");
            this.buttonBack.Name = "buttonBack";
            this.buttonBack.UseVisualStyleBackColor = true;
            this.buttonBack.Click += new System.EventHandler(this.buttonBack_Click);
            // 
            // buttonSoundMatrix
            // 
            resources.ApplyResources(this.buttonSoundMatrix, "buttonSoundMatrix");
            this.buttonSoundMatrix.Name = "buttonSoundMatrix";
            this.buttonSoundMatrix.UseVisualStyleBackColor = true;
            this.buttonSoundMatrix.Click += new System.EventHandler(this.buttonSoundMatrix_Click);
            // 
            // cbSelectA
            // 
            this.cbSelectA.FormattingEnabled = true;
            resources.ApplyResources(this.cbSelectA, "cbSelectA");
            this.cbSelectA.Name = "cbSelectA";
            this.cbSelectA.TextChanged += new System.EventHandler(this.cbSelectA_TextChanged);
            // 
            // cbSelectB
            // 
            this.cbSelectB.FormattingEnabled = true;
            resources.ApplyResources(this.cbSelectB, "cbSelectB");
            this.cbSelectB.Name = "cbSelectB";
            // 
            // cbSystem
            // 
            this.cbSystem.FormattingEnabled = true;
            resources.ApplyResources(this.cbSystem, "cbSystem");
            this.cbSystem.Name = "cbSystem";
            // 
            // tbVR
            // 
            resources.ApplyResources(this.tbVR, "tbVR");
            this.tbVR.Name = "tbVR";
            this.tbVR.ReadOnly = true;
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // cbAntenna
            // 
            this.cbAntenna.FormattingEnabled = true;
            resources.ApplyResources(this.cbAntenna, "cbAntenna");
            this.cbAntenna.Name = "cbAntenna";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // cbSlot
            // 
            this.cbSlot.FormattingEnabled = true;
            resources.ApplyResources(this.cbSlot, "cbSlot");
            this.cbSlot.Name = "cbSlot";
            // 
            // groupBox5
            // 
            resources.ApplyResources(this.groupBox5, "groupBox5");
            this.groupBox5.Controls.Add(this.buttonCheckVR);
            this.groupBox5.Controls.Add(this.cbSelectA);
            this.groupBox5.Controls.Add(this.cbSelectB);
            this.groupBox5.Controls.Add(this.tbVR);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.TabStop = false;
            // 
            // groupBox6
            // 
            resources.ApplyResources(this.groupBox6, "groupBox6");
            this.groupBox6.Controls.Add(this.cbSystem);
            this.groupBox6.Controls.Add(this.cbRelaySet);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.TabStop = false;
            // 
            // cbRelaySet
            // 
            resources.ApplyResources(this.cbRelaySet, "cbRelaySet");
            this.cbRelaySet.Name = "cbRelaySet";
            this.cbRelaySet.UseVisualStyleBackColor = true;
            this.cbRelaySet.CheckedChanged += new System.EventHandler(this.cbRelaySet_CheckedChanged);
            // 
            // m_Timer
            // 
            this.m_Timer.Interval = 5000;
            this.m_Timer.Tick += new System.EventHandler(this.m_Timer_Tick);
            // 
            // buttonRestart
            // 
            resources.ApplyResources(this.buttonRestart, "buttonRestart");
            this.buttonRestart.Name = "buttonRestart";
            this.buttonRestart.UseVisualStyleBackColor = true;
            this.buttonRestart.Click += new System.EventHandler(this.buttonRestart_Click);
            // 
            // FormAdjustmentMCAA
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.buttonReceiveBurst);
            this.Controls.Add(this.btBurstSend);
            this.Controls.Add(this.buttonRestart);
            this.Controls.Add(this.btLcdCalOff);
            this.Controls.Add(this.btSendCont);
            this.Controls.Add(this.textBoxRSSI);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.buttonRSSI);
            this.Controls.Add(this.btLcdCalOn);
            this.Controls.Add(this.tbTxAdjustLow);
            this.Controls.Add(this.buttonRelaySetting);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.tbTxAdjustMid);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.cbSlot);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.tbTxAdjustHigh);
            this.Controls.Add(this.cbAntenna);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.buttonSoundMatrix);
            this.Controls.Add(this.buttonCarrierSense);
            this.Controls.Add(this.buttonSendContinuity5);
            this.Controls.Add(this.buttonBack);
            this.Controls.Add(this.buttonWrite);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.buttonSendContinuity4);
            this.Controls.Add(this.textBoxMainControllerID);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.buttonSendContinuity3);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.buttonSyncAA);
            this.Controls.Add(this.buttonSendContinuity2);
            this.Controls.Add(this.cbChannel);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cbSelectAA);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.buttonSendContinuity1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FormAdjustmentMCAA";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormAdjustmentMCAA_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormAdjustmentMCAA_FormClosed);
            this.Load += new System.EventHandler(this.FormAdjustmentMCAA_Load);
            this.Controls.SetChildIndex(this.buttonSendContinuity1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.cbSelectAA, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.cbChannel, 0);
            this.Controls.SetChildIndex(this.buttonSendContinuity2, 0);
            this.Controls.SetChildIndex(this.buttonSyncAA, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.groupBox2, 0);
            this.Controls.SetChildIndex(this.groupBox3, 0);
            this.Controls.SetChildIndex(this.buttonSendContinuity3, 0);
            this.Controls.SetChildIndex(this.label9, 0);
            this.Controls.SetChildIndex(this.textBoxMainControllerID, 0);
            this.Controls.SetChildIndex(this.buttonSendContinuity4, 0);
            this.Controls.SetChildIndex(this.groupBox4, 0);
            this.Controls.SetChildIndex(this.buttonWrite, 0);
            this.Controls.SetChildIndex(this.buttonBack, 0);
            this.Controls.SetChildIndex(this.buttonSendContinuity5, 0);
            this.Controls.SetChildIndex(this.buttonCarrierSense, 0);
            this.Controls.SetChildIndex(this.buttonSoundMatrix, 0);
            this.Controls.SetChildIndex(this.label10, 0);
            this.Controls.SetChildIndex(this.cbAntenna, 0);
            this.Controls.SetChildIndex(this.tbTxAdjustHigh, 0);
            this.Controls.SetChildIndex(this.label11, 0);
            this.Controls.SetChildIndex(this.cbSlot, 0);
            this.Controls.SetChildIndex(this.groupBox5, 0);
            this.Controls.SetChildIndex(this.tbTxAdjustMid, 0);
            this.Controls.SetChildIndex(this.groupBox6, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.buttonRelaySetting, 0);
            this.Controls.SetChildIndex(this.tbTxAdjustLow, 0);
            this.Controls.SetChildIndex(this.btLcdCalOn, 0);
            this.Controls.SetChildIndex(this.buttonRSSI, 0);
            this.Controls.SetChildIndex(this.label7, 0);
            this.Controls.SetChildIndex(this.panelPageTitle, 0);
            this.Controls.SetChildIndex(this.textBoxRSSI, 0);
            this.Controls.SetChildIndex(this.btSendCont, 0);
            this.Controls.SetChildIndex(this.btLcdCalOff, 0);
            this.Controls.SetChildIndex(this.buttonRestart, 0);
            this.Controls.SetChildIndex(this.btBurstSend, 0);
            this.Controls.SetChildIndex(this.buttonReceiveBurst, 0);
            this.panelPageTitle.ResumeLayout(false);
            this.panelPageTitle.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbSelectAA;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cbChannel;
        private System.Windows.Forms.Button buttonSyncAA;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button buttonSendBurst4;
        private System.Windows.Forms.Button buttonSendContinuity4;
        private System.Windows.Forms.TextBox textBoxTxAdjust4;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button btRfSend3;
        private System.Windows.Forms.Button buttonSendContinuity3;
        private System.Windows.Forms.TextBox tbTxAdjustLow;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button btRfSend2;
        private System.Windows.Forms.Button buttonSendContinuity2;
        private System.Windows.Forms.TextBox tbTxAdjustMid;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btRfSend1;
        private System.Windows.Forms.Button buttonSendContinuity1;
        private System.Windows.Forms.TextBox tbTxAdjustHigh;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button buttonSendBurst5;
        private System.Windows.Forms.Button buttonSendContinuity5;
        private System.Windows.Forms.TextBox textBoxTxAdjust5;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btSendCont;
        private System.Windows.Forms.Button buttonCarrierSense;
        private System.Windows.Forms.Button buttonReceiveBurst;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button buttonOffLCD;
        private System.Windows.Forms.Button buttonOnLCD;
        private System.Windows.Forms.Button btLcdCalOn;
        private System.Windows.Forms.Button buttonCheckVR;
        private System.Windows.Forms.Button buttonRelaySetting;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox textBoxMainControllerID;
        private System.Windows.Forms.Button buttonVersionUpMC;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Button buttonVersionUpCPU;
        private System.Windows.Forms.Button buttonWrite;
        private System.Windows.Forms.Button buttonBack;
        private System.Windows.Forms.TextBox textBoxRSSI;
        private System.Windows.Forms.Button buttonRSSI;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btBurstSend;
        private System.Windows.Forms.Button buttonSoundMatrix;
        private System.Windows.Forms.ComboBox cbSelectA;
        private System.Windows.Forms.ComboBox cbSelectB;
        private System.Windows.Forms.ComboBox cbSystem;
        private System.Windows.Forms.TextBox tbVR;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox cbAntenna;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox cbSlot;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Button buttonAdjustWrite;
        private System.Windows.Forms.Button btRfRead;
        private System.Windows.Forms.Timer m_Timer;
        private System.Windows.Forms.Button btLcdCalOff;
        private System.Windows.Forms.CheckBox cbRelaySet;
        private System.Windows.Forms.Button buttonVersionUpDECT;
        private System.Windows.Forms.Button buttonRestart;
        private System.Windows.Forms.CheckBox cbBurstRecieve;
        private System.Windows.Forms.CheckBox cbBurstSend;
    }
}
