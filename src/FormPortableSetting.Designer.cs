namespace MK9_System_Manager
{
    partial class FormPortableSetting 
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPortableSetting));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            this.buttonBankTemp = new System.Windows.Forms.Button();
            this.buttonBank1 = new System.Windows.Forms.Button();
            this.buttonBank2 = new System.Windows.Forms.Button();
            this.buttonBank3 = new System.Windows.Forms.Button();
            this.buttonCopy = new System.Windows.Forms.Button();
            this.buttonPaste = new System.Windows.Forms.Button();
            this.labelSoundMatrix = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cbPortableCommSys = new System.Windows.Forms.ComboBox();
            this.cbPortableRFPower = new System.Windows.Forms.ComboBox();
            this.cbPortableExtSync = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.labelIPAdress = new System.Windows.Forms.Label();
            this.lbIpAddrPortable = new System.Windows.Forms.Label();
            this.labelSubnet = new System.Windows.Forms.Label();
            this.labelSubnetMask = new System.Windows.Forms.Label();
            this.labelSoftVersion = new System.Windows.Forms.Label();
            this.labelVersion = new System.Windows.Forms.Label();
            this.buttonLoad = new System.Windows.Forms.Button();
            this.buttonWrite = new System.Windows.Forms.Button();
            this.buttonImport = new System.Windows.Forms.Button();
            this.buttonExport = new System.Windows.Forms.Button();
            this.buttonInitialize = new System.Windows.Forms.Button();
            this.buttonBack = new System.Windows.Forms.Button();
            this.dgvMtxPortable = new System.Windows.Forms.DataGridView();
            this.ColumnBlank1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnBlank2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnBlank3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnGPLIn1 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ColumnGPLIn2 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ColumnHYBIn1 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ColumnHYBIn2 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ColumnHS = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.PGM = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dgvPortableWT = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Wire = new System.Windows.Forms.DataGridViewComboBoxColumn();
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
            this.labelCommSystem = new System.Windows.Forms.Label();
            this.labelRFPower = new System.Windows.Forms.Label();
            this.labelExtSync = new System.Windows.Forms.Label();
            this.panelPageTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMtxPortable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPortableWT)).BeginInit();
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
            // labelSoundMatrix
            // 
            resources.ApplyResources(this.labelSoundMatrix, "labelSoundMatrix");
            this.labelSoundMatrix.Name = "labelSoundMatrix";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // cbPortableCommSys
            // 
            resources.ApplyResources(this.cbPortableCommSys, "cbPortableCommSys");
            this.cbPortableCommSys.FormattingEnabled = true;
            this.cbPortableCommSys.Name = "cbPortableCommSys";
            this.cbPortableCommSys.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBox_KeyPress);
            // 
            // cbPortableRFPower
            // 
            resources.ApplyResources(this.cbPortableRFPower, "cbPortableRFPower");
            this.cbPortableRFPower.FormattingEnabled = true;
            this.cbPortableRFPower.Name = "cbPortableRFPower";
            this.cbPortableRFPower.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBox_KeyPress);
            // 
            // cbPortableExtSync
            // 
            resources.ApplyResources(this.cbPortableExtSync, "cbPortableExtSync");
            this.cbPortableExtSync.FormattingEnabled = true;
            this.cbPortableExtSync.Name = "cbPortableExtSync";
            this.cbPortableExtSync.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBox_KeyPress);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // labelIPAdress
            // 
            resources.ApplyResources(this.labelIPAdress, "labelIPAdress");
            this.labelIPAdress.Name = "labelIPAdress";
            // 
            // lbIpAddrPortable
            // 
            resources.ApplyResources(this.lbIpAddrPortable, "lbIpAddrPortable");
            this.lbIpAddrPortable.Name = "lbIpAddrPortable";
            // 
            // labelSubnet
            // 
            resources.ApplyResources(this.labelSubnet, "labelSubnet");
            this.labelSubnet.Name = "labelSubnet";
            // 
            // labelSubnetMask
            // 
            resources.ApplyResources(this.labelSubnetMask, "labelSubnetMask");
            this.labelSubnetMask.Name = "labelSubnetMask";
            // 
            // labelSoftVersion
            // 
            resources.ApplyResources(this.labelSoftVersion, "labelSoftVersion");
            this.labelSoftVersion.Name = "labelSoftVersion";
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
            // dgvMtxPortable
            // 
            this.dgvMtxPortable.AllowUserToAddRows = false;
            this.dgvMtxPortable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMtxPortable.ColumnHeadersVisible = false;
            this.dgvMtxPortable.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnBlank1,
            this.ColumnBlank2,
            this.ColumnBlank3,
            this.ColumnGPLIn1,
            this.ColumnGPLIn2,
            this.ColumnHYBIn1,
            this.ColumnHYBIn2,
            this.ColumnHS,
            this.PGM});
            resources.ApplyResources(this.dgvMtxPortable, "dgvMtxPortable");
            this.dgvMtxPortable.Name = "dgvMtxPortable";
            this.dgvMtxPortable.RowHeadersVisible = false;
            this.dgvMtxPortable.RowTemplate.Height = 25;
            this.dgvMtxPortable.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvMtxPortable.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewSoundMatrix_CellClick);
            this.dgvMtxPortable.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewSoundMatrix_CellEndEdit);
            this.dgvMtxPortable.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewSoundMatrix_CellEnter);
            this.dgvMtxPortable.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataGridViewSoundMatrix_CellPainting);
            this.dgvMtxPortable.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridViewSoundMatrix_DataError);
            this.dgvMtxPortable.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridViewSoundMatrix_EditingControlShowing);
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
            // ColumnHS
            // 
            resources.ApplyResources(this.ColumnHS, "ColumnHS");
            this.ColumnHS.Name = "ColumnHS";
            this.ColumnHS.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // PGM
            // 
            resources.ApplyResources(this.PGM, "PGM");
            this.PGM.Name = "PGM";
            this.PGM.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // dgvPortableWT
            // 
            this.dgvPortableWT.AllowUserToAddRows = false;
            this.dgvPortableWT.AllowUserToDeleteRows = false;
            this.dgvPortableWT.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPortableWT.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Wire});
            resources.ApplyResources(this.dgvPortableWT, "dgvPortableWT");
            this.dgvPortableWT.Name = "dgvPortableWT";
            this.dgvPortableWT.RowHeadersVisible = false;
            this.dgvPortableWT.RowTemplate.Height = 20;
            this.dgvPortableWT.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvPortableWT.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewWType_CellEnter);
            // 
            // Column1
            // 
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Column1.DefaultCellStyle = dataGridViewCellStyle14;
            resources.ApplyResources(this.Column1, "Column1");
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Wire
            // 
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Wire.DefaultCellStyle = dataGridViewCellStyle13;
            this.Wire.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            resources.ApplyResources(this.Wire, "Wire");
            this.Wire.Name = "Wire";
            this.Wire.Resizable = System.Windows.Forms.DataGridViewTriState.False;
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
            // labelCommSystem
            // 
            resources.ApplyResources(this.labelCommSystem, "labelCommSystem");
            this.labelCommSystem.Name = "labelCommSystem";
            // 
            // labelRFPower
            // 
            resources.ApplyResources(this.labelRFPower, "labelRFPower");
            this.labelRFPower.Name = "labelRFPower";
            // 
            // labelExtSync
            // 
            resources.ApplyResources(this.labelExtSync, "labelExtSync");
            this.labelExtSync.Name = "labelExtSync";
            // 
            // FormPortableSetting
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.labelExtSync);
            this.Controls.Add(this.labelRFPower);
            this.Controls.Add(this.labelCommSystem);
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
            this.Controls.Add(this.dgvPortableWT);
            this.Controls.Add(this.dgvMtxPortable);
            this.Controls.Add(this.buttonBack);
            this.Controls.Add(this.buttonInitialize);
            this.Controls.Add(this.buttonExport);
            this.Controls.Add(this.buttonImport);
            this.Controls.Add(this.buttonWrite);
            this.Controls.Add(this.buttonLoad);
            this.Controls.Add(this.labelVersion);
            this.Controls.Add(this.labelSoftVersion);
            this.Controls.Add(this.labelSubnetMask);
            this.Controls.Add(this.labelSubnet);
            this.Controls.Add(this.lbIpAddrPortable);
            this.Controls.Add(this.labelIPAdress);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.cbPortableExtSync);
            this.Controls.Add(this.cbPortableRFPower);
            this.Controls.Add(this.cbPortableCommSys);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.labelSoundMatrix);
            this.Controls.Add(this.buttonPaste);
            this.Controls.Add(this.buttonCopy);
            this.Controls.Add(this.buttonBank3);
            this.Controls.Add(this.buttonBank2);
            this.Controls.Add(this.buttonBank1);
            this.Controls.Add(this.buttonBankTemp);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FormPortableSetting";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormPortableSetting_FormClosed);
            this.Shown += new System.EventHandler(this.FormPortableSetting_Shown);
            this.SizeChanged += new System.EventHandler(this.FormPortableSetting_SizeChanged);
            this.Controls.SetChildIndex(this.buttonBankTemp, 0);
            this.Controls.SetChildIndex(this.buttonBank1, 0);
            this.Controls.SetChildIndex(this.buttonBank2, 0);
            this.Controls.SetChildIndex(this.buttonBank3, 0);
            this.Controls.SetChildIndex(this.buttonCopy, 0);
            this.Controls.SetChildIndex(this.buttonPaste, 0);
            this.Controls.SetChildIndex(this.labelSoundMatrix, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.cbPortableCommSys, 0);
            this.Controls.SetChildIndex(this.cbPortableRFPower, 0);
            this.Controls.SetChildIndex(this.cbPortableExtSync, 0);
            this.Controls.SetChildIndex(this.label7, 0);
            this.Controls.SetChildIndex(this.labelIPAdress, 0);
            this.Controls.SetChildIndex(this.lbIpAddrPortable, 0);
            this.Controls.SetChildIndex(this.labelSubnet, 0);
            this.Controls.SetChildIndex(this.labelSubnetMask, 0);
            this.Controls.SetChildIndex(this.labelSoftVersion, 0);
            this.Controls.SetChildIndex(this.labelVersion, 0);
            this.Controls.SetChildIndex(this.buttonLoad, 0);
            this.Controls.SetChildIndex(this.buttonWrite, 0);
            this.Controls.SetChildIndex(this.buttonImport, 0);
            this.Controls.SetChildIndex(this.buttonExport, 0);
            this.Controls.SetChildIndex(this.buttonInitialize, 0);
            this.Controls.SetChildIndex(this.buttonBack, 0);
            this.Controls.SetChildIndex(this.dgvMtxPortable, 0);
            this.Controls.SetChildIndex(this.dgvPortableWT, 0);
            this.Controls.SetChildIndex(this.labelInput, 0);
            this.Controls.SetChildIndex(this.labelOutput, 0);
            this.Controls.SetChildIndex(this.labelGPL2, 0);
            this.Controls.SetChildIndex(this.labelOut, 0);
            this.Controls.SetChildIndex(this.labelAnalogue2, 0);
            this.Controls.SetChildIndex(this.labelGPL1, 0);
            this.Controls.SetChildIndex(this.labelIn, 0);
            this.Controls.SetChildIndex(this.labelAnalogue1, 0);
            this.Controls.SetChildIndex(this.labelPGM, 0);
            this.Controls.SetChildIndex(this.labelHS, 0);
            this.Controls.SetChildIndex(this.labelHS2, 0);
            this.Controls.SetChildIndex(this.panelPageTitle, 0);
            this.Controls.SetChildIndex(this.labelCommSystem, 0);
            this.Controls.SetChildIndex(this.labelRFPower, 0);
            this.Controls.SetChildIndex(this.labelExtSync, 0);
            this.panelPageTitle.ResumeLayout(false);
            this.panelPageTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMtxPortable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPortableWT)).EndInit();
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
        private System.Windows.Forms.Label labelSoundMatrix;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbPortableCommSys;
        private System.Windows.Forms.ComboBox cbPortableRFPower;
        private System.Windows.Forms.ComboBox cbPortableExtSync;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label labelIPAdress;
        private System.Windows.Forms.Label lbIpAddrPortable;
        private System.Windows.Forms.Label labelSubnet;
        private System.Windows.Forms.Label labelSubnetMask;
        private System.Windows.Forms.Label labelSoftVersion;
        private System.Windows.Forms.Label labelVersion;
        private System.Windows.Forms.Button buttonLoad;
        private System.Windows.Forms.Button buttonWrite;
        private System.Windows.Forms.Button buttonImport;
        private System.Windows.Forms.Button buttonExport;
        private System.Windows.Forms.Button buttonInitialize;
        private System.Windows.Forms.Button buttonBack;
        private System.Windows.Forms.DataGridView dgvMtxPortable;
        private System.Windows.Forms.DataGridView dgvPortableWT;
        private System.Windows.Forms.Label labelInput;
        private System.Windows.Forms.Label labelOutput;
        private System.Windows.Forms.Label labelGPL2;
        private System.Windows.Forms.Label labelOut;
        private System.Windows.Forms.Label labelAnalogue2;
        private System.Windows.Forms.Label labelGPL1;
        private System.Windows.Forms.Label labelIn;
        private System.Windows.Forms.Label labelAnalogue1;
        private System.Windows.Forms.Label labelPGM;
        private System.Windows.Forms.Label labelHS;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewComboBoxColumn Wire;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnBlank1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnBlank2;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnBlank3;
        private System.Windows.Forms.DataGridViewComboBoxColumn ColumnGPLIn1;
        private System.Windows.Forms.DataGridViewComboBoxColumn ColumnGPLIn2;
        private System.Windows.Forms.DataGridViewComboBoxColumn ColumnHYBIn1;
        private System.Windows.Forms.DataGridViewComboBoxColumn ColumnHYBIn2;
        private System.Windows.Forms.DataGridViewComboBoxColumn ColumnHS;
        private System.Windows.Forms.DataGridViewComboBoxColumn PGM;
        private System.Windows.Forms.Label labelHS2;
        private System.Windows.Forms.Label labelCommSystem;
        private System.Windows.Forms.Label labelRFPower;
        private System.Windows.Forms.Label labelExtSync;
    }
}
