using System;

namespace MK9_System_Manager
{
    public partial class FormAdjustmentBP
    {
        private delegate void Mydelegate();
        /// <summary>
        /// 必要なデザイナー変数です。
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

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAdjustmentBP));
            this.label2 = new System.Windows.Forms.Label();
            this.comboBoxChannel = new System.Windows.Forms.ComboBox();
            this.groupBoxTxAdjust = new System.Windows.Forms.GroupBox();
            this.buttonON5 = new System.Windows.Forms.Button();
            this.buttonON4 = new System.Windows.Forms.Button();
            this.buttonON3 = new System.Windows.Forms.Button();
            this.buttonON2 = new System.Windows.Forms.Button();
            this.buttonON1 = new System.Windows.Forms.Button();
            this.buttonRead = new System.Windows.Forms.Button();
            this.textBoxTxAdjust5 = new System.Windows.Forms.TextBox();
            this.textBoxTxAdjust4 = new System.Windows.Forms.TextBox();
            this.textBoxTxAdjust3 = new System.Windows.Forms.TextBox();
            this.textBoxTxAdjust2 = new System.Windows.Forms.TextBox();
            this.buttonWrite = new System.Windows.Forms.Button();
            this.tbTxAdjust1 = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.buttonSendBurst1 = new System.Windows.Forms.Button();
            this.buttonSendContinuity1 = new System.Windows.Forms.Button();
            this.buttonRecieveBurst = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.buttonAllOffLCD = new System.Windows.Forms.Button();
            this.buttonAllOnLCD = new System.Windows.Forms.Button();
            this.buttonEachOnLED = new System.Windows.Forms.Button();
            this.buttonSoundLoopBack = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.buttonVersionUpDECT = new System.Windows.Forms.Button();
            this.buttonVersionUpCPU = new System.Windows.Forms.Button();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.textBoxVoltage = new System.Windows.Forms.TextBox();
            this.textBoxThermistor = new System.Windows.Forms.TextBox();
            this.textBoxVolumeB = new System.Windows.Forms.TextBox();
            this.textBoxVolumeA = new System.Windows.Forms.TextBox();
            this.buttonVoltage = new System.Windows.Forms.Button();
            this.buttonThermistor = new System.Windows.Forms.Button();
            this.buttonVolumeB = new System.Windows.Forms.Button();
            this.buttonVolumeA = new System.Windows.Forms.Button();
            this.buttonBack = new System.Windows.Forms.Button();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.textBoxRSSI = new System.Windows.Forms.TextBox();
            this.buttonRSSI = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBoxANT = new System.Windows.Forms.ComboBox();
            this.tbLog = new System.Windows.Forms.TextBox();
            this.panelPageTitle.SuspendLayout();
            this.groupBoxTxAdjust.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelPageTitle
            // 
            resources.ApplyResources(this.panelPageTitle, "panelPageTitle");
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // comboBoxChannel
            // 
            this.comboBoxChannel.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxChannel, "comboBoxChannel");
            this.comboBoxChannel.Name = "comboBoxChannel";
            this.comboBoxChannel.SelectedIndexChanged += new System.EventHandler(this.comboBoxChannel_SelectedIndexChanged);
            this.comboBoxChannel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBoxChannel_KeyPress);
            // 
            // groupBoxTxAdjust
            // 
            this.groupBoxTxAdjust.Controls.Add(this.buttonON5);
            this.groupBoxTxAdjust.Controls.Add(this.buttonON4);
            this.groupBoxTxAdjust.Controls.Add(this.buttonON3);
            this.groupBoxTxAdjust.Controls.Add(this.buttonON2);
            this.groupBoxTxAdjust.Controls.Add(this.buttonON1);
            this.groupBoxTxAdjust.Controls.Add(this.buttonRead);
            this.groupBoxTxAdjust.Controls.Add(this.textBoxTxAdjust5);
            this.groupBoxTxAdjust.Controls.Add(this.textBoxTxAdjust4);
            this.groupBoxTxAdjust.Controls.Add(this.textBoxTxAdjust3);
            this.groupBoxTxAdjust.Controls.Add(this.textBoxTxAdjust2);
            this.groupBoxTxAdjust.Controls.Add(this.buttonWrite);
            this.groupBoxTxAdjust.Controls.Add(this.tbTxAdjust1);
            this.groupBoxTxAdjust.Controls.Add(this.label7);
            this.groupBoxTxAdjust.Controls.Add(this.label6);
            this.groupBoxTxAdjust.Controls.Add(this.label5);
            this.groupBoxTxAdjust.Controls.Add(this.label4);
            this.groupBoxTxAdjust.Controls.Add(this.label3);
            resources.ApplyResources(this.groupBoxTxAdjust, "groupBoxTxAdjust");
            this.groupBoxTxAdjust.Name = "groupBoxTxAdjust";
            this.groupBoxTxAdjust.TabStop = false;
            // 
            // buttonON5
            // 
            this.buttonON5.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(this.buttonON5, "buttonON5");
            this.buttonON5.Name = "buttonON5";
            this.buttonON5.UseVisualStyleBackColor = false;
            this.buttonON5.Click += new System.EventHandler(this.buttonON_Click);
            // 
            // buttonON4
            // 
            this.buttonON4.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(this.buttonON4, "buttonON4");
            this.buttonON4.Name = "buttonON4";
            this.buttonON4.UseVisualStyleBackColor = false;
            this.buttonON4.Click += new System.EventHandler(this.buttonON_Click);
            // 
            // buttonON3
            // 
            this.buttonON3.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(this.buttonON3, "buttonON3");
            this.buttonON3.Name = "buttonON3";
            this.buttonON3.UseVisualStyleBackColor = false;
            this.buttonON3.Click += new System.EventHandler(this.buttonON_Click);
            // 
            // buttonON2
            // 
            this.buttonON2.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(this.buttonON2, "buttonON2");
            this.buttonON2.Name = "buttonON2";
            this.buttonON2.UseVisualStyleBackColor = false;
            this.buttonON2.Click += new System.EventHandler(this.buttonON_Click);
            // 
            // buttonON1
            // 
            this.buttonON1.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(this.buttonON1, "buttonON1");
            this.buttonON1.Name = "buttonON1";
            this.buttonON1.UseVisualStyleBackColor = false;
            this.buttonON1.Click += new System.EventHandler(this.buttonON_Click);
            // 
            // buttonRead
            // 
            this.buttonRead.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(this.buttonRead, "buttonRead");
            this.buttonRead.Name = "buttonRead";
            this.buttonRead.UseVisualStyleBackColor = false;
            this.buttonRead.Click += new System.EventHandler(this.buttonRead_Click);
            // 
            // textBoxTxAdjust5
            // 
            resources.ApplyResources(this.textBoxTxAdjust5, "textBoxTxAdjust5");
            this.textBoxTxAdjust5.Name = "textBoxTxAdjust5";
            this.textBoxTxAdjust5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxTxAdjust_KeyPress);
            // 
            // textBoxTxAdjust4
            // 
            resources.ApplyResources(this.textBoxTxAdjust4, "textBoxTxAdjust4");
            this.textBoxTxAdjust4.Name = "textBoxTxAdjust4";
            this.textBoxTxAdjust4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxTxAdjust_KeyPress);
            // 
            // textBoxTxAdjust3
            // 
            resources.ApplyResources(this.textBoxTxAdjust3, "textBoxTxAdjust3");
            this.textBoxTxAdjust3.Name = "textBoxTxAdjust3";
            this.textBoxTxAdjust3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxTxAdjust_KeyPress);
            // 
            // textBoxTxAdjust2
            // 
            resources.ApplyResources(this.textBoxTxAdjust2, "textBoxTxAdjust2");
            this.textBoxTxAdjust2.Name = "textBoxTxAdjust2";
            this.textBoxTxAdjust2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxTxAdjust_KeyPress);
            // 
            // buttonWrite
            // 
            this.buttonWrite.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(this.buttonWrite, "buttonWrite");
            this.buttonWrite.Name = "buttonWrite";
            this.buttonWrite.UseVisualStyleBackColor = false;
            this.buttonWrite.Click += new System.EventHandler(this.buttonWrite_Click);
            // 
            // tbTxAdjust1
            // 
            resources.ApplyResources(this.tbTxAdjust1, "tbTxAdjust1");
            this.tbTxAdjust1.Name = "tbTxAdjust1";
            this.tbTxAdjust1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxTxAdjust_KeyPress);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // buttonSendBurst1
            // 
            this.buttonSendBurst1.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(this.buttonSendBurst1, "buttonSendBurst1");
            this.buttonSendBurst1.Name = "buttonSendBurst1";
            this.buttonSendBurst1.UseVisualStyleBackColor = false;
            this.buttonSendBurst1.Click += new System.EventHandler(this.buttonSendBurst_Click);
            // 
            // buttonSendContinuity1
            // 
            this.buttonSendContinuity1.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(this.buttonSendContinuity1, "buttonSendContinuity1");
            this.buttonSendContinuity1.Name = "buttonSendContinuity1";
            this.buttonSendContinuity1.UseVisualStyleBackColor = false;
            this.buttonSendContinuity1.Click += new System.EventHandler(this.buttonSendContinuity_Click);
            // 
            // buttonRecieveBurst
            // 
            this.buttonRecieveBurst.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(this.buttonRecieveBurst, "buttonRecieveBurst");
            this.buttonRecieveBurst.Name = "buttonRecieveBurst";
            this.buttonRecieveBurst.UseVisualStyleBackColor = false;
            this.buttonRecieveBurst.Click += new System.EventHandler(this.buttonRecieveBurst_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.buttonAllOffLCD);
            this.groupBox3.Controls.Add(this.buttonAllOnLCD);
            this.groupBox3.Controls.Add(this.buttonEachOnLED);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // buttonAllOffLCD
            // 
            this.buttonAllOffLCD.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(this.buttonAllOffLCD, "buttonAllOffLCD");
            this.buttonAllOffLCD.Name = "buttonAllOffLCD";
            this.buttonAllOffLCD.UseVisualStyleBackColor = false;
            this.buttonAllOffLCD.Click += new System.EventHandler(this.buttonAllOffLCD_Click);
            // 
            // buttonAllOnLCD
            // 
            this.buttonAllOnLCD.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(this.buttonAllOnLCD, "buttonAllOnLCD");
            this.buttonAllOnLCD.Name = "buttonAllOnLCD";
            this.buttonAllOnLCD.UseVisualStyleBackColor = false;
            this.buttonAllOnLCD.Click += new System.EventHandler(this.buttonAllOnLCD_Click);
            // 
            // buttonEachOnLED
            // 
            this.buttonEachOnLED.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(this.buttonEachOnLED, "buttonEachOnLED");
            this.buttonEachOnLED.Name = "buttonEachOnLED";
            this.buttonEachOnLED.UseVisualStyleBackColor = false;
            this.buttonEachOnLED.Click += new System.EventHandler(this.buttonEachOnLED_Click);
            // 
            // buttonSoundLoopBack
            // 
            this.buttonSoundLoopBack.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(this.buttonSoundLoopBack, "buttonSoundLoopBack");
            this.buttonSoundLoopBack.Name = "buttonSoundLoopBack";
            this.buttonSoundLoopBack.UseVisualStyleBackColor = false;
            this.buttonSoundLoopBack.Click += new System.EventHandler(this.buttonSoundLoopBack_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.buttonVersionUpDECT);
            this.groupBox4.Controls.Add(this.buttonVersionUpCPU);
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // buttonVersionUpDECT
            // 
            this.buttonVersionUpDECT.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(this.buttonVersionUpDECT, "buttonVersionUpDECT");
            this.buttonVersionUpDECT.Name = "buttonVersionUpDECT";
            this.buttonVersionUpDECT.UseVisualStyleBackColor = false;
            this.buttonVersionUpDECT.Click += new System.EventHandler(this.buttonVersionUpDECT_Click);
            // 
            // buttonVersionUpCPU
            // 
            this.buttonVersionUpCPU.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(this.buttonVersionUpCPU, "buttonVersionUpCPU");
            this.buttonVersionUpCPU.Name = "buttonVersionUpCPU";
            this.buttonVersionUpCPU.UseVisualStyleBackColor = false;
            this.buttonVersionUpCPU.Click += new System.EventHandler(this.buttonVersionUpCPU_Click);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.textBoxVoltage);
            this.groupBox5.Controls.Add(this.textBoxThermistor);
            this.groupBox5.Controls.Add(this.textBoxVolumeB);
            this.groupBox5.Controls.Add(this.textBoxVolumeA);
            this.groupBox5.Controls.Add(this.buttonVoltage);
            this.groupBox5.Controls.Add(this.buttonThermistor);
            this.groupBox5.Controls.Add(this.buttonVolumeB);
            this.groupBox5.Controls.Add(this.buttonVolumeA);
            resources.ApplyResources(this.groupBox5, "groupBox5");
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.TabStop = false;
            // 
            // textBoxVoltage
            // 
            resources.ApplyResources(this.textBoxVoltage, "textBoxVoltage");
            this.textBoxVoltage.Name = "textBoxVoltage";
            this.textBoxVoltage.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxValueBack_KeyPress);
            // 
            // textBoxThermistor
            // 
            resources.ApplyResources(this.textBoxThermistor, "textBoxThermistor");
            this.textBoxThermistor.Name = "textBoxThermistor";
            this.textBoxThermistor.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxValueBack_KeyPress);
            // 
            // textBoxVolumeB
            // 
            resources.ApplyResources(this.textBoxVolumeB, "textBoxVolumeB");
            this.textBoxVolumeB.Name = "textBoxVolumeB";
            this.textBoxVolumeB.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxValueBack_KeyPress);
            // 
            // textBoxVolumeA
            // 
            resources.ApplyResources(this.textBoxVolumeA, "textBoxVolumeA");
            this.textBoxVolumeA.Name = "textBoxVolumeA";
            this.textBoxVolumeA.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxValueBack_KeyPress);
            // 
            // buttonVoltage
            // 
            this.buttonVoltage.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(this.buttonVoltage, "buttonVoltage");
            this.buttonVoltage.Name = "buttonVoltage";
            this.buttonVoltage.UseVisualStyleBackColor = false;
            this.buttonVoltage.Click += new System.EventHandler(this.buttonVoltage_Click);
            // 
            // buttonThermistor
            // 
            this.buttonThermistor.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(this.buttonThermistor, "buttonThermistor");
            this.buttonThermistor.Name = "buttonThermistor";
            this.buttonThermistor.UseVisualStyleBackColor = false;
            this.buttonThermistor.Click += new System.EventHandler(this.buttonThermistor_Click);
            // 
            // buttonVolumeB
            // 
            this.buttonVolumeB.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(this.buttonVolumeB, "buttonVolumeB");
            this.buttonVolumeB.Name = "buttonVolumeB";
            this.buttonVolumeB.UseVisualStyleBackColor = false;
            this.buttonVolumeB.Click += new System.EventHandler(this.buttonVolumeB_Click);
            // 
            // buttonVolumeA
            // 
            this.buttonVolumeA.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(this.buttonVolumeA, "buttonVolumeA");
            this.buttonVolumeA.Name = "buttonVolumeA";
            this.buttonVolumeA.UseVisualStyleBackColor = false;
            this.buttonVolumeA.Click += new System.EventHandler(this.buttonVolumeA_Click);
            // 
            // buttonBack
            // 
            resources.ApplyResources(this.buttonBack, "buttonBack");
            this.buttonBack.Name = "buttonBack";
            this.buttonBack.UseVisualStyleBackColor = true;
            this.buttonBack.Click += new System.EventHandler(this.buttonBack_Click);
            // 
            // serialPort1
            // 
            this.serialPort1.BaudRate = 115200;
            this.serialPort1.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.serialPort1_DataReceived);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.buttonSendBurst1);
            this.groupBox1.Controls.Add(this.buttonRecieveBurst);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // textBoxRSSI
            // 
            resources.ApplyResources(this.textBoxRSSI, "textBoxRSSI");
            this.textBoxRSSI.Name = "textBoxRSSI";
            this.textBoxRSSI.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxRSSI_KeyPress);
            // 
            // buttonRSSI
            // 
            this.buttonRSSI.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(this.buttonRSSI, "buttonRSSI");
            this.buttonRSSI.Name = "buttonRSSI";
            this.buttonRSSI.UseVisualStyleBackColor = false;
            this.buttonRSSI.Click += new System.EventHandler(this.buttonRSSI_Click);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // comboBoxANT
            // 
            this.comboBoxANT.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxANT, "comboBoxANT");
            this.comboBoxANT.Name = "comboBoxANT";
            this.comboBoxANT.SelectedIndexChanged += new System.EventHandler(this.comboBoxANT_SelectedIndexChanged);
            this.comboBoxANT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBoxChannel_KeyPress);
            // 
            // tbLog
            // 
            resources.ApplyResources(this.tbLog, "tbLog");
            this.tbLog.Name = "tbLog";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.buttonSendContinuity1);
            this.Controls.Add(this.textBoxRSSI);
            this.Controls.Add(this.tbLog);
            this.Controls.Add(this.buttonRSSI);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.comboBoxANT);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.buttonBack);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.buttonSoundLoopBack);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBoxTxAdjust);
            this.Controls.Add(this.comboBoxChannel);
            this.Controls.Add(this.label2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FormAdjustmentBP";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormAdjustmentBP_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormAdjustmentBP_FormClosed);
            this.Load += new System.EventHandler(this.FormAdjustmentBP_Load);
            this.Shown += new System.EventHandler(this.FormAdjustmentBP_Shown);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.comboBoxChannel, 0);
            this.Controls.SetChildIndex(this.groupBoxTxAdjust, 0);
            this.Controls.SetChildIndex(this.groupBox3, 0);
            this.Controls.SetChildIndex(this.buttonSoundLoopBack, 0);
            this.Controls.SetChildIndex(this.groupBox4, 0);
            this.Controls.SetChildIndex(this.groupBox5, 0);
            this.Controls.SetChildIndex(this.buttonBack, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.comboBoxANT, 0);
            this.Controls.SetChildIndex(this.label8, 0);
            this.Controls.SetChildIndex(this.buttonRSSI, 0);
            this.Controls.SetChildIndex(this.tbLog, 0);
            this.Controls.SetChildIndex(this.textBoxRSSI, 0);
            this.Controls.SetChildIndex(this.buttonSendContinuity1, 0);
            this.Controls.SetChildIndex(this.panelPageTitle, 0);
            this.panelPageTitle.ResumeLayout(false);
            this.panelPageTitle.PerformLayout();
            this.groupBoxTxAdjust.ResumeLayout(false);
            this.groupBoxTxAdjust.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comboBoxChannel;
        private System.Windows.Forms.GroupBox groupBoxTxAdjust;
        private System.Windows.Forms.Button buttonSendBurst1;
        private System.Windows.Forms.Button buttonSendContinuity1;
        private System.Windows.Forms.TextBox textBoxTxAdjust5;
        private System.Windows.Forms.TextBox textBoxTxAdjust4;
        private System.Windows.Forms.TextBox textBoxTxAdjust3;
        private System.Windows.Forms.TextBox textBoxTxAdjust2;
        private System.Windows.Forms.TextBox tbTxAdjust1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button buttonRecieveBurst;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button buttonAllOffLCD;
        private System.Windows.Forms.Button buttonAllOnLCD;
        private System.Windows.Forms.Button buttonEachOnLED;
        private System.Windows.Forms.Button buttonSoundLoopBack;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Button buttonVersionUpDECT;
        private System.Windows.Forms.Button buttonVersionUpCPU;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.TextBox textBoxVoltage;
        private System.Windows.Forms.TextBox textBoxThermistor;
        private System.Windows.Forms.TextBox textBoxVolumeB;
        private System.Windows.Forms.TextBox textBoxVolumeA;
        private System.Windows.Forms.Button buttonVoltage;
        private System.Windows.Forms.Button buttonThermistor;
        private System.Windows.Forms.Button buttonVolumeB;
        private System.Windows.Forms.Button buttonVolumeA;
        private System.Windows.Forms.Button buttonWrite;
        private System.Windows.Forms.Button buttonBack;
        private System.IO.Ports.SerialPort serialPort1;
        private System.Windows.Forms.Button buttonON5;
        private System.Windows.Forms.Button buttonON4;
        private System.Windows.Forms.Button buttonON3;
        private System.Windows.Forms.Button buttonON2;
        private System.Windows.Forms.Button buttonON1;
        private System.Windows.Forms.Button buttonRead;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox textBoxRSSI;
        private System.Windows.Forms.Button buttonRSSI;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBoxANT;
        private System.Windows.Forms.TextBox tbLog;
        #endregion
    }
}
