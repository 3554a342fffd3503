using System.Collections.Generic;
using System.Xml.Serialization;
using MK9_System_Manager.Common;

namespace MK9_System_Manager
{
    partial class FormBPSetting
    {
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

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormBPSetting));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxBPNo = new System.Windows.Forms.TextBox();
            this.labelID = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.comboBoxTxVox = new System.Windows.Forms.ComboBox();
            this.comboBoxRxVox = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.comboBoxSideTone = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.comboBoxBattery = new System.Windows.Forms.ComboBox();
            this.comboBoxMicGain = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.labelVersionCPU = new System.Windows.Forms.Label();
            this.labelVersionDECT = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.comboBoxCommunicateSystem = new System.Windows.Forms.ComboBox();
            this.comboBoxCommunicateGroup = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.comboBoxSelectGroupA = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.comboBoxSelectGroupB = new System.Windows.Forms.ComboBox();
            this.label19 = new System.Windows.Forms.Label();
            this.radioButtonSelectTalkA = new System.Windows.Forms.RadioButton();
            this.radioButtonSelectTalkB = new System.Windows.Forms.RadioButton();
            this.label20 = new System.Windows.Forms.Label();
            this.comboBoxLoud = new System.Windows.Forms.ComboBox();
            this.label21 = new System.Windows.Forms.Label();
            this.comboBoxUtl = new System.Windows.Forms.ComboBox();
            this.label23 = new System.Windows.Forms.Label();
            this.comboBoxHsUtl = new System.Windows.Forms.ComboBox();
            this.label24 = new System.Windows.Forms.Label();
            this.comboBoxLogLevel = new System.Windows.Forms.ComboBox();
            this.comboBoxModeBT = new System.Windows.Forms.ComboBox();
            this.comboBoxEnableBT = new System.Windows.Forms.ComboBox();
            this.buttonRead = new System.Windows.Forms.Button();
            this.buttonWrite = new System.Windows.Forms.Button();
            this.buttonSave = new System.Windows.Forms.Button();
            this.buttonLoad = new System.Windows.Forms.Button();
            this.buttonStartLog = new System.Windows.Forms.Button();
            this.buttonGetLog = new System.Windows.Forms.Button();
            this.buttonInitialize = new System.Windows.Forms.Button();
            this.buttonBack = new System.Windows.Forms.Button();
            this.dataGridViewIDDisplay = new System.Windows.Forms.DataGridView();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewIDRegister = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.buttonWriteID = new System.Windows.Forms.Button();
            this.buttonClearLog = new System.Windows.Forms.Button();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.groupBoxBluetooth = new System.Windows.Forms.GroupBox();
            this.dataGridViewNotifySound = new System.Windows.Forms.DataGridView();
            this.Type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Volume = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.label6 = new System.Windows.Forms.Label();
            this.panelPageTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewIDDisplay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewIDRegister)).BeginInit();
            this.groupBoxBluetooth.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewNotifySound)).BeginInit();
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
            // textBoxBPNo
            // 
            resources.ApplyResources(this.textBoxBPNo, "textBoxBPNo");
            this.textBoxBPNo.Name = "textBoxBPNo";
            // 
            // labelID
            // 
            resources.ApplyResources(this.labelID, "labelID");
            this.labelID.Name = "labelID";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // comboBoxTxVox
            // 
            this.comboBoxTxVox.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.comboBoxTxVox, "comboBoxTxVox");
            this.comboBoxTxVox.FormattingEnabled = true;
            this.comboBoxTxVox.Name = "comboBoxTxVox";
            this.comboBoxTxVox.SelectedIndexChanged += new System.EventHandler(this.comboBoxTxVox_SelectedIndexChanged);
            this.comboBoxTxVox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBox_KeyPress);
            // 
            // comboBoxRxVox
            // 
            resources.ApplyResources(this.comboBoxRxVox, "comboBoxRxVox");
            this.comboBoxRxVox.FormattingEnabled = true;
            this.comboBoxRxVox.Name = "comboBoxRxVox";
            this.comboBoxRxVox.SelectedIndexChanged += new System.EventHandler(this.comboBoxRxVox_SelectedIndexChanged);
            this.comboBoxRxVox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBox_KeyPress);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // comboBoxSideTone
            // 
            resources.ApplyResources(this.comboBoxSideTone, "comboBoxSideTone");
            this.comboBoxSideTone.FormattingEnabled = true;
            this.comboBoxSideTone.Name = "comboBoxSideTone";
            this.comboBoxSideTone.SelectedIndexChanged += new System.EventHandler(this.comboBoxSideTone_SelectedIndexChanged);
            this.comboBoxSideTone.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBox_KeyPress);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // comboBoxBattery
            // 
            resources.ApplyResources(this.comboBoxBattery, "comboBoxBattery");
            this.comboBoxBattery.FormattingEnabled = true;
            this.comboBoxBattery.Name = "comboBoxBattery";
            this.comboBoxBattery.SelectedIndexChanged += new System.EventHandler(this.comboBoxBattery_SelectedIndexChanged);
            this.comboBoxBattery.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBox_KeyPress);
            // 
            // comboBoxMicGain
            // 
            resources.ApplyResources(this.comboBoxMicGain, "comboBoxMicGain");
            this.comboBoxMicGain.FormattingEnabled = true;
            this.comboBoxMicGain.Name = "comboBoxMicGain";
            this.comboBoxMicGain.SelectedIndexChanged += new System.EventHandler(this.comboBoxMicGain_SelectedIndexChanged);
            this.comboBoxMicGain.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBox_KeyPress);
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // labelVersionCPU
            // 
            resources.ApplyResources(this.labelVersionCPU, "labelVersionCPU");
            this.labelVersionCPU.Name = "labelVersionCPU";
            // 
            // labelVersionDECT
            // 
            resources.ApplyResources(this.labelVersionDECT, "labelVersionDECT");
            this.labelVersionDECT.Name = "labelVersionDECT";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // comboBoxCommunicateSystem
            // 
            resources.ApplyResources(this.comboBoxCommunicateSystem, "comboBoxCommunicateSystem");
            this.comboBoxCommunicateSystem.FormattingEnabled = true;
            this.comboBoxCommunicateSystem.Name = "comboBoxCommunicateSystem";
            this.comboBoxCommunicateSystem.SelectedIndexChanged += new System.EventHandler(this.comboBoxCommunicateSystem_SelectedIndexChanged);
            this.comboBoxCommunicateSystem.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBox_KeyPress);
            // 
            // comboBoxCommunicateGroup
            // 
            resources.ApplyResources(this.comboBoxCommunicateGroup, "comboBoxCommunicateGroup");
            this.comboBoxCommunicateGroup.FormattingEnabled = true;
            this.comboBoxCommunicateGroup.Name = "comboBoxCommunicateGroup";
            this.comboBoxCommunicateGroup.SelectedIndexChanged += new System.EventHandler(this.comboBoxCommunicateGroup_SelectedIndexChanged);
            this.comboBoxCommunicateGroup.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBox_KeyPress);
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // comboBoxSelectGroupA
            // 
            resources.ApplyResources(this.comboBoxSelectGroupA, "comboBoxSelectGroupA");
            this.comboBoxSelectGroupA.FormattingEnabled = true;
            this.comboBoxSelectGroupA.Name = "comboBoxSelectGroupA";
            this.comboBoxSelectGroupA.SelectedIndexChanged += new System.EventHandler(this.comboBoxSelectGroupA_SelectedIndexChanged);
            this.comboBoxSelectGroupA.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBox_KeyPress);
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // comboBoxSelectGroupB
            // 
            resources.ApplyResources(this.comboBoxSelectGroupB, "comboBoxSelectGroupB");
            this.comboBoxSelectGroupB.FormattingEnabled = true;
            this.comboBoxSelectGroupB.Name = "comboBoxSelectGroupB";
            this.comboBoxSelectGroupB.SelectedIndexChanged += new System.EventHandler(this.comboBoxSelectGroupB_SelectedIndexChanged);
            this.comboBoxSelectGroupB.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBox_KeyPress);
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // radioButtonSelectTalkA
            // 
            resources.ApplyResources(this.radioButtonSelectTalkA, "radioButtonSelectTalkA");
            this.radioButtonSelectTalkA.Checked = true;
            this.radioButtonSelectTalkA.Name = "radioButtonSelectTalkA";
            this.radioButtonSelectTalkA.TabStop = true;
            this.radioButtonSelectTalkA.UseVisualStyleBackColor = true;
            this.radioButtonSelectTalkA.CheckedChanged += new System.EventHandler(this.radioButtonSelectTalkA_CheckedChanged);
            // 
            // radioButtonSelectTalkB
            // 
            resources.ApplyResources(this.radioButtonSelectTalkB, "radioButtonSelectTalkB");
            this.radioButtonSelectTalkB.Name = "radioButtonSelectTalkB";
            this.radioButtonSelectTalkB.UseVisualStyleBackColor = true;
            this.radioButtonSelectTalkB.CheckedChanged += new System.EventHandler(this.radioButtonSelectTalkB_CheckedChanged);
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // comboBoxLoud
            // 
            resources.ApplyResources(this.comboBoxLoud, "comboBoxLoud");
            this.comboBoxLoud.FormattingEnabled = true;
            this.comboBoxLoud.Name = "comboBoxLoud";
            this.comboBoxLoud.SelectedIndexChanged += new System.EventHandler(this.comboBoxLoud_SelectedIndexChanged);
            this.comboBoxLoud.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBox_KeyPress);
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // comboBoxUtl
            // 
            resources.ApplyResources(this.comboBoxUtl, "comboBoxUtl");
            this.comboBoxUtl.FormattingEnabled = true;
            this.comboBoxUtl.Name = "comboBoxUtl";
            this.comboBoxUtl.SelectedIndexChanged += new System.EventHandler(this.comboBoxUtl_SelectedIndexChanged);
            this.comboBoxUtl.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBox_KeyPress);
            // 
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            // 
            // comboBoxHsUtl
            // 
            resources.ApplyResources(this.comboBoxHsUtl, "comboBoxHsUtl");
            this.comboBoxHsUtl.FormattingEnabled = true;
            this.comboBoxHsUtl.Name = "comboBoxHsUtl";
            this.comboBoxHsUtl.SelectedIndexChanged += new System.EventHandler(this.comboBoxHsUtl_SelectedIndexChanged);
            this.comboBoxHsUtl.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBox_KeyPress);
            // 
            // label24
            // 
            resources.ApplyResources(this.label24, "label24");
            this.label24.Name = "label24";
            // 
            // comboBoxLogLevel
            // 
            resources.ApplyResources(this.comboBoxLogLevel, "comboBoxLogLevel");
            this.comboBoxLogLevel.FormattingEnabled = true;
            this.comboBoxLogLevel.Name = "comboBoxLogLevel";
            this.comboBoxLogLevel.SelectedIndexChanged += new System.EventHandler(this.comboBoxLogLevel_SelectedIndexChanged);
            this.comboBoxLogLevel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBox_KeyPress);
            // 
            // comboBoxModeBT
            // 
            resources.ApplyResources(this.comboBoxModeBT, "comboBoxModeBT");
            this.comboBoxModeBT.FormattingEnabled = true;
            this.comboBoxModeBT.Name = "comboBoxModeBT";
            this.comboBoxModeBT.SelectedIndexChanged += new System.EventHandler(this.comboBoxModeBT_SelectedIndexChanged);
            this.comboBoxModeBT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBox_KeyPress);
            // 
            // comboBoxEnableBT
            // 
            resources.ApplyResources(this.comboBoxEnableBT, "comboBoxEnableBT");
            this.comboBoxEnableBT.FormattingEnabled = true;
            this.comboBoxEnableBT.Name = "comboBoxEnableBT";
            this.comboBoxEnableBT.SelectedIndexChanged += new System.EventHandler(this.comboBoxEnableBT_SelectedIndexChanged);
            this.comboBoxEnableBT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBox_KeyPress);
            // 
            // buttonRead
            // 
            resources.ApplyResources(this.buttonRead, "buttonRead");
            this.buttonRead.Name = "buttonRead";
            this.buttonRead.UseVisualStyleBackColor = true;
            this.buttonRead.Click += new System.EventHandler(this.buttonRead_Click);
            // 
            // buttonWrite
            // 
            resources.ApplyResources(this.buttonWrite, "buttonWrite");
            this.buttonWrite.Name = "buttonWrite";
            this.buttonWrite.UseVisualStyleBackColor = true;
            this.buttonWrite.Click += new System.EventHandler(this.buttonWrite_Click);
            // 
            // buttonSave
            // 
            resources.ApplyResources(this.buttonSave, "buttonSave");
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // buttonLoad
            // 
            resources.ApplyResources(this.buttonLoad, "buttonLoad");
            this.buttonLoad.Name = "buttonLoad";
            this.buttonLoad.UseVisualStyleBackColor = true;
            this.buttonLoad.Click += new System.EventHandler(this.buttonLoad_Click);
            // 
            // buttonStartLog
            // 
            resources.ApplyResources(this.buttonStartLog, "buttonStartLog");
            this.buttonStartLog.Name = "buttonStartLog";
            this.buttonStartLog.UseVisualStyleBackColor = true;
            this.buttonStartLog.Click += new System.EventHandler(this.buttonStartLog_Click);
            // 
            // buttonGetLog
            // 
            resources.ApplyResources(this.buttonGetLog, "buttonGetLog");
            this.buttonGetLog.Name = "buttonGetLog";
            this.buttonGetLog.UseVisualStyleBackColor = true;
            this.buttonGetLog.Click += new System.EventHandler(this.buttonGetLog_Click);
            // 
            // buttonInitialize
            // 
            resources.ApplyResources(this.buttonInitialize, "buttonInitialize");
            this.buttonInitialize.Name = "buttonInitialize";
            this.buttonInitialize.UseVisualStyleBackColor = true;
            this.buttonInitialize.Click += new System.EventHandler(this.buttonInitialize_Click);
            // 
            // buttonBack
            // 
            resources.ApplyResources(this.buttonBack, "buttonBack");
            this.buttonBack.Name = "buttonBack";
            this.buttonBack.UseVisualStyleBackColor = true;
            this.buttonBack.Click += new System.EventHandler(this.buttonBack_Click);
            // 
            // dataGridViewIDDisplay
            // 
            this.dataGridViewIDDisplay.AllowUserToAddRows = false;
            this.dataGridViewIDDisplay.AllowUserToResizeColumns = false;
            this.dataGridViewIDDisplay.AllowUserToResizeRows = false;
            this.dataGridViewIDDisplay.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewIDDisplay.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column4,
            this.Column5,
            this.Column6,
            this.Column7});
            resources.ApplyResources(this.dataGridViewIDDisplay, "dataGridViewIDDisplay");
            this.dataGridViewIDDisplay.Name = "dataGridViewIDDisplay";
            this.dataGridViewIDDisplay.RowHeadersVisible = false;
            this.dataGridViewIDDisplay.RowTemplate.Height = 21;
            this.dataGridViewIDDisplay.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewIDDisplay.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewIDDisplay_CellContentClick);
            this.dataGridViewIDDisplay.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewIDDisplay_CellValueChanged);
            this.dataGridViewIDDisplay.CurrentCellDirtyStateChanged += new System.EventHandler(this.dataGridViewIDDisplay_CurrentCellDirtyStateChanged);
            // 
            // Column4
            // 
            resources.ApplyResources(this.Column4, "Column4");
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column5
            // 
            resources.ApplyResources(this.Column5, "Column5");
            this.Column5.MaxInputLength = 4;
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            this.Column5.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column6
            // 
            resources.ApplyResources(this.Column6, "Column6");
            this.Column6.MaxInputLength = 10;
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            this.Column6.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column7
            // 
            resources.ApplyResources(this.Column7, "Column7");
            this.Column7.Name = "Column7";
            this.Column7.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // dataGridViewIDRegister
            // 
            this.dataGridViewIDRegister.AllowUserToAddRows = false;
            this.dataGridViewIDRegister.AllowUserToResizeColumns = false;
            this.dataGridViewIDRegister.AllowUserToResizeRows = false;
            this.dataGridViewIDRegister.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewIDRegister.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3});
            resources.ApplyResources(this.dataGridViewIDRegister, "dataGridViewIDRegister");
            this.dataGridViewIDRegister.Name = "dataGridViewIDRegister";
            this.dataGridViewIDRegister.RowHeadersVisible = false;
            this.dataGridViewIDRegister.RowTemplate.Height = 21;
            this.dataGridViewIDRegister.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewIDRegister.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewIDRegister_CellContentClick);
            this.dataGridViewIDRegister.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewIDRegister_CellEndEdit);
            this.dataGridViewIDRegister.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewIDRegister_CellEnter);
            this.dataGridViewIDRegister.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridViewIDRegister_EditingControlShowing);
            this.dataGridViewIDRegister.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dataGridViewIDRegister_KeyPress);
            // 
            // Column1
            // 
            resources.ApplyResources(this.Column1, "Column1");
            this.Column1.MaxDropDownItems = 10;
            this.Column1.Name = "Column1";
            this.Column1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // Column2
            // 
            resources.ApplyResources(this.Column2, "Column2");
            this.Column2.MaxInputLength = 8;
            this.Column2.Name = "Column2";
            this.Column2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column3
            // 
            resources.ApplyResources(this.Column3, "Column3");
            this.Column3.MaxInputLength = 10;
            this.Column3.Name = "Column3";
            this.Column3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // buttonWriteID
            // 
            resources.ApplyResources(this.buttonWriteID, "buttonWriteID");
            this.buttonWriteID.Name = "buttonWriteID";
            this.buttonWriteID.UseVisualStyleBackColor = true;
            this.buttonWriteID.Click += new System.EventHandler(this.buttonWriteID_Click);
            // 
            // buttonClearLog
            // 
            resources.ApplyResources(this.buttonClearLog, "buttonClearLog");
            this.buttonClearLog.Name = "buttonClearLog";
            this.buttonClearLog.UseVisualStyleBackColor = true;
            this.buttonClearLog.Click += new System.EventHandler(this.buttonClearLog_Click);
            // 
            // serialPort1
            // 
            this.serialPort1.BaudRate = 115200;
            this.serialPort1.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.serialPort1_DataReceived);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // groupBoxBluetooth
            // 
            this.groupBoxBluetooth.Controls.Add(this.label12);
            this.groupBoxBluetooth.Controls.Add(this.comboBoxEnableBT);
            resources.ApplyResources(this.groupBoxBluetooth, "groupBoxBluetooth");
            this.groupBoxBluetooth.Name = "groupBoxBluetooth";
            this.groupBoxBluetooth.TabStop = false;
            // 
            // dataGridViewNotifySound
            // 
            this.dataGridViewNotifySound.AllowUserToAddRows = false;
            this.dataGridViewNotifySound.AllowUserToDeleteRows = false;
            this.dataGridViewNotifySound.AllowUserToResizeColumns = false;
            this.dataGridViewNotifySound.AllowUserToResizeRows = false;
            this.dataGridViewNotifySound.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewNotifySound.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Type,
            this.Volume});
            resources.ApplyResources(this.dataGridViewNotifySound, "dataGridViewNotifySound");
            this.dataGridViewNotifySound.Name = "dataGridViewNotifySound";
            this.dataGridViewNotifySound.RowHeadersVisible = false;
            this.dataGridViewNotifySound.RowTemplate.Height = 21;
            this.dataGridViewNotifySound.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewNotifySound_CellEnter);
            // 
            // Type
            // 
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Transparent;
            this.Type.DefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.Type, "Type");
            this.Type.Name = "Type";
            this.Type.ReadOnly = true;
            this.Type.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Type.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Volume
            // 
            this.Volume.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
            resources.ApplyResources(this.Volume, "Volume");
            this.Volume.Name = "Volume";
            this.Volume.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // FormBPSetting
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.dataGridViewNotifySound);
            this.Controls.Add(this.comboBoxModeBT);
            this.Controls.Add(this.groupBoxBluetooth);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.buttonClearLog);
            this.Controls.Add(this.buttonWriteID);
            this.Controls.Add(this.dataGridViewIDRegister);
            this.Controls.Add(this.dataGridViewIDDisplay);
            this.Controls.Add(this.buttonBack);
            this.Controls.Add(this.buttonInitialize);
            this.Controls.Add(this.buttonGetLog);
            this.Controls.Add(this.buttonStartLog);
            this.Controls.Add(this.buttonLoad);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.buttonWrite);
            this.Controls.Add(this.buttonRead);
            this.Controls.Add(this.comboBoxLogLevel);
            this.Controls.Add(this.label24);
            this.Controls.Add(this.comboBoxHsUtl);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.comboBoxUtl);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.comboBoxLoud);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.radioButtonSelectTalkB);
            this.Controls.Add(this.radioButtonSelectTalkA);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.comboBoxSelectGroupB);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.comboBoxSelectGroupA);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.comboBoxCommunicateGroup);
            this.Controls.Add(this.comboBoxCommunicateSystem);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.labelVersionDECT);
            this.Controls.Add(this.labelVersionCPU);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.comboBoxMicGain);
            this.Controls.Add(this.comboBoxBattery);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.comboBoxSideTone);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.comboBoxRxVox);
            this.Controls.Add(this.comboBoxTxVox);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.labelID);
            this.Controls.Add(this.textBoxBPNo);
            this.Controls.Add(this.label2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FormBPSetting";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormBPSetting_FormClosed);
            this.Load += new System.EventHandler(this.FormBPSetting_SizeChanged);
            this.Shown += new System.EventHandler(this.FormBPSetting_Shown);
            this.SizeChanged += new System.EventHandler(this.FormBPSetting_SizeChanged);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.textBoxBPNo, 0);
            this.Controls.SetChildIndex(this.labelID, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.comboBoxTxVox, 0);
            this.Controls.SetChildIndex(this.comboBoxRxVox, 0);
            this.Controls.SetChildIndex(this.label7, 0);
            this.Controls.SetChildIndex(this.comboBoxSideTone, 0);
            this.Controls.SetChildIndex(this.label8, 0);
            this.Controls.SetChildIndex(this.comboBoxBattery, 0);
            this.Controls.SetChildIndex(this.comboBoxMicGain, 0);
            this.Controls.SetChildIndex(this.label10, 0);
            this.Controls.SetChildIndex(this.labelVersionCPU, 0);
            this.Controls.SetChildIndex(this.labelVersionDECT, 0);
            this.Controls.SetChildIndex(this.label13, 0);
            this.Controls.SetChildIndex(this.label14, 0);
            this.Controls.SetChildIndex(this.comboBoxCommunicateSystem, 0);
            this.Controls.SetChildIndex(this.comboBoxCommunicateGroup, 0);
            this.Controls.SetChildIndex(this.label15, 0);
            this.Controls.SetChildIndex(this.label16, 0);
            this.Controls.SetChildIndex(this.comboBoxSelectGroupA, 0);
            this.Controls.SetChildIndex(this.label17, 0);
            this.Controls.SetChildIndex(this.label18, 0);
            this.Controls.SetChildIndex(this.comboBoxSelectGroupB, 0);
            this.Controls.SetChildIndex(this.label19, 0);
            this.Controls.SetChildIndex(this.radioButtonSelectTalkA, 0);
            this.Controls.SetChildIndex(this.radioButtonSelectTalkB, 0);
            this.Controls.SetChildIndex(this.label20, 0);
            this.Controls.SetChildIndex(this.comboBoxLoud, 0);
            this.Controls.SetChildIndex(this.label21, 0);
            this.Controls.SetChildIndex(this.comboBoxUtl, 0);
            this.Controls.SetChildIndex(this.label23, 0);
            this.Controls.SetChildIndex(this.comboBoxHsUtl, 0);
            this.Controls.SetChildIndex(this.label24, 0);
            this.Controls.SetChildIndex(this.comboBoxLogLevel, 0);
            this.Controls.SetChildIndex(this.buttonRead, 0);
            this.Controls.SetChildIndex(this.buttonWrite, 0);
            this.Controls.SetChildIndex(this.buttonSave, 0);
            this.Controls.SetChildIndex(this.buttonLoad, 0);
            this.Controls.SetChildIndex(this.buttonStartLog, 0);
            this.Controls.SetChildIndex(this.buttonGetLog, 0);
            this.Controls.SetChildIndex(this.buttonInitialize, 0);
            this.Controls.SetChildIndex(this.buttonBack, 0);
            this.Controls.SetChildIndex(this.dataGridViewIDDisplay, 0);
            this.Controls.SetChildIndex(this.dataGridViewIDRegister, 0);
            this.Controls.SetChildIndex(this.buttonWriteID, 0);
            this.Controls.SetChildIndex(this.panelPageTitle, 0);
            this.Controls.SetChildIndex(this.buttonClearLog, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.groupBoxBluetooth, 0);
            this.Controls.SetChildIndex(this.comboBoxModeBT, 0);
            this.Controls.SetChildIndex(this.dataGridViewNotifySound, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.label11, 0);
            this.panelPageTitle.ResumeLayout(false);
            this.panelPageTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewIDDisplay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewIDRegister)).EndInit();
            this.groupBoxBluetooth.ResumeLayout(false);
            this.groupBoxBluetooth.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewNotifySound)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        /// <summary>ファイル保存に関する部分</summary>
        [XmlRoot("XML-List")]
        public class XmlTestObject
        {
            [XmlArray("BPSetting")]
            [XmlArrayItem("Setting")]
            public List<XmlList> GetList { get; set; }

            public XmlTestObject()
            {
                GetList = new List<XmlList>();
            }

            public void ListIn(XmlList List)
            {
                GetList.Add(List);
            }
        }
        /// <summary>ファイル保存に関する部分</summary>
        public class XmlList
        {
            [XmlAttribute("ID")]
            public int Number { get; set; }

            [XmlElement("Name")]
            public string Name { get; set; }

            [XmlElement("Value")]
            public string Value { get; set; }

            public XmlList()
            {
            }

            public XmlList(int num, string name, string val)
            {
                Number = num;
                Name = name;
                Value = val;
            }
        }


        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBoxBPNo;
        private System.Windows.Forms.Label labelID;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox comboBoxTxVox;
        private System.Windows.Forms.ComboBox comboBoxRxVox;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox comboBoxSideTone;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox comboBoxBattery;
        private System.Windows.Forms.ComboBox comboBoxMicGain;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label labelVersionCPU;
        private System.Windows.Forms.Label labelVersionDECT;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ComboBox comboBoxCommunicateSystem;
        private System.Windows.Forms.ComboBox comboBoxCommunicateGroup;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.ComboBox comboBoxSelectGroupA;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.ComboBox comboBoxSelectGroupB;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.RadioButton radioButtonSelectTalkA;
        private System.Windows.Forms.RadioButton radioButtonSelectTalkB;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.ComboBox comboBoxLoud;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.ComboBox comboBoxUtl;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.ComboBox comboBoxHsUtl;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.ComboBox comboBoxLogLevel;
        private System.Windows.Forms.ComboBox comboBoxModeBT;
        private System.Windows.Forms.ComboBox comboBoxEnableBT;
        private System.Windows.Forms.Button buttonRead;
        private System.Windows.Forms.Button buttonWrite;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.Button buttonLoad;
        private System.Windows.Forms.Button buttonStartLog;
        private System.Windows.Forms.Button buttonGetLog;
        private System.Windows.Forms.Button buttonInitialize;
        private System.Windows.Forms.Button buttonBack;
        private System.Windows.Forms.DataGridView dataGridViewIDDisplay;
        private System.Windows.Forms.DataGridView dataGridViewIDRegister;
        private System.Windows.Forms.Button buttonWriteID;
        private System.Windows.Forms.Button buttonClearLog;
        private System.IO.Ports.SerialPort serialPort1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column7;
        private System.Windows.Forms.DataGridViewComboBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.GroupBox groupBoxBluetooth;
        private System.Windows.Forms.DataGridView dataGridViewNotifySound;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Type;
        private System.Windows.Forms.DataGridViewComboBoxColumn Volume;
    }
}
