namespace MK9_System_Manager
{
    partial class FormAdjustmentPortable
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAdjustmentPortable));
            this.label3 = new System.Windows.Forms.Label();
            this.cbChannel = new System.Windows.Forms.ComboBox();
            this.groupBoxRF = new System.Windows.Forms.GroupBox();
            this.buttonReceiveBurst = new System.Windows.Forms.Button();
            this.buttonSendBurst = new System.Windows.Forms.Button();
            this.btRfSend3 = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.btRfSend2 = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.btRfSend1 = new System.Windows.Forms.Button();
            this.textBoxRSSI = new System.Windows.Forms.TextBox();
            this.buttontSendContinuity = new System.Windows.Forms.Button();
            this.buttonRSSI = new System.Windows.Forms.Button();
            this.labelRFLevel = new System.Windows.Forms.Label();
            this.groupBoxLCD = new System.Windows.Forms.GroupBox();
            this.buttonOffBackLight = new System.Windows.Forms.Button();
            this.buttonOnBackLight = new System.Windows.Forms.Button();
            this.buttonOffLCD = new System.Windows.Forms.Button();
            this.buttonOnLCD = new System.Windows.Forms.Button();
            this.labelRegisterMCID = new System.Windows.Forms.Label();
            this.textBoxMainControllerID = new System.Windows.Forms.TextBox();
            this.groupBoxVersionUp = new System.Windows.Forms.GroupBox();
            this.btVersionUpCPU = new System.Windows.Forms.Button();
            this.btVersionUpDECT = new System.Windows.Forms.Button();
            this.buttonWrite = new System.Windows.Forms.Button();
            this.buttonBack = new System.Windows.Forms.Button();
            this.labelAnt = new System.Windows.Forms.Label();
            this.cbAntenna = new System.Windows.Forms.ComboBox();
            this.labelSlot = new System.Windows.Forms.Label();
            this.cbSlot = new System.Windows.Forms.ComboBox();
            this.m_Timer = new System.Windows.Forms.Timer(this.components);
            this.buttonRestart = new System.Windows.Forms.Button();
            this.btSendCont = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panelPageTitle.SuspendLayout();
            this.groupBoxRF.SuspendLayout();
            this.groupBoxLCD.SuspendLayout();
            this.groupBoxVersionUp.SuspendLayout();
            this.groupBox1.SuspendLayout();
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
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // cbChannel
            // 
            resources.ApplyResources(this.cbChannel, "cbChannel");
            this.cbChannel.FormattingEnabled = true;
            this.cbChannel.Name = "cbChannel";
            // 
            // groupBoxRF
            // 
            resources.ApplyResources(this.groupBoxRF, "groupBoxRF");
            this.groupBoxRF.Controls.Add(this.buttonReceiveBurst);
            this.groupBoxRF.Controls.Add(this.buttonSendBurst);
            this.groupBoxRF.Name = "groupBoxRF";
            this.groupBoxRF.TabStop = false;
            // 
            // buttonReceiveBurst
            // 
            resources.ApplyResources(this.buttonReceiveBurst, "buttonReceiveBurst");
            this.buttonReceiveBurst.Name = "buttonReceiveBurst";
            this.buttonReceiveBurst.UseVisualStyleBackColor = true;
            this.buttonReceiveBurst.Click += new System.EventHandler(this.buttonReceiveBurst_Click);
            // 
            // buttonSendBurst
            // 
            resources.ApplyResources(this.buttonSendBurst, "buttonSendBurst");
            this.buttonSendBurst.Name = "buttonSendBurst";
            this.buttonSendBurst.UseVisualStyleBackColor = true;
            this.buttonSendBurst.Click += new System.EventHandler(this.buttonSendBurst_Click);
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
            this.label6.Click += new System.EventHandler(this.label6_Click);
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
            this.label5.Click += new System.EventHandler(this.label5_Click);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            this.label4.Click += new System.EventHandler(this.label4_Click);
            // 
            // btRfSend1
            // 
            resources.ApplyResources(this.btRfSend1, "btRfSend1");
            this.btRfSend1.Name = "btRfSend1";
            this.btRfSend1.UseVisualStyleBackColor = true;
            this.btRfSend1.Click += new System.EventHandler(this.buttonSendRf_Click);
            // 
            // textBoxRSSI
            // 
            resources.ApplyResources(this.textBoxRSSI, "textBoxRSSI");
            this.textBoxRSSI.Name = "textBoxRSSI";
            // 
            // buttontSendContinuity
            // 
            resources.ApplyResources(this.buttontSendContinuity, "buttontSendContinuity");
            this.buttontSendContinuity.Name = "buttontSendContinuity";
            this.buttontSendContinuity.UseVisualStyleBackColor = true;
            this.buttontSendContinuity.Click += new System.EventHandler(this.buttontSendContinuity_Click);
            // 
            // buttonRSSI
            // 
            resources.ApplyResources(this.buttonRSSI, "buttonRSSI");
            this.buttonRSSI.Name = "buttonRSSI";
            this.buttonRSSI.UseVisualStyleBackColor = true;
            this.buttonRSSI.Click += new System.EventHandler(this.buttonRSSI_Click);
            // 
            // labelRFLevel
            // 
            resources.ApplyResources(this.labelRFLevel, "labelRFLevel");
            this.labelRFLevel.Name = "labelRFLevel";
            // 
            // groupBoxLCD
            // 
            resources.ApplyResources(this.groupBoxLCD, "groupBoxLCD");
            this.groupBoxLCD.Controls.Add(this.buttonOffBackLight);
            this.groupBoxLCD.Controls.Add(this.buttonOnBackLight);
            this.groupBoxLCD.Controls.Add(this.buttonOffLCD);
            this.groupBoxLCD.Controls.Add(this.buttonOnLCD);
            this.groupBoxLCD.Name = "groupBoxLCD";
            this.groupBoxLCD.TabStop = false;
            // 
            // buttonOffBackLight
            // 
            resources.ApplyResources(this.buttonOffBackLight, "buttonOffBackLight");
            this.buttonOffBackLight.Name = "buttonOffBackLight";
            this.buttonOffBackLight.UseVisualStyleBackColor = true;
            this.buttonOffBackLight.Click += new System.EventHandler(this.buttonOffBackLight_Click);
            // 
            // buttonOnBackLight
            // 
            resources.ApplyResources(this.buttonOnBackLight, "buttonOnBackLight");
            this.buttonOnBackLight.Name = "buttonOnBackLight";
            this.buttonOnBackLight.UseVisualStyleBackColor = true;
            this.buttonOnBackLight.Click += new System.EventHandler(this.buttonOnBackLight_Click);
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
            // labelRegisterMCID
            // 
            resources.ApplyResources(this.labelRegisterMCID, "labelRegisterMCID");
            this.labelRegisterMCID.Name = "labelRegisterMCID";
            // 
            // textBoxMainControllerID
            // 
            resources.ApplyResources(this.textBoxMainControllerID, "textBoxMainControllerID");
            this.textBoxMainControllerID.Name = "textBoxMainControllerID";
            // 
            // groupBoxVersionUp
            // 
            resources.ApplyResources(this.groupBoxVersionUp, "groupBoxVersionUp");
            this.groupBoxVersionUp.Controls.Add(this.btVersionUpCPU);
            this.groupBoxVersionUp.Controls.Add(this.btVersionUpDECT);
            this.groupBoxVersionUp.Name = "groupBoxVersionUp";
            this.groupBoxVersionUp.TabStop = false;
            // 
            // btVersionUpCPU
            // 
            resources.ApplyResources(this.btVersionUpCPU, "btVersionUpCPU");
            this.btVersionUpCPU.Name = "btVersionUpCPU";
            this.btVersionUpCPU.UseVisualStyleBackColor = true;
            this.btVersionUpCPU.Click += new System.EventHandler(this.buttonVersionUpCPU_Click);
            // 
            // btVersionUpDECT
            // 
            resources.ApplyResources(this.btVersionUpDECT, "btVersionUpDECT");
            this.btVersionUpDECT.Name = "btVersionUpDECT";
            this.btVersionUpDECT.UseVisualStyleBackColor = true;
            this.btVersionUpDECT.Click += new System.EventHandler(this.buttonVersionUpDECT_Click);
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
            // labelAnt
            // 
            resources.ApplyResources(this.labelAnt, "labelAnt");
            this.labelAnt.Name = "labelAnt";
            // 
            // cbAntenna
            // 
            resources.ApplyResources(this.cbAntenna, "cbAntenna");
            this.cbAntenna.FormattingEnabled = true;
            this.cbAntenna.Name = "cbAntenna";
            // 
            // labelSlot
            // 
            resources.ApplyResources(this.labelSlot, "labelSlot");
            this.labelSlot.Name = "labelSlot";
            // 
            // cbSlot
            // 
            resources.ApplyResources(this.cbSlot, "cbSlot");
            this.cbSlot.FormattingEnabled = true;
            this.cbSlot.Name = "cbSlot";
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
            // btSendCont
            // 
            resources.ApplyResources(this.btSendCont, "btSendCont");
            this.btSendCont.Name = "btSendCont";
            this.btSendCont.UseVisualStyleBackColor = true;
            this.btSendCont.Click += new System.EventHandler(this.btSendCont_Click);
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.btRfSend3);
            this.groupBox1.Controls.Add(this.btRfSend2);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.btRfSend1);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // FormAdjustmentPortable
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btSendCont);
            this.Controls.Add(this.buttonRestart);
            this.Controls.Add(this.textBoxRSSI);
            this.Controls.Add(this.cbSlot);
            this.Controls.Add(this.buttonRSSI);
            this.Controls.Add(this.buttontSendContinuity);
            this.Controls.Add(this.labelRFLevel);
            this.Controls.Add(this.labelSlot);
            this.Controls.Add(this.cbAntenna);
            this.Controls.Add(this.labelAnt);
            this.Controls.Add(this.buttonBack);
            this.Controls.Add(this.buttonWrite);
            this.Controls.Add(this.groupBoxVersionUp);
            this.Controls.Add(this.textBoxMainControllerID);
            this.Controls.Add(this.labelRegisterMCID);
            this.Controls.Add(this.groupBoxLCD);
            this.Controls.Add(this.groupBoxRF);
            this.Controls.Add(this.cbChannel);
            this.Controls.Add(this.label3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FormAdjustmentPortable";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormAdjustmentMCAA_FormClosed);
            this.Load += new System.EventHandler(this.FormAdjustmentPortable_Load);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.cbChannel, 0);
            this.Controls.SetChildIndex(this.groupBoxRF, 0);
            this.Controls.SetChildIndex(this.groupBoxLCD, 0);
            this.Controls.SetChildIndex(this.labelRegisterMCID, 0);
            this.Controls.SetChildIndex(this.textBoxMainControllerID, 0);
            this.Controls.SetChildIndex(this.groupBoxVersionUp, 0);
            this.Controls.SetChildIndex(this.buttonWrite, 0);
            this.Controls.SetChildIndex(this.buttonBack, 0);
            this.Controls.SetChildIndex(this.labelAnt, 0);
            this.Controls.SetChildIndex(this.cbAntenna, 0);
            this.Controls.SetChildIndex(this.labelSlot, 0);
            this.Controls.SetChildIndex(this.labelRFLevel, 0);
            this.Controls.SetChildIndex(this.buttontSendContinuity, 0);
            this.Controls.SetChildIndex(this.buttonRSSI, 0);
            this.Controls.SetChildIndex(this.cbSlot, 0);
            this.Controls.SetChildIndex(this.panelPageTitle, 0);
            this.Controls.SetChildIndex(this.textBoxRSSI, 0);
            this.Controls.SetChildIndex(this.buttonRestart, 0);
            this.Controls.SetChildIndex(this.btSendCont, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.panelPageTitle.ResumeLayout(false);
            this.panelPageTitle.PerformLayout();
            this.groupBoxRF.ResumeLayout(false);
            this.groupBoxLCD.ResumeLayout(false);
            this.groupBoxVersionUp.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cbChannel;
        private System.Windows.Forms.GroupBox groupBoxRF;
        private System.Windows.Forms.Button buttontSendContinuity;
        private System.Windows.Forms.Button buttonReceiveBurst;
        private System.Windows.Forms.GroupBox groupBoxLCD;
        private System.Windows.Forms.Button buttonOffLCD;
        private System.Windows.Forms.Button buttonOnLCD;
        private System.Windows.Forms.Label labelRegisterMCID;
        private System.Windows.Forms.TextBox textBoxMainControllerID;
        private System.Windows.Forms.GroupBox groupBoxVersionUp;
        private System.Windows.Forms.Button btVersionUpCPU;
        private System.Windows.Forms.Button buttonWrite;
        private System.Windows.Forms.Button buttonBack;
        private System.Windows.Forms.TextBox textBoxRSSI;
        private System.Windows.Forms.Button buttonRSSI;
        private System.Windows.Forms.Label labelRFLevel;
        private System.Windows.Forms.Button buttonSendBurst;
        private System.Windows.Forms.Label labelAnt;
        private System.Windows.Forms.ComboBox cbAntenna;
        private System.Windows.Forms.Label labelSlot;
        private System.Windows.Forms.ComboBox cbSlot;
        private System.Windows.Forms.Timer m_Timer;
        private System.Windows.Forms.Button btVersionUpDECT;
        private System.Windows.Forms.Button buttonOffBackLight;
        private System.Windows.Forms.Button buttonOnBackLight;
        private System.Windows.Forms.Button buttonRestart;
        private System.Windows.Forms.Button btSendCont;
        private System.Windows.Forms.Button btRfSend3;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button btRfSend2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btRfSend1;
        private System.Windows.Forms.GroupBox groupBox1;
    }
}
