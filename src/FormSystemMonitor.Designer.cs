namespace MK9_System_Manager
{
    partial class FormSystemMonitor
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSystemMonitor));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.buttonMainController = new System.Windows.Forms.Button();
            this.buttonActiveAntena = new System.Windows.Forms.Button();
            this.buttonBP = new System.Windows.Forms.Button();
            this.panelMainController = new System.Windows.Forms.Panel();
            this.labelHS = new System.Windows.Forms.Label();
            this.labelHS2 = new System.Windows.Forms.Label();
            this.labelAnalogue2 = new System.Windows.Forms.Label();
            this.labelAnalogue1 = new System.Windows.Forms.Label();
            this.labelPGM = new System.Windows.Forms.Label();
            this.labelGPL2 = new System.Windows.Forms.Label();
            this.labelGPL1 = new System.Windows.Forms.Label();
            this.labelIn = new System.Windows.Forms.Label();
            this.labelOut = new System.Windows.Forms.Label();
            this.labelOutput = new System.Windows.Forms.Label();
            this.labelInput = new System.Windows.Forms.Label();
            this.labelTime1 = new System.Windows.Forms.Label();
            this.labelAlarmNo = new System.Windows.Forms.Label();
            this.dataGridViewMC = new System.Windows.Forms.DataGridView();
            this.ColumnBlank1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnBlank2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnBlank3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnIn1 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ColumnIn2 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ColumnIn3 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ColumnIn4 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ColumnIn5 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ColumnIn6 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ColumnIn7 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ColumnIn8 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.PGM = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ColumnHS = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.buttonBackMC = new System.Windows.Forms.Button();
            this.labelAlarmDisplay = new System.Windows.Forms.Label();
            this.labelAlarm1 = new System.Windows.Forms.Label();
            this.buttonStartLog = new System.Windows.Forms.Button();
            this.comboBoxLogLevel = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.panelStateMC = new System.Windows.Forms.Panel();
            this.pictureBoxSync = new System.Windows.Forms.PictureBox();
            this.pictureBoxPowerSupply = new System.Windows.Forms.PictureBox();
            this.pictureBoxRunState = new System.Windows.Forms.PictureBox();
            this.labelSyncMode = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.IDLabel = new System.Windows.Forms.Label();
            this.buttonSetTime = new System.Windows.Forms.Button();
            this.labelDateTimeMC = new System.Windows.Forms.Label();
            this.panelPortable = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.dataGridViewPortable = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnGPLIn1 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ColumnGPLIn2 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ColumnHYBIn1 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ColumnHYBIn2 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dataGridViewComboBoxColumn1 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dataGridViewComboBoxColumn2 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.pictureBoxSyncMode = new System.Windows.Forms.PictureBox();
            this.labelTime4 = new System.Windows.Forms.Label();
            this.labelAlarmNoPortable = new System.Windows.Forms.Label();
            this.buttonBackPortable = new System.Windows.Forms.Button();
            this.labelAlarmDisplayPortable = new System.Windows.Forms.Label();
            this.labelAlarm4 = new System.Windows.Forms.Label();
            this.labelSoundMatrixPortable = new System.Windows.Forms.Label();
            this.labelSyncModePortable = new System.Windows.Forms.Label();
            this.labelIDforPortable = new System.Windows.Forms.Label();
            this.buttonSetTimeForPortable = new System.Windows.Forms.Button();
            this.labelDateTimePortable = new System.Windows.Forms.Label();
            this.panelActiveAntena = new System.Windows.Forms.Panel();
            this.labelTime2 = new System.Windows.Forms.Label();
            this.buttonBackAA = new System.Windows.Forms.Button();
            this.labelAlarm2 = new System.Windows.Forms.Label();
            this.labelDateTimeAA = new System.Windows.Forms.Label();
            this.dataGridViewAA = new System.Windows.Forms.DataGridView();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column9 = new System.Windows.Forms.DataGridViewImageColumn();
            this.Column10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column11 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.panelBP = new System.Windows.Forms.Panel();
            this.labelTime3 = new System.Windows.Forms.Label();
            this.buttonBackBP = new System.Windows.Forms.Button();
            this.labelAlarm3 = new System.Windows.Forms.Label();
            this.labelDateTimeBP = new System.Windows.Forms.Label();
            this.dataGridViewBP = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewImageColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.shapeContainer1 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
            this.lineShape1 = new Microsoft.VisualBasic.PowerPacks.LineShape();
            this.buttonPortable = new System.Windows.Forms.Button();
            this.panelPageTitle.SuspendLayout();
            this.panelMainController.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewMC)).BeginInit();
            this.panelStateMC.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSync)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPowerSupply)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRunState)).BeginInit();
            this.panelPortable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPortable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSyncMode)).BeginInit();
            this.panelActiveAntena.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewAA)).BeginInit();
            this.panelBP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBP)).BeginInit();
            this.SuspendLayout();
            // 
            // panelPageTitle
            // 
            resources.ApplyResources(this.panelPageTitle, "panelPageTitle");
            // 
            // buttonMainController
            // 
            this.buttonMainController.BackColor = System.Drawing.SystemColors.ButtonFace;
            resources.ApplyResources(this.buttonMainController, "buttonMainController");
            this.buttonMainController.Name = "buttonMainController";
            this.buttonMainController.UseVisualStyleBackColor = false;
            this.buttonMainController.Click += new System.EventHandler(this.buttonMainController_Click);
            // 
            // buttonActiveAntena
            // 
            this.buttonActiveAntena.BackColor = System.Drawing.Color.Gray;
            resources.ApplyResources(this.buttonActiveAntena, "buttonActiveAntena");
            this.buttonActiveAntena.Name = "buttonActiveAntena";
            this.buttonActiveAntena.UseVisualStyleBackColor = false;
            this.buttonActiveAntena.Click += new System.EventHandler(this.buttonActiveAntena_Click);
            // 
            // buttonBP
            // 
            this.buttonBP.BackColor = System.Drawing.Color.Gray;
            resources.ApplyResources(this.buttonBP, "buttonBP");
            this.buttonBP.Name = "buttonBP";
            this.buttonBP.UseVisualStyleBackColor = false;
            this.buttonBP.Click += new System.EventHandler(this.buttonBP_Click);
            // 
            // panelMainController
            // 
            this.panelMainController.BackColor = System.Drawing.Color.LightSeaGreen;
            this.panelMainController.Controls.Add(this.labelHS);
            this.panelMainController.Controls.Add(this.labelHS2);
            this.panelMainController.Controls.Add(this.labelAnalogue2);
            this.panelMainController.Controls.Add(this.labelAnalogue1);
            this.panelMainController.Controls.Add(this.labelPGM);
            this.panelMainController.Controls.Add(this.labelGPL2);
            this.panelMainController.Controls.Add(this.labelGPL1);
            this.panelMainController.Controls.Add(this.labelIn);
            this.panelMainController.Controls.Add(this.labelOut);
            this.panelMainController.Controls.Add(this.labelOutput);
            this.panelMainController.Controls.Add(this.labelInput);
            this.panelMainController.Controls.Add(this.labelTime1);
            this.panelMainController.Controls.Add(this.labelAlarmNo);
            this.panelMainController.Controls.Add(this.dataGridViewMC);
            this.panelMainController.Controls.Add(this.buttonBackMC);
            this.panelMainController.Controls.Add(this.labelAlarmDisplay);
            this.panelMainController.Controls.Add(this.labelAlarm1);
            this.panelMainController.Controls.Add(this.buttonStartLog);
            this.panelMainController.Controls.Add(this.comboBoxLogLevel);
            this.panelMainController.Controls.Add(this.label5);
            this.panelMainController.Controls.Add(this.label4);
            this.panelMainController.Controls.Add(this.label3);
            this.panelMainController.Controls.Add(this.panelStateMC);
            this.panelMainController.Controls.Add(this.IDLabel);
            this.panelMainController.Controls.Add(this.buttonSetTime);
            this.panelMainController.Controls.Add(this.labelDateTimeMC);
            this.panelMainController.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.panelMainController, "panelMainController");
            this.panelMainController.Name = "panelMainController";
            // 
            // labelHS
            // 
            resources.ApplyResources(this.labelHS, "labelHS");
            this.labelHS.BackColor = System.Drawing.Color.LightGray;
            this.labelHS.Name = "labelHS";
            // 
            // labelHS2
            // 
            resources.ApplyResources(this.labelHS2, "labelHS2");
            this.labelHS2.BackColor = System.Drawing.Color.LightGray;
            this.labelHS2.Name = "labelHS2";
            // 
            // labelAnalogue2
            // 
            resources.ApplyResources(this.labelAnalogue2, "labelAnalogue2");
            this.labelAnalogue2.BackColor = System.Drawing.Color.LightGray;
            this.labelAnalogue2.Name = "labelAnalogue2";
            // 
            // labelAnalogue1
            // 
            resources.ApplyResources(this.labelAnalogue1, "labelAnalogue1");
            this.labelAnalogue1.BackColor = System.Drawing.Color.LightGray;
            this.labelAnalogue1.Name = "labelAnalogue1";
            // 
            // labelPGM
            // 
            resources.ApplyResources(this.labelPGM, "labelPGM");
            this.labelPGM.BackColor = System.Drawing.Color.LightGray;
            this.labelPGM.Name = "labelPGM";
            // 
            // labelGPL2
            // 
            resources.ApplyResources(this.labelGPL2, "labelGPL2");
            this.labelGPL2.BackColor = System.Drawing.Color.LightGray;
            this.labelGPL2.Name = "labelGPL2";
            // 
            // labelGPL1
            // 
            resources.ApplyResources(this.labelGPL1, "labelGPL1");
            this.labelGPL1.BackColor = System.Drawing.Color.LightGray;
            this.labelGPL1.Name = "labelGPL1";
            // 
            // labelIn
            // 
            resources.ApplyResources(this.labelIn, "labelIn");
            this.labelIn.BackColor = System.Drawing.Color.DarkGray;
            this.labelIn.ForeColor = System.Drawing.Color.White;
            this.labelIn.Name = "labelIn";
            // 
            // labelOut
            // 
            resources.ApplyResources(this.labelOut, "labelOut");
            this.labelOut.BackColor = System.Drawing.Color.DarkGray;
            this.labelOut.ForeColor = System.Drawing.Color.White;
            this.labelOut.Name = "labelOut";
            // 
            // labelOutput
            // 
            resources.ApplyResources(this.labelOutput, "labelOutput");
            this.labelOutput.BackColor = System.Drawing.Color.DarkGray;
            this.labelOutput.ForeColor = System.Drawing.Color.White;
            this.labelOutput.Name = "labelOutput";
            // 
            // labelInput
            // 
            resources.ApplyResources(this.labelInput, "labelInput");
            this.labelInput.BackColor = System.Drawing.Color.DarkGray;
            this.labelInput.ForeColor = System.Drawing.Color.White;
            this.labelInput.Name = "labelInput";
            // 
            // labelTime1
            // 
            resources.ApplyResources(this.labelTime1, "labelTime1");
            this.labelTime1.ForeColor = System.Drawing.Color.White;
            this.labelTime1.Name = "labelTime1";
            // 
            // labelAlarmNo
            // 
            resources.ApplyResources(this.labelAlarmNo, "labelAlarmNo");
            this.labelAlarmNo.ForeColor = System.Drawing.Color.White;
            this.labelAlarmNo.Name = "labelAlarmNo";
            // 
            // dataGridViewMC
            // 
            this.dataGridViewMC.AllowUserToAddRows = false;
            this.dataGridViewMC.AllowUserToDeleteRows = false;
            this.dataGridViewMC.AllowUserToResizeColumns = false;
            this.dataGridViewMC.AllowUserToResizeRows = false;
            this.dataGridViewMC.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewMC.ColumnHeadersVisible = false;
            this.dataGridViewMC.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnBlank1,
            this.ColumnBlank2,
            this.ColumnBlank3,
            this.ColumnIn1,
            this.ColumnIn2,
            this.ColumnIn3,
            this.ColumnIn4,
            this.ColumnIn5,
            this.ColumnIn6,
            this.ColumnIn7,
            this.ColumnIn8,
            this.PGM,
            this.ColumnHS});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewMC.DefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.dataGridViewMC, "dataGridViewMC");
            this.dataGridViewMC.Name = "dataGridViewMC";
            this.dataGridViewMC.RowHeadersVisible = false;
            this.dataGridViewMC.RowTemplate.Height = 28;
            this.dataGridViewMC.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewMC.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewMC_CellClick);
            this.dataGridViewMC.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewMC_CellEndEdit);
            this.dataGridViewMC.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewMC_CellEnter);
            this.dataGridViewMC.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataGridViewMC_CellPainting);
            this.dataGridViewMC.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridViewMC_DataError);
            this.dataGridViewMC.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridViewMC_EditingControlShowing);
            // 
            // ColumnBlank1
            // 
            resources.ApplyResources(this.ColumnBlank1, "ColumnBlank1");
            this.ColumnBlank1.Name = "ColumnBlank1";
            this.ColumnBlank1.ReadOnly = true;
            this.ColumnBlank1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColumnBlank2
            // 
            resources.ApplyResources(this.ColumnBlank2, "ColumnBlank2");
            this.ColumnBlank2.Name = "ColumnBlank2";
            this.ColumnBlank2.ReadOnly = true;
            this.ColumnBlank2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColumnBlank3
            // 
            resources.ApplyResources(this.ColumnBlank3, "ColumnBlank3");
            this.ColumnBlank3.Name = "ColumnBlank3";
            this.ColumnBlank3.ReadOnly = true;
            this.ColumnBlank3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColumnIn1
            // 
            resources.ApplyResources(this.ColumnIn1, "ColumnIn1");
            this.ColumnIn1.Name = "ColumnIn1";
            this.ColumnIn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // ColumnIn2
            // 
            resources.ApplyResources(this.ColumnIn2, "ColumnIn2");
            this.ColumnIn2.Name = "ColumnIn2";
            this.ColumnIn2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // ColumnIn3
            // 
            resources.ApplyResources(this.ColumnIn3, "ColumnIn3");
            this.ColumnIn3.Name = "ColumnIn3";
            this.ColumnIn3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // ColumnIn4
            // 
            resources.ApplyResources(this.ColumnIn4, "ColumnIn4");
            this.ColumnIn4.Name = "ColumnIn4";
            this.ColumnIn4.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // ColumnIn5
            // 
            resources.ApplyResources(this.ColumnIn5, "ColumnIn5");
            this.ColumnIn5.Name = "ColumnIn5";
            this.ColumnIn5.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // ColumnIn6
            // 
            resources.ApplyResources(this.ColumnIn6, "ColumnIn6");
            this.ColumnIn6.Name = "ColumnIn6";
            this.ColumnIn6.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // ColumnIn7
            // 
            resources.ApplyResources(this.ColumnIn7, "ColumnIn7");
            this.ColumnIn7.Name = "ColumnIn7";
            this.ColumnIn7.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // ColumnIn8
            // 
            resources.ApplyResources(this.ColumnIn8, "ColumnIn8");
            this.ColumnIn8.Name = "ColumnIn8";
            this.ColumnIn8.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // PGM
            // 
            resources.ApplyResources(this.PGM, "PGM");
            this.PGM.Name = "PGM";
            this.PGM.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // ColumnHS
            // 
            resources.ApplyResources(this.ColumnHS, "ColumnHS");
            this.ColumnHS.Name = "ColumnHS";
            this.ColumnHS.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // buttonBackMC
            // 
            resources.ApplyResources(this.buttonBackMC, "buttonBackMC");
            this.buttonBackMC.Name = "buttonBackMC";
            this.buttonBackMC.UseVisualStyleBackColor = true;
            this.buttonBackMC.Click += new System.EventHandler(this.buttonBack_Click);
            // 
            // labelAlarmDisplay
            // 
            resources.ApplyResources(this.labelAlarmDisplay, "labelAlarmDisplay");
            this.labelAlarmDisplay.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.labelAlarmDisplay.Name = "labelAlarmDisplay";
            // 
            // labelAlarm1
            // 
            resources.ApplyResources(this.labelAlarm1, "labelAlarm1");
            this.labelAlarm1.BackColor = System.Drawing.Color.Gray;
            this.labelAlarm1.ForeColor = System.Drawing.Color.White;
            this.labelAlarm1.Name = "labelAlarm1";
            // 
            // buttonStartLog
            // 
            resources.ApplyResources(this.buttonStartLog, "buttonStartLog");
            this.buttonStartLog.Name = "buttonStartLog";
            this.buttonStartLog.UseVisualStyleBackColor = true;
            this.buttonStartLog.Click += new System.EventHandler(this.buttonStartLog_Click);
            // 
            // comboBoxLogLevel
            // 
            resources.ApplyResources(this.comboBoxLogLevel, "comboBoxLogLevel");
            this.comboBoxLogLevel.FormattingEnabled = true;
            this.comboBoxLogLevel.Name = "comboBoxLogLevel";
            this.comboBoxLogLevel.DropDown += new System.EventHandler(this.comboBoxLogLevel_DropDown);
            this.comboBoxLogLevel.DropDownClosed += new System.EventHandler(this.comboBoxLogLevel_DropDownClosed);
            this.comboBoxLogLevel.TextChanged += new System.EventHandler(this.comboBoxLogLevel_TextChanged);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.label5.Name = "label5";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.label4.Name = "label4";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.label3.Name = "label3";
            // 
            // panelStateMC
            // 
            this.panelStateMC.BackColor = System.Drawing.Color.Black;
            this.panelStateMC.Controls.Add(this.pictureBoxSync);
            this.panelStateMC.Controls.Add(this.pictureBoxPowerSupply);
            this.panelStateMC.Controls.Add(this.pictureBoxRunState);
            this.panelStateMC.Controls.Add(this.labelSyncMode);
            this.panelStateMC.Controls.Add(this.label9);
            this.panelStateMC.Controls.Add(this.label8);
            resources.ApplyResources(this.panelStateMC, "panelStateMC");
            this.panelStateMC.Name = "panelStateMC";
            // 
            // pictureBoxSync
            // 
            resources.ApplyResources(this.pictureBoxSync, "pictureBoxSync");
            this.pictureBoxSync.Name = "pictureBoxSync";
            this.pictureBoxSync.TabStop = false;
            // 
            // pictureBoxPowerSupply
            // 
            resources.ApplyResources(this.pictureBoxPowerSupply, "pictureBoxPowerSupply");
            this.pictureBoxPowerSupply.Name = "pictureBoxPowerSupply";
            this.pictureBoxPowerSupply.TabStop = false;
            // 
            // pictureBoxRunState
            // 
            resources.ApplyResources(this.pictureBoxRunState, "pictureBoxRunState");
            this.pictureBoxRunState.Name = "pictureBoxRunState";
            this.pictureBoxRunState.TabStop = false;
            // 
            // labelSyncMode
            // 
            resources.ApplyResources(this.labelSyncMode, "labelSyncMode");
            this.labelSyncMode.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.labelSyncMode.Name = "labelSyncMode";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.label9.Name = "label9";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.label8.Name = "label8";
            // 
            // IDLabel
            // 
            resources.ApplyResources(this.IDLabel, "IDLabel");
            this.IDLabel.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.IDLabel.Name = "IDLabel";
            // 
            // buttonSetTime
            // 
            this.buttonSetTime.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.buttonSetTime, "buttonSetTime");
            this.buttonSetTime.ForeColor = System.Drawing.Color.Black;
            this.buttonSetTime.Name = "buttonSetTime";
            this.buttonSetTime.UseVisualStyleBackColor = false;
            this.buttonSetTime.Click += new System.EventHandler(this.buttonSetTime_Click);
            // 
            // labelDateTimeMC
            // 
            resources.ApplyResources(this.labelDateTimeMC, "labelDateTimeMC");
            this.labelDateTimeMC.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.labelDateTimeMC.Name = "labelDateTimeMC";
            // 
            // panelPortable
            // 
            this.panelPortable.BackColor = System.Drawing.Color.LightSeaGreen;
            this.panelPortable.Controls.Add(this.label1);
            this.panelPortable.Controls.Add(this.label2);
            this.panelPortable.Controls.Add(this.label6);
            this.panelPortable.Controls.Add(this.label7);
            this.panelPortable.Controls.Add(this.label10);
            this.panelPortable.Controls.Add(this.label11);
            this.panelPortable.Controls.Add(this.label12);
            this.panelPortable.Controls.Add(this.label13);
            this.panelPortable.Controls.Add(this.label14);
            this.panelPortable.Controls.Add(this.label15);
            this.panelPortable.Controls.Add(this.label16);
            this.panelPortable.Controls.Add(this.dataGridViewPortable);
            this.panelPortable.Controls.Add(this.pictureBoxSyncMode);
            this.panelPortable.Controls.Add(this.labelTime4);
            this.panelPortable.Controls.Add(this.labelAlarmNoPortable);
            this.panelPortable.Controls.Add(this.buttonBackPortable);
            this.panelPortable.Controls.Add(this.labelAlarmDisplayPortable);
            this.panelPortable.Controls.Add(this.labelAlarm4);
            this.panelPortable.Controls.Add(this.labelSoundMatrixPortable);
            this.panelPortable.Controls.Add(this.labelSyncModePortable);
            this.panelPortable.Controls.Add(this.labelIDforPortable);
            this.panelPortable.Controls.Add(this.buttonSetTimeForPortable);
            this.panelPortable.Controls.Add(this.labelDateTimePortable);
            this.panelPortable.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.panelPortable, "panelPortable");
            this.panelPortable.Name = "panelPortable";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.Cyan;
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = System.Drawing.Color.Cyan;
            this.label2.Name = "label2";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.BackColor = System.Drawing.Color.Cyan;
            this.label6.Name = "label6";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.BackColor = System.Drawing.Color.Cyan;
            this.label7.Name = "label7";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.BackColor = System.Drawing.Color.DodgerBlue;
            this.label10.ForeColor = System.Drawing.Color.White;
            this.label10.Name = "label10";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.BackColor = System.Drawing.Color.Cyan;
            this.label11.Name = "label11";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.BackColor = System.Drawing.Color.Cyan;
            this.label12.Name = "label12";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.BackColor = System.Drawing.Color.DodgerBlue;
            this.label13.ForeColor = System.Drawing.Color.White;
            this.label13.Name = "label13";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.BackColor = System.Drawing.Color.Cyan;
            this.label14.Name = "label14";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.BackColor = System.Drawing.Color.DodgerBlue;
            this.label15.ForeColor = System.Drawing.Color.White;
            this.label15.Name = "label15";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.BackColor = System.Drawing.Color.DodgerBlue;
            this.label16.ForeColor = System.Drawing.Color.White;
            this.label16.Name = "label16";
            // 
            // dataGridViewPortable
            // 
            this.dataGridViewPortable.AllowUserToAddRows = false;
            this.dataGridViewPortable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewPortable.ColumnHeadersVisible = false;
            this.dataGridViewPortable.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn3,
            this.ColumnGPLIn1,
            this.ColumnGPLIn2,
            this.ColumnHYBIn1,
            this.ColumnHYBIn2,
            this.dataGridViewComboBoxColumn1,
            this.dataGridViewComboBoxColumn2});
            resources.ApplyResources(this.dataGridViewPortable, "dataGridViewPortable");
            this.dataGridViewPortable.Name = "dataGridViewPortable";
            this.dataGridViewPortable.RowHeadersVisible = false;
            this.dataGridViewPortable.RowTemplate.Height = 25;
            this.dataGridViewPortable.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewPortable.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewSoundMatrix_CellClick);
            this.dataGridViewPortable.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewSoundMatrix_CellEndEdit);
            this.dataGridViewPortable.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewSoundMatrix_CellEnter);
            this.dataGridViewPortable.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataGridViewSoundMatrix_CellPainting);
            this.dataGridViewPortable.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridViewSoundMatrix_DataError);
            this.dataGridViewPortable.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridViewSoundMatrix_EditingControlShowing);
            // 
            // dataGridViewTextBoxColumn1
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn2
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn2, "dataGridViewTextBoxColumn2");
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn3
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn3, "dataGridViewTextBoxColumn3");
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColumnGPLIn1
            // 
            resources.ApplyResources(this.ColumnGPLIn1, "ColumnGPLIn1");
            this.ColumnGPLIn1.Name = "ColumnGPLIn1";
            this.ColumnGPLIn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // ColumnGPLIn2
            // 
            resources.ApplyResources(this.ColumnGPLIn2, "ColumnGPLIn2");
            this.ColumnGPLIn2.Name = "ColumnGPLIn2";
            this.ColumnGPLIn2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // ColumnHYBIn1
            // 
            resources.ApplyResources(this.ColumnHYBIn1, "ColumnHYBIn1");
            this.ColumnHYBIn1.Name = "ColumnHYBIn1";
            this.ColumnHYBIn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // ColumnHYBIn2
            // 
            resources.ApplyResources(this.ColumnHYBIn2, "ColumnHYBIn2");
            this.ColumnHYBIn2.Name = "ColumnHYBIn2";
            this.ColumnHYBIn2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // dataGridViewComboBoxColumn1
            // 
            resources.ApplyResources(this.dataGridViewComboBoxColumn1, "dataGridViewComboBoxColumn1");
            this.dataGridViewComboBoxColumn1.Name = "dataGridViewComboBoxColumn1";
            this.dataGridViewComboBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // dataGridViewComboBoxColumn2
            // 
            resources.ApplyResources(this.dataGridViewComboBoxColumn2, "dataGridViewComboBoxColumn2");
            this.dataGridViewComboBoxColumn2.Name = "dataGridViewComboBoxColumn2";
            this.dataGridViewComboBoxColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // pictureBoxSyncMode
            // 
            resources.ApplyResources(this.pictureBoxSyncMode, "pictureBoxSyncMode");
            this.pictureBoxSyncMode.Name = "pictureBoxSyncMode";
            this.pictureBoxSyncMode.TabStop = false;
            // 
            // labelTime4
            // 
            resources.ApplyResources(this.labelTime4, "labelTime4");
            this.labelTime4.ForeColor = System.Drawing.Color.White;
            this.labelTime4.Name = "labelTime4";
            // 
            // labelAlarmNoPortable
            // 
            resources.ApplyResources(this.labelAlarmNoPortable, "labelAlarmNoPortable");
            this.labelAlarmNoPortable.ForeColor = System.Drawing.Color.White;
            this.labelAlarmNoPortable.Name = "labelAlarmNoPortable";
            // 
            // buttonBackPortable
            // 
            resources.ApplyResources(this.buttonBackPortable, "buttonBackPortable");
            this.buttonBackPortable.Name = "buttonBackPortable";
            this.buttonBackPortable.UseVisualStyleBackColor = true;
            this.buttonBackPortable.Click += new System.EventHandler(this.buttonBack_Click);
            // 
            // labelAlarmDisplayPortable
            // 
            resources.ApplyResources(this.labelAlarmDisplayPortable, "labelAlarmDisplayPortable");
            this.labelAlarmDisplayPortable.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.labelAlarmDisplayPortable.Name = "labelAlarmDisplayPortable";
            // 
            // labelAlarm4
            // 
            resources.ApplyResources(this.labelAlarm4, "labelAlarm4");
            this.labelAlarm4.BackColor = System.Drawing.Color.Gray;
            this.labelAlarm4.ForeColor = System.Drawing.Color.White;
            this.labelAlarm4.Name = "labelAlarm4";
            // 
            // labelSoundMatrixPortable
            // 
            resources.ApplyResources(this.labelSoundMatrixPortable, "labelSoundMatrixPortable");
            this.labelSoundMatrixPortable.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.labelSoundMatrixPortable.Name = "labelSoundMatrixPortable";
            // 
            // labelSyncModePortable
            // 
            resources.ApplyResources(this.labelSyncModePortable, "labelSyncModePortable");
            this.labelSyncModePortable.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.labelSyncModePortable.Name = "labelSyncModePortable";
            // 
            // labelIDforPortable
            // 
            resources.ApplyResources(this.labelIDforPortable, "labelIDforPortable");
            this.labelIDforPortable.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.labelIDforPortable.Name = "labelIDforPortable";
            // 
            // buttonSetTimeForPortable
            // 
            this.buttonSetTimeForPortable.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.buttonSetTimeForPortable, "buttonSetTimeForPortable");
            this.buttonSetTimeForPortable.ForeColor = System.Drawing.Color.Black;
            this.buttonSetTimeForPortable.Name = "buttonSetTimeForPortable";
            this.buttonSetTimeForPortable.UseVisualStyleBackColor = false;
            this.buttonSetTimeForPortable.Click += new System.EventHandler(this.buttonSetTimeForPortable_Click);
            // 
            // labelDateTimePortable
            // 
            resources.ApplyResources(this.labelDateTimePortable, "labelDateTimePortable");
            this.labelDateTimePortable.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.labelDateTimePortable.Name = "labelDateTimePortable";
            // 
            // panelActiveAntena
            // 
            this.panelActiveAntena.BackColor = System.Drawing.Color.LightSeaGreen;
            this.panelActiveAntena.Controls.Add(this.labelTime2);
            this.panelActiveAntena.Controls.Add(this.buttonBackAA);
            this.panelActiveAntena.Controls.Add(this.labelAlarm2);
            this.panelActiveAntena.Controls.Add(this.labelDateTimeAA);
            this.panelActiveAntena.Controls.Add(this.dataGridViewAA);
            resources.ApplyResources(this.panelActiveAntena, "panelActiveAntena");
            this.panelActiveAntena.ForeColor = System.Drawing.SystemColors.WindowText;
            this.panelActiveAntena.Name = "panelActiveAntena";
            // 
            // labelTime2
            // 
            resources.ApplyResources(this.labelTime2, "labelTime2");
            this.labelTime2.ForeColor = System.Drawing.Color.White;
            this.labelTime2.Name = "labelTime2";
            // 
            // buttonBackAA
            // 
            resources.ApplyResources(this.buttonBackAA, "buttonBackAA");
            this.buttonBackAA.ForeColor = System.Drawing.SystemColors.WindowText;
            this.buttonBackAA.Name = "buttonBackAA";
            this.buttonBackAA.UseVisualStyleBackColor = true;
            this.buttonBackAA.Click += new System.EventHandler(this.buttonBack_Click);
            // 
            // labelAlarm2
            // 
            resources.ApplyResources(this.labelAlarm2, "labelAlarm2");
            this.labelAlarm2.BackColor = System.Drawing.Color.Gray;
            this.labelAlarm2.ForeColor = System.Drawing.Color.White;
            this.labelAlarm2.Name = "labelAlarm2";
            // 
            // labelDateTimeAA
            // 
            resources.ApplyResources(this.labelDateTimeAA, "labelDateTimeAA");
            this.labelDateTimeAA.ForeColor = System.Drawing.Color.White;
            this.labelDateTimeAA.Name = "labelDateTimeAA";
            // 
            // dataGridViewAA
            // 
            this.dataGridViewAA.AllowUserToAddRows = false;
            this.dataGridViewAA.AllowUserToDeleteRows = false;
            this.dataGridViewAA.AllowUserToResizeColumns = false;
            this.dataGridViewAA.AllowUserToResizeRows = false;
            this.dataGridViewAA.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewAA.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column6,
            this.Column7,
            this.Column8,
            this.Column9,
            this.Column10,
            this.Column11});
            resources.ApplyResources(this.dataGridViewAA, "dataGridViewAA");
            this.dataGridViewAA.Name = "dataGridViewAA";
            this.dataGridViewAA.RowHeadersVisible = false;
            this.dataGridViewAA.RowTemplate.Height = 21;
            this.dataGridViewAA.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewAA_CellContentClick);
            // 
            // Column6
            // 
            resources.ApplyResources(this.Column6, "Column6");
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            this.Column6.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column7
            // 
            resources.ApplyResources(this.Column7, "Column7");
            this.Column7.Name = "Column7";
            this.Column7.ReadOnly = true;
            this.Column7.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column7.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column8
            // 
            resources.ApplyResources(this.Column8, "Column8");
            this.Column8.Name = "Column8";
            this.Column8.ReadOnly = true;
            this.Column8.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column8.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column9
            // 
            resources.ApplyResources(this.Column9, "Column9");
            this.Column9.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
            this.Column9.Name = "Column9";
            this.Column9.ReadOnly = true;
            this.Column9.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // Column10
            // 
            resources.ApplyResources(this.Column10, "Column10");
            this.Column10.Name = "Column10";
            this.Column10.ReadOnly = true;
            this.Column10.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column10.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column11
            // 
            this.Column11.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            resources.ApplyResources(this.Column11, "Column11");
            this.Column11.Name = "Column11";
            this.Column11.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // panelBP
            // 
            this.panelBP.BackColor = System.Drawing.Color.LightSeaGreen;
            this.panelBP.Controls.Add(this.labelTime3);
            this.panelBP.Controls.Add(this.buttonBackBP);
            this.panelBP.Controls.Add(this.labelAlarm3);
            this.panelBP.Controls.Add(this.labelDateTimeBP);
            this.panelBP.Controls.Add(this.dataGridViewBP);
            resources.ApplyResources(this.panelBP, "panelBP");
            this.panelBP.Name = "panelBP";
            // 
            // labelTime3
            // 
            resources.ApplyResources(this.labelTime3, "labelTime3");
            this.labelTime3.ForeColor = System.Drawing.Color.White;
            this.labelTime3.Name = "labelTime3";
            // 
            // buttonBackBP
            // 
            resources.ApplyResources(this.buttonBackBP, "buttonBackBP");
            this.buttonBackBP.Name = "buttonBackBP";
            this.buttonBackBP.UseVisualStyleBackColor = true;
            this.buttonBackBP.Click += new System.EventHandler(this.buttonBack_Click);
            // 
            // labelAlarm3
            // 
            resources.ApplyResources(this.labelAlarm3, "labelAlarm3");
            this.labelAlarm3.BackColor = System.Drawing.Color.Gray;
            this.labelAlarm3.ForeColor = System.Drawing.Color.White;
            this.labelAlarm3.Name = "labelAlarm3";
            // 
            // labelDateTimeBP
            // 
            resources.ApplyResources(this.labelDateTimeBP, "labelDateTimeBP");
            this.labelDateTimeBP.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.labelDateTimeBP.Name = "labelDateTimeBP";
            // 
            // dataGridViewBP
            // 
            this.dataGridViewBP.AllowUserToAddRows = false;
            this.dataGridViewBP.AllowUserToDeleteRows = false;
            this.dataGridViewBP.AllowUserToResizeColumns = false;
            this.dataGridViewBP.AllowUserToResizeRows = false;
            resources.ApplyResources(this.dataGridViewBP, "dataGridViewBP");
            this.dataGridViewBP.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewBP.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5});
            this.dataGridViewBP.Name = "dataGridViewBP";
            this.dataGridViewBP.RowHeadersVisible = false;
            this.dataGridViewBP.RowTemplate.Height = 21;
            this.dataGridViewBP.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            // 
            // Column1
            // 
            resources.ApplyResources(this.Column1, "Column1");
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column2
            // 
            resources.ApplyResources(this.Column2, "Column2");
            this.Column2.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // Column3
            // 
            resources.ApplyResources(this.Column3, "Column3");
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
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
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            this.Column5.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // shapeContainer1
            // 
            resources.ApplyResources(this.shapeContainer1, "shapeContainer1");
            this.shapeContainer1.Name = "shapeContainer1";
            this.shapeContainer1.Shapes.AddRange(new Microsoft.VisualBasic.PowerPacks.Shape[] {
            this.lineShape1});
            this.shapeContainer1.TabStop = false;
            // 
            // lineShape1
            // 
            this.lineShape1.Name = "lineShape1";
            resources.ApplyResources(this.lineShape1, "lineShape1");
            // 
            // buttonPortable
            // 
            this.buttonPortable.BackColor = System.Drawing.Color.Gray;
            resources.ApplyResources(this.buttonPortable, "buttonPortable");
            this.buttonPortable.Name = "buttonPortable";
            this.buttonPortable.UseVisualStyleBackColor = false;
            this.buttonPortable.Click += new System.EventHandler(this.buttonPortable_Click);
            // 
            // FormSystemMonitor
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.Controls.Add(this.buttonPortable);
            this.Controls.Add(this.buttonBP);
            this.Controls.Add(this.buttonActiveAntena);
            this.Controls.Add(this.buttonMainController);
            this.Controls.Add(this.panelPortable);
            this.Controls.Add(this.panelMainController);
            this.Controls.Add(this.panelBP);
            this.Controls.Add(this.panelActiveAntena);
            this.Controls.Add(this.shapeContainer1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FormSystemMonitor";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormSystemMonitor_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormSystemMonitor_FormClosed);
            this.Load += new System.EventHandler(this.FormSystemMonitor_Load);
            this.Shown += new System.EventHandler(this.FormSystemMonitor_Shown);
            this.SizeChanged += new System.EventHandler(this.FormSystemMonitor_SizeChanged);
            this.Controls.SetChildIndex(this.shapeContainer1, 0);
            this.Controls.SetChildIndex(this.panelActiveAntena, 0);
            this.Controls.SetChildIndex(this.panelBP, 0);
            this.Controls.SetChildIndex(this.panelMainController, 0);
            this.Controls.SetChildIndex(this.panelPortable, 0);
            this.Controls.SetChildIndex(this.buttonMainController, 0);
            this.Controls.SetChildIndex(this.buttonActiveAntena, 0);
            this.Controls.SetChildIndex(this.buttonBP, 0);
            this.Controls.SetChildIndex(this.buttonPortable, 0);
            this.Controls.SetChildIndex(this.panelPageTitle, 0);
            this.panelPageTitle.ResumeLayout(false);
            this.panelPageTitle.PerformLayout();
            this.panelMainController.ResumeLayout(false);
            this.panelMainController.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewMC)).EndInit();
            this.panelStateMC.ResumeLayout(false);
            this.panelStateMC.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSync)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPowerSupply)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRunState)).EndInit();
            this.panelPortable.ResumeLayout(false);
            this.panelPortable.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPortable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSyncMode)).EndInit();
            this.panelActiveAntena.ResumeLayout(false);
            this.panelActiveAntena.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewAA)).EndInit();
            this.panelBP.ResumeLayout(false);
            this.panelBP.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBP)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button buttonMainController;
        private System.Windows.Forms.Button buttonActiveAntena;
        private System.Windows.Forms.Button buttonBP;
        private System.Windows.Forms.Panel panelMainController;
        private System.Windows.Forms.Label labelDateTimeMC;
        private System.Windows.Forms.Button buttonBackMC;
        private System.Windows.Forms.Label labelAlarmDisplay;
        private System.Windows.Forms.Label labelAlarm1;
        private System.Windows.Forms.Button buttonStartLog;
        private System.Windows.Forms.ComboBox comboBoxLogLevel;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panelStateMC;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label IDLabel;
        private System.Windows.Forms.Button buttonSetTime;
        private System.Windows.Forms.Label labelSyncMode;
        private System.Windows.Forms.Panel panelActiveAntena;
        private System.Windows.Forms.Button buttonBackAA;
        private System.Windows.Forms.Label labelAlarm2;
        private System.Windows.Forms.Label labelDateTimeAA;
        private System.Windows.Forms.Panel panelBP;
        private System.Windows.Forms.Button buttonBackBP;
        private System.Windows.Forms.Label labelAlarm3;
        private System.Windows.Forms.Label labelDateTimeBP;
        private System.Windows.Forms.DataGridView dataGridViewMC;
        private System.Windows.Forms.DataGridView dataGridViewBP;
        private System.Windows.Forms.DataGridView dataGridViewAA;
        private System.Windows.Forms.PictureBox pictureBoxSync;
        private System.Windows.Forms.PictureBox pictureBoxPowerSupply;
        private System.Windows.Forms.PictureBox pictureBoxRunState;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label labelAlarmNo;
        private System.Windows.Forms.Label labelTime1;
        private System.Windows.Forms.Label labelTime2;
        private System.Windows.Forms.Label labelTime3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
        private System.Windows.Forms.DataGridViewImageColumn Column9;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column10;
        private System.Windows.Forms.DataGridViewButtonColumn Column11;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewImageColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.Label labelInput;
        private System.Windows.Forms.Label labelOutput;
        private System.Windows.Forms.Label labelOut;
        private System.Windows.Forms.Label labelIn;
        private System.Windows.Forms.Label labelGPL1;
        private System.Windows.Forms.Label labelAnalogue1;
        private System.Windows.Forms.Label labelPGM;
        private System.Windows.Forms.Label labelGPL2;
        private System.Windows.Forms.Label labelAnalogue2;
        private System.Windows.Forms.Label labelHS2;
        private System.Windows.Forms.Label labelHS;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnBlank1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnBlank2;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnBlank3;
        private System.Windows.Forms.DataGridViewComboBoxColumn ColumnIn1;
        private System.Windows.Forms.DataGridViewComboBoxColumn ColumnIn2;
        private System.Windows.Forms.DataGridViewComboBoxColumn ColumnIn3;
        private System.Windows.Forms.DataGridViewComboBoxColumn ColumnIn4;
        private System.Windows.Forms.DataGridViewComboBoxColumn ColumnIn5;
        private System.Windows.Forms.DataGridViewComboBoxColumn ColumnIn6;
        private System.Windows.Forms.DataGridViewComboBoxColumn ColumnIn7;
        private System.Windows.Forms.DataGridViewComboBoxColumn ColumnIn8;
        private System.Windows.Forms.DataGridViewComboBoxColumn PGM;
        private System.Windows.Forms.DataGridViewComboBoxColumn ColumnHS;
        private System.Windows.Forms.Panel panelPortable;
        private System.Windows.Forms.Label labelTime4;
        private System.Windows.Forms.Label labelAlarmNoPortable;
        private System.Windows.Forms.Button buttonBackPortable;
        private System.Windows.Forms.Label labelAlarmDisplayPortable;
        private System.Windows.Forms.Label labelAlarm4;
        private System.Windows.Forms.Label labelSoundMatrixPortable;
        private System.Windows.Forms.Label labelIDforPortable;
        private System.Windows.Forms.Button buttonSetTimeForPortable;
        private System.Windows.Forms.Label labelDateTimePortable;
        private Microsoft.VisualBasic.PowerPacks.ShapeContainer shapeContainer1;
        private Microsoft.VisualBasic.PowerPacks.LineShape lineShape1;
        private System.Windows.Forms.Button buttonPortable;
        private System.Windows.Forms.PictureBox pictureBoxSyncMode;
        private System.Windows.Forms.Label labelSyncModePortable;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.DataGridView dataGridViewPortable;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewComboBoxColumn ColumnGPLIn1;
        private System.Windows.Forms.DataGridViewComboBoxColumn ColumnGPLIn2;
        private System.Windows.Forms.DataGridViewComboBoxColumn ColumnHYBIn1;
        private System.Windows.Forms.DataGridViewComboBoxColumn ColumnHYBIn2;
        private System.Windows.Forms.DataGridViewComboBoxColumn dataGridViewComboBoxColumn1;
        private System.Windows.Forms.DataGridViewComboBoxColumn dataGridViewComboBoxColumn2;
    }
}
