namespace MK9_System_Manager {
    partial class FormMCAASetting {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMCAASetting));
            this.buttonBankTemp = new System.Windows.Forms.Button();
            this.buttonBank1 = new System.Windows.Forms.Button();
            this.buttonBank2 = new System.Windows.Forms.Button();
            this.buttonBank3 = new System.Windows.Forms.Button();
            this.buttonCopy = new System.Windows.Forms.Button();
            this.buttonPaste = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonAANamed = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBoxCommunicateSystem = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.comboBoxRFPower = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.comboBoxContactOutput = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.comboBoxSetAALED = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.labelIPAddress = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.labelSubnetMask = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.labelVersion = new System.Windows.Forms.Label();
            this.buttonLoad = new System.Windows.Forms.Button();
            this.buttonWrite = new System.Windows.Forms.Button();
            this.buttonImport = new System.Windows.Forms.Button();
            this.buttonExport = new System.Windows.Forms.Button();
            this.buttonGetLog = new System.Windows.Forms.Button();
            this.buttonDeleteLog = new System.Windows.Forms.Button();
            this.buttonBack = new System.Windows.Forms.Button();
            this.dataGridViewSoundMatrix = new System.Windows.Forms.DataGridView();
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
            this.dataGridViewWType = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Wire = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Type = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Termination = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.labelInput = new System.Windows.Forms.Label();
            this.labelOutput = new System.Windows.Forms.Label();
            this.labelGPL2 = new System.Windows.Forms.Label();
            this.labelOut = new System.Windows.Forms.Label();
            this.labelAnalogue2 = new System.Windows.Forms.Label();
            this.labelGPL1 = new System.Windows.Forms.Label();
            this.labelIn = new System.Windows.Forms.Label();
            this.labelAnalogue1 = new System.Windows.Forms.Label();
            this.labelPGM = new System.Windows.Forms.Label();
            this.labelHS = new System.Windows.Forms.Label();
            this.labelHS2 = new System.Windows.Forms.Label();
            this.panelPageTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSoundMatrix)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewWType)).BeginInit();
            this.SuspendLayout();
            // 
            // panelPageTitle
            // 
            resources.ApplyResources(this.panelPageTitle, "panelPageTitle");
            // 
            // buttonBankTemp
            // 
            this.buttonBankTemp.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.buttonBankTemp, "buttonBankTemp");
            this.buttonBankTemp.Name = "buttonBankTemp";
            this.buttonBankTemp.UseVisualStyleBackColor = false;
            this.buttonBankTemp.Click += new System.EventHandler(this.buttonBankTemp_Click);
            // 
            // buttonBank1
            // 
            this.buttonBank1.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.buttonBank1, "buttonBank1");
            this.buttonBank1.Name = "buttonBank1";
            this.buttonBank1.UseVisualStyleBackColor = false;
            this.buttonBank1.Click += new System.EventHandler(this.buttonBank1_Click);
            // 
            // buttonBank2
            // 
            this.buttonBank2.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.buttonBank2, "buttonBank2");
            this.buttonBank2.Name = "buttonBank2";
            this.buttonBank2.UseVisualStyleBackColor = false;
            this.buttonBank2.Click += new System.EventHandler(this.buttonBank2_Click);
            // 
            // buttonBank3
            // 
            this.buttonBank3.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.buttonBank3, "buttonBank3");
            this.buttonBank3.Name = "buttonBank3";
            this.buttonBank3.UseVisualStyleBackColor = false;
            this.buttonBank3.Click += new System.EventHandler(this.buttonBank3_Click);
            // 
            // buttonCopy
            // 
            resources.ApplyResources(this.buttonCopy, "buttonCopy");
            this.buttonCopy.Name = "buttonCopy";
            this.buttonCopy.UseVisualStyleBackColor = true;
            this.buttonCopy.Click += new System.EventHandler(this.buttonCopy_Click);
            // 
            // buttonPaste
            // 
            resources.ApplyResources(this.buttonPaste, "buttonPaste");
            this.buttonPaste.Name = "buttonPaste";
            this.buttonPaste.UseVisualStyleBackColor = true;
            this.buttonPaste.Click += new System.EventHandler(this.buttonPaste_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // buttonAANamed
            // 
            resources.ApplyResources(this.buttonAANamed, "buttonAANamed");
            this.buttonAANamed.Name = "buttonAANamed";
            this.buttonAANamed.UseVisualStyleBackColor = true;
            this.buttonAANamed.Click += new System.EventHandler(this.AANamed_Button_Click);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // comboBoxCommunicateSystem
            // 
            resources.ApplyResources(this.comboBoxCommunicateSystem, "comboBoxCommunicateSystem");
            this.comboBoxCommunicateSystem.FormattingEnabled = true;
            this.comboBoxCommunicateSystem.Name = "comboBoxCommunicateSystem";
            this.comboBoxCommunicateSystem.SelectedIndexChanged += new System.EventHandler(this.comboBoxCommunicateSystem_SelectedIndexChanged);
            this.comboBoxCommunicateSystem.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBox_KeyPress);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // comboBoxRFPower
            // 
            resources.ApplyResources(this.comboBoxRFPower, "comboBoxRFPower");
            this.comboBoxRFPower.FormattingEnabled = true;
            this.comboBoxRFPower.Name = "comboBoxRFPower";
            this.comboBoxRFPower.SelectedIndexChanged += new System.EventHandler(this.comboBoxRFPower_SelectedIndexChanged);
            this.comboBoxRFPower.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBox_KeyPress);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // comboBoxContactOutput
            // 
            resources.ApplyResources(this.comboBoxContactOutput, "comboBoxContactOutput");
            this.comboBoxContactOutput.FormattingEnabled = true;
            this.comboBoxContactOutput.Name = "comboBoxContactOutput";
            this.comboBoxContactOutput.SelectedIndexChanged += new System.EventHandler(this.comboBoxContactOutput_SelectedIndexChanged);
            this.comboBoxContactOutput.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBox_KeyPress);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // comboBoxSetAALED
            // 
            resources.ApplyResources(this.comboBoxSetAALED, "comboBoxSetAALED");
            this.comboBoxSetAALED.FormattingEnabled = true;
            this.comboBoxSetAALED.Name = "comboBoxSetAALED";
            this.comboBoxSetAALED.SelectedIndexChanged += new System.EventHandler(this.comboBoxSetAALED_SelectedIndexChanged);
            this.comboBoxSetAALED.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBox_KeyPress);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // labelIPAddress
            // 
            resources.ApplyResources(this.labelIPAddress, "labelIPAddress");
            this.labelIPAddress.Name = "labelIPAddress";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // labelSubnetMask
            // 
            resources.ApplyResources(this.labelSubnetMask, "labelSubnetMask");
            this.labelSubnetMask.Name = "labelSubnetMask";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // labelVersion
            // 
            resources.ApplyResources(this.labelVersion, "labelVersion");
            this.labelVersion.Name = "labelVersion";
            // 
            // buttonLoad
            // 
            resources.ApplyResources(this.buttonLoad, "buttonLoad");
            this.buttonLoad.Name = "buttonLoad";
            this.buttonLoad.UseVisualStyleBackColor = true;
            this.buttonLoad.Click += new System.EventHandler(this.buttonLoad_Click);
            // 
            // buttonWrite
            // 
            resources.ApplyResources(this.buttonWrite, "buttonWrite");
            this.buttonWrite.Name = "buttonWrite";
            this.buttonWrite.UseVisualStyleBackColor = true;
            this.buttonWrite.Click += new System.EventHandler(this.buttonWrite_Click);
            // 
            // buttonImport
            // 
            resources.ApplyResources(this.buttonImport, "buttonImport");
            this.buttonImport.Name = "buttonImport";
            this.buttonImport.UseVisualStyleBackColor = true;
            this.buttonImport.Click += new System.EventHandler(this.buttonImport_Click);
            // 
            // buttonExport
            // 
            resources.ApplyResources(this.buttonExport, "buttonExport");
            this.buttonExport.Name = "buttonExport";
            this.buttonExport.UseVisualStyleBackColor = true;
            this.buttonExport.Click += new System.EventHandler(this.buttonExport_Click);
            // 
            // buttonGetLog
            // 
            resources.ApplyResources(this.buttonGetLog, "buttonGetLog");
            this.buttonGetLog.Name = "buttonGetLog";
            this.buttonGetLog.UseVisualStyleBackColor = true;
            this.buttonGetLog.Click += new System.EventHandler(this.buttonGetLog_Click);
            // 
            // buttonDeleteLog
            // 
            resources.ApplyResources(this.buttonDeleteLog, "buttonDeleteLog");
            this.buttonDeleteLog.Name = "buttonDeleteLog";
            this.buttonDeleteLog.UseVisualStyleBackColor = true;
            this.buttonDeleteLog.Click += new System.EventHandler(this.buttonDeleteLog_Click);
            // 
            // buttonBack
            // 
            resources.ApplyResources(this.buttonBack, "buttonBack");
            this.buttonBack.Name = "buttonBack";
            this.buttonBack.UseVisualStyleBackColor = true;
            this.buttonBack.Click += new System.EventHandler(this.buttonBack_Click);
            // 
            // dataGridViewSoundMatrix
            // 
            this.dataGridViewSoundMatrix.AllowUserToAddRows = false;
            this.dataGridViewSoundMatrix.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewSoundMatrix.ColumnHeadersVisible = false;
            this.dataGridViewSoundMatrix.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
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
            resources.ApplyResources(this.dataGridViewSoundMatrix, "dataGridViewSoundMatrix");
            this.dataGridViewSoundMatrix.Name = "dataGridViewSoundMatrix";
            this.dataGridViewSoundMatrix.RowHeadersVisible = false;
            this.dataGridViewSoundMatrix.RowTemplate.Height = 25;
            this.dataGridViewSoundMatrix.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewSoundMatrix.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewSoundMatrix_CellClick);
            this.dataGridViewSoundMatrix.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewSoundMatrix_CellEndEdit);
            this.dataGridViewSoundMatrix.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewSoundMatrix_CellEnter);
            this.dataGridViewSoundMatrix.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataGridViewSoundMatrix_CellPainting);
            this.dataGridViewSoundMatrix.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridViewSoundMatrix_DataError);
            this.dataGridViewSoundMatrix.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridViewSoundMatrix_EditingControlShowing);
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
            this.ColumnHS.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // dataGridViewWType
            // 
            this.dataGridViewWType.AllowUserToAddRows = false;
            this.dataGridViewWType.AllowUserToDeleteRows = false;
            this.dataGridViewWType.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewWType.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Wire,
            this.Type,
            this.Termination});
            resources.ApplyResources(this.dataGridViewWType, "dataGridViewWType");
            this.dataGridViewWType.Name = "dataGridViewWType";
            this.dataGridViewWType.RowHeadersVisible = false;
            this.dataGridViewWType.RowTemplate.Height = 20;
            this.dataGridViewWType.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewWType.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewWType_CellEnter);
            this.dataGridViewWType.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewWType_CellValueChanged);
            // 
            // Column1
            // 
            resources.ApplyResources(this.Column1, "Column1");
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Wire
            // 
            this.Wire.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            resources.ApplyResources(this.Wire, "Wire");
            this.Wire.Name = "Wire";
            this.Wire.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // Type
            // 
            resources.ApplyResources(this.Type, "Type");
            this.Type.Name = "Type";
            this.Type.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // Termination
            // 
            resources.ApplyResources(this.Termination, "Termination");
            this.Termination.Name = "Termination";
            this.Termination.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // labelInput
            // 
            resources.ApplyResources(this.labelInput, "labelInput");
            this.labelInput.BackColor = System.Drawing.Color.DodgerBlue;
            this.labelInput.ForeColor = System.Drawing.Color.White;
            this.labelInput.Name = "labelInput";
            // 
            // labelOutput
            // 
            resources.ApplyResources(this.labelOutput, "labelOutput");
            this.labelOutput.BackColor = System.Drawing.Color.DodgerBlue;
            this.labelOutput.ForeColor = System.Drawing.Color.White;
            this.labelOutput.Name = "labelOutput";
            // 
            // labelGPL2
            // 
            resources.ApplyResources(this.labelGPL2, "labelGPL2");
            this.labelGPL2.BackColor = System.Drawing.Color.Cyan;
            this.labelGPL2.Name = "labelGPL2";
            // 
            // labelOut
            // 
            resources.ApplyResources(this.labelOut, "labelOut");
            this.labelOut.BackColor = System.Drawing.Color.DodgerBlue;
            this.labelOut.ForeColor = System.Drawing.Color.White;
            this.labelOut.Name = "labelOut";
            // 
            // labelAnalogue2
            // 
            resources.ApplyResources(this.labelAnalogue2, "labelAnalogue2");
            this.labelAnalogue2.BackColor = System.Drawing.Color.Cyan;
            this.labelAnalogue2.Name = "labelAnalogue2";
            // 
            // labelGPL1
            // 
            resources.ApplyResources(this.labelGPL1, "labelGPL1");
            this.labelGPL1.BackColor = System.Drawing.Color.Cyan;
            this.labelGPL1.Name = "labelGPL1";
            // 
            // labelIn
            // 
            resources.ApplyResources(this.labelIn, "labelIn");
            this.labelIn.BackColor = System.Drawing.Color.DodgerBlue;
            this.labelIn.ForeColor = System.Drawing.Color.White;
            this.labelIn.Name = "labelIn";
            // 
            // labelAnalogue1
            // 
            resources.ApplyResources(this.labelAnalogue1, "labelAnalogue1");
            this.labelAnalogue1.BackColor = System.Drawing.Color.Cyan;
            this.labelAnalogue1.Name = "labelAnalogue1";
            // 
            // labelPGM
            // 
            resources.ApplyResources(this.labelPGM, "labelPGM");
            this.labelPGM.BackColor = System.Drawing.Color.Cyan;
            this.labelPGM.Name = "labelPGM";
            // 
            // labelHS
            // 
            resources.ApplyResources(this.labelHS, "labelHS");
            this.labelHS.BackColor = System.Drawing.Color.Cyan;
            this.labelHS.Name = "labelHS";
            // 
            // labelHS2
            // 
            resources.ApplyResources(this.labelHS2, "labelHS2");
            this.labelHS2.BackColor = System.Drawing.Color.Cyan;
            this.labelHS2.Name = "labelHS2";
            // 
            // FormMCAASetting
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.labelHS2);
            this.Controls.Add(this.labelHS);
            this.Controls.Add(this.labelPGM);
            this.Controls.Add(this.labelAnalogue1);
            this.Controls.Add(this.labelIn);
            this.Controls.Add(this.labelGPL1);
            this.Controls.Add(this.labelAnalogue2);
            this.Controls.Add(this.labelOut);
            this.Controls.Add(this.labelGPL2);
            this.Controls.Add(this.labelOutput);
            this.Controls.Add(this.labelInput);
            this.Controls.Add(this.dataGridViewWType);
            this.Controls.Add(this.dataGridViewSoundMatrix);
            this.Controls.Add(this.buttonBack);
            this.Controls.Add(this.buttonDeleteLog);
            this.Controls.Add(this.buttonGetLog);
            this.Controls.Add(this.buttonExport);
            this.Controls.Add(this.buttonImport);
            this.Controls.Add(this.buttonWrite);
            this.Controls.Add(this.buttonLoad);
            this.Controls.Add(this.labelVersion);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.labelSubnetMask);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.labelIPAddress);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.comboBoxSetAALED);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.comboBoxContactOutput);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.comboBoxRFPower);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.comboBoxCommunicateSystem);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.buttonAANamed);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.buttonPaste);
            this.Controls.Add(this.buttonCopy);
            this.Controls.Add(this.buttonBank3);
            this.Controls.Add(this.buttonBank2);
            this.Controls.Add(this.buttonBank1);
            this.Controls.Add(this.buttonBankTemp);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FormMCAASetting";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMCAASetting_FormClosed);
            this.Load += new System.EventHandler(this.FormMCAASetting_Load);
            this.Shown += new System.EventHandler(this.FormMCAASetting_Shown);
            this.SizeChanged += new System.EventHandler(this.FormMCAASetting_SizeChanged);
            this.Controls.SetChildIndex(this.buttonBankTemp, 0);
            this.Controls.SetChildIndex(this.buttonBank1, 0);
            this.Controls.SetChildIndex(this.buttonBank2, 0);
            this.Controls.SetChildIndex(this.buttonBank3, 0);
            this.Controls.SetChildIndex(this.buttonCopy, 0);
            this.Controls.SetChildIndex(this.buttonPaste, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.buttonAANamed, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.comboBoxCommunicateSystem, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.comboBoxRFPower, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.comboBoxContactOutput, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.comboBoxSetAALED, 0);
            this.Controls.SetChildIndex(this.label7, 0);
            this.Controls.SetChildIndex(this.label8, 0);
            this.Controls.SetChildIndex(this.labelIPAddress, 0);
            this.Controls.SetChildIndex(this.label10, 0);
            this.Controls.SetChildIndex(this.labelSubnetMask, 0);
            this.Controls.SetChildIndex(this.label12, 0);
            this.Controls.SetChildIndex(this.labelVersion, 0);
            this.Controls.SetChildIndex(this.buttonLoad, 0);
            this.Controls.SetChildIndex(this.buttonWrite, 0);
            this.Controls.SetChildIndex(this.buttonImport, 0);
            this.Controls.SetChildIndex(this.buttonExport, 0);
            this.Controls.SetChildIndex(this.buttonGetLog, 0);
            this.Controls.SetChildIndex(this.buttonDeleteLog, 0);
            this.Controls.SetChildIndex(this.buttonBack, 0);
            this.Controls.SetChildIndex(this.dataGridViewSoundMatrix, 0);
            this.Controls.SetChildIndex(this.dataGridViewWType, 0);
            this.Controls.SetChildIndex(this.labelInput, 0);
            this.Controls.SetChildIndex(this.labelOutput, 0);
            this.Controls.SetChildIndex(this.labelGPL2, 0);
            this.Controls.SetChildIndex(this.labelOut, 0);
            this.Controls.SetChildIndex(this.labelAnalogue2, 0);
            this.Controls.SetChildIndex(this.labelGPL1, 0);
            this.Controls.SetChildIndex(this.labelIn, 0);
            this.Controls.SetChildIndex(this.labelAnalogue1, 0);
            this.Controls.SetChildIndex(this.labelPGM, 0);
            this.Controls.SetChildIndex(this.panelPageTitle, 0);
            this.Controls.SetChildIndex(this.labelHS, 0);
            this.Controls.SetChildIndex(this.labelHS2, 0);
            this.panelPageTitle.ResumeLayout(false);
            this.panelPageTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSoundMatrix)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewWType)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button buttonBankTemp;
        private System.Windows.Forms.Button buttonBank1;
        private System.Windows.Forms.Button buttonBank2;
        private System.Windows.Forms.Button buttonBank3;
        private System.Windows.Forms.Button buttonCopy;
        private System.Windows.Forms.Button buttonPaste;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button buttonAANamed;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox comboBoxCommunicateSystem;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox comboBoxRFPower;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox comboBoxContactOutput;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox comboBoxSetAALED;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label labelIPAddress;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label labelSubnetMask;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label labelVersion;
        private System.Windows.Forms.Button buttonLoad;
        private System.Windows.Forms.Button buttonWrite;
        private System.Windows.Forms.Button buttonImport;
        private System.Windows.Forms.Button buttonExport;
        private System.Windows.Forms.Button buttonGetLog;
        private System.Windows.Forms.Button buttonDeleteLog;
        private System.Windows.Forms.Button buttonBack;
        private System.Windows.Forms.DataGridView dataGridViewSoundMatrix;
        private System.Windows.Forms.DataGridView dataGridViewWType;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewComboBoxColumn Wire;
        private System.Windows.Forms.DataGridViewComboBoxColumn Type;
        private System.Windows.Forms.DataGridViewComboBoxColumn Termination;
        private System.Windows.Forms.Label labelInput;
        private System.Windows.Forms.Label labelOutput;
        private System.Windows.Forms.Label labelGPL2;
        private System.Windows.Forms.Label labelOut;
        private System.Windows.Forms.Label labelAnalogue2;
        private System.Windows.Forms.Label labelGPL1;
        private System.Windows.Forms.Label labelIn;
        private System.Windows.Forms.Label labelAnalogue1;
        private System.Windows.Forms.Label labelPGM;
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
        private System.Windows.Forms.Label labelHS;
        private System.Windows.Forms.Label labelHS2;
    }
}
